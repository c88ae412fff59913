/*
 * Exposes stored roles as IRole through a Role repository. Add and Remove change the repository
 * and then call Save; Edit only calls Save. The read methods forward predicates, using p => true
 * when none is given.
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

    public class RoleService : IRoleService
    {
        private readonly IRepository<DataAccess.Model.Role> _repository;
        public RoleService(IRepository<DataAccess.Model.Role> repository)
        {
            _repository = repository;
        }
        public IRole New()
        {
            return _repository.NewEntity();
        }

        public void Add(IRole entity)
        {
            // The as cast turns an IRole that is not a DataAccess Role into null, and that null is
            // what reaches the repository.
            _repository.Add(entity as DataAccess.Model.Role);
            _repository.Save();
        }

        public void Edit(IRole entity)
        {
            // The role passed in is not used; Edit only calls Save.
            _repository.Save();
        }

        public void Remove(IRole entity)
        {
            _repository.Remove(entity as DataAccess.Model.Role);
            _repository.Save();
        }

        public IRole Get(int id)
        {
            return _repository.Get(p => p.Id == id);
        }

        public IRole Get(Func<IRole, bool> predicate)
        {
            return _repository.Get(predicate);
        }

        public int GetCount(Func<IRole, bool> perdicate = null)
        {
            // Without a predicate, p => true counts all roles.
            if (perdicate == null)
                return _repository.GetCount(p => true);
            else
                return _repository.GetCount(perdicate);
        }

        public IEnumerable<IRole> GetAll(Func<IRole, bool> predicate = null, int start = 0, int count = ApplicationSettings.PageSize)
        {
            // A null predicate recurses with p => true and the same start and count. When start is
            // 0, the repository's unpaged GetAll is called and count is dropped, so GetAll()
            // returns all roles rather than one page.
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
