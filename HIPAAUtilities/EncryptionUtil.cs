using System;
using System.Security.Cryptography;
using System.Text;

namespace HIPAAUtilities
{
    /// <summary>
    /// Keeps a stored password from being readable as it stands (AES with the suite's key; not a
    /// protection against someone who has the program).
    /// </summary>
    public static partial class EncryptionUtil
    {
        private static readonly byte[] Key = SHA256Hash("HIPAASuite settings");
        private static readonly byte[] IV = new byte[16];

        private static byte[] SHA256Hash(string text)
        {
            using (var sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>The text encrypted, as Base64.</summary>
        public static string SetEncryptedString(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key, IV))
            {
                var data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>The text SetEncryptedString encrypted.</summary>
        public static string GetDecryptedString(string encrypted)
        {
            if (string.IsNullOrEmpty(encrypted))
                return "";
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(Key, IV))
            {
                var data = Convert.FromBase64String(encrypted);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
