/*
 * Hashes a password as the uppercase hex of its UTF-8 SHA-256 digest, which is always 64
 * characters.
 */
namespace CodeFirstMVC3.DataAccess
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public static class PasswordGenerator
    {
        public static string GetHashPassword(string password)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(password)));
        }
    }
}
