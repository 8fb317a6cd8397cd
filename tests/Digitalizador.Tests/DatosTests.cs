/*
 * Data-layer tests. Each test seeds rows with Sql, calls ClassManejadorBD or ClassLogs, then
 * checks return values, rows read back with Sql and Fila, grid columns, and the texts gathered in
 * Mensajes. The counts assume the user, terminal, lote and presentacion tables hold only what each
 * test adds. Grilla and Columna let the grid-filling methods be checked as plain arrays. Where a
 * test sets PuertoMysql to 1, later calls cannot connect, which exercises the failure path.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Digitalizador.Tests
{
    public class DatosTests : Prueba
    {
        /// <summary>
        /// AllowUserToAddRows is off so no blank new-row is read back. The grid sits on a shown
        /// form so that bound data turns into rows.
        /// </summary>
        private static DataGridView Grilla()
        {
            DataGridView grilla = new DataGridView { AllowUserToAddRows = false };
            Mostrar(new Form()).Controls.Add(grilla);
            return grilla;
        }

        /// <summary>
        /// Returns the value of one named column for every row, in display order.
        /// </summary>
        private static object[] Columna(DataGridView grilla, string columna)
        {
            return grilla.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[columna].Value).ToArray();
        }

        [Fact]
        public void TestMysql_CuentaDeLaConfiguracionSiYContraseñaErroneaNo()
        {
            // Correct credentials return true with no message. A wrong password returns false and
            // shows exactly one message carrying the server's Access denied text.
            Assert.True(ClassManejadorBD.TestMysql(ClassConfiguracion.UrlMysql, ClassConfiguracion.PuertoMysql, ClassConfiguracion.UserMysql, ClassConfiguracion.PassMysql));
            Assert.Empty(Mensajes);
            Assert.False(ClassManejadorBD.TestMysql(ClassConfiguracion.UrlMysql, ClassConfiguracion.PuertoMysql, ClassConfiguracion.UserMysql, "mala"));
            Assert.Contains("Access denied", Mensajes.Single());
        }

        [Fact]
        public void Usuarios_AgregarGuardaElMd5YMandaElMailYRechazaDniOEmailRepetidos()
        {
            // CORREO_LOG names the file the mail server appends to. Its length before the call
            // marks where this test's mail begins.
            string correo = Environment.GetEnvironmentVariable("CORREO_LOG");
            long antes = new FileInfo(correo).Length;
            Assert.True(ClassManejadorBD.agregarUsuario("30111222", "Ana", "Perez", "ana@localhost", "clave", "4"));
            // The stored password equals both EncodePassword("clave") and the database's MD5 of
            // clave, so the two hashes must agree. tipo comes back as the number 4.
            Assert.Equal(new object[] { "Ana", "Perez", "ana@localhost", ClassManejadorBD.EncodePassword("clave"), 4 },
                Fila("SELECT nombre, apellido, email, password, tipo FROM usuario WHERE password = MD5(@p0)", "clave"));
            // El servidor escribe cada mail recibido: encabezados, una linea vacia y el cuerpo en base64
            Esperar(() => File.ReadAllText(correo).Substring((int)antes).Contains("END MESSAGE"));
            // Splitting on the blank line and on the end marker leaves the headers in mail[0] and
            // the base64 body in mail[1].
            string[] mail = File.ReadAllText(correo).Substring((int)antes).Split(new[] { "\n\n", "------------ END MESSAGE" }, StringSplitOptions.None);
            Assert.Contains("To: ana@localhost", mail[0]);
            Assert.Contains("Dni : 30111222", Encoding.UTF8.GetString(Convert.FromBase64String(mail[1])));

            // A repeated dni, then a new dni with a repeated email, are each refused with their
            // own message. Only the first user row exists afterwards.
            Assert.False(ClassManejadorBD.agregarUsuario("30111222", "Eva", "Gomez", "eva@localhost", "clave", "4"));
            Assert.False(ClassManejadorBD.agregarUsuario("20111222", "Eva", "Gomez", "ana@localhost", "clave", "4"));
            Assert.Equal(new[] { "Usuario creado con exito", "El dni ya existe en la base de datos", "El email ya se encuentra registrado" }, Mensajes);
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM usuario"));

            // Sin base de datos el registro avisa y no sigue
            ClassConfiguracion.PuertoMysql = "1";
            // Port 1 makes the connection fail, so the call returns false and shows the generic
            // registration error.
            Assert.False(ClassManejadorBD.agregarUsuario("20111222", "Eva", "Gomez", "eva@localhost", "clave", "4"));
            Assert.Equal("Error al registrar usuario", Mensajes.Last());
        }

        [Fact]
        public void Usuarios_LoginSoloTipo4ReiniciarEliminarYListar()
        {
            // Both users share the password clave; 30111222 has tipo 4 and 20111222 has tipo 1.
            // login accepts only the first, and only with the right password.
            Sql("INSERT INTO usuario (dni, email, password, tipo) VALUES (@p0, @p1, MD5(@p2), 4), (@p3, @p4, MD5(@p2), 1)", "30111222", "ana@localhost", "clave", "20111222", "eva@localhost");
            Assert.True(ClassManejadorBD.login("30111222", "clave"));
            Assert.False(ClassManejadorBD.login("30111222", "otra"));
            Assert.False(ClassManejadorBD.login("20111222", "clave"));
            Assert.Equal("1", ClassManejadorBD.Tipo("20111222"));
            // comprobarEmail returns false for a registered email and true for an unused one.
            Assert.False(ClassManejadorBD.comprobarEmail("ana@localhost"));
            Assert.True(ClassManejadorBD.comprobarEmail("nadie@localhost"));
            // reiniciarContraseña takes an already encoded hash, which login then matches against
            // the plain text.
            Assert.True(ClassManejadorBD.reiniciarContraseña("ana@localhost", ClassManejadorBD.EncodePassword("nueva")));
            Assert.True(ClassManejadorBD.login("30111222", "nueva"));
            DataGridView grilla = Grilla();
            ClassManejadorBD.rellenarDGconUs(grilla);
            Assert.Equal(new object[] { "30111222", "20111222" }, Columna(grilla, "dni"));
            // eliminarUsuario removes by dni, leaving a single row.
            Assert.True(ClassManejadorBD.eliminarUsuario("20111222"));
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM usuario"));
        }

        [Fact]
        public void Terminales_UnaMacSeGuardaUnaVezYSeActualiza()
        {
            // A second call with the same MAC adds no row.
            ClassManejadorBD.agregarTerminal("00AA");
            ClassManejadorBD.agregarTerminal("00AA");
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM terminales"));
            string id = ClassManejadorBD.getTerminal("00AA");
            Assert.Equal(Sql("SELECT id FROM terminales").ToString(), id);
            Assert.Equal(id, ClassManejadorBD.getPc("00AA"));
            // An unknown MAC gives an empty string.
            Assert.Equal("", ClassManejadorBD.getPc("00BB"));
            // updateMac rewrites the MAC of terminal id, so 00BB now resolves to that terminal and
            // 00AA no longer appears in the grid.
            ClassManejadorBD.updateMac("00BB", id);
            Assert.Equal(id, ClassManejadorBD.getPc("00BB"));
            DataGridView grilla = Grilla();
            ClassManejadorBD.rellenarDGconTr(grilla);
            Assert.Equal(new object[] { "00BB" }, Columna(grilla, "mac"));
        }

        [Fact]
        public void Farmacias_ConveniosYPlanes_SeEncuentranPorCodigo()
        {
            // Farmacia 1234, Farmacia Centro, is present before the test runs. 9999 is not, so its
            // name comes back empty.
            Assert.True(ClassManejadorBD.comprobarCod("1234"));
            Assert.False(ClassManejadorBD.comprobarCod("9999"));
            Assert.Equal("Farmacia Centro", ClassManejadorBD.comprobarFarm("1234"));
            Assert.Equal("", ClassManejadorBD.comprobarFarm("9999"));
            Assert.True(ClassManejadorBD.InsertarFarma("5678", "Farmacia Norte"));
            Assert.Equal("Farmacia Norte", ClassManejadorBD.comprobarFarm("5678"));
            // A second insert with an existing code returns false, and its message follows the
            // success message from the first insert.
            Assert.False(ClassManejadorBD.InsertarFarma("5678", "Otra"));
            Assert.Equal(new[] { "Farmacaid agregada con exito", "Error al registrar Farmacia" }, Mensajes);

            Sql("INSERT INTO conf_convenio (cod_int, descr) VALUES (@p0, @p1)", "93", "Convenio 93");
            Sql("INSERT INTO conf_plan (id_os, id_salida, descr) VALUES (@p0, @p1, @p2)", "93", "30", "Ambulatorio");
            // comprobarConv looks up cod_int, and comprobarPlan looks up the pair id_os and
            // id_salida. A missing one gives an empty string.
            Assert.Equal("Convenio 93", ClassManejadorBD.comprobarConv("93"));
            Assert.Equal("", ClassManejadorBD.comprobarConv("1"));
            Assert.Equal("Ambulatorio", ClassManejadorBD.comprobarPlan("93", "30"));
            Assert.Equal("", ClassManejadorBD.comprobarPlan("93", "32"));
        }

        [Fact]
        public void Lotes_ExistenciaDatosYGrillas()
        {
            // A finished lote: convenio 93, farmacia 1234, presentacion 555, lote 1, plan 30,
            // periodo 2026-12.
            Sql("INSERT INTO lotes (cod_conv, cod_farma, nro_pre, nro_lote, cod_plan, periodo, tpo_form, dir_zip, terminado) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                "93", "1234", "555", "1", "30", "2026-12", "0", "a.zip", DateTime.Now);
            string id = Sql("SELECT id FROM lotes").ToString();
            // exiteLote returns the lote id and its zip name. Mode M matches the fourth argument
            // as the presentacion number; mode L matches it as the plan, together with the
            // periodo. Lote 2 matches nothing and gives two zeros.
            Assert.Equal(new[] { id, "a.zip" }, ClassManejadorBD.exiteLote("93", "1234", "1", "555", "", "M"));
            Assert.Equal(new[] { id, "a.zip" }, ClassManejadorBD.exiteLote("93", "1234", "1", "30", "2026-12", "L"));
            Assert.Equal(new[] { "0", "0" }, ClassManejadorBD.exiteLote("93", "1234", "2", "555", "", "M"));
            // exiteLote2 needs presentacion, lote and plan to match; plan 32 does not.
            Assert.True(ClassManejadorBD.exiteLote2("93", "1234", "555", "1", "30"));
            Assert.False(ClassManejadorBD.exiteLote2("93", "1234", "555", "1", "32"));
            // getLote gives farmacia, presentacion, lote, plan and periodo in positions 1 to 5,
            // after a leading 0 for this row.
            Assert.Equal(new[] { "0", "1234", "555", "1", "30", "2026-12" }, ClassManejadorBD.getLote(int.Parse(id)));
            DataGridView grilla = Grilla();
            ClassManejadorBD.rellenarDGAdm(grilla);
            Assert.Equal(new object[] { "Farmacia Centro" }, Columna(grilla, "descr"));
            // Once anulado is set, the lote no longer counts as existing.
            Sql("UPDATE lotes SET anulado = @p0", DateTime.Now);
            Assert.Equal(new[] { "0", "0" }, ClassManejadorBD.exiteLote("93", "1234", "1", "555", "", "M"));

            // Three presentacion rows go under convenio 93 with plans 30, 32 and 106. One more
            // goes under convenio 94, which the grid must leave out.
            Sql("INSERT INTO presentacion (id_convenio, id_plan, nro_pre, nro_lote) VALUES (@p0, @p1, @p2, 3), (@p0, @p3, @p2, 2), (@p0, @p4, @p2, 1), (@p5, @p1, @p2, 4)", "93", "30", "555", "32", "106", "94");
            ClassManejadorBD.rellenarDGPre(grilla, "30111222", "N", "7", "555", "1234", "93");
            Assert.Equal(new object[] { "Autorizado", "Especiales", "Ambulatorio" }, Columna(grilla, "plan"));
            // comprobarPre gives false for lote 3 with plan 30, which a row above holds, and true
            // for plan 32.
            Assert.False(ClassManejadorBD.comprobarPre("1234", "555", "3", "30"));
            Assert.True(ClassManejadorBD.comprobarPre("1234", "555", "3", "32"));

            // Sin base de datos la grilla de administracion queda como estaba
            ClassConfiguracion.PuertoMysql = "1";
            ClassManejadorBD.rellenarDGAdm(grilla);
            Assert.Equal(3, grilla.Rows.Count);
        }

        [Fact]
        public void Presentaciones_CrearLoteNumeraPorLaReglaDe90Y100()
        {
            // The single existing presentacion 555, for farmacia 1234, plan 30, December 2026,
            // whose farmacia, year and month reappear in getLastLote.
            Sql("INSERT INTO presentacion (id_farmacia, id_plan, nro_pre, nro_lote, anio, mes, quincena, cant_recetas) VALUES (@p0, @p1, @p2, 5, @p3, @p4, @p5, @p6)", "1234", "30", "555", "2026", "12", "1", "40");
            // The first argument picks the numbering: type 1 lotes come out as 90 then 91, and
            // type 2 as 100 then 101. getLastLote returns farmacia, presentacion, lote, year,
            // month and the third argument.
            Assert.True(ClassManejadorBD.crearLote("1", "555", "10", "30111222"));
            Assert.Equal(new[] { "1234", "555", "90", "2026", "12", "10" }, ClassManejadorBD.getLastLote("555"));
            Assert.True(ClassManejadorBD.crearLote("1", "555", "11", "30111222"));
            Assert.True(ClassManejadorBD.crearLote("2", "555", "12", "30111222"));
            Assert.True(ClassManejadorBD.crearLote("2", "555", "13", "30111222"));
            Assert.Equal(new[] { "Lote nuevo agregada con exito. Lote:90", "Lote nuevo agregada con exito. Lote:91", "Lote nuevo agregada con exito. Lote:100", "Lote nuevo agregada con exito. Lote:101" }, Mensajes);
            Assert.False(ClassManejadorBD.crearLote("1", "999", "10", "30111222"));
            // An unknown presentacion returns false and adds nothing, leaving the seed row plus
            // four. The first log row holds code 001, the lote and presentacion, and the dni.
            Assert.Equal(5L, Sql("SELECT COUNT(*) FROM presentacion"));
            Assert.Equal(new object[] { "001", "Nuevo lote", "Lote 90 Presentacion : 555", "555", "30111222" },
                Fila("SELECT codigo, descr, text, busqueda, user_dni FROM digitalizador_log ORDER BY id"));

            // EliminarLote2 clears digitalizado only on the given presentacion and lote.
            Sql("UPDATE presentacion SET digitalizado = 'SI'");
            ClassManejadorBD.EliminarLote2("555", "90");
            Assert.Equal(DBNull.Value, Sql("SELECT digitalizado FROM presentacion WHERE nro_lote = 90"));
            Assert.Equal("SI", Sql("SELECT digitalizado FROM presentacion WHERE nro_lote = 91"));
        }

        [Fact]
        public void Totales_CuentanLotesYRecetasTerminadosYSinEnviar()
        {
            // Rows: 3 recetas finished and unsent, 4 finished and sent, 7 unfinished. The lote
            // totals 2 and 1 are the finished lotes and the finished unsent one; the receta totals
            // 7 and 3 come from cant_digital.
            Sql("INSERT INTO lotes (cant_digital, terminado, enviado) VALUES (3, @p0, NULL), (4, @p0, @p0), (7, NULL, NULL)", DateTime.Now);
            Assert.Equal(new[] { 2, 1, 7, 3 }, new[] { ClassManejadorBD.total_lotes(), ClassManejadorBD.total_lotes_m(), ClassManejadorBD.total_recetas(), ClassManejadorBD.total_recetas_m() });
        }

        [Fact]
        public void Log_GrabaSuFilaYClassLogsSusLineas()
        {
            // Log writes one digitalizador_log row holding its five arguments in codigo, descr,
            // text, busqueda and user_dni.
            ClassManejadorBD.Log("003", "Titulo", "Detalle", "555", "30111222");
            Assert.Equal(new object[] { "003", "Titulo", "Detalle", "555", "30111222" }, Fila("SELECT codigo, descr, text, busqueda, user_dni FROM digitalizador_log"));
            ClassLogs.StgrabarActividadesGenerales("actividad de prueba");
            ClassLogs.StgrabarError("error de prueba");
            // Each log line is the date as yyyy-MM-dd, a two-digit hh:mm:ss time, a space and the
            // text. errores.log is checked for exactly that shape.
            string hoy = DateTime.Now.ToString("yyyy-MM-dd ");
            Assert.StartsWith(hoy, File.ReadLines(@"C:\Digitalizador\actividades.log").Last());
            Assert.EndsWith(" actividad de prueba", File.ReadLines(@"C:\Digitalizador\actividades.log").Last());
            Assert.Matches("^" + hoy + "\\d\\d:\\d\\d:\\d\\d error de prueba$", File.ReadLines(@"C:\Digitalizador\errores.log").Last());
        }
    }
}
