/*
 * Lists the current user's zip batches for this PC in a grid and sends them to a server, either
 * one at a time or all in a row, while a modal progress form tracks each transfer. The send
 * buttons run uploadSftp on a pool thread and block on that dialog. On success uploadSftp closes
 * the dialog and removes the grid row through Invoke, after which the click handler deletes the
 * local zip and marks the batch as sent in the database. Separate FTP methods fill the shared
 * _inputParameter and start the BackgroundWorker, whose handlers stream the file and drive the
 * same progress form. The combo box switches the grid between sent and unsent batches, and the
 * other buttons open a change form or delete a batch both locally and in the database.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Digitalizador;
using Renci.SshNet;

namespace Digitalizador
{
    public partial class Mandar : Form
    {
        #region [DECLARACIONES]
        /// <summary>
        /// Owning form; its PathZips is put in front of each grid file name to build the local zip
        /// path.
        /// </summary>
        private Digitalizador frm_digitalizador;
        internal Digitalizador Frm_digitalizador { get { return frm_digitalizador; } set { frm_digitalizador = value; } }
        /// <summary>
        /// These are defaults only: the send handlers overwrite fullName and Nombre from the grid,
        /// and the lambdas given to Task.Run read these fields when the task runs.
        /// </summary>
        private string fullName = @"C:\Digitalizador\Preparado.zip";
        private string Nombre = "Preparado.zip";
        /// <summary>
        /// The progress dialog is created by the click handlers and updated and closed by the
        /// upload code, which reaches it from other threads through Invoke.
        /// </summary>
        Subir frm_subir;
        Cambiar frm_cambiar;
        internal Subir Frm_subir { get { return frm_subir; } set { frm_subir = value; } }
        internal Cambiar Frm_cambiar { get { return frm_cambiar; } set { frm_cambiar = value; } }
        /// <summary>
        /// Batch id taken from column 1 of the row being sent; it is written before each upload and
        /// read for logging.
        /// </summary>
        string id;
        int rows;
        /// <summary>
        /// The FTP methods fill this field one property at a time. FtpSetting is a struct, so
        /// RunWorkerAsync receives a boxed copy, and later writes here don't reach a running
        /// upload.
        /// </summary>
        private FtpSetting _inputParameter;
        #endregion [DECLARACIONES]
        #region [Inicializador]
        public Mandar(Digitalizador digi)
        {
            frm_digitalizador = digi;
            InitializeComponent();
        }
        #endregion [Inicializador]
        #region [EVENTOS]
        private void Mandar_Load(object sender, EventArgs e)
        {
            // The "N" filter lists the unsent batches of the logged-in user on this PC. The combo
            // box starts with no selection, so this is the grid's first content.
            ClassManejadorBD.rellenarDG(dgZips, ClassSession.UserDni, "N", ClassSession.Pc);
        }
        #endregion [Eventos]
        #region [SUBIR ARCHIVO]
        /// <summary>
        /// Runs on the worker thread: streams the local file to the FTP server in 1024-byte chunks
        /// and reports the percentage done after each chunk.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get all Parameter
            string fileName = ((FtpSetting)e.Argument).FileName;
            string fullName = ((FtpSetting)e.Argument).FullName;
            string userName = ((FtpSetting)e.Argument).Username;
            string password = ((FtpSetting)e.Argument).Password;
            string server = ((FtpSetting)e.Argument).Server;


            // Create FTP Request.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(string.Format(@"{0}/{1}", server, fileName)));
            // STOR stores the request body under the URL built as server + "/" + fileName.
            request.Method = "STOR";
            // Enter FTP Server credentials.
            request.Credentials = new NetworkCredential(userName, password);
            request.UsePassive = true;
            // Get the ReqFilestream
            Stream requestStream = request.GetRequestStream();

            // Read the file from the selected file location and Upload the file to FTP Server.
            FileStream fileStream = File.OpenRead(fullName);
            int length = 1024;
            byte[] buffer = new byte[length];
            int bytesRead = 0;

            // For calculating the Percentage
            double stream_length = fileStream.Length;
            ClassLogs.StgrabarActividadesGenerales("asdd" + stream_length);
            double stream_position = 0;
            // Worked example for a 2048-byte file: the first pass reports 1024/2048*100 = 50 and
            // the second reports 100. The third reads 0 bytes, writes nothing, reports 100 again
            // and ends the loop.
            do
            {
                if (!backgroundWorker1.CancellationPending)
                {
                    bytesRead = fileStream.Read(buffer, 0, length);
                    requestStream.Write(buffer, 0, bytesRead);
                    stream_position += bytesRead;

                    // Calculate the percentage
                    double percentage = (stream_position / stream_length) * 100;
                    backgroundWorker1.ReportProgress(((int)percentage));
                }
            } while (bytesRead != 0);

            // Close The File Stream and Close FTP Stream
            fileStream.Close();
            // Closing the request stream completes the transfer. Any exception thrown in this
            // method reaches RunWorkerCompleted as e.Error.
            requestStream.Close();
        }

        /// <summary>
        /// Runs on the UI thread, so the progress controls are set directly; the value is the 0–100
        /// figure computed in DoWork.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Change Progress
            frm_subir.label1.Text = string.Format("Uploaded {0} %", e.ProgressPercentage);
            frm_subir.barra.Value = e.ProgressPercentage;
            frm_subir.barra.Update();
        }
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            frm_subir.label1.Text = e.Error == null ? "Upload complete !" : "Error : " + e.Error.Message;
            // Sleeps on the UI thread, so the final message stays on screen for two seconds before
            // the dialog closes.
            Thread.Sleep(2000);
            frm_subir.Close();
            // A failed upload keeps its row.
            if (e.Error != null) return;
            ((System.Data.DataRowView)dgZips.SelectedRows[0].DataBoundItem).Delete();
            ClassLogs.StgrabarActividadesGenerales("Transferencia Completada.ID = " + id);
        }
        /// <summary>
        /// Each FTP method here differs only in server and credentials. It fills _inputParameter
        /// and hands it to the worker, whose DoWork then sends fullName under the name Nombre.
        /// RunWorkerAsync throws if the worker is still busy.
        /// </summary>
        public void uploadddya(string fullName, string Nombre)
        {
            // Fill the Object Properties
            _inputParameter.Username = "cliftp";
            _inputParameter.Password = "<FTP_PASSWORD>";
            _inputParameter.Server = "ftp://192.168.1.175";
            _inputParameter.FileName = Nombre;
            _inputParameter.FullName = fullName;
            // Start the Asychronous Contro
            backgroundWorker1.RunWorkerAsync(_inputParameter);
        }
        public void upload2(string fullName, string Nombre)
        {
            // Fill the Object Properties
            _inputParameter.Username = "cliftp";
            _inputParameter.Password = "<FTP_PASSWORD>";
            _inputParameter.Server = "ftp://203.0.113.10:40021";
            _inputParameter.FileName = Nombre;
            _inputParameter.FullName = fullName;
            // Start the Asychronous Contro
            backgroundWorker1.RunWorkerAsync(_inputParameter);
        }
        public void uploadcaco(string fullName, string Nombre)
        {
            // Fill the Object Properties
            _inputParameter.Username = "cliftp";
            _inputParameter.Password = "<FTP_PASSWORD>";
            _inputParameter.Server = "ftp://203.0.113.11:40021";
            _inputParameter.FileName = Nombre;
            _inputParameter.FullName = fullName;
            // Start the Asychronous Contro
            backgroundWorker1.RunWorkerAsync(_inputParameter);
        }
        public void uploadfacaf(string fullName, string Nombre)
        {
            // Fill the Object Properties
            _inputParameter.Username = "cliftp";
            _inputParameter.Password = "<FTP_PASSWORD_2>";
            _inputParameter.Server = "ftp://10.10.10.145:21";
            _inputParameter.FileName = Nombre;
            _inputParameter.FullName = fullName;
            // Start the Asychronous Contro
            backgroundWorker1.RunWorkerAsync(_inputParameter);
        }
        public void uploadLocal(string fullName, string Nombre)
        {
            // Fill the Object Properties
            _inputParameter.Username = "ftp";
            _inputParameter.Password = "<LOCAL_FTP_PASSWORD>";
            _inputParameter.Server = "ftp://127.0.0.1";
            _inputParameter.FileName = Nombre;
            _inputParameter.FullName = fullName;
            // Start the Asychronous Contro
            backgroundWorker1.RunWorkerAsync(_inputParameter);
        }
        /// <summary>
        /// Called through Task.Run by the click handlers and reads its connection settings from
        /// ClassConfiguracion. Any exception faults that task, and the caller's OnlyOnFaulted
        /// continuation then closes the dialog.
        /// </summary>
        public void uploadSftp(string fullName, string Nombre)
        {
            // Server for ftp, likely something like  "ftpserver.something.com"
            string ftpServerIP = ClassConfiguracion.UrlSftp;

            string userName = ClassConfiguracion.UserSftp;
            // The port is stored as text; Convert.ToInt32 throws on non-numeric text, which faults
            // the upload task.
            int puerto = Convert.ToInt32(ClassConfiguracion.PuertoSftp);

            string password = ClassConfiguracion.PassSftp;
            Console.WriteLine("Creating client and connecting");
            using (var client = new Renci.SshNet.SftpClient(ftpServerIP, puerto, userName, password))
            {
                client.Connect();
                Console.WriteLine("Connected to {0}", ftpServerIP);



                // Uploads always go into this fixed remote directory.
                client.ChangeDirectory("/home/cliftp");
                Console.WriteLine("Changed directory to {0}", "/home/cliftp");
                using (var fileStream = new FileStream(fullName, FileMode.Open))
                {
                    // Progress is measured in bytes: Maximum is the file length, and
                    // UpdateProgresBar sets Value to the bytes sent so far, so a 1024000-byte file
                    // reads 512000 at halfway.
                    frm_subir.barra.Invoke(new MethodInvoker(
                    delegate ()
                    {
                        frm_subir.barra.Maximum = (int)fileStream.Length;
                    }));
                    Console.WriteLine("Uploading {0} ({1:N0} bytes)", fullName, fileStream.Length);
                    client.BufferSize = 4 * 1024; // bypass Payload error large files
                    // The remote file name is the last segment of fullName. UpdateProgresBar
                    // receives the running byte count as chunks go out.
                    client.UploadFile(fileStream, Path.GetFileName(fullName), UpdateProgresBar);
                }
                frm_subir.Invoke(new MethodInvoker(delegate () { frm_subir.label1.Text = "Envio Completo"; }));
                // This sleep runs on the pool thread, so the UI keeps responding while the
                // completion message shows.
                Thread.Sleep(2000);
                // Closing the dialog and removing the row happen in one Invoke, so the sent row is
                // already gone from the grid when ShowDialog returns in the caller.
                frm_subir.Invoke(new MethodInvoker(
                delegate ()
                {
                    frm_subir.Close();
                    ((System.Data.DataRowView)dgZips.SelectedRows[0].DataBoundItem).Delete();
                }));
            }
        }

        // ProgressBar itself
        private void UpdateProgresBar(ulong uploaded)
        {
            // Update Progress bar from MainThread
            // you cannot update GUI elements from other threads directly
            frm_subir.barra.Invoke(new MethodInvoker(
            delegate ()
            {
                // uploaded is the cumulative byte count, which matches the byte-based Maximum set
                // in uploadSftp.
                frm_subir.barra.Value = (int)uploaded;
            }));
        }
        #endregion [SUBIR ARCHIVO]
        #region [BOTONES]
        /// <summary>
        /// Switches the grid between sent ("S") and unsent ("N") batches and enables the send and
        /// change buttons only for unsent ones. btnBorrar is left enabled in both cases.
        /// </summary>
        private void flagEnviados_TextChanged(object sender, EventArgs e)
        {
            if (flagEnviados.Text == "Enviados")
            {
                ClassManejadorBD.rellenarDG(dgZips, ClassSession.UserDni, "S", ClassSession.Pc);
                btnSubir.Enabled = false; btnCambiar.Enabled = false;
                BtnSubirTodos.Enabled = false;
            }
            else
            {
                ClassManejadorBD.rellenarDG(dgZips, ClassSession.UserDni, "N", ClassSession.Pc);
                btnSubir.Enabled = true; btnCambiar.Enabled = true;
                BtnSubirTodos.Enabled = true;
            }
        }
        private void btnSubir_Click(object sender, EventArgs e)
        {
            // The target row is the one holding the current cell; column 0 holds the zip name and
            // column 1 the batch id.
            rows = this.dgZips.CurrentCell.RowIndex;
            Nombre = Convert.ToString(dgZips.Rows[rows].Cells[0].Value);
            // Plain concatenation, so PathZips must end with a separator: a folder C:\Zips\ and
            // the name L1.zip give C:\Zips\L1.zip.
            fullName = frm_digitalizador.PathZips + Nombre;
            if (File.Exists(fullName))
            {
                try
                {
                    frm_subir = new Subir();
                    id = Convert.ToString(dgZips.Rows[rows].Cells[1].Value);
                    frm_subir.label2.Text = "Nombre archivo : " + Nombre;
                    // The upload runs on a pool thread while ShowDialog blocks here. uploadSftp
                    // closes the dialog when it finishes, and only then do the file delete and the
                    // sent flag run. A failed upload closes the dialog too, and its error goes to
                    // the catch below before the zip is deleted or the batch flagged as sent.
                    Task subida = Task.Run(() => uploadSftp(fullName, Nombre));
                    subida.ContinueWith(t => Invoke(new MethodInvoker(frm_subir.Close)), TaskContinuationOptions.OnlyOnFaulted);
                    frm_subir.ShowDialog();
                    // Rethrows the task's inner exception so the catch shows the real error
                    // message, not the AggregateException wrapper.
                    if (subida.IsFaulted) throw subida.Exception.InnerException;
                    // Reached only after a successful upload: the local zip is removed and the
                    // batch is flagged as sent.
                    File.Delete(fullName);
                    ClassManejadorBD.EnviarLote(id);
                    ClassLogs.StgrabarActividadesGenerales("Transferencia Completada.ID = " + id);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error : " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    ClassLogs.StgrabarError("Error al enviar archivo. Error : " + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("Error :No se encuentra el archivo en su computadora", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnSubirTodos_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is off, so Rows.Count equals the number of listed batches; with 3
            // rows the loop makes 3 passes. This local hides the rows field.
            int rows = dgZips.Rows.Count;
            ClassLogs.StgrabarActividadesGenerales("Envio de multiples archivos,cantidad :" + rows.ToString());
            for (int i = 0; i <= rows - 1; i++)
            {
                // Always reads row 0, not row i: a completed upload removes a row from the grid,
                // so the list shrinks as batches go out. The loop count is fixed before the first
                // pass. Row 0 is made current, so the row that uploadSftp removes is the one sent.
                dgZips.CurrentCell = dgZips.Rows[0].Cells[1];
                Nombre = Convert.ToString(dgZips.Rows[0].Cells[0].Value);
                fullName = frm_digitalizador.PathZips + Nombre;
                if (File.Exists(fullName))
                {
                    try
                    {
                        frm_subir = new Subir();
                        id = Convert.ToString(dgZips.Rows[0].Cells[1].Value);
                        frm_subir.label2.Text = "Nombre archivo : " + Nombre;
                        Task subida = Task.Run(() => uploadSftp(fullName, Nombre));
                        subida.ContinueWith(t => Invoke(new MethodInvoker(frm_subir.Close)), TaskContinuationOptions.OnlyOnFaulted);
                        frm_subir.ShowDialog();
                        if (subida.IsFaulted) throw subida.Exception.InnerException;
                        File.Delete(fullName);
                        ClassManejadorBD.EnviarLote(id);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error : " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        ClassLogs.StgrabarError("Error al subir archivo. Error : " + ex.Message);
                        // The failed batch stays in row 0, so a further pass would only send it again.
                        break;
                    }
                }
                else
                {
                    // A missing zip is reported, and its row is deleted from the bound table with
                    // no database call, so the next pass reaches the following row.
                    MessageBox.Show("Error :No se encuentra el archivo en su computadora", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    ((System.Data.DataRowView)dgZips.Rows[0].DataBoundItem).Delete();
                }
            }
        }

        private void flagEnviados_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono raises no TextChanged when the selection of a DropDownList changes.
            flagEnviados_TextChanged(sender, e);
        }
        #endregion [BOTONES]

        /// <summary>
        /// Opens the change dialog modally for the current row's batch id and passes this form to
        /// it.
        /// </summary>
        private void btnCambiar_Click(object sender, EventArgs e)
        {
            string id_lote = dgZips.CurrentRow.Cells[1].Value.ToString();
            frm_cambiar = new Cambiar(id_lote, this);
            frm_cambiar.ShowDialog();
        }
        /// <summary>
        /// Reloads the unsent list with the same filter as Mandar_Load, without changing the combo
        /// box or the button states.
        /// </summary>
        public void recargarNoEnviados()
        {
            ClassManejadorBD.rellenarDG(dgZips, ClassSession.UserDni, "N", ClassSession.Pc);
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            DialogResult result = MessageBox.Show("¿Seguro desea Borrar el lote ?", "Terminar lote", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
                borrar_lote();
            }
        }
        private void borrar_lote()
        {
            // Reads the batch id (column 1), the zip name (column 0), and columns 5 and 6, which
            // feed the log entry and the second delete call.
            string id_lote = dgZips.CurrentRow.Cells[1].Value.ToString();
            string NombreZip = dgZips.CurrentRow.Cells[0].Value.ToString();
            string nro_presentacion = dgZips.CurrentRow.Cells[5].Value.ToString();
            string nro_lote = dgZips.CurrentRow.Cells[6].Value.ToString();
            string fullName = frm_digitalizador.PathZips + NombreZip;
            // The local zip is removed before any database call.
            File.Delete(fullName);
            ClassManejadorBD.borrar_lote(id_lote);
            ClassManejadorBD.Log("002", "Borrar Lote", "El usuario borro lote " + nro_lote + " de la presentacion " + nro_presentacion, nro_presentacion, ClassSession.UserDni);
            ClassManejadorBD.EliminarLote2(nro_presentacion, nro_lote);
            // The grid is reloaded with the unsent filter even when the combo box shows sent
            // batches.
            ClassManejadorBD.rellenarDG(dgZips, ClassSession.UserDni, "N", ClassSession.Pc);
        }

        /// <summary>
        /// Value type holding one upload's target and credentials; DoWork reads it back by unboxing
        /// e.Argument.
        /// </summary>
        private struct FtpSetting
        {
            public string Server { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
            public string FileName { get; set; }
            public string FullName { get; set; }
        }
    }
}
