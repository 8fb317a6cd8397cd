/*
 * Startup and first-window tests. They cover loading the configuration, running Main up to the
 * login, the login form itself, and the Configurador panel of the main window, which records a
 * lote and writes its config XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Digitalizador.Tests
{
    public class InicioTests : Prueba
    {
        [Fact]
        public void Inicio_LaConfiguracionEnviadaDaSusValoresYUnCampoVacioDaFalse()
        {
            // The configuracion.xml in the test folder must load these nine values. Blanking
            // UserSftp alone makes cargarConf return false.
            string conf = File.ReadAllText("configuracion.xml");
            Assert.True(ClassConfiguracion.cargarConf(conf));
            Assert.Equal(new[] { "127.0.0.1", "3306", "digitalizador", "digitalizador", "127.0.0.1", "2222", "cliftp", "cliftp", "0" },
                new[] { ClassConfiguracion.UrlMysql, ClassConfiguracion.PuertoMysql, ClassConfiguracion.UserMysql, ClassConfiguracion.PassMysql,
                    ClassConfiguracion.UrlSftp, ClassConfiguracion.PuertoSftp, ClassConfiguracion.UserSftp, ClassConfiguracion.PassSftp, ClassConfiguracion.TipeForm });
            Assert.False(ClassConfiguracion.cargarConf(Regex.Replace(conf, "<UserSftp>.*</UserSftp>", "<UserSftp></UserSftp>")));
        }

        [Fact]
        public void Inicio_MainRegistraLaTerminalYPideUsuario()
        {
            ClassSession.Pc = "";
            // Main blocks in ShowDialog, so this UI-thread timer closes each Login it finds every
            // 100 ms. Closed without OK, Main returns without opening the main window.
            System.Windows.Forms.Timer cerrarLogin = new System.Windows.Forms.Timer { Interval = 100 };
            bool huboLogin = false;
            cerrarLogin.Tick += (s, e) =>
            {
                foreach (Login login in Application.OpenForms.OfType<Login>().ToList())
                {
                    huboLogin = true;
                    login.Close();
                }
            };
            cerrarLogin.Start();
            // Runs Main itself through the assembly entry point, on this thread.
            typeof(Login).Assembly.EntryPoint.Invoke(null, null);
            cerrarLogin.Dispose();
            Assert.True(huboLogin);
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM terminales"));
            // Picks the MAC the same way Main does, so the stored row matches it and
            // ClassSession.Pc receives that row's id.
            string mac = NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).First(m => m != "");
            Assert.Equal(mac, Sql("SELECT mac FROM terminales"));
            Assert.Equal(Sql("SELECT id FROM terminales").ToString(), ClassSession.Pc);
        }

        [Fact]
        public void Login_EntraConLaContraseñaYRechazaOtra()
        {
            Sql("INSERT INTO usuario (dni, email, password, tipo) VALUES (@p0, @p1, MD5(@p2), 4)", "30111222", "ana@localhost", "clave");
            ClassSession.UserDni = "";
            Login login = Mostrar(new Login());
            Campo<TextBox>(login, "txtDni").Text = "30111222";
            Campo<TextBox>(login, "txtPassword").Text = "otra";
            // A wrong password shows one warning, keeps the dialog open and leaves UserDni unset.
            Clic(login, "btnIngresar");
            Assert.Equal("Dni o contraseña incorrectos", Mensajes.Single());
            Assert.True(login.Visible);
            Assert.Equal("", ClassSession.UserDni);

            Campo<TextBox>(login, "txtPassword").Text = "clave";
            // The right password sets DialogResult to OK, which is what Main waits for, and stores
            // the dni.
            Clic(login, "btnIngresar");
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Equal("30111222", ClassSession.UserDni);
        }

        [Fact]
        public void Configurador_UnLoteDeFarmaciaConocidaSeGrabaConSuConfigXml()
        {
            Digitalizador digitalizador = Ventana();
            // A valid lote adds one row whose tpo_form 0 matches TipeForm from the configuration.
            // It sets nroPre and nroLote, writes the eight XML fields in the order shown, creates
            // both folders, enables scanning and locks the Configurador panel.
            CargarLote(digitalizador);
            Assert.Empty(Mensajes);
            Assert.Equal(new object[] { "93", "1234", "555", "1", "30111222", "7", "30", "2026-12", "2", "0" },
                Fila("SELECT cod_conv, cod_farma, nro_pre, nro_lote, user_dni, pc, cod_plan, periodo, cant_recetas, tpo_form FROM lotes WHERE id = @p0", ClassSession.IdloteActual));
            Assert.Equal(new[] { "555", "1" }, new[] { ClassSession.nroPre, ClassSession.nroLote });
            Assert.Equal(new[] { "convenio:93", "farmacia:1234", "presentacion:555", "lote:1", "plan:30", "anio:2026", "mes:12", "cantidad:2" },
                XElement.Load(ConfigXml).Elements().Select(e => e.Name + ":" + e.Value));
            Assert.True(Directory.Exists(digitalizador.PathEscaneadas) && Directory.Exists(digitalizador.PathComprimido));
            Assert.True(digitalizador.btnEscanear.Enabled);
            Assert.False(digitalizador.Frm_Configurador.Enabled);
        }

        [Fact]
        public void Configurador_RechazaCampoVacioFarmaciaDesconocidaYLoteYaDigitalizado()
        {
            Digitalizador digitalizador = Ventana();
            // Each failure shows its own message, in order: empty cantidad, unknown farmacia 9999,
            // then a lote with terminado set for the same convenio, presentacion, lote and plan.
            // None of them writes a lote row or the XML, or enables scanning.
            CargarLote(digitalizador, cantidad: "");
            CargarLote(digitalizador, farmacia: "9999");
            Sql("INSERT INTO lotes (cod_conv, nro_pre, nro_lote, cod_plan, dir_zip, terminado) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", "93", "555", "1", "30", "a.zip", DateTime.Now);
            CargarLote(digitalizador);
            Assert.Equal(new[] { "Complete todos los datos del lote", "La farmacia no existe", "El lote ya fue digitalizado" }, Mensajes);
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM lotes"));
            Assert.False(File.Exists(ConfigXml));
            Assert.False(digitalizador.btnEscanear.Enabled);
        }
    }
}
