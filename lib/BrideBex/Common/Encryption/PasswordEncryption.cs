using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BrideBex.Common.Encryption
{
    /// <summary>
    /// Encrypts and decrypts single lines of text with a password: AES-256-CBC with a random IV
    /// per line and an HMAC-SHA256 over IV and cipher text, both keys derived from the password
    /// (PBKDF2). The result is one Base64 line, so a file stays line based.
    /// </summary>
    public sealed class PasswordEncryption : IDisposable
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("BrideBex.Common.Encryption");
        private const int Iterations = 1000;
        private const int IvSize = 16;
        private const int MacSize = 32;

        private readonly Aes aes = Aes.Create();
        private readonly HMACSHA256 mac;

        public PasswordEncryption(string password)
        {
            using (var derive = new Rfc2898DeriveBytes(password, Salt, Iterations))
            {
                aes.Key = derive.GetBytes(32);
                mac = new HMACSHA256(derive.GetBytes(32));
            }
        }

        public string Encrypt(string text)
        {
            aes.GenerateIV();
            byte[] plain = Encoding.UTF8.GetBytes(text);
            byte[] cipher;
            using (var encryptor = aes.CreateEncryptor())
                cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
            byte[] body = aes.IV.Concat(cipher).ToArray();
            return Convert.ToBase64String(body.Concat(mac.ComputeHash(body)).ToArray());
        }

        /// <exception cref="CryptographicException">The line was not encrypted with this password.</exception>
        public string Decrypt(string text)
        {
            byte[] data;
            try
            {
                data = Convert.FromBase64String(text);
            }
            catch (FormatException e)
            {
                throw new CryptographicException("The line is not encrypted", e);
            }
            if (data.Length < IvSize + MacSize)
                throw new CryptographicException("The line is not encrypted");
            byte[] body = data.Take(data.Length - MacSize).ToArray();
            if (!mac.ComputeHash(body).SequenceEqual(data.Skip(body.Length)))
                throw new CryptographicException("Wrong password");
            aes.IV = body.Take(IvSize).ToArray();
            using (var decryptor = aes.CreateDecryptor())
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(body, IvSize, body.Length - IvSize));
        }

        public void Dispose()
        {
            aes.Dispose();
            mac.Dispose();
        }
    }
}
