/*
 * Login dialog. The button checks the dni and password through ClassManejadorBD.login. On success
 * it stores the dni in ClassSession, logs the entry and closes with OK; otherwise it warns and
 * stays open.
 */
using System;
using System.Windows.Forms;

namespace Digitalizador
{
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void btnIngresar_Click(object sender, EventArgs e)
        {
            if (ClassManejadorBD.login(txtDni.Text, txtPassword.Text))
            {
                ClassSession.UserDni = txtDni.Text;
                ClassLogs.StgrabarActividadesGenerales("Ingreso usuario , dni : " + txtDni.Text);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Dni o contraseña incorrectos", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
