/*
 * Service contracts for each record kind built on one generic interface, with members adding
 * sign-in and a username check. Filters default to null and page size to
 * ApplicationSettings.PageSize.
 */
namespace CodeFirstMVC3.Domain.Service
{
    using System;
    using System.Collections.Generic;
    using CodeFirstMVC3.Core;
    using CodeFirstMVC3.Domain.Model;

    public interface IService<T>
    {
        T New();
        void Add(T entity);
        void Edit(T entity);
        void Remove(T entity);
        T Get(int id);
        T Get(Func<T, bool> predicate);
        int GetCount(Func<T, bool> perdicate = null);
        /// <summary>
        /// Passing null as the predicate means no filter, as the tests show by paging with null.
        /// </summary>
        IEnumerable<T> GetAll(Func<T, bool> predicate = null, int start = 0, int count = ApplicationSettings.PageSize);
    }
    public interface IJobService : IService<IJob>
    {
    }
    public interface IRoleService : IService<IRole>
    {
    }
    public interface IUserService : IService<IUser>
    {
    }
    public interface IMemberService : IService<IMember>
    {
        IMember Authenticate(string username, string password);
        bool Contain(string username);
    }
}
