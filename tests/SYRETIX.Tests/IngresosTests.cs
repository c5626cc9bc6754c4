/*
 * Tests the Ingresos form, which records a money income. Preparar lays a fresh folder with the
 * local tables and points both hosts at the Arnes.Servidor port. Registrar fills the form, presses
 * Button1 and disposes it inside Arnes.Operar, which collects every message shown. A saved income
 * is checked in the server's ingresos and whatsapp tables and in the receipt PDF. A rejected one
 * is checked by an unchanged row count, the value the amount box is left with and the message
 * list.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    public class IngresosTests
    {
        /// <summary>A fresh folder with the local tables of ecvlocal.sql and the server stand-in (also the messaging gateway).</summary>
        internal static void Preparar()
        {
            // Reads Arnes.Servidor only for its side effect, before the host below is built from
            // Arnes.Puerto.
            _ = Arnes.Servidor;
            Arnes.CarpetaNueva();
            Global._host = Global._host_serv = "127.0.0.1:" + Arnes.Puerto;
            Global.conexion.Close();
            Global.conexion.Open();
            Global.ubicacion = "901";
            Global.version = "0002";
            Global.USUARIO_SIST = "ADMINISTRADOR";
            Global.NUM_caja = "1";
            Global.SIMB_ = "Gs";
            // The local tables, as Principal.CrearDatosDistr lays them from ecvlocal.sql.
            string bin = Path.GetDirectoryName(new Uri(typeof(IngresosTests).Assembly.CodeBase).LocalPath);
            // <NNN> becomes the location 901, so the table names carry that number; the script is
            // split on each ';' and blank pieces, such as the one after the last ';', are skipped.
            foreach (string orden in File.ReadAllText(Path.Combine(bin, "ecvlocal.sql")).Replace("<NNN>", Global.ubicacion).Split(';'))
                if (orden.Trim() != "") new System.Data.SQLite.SQLiteCommand(orden, Global.conexion).ExecuteNonQuery();
        }

        /// <summary>The PDF last written in the current folder (\DOC_PDF\... are file names here), as text.</summary>
        internal static string UltimoPdf()
        {
            // Picks the newest *.pdf by write time; Last throws if the folder holds none.
            string pdf = new DirectoryInfo(Environment.CurrentDirectory).GetFiles("*.pdf").OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
            // pdftotext reads a copy with a fixed name, so the command line needs no quoting, and
            // "-" sends the text to standard output.
            File.Copy(pdf, "leido.tmp", true);
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout leido.tmp -") { UseShellExecute = false, RedirectStandardOutput = true });
            string texto = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texto;
        }

        /// <summary>
        /// A count on the server, so each test compares against the count it saw before instead of
        /// a fixed number.
        /// </summary>
        static long Ingresos() => (long)Arnes.Servidor.Valor("SELECT COUNT(*) FROM ingresos");

        /// <summary>
        /// Fills the required fields with valid values, then llenar overrides what a case tests
        /// before Button1_Click runs; despues sees the form after the click and before Dispose.
        /// </summary>
        static Arnes Registrar(Action<Ingresos> llenar, Action<Ingresos> despues = null)
        {
            Arnes arnes = new Arnes();
            arnes.Operar(() =>
            {
                Ingresos f = new Ingresos();
                f.Show();
                f.Concepto_box.Text = "pago de cuota";
                f.Nombre_box.Text = "Juan Pérez";
                f.Monto_box.Text = "150000";
                // The other three amount boxes start at 0, so only the box a case changes can
                // break the rules.
                f.Monto_box2.Text = f.Monto_box3.Text = f.Monto_box4.Text = "0";
                llenar(f);
                Arnes.Llamar(f, "Button1_Click", f.Button1, EventArgs.Empty);
                despues?.Invoke(f);
                f.Dispose();
            });
            return arnes;
        }

        [Fact]
        public void UnIngresoSeGuardaAvisaPorWhatsAppYDaElReciboConElMontoEnLetras()
        {
            Preparar();
            // The receipt loads arial.ttf from the working folder; iniciar.sh lays DejaVu's there.
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "arial.ttf");
            long antes = Ingresos();
            // With caja chica checked, the saved row gets caja 1 from Global.NUM_caja and tipo 0.
            Arnes arnes = Registrar(f => ((RadioButton)Arnes.Campo(f, "ChecCajaChica")).Checked = true);

            Assert.Equal(new[] { "Ingreso registrado correctamente." }, arnes.Mensajes);
            Assert.Equal(antes + 1, Ingresos());
            // Concept and name are stored upper-cased; Filas joins the selected fields with ▲ in
            // select order.
            Assert.Equal("1▲ADMINISTRADOR▲PAGO DE CUOTA▲150000▲JUAN PÉREZ▲0▲0▲0▲0", Arnes.Servidor.Filas(
                "SELECT caja, usuario, concepto, monto, nombre, tipo, monto2, monto3, monto4 FROM ingresos ORDER BY id DESC LIMIT 1"));
            // The latest whatsapp row on the server names the income and the caja chica option.
            Assert.Contains("*INGRESO DE DINERO* _(Caja chica)_.", (string)Arnes.Servidor.Valor("SELECT mensaje FROM whatsapp ORDER BY id DESC LIMIT 1"));

            string recibo = UltimoPdf();
            Assert.Contains("RECIBO DE DINERO", recibo);
            Assert.Contains("Recibí de JUAN PÉREZ", recibo);
            Assert.Contains("En concepto de PAGO DE CUOTA.", recibo);
            // The amount 150000 is spelled out after Global.SIMB_.
            Assert.Contains("La cantidad de Gs CIENTO CINCUENTA MIL.-", recibo);

            // The concept and the name are offered again the next time.
            new Arnes().Operar(() =>
            {
                // A second form opened afterwards lists the saved concept and name among its
                // choices.
                Ingresos f = new Ingresos();
                f.Show();
                Assert.Contains("PAGO DE CUOTA", f.Concepto_box.Items.Cast<string>());
                Assert.Contains("JUAN PÉREZ", f.Nombre_box.Items.Cast<string>());
                f.Dispose();
            });
        }

        /// <summary>
        /// Three rejected cases, none of which adds a row. A contable entry with 5 in Monto_box2
        /// leaves that box empty and says contable entries use the main currency. Caja chica with
        /// an empty Monto_box3 sets the box to 0 and shows no message. With neither option checked,
        /// the message asks for one and the box keeps its 0.
        /// </summary>
        [Theory]
        [InlineData("contable", "Monto_box2", "5", "", "El registro contable debe ser en moneda principal.")]
        [InlineData("caja", "Monto_box3", "", "0", null)]
        [InlineData("ninguna", "Monto_box2", "0", "0", "Seleccione un opción: ''Caja Chica o Registro Contable''")]
        public void NoSeGuardaUnIngresoQueLasReglasRechazan(string opcion, string caja, string monto, string queda, string mensaje)
        {
            Preparar();
            long antes = Ingresos();
            // Holds the amount box's text after the click, to see what the form left in it.
            string despues = null;
            Arnes arnes = Registrar(f =>
            {
                // "ninguna" leaves both radio buttons unchecked.
                if (opcion != "ninguna")
                    ((RadioButton)Arnes.Campo(f, opcion == "caja" ? "ChecCajaChica" : "ChecContable")).Checked = true;
                ((TextBox)Arnes.Campo(f, caja)).Text = monto;
            }, f => despues = ((TextBox)Arnes.Campo(f, caja)).Text);
            Assert.Equal(antes, Ingresos());
            Assert.Equal(queda, despues);
            Assert.Equal(mensaje == null ? new string[0] : new[] { mensaje }, arnes.Mensajes);
        }
    }
}
