/*
 * Domain-side interfaces for the four record kinds, so services can work without the data-access
 * classes; only members carry credentials.
 */
namespace CodeFirstMVC3.Domain.Model
{
    public interface IMember
    {
        int Id { get; set; }
        string Username { get; set; }
        string Password { get; set; }
    }
    public interface IJob
    {
        int Id { get; set; }
    }
    public interface IRole
    {
        int Id { get; set; }
    }
    public interface IUser
    {
        int Id { get; set; }
    }
}
