/*
 * Generic EF Core repository over the shared DataContext. Add and Remove only stage changes, and
 * nothing is written until Save. Queries take plain delegates rather than expressions, so the rows
 * are loaded and filtered in memory.
 */
namespace CodeFirstMVC3.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CodeFirstMVC3.Domain.DataAccess;
    using Microsoft.EntityFrameworkCore;

    public class Repository<T> : IRepository<T> where T : class, new()
    {
        private readonly DataContext _context;
        private readonly DbSet<T> _set;
        public Repository(DataContext context)
        {
            _context = context;
            _set = context.Set<T>();
        }
        public T NewEntity()
        {
            return new T();
        }

        public void Add(T entity)
        {
            _set.Add(entity);
        }

        public void Remove(T entity)
        {
            _set.Remove(entity);
        }

        public void Save()
        {
            _context.SaveChanges();
        }

        public T Get(Func<T, bool> predicate)
        {
            return _set.FirstOrDefault(predicate);
        }

        public int GetCount(Func<T, bool> predicate)
        {
            return _set.Count(predicate);
        }

        public IEnumerable<T> GetAll(Func<T, bool> predicate)
        {
            return _set.Where(predicate).ToList();
        }

        public IEnumerable<T> GetAll(Func<T, bool> predicate, int start, int count)
        {
            // start is 1-based. With start 2 and count 2, it skips (2 - 1) * 2 = 2 rows and
            // returns the next two. With start 0 the skip is negative, which Skip treats as zero.
            return _set.Where(predicate).Skip((start - 1) * count).Take(count).ToList();
        }
    }
}
