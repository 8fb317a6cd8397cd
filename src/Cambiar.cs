/*
 * Edits the pharmacy, presentation and lot number of a lot that has not been sent yet. The
 * constructor fills the boxes from the database, and Guardar writes them back and refreshes the
 * Mandar list.
 */
using System;
using System.Windows.Forms;

namespace Digitalizador
{
    //Cambiar farmacia, presentacion y lote de un lote sin enviar
    public partial class Cambiar : Form
    {
        private string id_lote;
        private Mandar frm_mandar;

        public Cambiar(string id_lote, Mandar mandar)
        {
            this.id_lote = id_lote;
            this.frm_mandar = mandar;
            // The text boxes only exist after InitializeComponent, so loading must come after it.
            InitializeComponent();
            ClassManejadorBD.cargar_lote_para_modificar(id_lote, txtFarmacia, txtPresentacion, txtLote);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            ClassManejadorBD.grabar_lote_modificado(id_lote, txtFarmacia.Text, txtPresentacion.Text, txtLote.Text);
            // Reloads the caller's list of unsent lots before closing, so the edit shows there at
            // once.
            frm_mandar.recargarNoEnviados();
            Close();
        }
    }
}
