/*
 * Main window that hosts the Configurador and the Observador as borderless child forms in two
 * panels. It also holds the working folder paths. cambiarEstados moves it through a small set of
 * states by enabling the child forms and the top buttons. The buttons start a new lot, start a
 * scan, finish through the Observador, or open Mandar to send.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Digitalizador
{
    //Ventana principal: el Configurador y el Observador van dentro
    public partial class Digitalizador : Form
    {
        #region [DECLARACIONES]
        /// <summary>
        /// Each path ends with a separator, giving C:\Digitalizador\Escaneadas\, so a file name can
        /// be appended directly.
        /// </summary>
        public string PathEscaneadas = Path.Combine(@"C:\Digitalizador", "Escaneadas") + Path.DirectorySeparatorChar;
        public string PathComprimido = Path.Combine(@"C:\Digitalizador", "Comprimido") + Path.DirectorySeparatorChar;
        public string PathZips = Path.Combine(@"C:\Digitalizador", "Zips") + Path.DirectorySeparatorChar;
        private Configurador frm_configurador;
        private Observador frm_observador;
        internal Configurador Frm_Configurador { get { return frm_configurador; } set { frm_configurador = value; } }
        internal Observador Frm_Observador { get { return frm_observador; } set { frm_observador = value; } }
        #endregion [DECLARACIONES]

        public Digitalizador()
        {
            InitializeComponent();
            // Each child gets this window so it can read the paths and call cambiarEstados or
            // reach the other child.
            frm_configurador = new Configurador(this);
            frm_observador = new Observador(this);
            mostrar(frm_configurador, panelConfigurador);
            mostrar(frm_observador, panelObservador);
            // Starts in state 5, with an empty Configurador ready for a new lot.
            cambiarEstados(5);
        }

        /// <summary>
        /// A Form can only be added to a panel's Controls after TopLevel is set to false; WinForms
        /// throws otherwise. Fill docking makes it follow the panel's size.
        /// </summary>
        private void mostrar(Form form, Panel panel)
        {
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            panel.Controls.Add(form);
            form.Show();
        }

        // 5: lote nuevo, el Configurador limpio y abierto. 1: lote cargado, listo para escanear.
        // 4: sin lote en curso, solo Nuevo lote y Enviar.
        public void cambiarEstados(int estado)
        {
            // Any other value changes nothing. btnEnviar is never touched here, so it stays
            // enabled in every state.
            switch (estado)
            {
                case 1:
                    frm_configurador.Enabled = false;
                    frm_observador.Enabled = true;
                    btnNuevo.Enabled = false;
                    btnEscanear.Enabled = true;
                    btnTerminar.Enabled = false;
                    break;
                case 4:
                    frm_configurador.Enabled = false;
                    frm_observador.Enabled = false;
                    btnNuevo.Enabled = true;
                    btnEscanear.Enabled = false;
                    btnTerminar.Enabled = false;
                    break;
                case 5:
                    frm_configurador.limpiar();
                    frm_configurador.Enabled = true;
                    frm_observador.Enabled = false;
                    btnNuevo.Enabled = false;
                    btnEscanear.Enabled = false;
                    btnTerminar.Enabled = false;
                    break;
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            cambiarEstados(5);
        }

        private void btnEscanear_Click(object sender, EventArgs e)
        {
            // Escanear is disabled and Terminar enabled before the scan starts, so a second scan
            // cannot begin from this button.
            btnEscanear.Enabled = false;
            btnTerminar.Enabled = true;
            frm_configurador.scanear();
        }

        private void btnTerminar_Click(object sender, EventArgs e)
        {
            frm_observador.Terminar();
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // Opened modally with this window as its owner; the main window waits until Mandar
            // closes.
            new Mandar(this).ShowDialog();
        }
    }
}
