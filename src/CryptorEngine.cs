using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace MasoudCryptorEngine
{
    /// <summary>
    /// Decrypts the program's encrypted settings: base64 text, AES-256 in ECB mode with PKCS7
    /// padding, keyed by the SecurityKey of App.config (its SHA-256 hash when useHashing is true).
    /// </summary>
    public static class CryptorEngine
    {
        public static string Decrypt(string cipherString, bool useHashing)
        {
            var cipher = Convert.FromBase64String(cipherString);
            var key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["SecurityKey"]);
            if (useHashing)
            {
                using (var sha = SHA256.Create())
                {
                    key = sha.ComputeHash(key);
                }
            }
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                using (var decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                }
            }
        }
    }
}
