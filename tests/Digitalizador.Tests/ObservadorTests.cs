/*
 * Tests the scanning viewer owned by the main window: scanning from a folder-backed feeder,
 * browsing front and back images, zoom and drag, rotation, rescanning a row, appending pages, and
 * finishing a batch into a zip. The constructor seeds the session user, opens the main window and
 * submits batch data through the configuration form, so each test starts ready to scan. Every fake
 * page is a bitmap whose width is 1000 plus its page number, and the helpers recover which page a
 * file or screen image holds by subtracting 1000. Scanned pages pair up as front and back, one
 * grid row for every two pages.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Digitalizador.Tests
{
    public class ObservadorTests : Prueba
    {
        private readonly Digitalizador digitalizador;
        private readonly Observador observador;

        public ObservadorTests()
        {
            // The base class truncates usuario, so the session user's row is recreated here, with
            // its password hashed by MySQL's MD5.
            Sql("INSERT INTO usuario (dni, email, password, tipo) VALUES (@p0, @p1, MD5(@p2), 4)", "30111222", "ana@localhost", "clave");
            digitalizador = Ventana();
            // The viewer comes from the main window and is not created by the test.
            observador = digitalizador.Frm_Observador;
            // Submits the default batch (pharmacy 1234, presentation 555, batch 1, two
            // prescriptions) through the configuration form.
            CargarLote(digitalizador);
        }

        private string Archivo(int fila, int cara)
        {
            // Column 1 holds the front file path and column 2 the back; column 0 is the row label.
            return observador.dgEscan.Rows[fila].Cells[cara].Value.ToString();
        }

        // Anchos de las dos imagenes en pantalla: 1000 + numero de cara
        private int[] EnPantalla()
        {
            // For example, a 1003-wide image is page 3.
            return new[] { Campo<PictureBox>(observador, "pbObservador").Image.Width - 1000, Campo<PictureBox>(observador, "pbObservador2").Image.Width - 1000 };
        }

        private void ClicEnFila(int fila)
        {
            // OnCellClick is protected, so it is raised through Evento; the current cell is set to
            // the same row so the grid and the handler agree.
            observador.dgEscan.CurrentCell = observador.dgEscan.Rows[fila].Cells[0];
            Evento(observador.dgEscan, "OnCellClick", new DataGridViewCellEventArgs(0, fila));
        }

        [Fact]
        public void Escanear_CuatroCarasDanDosFilasConFrenteYDorso()
        {
            // Four pages make two rows: pages 1 and 2 in row 0, and 3 and 4 in row 1.
            Escanear(digitalizador, 4);
            Assert.Equal(new[] { "Imagen 1", "Imagen 2" }, observador.dgEscan.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { Archivo(0, 1), Archivo(0, 2), Archivo(1, 1), Archivo(1, 2) }.Select(a => Medida(a).Width - 1000));
            Assert.Equal("Escaneadas : 2", observador.lEscaneadas.Text);
            // Pages are taken out of the feeder folder as they are scanned.
            Assert.Empty(Directory.GetFiles(Alimentador));
            // After scanning, the scan button is disabled and finishing is enabled.
            Assert.False(digitalizador.btnEscanear.Enabled);
            Assert.True(digitalizador.btnTerminar.Enabled);
        }

        [Fact]
        public void Navegar_BotonesTeclasYClicMuestranFrenteYDorsoDeLaFila()
        {
            // Sin filas, A y D no hacen nada
            Evento(observador, "OnKeyDown", new KeyEventArgs(Keys.A));
            Evento(observador, "OnKeyDown", new KeyEventArgs(Keys.D));
            // Six pages give three rows, and clicking row 1 shows pages 3 and 4.
            Escanear(digitalizador, 6);
            ClicEnFila(1);
            Assert.Equal(new[] { 3, 4 }, EnPantalla());
            // btnSig moves to the next row and btnAnt back; D and A do the same from the keyboard.
            Clic(observador, "btnSig");
            Assert.Equal(new[] { 5, 6 }, EnPantalla());
            Clic(observador, "btnAnt");
            Assert.Equal(new[] { 3, 4 }, EnPantalla());
            Evento(observador, "OnKeyDown", new KeyEventArgs(Keys.D));
            Assert.Equal(new[] { 5, 6 }, EnPantalla());
            Evento(observador, "OnKeyDown", new KeyEventArgs(Keys.A));
            Assert.Equal(new[] { 3, 4 }, EnPantalla());
            // Called directly with an empty message, starting from row 1: Right and Up move
            // forward to page 5, while Down and Left move back to page 3.
            foreach (var tecla in new[] { Tuple.Create(Keys.Right, 5), Tuple.Create(Keys.Down, 3), Tuple.Create(Keys.Up, 5), Tuple.Create(Keys.Left, 3) })
            {
                Evento(observador, "ProcessCmdKey", new Message(), tecla.Item1);
                Assert.Equal(tecla.Item2, EnPantalla()[0]);
            }
            // Una flecha que llega a la grilla, como la entrega el bucle de mensajes, mueve la fila una sola vez
            Message flecha = Message.Create(observador.dgEscan.Handle, 0x100, (IntPtr)Keys.Down, IntPtr.Zero);
            // Only if the grid's preprocessing does not consume the key does it go on to WndProc,
            // as in the message loop; landing on row 0 from row 1 shows a single step.
            if (!observador.dgEscan.PreProcessMessage(ref flecha)) Evento(observador.dgEscan, "WndProc", flecha);
            Assert.Equal(new[] { 1, 2 }, EnPantalla());
            Assert.Equal(0, observador.dgEscan.CurrentCell.RowIndex);
        }

        [Fact]
        public void Zoom_AlternaAjustarYTamañoRealQueSeArrastra()
        {
            Escanear(digitalizador, 2);
            ClicEnFila(0);
            // Same checks for the front (Zoom, pbObservador, panel p1) and the back (Zoom2,
            // pbObservador2, panel p2).
            foreach (var lado in new[] { Tuple.Create("Zoom", "pbObservador", "p1"), Tuple.Create("Zoom2", "pbObservador2", "p2") })
            {
                PictureBox imagen = Campo<PictureBox>(observador, lado.Item2);
                Panel panel = Campo<Panel>(observador, lado.Item3);
                Clic(observador, lado.Item1);
                Assert.Equal("Zoom ON", Campo<Button>(observador, lado.Item1).Text);
                // With zoom on, the picture box takes the image's real size inside its scrolling
                // panel.
                Assert.Equal(imagen.Image.Size, imagen.Size);
                // Dragging from (300,300) to (200,150) moves by (-100,-150), which scrolls the
                // panel 100 across and 150 down; AutoScrollPosition reports offsets as negatives.
                Evento(imagen, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
                Evento(imagen, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 200, 150, 0));
                Evento(imagen, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 200, 150, 0));
                Assert.Equal(new Point(-100, -150), panel.AutoScrollPosition);
                Clic(observador, lado.Item1);
                Assert.Equal("Zoom OFF", Campo<Button>(observador, lado.Item1).Text);
                // A second click fits the image back into the panel's client area.
                Assert.Equal(PictureBoxSizeMode.Zoom, imagen.SizeMode);
                Assert.Equal(panel.ClientSize, imagen.Size);
            }
        }

        [Fact]
        public void Girar_GiraLaImagenYSuArchivoNoventaGradosAntihorario()
        {
            Escanear(digitalizador, 2);
            ClicEnFila(0);
            Clic(observador, "girar");
            Clic(observador, "girar2");
            foreach (var cara in new[] { Tuple.Create(1, "pbObservador"), Tuple.Create(2, "pbObservador2") })
            {
                // A 1000+n by 1400 page becomes 1400 by 1000+n after a quarter turn; for the front
                // (n=1) that is 1400 by 1001.
                Assert.Equal(new Size(1400, 1000 + cara.Item1), Campo<PictureBox>(observador, cara.Item2).Image.Size);
                using (Bitmap archivo = new Bitmap(Archivo(0, cara.Item1)))
                {
                    // El cuadrado negro de arriba a la izquierda queda abajo a la izquierda
                    Assert.Equal(new Size(1400, 1000 + cara.Item1), archivo.Size);
                    // Points 50 px in from the corners fall inside the 100 px black square or in
                    // white, checked with brightness thresholds rather than exact colors.
                    Assert.True(archivo.GetPixel(50, archivo.Height - 50).GetBrightness() < 0.2);
                    Assert.True(archivo.GetPixel(50, 50).GetBrightness() > 0.8);
                }
            }
        }

        [Fact]
        public void Borrar_YReescanearPoneLaHojaNuevaEnElLugarYNombreDeLaBorrada()
        {
            Escanear(digitalizador, 4);
            // Row 0's file names are kept to check that the rescanned pages reuse them.
            string[] borradas = { Archivo(0, 1), Archivo(0, 2) };
            // Writes pages 7, 8 and 9; only two are taken for the replaced row, so one file stays
            // in the feeder.
            Hojas(7, 3);
            ClicEnFila(0);
            // Yes answers the rescan confirmation.
            Respuestas.Enqueue(DialogResult.Yes);
            Clic(observador, "btnCambiar");
            Assert.Equal("Desea reescanear la receta?", Mensajes.Single());
            Assert.Equal(borradas, new[] { Archivo(0, 1), Archivo(0, 2) });
            // Row 0 now holds pages 7 and 8 under the old names, and row 1 keeps 3 and 4.
            Assert.Equal(new[] { 7, 8, 3, 4 }, new[] { Archivo(0, 1), Archivo(0, 2), Archivo(1, 1), Archivo(1, 2) }.Select(a => Medida(a).Width - 1000));
            Assert.Single(Directory.GetFiles(Alimentador));
            Assert.Equal("Escaneadas : 2", observador.lEscaneadas.Text);
        }

        [Fact]
        public void Agregar_SumaLasHojasNuevasDespuesDeLasOtras()
        {
            Escanear(digitalizador, 4);
            // Pages 5 and 6 are appended as a third row; the check reads only fronts: 1, 3, 5.
            Hojas(5, 2);
            Clic(observador, "btnReEscan");
            Assert.Equal(new[] { 1, 3, 5 }, Enumerable.Range(0, 3).Select(f => Medida(Archivo(f, 1)).Width - 1000));
            Assert.Equal("Escaneadas : 3", observador.lEscaneadas.Text);
        }

        [Fact]
        public void Terminar_ArmaElZipRegistraElLoteYSigueConOtroLote()
        {
            // Presentation 555 has rows for batches 1 and 2, so each finished batch marks its own
            // row, and batch 1 also has a redigitalize request.
            Sql("INSERT INTO presentacion (nro_pre, nro_lote) VALUES (@p0, @p1), (@p0, @p2)", "555", 1, 2);
            Sql("INSERT INTO re_digitalizar (nro_pre, nro_lote) VALUES (@p0, @p1)", "555", "1");
            Escanear(digitalizador, 4);
            // Yes answers the new-batch question, which must reenable the configuration form.
            Respuestas.Enqueue(DialogResult.Yes);
            Clic(digitalizador, "btnTerminar");
            Assert.Equal("Se Termino con éxito el lote.¿Desea crear uno nuevo ?", Mensajes.Last());
            object[] lote = Fila("SELECT dir_zip, terminado, cant_digital FROM lotes WHERE id = @p0", ClassSession.IdloteActual);
            string zip = lote[0].ToString();
            // The name starts with today's date as yyMMdd and ends in a dash, four capital letters
            // and .zip.
            Assert.Matches("^" + DateTime.Now.ToString("yyMMdd") + "0000055501-[A-Z]{4}\\.zip$", zip);
            Assert.IsType<DateTime>(lote[1]);
            // cant_digital counts rows, not pages: four pages give 2.
            Assert.Equal(2, lote[2]);
            using (ZipArchive archivo = ZipFile.OpenRead(digitalizador.PathZips + zip))
            {
                // An XML named like the zip plus a front and back JPEG per row, numbered from
                // 10000; sorted so archive order does not matter.
                Assert.Equal(new[] { zip.Replace(".zip", ".xml"), "Archivo10000-back.jpeg", "Archivo10000-front.jpeg", "Archivo10001-back.jpeg", "Archivo10001-front.jpeg" },
                    archivo.Entries.Select(e => e.FullName).OrderBy(n => n));
                using (Image frente = Image.FromStream(archivo.GetEntry("Archivo10001-front.jpeg").Open()))
                {
                    // 1003 wide means page 3, the front of the second row.
                    Assert.Equal(1003, frente.Width);
                }
                Assert.Contains("<farmacia>1234</farmacia>", new StreamReader(archivo.GetEntry(zip.Replace(".zip", ".xml")).Open()).ReadToEnd());
            }
            Assert.Equal("SI", Sql("SELECT digitalizado FROM presentacion WHERE nro_lote = @p0", 1));
            Assert.IsType<DateTime>(Sql("SELECT fecha_redigitalizado FROM re_digitalizar"));
            // Finishing removes the scan and compression folders and config.xml.
            Assert.False(Directory.Exists(digitalizador.PathEscaneadas) || Directory.Exists(digitalizador.PathComprimido) || File.Exists(ConfigXml));
            Assert.True(digitalizador.Frm_Configurador.Enabled);

            // Form type 1 changes how the second batch's zip is named.
            ClassConfiguracion.TipeForm = "1";
            CargarLote(digitalizador, lote: "2");
            Escanear(digitalizador, 2);
            // No answers the new-batch question: the configuration form stays disabled and
            // btnNuevo is enabled instead.
            Respuestas.Enqueue(DialogResult.No);
            Clic(digitalizador, "btnTerminar");
            // Under type 1 the name no longer starts with today's date, but it keeps the same
            // four-letter suffix.
            Assert.Matches("^0123430022026-12-[A-Z]{4}\\.zip$", Sql("SELECT dir_zip FROM lotes WHERE id = @p0", ClassSession.IdloteActual).ToString());
            Assert.Equal("SI", Sql("SELECT digitalizado FROM presentacion WHERE nro_lote = @p0", 2));
            Assert.False(digitalizador.Frm_Configurador.Enabled);
            Assert.True(Campo<Button>(digitalizador, "btnNuevo").Enabled);
        }

        [Fact]
        public void Terminar_ConTipoDeFormularioDesconocidoAvisaYNoArmaNiRegistraElZip()
        {
            // generarNombreZip no conoce el tipo 2 y responde "error"
            Sql("UPDATE lotes SET tpo_form = @p0", "2");
            Escanear(digitalizador, 2);
            Clic(digitalizador, "btnTerminar");
            // Nothing is produced: dir_zip stays NULL, no file starting with error- exists, and
            // both scanned pages remain in the scan folder.
            Assert.StartsWith("Problema armando el zip", Mensajes.Single());
            Assert.Equal(DBNull.Value, Sql("SELECT dir_zip FROM lotes"));
            Assert.Empty(Directory.GetFiles(digitalizador.PathZips, "error-*"));
            Assert.Equal(2, Directory.GetFiles(digitalizador.PathEscaneadas).Length);
        }

        [Fact]
        public void Terminar_SinConfigXmlDaElMensajeDelCodigoYSigue()
        {
            Escanear(digitalizador, 2);
            // Deleting config.xml between scanning and finishing makes zip building fail.
            File.Delete(ConfigXml);
            Clic(digitalizador, "btnTerminar");
            Assert.StartsWith("Problema armando el zip", Mensajes.Single());
            Assert.Equal(DBNull.Value, Sql("SELECT dir_zip FROM lotes"));
            // The main window stays open after the error.
            Assert.True(digitalizador.Visible);
        }
    }
}
