/*
 * Holds the current batch's state as public static fields shared across the program: its id,
 * identifying codes and period, a count, and two string arrays with a position counter.
 */
using MySql.Data.MySqlClient;
using NTwain;
using NTwain.Data;
using System.Windows.Forms;

namespace Digitalizador
{
    class ClassLote
    {
        public static int                   IdloteActual;
        public        static string          codConv = "";
        public        static string          codFarm = "";
        public        static string          nroPre = "";
        public        static string          año = "";
        public        static string          mes = "";
        public        static string          src = "";
        public        static string          quin = "";
        public       static int             cant;
        /// <summary>
        /// This array and arr_debito both have 50 slots, indices 0 to 49; any index of 50 or more
        /// throws IndexOutOfRangeException.
        /// </summary>
        public       static string[]        arr_archivo = new string[50];
        public       static string[]        arr_debito  = new string[50];
        public       static int             posicion_debito = 0;
    }
}
