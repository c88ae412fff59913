/*
 * xUnit tests that run the real services and repositories against a temporary SQLite file. xUnit
 * makes a new instance per test, so each test gets its own file, and Dispose deletes it. Most
 * checks read back through a fresh context, so they see what reached the file rather than what one
 * context still tracks.
 */
namespace CodeFirstMVC3.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using CodeFirstMVC3.DataAccess;
    using CodeFirstMVC3.DataAccess.Model;
    using CodeFirstMVC3.Domain.Model;
    using CodeFirstMVC3.Domain.Service;
    using CodeFirstMVC3.Service;
    using Xunit;

    public class ServiceTests : IDisposable
    {
        private readonly string _file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_file);
        }

        /// <summary>
        /// Each call opens a new context on the same file, with none of the entities tracked by
        /// earlier contexts.
        /// </summary>
        private DataContext Context()
        {
            return new DataContext("Data Source=" + _file);
        }

        private IMemberService Members()
        {
            return new MemberService(new Repository<Member>(Context()));
        }

        /// <summary>
        /// Round trip for any record kind: add through one context, find by id through a second,
        /// remove it there, then confirm through a third that the row is gone. service builds the
        /// service for a context, and id reads the key.
        /// </summary>
        private void StoreFindRemove<T>(Func<DataContext, IService<T>> service, Func<T, int> id)
        {
            IService<T> first = service(Context());
            T entity = first.New();
            first.Add(entity);
            Assert.NotEqual(0, id(entity));
            IService<T> second = service(Context());
            T found = second.Get(id(entity));
            Assert.NotNull(found);
            second.Remove(found);
            Assert.Null(service(Context()).Get(id(entity)));
        }

        [Fact]
        public void RecordsOfEachKindAreStoredFoundAndRemoved()
        {
            StoreFindRemove(c => new JobService(new Repository<Job>(c)), e => e.Id);
            StoreFindRemove(c => new RoleService(new Repository<Role>(c)), e => e.Id);
            StoreFindRemove(c => new UserService(new Repository<User>(c)), e => e.Id);
            StoreFindRemove(c => new MemberService(new Repository<Member>(c)), e => e.Id);
        }

        [Fact]
        public void EditedMemberReadsBackChanged()
        {
            IMemberService members = Members();
            IMember member = members.New();
            member.Username = "ann";
            members.Add(member);
            member.Username = "bob";
            members.Edit(member);
            // Reads back through a new context, so the edit must have been written to the file and
            // not only held by the first context's tracker.
            Assert.Equal("bob", Members().Get(member.Id).Username);
        }

        [Fact]
        public void MembersSignInOnlyWithTheirPassword()
        {
            IMemberService members = Members();
            IMember ann = members.New();
            ann.Username = "ann";
            ann.Password = PasswordGenerator.GetHashPassword("pw");
            members.Add(ann);
            members = Members();
            Assert.Equal(ann.Id, members.Authenticate("ann", "pw").Id);
            Assert.Null(members.Authenticate("ann", "wrong"));
            Assert.Null(members.Authenticate("bob", "pw"));
            Assert.True(members.Contain("ann"));
            Assert.False(members.Contain("bob"));
        }

        [Fact]
        public void CountsAndPages()
        {
            IJobService jobs = new JobService(new Repository<Job>(Context()));
            for (int i = 0; i < 7; i++)
                jobs.Add(jobs.New());
            // In a fresh file the ids run from 1 to 7, so this filter drops only job 1.
            Func<IJob, bool> notFirst = j => j.Id > 1;
            Assert.Equal(7, jobs.GetCount());
            Assert.Equal(6, jobs.GetCount(notFirst));
            Assert.Equal(7, jobs.GetAll().Count());
            Assert.Equal(6, jobs.GetAll(notFirst).Count());
            // The filtered ids are 2 to 7; page 2 at 2 per page skips 2 and 3, leaving 4 and 5.
            Assert.Equal(new[] { 4, 5 }, jobs.GetAll(notFirst, 2, 2).Select(j => j.Id));
            // A null filter keeps all 7 jobs, so page 2 is ids 3 and 4.
            Assert.Equal(new[] { 3, 4 }, jobs.GetAll(null, 2, 2).Select(j => j.Id));
        }
    }
}
