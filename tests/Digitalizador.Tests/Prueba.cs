/*
 * Shared setup and helpers for the UI tests, which run one at a time against a MySQL database and
 * real WinForms forms. The constructor reloads the configuration, resets the tables, session and
 * working folders, and starts a UI timer whose handler answers open message boxes and records
 * their text and the upload dialog's state. Dispose stops that timer and disposes every open form.
 * Tests reach non-public fields and protected handlers through Campo and Evento, pump messages
 * with Mostrar and Esperar, and feed the scanner by writing bitmaps into the feeder folder through
 * Hojas and Escanear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Digitalizador.Tests
{
    /// <summary>
    /// Base de cada prueba: la configuracion enviada, las tablas vacias salvo la farmacia 1234, la
    /// sesion del usuario 30111222 en la terminal 7, sin archivos de un lote anterior, y un timer en
    /// el hilo de la prueba que responde cada MessageBox con la proxima de Respuestas (OK si no hay)
    /// y anota lo que muestra el dialogo Subir.
    /// </summary>
    public abstract class Prueba : IDisposable
    {
        /// <summary>
        /// Working configuration file used by the scanning flow; deleted before each test so none
        /// is left from an earlier batch.
        /// </summary>
        protected const string ConfigXml = @"C:\Digitalizador\config.xml";
        /// <summary>
        /// Text of each answered message box, in the order seen.
        /// </summary>
        protected readonly List<string> Mensajes = new List<string>();
        protected readonly List<string> Subidas = new List<string>();
        /// <summary>
        /// One answer is consumed per message box; when the queue is empty, OK is used.
        /// </summary>
        protected readonly Queue<DialogResult> Respuestas = new Queue<DialogResult>();
        /// <summary>
        /// Resolved once per test instance against the current directory.
        /// </summary>
        protected readonly string Alimentador = Path.GetFullPath("alimentador");
        /// <summary>
        /// A Forms timer ticks on the thread running the message loop, so boxes shown modally
        /// inside a click handler are answered while that handler waits in ShowDialog.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        protected Prueba()
        {
            // Asserted so a bad configuration fails the test at once.
            Assert.True(ClassConfiguracion.cargarConf(File.ReadAllText("configuracion.xml")));
            foreach (string tabla in new[] { "lotes", "presentacion", "re_digitalizar", "usuario", "terminales", "farmacias", "conf_convenio", "conf_plan", "digitalizador_log" })
            {
                // In MySQL, TRUNCATE also resets auto-increment, so ids start over in each test.
                Sql("TRUNCATE TABLE " + tabla);
            }
            Sql("INSERT INTO farmacias (cod_farma, cod_camara, descr) VALUES (@p0, '93', @p1)", "1234", "Farmacia Centro");
            ClassSession.UserDni = "30111222";
            ClassSession.Pc = "7";
            ClassConfiguracion.TipeForm = "0";
            // The scan and compression folders and the feeder are deleted recursively, and the
            // feeder is then recreated empty.
            foreach (string carpeta in new[] { Path.Combine(@"C:\Digitalizador", "Escaneadas"), Path.Combine(@"C:\Digitalizador", "Comprimido"), Alimentador })
            {
                if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
            }
            Directory.CreateDirectory(Alimentador);
            // The scanning code takes page images from this folder, as the feeder checks in the
            // tests show.
            Environment.SetEnvironmentVariable("NTWAIN_FEEDER", Alimentador);
            // File.Delete does nothing when the file is absent.
            File.Delete(ConfigXml);
            timer.Tick += responder;
            timer.Start();
        }

        private void responder(object sender, EventArgs e)
        {
            // Copied to a list because answering a box closes it and changes OpenForms while the
            // loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Matched by type name, with its text read from a non-public field.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Mensajes.Add(Campo<string>(form, "msgbox_text"));
                    // Setting DialogResult on a modal form closes it and makes ShowDialog return
                    // that value.
                    form.DialogResult = Respuestas.Count > 0 ? Respuestas.Dequeue() : DialogResult.OK;
                }
                if (form is Subir subir)
                {
                    // Added on every tick while the dialog is open, so Subidas holds snapshots,
                    // ending for example in name|status|200000/200000.
                    Subidas.Add(subir.label2.Text + "|" + subir.label1.Text + "|" + subir.barra.Value + "/" + subir.barra.Maximum);
                }
            }
        }

        public void Dispose()
        {
            // The timer is stopped first so it does not answer boxes while forms are being
            // disposed.
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        protected static object Sql(string sql, params object[] valores)
        {
            // First column of the first row, or null when there is no row; a SQL NULL comes back
            // as DBNull.Value, not null.
            return Fila(sql, valores)?[0];
        }

        protected static object[] Fila(string sql, params object[] valores)
        {
            using (MySqlConnection conn = new MySqlConnection(ClassManejadorBD.conectar()))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                // Values bind by position as @p0, @p1 and so on, matching the names used in the
                // SQL.
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                conn.Open();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // Statements with no result rows, such as INSERT, return null here.
                    if (!reader.Read()) return null;
                    object[] fila = new object[reader.FieldCount];
                    reader.GetValues(fila);
                    return fila;
                }
            }
        }

        protected static T Campo<T>(object objeto, string nombre)
        {
            // GetField with NonPublic does not return private fields declared in base classes, so
            // the field must belong to the runtime type itself.
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objeto);
        }

        /// <summary>Llama un metodo protegido de un control, como OnClick o OnKeyDown.</summary>
        protected static object Evento(object control, string metodo, params object[] argumentos)
        {
            // Takes the first non-public instance method with that name and argument count that
            // GetMethods returns, so public methods are not found.
            return control.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .First(m => m.Name == metodo && m.GetParameters().Length == argumentos.Length).Invoke(control, argumentos);
        }

        protected static void Clic(object form, string control)
        {
            object objeto = Campo<object>(form, control);
            // PerformClick runs the Click handlers only when the button can be clicked, so a
            // disabled button does nothing; other controls get OnClick raised directly.
            if (objeto is Button boton) boton.PerformClick();
            else Evento(objeto, "OnClick", EventArgs.Empty);
        }

        protected static void Esperar(Func<bool> condicion)
        {
            // Up to 300 checks 100 ms apart, about 30 seconds, pumping messages between them so UI
            // callbacks run; the final assert fails if the condition never held.
            for (int i = 0; i < 300 && !condicion(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.True(condicion());
        }

        protected static T Mostrar<T>(T form) where T : Form
        {
            // Show, then DoEvents, so load and first-paint handlers run before the test touches
            // the form.
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>La ventana principal, como la abre Program.Main.</summary>
        protected static Digitalizador Ventana()
        {
            return Mostrar(new Digitalizador());
        }

        protected static void CargarLote(Digitalizador digitalizador, string farmacia = "1234", string lote = "1", string cantidad = "2")
        {
            // Values match campos by index: convention 93, pharmacy, presentation 555, batch, plan
            // 30, year, month and count.
            string[] valores = { "93", farmacia, "555", lote, "30", "2026", "12", cantidad };
            string[] campos = { "txtConvenio", "txtFarmacia", "txtPresentacion", "txtLote", "txtPlan", "txtAnio", "txtMes", "txtCantidad" };
            for (int i = 0; i < campos.Length; i++)
            {
                Campo<TextBox>(digitalizador.Frm_Configurador, campos[i]).Text = valores[i];
            }
            // Accepting the form is what applies these values.
            Clic(digitalizador.Frm_Configurador, "btnAceptar");
        }

        /// <summary>
        /// Pone en el alimentador las caras desde..desde+cantidad-1. La cara n mide 1000+n x 1400, blanca
        /// con un cuadrado negro arriba a la izquierda.
        /// </summary>
        protected void Hojas(int desde, int cantidad)
        {
            for (int n = desde; n < desde + cantidad; n++)
            {
                using (Bitmap hoja = new Bitmap(1000 + n, 1400))
                using (Graphics g = Graphics.FromImage(hoja))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 0, 0, 100, 100);
                    // D3 zero-padding keeps names in page order when sorted, for example hoja007
                    // before hoja010.
                    hoja.Save(Path.Combine(Alimentador, "hoja" + n.ToString("D3") + ".png"), ImageFormat.Png);
                }
            }
        }

        protected void Escanear(Digitalizador digitalizador, int caras)
        {
            // Pages always start at 1, so after Escanear page n is the nth scanned side.
            Hojas(1, caras);
            Clic(digitalizador, "btnEscanear");
        }

        protected static Size Medida(string archivo)
        {
            // Disposing the image releases the lock that Image.FromFile holds on the file.
            using (Image imagen = Image.FromFile(archivo)) return imagen.Size;
        }
    }
}
