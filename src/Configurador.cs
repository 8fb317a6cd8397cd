/*
 * Collects a lot's data, checks it, registers the lot in the database and scans its prescriptions.
 * Accepting stores the new lot id and numbers in ClassSession, writes config.xml, creates the
 * working folders and moves the main window to state 1. Scanning opens a TWAIN session, saves each
 * transferred page as a JPEG in PathEscaneadas, and calls Observador.postScan when the source is
 * disabled.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using NTwain;

namespace Digitalizador
{
    //Datos del lote a digitalizar y escaneo de sus recetas
    public partial class Configurador : Form
    {
        /// <summary>
        /// Owning main window, which provides the folder paths, the Observador and the state
        /// switching.
        /// </summary>
        private Digitalizador frm_digitalizador;

        public Configurador(Digitalizador digi)
        {
            this.frm_digitalizador = digi;
            InitializeComponent();
        }

        /// <summary>
        /// Empties every TextBox placed directly on this form; labels keep their text.
        /// Digitalizador calls this when it enters state 5.
        /// </summary>
        public void limpiar()
        {
            foreach (TextBox txt in Controls.OfType<TextBox>())
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// The checks run in order: all fields filled, pharmacy exists, lot not already digitized.
        /// Any failure shows a message and returns before anything is saved or created.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (Controls.OfType<TextBox>().Any(txt => txt.Text == ""))
            {
                MessageBox.Show("Complete todos los datos del lote", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // A pharmacy counts as missing when the lookup returns an empty string.
            if (ClassManejadorBD.comprobarFarm(txtFarmacia.Text) == "")
            {
                MessageBox.Show("La farmacia no existe", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (ClassManejadorBD.exiteLote2(txtConvenio.Text, txtFarmacia.Text, txtPresentacion.Text, txtLote.Text, txtPlan.Text))
            {
                MessageBox.Show("El lote ya fue digitalizado", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The new lot's id becomes the current lot for the session. The period is the year and
            // month text joined by a hyphen, exactly as typed and without padding.
            ClassSession.IdloteActual = ClassManejadorBD.InsertarLote(txtConvenio.Text, txtFarmacia.Text, txtPresentacion.Text, txtLote.Text, ClassSession.UserDni, ClassSession.Pc, txtPlan.Text, txtAnio.Text + "-" + txtMes.Text, txtCantidad.Text, ClassConfiguracion.TipeForm, txtAnio.Text, txtMes.Text, txtPlan.Text);
            ClassSession.nroPre = txtPresentacion.Text;
            ClassSession.nroLote = txtLote.Text;
            //Datos del lote, viajan dentro del zip
            new XElement("lote",
                new XElement("convenio", txtConvenio.Text),
                new XElement("farmacia", txtFarmacia.Text),
                new XElement("presentacion", txtPresentacion.Text),
                new XElement("lote", txtLote.Text),
                new XElement("plan", txtPlan.Text),
                new XElement("anio", txtAnio.Text),
                new XElement("mes", txtMes.Text),
                new XElement("cantidad", txtCantidad.Text)).Save(@"C:\Digitalizador\config.xml");
            // CreateDirectory raises no error when the folder already exists, so running this for
            // every lot is fine.
            Directory.CreateDirectory(frm_digitalizador.PathEscaneadas);
            Directory.CreateDirectory(frm_digitalizador.PathComprimido);
            Directory.CreateDirectory(frm_digitalizador.PathZips);
            // State 1 disables this form, so the lot data cannot change while it is being scanned.
            frm_digitalizador.cambiarEstados(1);
        }

        //Escanea todas las hojas del alimentador
        public void scanear()
        {
            escanear(-1);
        }

        //Escanea una hoja, frente y dorso
        public void scanearOne()
        {
            escanear(2);
        }

        /// <summary>
        /// paginas becomes the TWAIN transfer count, where -1 asks for every page the feeder holds.
        /// </summary>
        private void escanear(int paginas)
        {
            // Each page is named by the scan's start time and its number in the scan, so names sort
            // in scan order and a later scan sorts after every earlier file.
            string inicio = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            // The handler shares this counter and bumps it after each save. Page 7 gets the suffix
            // "0007", so the file is "scan" + inicio + "0007.jpeg".
            int pagina = 0;
            TwainSession sesion = new TwainSession();
            sesion.DataTransferred += (s, e) =>
            {
                // The image is disposed after saving, so its stream does not stay open across
                // pages.
                using (Image imagen = Image.FromStream(e.GetNativeImageStream()))
                {
                    imagen.Save(Path.Combine(frm_digitalizador.PathEscaneadas, "scan" + inicio + pagina.ToString("D4") + ".jpeg"), ImageFormat.Jpeg);
                }
                pagina++;
            };
            // Runs once the source is disabled, after its transfers end, so that Observador can
            // pick up the new files.
            sesion.SourceDisabled += (s, e) => frm_digitalizador.Frm_Observador.postScan();
            sesion.Open();
            // The count is set on the default source after Open and before Enable, because Enable
            // starts the transfer.
            sesion.DefaultSource.TransferCount = paginas;
            sesion.DefaultSource.Enable();
            ClassLogs.StgrabarActividadesGenerales("Escaneo , paginas : " + pagina);
        }
    }
}
