/*
 * The string helpers that the forms call.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringExtensions
    {
        public static string Left(this string s, int n)
        {
            return s.Substring(0, Math.Max(0, Math.Min(n, s.Length)));
        }

        public static string Right(this string s, int n)
        {
            return s.Substring(s.Length - Math.Max(0, Math.Min(n, s.Length)));
        }

        /// <summary>
        /// The text between the first start and the next end after it, or "" when either is missing.
        /// </summary>
        public static string GetBetween(this string s, string start, string end)
        {
            int i = s.IndexOf(start, StringComparison.Ordinal);
            if (i < 0) return "";
            i += start.Length;
            int j = s.IndexOf(end, i, StringComparison.Ordinal);
            return j < 0 ? "" : s.Substring(i, j - i);
        }

        public static string EncryptRSA(this string s, string key)
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(s), false));
        }

        public static string DecryptRSA(this string s, string key)
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), false));
        }

        /// <summary>
        /// The key pair is kept in a named container, so that what one run stored the next decrypts.
        /// </summary>
        private static RSACryptoServiceProvider Rsa(string key)
        {
            var p = new CspParameters { KeyContainerName = string.IsNullOrEmpty(key) ? "Obsalin" : key };
            return new RSACryptoServiceProvider(p) { PersistKeyInCsp = true };
        }
    }
}
