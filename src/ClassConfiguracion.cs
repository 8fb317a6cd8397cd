/*
 * Reads settings out of a text of tag-delimited values, such as <UrlMysql>…</UrlMysql>, into
 * public static fields that the rest of the program shares. cargarConf pulls each value with
 * cargar and passes every value except conf through Encryptador.Decrypt. It returns flagConfi,
 * which tells whether each tag it read held a non-empty value.
 */
using System;

namespace Digitalizador
{
    class ClassConfiguracion
    {
        public static Boolean cargarConf(string conf)
        {
            // Set to true before the reads, so that only an empty value found during this call
            // makes the result false; cargar is what clears it.
            flagConfi = true;
            config = cargar("conf", conf);
            UrlMysql = Encryptador.Decrypt(cargar("UrlMysql", conf), "ENCRYPTION_PASSWORD_PLACEHOLDER");
            PuertoMysql = Encryptador.Decrypt(cargar("PuertoMysql", conf), "ENCRYPTION_PASSWORD_PLACEHOLDER");
            UserMysql = Encryptador.Decrypt(cargar("UserMysql", conf), "ENCRYPTION_PASSWORD_PLACEHOLDER");
            PassMysql = Encryptador.Decrypt(cargar("PassMysql", conf), "ENCRYPTION_PASSWORD_PLACEHOLDER");
            UrlSftp = Encryptador.Decrypt(cargar("UrlSftp", conf), "ENCRYPTION_PASSWORD_PLACEHOLDER");
            PuertoSftp = Encryptador.Decrypt(cargar("PuertoSftp", conf), "ENCRYPTION_PASSWORD_PLACEHOLDER");
            UserSftp = Encryptador.Decrypt(cargar("UserSftp", conf), "ENCRYPTION_PASSWORD_PLACEHOLDER");
            PassSftp = Encryptador.Decrypt(cargar("PassSftp", conf), "ENCRYPTION_PASSWORD_PLACEHOLDER");
            TipeForm = Encryptador.Decrypt(cargar("TipeForm", conf), "ENCRYPTION_PASSWORD_PLACEHOLDER");
            return flagConfi;
        }

        /// <summary>
        /// Returns the text between the first &lt;opt&gt; and the first &lt;/opt&gt; in conf. For
        /// opt "a" and conf "&lt;a&gt;x&lt;/a&gt;", pos1 is 0+3=3, pos2 is 4, and the result is
        /// "x". A missing closing tag gives a negative length, and Substring then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string cargar(string opt, string conf)
        {
            string op1 = "<" + opt + ">";
            string op2 = "</" + opt + ">";
            int pos1 = conf.IndexOf(op1) + op1.Length;
            int pos2 = conf.IndexOf(op2);
            int diferencia = pos2 - pos1;
            if (conf.Substring(pos1, diferencia) == "")
            {
                flagConfi = false;
            }
            return conf.Substring(pos1, diferencia);
        }

        public static string config = "";
        public static bool flagConfi = false;
        public static string UrlMysql = "";
        public static string PuertoMysql = "";
        public static string UserMysql = "";
        public static string PassMysql = "";
        public static string UrlSftp = "";
        public static string PuertoSftp = "";
        public static string UserSftp = "";
        public static string PassSftp = "";
        public static string TipeForm = "";
        public static string Rotar = "";
    }
}
