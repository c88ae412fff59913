/*
 * Exposes stored members as IMember through a Member repository, with add, edit, remove and query
 * members built the same way as the other services. It also has a username lookup for sign-in.
 * Authenticate finds the member by username, hashes the given password with PasswordGenerator and
 * compares it with the stored Password. Contain uses the same lookup to report whether a username
 * exists.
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

    public class MemberService : IMemberService
    {
        private readonly IRepository<DataAccess.Model.Member> _repository;
        public MemberService(IRepository<DataAccess.Model.Member> repository)
        {
            _repository = repository;
        }
        public IMember New()
        {
            return _repository.NewEntity();
        }

        public void Add(IMember entity)
        {
            // An IMember that is not a DataAccess Member becomes null through the as cast before
            // it reaches the repository.
            _repository.Add(entity as DataAccess.Model.Member);
            _repository.Save();
        }

        public void Edit(IMember entity)
        {
            _repository.Save();
        }

        public void Remove(IMember entity)
        {
            _repository.Remove(entity as DataAccess.Model.Member);
            _repository.Save();
        }

        public IMember Get(int id)
        {
            return _repository.Get(p => p.Id == id);
        }

        public IMember Get(Func<IMember, bool> predicate)
        {
            return _repository.Get(predicate);
        }

        public int GetCount(Func<IMember, bool> perdicate = null)
        {
            // A null predicate is replaced by p => true, so every member is counted.
            if (perdicate == null)
                return _repository.GetCount(p => true);
            else
                return _repository.GetCount(perdicate);
        }

        public IEnumerable<IMember> GetAll(Func<IMember, bool> predicate = null, int start = 0, int count = ApplicationSettings.PageSize)
        {
            // A null predicate means all members. When start is 0, the unpaged repository GetAll
            // is used and count is not applied; any other start passes start and count through.
            if (predicate == null)
                return GetAll(p => true, start, count);
            else if (start == 0)
            {
                return _repository.GetAll(predicate);
            }
            else
                return _repository.GetAll(predicate, start, count);
        }
        /// <summary>
        /// Returns null both for an unknown username and for a wrong password, so the caller cannot
        /// tell which check failed. String.Equals on two strings compares them ordinally, so the
        /// stored Password must hold exactly what GetHashPassword returns for the same input.
        /// </summary>
        public IMember Authenticate(string username, string password)
        {
            Member member = _repository.Get(p => p.Username == username);
            if (member == null)
                return null;
            string hashedPassword = PasswordGenerator.GetHashPassword(password);
            if (!String.Equals(hashedPassword, member.Password))
                return null;
            return member;
        }

        public bool Contain(string username)
        {
            // True when the username lookup returns a member, and false when it returns null.
            return !(_repository.Get(p => p.Username == username) == null);
        }
    }
}
