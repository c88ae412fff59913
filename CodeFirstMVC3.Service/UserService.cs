/*
 * Exposes stored users as IUser through a User repository. Add and Remove change the repository
 * and then call Save; Edit only calls Save. Get, GetCount and GetAll forward predicates and
 * substitute p => true when none is supplied.
 */
namespace CodeFirstMVC3.Service
{
    using System;
    using System.Collections.Generic;
    using CodeFirstMVC3.Core;
    using CodeFirstMVC3.DataAccess.Model;
    using CodeFirstMVC3.DataAccess;
    using CodeFirstMVC3.Domain.DataAccess;
    using CodeFirstMVC3.Domain.Service;
    using CodeFirstMVC3.Domain.Model;

    public class UserService : IUserService
    {
        private readonly IRepository<DataAccess.Model.User> _repository;
        public UserService(IRepository<DataAccess.Model.User> repository)
        {
            _repository = repository;
        }
        public IUser New()
        {
            return _repository.NewEntity();
        }

        public void Add(IUser entity)
        {
            // The as cast makes any IUser that is not a DataAccess User null before Add receives
            // it.
            _repository.Add(entity as DataAccess.Model.User);
            _repository.Save();
        }

        public void Edit(IUser entity)
        {
            // The user argument is ignored; Edit calls only Save on the repository.
            _repository.Save();
        }

        public void Remove(IUser entity)
        {
            _repository.Remove(entity as DataAccess.Model.User);
            _repository.Save();
        }

        public IUser Get(int id)
        {
            return _repository.Get(p => p.Id == id);
        }

        public IUser Get(Func<IUser, bool> predicate)
        {
            return _repository.Get(predicate);
        }

        public int GetCount(Func<IUser, bool> perdicate = null)
        {
            // No predicate means p => true, so every user is counted.
            if (perdicate == null)
                return _repository.GetCount(p => true);
            else
                return _repository.GetCount(perdicate);
        }

        public IEnumerable<IUser> GetAll(Func<IUser, bool> predicate = null, int start = 0, int count = ApplicationSettings.PageSize)
        {
            // A null predicate recurses with p => true and the same start and count. When start is
            // 0, count is dropped and the unpaged repository GetAll runs. Example: GetAll(null, 0,
            // 5) returns every user, while GetAll(null, 10, 5) asks the repository for start 10
            // and count 5.
            if (predicate == null)
                return GetAll(p => true, start, count);
            else if (start == 0)
            {
                return _repository.GetAll(predicate);
            }
            else
                return _repository.GetAll(predicate, start, count);
        }
        
    }
}
