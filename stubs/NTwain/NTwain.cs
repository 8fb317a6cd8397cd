// Stand-in for the NTwain package and for the TWAIN scanner, which can't be had here. It holds only
// the types and members that Configurador calls. The scanner's feeder is the folder that the
// environment variable NTWAIN_FEEDER names: its image files are taken in name order, each file one
// side of a sheet, and each is gone from the folder once scanned.
using System;
using System.IO;
using System.Linq;
using NTwain.Data;

namespace NTwain.Data
{
    /// <summary>
    /// One scanned page, handed over by TwainSession.DataTransferred.
    /// </summary>
    public class DataTransferredEventArgs : EventArgs
    {
        private readonly byte[] datos;

        internal DataTransferredEventArgs(byte[] datos)
        {
            this.datos = datos;
        }

        public Stream GetNativeImageStream()
        {
            return new MemoryStream(datos);
        }
    }
}

namespace NTwain
{
    public class TwainSession
    {
        public event EventHandler<DataTransferredEventArgs> DataTransferred;
        public event EventHandler SourceDisabled;

        public DataSource DefaultSource { get; private set; }

        public void Open()
        {
            DefaultSource = new DataSource(this);
        }

        internal void Entregar(byte[] pagina)
        {
            DataTransferred?.Invoke(this, new DataTransferredEventArgs(pagina));
        }

        internal void Deshabilitar()
        {
            SourceDisabled?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DataSource
    {
        private readonly TwainSession sesion;

        internal DataSource(TwainSession sesion)
        {
            this.sesion = sesion;
        }

        /// <summary>
        /// Pages to take from the feeder; -1 takes all of them.
        /// </summary>
        public int TransferCount { get; set; } = -1;

        /// <summary>
        /// Hands over each page in DataTransferred, then raises SourceDisabled.
        /// </summary>
        public void Enable()
        {
            string alimentador = Environment.GetEnvironmentVariable("NTWAIN_FEEDER");
            string[] paginas = alimentador == null || !Directory.Exists(alimentador)
                ? new string[0]
                : Directory.GetFiles(alimentador).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            foreach (string pagina in TransferCount < 0 ? paginas : paginas.Take(TransferCount))
            {
                byte[] datos = File.ReadAllBytes(pagina);
                File.Delete(pagina);
                sesion.Entregar(datos);
            }
            sesion.Deshabilitar();
        }
    }
}
