/*
 * Opens an Entity Framework Core context over SQLite with four entity sets, and makes sure the
 * database exists before the context is used.
 */
namespace CodeFirstMVC3.DataAccess
{
    using CodeFirstMVC3.DataAccess.Model;
    using Microsoft.EntityFrameworkCore;

    public class DataContext : DbContext
    {
        public DbSet<Job> Jobs { get; set; }
        public DbSet<Role> Roles { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Member> Members { get; set; }
        public DataContext(string connectionString)
            : base(new DbContextOptionsBuilder<DataContext>().UseSqlite(connectionString).Options)
        {
            // Creates the database and its tables only when they are missing; an existing database
            // is left as it is.
            Database.EnsureCreated();
        }
    }
}
