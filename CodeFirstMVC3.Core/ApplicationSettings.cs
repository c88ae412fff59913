/*
 * Declares a shared integer constant of six and a two-value role enumeration.
 */
namespace CodeFirstMVC3.Core
{
    public static class ApplicationSettings
    {
        public const int PageSize = 6;
    }
    public enum RoleType
    {
        Admin = 1,
        User = 2
    }
}
