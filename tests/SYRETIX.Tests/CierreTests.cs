/*
 * Drives the cash-closing form and the sales-report form end to end against the shared test
 * server. Sales and petty-cash entries are created by calling the server's private request
 * handlers by reflection. The forms are then opened on a UI thread through Arnes.Operar, and the
 * PDF they write is read back with pdftotext. Each test instance gets a new current folder, a
 * unique cashier name and its own viewer log, and sets the static Global values the forms read, so
 * the constructor must run before any form is built. Amounts are checked as formatted under es-PY
 * with '.' decimals and ',' groups.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    /// <summary>The cash closing (Cierre, menu Boton5) and the sales reports (Rep_ventas, menu Boton6).</summary>
    public class CierreTests
    {
        /// <summary>
        /// Arnes creates the server once per process, so every test and class works on the same
        /// database and tells its rows apart by user name.
        /// </summary>
        static Servidor.Servidor Servidor => Arnes.Servidor;
        readonly Arnes arnes = new Arnes();
        /// <summary>
        /// A random six-character suffix makes the cashier unique per test, so server queries
        /// filtered by usuario see only this test's sales, entries and shift.
        /// </summary>
        readonly string usuario = "CAJA" + Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// The forms write here, through the NORSARIA_VISOR variable, when asked to show a
        /// document; the tests check that its text ends with the PDF's name.
        /// </summary>
        readonly string visor = Path.Combine(Path.GetTempPath(), "visor-" + Guid.NewGuid() + ".log");

        public CierreTests()
        {
            // Must come first: it switches the current folder, and Pdf later looks for the written
            // documents in that folder.
            Arnes.CarpetaNueva();
            // Reopened only after CarpetaNueva has made the new folder current.
            Global.conexion.Close();
            Global.conexion.Open();
            Environment.SetEnvironmentVariable("NORSARIA_VISOR", visor);
            Global._host = Global._host_serv = "127.0.0.1:" + Arnes.Puerto;
            Global.USUARIO_SIST = usuario;
            Global.NUM_caja = "1";
            Global.version = "2";
            Global.SIMB_ = "Gs.";
            // These symbols head the four total columns of the closing, as in "Total Gs. Total US$
            // Total R$ Total $".
            Global.simboloMoneda2 = "US$"; Global.simboloMoneda3 = "R$"; Global.simboloMoneda4 = "$";
            Global.denominacion1 = "GUARANÍES"; Global.denominacion2 = "DÓLARES"; Global.denominacion3 = "REALES"; Global.denominacion4 = "PESOS";
            Global.ColorSistema = Color.Navy;
            // INSERT OR REPLACE puts both products back at fixed ids with stock 50 on every run,
            // whatever earlier tests did; their sale prices (12,000 and 6,500) are the basis of
            // every total below.
            Servidor.Ejecutar(@"INSERT OR REPLACE INTO productos (id, descripcion, codigo, compra, venta1, stock) VALUES
                (9101, 'YERBA 500G', '7770001', 9000, 12000, 50), (9102, 'AZUCAR 1KG', '7770002', 5000, 6500, 50)");
        }

        /// <summary>
        /// Culture is per thread, so this runs inside each Operar action on the UI thread; with ','
        /// as group separator 43500 is shown as 43,500.
        /// </summary>
        static void Cultura()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-PY");
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ",";
        }

        /// <summary>
        /// Calls a private instance method of the server that takes one string[]; wrapping nu in
        /// new object[] passes the whole array as that single argument, and the method's string
        /// reply is returned.
        /// </summary>
        static string Llamar(string metodo, params string[] nu) => (string)typeof(Servidor.Servidor).GetMethod(metodo,
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Servidor, new object[] { nu });

        /// <summary>A sale as the sales screen makes it: lines into the user's open list, then registered.</summary>
        void Vender(string fecha, string condicion, string numero, params (string codigo, string cantidad, string precio)[] lineas)
        {
            // Each line first goes into the user's temporary list, registrar_venta turns that list
            // into one sale, and borrar_temporal empties it so the next Vender starts from
            // nothing.
            foreach (var l in lineas) Llamar("temporal_update_o_insert", l.codigo, l.cantidad, usuario, l.precio);
            // The hour is fixed at 10:00:00, which the report rows later show; numero is used both
            // as the document number and inside the client name "CLIENTE " + numero.
            Llamar("registrar_venta", usuario, fecha, "10:00:00", "CLIENTE " + numero, "44444401-7", "", numero, condicion, "1", "0", "0", "NINGUNO", "", "0", "0", "TICKET");
            Llamar("borrar_temporal", usuario);
        }

        static string Pdf(string patron)
        {
            // Single throws unless exactly one file in the current folder ends with the pattern,
            // so a missing or doubled document fails the test.
            string archivo = Directory.GetFiles(".", "*" + patron).Single();
            // With '-' as output, pdftotext writes to stdout, which is read to the end before
            // WaitForExit so the child cannot block on a full pipe.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + archivo + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string texto = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Runs of spaces and newlines collapse to single spaces, so a row can be matched as
            // "24,000 0 0 0 Venta ..." whatever the column widths or line breaks.
            return string.Join(" ", texto.Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Fills the four declared amounts and calls the chosen handler directly with a null
        /// sender; the form is returned so callers can tell by IsDisposed whether the closing went
        /// through.
        /// </summary>
        Cierre Procesar(string d1, string d2, string d3, string d4, string manejador = "button1_Click")
        {
            Cierre c = null;
            arnes.Operar(() =>
            {
                Cultura();
                c = new Cierre();
                c.Show();
                string[] montos = { d1, d2, d3, d4 };
                // The first field has no digit: i = 0 gives Mon_declarado, i = 2 gives
                // Mon3_declarado.
                foreach (int i in new[] { 0, 1, 2, 3 }) ((TextBox)Arnes.Campo(c, "Mon" + (i == 0 ? "" : (i + 1).ToString()) + "_declarado")).Text = montos[i];
                Arnes.Llamar(c, manejador, null, EventArgs.Empty);
                // Lets messages queued by the handler be processed before the action returns and
                // Operar stops watching for message boxes.
                Application.DoEvents();
            });
            return c;
        }

        [Fact]
        public void ElCierreTrasDosVentasYUnIngresoMuestraLosTotalesYLaDiferenciaYCierraElTurno()
        {
            string hoy = DateTime.Now.ToString("yyyy-MM-dd");
            // Shift sales: 2 × 12,000 = 24,000 and 3 × 6,500 = 19,500, together 43,500.
            Vender(hoy, "CONTADO", "001-001-0000001", ("7770001", "2", "12000"));
            Vender(hoy, "CONTADO", "001-001-0000002", ("7770002", "3", "6500"));
            // A petty-cash entry of 20,000 Gs., so the system's Gs. total becomes 43,500 + 20,000
            // = 63,500.
            Llamar("ingresar", "1", usuario, "CAMBIO INICIAL", "20000", "DUEÑO", "R-1", "0", "10", "0", "0", "CAMBIO INICIAL");

            // Declares 80,000 Gs. and 10 US$: the Gs. difference is 80,000 − 63,500 = 16,500 and
            // the US$ difference 10 − 10 = 0.
            Cierre c = Procesar("80000", "10", "0", "0");

            // A successful closing shows no message box and closes its own form.
            Assert.Empty(arnes.Mensajes);
            Assert.True(c.IsDisposed);
            string pdf = Pdf("_CAJA_CHICA.pdf");
            Assert.Contains("OPERADOR " + usuario + ", Caja 1", pdf);
            Assert.Contains("24,000 0 0 0 Venta TICKET 001-001-0000001", pdf);
            Assert.Contains("19,500 0 0 0 Venta TICKET 001-001-0000002", pdf);
            Assert.Contains("20,000 0 0 0 CAMBIO INICIAL", pdf);
            Assert.Contains("43,500 0 0 0 VENTAS EN TURNO", pdf);
            Assert.Contains("Total Gs. Total US$ Total R$ Total $ 63,500 10 0 0", pdf);
            Assert.Contains("Según sistema: 63,500 Según sistema: 10", pdf);
            Assert.Contains("Declarado: 80,000 Declarado: 10", pdf);
            Assert.Contains("Diferencia: 16,500 Diferencia: 0", pdf);
            Assert.EndsWith("_CAJA_CHICA.pdf", File.ReadAllText(visor).Trim());
            // The shift is closed: the next closing starts from nothing.
            Assert.Equal("0▲0▲0▲0▲0", Llamar("cierre", usuario));
        }

        [Fact]
        public void UnTurnoSinCajaChicaMuestraSusVentas()
        {
            // One sale of 12,000 and no petty-cash entry; declared exactly, the closing still
            // lists the sale and shows no difference.
            Vender(DateTime.Now.ToString("yyyy-MM-dd"), "CONTADO", "001-001-0000009", ("7770001", "1", "12000"));
            Procesar("12000", "0", "0", "0");
            string pdf = Pdf("_CAJA_CHICA.pdf");
            Assert.Contains("12,000 0 0 0 VENTAS EN TURNO", pdf);
            Assert.Contains("Diferencia: 0", pdf);
        }

        [Theory]
        [InlineData("abc", "10", "0", "0", "button1_Click")]
        [InlineData("500", "10", "0", "", "button1_Click")]
        [InlineData("500", "10", "0", "", "Declarado_por_Lb_Click")]
        public void UnMontoDeclaradoVacioOQueNoEsNumeroNoProcesa(string d1, string d2, string d3, string d4, string manejador)
        {
            // A non-numeric first amount or an empty fourth one must stop both the process button
            // and the declared-by-label handler before anything is written.
            Cierre c = Procesar(d1, d2, d3, d4, manejador);
            Assert.False(c.IsDisposed);
            // No PDF in the folder and no viewer log show that nothing was produced, while the
            // form stays open.
            Assert.Empty(Directory.GetFiles(".", "*.pdf"));
            Assert.False(File.Exists(visor));
        }

        /// <summary>
        /// The movements, the petty-cash entries, then the closing of the shift fail on the server: each time
        /// the error shows, the form stays open, and the next try writes the file of the same minute again.
        /// </summary>
        [Fact]
        public void TrasUnErrorDelServidorElCierreSeRepite()
        {
            Vender(DateTime.Now.ToString("yyyy-MM-dd"), "CONTADO", "001-001-0000010", ("7770001", "1", "12000"));
            // Each pair breaks one thing the closing needs (the divisas or ingresos table, or an
            // insert into cierres_turno) and then restores it; the repair runs in finally so a
            // failed assertion never leaves the shared server broken for later tests.
            foreach (var (falla, arreglo) in new[] {
                ("ALTER TABLE divisas RENAME TO divisas_", "ALTER TABLE divisas_ RENAME TO divisas"),
                ("ALTER TABLE ingresos RENAME TO ingresos_", "ALTER TABLE ingresos_ RENAME TO ingresos"),
                ("CREATE TRIGGER sin_cierre BEFORE INSERT ON cierres_turno BEGIN SELECT RAISE(ABORT, 'sin cierre'); END", "DROP TRIGGER sin_cierre") })
            {
                Servidor.Ejecutar(falla);
                // While the server is broken the closing must not go through, so the form stays
                // open.
                try { Assert.False(Procesar("12000", "0", "0", "0").IsDisposed); }
                finally { Servidor.Ejecutar(arreglo); }
            }
            // One "Fatal error" box per broken step, three in all, each answered by Arnes with its
            // first button.
            Assert.Equal(3, arnes.Mensajes.Count(m => m.Contains("Fatal error")));
            // With every table restored, the same declared amounts close the shift, and the
            // server's cierre then reports only zeros.
            Assert.True(Procesar("12000", "0", "0", "0").IsDisposed);
            Assert.Equal("0▲0▲0▲0▲0", Llamar("cierre", usuario));
        }

        /// <summary>
        /// Sets the range and operator, lets opcion pick the report kind, runs the named button
        /// handler and disposes the form, all on the UI thread.
        /// </summary>
        Rep_ventas Reporte(string desde, string hasta, string operador, Action<Rep_ventas> opcion, string boton)
        {
            Rep_ventas r = null;
            arnes.Operar(() =>
            {
                Cultura();
                r = new Rep_ventas();
                r.Show();
                r.Desde.Value = DateTime.Parse(desde); r.Hasta.Value = DateTime.Parse(hasta);
                r.Operador.Text = operador;
                opcion(r);
                Arnes.Llamar(r, boton, null, EventArgs.Empty);
                r.Dispose();
            });
            return r;
        }

        [Fact]
        public void ElReporteDeVentasListaSoloLasVentasDelRangoYDelOperador()
        {
            // The dates straddle March 2019: A-1 on 28 February and A-5 on 1 April fall outside,
            // while A-2 on the 1st and A-4 on the 31st show that both ends of the range are
            // included.
            Vender("2019-02-28", "CONTADO", "A-1", ("7770001", "1", "12000"));
            Vender("2019-03-01", "CONTADO", "A-2", ("7770001", "2", "12000"));
            Vender("2019-03-20", "CREDITO", "A-3", ("7770002", "1", "6500"));
            Vender("2019-03-31", "CONTADO", "A-4", ("7770002", "2", "6500"));
            Vender("2019-04-01", "CONTADO", "A-5", ("7770002", "5", "6500"));

            Reporte("2019-03-01", "2019-03-31", usuario, r => r.Ambos.Checked = true, "Generar_Click");
            string pdf = Pdf("REPORTE.pdf");
            Assert.Contains("REPORTE de Ventas Contado y Crédito, desde el 01-03-2019, hasta el 31-03-2019 Ventas hechas por " + usuario, pdf);
            // With both conditions: A-2 24,000 + A-3 6,500 + A-4 13,000 = 43,500.
            Assert.Contains("Total Gs. 43,500", pdf);
            Assert.Contains("01-03-2019 10:00:00 1 TICKET A-2 CLIENTE A-2 24,000 " + usuario, pdf);
            Assert.Contains("20-03-2019 10:00:00 1 TICKET A-3 CLIENTE A-3 6,500 " + usuario, pdf);
            Assert.Contains("31-03-2019 10:00:00 1 TICKET A-4 CLIENTE A-4 13,000 " + usuario, pdf);
            Assert.DoesNotContain("A-1", pdf);
            Assert.DoesNotContain("A-5", pdf);
            // The report is also stored on the server as a whatsapp row whose text carries the
            // total between asterisks.
            Assert.Contains("*Total Gs. 43,500*", (string)Servidor.Valor("SELECT mensaje FROM whatsapp ORDER BY id DESC LIMIT 1"));
            Assert.EndsWith("REPORTE.pdf", File.ReadAllText(visor).Trim());

            // Cash only; and a range with no sales gives an empty list with a zero total.
            Reporte("2019-03-01", "2019-03-31", usuario, r => r.Contado.Checked = true, "Generar_Click");
            pdf = Pdf("REPORTE.pdf");
            // Cash only drops the credit sale A-3: 24,000 + 13,000 = 37,000.
            Assert.Contains("Total Gs. 37,000", pdf);
            Assert.DoesNotContain("A-3", pdf);
            // This user has no sale in January 2018, so the list is empty and the total is 0.
            Reporte("2018-01-01", "2018-01-31", usuario, r => r.Ambos.Checked = true, "Generar_Click");
            pdf = Pdf("REPORTE.pdf");
            Assert.Contains("Total Gs. 0", pdf);
            Assert.DoesNotContain("TICKET", pdf);
        }

        [Fact]
        public void ElReporteDeVentasPorProductoSumaPorProducto()
        {
            // June 2018 gives YERBA 2 + 1 = 3 units and AZUCAR 1, from cash and credit sales
            // alike; B-3 in July is left out.
            Vender("2018-06-10", "CONTADO", "B-1", ("7770001", "2", "12000"), ("7770002", "1", "6500"));
            Vender("2018-06-11", "CREDITO", "B-2", ("7770001", "1", "12000"));
            Vender("2018-07-01", "CONTADO", "B-3", ("7770002", "9", "6500"));

            Reporte("2018-06-01", "2018-06-30", "", r => { }, "Por_producto_Click");
            string pdf = Pdf("REPORTE.pdf");
            // AZUCAR: cost 5,000, sale 6,500, margin 1,500, and 1,500 / 5,000 = 30%, so the
            // percentage is taken on the purchase value.
            Assert.Contains("7770002 1 AZUCAR 1KG 5,000 6,500 30% 1,500", pdf);
            // YERBA: cost 3 × 9,000 = 27,000, sale 3 × 12,000 = 36,000, margin 9,000, which is
            // 33.33% of 27,000.
            Assert.Contains("7770001 3 YERBA 500G 27,000 36,000 33.33% 9,000", pdf);
            // Totals: sale 36,000 + 6,500 = 42,500, cost 27,000 + 5,000 = 32,000, margin 10,500.
            Assert.Contains("Valor Venta Gs. 42,500 Valor Compra Gs. 32,000 Total Margen Gs. 10,500", pdf);
            // The stored message puts the label between asterisks and the amount on the next line;
            // this text is compared as stored, not collapsed like the PDF.
            Assert.Contains("*Valor Venta*\nGs. 42,500", (string)Servidor.Valor("SELECT mensaje FROM whatsapp ORDER BY id DESC LIMIT 1"));
        }
    }
}
