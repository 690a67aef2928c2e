using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SydeNia
{
    /// <summary>
    /// The encryption shared by the login path, the cached site logins (HKCU
    /// GalteniaCTX_SiteAuth_&lt;url&gt;) and the server, which sends the company name and GUID
    /// encrypted. Each Encrypt has its Decrypt: AES with a key derived from the given pass phrase,
    /// a random IV in front of the cipher text, all as Base64.
    /// </summary>
    public static class SecurityFactory
    {
        /// <summary>
        /// The pass phrase the client and the server share for the "[!V2!]" password sent by
        /// AttemptLogin2.
        /// </summary>
        public const string AuthSharedSecret = "GalteniaCTX.Office.AuthSharedSecret";

        /// <summary>
        /// The pass phrase of the company name and GUID, the same on the server and every client.
        /// </summary>
        private const string CompanyKey = "GalteniaCTX.Office.CompanyGUID";

        private static readonly byte[] KeySalt = Encoding.UTF8.GetBytes("Galtenia.SecurityFactory");

        public static string EncryptString(string plainText, string passPhrase)
        {
            using (Aes aes = CreateAes(passPhrase))
            {
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    // The IV goes in front of the cipher text, so DecryptString can read it back.
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText ?? "");
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Throws on text that is not Base64 or was encrypted under another pass phrase; the
        /// callers treat that as no cached login.
        /// </summary>
        public static string DecryptString(string cipherText, string passPhrase)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = CreateAes(passPhrase))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                if (data.Length < iv.Length) throw new CryptographicException("Encrypted text is too short.");
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(data, iv.Length, data.Length - iv.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// An empty value stays empty both ways, so a cache entry written without a company name
        /// (a Windows-auth login) reads back as "" and LoadUser keeps the name in memory.
        /// </summary>
        public static string EncryptCompanyGUID(string value)
        {
            if (string.IsNullOrEmpty(value)) return "";
            return EncryptString(value, CompanyKey);
        }

        public static string DecryptCompanyGUID(string value)
        {
            if (string.IsNullOrEmpty(value)) return "";
            return DecryptString(value, CompanyKey);
        }

        /// <summary>
        /// The password form of the older AttemptLogin call: SHA-256 of the UTF-8 text, as Base64.
        /// </summary>
        public static string GetHashedPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")));
            }
        }

        private static Aes CreateAes(string passPhrase)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(passPhrase ?? "", KeySalt, 1000))
            {
                aes.Key = keyBytes.GetBytes(32);
            }
            return aes;
        }
    }
}
