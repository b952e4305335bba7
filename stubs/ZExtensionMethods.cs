// Stand-in for Z.ExtensionMethods, which NuGet does not serve: the string extensions the settings
// dialog calls. EncryptRSA/DecryptRSA do real RSA (OAEP) with the key pair kept in the machine's
// key store under the container the key names; an empty name means the default container.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = new RSACryptoServiceProvider(KeyStore(key)))
            {
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
            }
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = new RSACryptoServiceProvider(KeyStore(key)))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
            }
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        private static CspParameters KeyStore(string key)
        {
            return new CspParameters
            {
                KeyContainerName = key,
                Flags = string.IsNullOrEmpty(key) ? CspProviderFlags.UseDefaultKeyContainer : CspProviderFlags.NoFlags
            };
        }
    }
}
