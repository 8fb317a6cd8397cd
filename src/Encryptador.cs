using System;
using System.Security.Cryptography;
using System.Text;

namespace Digitalizador
{
    class Encryptador
    {
        /// <summary>
        /// Reads what "openssl enc -aes-256-cbc -pbkdf2 -a -A -pass pass:CLAVE" writes: base64 of
        /// "Salted__", an 8-byte salt and the cipher text, with key and IV from PBKDF2-SHA256
        /// (10000 iterations).
        /// </summary>
        public static string Decrypt(string cipherText, string password)
        {
            if (cipherText == "")
            {
                return "";
            }
            byte[] datos = Convert.FromBase64String(cipherText);
            byte[] sal = new byte[8];
            Array.Copy(datos, 8, sal, 0, 8);
            using (Rfc2898DeriveBytes derivador = new Rfc2898DeriveBytes(password, sal, 10000, HashAlgorithmName.SHA256))
            using (Aes aes = Aes.Create())
            {
                byte[] claveIv = derivador.GetBytes(48);
                byte[] clave = new byte[32];
                byte[] iv = new byte[16];
                Array.Copy(claveIv, 0, clave, 0, 32);
                Array.Copy(claveIv, 32, iv, 0, 16);
                using (ICryptoTransform descifrador = aes.CreateDecryptor(clave, iv))
                {
                    return Encoding.UTF8.GetString(descifrador.TransformFinalBlock(datos, 16, datos.Length - 16));
                }
            }
        }
    }
}
