/*
 * Entity classes for DataContext, each implementing a domain interface. Id is the key that the
 * tests read back as nonzero after Add, and only Member stores credentials.
 */
namespace CodeFirstMVC3.DataAccess.Model
{
    using CodeFirstMVC3.Domain.Model;

    public class Member : IMember
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
    public class Job : IJob
    {
        public int Id { get; set; }
    }
    public class Role : IRole
    {
        public int Id { get; set; }
    }
    public class User : IUser
    {
        public int Id { get; set; }
    }
}
