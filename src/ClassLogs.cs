/*
 * Writes timestamped lines to two fixed log files, one for general activity and one for errors.
 */
using System;
using System.IO;

namespace Digitalizador
{
    class ClassLogs
    {
        public static void StgrabarActividadesGenerales(string texto)
        {
            grabar(@"C:\Digitalizador\actividades.log", texto);
        }

        public static void StgrabarError(string texto)
        {
            grabar(@"C:\Digitalizador\errores.log", texto);
        }

        //Una linea con fecha por llamada
        private static void grabar(string archivo, string texto)
        {
            // AppendAllText creates the file if it is missing, but it throws if the
            // C:\Digitalizador folder does not exist.
            File.AppendAllText(archivo, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + texto + Environment.NewLine);
        }
    }
}
