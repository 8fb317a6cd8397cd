/*
 * Static values shared by every form for the logged-in user and the current lot.
 */
namespace Digitalizador
{
    class ClassSession
    {
        public static string UserDni = "";
        public static string Pc = "";
        public static int IdloteActual;
        public static string nroPre = "";
        public static string nroLote = "";
    }
}
