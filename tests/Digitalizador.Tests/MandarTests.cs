/*
 * Exercises the form that lists finished batches and sends their zip files, against a MySQL
 * database and local SFTP and FTP servers. Terminado seeds a row in lotes and writes a matching
 * 200000-byte zip into the main window's zip folder. Each test then opens a Mandar built from the
 * main window and drives its buttons and non-public members by reflection. Llego checks the three
 * effects of a successful send together: the file arrived complete in the server folder, the local
 * copy is gone, and enviado holds a timestamp. Message boxes and the upload progress dialog are
 * answered and recorded by the base class timer.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace Digitalizador.Tests
{
    public class MandarTests : Prueba
    {
        /// <summary>
        /// Main window the form under test is built from; its PathZips is where batches' zips are
        /// written and where a sent zip must disappear from.
        /// </summary>
        private readonly Digitalizador digitalizador;

        public MandarTests()
        {
            digitalizador = Ventana();
            // Created here because Terminado writes zips straight into this folder.
            Directory.CreateDirectory(digitalizador.PathZips);
            // Clears zips left in the server folder by earlier tests, so Llego's size check refers
            // to this test's upload.
            foreach (string zip in Directory.GetFiles("/home/cliftp", "*.zip")) File.Delete(zip);
        }

        /// <summary>Un lote terminado con su zip en PathZips, de este usuario y terminal salvo que se diga otro.</summary>
        private int Terminado(string zip, string usuario = "30111222", object enviado = null)
        {
            // Thirteen values bind to @p0..@p12 in order. user_dni and pc default to the session
            // user and terminal set in Prueba, so the batch shows in this terminal's list.
            // terminado gets the current time, and enviado stays NULL unless a value is passed,
            // which is what separates the unsent list from the sent one.
            Sql("INSERT INTO lotes (cod_conv, cod_farma, nro_pre, nro_lote, user_dni, pc, cod_plan, periodo, cant_recetas, cant_digital, dir_zip, terminado, enviado) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                "93", "1234", "555", "1", usuario, "7", "30", "2026-12", "2", 2, zip, DateTime.Now, enviado);
            // The cast wraps each index modulo 256, giving 0..255 repeated up to 200000 bytes, the
            // size Llego and the progress text check against.
            File.WriteAllBytes(digitalizador.PathZips + zip, Enumerable.Range(0, 200000).Select(i => (byte)i).ToArray());
            // Ids auto-increment and tests run one at a time, so the highest id is the row just
            // inserted.
            return Convert.ToInt32(Sql("SELECT MAX(id) FROM lotes"));
        }

        private DataGridView Grilla(Mandar mandar)
        {
            // dgZips is non-public, so it is read through the reflection helper.
            return Campo<DataGridView>(mandar, "dgZips");
        }

        private string[] Zips(Mandar mandar)
        {
            // Column 0 holds the zip name, and rows come back in the grid's display order.
            return Grilla(mandar).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        private void Llego(string zip)
        {
            // Complete arrival is checked by size only: the 200000 bytes written by Terminado.
            Assert.Equal(200000, new FileInfo(Path.Combine("/home/cliftp", zip)).Length);
            Assert.False(File.Exists(digitalizador.PathZips + zip));
            Assert.IsType<DateTime>(Sql("SELECT enviado FROM lotes WHERE dir_zip = @p0", zip));
        }

        [Fact]
        public void Listar_LosNoEnviadosDelUsuarioYTerminalYLosEnviadosConSusBotonesApagados()
        {
            // Only the first of these four batches is unsent and belongs to the session user and
            // terminal: one is already sent, one belongs to another user, and one is moved to
            // terminal 8 after insert.
            Terminado("propio.zip");
            Terminado("enviado.zip", enviado: DateTime.Now);
            Terminado("ajeno.zip", usuario: "1");
            // Terminado returns the new id, so the UPDATE targets exactly that row.
            Sql("UPDATE lotes SET pc = @p0 WHERE id = @p1", "8", Terminado("otra-pc.zip"));
            Mandar mandar = Mostrar(new Mandar(digitalizador));
            Assert.Equal(new[] { "propio.zip" }, Zips(mandar));
            ComboBox enviados = Campo<ComboBox>(mandar, "flagEnviados");
            // Changing the selection reloads the grid with sent batches, and while they are shown
            // the send, send-all and change buttons must be disabled.
            enviados.SelectedItem = "Enviados";
            Assert.Equal(new[] { "enviado.zip" }, Zips(mandar));
            Assert.DoesNotContain(new[] { "btnSubir", "btnCambiar", "BtnSubirTodos" }, b => Campo<Button>(mandar, b).Enabled);
            enviados.SelectedItem = "No Enviados";
            Assert.Equal(new[] { "propio.zip" }, Zips(mandar));
            Assert.True(Campo<Button>(mandar, "btnSubir").Enabled && Campo<Button>(mandar, "BtnSubirTodos").Enabled);
        }

        [Fact]
        public void Enviar_SubeElZipPorSftpYLoMarcaEnviadoYSinServidorAvisaYLoDeja()
        {
            Terminado("uno.zip");
            Mandar mandar = Mostrar(new Mandar(digitalizador));
            // PerformClick runs the handler synchronously, and the asserts right after it expect
            // the send to have completed by the time the click returns.
            Clic(mandar, "btnSubir");
            Llego("uno.zip");
            Assert.Empty(Zips(mandar));
            // Snapshot recorded by the base timer from the Subir dialog as
            // name|status|value/maximum; 200000/200000 means the bar reached the full file size.
            Assert.Contains("Nombre archivo : uno.zip|Envio Completo|200000/200000", Subidas);

            // Sin servidor SFTP se cierra el progreso, se avisa y el lote queda sin enviar con su zip
            // (un timer cierra el progreso si quedara abierto, como lo cerraria el usuario)
            Terminado("dos.zip");
            // Reloads the grid so the new batch is listed without reopening the form.
            mandar.recargarNoEnviados();
            // A port where the connection is expected to fail; the base constructor reloads
            // configuracion.xml before the next test.
            ClassConfiguracion.PuertoSftp = "1";
            System.Windows.Forms.Timer cerrar = new System.Windows.Forms.Timer { Interval = 5000 };
            cerrar.Tick += (s, e) => mandar.Frm_subir.Close();
            cerrar.Start();
            Clic(mandar, "btnSubir");
            // Disposing stops the timer so it cannot close a dialog after this point.
            cerrar.Dispose();
            // Exactly one message box, starting with the error prefix, while the zip, the NULL
            // enviado and the grid row all stay.
            Assert.StartsWith("Error : ", Mensajes.Single());
            Assert.True(File.Exists(digitalizador.PathZips + "dos.zip"));
            Assert.Equal(DBNull.Value, Sql("SELECT enviado FROM lotes WHERE dir_zip = @p0", "dos.zip"));
            Assert.Equal(new[] { "dos.zip" }, Zips(mandar));
        }

        [Fact]
        public void EnviarTodo_ConLaUltimaFilaElegidaSubeCadaLoteUnaVezYAvisaPorElQueFaltaYSinServidorUnaVez()
        {
            Terminado("dos-a.zip");
            Terminado("falta.zip");
            // The middle batch loses its zip, so sending all must report it missing and still send
            // the other two.
            File.Delete(digitalizador.PathZips + "falta.zip");
            Terminado("dos-b.zip");
            Mandar mandar = Mostrar(new Mandar(digitalizador));
            // The current cell sits on the last row (index 2), yet rows 0 and 1 must also be sent,
            // each once.
            Grilla(mandar).CurrentCell = Grilla(mandar).Rows[2].Cells[1];
            Clic(mandar, "BtnSubirTodos");
            Llego("dos-a.zip");
            Llego("dos-b.zip");
            // This text has no space after the colon, unlike the connection error prefix checked
            // later.
            Assert.Equal("Error :No se encuentra el archivo en su computadora", Mensajes.Single());
            Assert.Equal(DBNull.Value, Sql("SELECT enviado FROM lotes WHERE dir_zip = @p0", "falta.zip"));
            Assert.Empty(Zips(mandar));

            // Sin servidor SFTP, tras el aviso por el que falta, avisa una sola vez y deja los dos lotes sin enviar
            Terminado("tres-a.zip");
            Terminado("tres-b.zip");
            mandar.recargarNoEnviados();
            ClassConfiguracion.PuertoSftp = "1";
            // Cleared so the count below covers only the second click.
            Mensajes.Clear();
            Clic(mandar, "BtnSubirTodos");
            Assert.Equal(2, Mensajes.Count);
            Assert.StartsWith("Error : ", Mensajes[1]);
            Assert.Equal(new[] { "tres-a.zip", "tres-b.zip" }, Zips(mandar));
        }

        [Fact]
        public void Enviar_SinElZipAvisaYNoMarcaNada()
        {
            Terminado("falta.zip");
            File.Delete(digitalizador.PathZips + "falta.zip");
            Mandar mandar = Mostrar(new Mandar(digitalizador));
            Clic(mandar, "btnSubir");
            Assert.Equal("Error :No se encuentra el archivo en su computadora", Mensajes.Single());
            // No WHERE clause is needed: the table holds only this batch, so NULL means nothing
            // was marked sent.
            Assert.Equal(DBNull.Value, Sql("SELECT enviado FROM lotes"));
        }

        [Fact]
        public void Borrar_QuitaZipYLoteDejaLogYLiberaLaPresentacion()
        {
            // Presentation row for the same presentation 555 and batch 1 that Terminado uses,
            // marked digitalized; deleting the batch must reset digitalizado to NULL.
            Sql("INSERT INTO presentacion (nro_pre, nro_lote, digitalizado) VALUES (@p0, @p1, @p2)", "555", 1, "SI");
            Terminado("borrar.zip");
            Mandar mandar = Mostrar(new Mandar(digitalizador));
            // Queued before the click so the base timer answers the confirmation box with Yes.
            Respuestas.Enqueue(DialogResult.Yes);
            Clic(mandar, "btnBorrar");
            Assert.Equal("¿Seguro desea Borrar el lote ?", Mensajes.Single());
            Assert.False(File.Exists(digitalizador.PathZips + "borrar.zip"));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM lotes"));
            // Expected log row: code, action text, the presentation number as search key, and the
            // session user.
            Assert.Equal(new object[] { "002", "Borrar Lote", "555", "30111222" }, Fila("SELECT codigo, descr, busqueda, user_dni FROM digitalizador_log"));
            Assert.Equal(DBNull.Value, Sql("SELECT digitalizado FROM presentacion"));
            Assert.Empty(Zips(mandar));
        }

        [Fact]
        public void Cambiar_MuestraFarmaciaPresentacionYLoteYGrabaLosNuevos()
        {
            // Second pharmacy under the same chamber as the seeded one, so the new code 5678
            // exists in farmacias.
            Sql("INSERT INTO farmacias (cod_farma, cod_camara, descr) VALUES (@p0, '93', @p1)", "5678", "Farmacia Norte");
            int id = Terminado("cambiar.zip");
            Mandar mandar = Mostrar(new Mandar(digitalizador));
            // Cambiar takes the batch id as text plus the list form, whose grid must show the
            // saved values afterwards.
            Cambiar cambiar = Mostrar(new Cambiar(id.ToString(), mandar));
            string[] campos = { "txtFarmacia", "txtPresentacion", "txtLote" };
            // Loaded from the batch row written by Terminado: pharmacy 1234, presentation 555,
            // batch 1.
            Assert.Equal(new[] { "1234", "555", "1" }, campos.Select(c => Campo<TextBox>(cambiar, c).Text));
            string[] nuevos = { "5678", "556", "3" };
            for (int i = 0; i < 3; i++) Campo<TextBox>(cambiar, campos[i]).Text = nuevos[i];
            Clic(cambiar, "btnGuardar");
            Assert.Equal(nuevos, Fila("SELECT cod_farma, nro_pre, nro_lote FROM lotes WHERE id = @p0", id));
            DataGridViewRow fila = Grilla(mandar).Rows[0];
            Assert.Equal(nuevos, new[] { "cod_farma", "nro_pre", "nro_lote" }.Select(c => fila.Cells[c].Value.ToString()));
            // Saving closes and disposes the change form.
            Assert.True(cambiar.IsDisposed);

            // Sin base de datos se abre vacio
            ClassConfiguracion.PuertoMysql = "1";
            // Changing the MySQL port makes loading fail, and the form still opens rather than
            // throwing.
            Assert.Equal("", Campo<TextBox>(Mostrar(new Cambiar(id.ToString(), mandar)), "txtFarmacia").Text);
        }

        [Fact]
        public void SubirFtp_LlegaAlServidorCierraElProgresoYQuitaLaFilaYSiFallaLaDeja()
        {
            Terminado("ftp.zip");
            Mandar mandar = Mostrar(new Mandar(digitalizador));
            Grilla(mandar).Rows[0].Selected = true;
            // uploadLocal closes Frm_subir when it finishes, so a shown progress dialog is
            // assigned first and its disposal is what Esperar waits for.
            mandar.Frm_subir = Mostrar(new Subir());
            mandar.uploadLocal(digitalizador.PathZips + "ftp.zip", "ftp.zip");
            // Polled with message pumping because the dialog closes only after the upload
            // finishes, outside this call.
            Esperar(() => mandar.Frm_subir.IsDisposed);
            WebClient cliente = new WebClient { Credentials = new NetworkCredential("ftp", "<LOCAL_FTP_PASSWORD>") };
            // Reads the file back from the local FTP server to confirm all 200000 bytes arrived.
            Assert.Equal(200000, cliente.DownloadData("ftp://127.0.0.1/ftp.zip").Length);
            Assert.Empty(Zips(mandar));

            // Un zip que falta no se da por subido: su fila queda
            mandar.recargarNoEnviados();
            mandar.Frm_subir = Mostrar(new Subir());
            // A path with no file behind it: the dialog still closes, but the row must stay.
            mandar.uploadLocal(digitalizador.PathZips + "falta.zip", "falta.zip");
            Esperar(() => mandar.Frm_subir.IsDisposed);
            Assert.Equal(new[] { "ftp.zip" }, Zips(mandar));
        }
    }
}
