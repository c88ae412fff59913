/*
 * Storage contract that the services depend on: calls to stage changes, Save to persist them, and
 * lookups, counts and paging filtered by delegates.
 */
namespace CodeFirstMVC3.Domain.DataAccess
{
    using System;
    using System.Collections.Generic;

    public interface IRepository<T> where T : class
    {
        T NewEntity();
        void Add(T entity);
        void Remove(T entity);
        void Save();
        T Get(Func<T, bool> predicate);
        int GetCount(Func<T, bool> predicate);
        IEnumerable<T> GetAll(Func<T, bool> predicate);
        IEnumerable<T> GetAll(Func<T, bool> predicate, int start, int count);
    }
}
