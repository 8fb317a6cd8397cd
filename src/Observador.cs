/*
 * Lists the front and back scans of the current batch in a grid, shows the chosen pair side by
 * side, and packs the whole batch into a zip that is recorded in the database. cargardgEscan
 * rebuilds the grid from the owner's scan folder and actualizarEsc refreshes the counter and
 * cantidadScan, which Sig uses as its upper bound. Navigation sets rutaarchivo1 and rutaarchivo2,
 * which rotation then reads and overwrites. borrarUna deletes a pair and may set flagreescaeneo,
 * and postScan reads that flag to move the new scan onto the deleted file names. Terminar calls
 * ArmarZip, which copies and renames the files, builds the zip, records the batch and deletes the
 * working folders.
 */
using MySql.Data.MySqlClient;
using NTwain;
using NTwain.Data;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Digitalizador
{
    public partial class Observador : Form
    {
        /// <summary>
        /// Shared by every instance; seeded from the clock ticks cast to int, and used only by
        /// RandomString.
        /// </summary>
        private static Random random = new Random((int)DateTime.Now.Ticks);
        /// <summary>
        /// Owner form that supplies the scan, work and zip folder paths, its buttons and the
        /// scanner configuration form.
        /// </summary>
        private Digitalizador frm_digitalizador;
        internal Digitalizador Frm_digitalizador { get => frm_digitalizador; set => frm_digitalizador = value; }
        /// <summary>
        /// Row count saved by actualizarEsc; Sig stops at cantidadScan - 1, so this value must be
        /// refreshed whenever rows change.
        /// </summary>
        private int cantidadScan;
        /// <summary>
        /// Rotated copies of the displayed images; each is shown in its picture box and saved over
        /// its source file.
        /// </summary>
        private Bitmap bitmap1;
        private Bitmap bitmap2;
        /// <summary>
        /// Paths of the front and back files now on screen, set by Ant, Sig and dgEscan_CellClick
        /// and read by the rotate handlers.
        /// </summary>
        private string rutaarchivo1;
        private string rutaarchivo2;
        /// <summary>
        /// True between MouseDown and MouseUp on the matching picture box; while true, mouse moves
        /// pan the panel.
        /// </summary>
        private bool mueve1;
        private bool mueve2;
        /// <summary>
        /// Set by borrarUna when the user asks to rescan a deleted pair; postScan reads it once and
        /// clears it.
        /// </summary>
        private bool flagreescaeneo = false;
        /// <summary>
        /// Paths of the last deleted pair, kept so postScan can give the rescanned files these same
        /// names.
        /// </summary>
        private string recetaborrada1 = "";
        private string recetaborrada2 = "";
        /// <summary>
        /// Mouse press point in picture-box coordinates, one pair per viewer, used as the origin
        /// for drag panning.
        /// </summary>
        private int x1;
        private int y1;
        private int x2;
        private int y2;

        public Observador(Digitalizador digi)
        {
            // Stored before InitializeComponent so the owner is set before any event handler runs.
            this.frm_digitalizador = digi;
            InitializeComponent();
        }

        private void Observador_Load(object sender, EventArgs e)
        {
            // The grid is filled before the counter is refreshed because actualizarEsc reads the
            // row count.
            cargardgEscan();
            actualizarEsc();
            // Lets the form's KeyDown handler see A and D before the focused control handles them.
            KeyPreview = true;
        }
        /// <summary>
        /// Each character is 65 + floor(26 × NextDouble()), so codes run from 65 to 90, the letters
        /// A to Z; for example NextDouble 0.5 gives 65 + 13 = 78, 'N'.
        /// </summary>
        private string RandomString(int size)
        {
            StringBuilder builder = new StringBuilder();
            char ch;
            for (int i = 0; i < size; i++)
            {
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(ch);
            }
            return builder.ToString();
        }
        /// <summary>
        /// Builds the zip base name from the batch row; data[0] chooses the layout and any other
        /// value yields "error".
        /// </summary>
        private string generarNombreZip()
        {
            // getLote is called outside the try, so an exception it raises goes to the caller;
            // only failures inside the switch, such as a short array, are caught below.
            string[] data = ClassManejadorBD.getLote(ClassSession.IdloteActual);
            try
            {
                switch (data[0])
                {
                    case "0":
                        // Layout "0": six date digits, then data[2] left-padded with zeros to 8,
                        // then data[3] padded to 2; for example "123" and "7" append "00000123"
                        // and "07". Longer values are not cut.
                        string dia = DateTime.Now.ToString("yyMMdd");
                        string nroPre = data[2];
                        for (int i = nroPre.Length; i < 8; i++)
                        {
                            dia = dia + "0";
                        }
                        dia = dia + nroPre;
                        string nroLote = data[3];
                        for (int i = nroLote.Length; i < 2; i++)
                        {
                            dia = dia + "0";
                        }
                        dia = dia + nroLote;
                        ClassLogs.StgrabarActividadesGenerales(dia);
                        return dia;
                    case "1":
                        // Layout "1": data[1] padded to 5, data[4] padded to 2, data[3] padded to
                        // 2, then data[5] unchanged; for example "42" becomes "00042".
                        string codFarma = data[1];
                        string nombre = "";
                        for (int i = codFarma.Length; i < 5; i++)
                        {
                            nombre = nombre + "0";
                        }
                        nombre = nombre + codFarma;
                        string codPlan = data[4];
                        for (int i = codPlan.Length; i < 2; i++)
                        {
                            nombre = nombre + "0";
                        }
                        nombre = nombre + codPlan;
                        string codBarra = data[3];
                        for (int i = codBarra.Length; i < 2; i++)
                        {
                            nombre = nombre + "0";
                        }
                        nombre = nombre + codBarra + data[5];
                        ClassLogs.StgrabarActividadesGenerales(nombre);
                        return nombre;
                    default:
                        return "error";
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Imposible generar nombre de archivo zip.Posible error:Coneccion a internet", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError(e.Message);
                return "error";
            }
        }
        /// <summary>
        /// Deletes the selected pair's two files and grid row, then offers to rescan it.
        /// </summary>
        public void borrarUna()
        {
            try
            {
                // With no current cell this throws, which the catch below reports; the current
                // cell moves to the row above (or stays on row 0) before the row is removed.
                int fila = dgEscan.CurrentCell.RowIndex;
                if (fila != 0)
                {
                    dgEscan.CurrentCell = dgEscan.Rows[fila-1].Cells[0];
                }
                else
                {
                    dgEscan.CurrentCell = dgEscan.Rows[fila].Cells[0];
                }
                // The paths are saved before the row is removed, because postScan needs them after
                // the rescan.
                recetaborrada1 = dgEscan.Rows[fila].Cells[1].Value.ToString();
                recetaborrada2 = dgEscan.Rows[fila].Cells[2].Value.ToString();
                DialogResult dialogResult;
                if (dgEscan.SelectedRows.Count > 0)
                {
                    string PathArchivo1 = Convert.ToString(dgEscan.Rows[fila].Cells[1].Value);
                    string PathArchivo2 = Convert.ToString(dgEscan.Rows[fila].Cells[2].Value);
                    File.Delete(PathArchivo1);
                    File.Delete(PathArchivo2);
                    dgEscan.Rows.RemoveAt(fila);
                }

                // The question is asked even when nothing was deleted; Yes sets the flag first so
                // postScan knows the next scan replaces the deleted pair.
                dialogResult = MessageBox.Show("Desea reescanear la receta?", "Reescaneo", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    flagreescaeneo = true;
                    this.frm_digitalizador.Frm_Configurador.scanearOne();
                }
                else if (dialogResult == DialogResult.No)
                {

                }
                actualizarEsc();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error borrando recetas");
                ClassLogs.StgrabarError(e.Message);
            }
        }
        /// <summary>
        /// Exceptions raised before the inner try, such as a failed copy or an "error" zip name,
        /// are not caught here and reach Terminar's catch.
        /// </summary>
        public bool ArmarZip()
        {
            //los archivos escaneados estan en pathEscaneadas.Debo copiarlos en pathComprimido
            //que es el que voy a comprimir. ESos archivos los renombro porque cada vez que inicio
            //el Observador este cuenta de 1 a N, siendo N la cantidad de archivos q vaya escaneando
            int i = 10000;

                //ciclo q me encontro las imagenes escaneadas y las copie d
                //una carpeta a la otra renombrandola
                foreach (DataGridViewRow row in dgEscan.Rows)
                {
                    String p1 = row.Cells["PathArchivo1"].Value.ToString();
                    String p2 = row.Cells["PathArchivo2"].Value.ToString();
                    File.Copy(p1, frm_digitalizador.PathComprimido + Path.DirectorySeparatorChar + "Archivo" + i.ToString()
                        + "-front.jpeg");
                    //repito para matchear en BD la cantidad de archivos
                    for (int k = 0; k < ClassLote.arr_archivo.Length; k++)
                    {
                        // Only entries matching the front path are renamed to the new front name;
                        // back paths are not looked up.
                        if (ClassLote.arr_archivo[k] == p1)
                        {
                            ClassLote.arr_archivo[k] = "Archivo" + i.ToString() + "-front.jpeg";
                        }
                    }
                    File.Copy(p2, frm_digitalizador.PathComprimido + Path.DirectorySeparatorChar + "Archivo" + i.ToString()
                        + "-back.jpeg");

                    i++;
                }
                // Counted before the grid is cleared, since this number is recorded with the
                // batch.
                int cantidadxml = dgEscan.RowCount;
                dgEscan.Rows.Clear();
                actualizarEsc();
                pbObservador.Image = null;
                pbObservador2.Image = null; 
                // Four random capital letters are added to the name, for example a name "X"
                // becomes "X-QWER".
                string nombrezip = generarNombreZip() + "-" + RandomString(4);
                // generarNombreZip answers "error" when the batch data can't be read or its form
                // type is unknown: no archive is made or recorded under that name.
                if (nombrezip.StartsWith("error-")) throw new Exception("Imposible generar nombre de archivo zip");
                // The config file is copied into the work folder, so it ends up inside the zip
                // under the zip's own base name.
                File.Copy(@"C:\Digitalizador\config.xml", frm_digitalizador.PathComprimido + Path.DirectorySeparatorChar + nombrezip+".xml");

                // The name is added directly to PathZips, with no separator put between them.
                string fileName = frm_digitalizador.PathZips + nombrezip + ".zip";

                // The database is updated only after the zip exists, and the folders are deleted
                // only after every database call succeeds; any failure here is logged and returns
                // false, and the steps not yet run are skipped.
                try
                {
                    //cargo el archivo zip con los q estan en pathComprimido
                    System.IO.Compression.ZipFile.CreateFromDirectory(frm_digitalizador.PathComprimido, fileName);
                    //grabo en BD cada proyecto con el zip
                    ClassManejadorBD.TerminarLote(ClassSession.IdloteActual, nombrezip + ".zip",cantidadxml);
                    ClassManejadorBD.TerminarLote2(ClassSession.nroPre,ClassSession.nroLote);
                    ClassManejadorBD.TerminarLote3(ClassSession.nroPre, ClassSession.nroLote);
                    //borro todo
                    File.Delete(@"C:\Digitalizador\config.xml");
                    Directory.Delete(frm_digitalizador.PathComprimido, true);
                    Directory.Delete(frm_digitalizador.PathEscaneadas, true);
                    return true;
                }
                catch (Exception ed)
                {
                    ClassLogs.StgrabarError("Error al crear archivo Zip. Error : " + ed.Message);
                    return false;
                }


            }
        
        /// <summary>
        /// With AllowUserToAddRows off, RowCount and Rows.Count are the same number; an empty grid
        /// shows 0.
        /// </summary>
        public void actualizarEsc()
        {
            try
            {
                int total = dgEscan.RowCount;
                lEscaneadas.Text = "Escaneadas : " + total.ToString();
                cantidadScan = dgEscan.Rows.Count;
            }
            catch (Exception e)
            {
                ClassLogs.StgrabarError("error actaulizar esc" + e.Message);
            }
        }
        /// <summary>
        /// Runs again once a scan is done; when a rescan is pending, it takes the last grid row
        /// after reloading as the new pair and moves its files onto the deleted pair's paths.
        /// </summary>
        public void postScan()
        {
            if (flagreescaeneo == true)
            {
                try
                {
                    cargardgEscan();
                    // The flag is cleared before the moves, so if a move fails the rename is not
                    // tried again.
                    flagreescaeneo = false;
                    int fila = dgEscan.RowCount - 1;
                    string PathArchivo1 = dgEscan.Rows[fila].Cells[1].Value.ToString();
                    string PathArchivo2 = dgEscan.Rows[fila].Cells[2].Value.ToString();
                    // File.Move throws if a file already exists at the target path; the error is
                    // shown in a message box.
                    File.Move(PathArchivo1, recetaborrada1);
                    File.Move(PathArchivo2, recetaborrada2);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            // Reloads a second time so the grid shows the moved files under their restored names.
            cargardgEscan();
            actualizarEsc();
        }
        //funcion q carga el dg con los archivos q estan en pathescaneadas
        private void cargardgEscan()
        {
            // Files are paired in name order: the first of each two is the front (column
            // 1), the second the back (column 2). A trailing unpaired file is held in frente and
            // never shown. Rows are named from "Imagen 1".
            int i = 1;
            string frente = "";
            string dorso = "";
            bool esFrente = true;
            try
            {
                dgEscan.Rows.Clear();
                //busco en el directorio pathEscaneadas todos los archivos .jpeg y se los imprimo en el dg
                var files = Directory.EnumerateFiles(@frm_digitalizador.PathEscaneadas, "*.jpeg").OrderBy(f => f);
                foreach (var currentFile in files)
                {
                    if (esFrente == true)
                    {
                        // The part of the enumerated path after the folder prefix is appended to
                        // the folder path with a directory separator.
                        frente = @frm_digitalizador.PathEscaneadas + Path.DirectorySeparatorChar + currentFile.Substring(@frm_digitalizador.PathEscaneadas.Length);
                        esFrente = false;
                    }
                    else
                    {
                        dorso = @frm_digitalizador.PathEscaneadas + Path.DirectorySeparatorChar + currentFile.Substring(@frm_digitalizador.PathEscaneadas.Length);
                        dgEscan.Rows.Add("Imagen " + i, frente, dorso);
                        i++;
                        esFrente = true;
                    }                  
                }

            }
            catch (Exception e)
            {
                // On failure, such as a missing folder, the grid keeps the rows added before the
                // error.
                ClassLogs.StgrabarError("error cargar dg" + e.Message);
            }
        }
        /// <summary>
        /// este metodo arma el .zip en pathZips, registra el lote terminado en BD y cuando termina borra todo en pathescaneadas
        /// </summary>
        public void Terminar()
        {
            // The finish event is logged to the database before the zip is built, whether or not
            // the build succeeds.
            ClassManejadorBD.Log("005", "Terminar Lote", "El usuario termino lote  " + ClassSession.nroLote + " presentacion  " + ClassSession.nroPre, ClassSession.nroPre, ClassSession.UserDni);
            try
            {
                if (ArmarZip())
                {
                    DialogResult dialogResult = MessageBox.Show("Se Termino con éxito el lote.¿Desea crear uno nuevo ?", "Terminado", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // The user's answer decides which state, 5 or 4, the owner form is
                        // switched to.
                        this.frm_digitalizador.cambiarEstados(5);
                    }
                    else
                    {
                        this.frm_digitalizador.cambiarEstados(4);
                    }
                }
                else
                {
                    // Shown whenever ArmarZip returns false.
                    MessageBox.Show("Exeso de recetas. Maximo :100 , Escaneadas :" + dgEscan.Rows.Count);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Problema armando el zip" + e.Message);
                ClassLogs.StgrabarError(e.Message);
            }

        }


        private void btnAnt_Click(object sender, EventArgs e)
        {
            Ant();
        }
        /// <summary>
        /// Shows the pair in the previous row; it does nothing on the first row or when no cell is
        /// current.
        /// </summary>
        public void Ant()
        {
            if (dgEscan.CurrentCell != null && dgEscan.CurrentCell.RowIndex != 0)
            {
                int fila = dgEscan.CurrentCell.RowIndex - 1;
                dgEscan.CurrentCell = dgEscan.Rows[fila].Cells[0];
                string PathArchivo1 = Convert.ToString(dgEscan.Rows[fila].Cells[1].Value);
                string PathArchivo2 = Convert.ToString(dgEscan.Rows[fila].Cells[2].Value);
                rutaarchivo1 = PathArchivo1;
                rutaarchivo2 = PathArchivo2;
                FileStream fs = new FileStream(PathArchivo1, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // Each image is copied into a new Bitmap so the picture box no longer depends on
                // the stream, which is closed below.
                using (Image imagen = System.Drawing.Image.FromStream(fs)) pbObservador.Image = new Bitmap(imagen);
                FileStream fs2 = new FileStream(PathArchivo2, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                using (Image imagen = System.Drawing.Image.FromStream(fs2)) pbObservador2.Image = new Bitmap(imagen);
                fs.Close();
                fs2.Close();
            }

        }
        private void btnSig_Click(object sender, EventArgs e)
        {
            Sig();
        }
        /// <summary>
        /// Shows the pair in the next row; it stops at row cantidadScan - 1, so it depends on
        /// actualizarEsc having run.
        /// </summary>
        public void Sig()
        {
            if (dgEscan.CurrentCell != null && dgEscan.CurrentCell.RowIndex != (cantidadScan - 1))
            {
                int fila = dgEscan.CurrentCell.RowIndex + 1;
                dgEscan.CurrentCell = dgEscan.Rows[fila].Cells[0];
                string PathArchivo1 = Convert.ToString(dgEscan.Rows[fila].Cells[1].Value);
                string PathArchivo2 = Convert.ToString(dgEscan.Rows[fila].Cells[2].Value);
                rutaarchivo1 = PathArchivo1;
                rutaarchivo2 = PathArchivo2;
                FileStream fs = new FileStream(PathArchivo1, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                using (Image imagen = System.Drawing.Image.FromStream(fs)) pbObservador.Image = new Bitmap(imagen);
                FileStream fs2 = new FileStream(PathArchivo2, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                using (Image imagen = System.Drawing.Image.FromStream(fs2)) pbObservador2.Image = new Bitmap(imagen);
                fs.Close();
                fs2.Close();

            }
        }

        private void btnCambiar_Click(object sender, EventArgs e)
        {
            borrarUna();
        }

        /// <summary>
        /// Disables the owner's scan button and enables its finish button, then starts a scan
        /// through the configuration form, which uses scanear here and not the scanearOne that
        /// borrarUna calls.
        /// </summary>
        private void btnReEscan_Click(object sender, EventArgs e)
        {
            frm_digitalizador.btnEscanear.Enabled = false;
            frm_digitalizador.btnTerminar.Enabled = true;
            this.frm_digitalizador.Frm_Configurador.scanear();
        }
 

        /// <summary>
        /// Works only because Load set KeyPreview; A steps back and D steps forward.
        /// </summary>
        private void Observador_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A)
            {
                Ant();
            }

            if (e.KeyCode == Keys.D)
            {
                Sig();
            }
        }

        /// <summary>
        /// Switches the left viewer between fitted view (Zoom, docked Fill) and full size
        /// (AutoSize, not docked), so the panel's AutoScroll can scroll the larger image.
        /// </summary>
        private void Zoom_Click(object sender, EventArgs e)
        {
            if (pbObservador.SizeMode == PictureBoxSizeMode.AutoSize)
            {
                pbObservador.Dock = DockStyle.Fill;
                Zoom.Text = "Zoom OFF";
                // Turning AutoScroll off and back on makes the panel work out its scroll range
                // again for the docked image, and the scroll position then goes back to the
                // origin.
                p1.AutoScroll = false;
                p1.AutoScroll = true;
                pbObservador.SizeMode = PictureBoxSizeMode.Zoom;
                p1.AutoScrollPosition = new Point(0, 0);
            }
            else
            {
                pbObservador.Dock = DockStyle.None;
                Zoom.Text = "Zoom ON";
                pbObservador.SizeMode = PictureBoxSizeMode.AutoSize;
                pbObservador.Refresh();
            }
        }

        /// <summary>
        /// Same toggle as Zoom_Click, for the back image and its panel p2.
        /// </summary>
        private void Zoom2_Click(object sender, EventArgs e)
        {
            if (pbObservador2.SizeMode == PictureBoxSizeMode.AutoSize)
            {
                pbObservador2.Dock = DockStyle.Fill;
                Zoom2.Text = "Zoom OFF";
                p2.AutoScroll = false;
                p2.AutoScroll = true;
                pbObservador2.SizeMode = PictureBoxSizeMode.Zoom;
                p2.AutoScrollPosition = new Point(0, 0);
            }
            else
            {
                pbObservador2.Dock = DockStyle.None;
                Zoom2.Text = "Zoom ON";
                pbObservador2.SizeMode = PictureBoxSizeMode.AutoSize;
                pbObservador2.Refresh();
            }
        }

        private void girar_Click_1(object sender, EventArgs e)
        {
            // The file is copied into a new Bitmap inside the using block because Image.FromFile
            // keeps the file locked; the Save below to the same path needs that lock released.
            // Each rotation turns the image 90 degrees counterclockwise and re-encodes it as JPEG.
            // With no image shown there is nothing to turn.
            if (pbObservador.Image == null) return;
            using (Image original = Image.FromFile(rutaarchivo1))
            {
                bitmap1 = new Bitmap(original);
            }
            if (bitmap1 != null)
            {
                bitmap1.RotateFlip(RotateFlipType.Rotate270FlipNone);
                pbObservador.Image = bitmap1;
                bitmap1.Save(rutaarchivo1, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }
        /// <summary>
        /// Same as girar_Click_1, for the back image and rutaarchivo2.
        /// </summary>
        private void girar2_Click_1(object sender, EventArgs e)
        {
            if (pbObservador2.Image == null) return;
            using (Image original = Image.FromFile(rutaarchivo2))
            {
                bitmap2 = new Bitmap(original);
            }
            if (bitmap2 != null)
            {
                bitmap2.RotateFlip(RotateFlipType.Rotate270FlipNone);
                pbObservador2.Image = bitmap2;
                bitmap2.Save(rutaarchivo2, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// Saves the press point and starts panning the left panel.
        /// </summary>
        private void pbObservador_MouseDown(object sender, MouseEventArgs e)
        {
            x1 = e.X;
            y1 = e.Y;
            mueve1 = true;
        }

        /// <summary>
        /// The AutoScrollPosition getter returns negative values while the setter takes positive
        /// ones, so subtracting the getter adds the current scroll. Example: scrolled to 100
        /// (getter -100), pressed at x 50 and moved to 40, so valorX is 10 and the setter gets 10 -
        /// (-100) = 110.
        /// </summary>
        private void pbObservador_MouseMove(object sender, MouseEventArgs e)
        {
            if (mueve1 == true)
            {
                int valorX = x1 - e.X;
                int valorY = y1 - e.Y;
                p1.AutoScrollPosition = new System.Drawing.Point(valorX - p1.AutoScrollPosition.X, valorY - p1.AutoScrollPosition.Y);
            }
        }

        private void pbObservador_MouseUp(object sender, MouseEventArgs e)
        {
            mueve1 = false;
        }

        /// <summary>
        /// Same drag panning as the left viewer, for p2 using x2 and y2.
        /// </summary>
        private void pbObservador2_MouseMove(object sender, MouseEventArgs e)
        {
            if (mueve2 == true)
            {
                int valorX = x2 - e.X;
                int valorY = y2 - e.Y;
                p2.AutoScrollPosition = new System.Drawing.Point(valorX - p2.AutoScrollPosition.X, valorY - p2.AutoScrollPosition.Y);
            }
        }

        private void pbObservador2_MouseUp(object sender, MouseEventArgs e)
        {
            mueve2 = false;
        }

        private void pbObservador2_MouseDown(object sender, MouseEventArgs e)
        {
            x2 = e.X;
            y2 = e.Y;
            mueve2 = true;
        }

        /// <summary>
        /// Loads the pair of the current cell's row, which the click has moved, the same way Ant
        /// and Sig load theirs.
        /// </summary>
        private void dgEscan_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int fila = dgEscan.CurrentCell.RowIndex;
            dgEscan.CurrentCell = dgEscan.Rows[fila].Cells[0];
            string PathArchivo1 = Convert.ToString(dgEscan.Rows[fila].Cells[1].Value);
            string PathArchivo2 = Convert.ToString(dgEscan.Rows[fila].Cells[2].Value);
            rutaarchivo1 = PathArchivo1;
            rutaarchivo2 = PathArchivo2;
            FileStream fs = new FileStream(PathArchivo1, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            using (Image imagen = System.Drawing.Image.FromStream(fs)) pbObservador.Image = new Bitmap(imagen);
            FileStream fs2 = new FileStream(PathArchivo2, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            using (Image imagen = System.Drawing.Image.FromStream(fs2)) pbObservador2.Image = new Bitmap(imagen);
            fs.Close();
            fs2.Close();
        }
        /// <summary>
        /// Up and Right move forward, Down and Left move back; these keys are not passed on, so the
        /// focused grid does not move its row a second time.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                Sig();
                return true;
            }
            if (keyData == Keys.Down)
            {
                Ant();
                return true;
            }
            if (keyData == Keys.Left)
            {
                Ant();
                return true;
            }
            if (keyData == Keys.Right)
            {
                Sig();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


    }
}
