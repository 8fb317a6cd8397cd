/*
 * Startup loads the configuration and quits if a field is empty. It then registers this terminal
 * by MAC and keeps its id in ClassSession.Pc, shows Login, and runs the main window only if Login
 * returns OK.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Digitalizador
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The log files are written under this folder, so it is created before anything can
            // log.
            Directory.CreateDirectory(@"C:\Digitalizador");
            //Configuracion encriptada al lado del ejecutable
            string conf = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "configuracion.xml"));
            if (!ClassConfiguracion.cargarConf(conf))
            {
                MessageBox.Show("Archivo de configuracion incompleto", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            //Registrar terminal por la mac de su primera interfaz de red que tenga una
            string mac = NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(m => m != "") ?? "";
            // A MAC that is already stored adds no second row. getPc returns its id, or an empty
            // string if the MAC is unknown.
            ClassManejadorBD.agregarTerminal(mac);
            ClassSession.Pc = ClassManejadorBD.getPc(mac);
            if (new Login().ShowDialog() == DialogResult.OK)
            {
                Application.Run(new Digitalizador());
            }
        }
    }
}
