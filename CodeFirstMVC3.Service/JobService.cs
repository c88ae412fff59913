/*
 * Exposes stored Job records to callers as IJob through a repository that deals in the concrete
 * Job type. Add and Remove change the repository and then call Save. Get, GetCount and GetAll pass
 * predicates straight through; when no predicate is given, they use p => true, which matches every
 * job.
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

    public class JobService : IJobService
    {
        private readonly IRepository<Job> _repository;
        public JobService(IRepository<Job> repository)
        {
            _repository = repository;
        }
        public IJob New()
        {
            return _repository.NewEntity();
        }

        public void Add(IJob entity)
        {
            // The as cast gives null for an IJob that is not a Job, and that null is what reaches
            // the repository.
            _repository.Add(entity as Job);
            _repository.Save();
        }

        public void Edit(IJob entity)
        {
            // The entity argument is unused; Edit only calls Save on the repository.
            _repository.Save();
        }

        public void Remove(IJob entity)
        {
            _repository.Remove(entity as Job);
            _repository.Save();
        }

        public IJob Get(int id)
        {
            return _repository.Get(p => p.Id == id);
        }

        public IJob Get(Func<IJob, bool> predicate)
        {
            return _repository.Get(predicate);
        }

        public int GetCount(Func<IJob, bool> perdicate = null)
        {
            // With no predicate, p => true is passed, so every job is counted.
            if (perdicate == null)
                return _repository.GetCount(p => true);
            else
                return _repository.GetCount(perdicate);
        }

        public IEnumerable<IJob> GetAll(Func<IJob, bool> predicate = null, int start = 0, int count = ApplicationSettings.PageSize)
        {
            // A null predicate becomes p => true and the call recurses with the same start and
            // count. When start is 0, the repository's unpaged GetAll is called, so count is not
            // applied. Example: GetAll(null, 0, 10) ends at _repository.GetAll(p => true), while
            // GetAll(null, 20, 10) ends at _repository.GetAll(p => true, 20, 10).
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
