using System;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;

namespace Digitalizador
{
    /// <summary>
    /// Static-only helper that keeps no connection between calls; its one piece of shared state is
    /// dataset1.
    /// </summary>
    class ClassManejadorBD
    {
        /// <summary>
        /// Written by rellenarDG, rellenarDGPre, rellenarDGAdm, rellenarDGconUs and
        /// rellenarDGconTr, each of which assigns a new DataSet before filling it. It therefore
        /// points at the most recently loaded table, while a grid bound earlier keeps its own
        /// DataTable object.
        /// </summary>
        public static DataSet dataset1;

        //Declaracion de cadena de conexion
        public static string conectar()
        {
            // Values are concatenated exactly as stored, so a ';' inside any ClassConfiguracion
            // value would start a new key in the string. TestMysql repeats this layout from its
            // own arguments, so a change here has to be made there as well. Example: host h and
            // port 3306 give "Server=h;port=3306;Database=db_digitalizador_m;Uid=...".
            string conexion = "Server=" + ClassConfiguracion.UrlMysql + ";port=" + ClassConfiguracion.PuertoMysql + ";Database=db_digitalizador_m;Uid=" + ClassConfiguracion.UserMysql + ";Pwd=" + ClassConfiguracion.PassMysql + ";sslmode=none;";
            return conexion;
        }

        // Encriptar pass con md5
        public static string EncodePassword(string originalPassword)
        {
            //Declarmos las variables a usar
            MD5 md5 = MD5.Create();
            // The password's UTF-8 bytes are hashed. A null argument makes GetBytes throw, and
            // nothing here catches that.
            byte[] inputBytes = Encoding.UTF8.GetBytes(originalPassword);
            // An MD5 digest is always 16 bytes, so the loop below appends exactly 16 pairs of
            // characters.
            byte[] hash = md5.ComputeHash(inputBytes);
            StringBuilder sb = new StringBuilder();

            //Recorremos el array de bytes y lo vamos convirtiendo en un texto en hexadecimal
            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits, for example 0x0A becomes
                // "0a", so the result is always 32 characters. agregarUsuario stores this form and
                // login hashes the typed password the same way before comparing, so changing the
                // format or case would stop stored passwords from matching.
                sb.Append(hash[i].ToString("x2"));
            }

            return sb.ToString();
        }

        //Test de conexcion a db
        public static bool TestMysql(string UrlMysql, string PuertoMysql, string UserMysql, string PassMysql)
        {
            // Same connection string layout as conectar(), but built from the arguments. This lets
            // candidate settings be tried without reading or changing ClassConfiguracion.
            string conexion1 = "Server=" + UrlMysql + ";port=" + PuertoMysql + ";Database=db_digitalizador_m;Uid=" + UserMysql + ";Pwd=" + PassMysql + ";sslmode=none;";

            // Becomes true only after Open succeeds; the catch blocks below report the error and
            // leave it false.
            bool aux = false;
            MySqlConnection conn = null;
            try
            {
                // A malformed connection string, such as one with an unrecognized key or an
                // unparsable port, raises ArgumentException here or on Open. It is caught below
                // and shown to the user.
                conn = new MySqlConnection(conexion1);
                // Open is the step that actually reaches the server. Unreachable hosts and
                // rejected credentials surface as MySqlException.
                conn.Open();
                aux = true;
            }
            catch (ArgumentException e)
            {
                // e.ToString() puts the exception type, message and stack trace in the dialog, not
                // just the message.
                System.Windows.Forms.MessageBox.Show(e.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            catch (MySqlException e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                aux = false;
                switch (e.Number)
                {
                    case 1042:
                        break;

                    case 0:
                        break;
                }
            }
            finally
            {
                // The finally block runs on success as well as on failure, so a test connection
                // that did open is closed before the result is returned.
                if (conn != null && conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            // True means only that a connection opened. No table or query was checked.
            return aux;
        }

        //Insertando lote
        public static int InsertarLote(string CodConv, string CodFarm, string NroPre, string NroLote, string UserDni, string pc, string Plan, string Periodo, string CantR, string TipoForm, string año, string mes, string id_plan)
        {
            // Everything from building the command to writing the activity log is inside this try.
            // Any exception therefore ends in a returned id of 0, which callers must read as "not
            // inserted".
            try
            {
                // dir_zip, terminado, cant_digital and enviado are not set here. TerminarLote and
                // EnviarLote fill them later for the id returned by this method.
                string insert = @"INSERT INTO lotes 
                                (cod_conv,cod_farma, nro_pre, nro_lote,user_dni,pc, cod_plan, periodo, cant_recetas,tpo_form)
                                VALUES
                                (@cod_conv,@cod_farma,@nro_pre,@nro_lote,@user_dni,@pc,@cod_plan,@periodo,@cant_recetas,@tpo_form)";

                string select = "SELECT @@IDENTITY";
               MySqlConnection conn = new MySqlConnection(conectar());
                MySqlCommand cmd = new MySqlCommand(insert, conn);
                cmd.Parameters.AddWithValue("@cod_conv", CodConv);
                cmd.Parameters.AddWithValue("@cod_farma", CodFarm);
                cmd.Parameters.AddWithValue("@nro_pre", NroPre);
                cmd.Parameters.AddWithValue("@nro_lote", NroLote);
                cmd.Parameters.AddWithValue("@user_dni", UserDni);
                cmd.Parameters.AddWithValue("@pc", pc);
                // cod_plan is bound from id_plan; the Plan argument does not reach the statement.
                cmd.Parameters.AddWithValue("@cod_plan", id_plan);
                // periodo is built as año + "-" + mes with no padding, so mes "5" and mes "05"
                // store different text. exiteLote with opt "L" compares periodo as passed, so
                // callers must build it the same way.
                cmd.Parameters.AddWithValue("@periodo", año + "-" + mes);
                cmd.Parameters.AddWithValue("@cant_recetas", CantR);
                cmd.Parameters.AddWithValue("@tpo_form", TipoForm);
                // CommandTimeout is in seconds. Every command in this class uses 60.
                cmd.CommandTimeout = 60;
                conn.Open();
                cmd.ExecuteNonQuery();
                MySqlCommand cmd2 = new MySqlCommand(select, conn);
                // The identity value comes back as a generic object and is converted to int. A
                // value that cannot be converted throws and ends in the catch, which returns 0.
                int id = Convert.ToInt32(cmd2.ExecuteScalar());
                conn.Close();

                // The time is taken after the insert and appears only in the text log. The lotes
                // row itself gets no start time from this method.
                string hora_actual = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ClassLogs.StgrabarActividadesGenerales("Grabar lote , CodFarma : " + CodFarm + ",NroPre : " + NroPre + ",Nro lote : " + NroLote+ ", fecha_comienzo : "+hora_actual);
                // The returned id is the key that TerminarLote, EnviarLote, getLote,
                // grabar_lote_modificado and borrar_lote expect.
                return id;
            }
            catch (Exception e)
            {
                // Only the message is logged, without a stack trace, and the caller sees no
                // dialog, just the 0 result.
                ClassLogs.StgrabarError("Error al grabar en lote en la base de datos ,Error : " + e.Message);
                return 0;
            }
        }

        //Terminar lote con su direccion zip
        public static void TerminarLote(int idActual, string Path, int cant)
        {

            // The time is formatted as text in DATETIME layout. Writing it into terminado is what
            // marks the batch as finished for exiteLote2, total_lotes, total_recetas and both
            // lists in rellenarDG.
            string fecha = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // dir_zip, terminado and cant_digital are set in one statement. exiteLote (dir_zip not
            // null) and exiteLote2 (both not null) start finding the batch only after this
            // succeeds.
            string update = "UPDATE lotes SET dir_zip = @dir_zip,terminado = @terminado ,cant_digital = @cant_digital WHERE Id = @id";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(update, conn);
            com.Parameters.AddWithValue("@dir_zip", Path);
            com.Parameters.AddWithValue("@terminado", fecha);
            // cant_digital is the column that total_recetas and total_recetas_m add up, so passing
            // a wrong count changes those totals.
            com.Parameters.AddWithValue("@cant_digital", cant);
            com.Parameters.AddWithValue("@id", idActual);
            com.CommandTimeout = 60;

            // Only Open and ExecuteNonQuery are guarded. A failure shows a dialog and is logged,
            // and the method returns normally, so callers cannot tell whether the row was updated.
            try
            {
                conn.Open();
                com.ExecuteNonQuery();
                ClassLogs.StgrabarActividadesGenerales("Actualizacion Lote , id : " + idActual + ", dir_zip : " + Path + ", fecha_fin : " + fecha);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible Terminar lote.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al grabar la Direccion zip en el lote ,Error : " + e.ToString());
            }
            // Runs after both paths. Calling Close on a connection that never opened has no
            // effect.
            conn.Close();

        }

        //Marcar presentacion como digitalizada
        public static void TerminarLote2(string nroPre, string nroLote)
        {

            // Marks the presentacion rows matching both numbers with digitalizado 'SI', the column
            // rellenarDGPre displays. EliminarLote2 sets it back to null. If no row matches,
            // nothing changes and no error is raised.
            string update = "UPDATE presentacion SET digitalizado = 'SI' WHERE nro_pre = @nro_pre and nro_lote = @nro_lote ";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(update, conn);
            com.Parameters.AddWithValue("@nro_pre", nroPre);
            com.Parameters.AddWithValue("@nro_lote", nroLote);
            com.CommandTimeout = 60;

            try
            {
                conn.Open();
                // With an id this runs once per call. An update that matches zero rows still
                // counts as success here.
                com.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible actualziar presentaciones de lote digitalizado.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al grabar la Direccion zip en el lote ,Error : " + e.ToString());
            }
            conn.Close();

        }

        //Registrar fecha de re digitalizacion del lote
        public static void TerminarLote3(string nroPre, string nroLote)
        {

            // The same text timestamp format as TerminarLote, stored in fecha_redigitalizado.
            string fecha = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Only existing re_digitalizar rows are stamped; this method never inserts one. If
            // nothing matches, the call silently changes nothing.
            string update = "UPDATE re_digitalizar SET fecha_redigitalizado = @fecha WHERE nro_pre = @nro_pre and nro_lote = @nro_lote ";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(update, conn);
            com.Parameters.AddWithValue("@fecha", fecha);
            com.Parameters.AddWithValue("@nro_pre", nroPre);
            com.Parameters.AddWithValue("@nro_lote", nroLote);
            com.CommandTimeout = 60;

            try
            {
                conn.Open();
                com.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible Actualizar lote re digitalziado.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al grabar la Direccion zip en el lote ,Error : " + e.ToString());
            }
            conn.Close();

        }

        /// <summary>
        /// Rewrites cod_farma, nro_pre and nro_lote of one lotes row by Id, leaving dir_zip,
        /// terminado, enviado and the counts as they were. cargar_lote_para_modificar reads the
        /// same three fields back. An error shows a dialog and is logged, and no status is
        /// returned.
        /// </summary>
        public static void grabar_lote_modificado(string id,string cod_farma,string nro_pre,string nro_lote)
        {
            string update = "UPDATE lotes SET cod_farma = @cod_farma,nro_pre = @nro_pre ,nro_lote = @nro_lote WHERE Id = @id";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(update, conn);
            com.Parameters.AddWithValue("@cod_farma", cod_farma);
            com.Parameters.AddWithValue("@nro_pre", nro_pre);
            com.Parameters.AddWithValue("@nro_lote", nro_lote);
            com.Parameters.AddWithValue("@id", id);
            com.CommandTimeout = 60;

            try
            {
                conn.Open();
                com.ExecuteNonQuery();
                ClassLogs.StgrabarActividadesGenerales("Modificacion de  Lote , id : " + id + ", cod_farma : " + cod_farma + ", nro_pre : " + nro_pre + ", nro_lote : " + nro_lote );
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible Terminar lote.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al grabar la Direccion zip en el lote ,Error : " + e.ToString());
            }
            conn.Close();

        }

        //Borrar un lote
        public static void borrar_lote(string id)
        {
            // Removes the row by Id outright. presentacion rows for the same numbers are not
            // touched by this statement, and deleting a missing Id is not reported as an error.
            string update = "DELETE FROM lotes WHERE Id = @id";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(update, conn);
            com.Parameters.AddWithValue("@id", id);
            com.CommandTimeout = 60;

            try
            {
                conn.Open();
                com.ExecuteNonQuery();
                ClassLogs.StgrabarActividadesGenerales("Borrar Lote Lote , id : " + id);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error al Borrar Lote Terminar lote.Posible error: Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al borrar lote ,Error : " + e.ToString());
            }
            conn.Close();

        }

        //Traer datos de lote cortos para cambiar
        public static void cargar_lote_para_modificar(string id, TextBox cod_farma, TextBox nro_pre, TextBox nro_lote)
        {

            // Reads the three fields that grabar_lote_modificado writes, so an edit form can load
            // them, let the user change them and save them back by the same id.
            string select = "SELECT cod_farma,nro_pre,nro_lote FROM db_digitalizador_m.lotes where id = @id;";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(select, conn);
            cmd.Parameters.AddWithValue("@id", id);
            cmd.CommandTimeout = 60;
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();
                // The reader is left for conn.Close() to end. Nothing else runs on this connection
                // in the meantime, so the open reader does not block another command.
                MySqlDataReader reader = cmd.ExecuteReader();

                // If no row matches, the TextBoxes keep whatever text they had. If several rows
                // matched, the last one read would win.
                while (reader.Read())
                {
                    cod_farma.Text = reader["cod_farma"].ToString();
                    nro_pre.Text = reader["nro_pre"].ToString();
                    nro_lote.Text = reader["nro_lote"].ToString();
                }
                ClassLogs.StgrabarActividadesGenerales("Cargar datos de lotes para cambiar, id: " + id);
                conn.Close();
            }
            catch (MySqlException e)
            {
                // Only MySqlException is caught. Other exceptions, such as an unknown column name
                // in the reader indexer, reach the caller.
                ClassLogs.StgrabarError("Error al traer datoas de lotes para cambiar" + e.ToString());
                conn.Close();
            }
        }

        //Comprobar existencia de lote
        public static string[] exiteLote(string CodConv, string CodFarm, string NroLote, string NroPre, string Periodo, string opt)
        {
            // Only "M" and "L" set a query text; opt selects which columns identify the batch.
            string select = "";
            switch (opt)
            {
                case "M":
                    // "M" matches agreement, pharmacy, presentation and batch number, among rows
                    // that already have a zip path and have no anulado value.
                    select = "SELECT id,dir_zip FROM lotes WHERE dir_zip is not null and anulado is null and cod_conv = @cod_conv and cod_farma = @cod_farma and nro_pre = @nro_pre and nro_lote = @nro_lote";
                    break;
                case "L":
                    // "L" compares cod_plan with the NroPre argument and also requires periodo.
                    // For this option the caller passes the plan code in NroPre, and Periodo in
                    // the same "año-mes" form that InsertarLote stores.
                    select = "SELECT id,dir_zip FROM lotes WHERE dir_zip is not null and anulado is null and cod_conv = @cod_conv and cod_farma = @cod_farma and cod_plan = @nro_pre and periodo = @periodo and nro_lote = @nro_lote";
                    break;
            }
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(select, conn);
            // All five parameters are bound for both options. The "M" query does not reference
            // @periodo, so its value is ignored there.
            com.Parameters.AddWithValue("@cod_conv", CodConv);
            com.Parameters.AddWithValue("@cod_farma", CodFarm);
            com.Parameters.AddWithValue("@nro_pre", NroPre);
            com.Parameters.AddWithValue("@periodo", Periodo);
            com.Parameters.AddWithValue("@nro_lote", NroLote);
            com.CommandTimeout = 60;
            // Stays empty if an exception occurs before a row is read. Otherwise the method
            // returns exactly two entries.
            string[] datos = {};
            try
            {

                conn.Open();
                MySqlDataReader reader;
                reader = com.ExecuteReader();
                // Only the first matching row is used, as [id, dir_zip]. For example, a match with
                // id 57 gives {"57", path}.
                if (reader.Read())
                {
                    datos = new string[] { reader["id"].ToString(), reader["dir_zip"].ToString() };
                    // Writes the found zip path alone to the activity log, before the search
                    // summary logged further down.
                    ClassLogs.StgrabarActividadesGenerales(reader["dir_zip"].ToString());
                }
                else
                {
                    // No match gives {"0", "0"}, so callers test the first entry for "0" instead
                    // of checking the array length.
                    datos = new string[] { "0", "0" };
                }
                reader.Read();
                conn.Close();
                ClassLogs.StgrabarActividadesGenerales("Busqueda de lote , Cod farmacia: " + CodFarm + ", Nro pre : " + NroPre + ", Nro lote: " + NroLote);
                return datos;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible comprobar existencia de lote.Posible Error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Imposible comprobar existencia de lotes" + e.ToString());
                ClassLogs.StgrabarError("Imposible comprobar existencia de lote" + e.Message);
            }
            conn.Close();
            return datos;
        }

        //Comprobar existencia de lote
        public static Boolean exiteLote2(string cod_convenio, string id_farmacia, string nro_pre, string nro_lote, string id_plan)
        {
            // Counts finished batches, with both dir_zip and terminado set, by agreement,
            // presentation, batch and plan. id_farmacia is not part of the filter.
            string select = "SELECT COUNT(*) FROM lotes  WHERE  dir_zip is not null and terminado is not null and cod_conv = @cod_conv and  nro_pre = @nro_pre and nro_lote = @nro_lote and cod_plan = @cod_plan";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(select, conn);
            com.Parameters.AddWithValue("@cod_conv", cod_convenio);
            com.Parameters.AddWithValue("@nro_pre", nro_pre);
            com.Parameters.AddWithValue("@nro_lote", nro_lote);
            com.Parameters.AddWithValue("@cod_plan", id_plan);
            com.CommandTimeout = 60;
            int id = 0;
            try
            {

                conn.Open();
                // A MySqlException leaves the count at 0, so a failed connection returns false,
                // the same as "no such batch".
                id = Convert.ToInt32(com.ExecuteScalar());
            }
            catch (MySqlException e)
            {
                ClassLogs.StgrabarError("Error al conectar db al comprobar farmacia" + e.Message);
            }
            conn.Close();
            // Any count above zero returns true, whether it is 1 or several duplicate rows.
            if (id > 0) { return true; }
            else { return false; }
        }

        //Actualizacion de lote enviado cuando se envia el lote
        public static void EnviarLote(string Id)
        {
            try
            {
                // Writing enviado moves the batch out of the pending list (rellenarDG with any opt
                // other than "S") and into the sent list (opt "S"). It also drops the batch from
                // total_lotes_m and total_recetas_m.
                string fecha = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string update = "UPDATE lotes SET enviado = @enviado where id = @id";
                MySqlConnection conn = new MySqlConnection(conectar());
                MySqlCommand com = new MySqlCommand(update, conn);
                com.Parameters.AddWithValue("@enviado", fecha);
                com.Parameters.AddWithValue("@id", Id);
                com.CommandTimeout = 60;
                conn.Open();
                com.ExecuteNonQuery();
                ClassLogs.StgrabarActividadesGenerales("Actualizacion de enviado , el lote id : " + Id+",fecha_envio: "+fecha);
                conn.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible Actualizar lote.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Actualizacion de enviador ,Error : " + e.ToString());
            } 
        }

        //Traer de lote en particular
        public static string[] getLote(int Id)
        {
            // Selects the six fields that describe a batch so it can be processed again by its
            // numeric id.
            string sql = "SELECT cod_farma,nro_pre,nro_lote,cod_plan,periodo,tpo_form FROM lotes WHERE id = @id";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand comand = new MySqlCommand(sql, conn);
            comand.Parameters.AddWithValue("@id", Id);
            comand.CommandTimeout = 60;
            string[] ret = { };
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();
                MySqlDataReader reader = comand.ExecuteReader();
                // If no row matches, Read returns false and the column access on the next line
                // throws. The catch then returns the empty array, so a length of 0 means "not
                // found or failed".
                reader.Read();
                // The array order differs from the SELECT: [tpo_form, cod_farma, nro_pre,
                // nro_lote, cod_plan, periodo]. Callers read by position, so reordering it breaks
                // them.
                ret = new string[] { reader["tpo_form"].ToString(), reader["cod_farma"].ToString(), reader["nro_pre"].ToString(), reader["nro_lote"].ToString(), reader["cod_plan"].ToString(), reader["periodo"].ToString() };
                conn.Close();
                return ret;
            }
            catch (Exception e)
            {
                ClassLogs.StgrabarError("Error al traer todo el lote" + e.Message);
                conn.Close();
                return ret;
            }
        }


        //Eliminar Usuario
        public static bool eliminarUsuario(string dni)
        {
            try
            {
                // Deletes every usuario row with that dni. The method returns true even when no
                // row matched; false means only that an exception occurred.
                string sql = "DELETE FROM usuario where dni = @dni";
                MySqlConnection conn = new MySqlConnection(conectar());
                MySqlCommand comand = new MySqlCommand(sql, conn);
                comand.Parameters.AddWithValue("@dni", dni);
                comand.CommandTimeout = 60;

                //Acciones a realizar al tener los datos
                conn.Open();
                comand.ExecuteNonQuery();

                ClassLogs.StgrabarActividadesGenerales("Eliminar Usuario dni : " + dni);
                conn.Close();
                return true;
            }
            catch (Exception e)
            {
                ClassLogs.StgrabarError("Eliminar Usuario dni : " + dni + " error : "+e.Message);
                return false;
            }
        }

        //Agregar usuario a la db
        public static bool agregarUsuario(string Dni, string nombre,string apellido,string email,string contraseña,string tipo)
        {
            //Comprobar existencia de dni
            if (comprobarDni(Dni))
            {
                // comprobarDni and comprobarEmail return true when the value is free, so the
                // insert happens only if both are unused. Each check opens its own connection
                // before this one.
                if (comprobarEmail(email))
                {
                    try
                    {
                        // The stored password is the 32-character hex from EncodePassword, the
                        // same form login produces from the typed password.
                        string pass = EncodePassword(contraseña);
                        string insert = "INSERT INTO usuario(nombre, apellido, dni, email, password, tipo) VALUES(@nombre, @apellido, @dni, @email, @password, @tipo) ";
                        MySqlConnection conn = new MySqlConnection(conectar());
                        MySqlCommand cmd = new MySqlCommand(insert, conn);
                        cmd.Parameters.AddWithValue("@nombre", nombre);
                        cmd.Parameters.AddWithValue("@apellido", apellido);
                        cmd.Parameters.AddWithValue("@dni", Dni);
                        cmd.Parameters.AddWithValue("@email", email);
                        cmd.Parameters.AddWithValue("@password", pass);
                        cmd.Parameters.AddWithValue("@tipo", tipo);
                        cmd.CommandTimeout = 60;
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        ClassLogs.StgrabarActividadesGenerales("AgregarUsuario , Dni : " + Dni);
                        System.Windows.Forms.MessageBox.Show("Usuario creado con exito", "Adm", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        conn.Close();
                        // registroUsuario receives the plain password, not the hash. If it throws,
                        // the catch below shows an error and returns false, although the usuario
                        // row is already inserted.
                        ClassManejadorMail.registroUsuario(email, contraseña,Dni);
                        return true;
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("Error al registrar usuario", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        ClassLogs.StgrabarError("AgregarUsuario ,Error : " + e.Message);
                        return false;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("El email ya se encuentra registrado", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            else {
                System.Windows.Forms.MessageBox.Show("El dni ya existe en la base de datos", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        //Comprobacion dni
        private static Boolean comprobarDni(string dni)
        {
            //Comprobar si usuario existente
            string com = "SELECT COUNT(*) FROM usuario  WHERE dni = @dni";
            // Part of the pre-insert check in agregarUsuario; true means the dni may be used.
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@dni", dni);
            cmd.CommandTimeout = 60;
            int id = 0;
            try
            {

                conn.Open();
                // A MySqlException leaves the count at 0, which then reads as "dni free".
                id = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (MySqlException e)
            {
                ClassLogs.StgrabarError("Error al conectar db al comprobar dni" + e.Message);
            }
            conn.Close();
            // Only a count of exactly 1 returns false. Example: 0 rows returns true; 1 row returns
            // false; 2 rows would return true again.
            if (id == 1) { return false; }
            else { return true; }

        }

        //Comprobacion email
        public static Boolean comprobarEmail(string email)
        {
            //Comprobar si usuario existente
            string com = "SELECT COUNT(*) FROM usuario  WHERE email = @email";
            // Same check as comprobarDni, applied to email, and used by agregarUsuario. Its error
            // log text mentions dni.
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@email", email);
            cmd.CommandTimeout = 60;
            int id = 0;
            try
            {

                conn.Open();
                id = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (MySqlException e)
            {
                ClassLogs.StgrabarError("Error al conectar db al comprobar dni" + e.Message);
            }
            conn.Close();
            // As in comprobarDni, only a count of exactly 1 marks the email as taken.
            if (id == 1) { return false; }
            else { return true; }
        }

        //Comprobacion cod
        public static Boolean comprobarCod(string Cod)
        {
            // Opposite sense to comprobarDni: true here means the pharmacy code exists exactly
            // once in farmacias.
            string com = "SELECT COUNT(*) FROM farmacias  WHERE cod_farma = @cod_farma";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@cod_farma", Cod);
            cmd.CommandTimeout = 60;
            int id = 0;
            try
            {

                conn.Open();
                id = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (MySqlException e)
            {
                ClassLogs.StgrabarError("Error al conectar db al comprobar farmacia" + e.Message);
            }
            conn.Close();
            // A failed query leaves 0 and returns false, the same as an unknown code.
            if (id == 1) { return true; }
            else { return false; }

        }

        //Comprobacion pre
        public static Boolean comprobarPre(string id_farmacia,string nro_pre, string nro_lote, string id_plan)
        {
            // Filters by presentation, batch and plan only; id_farmacia is passed in but not used
            // in the filter.
            string com = "SELECT COUNT(*) FROM presentacion  WHERE  nro_pre = @nro_pre and nro_lote = @nro_lote and id_plan = @id_plan";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@nro_pre", nro_pre);
            cmd.Parameters.AddWithValue("@nro_lote", nro_lote);
            cmd.Parameters.AddWithValue("@id_plan", id_plan);
            cmd.CommandTimeout = 60;
            int id = 0;
            try
            {

                conn.Open();
                id = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (MySqlException e)
            {
                ClassLogs.StgrabarError("Error al conectar db al comprobar farmacia" + e.Message);
            }
            conn.Close();
            // True means no presentacion row has these numbers yet. Any count of 1 or more returns
            // false.
            if (id > 0) { return false; }
            else { return true; }

        }

        //Reiniciar contraseña
        public static bool reiniciarContraseña(string email, string password)
        {
            try
            {
                // Writes password exactly as given. login compares against EncodePassword output,
                // so callers must pass an already encoded value for the new password to work with
                // login.
                string update = "UPDATE usuario SET password = @password WHERE email = @email";
                MySqlConnection conn = new MySqlConnection(conectar());
                MySqlCommand cmd = new MySqlCommand(update, conn);
                cmd.Parameters.AddWithValue("@password", password);
                cmd.Parameters.AddWithValue("@email", email);
                cmd.CommandTimeout = 60;
                conn.Open();
                cmd.ExecuteNonQuery();
                ClassLogs.StgrabarActividadesGenerales("Reinicio de contraseña ,email : " + email);
                conn.Close();
                // True even if no row has that email; false only when an exception occurs.
                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible reiniciar Contraseña.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al Reiniciar de contraseña:,email " + email + " error " + e.ToString());
                return false;
            }
        }

        //Retorna total de lotes digitalizados
        public static int total_lotes()
        {
            // Counts every batch with terminado set, whether it has been sent or not.
            string sql = "SELECT count(*) FROM lotes  WHERE terminado is not null";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(sql, conn);
            com.CommandTimeout = 60;
            int temp = 0;
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();

                temp = Convert.ToInt32(com.ExecuteScalar());
                ClassLogs.StgrabarActividadesGenerales("Busqueda de lotes totales ");
            }
            catch (Exception e)
            {
                ClassLogs.StgrabarError("Error al Busqueda de lotes" + e.ToString());
                ClassLogs.StgrabarError("Error al Busqueda de lotes" + e.Message);
            }
            conn.Close();
            return temp;
        }

        //Retorna total de lotes digitalizados
        public static int total_lotes_m()
        {
            // Finished but not yet sent. This is the same condition as the pending list in
            // rellenarDG.
            string sql = "SELECT count(*) FROM lotes  WHERE terminado is not null and enviado is null";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(sql, conn);
            com.CommandTimeout = 60;
            int temp = 0;
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();

                temp = Convert.ToInt32(com.ExecuteScalar());
                ClassLogs.StgrabarActividadesGenerales("Busqueda de lotes m");
            }
            catch (Exception e)
            {
                ClassLogs.StgrabarError("Error al Busqueda de lotes m" + e.ToString());
                ClassLogs.StgrabarError("Error al Busqueda de lotes m" + e.Message);
            }
            conn.Close();
            return temp;
        }

        //Retorna total de recetas digitalizadas
        public static int total_recetas()
        {
            // With no finished rows SUM yields NULL, which comes back as DBNull. Convert.ToInt32
            // rejects DBNull, so the catch logs it and 0 is returned.
            string sql = "SELECT sum(cant_digital) FROM lotes  WHERE terminado is not null";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(sql, conn);
            com.CommandTimeout = 60;
            int temp = 0;
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();

                // SUM may come back as a wider numeric type. Convert narrows it to int, and a
                // total beyond int range would throw and also return 0.
                temp = Convert.ToInt32(com.ExecuteScalar());
                ClassLogs.StgrabarActividadesGenerales("Busqueda total de recetas");
            }
            catch (Exception e)
            {
                ClassLogs.StgrabarError("Error al Busqueda total de recetas" + e.ToString());
                ClassLogs.StgrabarError("Error al Busqueda total de recetas" + e.Message);
            }
            conn.Close();
            return temp;
        }

        //Retorna total de recetas digitalizadas
        public static int total_recetas_m()
        {
            // Same sum as total_recetas, limited to rows whose enviado is still null.
            string sql = "SELECT sum(cant_digital) FROM lotes  WHERE terminado is not null and enviado is null";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(sql, conn);
            com.CommandTimeout = 60;
            int temp = 0;
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();

                temp = Convert.ToInt32(com.ExecuteScalar());
                ClassLogs.StgrabarActividadesGenerales("Busqueda total de recetas");
            }
            catch (Exception e)
            {
                ClassLogs.StgrabarError("Error al Busqueda total de recetas" + e.ToString());
                ClassLogs.StgrabarError("Error al Busqueda total de recetas" + e.Message);
            }
            conn.Close();
            return temp;
        }

        //Comprobacion login
        public static bool login(string Dni, string password)
        {
            //Comprobar si usuario existente
            string pass = EncodePassword(password);
            // dni, hashed password and tipo 4 must all match together, so a user with another tipo
            // cannot log in here even with the right password.
            string com = "SELECT COUNT(*) FROM usuario  WHERE dni = @dni and  password = @password and tipo = 4";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@dni", Dni);
            cmd.Parameters.AddWithValue("@password", pass);
            cmd.CommandTimeout = 60;
            int id = 0;
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();
                id = Convert.ToInt32(cmd.ExecuteScalar());
                ClassLogs.StgrabarActividadesGenerales("Busqueda de usuario");
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible Loguear.Posible Error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al conectar db de login" + e.ToString());
                ClassLogs.StgrabarError("Error al conectar db de login" + e.Message);
            }
            conn.Close();
            // Only a count of exactly 1 succeeds. A failed query leaves 0 and is refused, after
            // the dialog above.
            if (id == 1) { return true; }
            else { return false; }

        }

        public static string Tipo(string Dni)
        {

            //Acceso a la db
            string com = "SELECT tipo FROM usuario  WHERE dni = @dni";
            // Reads the tipo column for a dni.
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@dni", Dni);
            cmd.CommandTimeout = 60;
            // Returned as-is on failure, so an empty string means either "no such dni" or a
            // MySqlException.
            string id = "";
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();
                // With no matching row ExecuteScalar returns null, and Convert.ToString turns that
                // into an empty string instead of throwing.
                id = Convert.ToString(cmd.ExecuteScalar());
            }
            catch (MySqlException e)
            {
                ClassLogs.StgrabarError("Error al traer Tipo" + e.ToString());
            }
            conn.Close();
            return id;



        }

        //Rellenar lotes en grilla
        public static void rellenarDG(DataGridView DG, string userDni,string opt,string pc)
        {
            //Query MySql
            string query = "";
            // opt "S" lists finished batches that have been sent; any other value lists finished
            // batches not yet sent. Both are limited to one user and one pc.
            if (opt == "S") {
                query = @"SELECT lotes.dir_zip,lotes.id,lotes.cod_conv,lotes.cod_farma,farmacias.farnombre,lotes.nro_pre,lotes.nro_lote,
            lotes.user_dni,lotes.pc,lotes.cod_plan,lotes.periodo,lotes.cant_recetas,lotes.cant_digital,lotes.terminado,lotes.enviado 
            FROM lotes INNER JOIN farmacias ON lotes.cod_farma=farmacias.cod_farma 
            WHERE lotes.terminado is not NULL and lotes.enviado is not NULL and lotes.user_dni=@user_dni and lotes.pc=@pc";
            }
            else {
                // The INNER JOIN drops any batch whose cod_farma has no farmacias row, so such
                // batches appear in neither list.
                query = @"SELECT lotes.dir_zip,lotes.id,lotes.cod_conv,lotes.cod_farma,farmacias.farnombre,lotes.nro_pre,lotes.nro_lote,
                lotes.user_dni,lotes.pc,lotes.cod_plan,lotes.periodo,lotes.cant_recetas,lotes.cant_digital,lotes.terminado,lotes.enviado 
                  FROM lotes INNER JOIN farmacias ON lotes.cod_farma=farmacias.cod_farma 
               WHERE lotes.terminado is not NULL and lotes.enviado is NULL and lotes.user_dni=@user_dni and lotes.pc=@pc";
            }
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand comm = new MySqlCommand(query, conn);
            comm.Parameters.AddWithValue("@user_dni", userDni);
            comm.Parameters.AddWithValue("@pc", pc);
            comm.CommandTimeout = 60;
            // The adapter uses comm with its bound parameters, so the Fill below runs the query
            // chosen above.
            MySqlDataAdapter adaptador1 = new MySqlDataAdapter(comm);
            dataset1 = new DataSet();
            try
            {
                conn.Open();
                // Fills a table named "lotes" on the connection opened just before. The grid then
                // binds to that table inside dataset1.
                adaptador1.Fill(dataset1, "lotes");
                conn.Close();
                // The column indexer returns null for a name that is not in the bound table, and
                // setting HeaderText on it throws. That lands in the catch, so these names must
                // match the SELECT column names exactly.
                DG.DataSource = dataset1.Tables["lotes"];
                //Modificamos presentacion final de la grilla de datos
                DG.Columns["dir_zip"].HeaderText = "DireccZip";
                // dir_zip stays in the bound table while hidden from view, so a row's zip path can
                // still be read from the grid's data.
                DG.Columns["dir_zip"].Visible = false;
                DG.Columns["id"].HeaderText = "Id";
                DG.Columns["id"].Visible = true;
                DG.Columns["cod_conv"].HeaderText = "Convenio";
                DG.Columns["cod_farma"].HeaderText = "Farmacia";
                DG.Columns["farnombre"].HeaderText = "Nombre de Farmacia";
                DG.Columns["nro_pre"].HeaderText = "Numero de Presentacion";
                DG.Columns["nro_lote"].HeaderText = "Numero de Lote";
                DG.Columns["user_dni"].HeaderText = "UsuarioResponsable";
                DG.Columns["cod_plan"].HeaderText = "Plan";
                DG.Columns["periodo"].HeaderText = "Periodo";
                DG.Columns["cant_recetas"].HeaderText = "Cantida de Recetas";
                DG.Columns["cant_digital"].HeaderText = "Cantida de Recetas Digitalizadas";
                DG.Columns["terminado"].HeaderText = "Terminado";
                DG.Columns["terminado"].Visible = false;
                DG.Columns["enviado"].HeaderText = "Enviado";
                DG.Columns["enviado"].Visible = false;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error al buscar lotes en la base de datos.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al rellenar dg" + e.ToString());
            }
        }

        //Rellenar lotes en grilla con todas las presentaciones
        public static void rellenarDGPre(DataGridView DG, string userDni, string opt, string pc,string nropre, string cod_farma, string cod_conv)
        {
            //Query MySql
            string query = "";
            if (opt == "S")
            {
                // The CASE turns id_plan 30, 32 and 106 into labels and leaves any other plan
                // NULL. Rows are filtered by agreement and presentation only and ordered by
                // caratula, the alias of nro_lote.
                query = @"SELECT nro_pre as id_presentacion,nro_lote as caratula,cant_recetas as cantidad,CASE WHEN id_plan = 30 THEN 'Ambulatorio' WHEN id_plan = 32 THEN 'Especiales' WHEN id_plan = 106 THEN 'Autorizado' END plan,digitalizado FROM db_digitalizador_m.presentacion where id_convenio = @id_convenio and nro_pre = @nro_pre order by caratula";
            }
            else
            {
                query = @"SELECT nro_pre as id_presentacion,nro_lote as caratula,cant_recetas as cantidad,CASE WHEN id_plan = 30 THEN 'Ambulatorio' WHEN id_plan = 32 THEN 'Especiales' WHEN id_plan = 106 THEN 'Autorizado' END plan,digitalizado FROM db_digitalizador_m.presentacion where id_convenio = @id_convenio and nro_pre = @nro_pre order by caratula";
            }
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand comm = new MySqlCommand(query, conn);
            comm.Parameters.AddWithValue("@id_convenio", cod_conv);
            comm.Parameters.AddWithValue("@nro_pre", nropre);
            comm.CommandTimeout = 60;
            MySqlDataAdapter adaptador1 = new MySqlDataAdapter(comm);
            // Replaces the shared dataset1, so a table loaded earlier by another grid method is no
            // longer reachable through it.
            dataset1 = new DataSet();
            try
            {
                conn.Open();
                // The table is named "lotes" although its rows come from presentacion. The grid
                // columns carry the aliases from the SELECT.
                adaptador1.Fill(dataset1, "lotes");
                conn.Close();
                DG.DataSource = dataset1.Tables["lotes"];
                //Modificamos presentacion final de la grilla de datos
                DG.Columns["id_presentacion"].HeaderText = "Presentacion";
                DG.Columns["plan"].HeaderText = "Plan";
                DG.Columns["caratula"].HeaderText = "Caratula";
                DG.Columns["cantidad"].HeaderText = "Cantidad";
                DG.Columns["digitalizado"].HeaderText = "Digitalizado";
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error al buscar lotes en la base de datos.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al rellenar dg" + e.ToString());
            }
        }

        //RellenarDGADM
        public static void rellenarDGAdm(DataGridView DG)
        {
            //Query MySql
            string query = "SELECT lotes.cod_conv,lotes.cod_farma,farmacias.descr,lotes.nro_pre,lotes.nro_lote,lotes.user_dni,lotes.pc,lotes.cod_plan,lotes.periodo,lotes.cant_recetas,lotes.cant_digital,lotes.dir_zip,lotes.terminado,lotes.enviado FROM lotes INNER JOIN farmacias ON lotes.cod_farma=farmacias.cod_farma;";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand comm = new MySqlCommand(query, conn);
            comm.CommandTimeout = 60;
            MySqlDataAdapter adaptador1 = new MySqlDataAdapter(comm);
            dataset1 = new DataSet();
            // Only Open is guarded. Errors in Fill or in binding below reach the caller, and a
            // failed Open just logs and returns, leaving the grid unchanged.
            try {
                conn.Open();
            }
            catch (MySqlException e)
            {
                ClassLogs.StgrabarError("Error al rellenar dg" + e.ToString());
                return;
            }
            // Runs outside the try, so a query error here is not logged by this method.
            adaptador1.Fill(dataset1, "lotes");
            conn.Close();
            DG.DataSource = dataset1.Tables["lotes"];
        }

        //RellenarDG usuario
        public static void rellenarDGconUs(DataGridView DG)
        {
            //Query MySql
            string query = "SELECT * FROM usuario ";
            // Binds every usuario column exactly as the table defines it, with no header or
            // visibility changes.
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand comm = new MySqlCommand(query, conn);
            comm.CommandTimeout = 60;
            MySqlDataAdapter adaptador1 = new MySqlDataAdapter(comm);
            dataset1 = new DataSet();
            try
            {
                conn.Open();
            }
            catch (MySqlException e)
            {
                ClassLogs.StgrabarError("Error al rellenar dg" + e.Message);
                return;
            }
            // As in rellenarDGAdm, only Open is guarded, and Fill errors propagate to the caller.
            adaptador1.Fill(dataset1, "usuario");
            conn.Close();
            DG.DataSource = dataset1.Tables["usuario"];
        }

        //RellenarDG terminales
        public static void rellenarDGconTr(DataGridView DG)
        {
            //Query MySql
            string query = "SELECT * FROM terminales ";
            // Shows the whole terminales table, the rows that agregarTerminal and updateMac
            // maintain.
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand comm = new MySqlCommand(query, conn);
            comm.CommandTimeout = 60;
            MySqlDataAdapter adaptador1 = new MySqlDataAdapter(comm);
            dataset1 = new DataSet();
            try
            {
                conn.Open();
            }
            catch (MySqlException e)
            {
                ClassLogs.StgrabarError("Error al rellenar dg" + e.Message);
                return;
            }
            adaptador1.Fill(dataset1, "terminales");
            conn.Close();
            DG.DataSource = dataset1.Tables["terminales"];
        }

        //Traer terminal
        public static string getTerminal(string mac)
        {
            // Looks up a terminal id by its mac address. With several matches ExecuteScalar takes
            // the first row's id.
            string com = "SELECT id FROM terminales WHERE mac = @mac";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@mac", mac);
            cmd.CommandTimeout = 60;
            string id = "";
            try
            {

                conn.Open();
                // ExecuteScalar gives null when no row matches, so the empty string default is
                // what callers see for an unknown mac.
                object resultado = cmd.ExecuteScalar();
                // This null check is what separates "not found" from an actual id.
                if (resultado != null)
                {
                    id = resultado.ToString();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible buscar la terminal.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al conectar db al comprobar farm" + e.Message);
            }
            conn.Close();
            return id;
        }

        //Actualizar mac
        public static void updateMac(string mac, string id)
        {
            try
            {
                // Replaces the mac of the terminal with this id. Calling it with an unknown id
                // changes nothing and shows no message.
                string update = "UPDATE terminales SET mac = @mac where id = @id";
                MySqlConnection conn = new MySqlConnection(conectar());
                MySqlCommand com = new MySqlCommand(update, conn);
                com.Parameters.AddWithValue("@mac", mac);
                com.Parameters.AddWithValue("@id", id);
                com.CommandTimeout = 60;
                conn.Open();
                com.ExecuteNonQuery();
                ClassLogs.StgrabarActividadesGenerales("Actualizacion de mac , en terminal : " + id);
                conn.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible Actualizar la mac.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Actualizacion de enviador ,Error : " + e.ToString());
            }
        }

        //Traer terminal
        public static string getPc(string mac)
        {
            // Same query and result as getTerminal: the id for the mac, or empty text when there
            // is none.
            string com = "SELECT id FROM terminales WHERE mac = @mac";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@mac", mac);
            cmd.CommandTimeout = 60;
            string id = "";
            try
            {

                conn.Open();
                object resultado = cmd.ExecuteScalar();
                if (resultado != null)
                {
                    id = resultado.ToString();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible buscar la terminal.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al conectar db al comprobar farm" + e.Message);
            }
            conn.Close();
            return id;


        }

        //Comprobacion terminal
        public static Boolean comprobarterminal(string Mac)
        {
            // Used by agregarTerminal as its guard: a count of zero means the mac is not
            // registered yet.
            string com = "SELECT COUNT(*) FROM terminales  WHERE mac = @mac";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@mac", Mac);
            cmd.CommandTimeout = 60;
            int id = 0;
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();
                id = Convert.ToInt32(cmd.ExecuteScalar());
                ClassLogs.StgrabarActividadesGenerales("Busqueda de terminal");
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible comprobar terminal.Posible Error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al conectar db de terminales" + e.ToString());
                ClassLogs.StgrabarError("Error al conectar db de terminales" + e.Message);
            }
            conn.Close();
            // Returns true only for a count of 0. A failed query also leaves 0, after the dialog,
            // and reads as "not registered".
            if (id == 0) { return true; }
            else { return false; }

        }

        //Agregar terminal a la db
        public static void agregarTerminal(string mac)
        {
            // The insert runs only when comprobarterminal found no row, so a second call with the
            // same mac does nothing.
            if (comprobarterminal(mac))
            {
                try
                {
                    // Only mac is supplied. The id that getTerminal and getPc return comes from
                    // the table itself.
                    string insert = "INSERT INTO terminales (mac)VALUES(@mac)";
                    MySqlConnection conn = new MySqlConnection(conectar());
                    MySqlCommand cmd = new MySqlCommand(insert, conn);
                    cmd.Parameters.AddWithValue("@mac", mac);
                    cmd.CommandTimeout = 60;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    ClassLogs.StgrabarActividadesGenerales("agregandoTerminal , mac : " + mac);
                    conn.Close();
                }
                catch (Exception e)
                {
                    ClassLogs.StgrabarError("agrregar Terminal ,Error : " + e.Message);
                }
            }
        }

        //Retornar farmacia si se encuentra en bd
        public static string comprobarFarm(string farm)
        {
            // Returns the pharmacy name for a code, or empty text when no row exists.
            string com = "SELECT farnombre FROM farmacias WHERE cod_farma = @cod_farma";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@cod_farma", farm);
            cmd.CommandTimeout = 60;
            string id = "";
            try
            {

                conn.Open();
                object resultado = cmd.ExecuteScalar();
                // A NULL farnombre arrives as DBNull, whose ToString is empty, so it looks the
                // same as "not found".
                if (resultado != null)
                {
                    id = resultado.ToString();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible buscar la Farmacia.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al conectar db al comprobar farm" + e.Message);
            }
            conn.Close();
            return id;


        }

        //Retornar convenio si se encuentra en bd
        public static string comprobarConv(string conv)
        {
            // Looks up the agreement description by cod_int. An empty return means not found or
            // failed.
            string com = "SELECT descr FROM conf_convenio WHERE cod_int = @cod_int";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@cod_int", conv);
            cmd.CommandTimeout = 60;
            string id = "";
            try
            {

                conn.Open();
                object resultado = cmd.ExecuteScalar();
                if (resultado != null)
                {
                    id = resultado.ToString();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible buscar la Farmacia.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al conectar db al comprobar farm" + e.Message);
            }
            conn.Close();
            return id;


        }

        //Retornar plan si se encuentra en bd
        public static string comprobarPlan(string conv, string plan)
        {
            // The plan is identified by two columns, the agreement (id_os) and the plan code
            // (id_salida), and both must match.
            string com = "SELECT descr FROM conf_plan WHERE id_os = @id_os and id_salida = @id_salida";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@id_os", conv);
            cmd.Parameters.AddWithValue("@id_salida", plan);
            cmd.CommandTimeout = 60;
            string id = "";
            try
            {

                conn.Open();
                object resultado = cmd.ExecuteScalar();
                if (resultado != null)
                {
                    id = resultado.ToString();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible buscar la Farmacia.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al conectar db al comprobar farm" + e.Message);
            }
            conn.Close();
            return id;
        }

        //Agregar farmacia a la db
        public static Boolean InsertarFarma(string codFarma, string nombreFarma)
        {
            try
            {
                // cod_camara is always written as 93 and the name goes into descr. Only the code
                // and name come from the caller.
                string query = "INSERT INTO db_digitalizador_m.farmacias (cod_farma, cod_camara, descr) VALUES (@cod_farma, 93, @descr);";
                MySqlConnection conn = new MySqlConnection(conectar());
                MySqlCommand comm = new MySqlCommand(query, conn);
                comm.Parameters.AddWithValue("@cod_farma", codFarma);
                comm.Parameters.AddWithValue("@descr", nombreFarma);
                comm.CommandTimeout = 60;
                conn.Open();
                comm.ExecuteNonQuery();
                System.Windows.Forms.MessageBox.Show("Farmacaid agregada con exito", "Adm", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                conn.Close();
                return true;
            }
            catch (Exception)
            {
                // Any error, including the database refusing the row, shows this dialog and
                // returns false. Nothing is logged.
                System.Windows.Forms.MessageBox.Show("Error al registrar Farmacia", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        //Agregar lotes dependiendo de lote anterior. si no existe nro presentacion no crea nuevo lote
        public static Boolean crearLote(string codigo, string nro_pre, string cantidad, string userDni)
        {
            //Buscando Presentacion
            string com = "SELECT * FROM presentacion WHERE nro_pre = @nro_pre order by nro_lote desc limit 1";
            // query and detalle are filled later with the two inserts that follow the lookup.
            string query = "";
            string detalle = "";

            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand cmd = new MySqlCommand(com, conn);
            cmd.Parameters.AddWithValue("@nro_pre", nro_pre);
            cmd.CommandTimeout = 60;
            // The fields below are copied from the latest presentacion row, so the new batch
            // inherits its pharmacy, plan, year, month and quincena.
            string nro_lote = "";
            string id_farmacia = "";
            string anio = "";
            string mes  = "";
            string quincena = "0";
            string id_plan_pre = "0";

            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();
                MySqlDataReader reader = cmd.ExecuteReader();
                // Only the row with the highest nro_lote for this presentation is read, because
                // the query orders descending with limit 1.
                if (reader.Read())
                {
                    nro_lote = reader["nro_lote"].ToString();
                    id_farmacia = reader["id_farmacia"].ToString();
                    anio = reader["anio"].ToString();
                    mes = reader["mes"].ToString();
                    quincena = reader["quincena"].ToString();
                    id_plan_pre = reader["id_plan"].ToString();
                }
                else {
                    // "0" marks "no previous batch", which makes the method return false below
                    // without inserting anything.
                    nro_lote = "0";
                }
                
                // The reader's connection is closed here so that the same conn object can be
                // opened again for each insert that follows.
                conn.Close();

                // int.Parse throws on non-numeric text. That exception is caught below and
                // reported as a data error.
                if (int.Parse(nro_lote) == 0) {
                    return false;
                }

                // The new batch number starts at 90 when codigo is "1" and at 100 for any other
                // codigo.
                int lote = 90;
                int max = 90;
                if (codigo != "1") { lote = 100; max = 100; }
                // If the last batch number is below the start value, the new batch takes the start
                // value; otherwise it takes last + 1. Examples: codigo "1" with last 45 gives 90;
                // last 90 gives 91; codigo "2" with last 95 gives 100; last 100 gives 101.
                if (int.Parse(nro_lote) < max) { } else { lote = int.Parse(nro_lote) + 1; }
                
                //Agregar presentacion
                query = "INSERT INTO db_digitalizador_m.presentacion (id_convenio, id_farmacia, id_plan,nro_pre,nro_lote,anio,mes,quincena,cant_recetas) VALUES ('93',@id_farmacia,@id_plan,@nro_pre,@nro_lote,@anio,@mes,@quincena,@cant_recetas);";

                //Agregar lote nuevo
                cmd = new MySqlCommand(query, conn);
                // id_convenio is fixed at '93' in the SQL. Everything else except nro_lote and
                // cant_recetas is copied from the latest row.
                cmd.Parameters.AddWithValue("@id_farmacia", id_farmacia);
                cmd.Parameters.AddWithValue("@id_plan", id_plan_pre);
                cmd.Parameters.AddWithValue("@nro_pre", nro_pre);
                // lote is bound as an int, while the other values go in as the text read from the
                // reader.
                cmd.Parameters.AddWithValue("@nro_lote", lote);
                cmd.Parameters.AddWithValue("@anio", anio);
                cmd.Parameters.AddWithValue("@mes", mes);
                cmd.Parameters.AddWithValue("@quincena", quincena);
                cmd.Parameters.AddWithValue("@cant_recetas", cantidad);
                cmd.CommandTimeout = 60;
                // The presentacion insert commits on its own. If the log insert below fails, the
                // new batch stays in place while the method reports failure.
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();


                string hora_actual = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The log row is written with codigo '001' into the same digitalizador_log table
                // that Log() writes.
                detalle = "INSERT INTO db_digitalizador_m.digitalizador_log (codigo, descr, text,busqueda,user_dni,fecha) VALUES ('001','Nuevo lote',@text,@busqueda,@user_dni,@fecha);";
                cmd = new MySqlCommand(detalle, conn);
                // The log text records the new batch number and the presentation, for example
                // "Lote 90 Presentacion : 1234".
                cmd.Parameters.AddWithValue("@text", "Lote " + lote + " Presentacion : " + nro_pre);
                cmd.Parameters.AddWithValue("@busqueda", nro_pre);
                cmd.Parameters.AddWithValue("@user_dni", userDni);
                cmd.Parameters.AddWithValue("@fecha", hora_actual);
                cmd.CommandTimeout = 60;
                conn.Open();
                cmd.ExecuteNonQuery();

                //Avisamos de creacion de presentacion
                System.Windows.Forms.MessageBox.Show("Lote nuevo agregada con exito. Lote:"+lote, "Adm", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                conn.Close();
                return true;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Imposible crear nuevo lote de la presentacion .Posible error:Datos", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        //Traer ultimo lote de una presentacion
        public static string[] getLastLote(string nro_pre)
        {
            // Same lookup as crearLote: the presentation's row with the highest nro_lote.
            string sql = "SELECT * FROM presentacion WHERE nro_pre = @nro_pre order by nro_lote desc limit 1";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand comand = new MySqlCommand(sql, conn);
            comand.Parameters.AddWithValue("@nro_pre", nro_pre);
            comand.CommandTimeout = 60;
            string[] ret = { };
            try
            {
                //Acciones a realizar al tener los datos
                conn.Open();
                MySqlDataReader reader = comand.ExecuteReader();
                // With no row, Read returns false and the column access below throws, so the catch
                // returns the empty array.
                reader.Read();
                // The returned order is [id_farmacia, nro_pre, nro_lote, anio, mes, cant_recetas],
                // and callers read by position.
                ret = new string[] { reader["id_farmacia"].ToString(), reader["nro_pre"].ToString(), reader["nro_lote"].ToString(), reader["anio"].ToString(), reader["mes"].ToString(), reader["cant_recetas"].ToString() };
                conn.Close();
                return ret;
            }
            catch (Exception e)
            {
                ClassLogs.StgrabarError("Error al traer todo el lote" + e.Message);
                return ret;
            }
        }

        //UPDATE LOTE
        public static void EliminarLote2(string nroPre, string nroLote)
        {

            // Clears the digitalizado flag that TerminarLote2 sets, for the matching presentacion
            // rows only.
            string update = "UPDATE presentacion SET digitalizado = null WHERE nro_pre = @nro_pre and nro_lote = @nro_lote ";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand com = new MySqlCommand(update, conn);
            com.Parameters.AddWithValue("@nro_pre", nroPre);
            com.Parameters.AddWithValue("@nro_lote", nroLote);
            com.CommandTimeout = 60;

            try
            {
                conn.Open();
                com.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Imposible actualziar presentaciones de lote digitalizado.Posible error:Coneccion a internet", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClassLogs.StgrabarError("Error al grabar la Direccion zip en el lote ,Error : " + e.ToString());
            }
            conn.Close();

        }

        //Logs digitalizador
        public static void Log(string codigo, string text,string descr,string busqueda,string userDni)
        {
            // Taken from the local clock as text, in the same layout the lotes timestamps use.
            string fecha = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string query = "INSERT INTO db_digitalizador_m.digitalizador_log (codigo, descr, text,busqueda,user_dni,fecha) VALUES (@codigo,@descr,@text,@busqueda,@user_dni,@fecha);";
            MySqlConnection conn = new MySqlConnection(conectar());
            MySqlCommand comm = new MySqlCommand(query, conn);
            comm.Parameters.AddWithValue("@codigo", codigo);
            // The text argument is stored in the descr column and descr in the text column, so
            // callers must pass them in this crossed order to land where they expect.
            comm.Parameters.AddWithValue("@descr", text);
            comm.Parameters.AddWithValue("@text", descr);
            comm.Parameters.AddWithValue("@busqueda", busqueda);
            comm.Parameters.AddWithValue("@user_dni", userDni);
            comm.Parameters.AddWithValue("@fecha", fecha);
            comm.CommandTimeout = 60;
            try
            {
                conn.Open();
                // Each log entry is a separate insert on its own connection, not part of any other
                // method's work.
                comm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // A failed insert is only written to ClassLogs; the caller is not told and no
                // dialog appears.
                ClassLogs.StgrabarError("Error al grabar log ,Error : " + e.Message);
            }
            // Runs whether or not the insert succeeded; closing a connection that never opened has
            // no effect.
            conn.Close();
        }
    }
}
