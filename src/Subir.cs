using System.Windows.Forms;

namespace Digitalizador
{
    //Progreso de envio de un zip, lo llena y lo cierra Mandar
    public partial class Subir : Form
    {
        public Subir()
        {
            InitializeComponent();
        }
    }
}
