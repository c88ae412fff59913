/*
 * Exercises the services against a local SQLite file. It builds one service per record kind over a
 * single context, adds records, prints counts and a page of jobs, registers a member while
 * refusing a duplicate username, then tries two sign-ins.
 */
namespace CodeFirstMVC3.Example
{
    using System;
    using CodeFirstMVC3.Core.Validation;
    using CodeFirstMVC3.DataAccess;
    using CodeFirstMVC3.DataAccess.Model;
    using CodeFirstMVC3.Domain.Model;
    using CodeFirstMVC3.Domain.Service;
    using CodeFirstMVC3.Service;

    public class Program
    {
        public static void Main()
        {
            // All four repositories share this one context and its change tracker.
            DataContext context = new DataContext("Data Source=codefirstmvc3.db");
            IJobService jobs = new JobService(new Repository<Job>(context));
            IRoleService roles = new RoleService(new Repository<Role>(context));
            IUserService users = new UserService(new Repository<User>(context));
            IMemberService members = new MemberService(new Repository<Member>(context));

            for (int i = 0; i < 5; i++)
                jobs.Add(jobs.New());
            roles.Add(roles.New());
            users.Add(users.New());
            Console.WriteLine("jobs: " + jobs.GetCount() + ", roles: " + roles.GetCount() + ", users: " + users.GetCount());
            // Skips (2 - 1) * 2 = 2 jobs and takes the next 2, for example ids 3 and 4.
            foreach (IJob job in jobs.GetAll(p => true, 2, 2))
                Console.WriteLine("page 2 of 2 per page: job " + job.Id);

            // The second "ann" finds the first one already stored and takes the error branch. On a
            // later run against the same file, both do.
            foreach (string username in new[] { "ann", "ann" })
            {
                if (members.Contain(username))
                {
                    IValidationMessage message = new ValidationMessage(MessageType.Error, "Username already taken.", "Username");
                    Console.WriteLine(message.Type + " " + message.KeyName + ": " + message.Message);
                    continue;
                }
                IMember member = members.New();
                member.Username = username;
                // Only the hash is stored, while Authenticate receives the plain text.
                member.Password = PasswordGenerator.GetHashPassword("secret");
                members.Add(member);
                Console.WriteLine("registered " + username);
            }
            // A failed sign-in returns null, which falls through to "failed".
            Console.WriteLine("sign in with the right password: " + (members.Authenticate("ann", "secret")?.Username ?? "failed"));
            Console.WriteLine("sign in with a wrong password: " + (members.Authenticate("ann", "wrong")?.Username ?? "failed"));
        }
    }
}
