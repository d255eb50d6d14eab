// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Security.Cryptography.Cryptographer:
// one salted SHA-256 hash provider serves every hash instance name.
namespace Microsoft.Practices.EnterpriseLibrary.Security.Cryptography
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    public static class Cryptographer
    {
        private const int SaltLength = 16;

        /// <summary>
        /// The library looks up the hash provider configured under hashInstance; here that argument
        /// is never read.
        /// </summary>
        public static string CreateHash(string hashInstance, string plaintext)
        {
            byte[] salt = new byte[SaltLength];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            return Convert.ToBase64String(salt.Concat(Hash(salt, plaintext)).ToArray());
        }

        public static bool CompareHash(string hashInstance, string plaintext, string hashedText)
        {
            byte[] stored = Convert.FromBase64String(hashedText);
            byte[] salt = stored.Take(SaltLength).ToArray();
            return Hash(salt, plaintext).SequenceEqual(stored.Skip(SaltLength));
        }

        private static byte[] Hash(byte[] salt, string plaintext)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(salt.Concat(Encoding.UTF8.GetBytes(plaintext)).ToArray());
            }
        }
    }
}
