using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string s, int length) => s.Substring(0, Math.Min(length, s.Length));

        public static string Right(string s, int length) => s.Substring(s.Length - Math.Min(length, s.Length));

        /// <summary>
        /// The text between the first start marker and the end marker after it; empty where either is missing.
        /// </summary>
        public static string GetBetween(string s, string start, string end)
        {
            var i = s.IndexOf(start, StringComparison.Ordinal);
            var j = i < 0 ? -1 : s.IndexOf(end, i + start.Length, StringComparison.Ordinal);
            return j < 0 ? "" : s.Substring(i + start.Length, j - i - start.Length);
        }

        public static bool IsNullOrEmpty(this string s) => string.IsNullOrEmpty(s);

        public static string[] Split(this string s, string separator) => s.Split(new[] { separator }, StringSplitOptions.None);

        /// <summary>
        /// RSA with the key pair kept in the key container that key names; the result is Base64.
        /// </summary>
        public static string EncryptRSA(this string s, string key)
        {
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(s), false));
        }

        public static string DecryptRSA(this string s, string key)
        {
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), false));
        }
    }
}
