using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Assistance
{
    /// <summary>
    /// Encodes the licence file: AES-CBC with a random IV, then an HMAC-SHA256 over IV and
    /// cipher text, all in base64. Cool.Cool.DeCode is the inverse.
    /// </summary>
    internal static class Assistancecs
    {
        internal static string Getcoder(string text, string key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Derive(key, "aes");
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] body = aes.IV.Concat(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                return Convert.ToBase64String(body.Concat(Mac(body, key)).ToArray());
            }
        }

        internal static byte[] Derive(string key, string purpose)
        {
            using (var derive = new Rfc2898DeriveBytes(key, Encoding.UTF8.GetBytes("ScreenOCR." + purpose), 10000))
            {
                return derive.GetBytes(32);
            }
        }

        internal static byte[] Mac(byte[] body, string key)
        {
            using (var hmac = new HMACSHA256(Derive(key, "mac")))
            {
                return hmac.ComputeHash(body);
            }
        }
    }
}

namespace Cool
{
    internal static class Cool
    {
        /// <summary>
        /// Throws CryptographicException when the text was damaged or the key is wrong.
        /// </summary>
        internal static string DeCode(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text);
            byte[] body = data.Take(data.Length - 32).ToArray();
            if (data.Length < 48 || !Assistance.Assistancecs.Mac(body, key).SequenceEqual(data.Skip(body.Length)))
            {
                throw new CryptographicException("The licence text is damaged.");
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = Assistance.Assistancecs.Derive(key, "aes");
                aes.IV = body.Take(16).ToArray();
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(body, 16, body.Length - 16));
            }
        }
    }
}
