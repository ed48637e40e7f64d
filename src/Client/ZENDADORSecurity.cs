/*
 * Turns a login and password into an uppercase hexadecimal MD5 digest of the lowercased login
 * followed by the password.
 */
using System;
using System.IO;
using System.Text;

using System.Security.Cryptography;

namespace ZENDADOR.Client
{
    internal class ZENDADORSecurity
    {
        public static String GetPasswordHash(String login, String pwd)
        {
            byte[] data = null;

            using (MD5 md5 = MD5.Create())
            {                
                // Encoding.Unicode gives UTF-16 little-endian bytes, and a null login throws here.
                // The 16-byte hash becomes 32 hex characters through X2.
                data = md5.ComputeHash(Encoding.Unicode.GetBytes(login.ToLower() + pwd));
            }
            
            StringBuilder hashedRes = new StringBuilder();

            foreach (Byte b in data)
            {
                hashedRes.Append(b.ToString("X2"));
            }

            return hashedRes.ToString();
        }
    }
}
