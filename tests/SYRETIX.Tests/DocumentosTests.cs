/*
 * Exercises the sales screen from adding items to the printed result. Each test opens Ventas
 * through the main form's menu handler on a UI thread, drives its controls and private handlers by
 * reflection, and then checks the documents, the server rows and the local CONFIG912 counter.
 * Documents are found through the viewer log the forms write to (NORSARIA_VISOR) and turned to
 * text with pdftotext, while ticket output is read from the path LPT1:, the configured ticket
 * port. The constructor builds the local 912 tables, starts the invoice counter at 5 and sets
 * every Global option the screen reads. Dialogs the screen opens (invoice number, deed data,
 * pagaré) are filled in by the responder given to Abrir.
 */
using System;
using System.Data.SQLite;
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
    /// <summary>The sales documents: invoices in each format, the quote, the pagaré, returns, sales on hold and online orders.</summary>
    public class DocumentosTests : IDisposable
    {
        static Servidor.Servidor Servidor => Arnes.Servidor;
        /// <summary>
        /// Reads a private control field of the sales form by name; if no field has that name,
        /// GetValue is called on null and the test fails there.
        /// </summary>
        static Control Elemento(Ventas v, string nombre) => (Control)Arnes.Campo(v, nombre);
        /// <summary>
        /// Setting Checked raises the box's CheckedChanged as a user's tick would.
        /// </summary>
        static void Tildar(Ventas v, string casilla) => ((CheckBox)Elemento(v, casilla)).Checked = true;
        readonly Arnes arnes = new Arnes();
        /// <summary>
        /// A unique user per test keeps this test's temporary list and sales apart on the shared
        /// server.
        /// </summary>
        readonly string usuario = "DOC" + Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// Set in the constructor once the new current folder exists, so each test's log lies
        /// beside its documents.
        /// </summary>
        readonly string visor;

        public DocumentosTests()
        {
            Arnes.CarpetaNueva();
            // The forms add one document path per line to this file.
            visor = Path.GetFullPath("visor.log");
            Environment.SetEnvironmentVariable("NORSARIA_VISOR", visor);
            Global.conexion.Close();
            Global.conexion.Open();
            Global.ubicacion = Global.NUM_caja = "912";
            // The local schema script has <NNN> for the station number, here 912; statements are
            // split on ';', blank ones skipped, and a SQLiteException from any one is ignored so
            // the rest still run.
            foreach (string orden in File.ReadAllText(Path.Combine(Arnes.Instalacion, "ecvlocal.sql")).Replace("<NNN>", "912").Split(';'))
                if (orden.Trim() != "") try { new SQLiteCommand(orden, Global.conexion).ExecuteNonQuery(); } catch (SQLiteException) { }
            // The invoice counter starts at 5, which gives the first number 001-912-0000005 in
            // these tests.
            new SQLiteCommand("INSERT INTO CONFIG912 (NUM_FACT) VALUES (5)", Global.conexion).ExecuteNonQuery();
            // The fonts and the quote's logo the documents load from the install folder.
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "arial.ttf");
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSansMono.ttf", "lucon.ttf");
            // A blank 40×20 PNG is enough, since no test checks the logo.
            using (Bitmap logo = new Bitmap(40, 20)) logo.Save("logo_presu.png", System.Drawing.Imaging.ImageFormat.Png);
            Global._host = "127.0.0.1:" + Arnes.Puerto;
            Global.USUARIO_SIST = usuario;
            Global.version = "2"; Global.num_esta = "1"; Global.Puerto_Ticket = "LPT1"; Global.SIMB_ = "Gs.";
            // Every option flag is zeroed so no test inherits printing or other behaviour from an
            // earlier one.
            Global.autoimp = 0; Global.Imp58mm = 0; Global.BlocNota = 0; Global.EnviarWhVentas = 0; Global.ConVendedor = 0; Global.Lv = 0;
            Global.cobra_o_no = 0; Global.esperaImprime = 0; Global.FacturarSiempre = 0; Global.NomClienteObli = 0; Global.CONTADOR_F = 1; Global.no_imp_ticket = 0;
            Global.espera = 0; Global.venta_enLinea = 0; Global.Num_Pedido = ""; Global.FACTURA_TIPO = "";
            Global.Presupuestar = Global.Facturar = Global.FCredito = Global.CPagare = false;
            Global.mJE_ = "GRACIAS POR SU COMPRA"; Global.ColorSistema = Color.Navy; Global.operacion2 = "Dividir"; Global.valorMoneda2 = 7000;
            Global.Razon_EMPRESA = "ALMACEN SOSA"; Global.Ruc_EMPRESA = "1234567-8"; Global.Cel_DeuP = ""; Global.Text_Pagare = "";
            // Three products with VAT 10%, 0% and 5% and stocks 20, 10 and 8; INSERT OR REPLACE
            // restores them on every run.
            Servidor.Ejecutar(@"INSERT OR REPLACE INTO productos (id, descripcion, codigo, compra, venta1, stock, iva) VALUES
                (9101, 'YERBA MATE 500G', '0000101', 5000, 7500, 20, 10), (9102, 'LIBRO ESCOLAR', '0000102', 9000, 12000, 10, 0),
                (9103, 'ACEITE 1L', '0000103', 10000, 14000, 8, 5)");
            // Client 78 is what both the RUC 4567890-1 and the name search "ferreteria g" lead to.
            Servidor.Ejecutar("INSERT OR REPLACE INTO clientes (id, nombre, ruc, direccion, telefono) VALUES (78, 'FERRETERIA GOMEZ', '4567890-1', 'LUQUE', '0982111222')");
        }

        /// <summary>The options these tests turn on go back off for the other classes.</summary>
        public void Dispose()
        {
            // Global is static and shared with the other test classes; xUnit calls Dispose after
            // each test, so these options never leak past it.
            Global.Lv = Global.esperaImprime = Global.autoimp = 0;
            Global.FACTURA_TIPO = "";
        }

        /// <summary>Runs accion with the sales screen open, as Boton4 opens it.</summary>
        void Abrir(Action<Ventas> accion, Action<Form> responder = null)
        {
            arnes.Operar(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-PY");
                Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
                Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ",";
                // The main form's own menu handler opens Ventas, and the first open Ventas is then
                // taken as the screen under test.
                new Principal().Boton4_Click(null, null);
                Ventas v = Application.OpenForms.OfType<Ventas>().First();
                Application.DoEvents();
                // The screen is closed and disposed even when accion throws, so no Ventas is left
                // open for the next test's First() to pick up.
                try { accion(v); } finally { v.Close(); v.Dispose(); }
            }, responder);
        }

        static void Listar(Ventas v, string codigo, string cantidad)
        {
            // The quantity is set before the code; the list button then adds that quantity of the
            // product.
            Elemento(v, "TextBox4").Text = cantidad;
            Elemento(v, "TextBox1").Text = codigo;
            Arnes.Llamar(v, "Listar_Click", Elemento(v, "Listar"), EventArgs.Empty);
        }

        /// <summary>Types part of the client's name and picks him from the client list (DataG3), which gives his id (a credit sale needs it).</summary>
        static void ElegirCliente(Ventas v)
        {
            // The same Listar_Click adds products in Listar; with focus in the name box the tests
            // use it to search clients.
            Elemento(v, "RAZON_TBox").Focus();
            Elemento(v, "RAZON_TBox").Text = "ferreteria g";
            Arnes.Llamar(v, "Listar_Click", Elemento(v, "Listar"), EventArgs.Empty);
        }

        static void Cobrar(Ventas v, string entrega)
        {
            // The amount handed over; button1_Click then charges the sale.
            Elemento(v, "Entrega_text").Text = entrega;
            Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
        }

        /// <summary>The text of each document the viewer was asked to open, in order.</summary>
        string[] Documentos() => File.Exists(visor) ? File.ReadAllLines(visor).Select(pdf =>
        {
            // Each log line is one PDF path; the text keeps its layout spaces, so tests match
            // columns with " +" patterns, and no log at all gives an empty array.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string texto = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texto;
        }).ToArray() : new string[0];

        string Venta(string sql) => Servidor.Filas(sql, usuario);

        [Fact]
        public void FacturaA4DobleConClienteItemsTotalesYMontoEnLetras()
        {
            Global.FACTURA_TIPO = "A4 Doble, 16 items, Ori. - Dup.";
            Abrir(v =>
            {
                // YERBA 2 × 7,500 = 15,000 at 10% VAT and LIBRO 12,000 exempt, total 27,000, paid
                // with 30,000.
                Listar(v, "101", "2");
                Listar(v, "102", "1");
                // The RUC alone brings the client's name and address onto the invoice.
                Elemento(v, "RUC_TBox").Text = "4567890-1";
                Tildar(v, "checFacturar");
                Cobrar(v, "30000");
            });
            string pdf = Documentos().Single();
            // The number appears once per copy, original and duplicate.
            Assert.Equal(2, pdf.Split(new[] { "N° 001-912-0000005" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Razón Social: FERRETERIA GOMEZ", pdf);
            Assert.Contains("RUC: 4567890-1", pdf);
            Assert.Contains("Dirección: LUQUE", pdf);
            Assert.Contains("Contado |X|", pdf);
            Assert.Matches(@"2 +YERBA MATE 500G +7,500 +15,000", pdf);
            Assert.Matches(@"1 +LIBRO ESCOLAR +12,000 +12,000", pdf);
            // Subtotals by column: exempt 12,000, 5% 0, 10% 15,000.
            Assert.Matches(@"SUBTOTALES: +12,000 +0 +15,000", pdf);
            Assert.Matches("TOTAL A PAGAR: Gs. 27,000 +Son Gs. VEINTISIETE MIL", pdf);
            // VAT inside 15,000 at 10% is 15,000 / 11 = 1,363.6, shown rounded to 1,364.
            Assert.Contains("IVA 10%: 1,364", pdf);
            Assert.Contains("ORIGINAL: CLIENTE", pdf);
            Assert.Contains("DUPLICADO: ARCHIVO TRIBUTARIO", pdf);
            Assert.Equal("001-912-0000005▲FACTURA▲27000▲FERRETERIA GOMEZ", Venta("SELECT num_fact, comprobante, total, cliente FROM ventas WHERE usuario=@p0"));
            // Stock drops from 20 to 18 and from 10 to 9.
            Assert.Equal("18↔9", Servidor.Filas("SELECT stock FROM productos WHERE id IN (9101, 9102) ORDER BY id"));
            // One invoice moves the local counter from 5 to 6; SQLite returns the value as a long.
            Assert.Equal(6L, new SQLiteCommand("SELECT NUM_FACT FROM CONFIG912", Global.conexion).ExecuteScalar());
            // The temporary list is empty once the sale is registered.
            Assert.Equal("0", Venta("SELECT COUNT(*) FROM temporal WHERE usuario=@p0"));
        }

        [Theory]
        [InlineData("A4 Doble, 16 items, Ori. - Dup.", 16)]
        [InlineData("A4 Doble, 12 items, Ori. - Dup.", 12)]
        public void UnaVentaDeMasItemsQueElFormularioSeFacturaEnVariasHojas(string formato, int limite)
        {
            Global.FACTURA_TIPO = formato;
            // limite + 1 lines, one more than the format holds, go straight into the server's
            // temporary list, all the same product at 1,000.
            for (int i = 0; i < limite + 1; i++)
                Servidor.Ejecutar("INSERT INTO temporal (usuario, codigo, descripcion, cantidad, precio, iva) VALUES (@p0, '0000101', @p1, 1, 1000, 10)", usuario, "ITEM " + (i + 1));
            Abrir(v =>
            {
                Elemento(v, "RAZON_TBox").Text = "JUAN PEREZ";
                ((CheckBox)Elemento(v, "NO_buscar")).Checked = true;
                Elemento(v, "RUC_TBox").Text = "123456";
                Tildar(v, "checFacturar");
                Cobrar(v, "50000");
            });
            string[] pdf = Documentos();
            // The overflow makes a second invoice: with limite 16 the first holds ITEM 1 to 16 for
            // 16,000 and the second ITEM 17 alone for 1,000, numbered 0000006.
            Assert.Equal(2, pdf.Length);
            Assert.Contains("ITEM " + limite + " ", pdf[0]);
            Assert.DoesNotContain("ITEM " + (limite + 1), pdf[0]);
            Assert.Matches("TOTAL A PAGAR: Gs. 1,000 +Son Gs. MIL", pdf[1]);
            Assert.Contains("N° 001-912-0000006", pdf[1]);
            // Two sales rows, each with its own number, total and item count.
            Assert.Equal("001-912-0000005▲" + limite * 1000 + "▲" + limite + "↔001-912-0000006▲1000▲1",
                Venta("SELECT num_fact, total, (SELECT COUNT(*) FROM ventas_items i WHERE i.id_venta=v.id) FROM ventas v WHERE usuario=@p0 ORDER BY id"));
            // Every unit leaves stock: 20 − 17 = 3 when limite is 16.
            Assert.Equal((19 - limite).ToString(), Servidor.Filas("SELECT stock FROM productos WHERE id=9101"));
        }

        [Fact]
        public void ConElLibroDeVentasLaFacturaLlevaElNumeroEscrito()
        {
            Global.FACTURA_TIPO = "A4 Doble, 16 items, Ori. - Dup.";
            // With Lv on, the invoice number is typed in the FacturaNum dialog, which the
            // responder fills with 120.
            Global.Lv = 1;
            Abrir(v =>
            {
                Listar(v, "101", "1");
                Elemento(v, "RUC_TBox").Text = "4567890-1";
                Tildar(v, "checFacturar");
                Cobrar(v, "10000");
                Cobrar(v, "10000");
            }, f => { if (f is FacturaNum n) { n.Numero.Text = "120"; n.Aceptar_Click(null, EventArgs.Empty); } });
            Assert.Contains("N° 001-912-0000120", Documentos().Single());
            Assert.Equal("001-912-0000120", Venta("SELECT num_fact FROM ventas WHERE usuario=@p0"));
            // The counter then continues from the typed number: 121.
            Assert.Equal(121L, new SQLiteCommand("SELECT NUM_FACT FROM CONFIG912", Global.conexion).ExecuteScalar());
        }

        [Fact]
        public void FacturaDeEscribaniaConLosDatosDeLaEscritura()
        {
            Global.FACTURA_TIPO = "A4 Entero, Escribanía, Orginal";
            Global.Objeto = "";
            // Two discount lines (sold by a negative price), one of them twice.
            Servidor.Ejecutar("INSERT INTO temporal (usuario, codigo, descripcion, cantidad, precio) VALUES (@p0, '2501011200000', 'DESCUENTO', 1, -3000), (@p0, '2501011200010', 'DESCUENTO', 2, -1000)", usuario);
            // The stored name differs from the contributor typed in the deed dialog, so the Razón
            // Social shown comes from the client record.
            Servidor.Ejecutar("UPDATE clientes SET nombre='FERRETERIA GOMEZ S/A' WHERE id=78");
            Abrir(v =>
            {
                // 2 × 12,000 = 24,000, less discounts of 3,000 + 2 × 1,000 = 5,000, gives 19,000.
                Listar(v, "102", "2");
                Elemento(v, "RUC_TBox").Text = "4567890-1";
                Tildar(v, "checFacturar");
                Cobrar(v, "24000");
                Cobrar(v, "24000");
            }, f =>
            {
                if (f is Objeto o)
                {
                    string[] datos = { "COMPRAVENTA DE INMUEBLE", "123", "A", "II", "FERRETERIA GOMEZ" };
                    // The five boxes take object, deed number, protocol, section and contributor,
                    // in that order.
                    for (int n = 0; n < 5; n++) o.cajas[n].Text = datos[n];
                    o.Aceptar_Click(null, EventArgs.Empty);
                }
            });
            string pdf = Documentos().Single();
            Assert.Matches(@"Objeto: *COMPRAVENTA DE INMUEBLE\.-", pdf);
            Assert.Matches(@"Nro\. de Escritura:\s+123 +Protocolo: *A", pdf);
            Assert.Matches(@"Sección: *II +Contribuyente:\s+FERRETERIA GOMEZ", pdf);
            Assert.Contains("Razón Social: FERRETERIA GOMEZ S/A", pdf);
            // The client's name is part of the file's name, and the file stays in the documents' folder.
            Assert.Equal(Environment.CurrentDirectory, Path.GetDirectoryName(File.ReadAllLines(visor).Single()));
            Assert.Matches("LIBRO ESCOLAR +24,000", pdf);
            Assert.Contains("VALOR PARCIAL: Gs. 24,000", pdf);
            Assert.Contains("DESCUENTO: Gs. 5,000", pdf);
            Assert.Matches("TOTAL VENTAS / SERVICIOS: +Gs. 19,000", pdf);
            Assert.Contains("Son Gs. DIECINUEVE MIL---", pdf);
            Assert.Equal("001-912-0000005▲FACTURA▲19000", Venta("SELECT num_fact, comprobante, total FROM ventas WHERE usuario=@p0"));
        }

        [Theory]
        [InlineData("7.5 Para TMU200", 0, "No. INTERNO: 001-912-0000005")]
        [InlineData("A4 Doble, 16 items, Ori. - Dup.", 1, "FACTURA No.:001-912-0000005")]
        public void FacturaEnRolloOTicketFacturaYSuReimpresion(string formato, int autoimp, string numero)
        {
            // A roll format without autoimp and the A4 format with autoimp 1 both send the invoice
            // to the ticket port rather than to a PDF.
            Global.FACTURA_TIPO = formato;
            Global.autoimp = autoimp;
            Abrir(v =>
            {
                Listar(v, "101", "2");
                Listar(v, "102", "1");
                Elemento(v, "RUC_TBox").Text = "4567890-1";
                Tildar(v, "checFacturar");
                Cobrar(v, "30000");
                // Label3_Click prints the last document again, so the number appears twice in
                // LPT1:.
                Arnes.Llamar(v, "Label3_Click", null, EventArgs.Empty);
            });
            string ticket = File.ReadAllText("LPT1:");
            Assert.Equal(2, ticket.Split(new[] { numero }, StringSplitOptions.None).Length - 1);
            Assert.Contains("CLIENTE: FERRETERIA GOMEZ", ticket);
            Assert.Contains("SON Gs. VEINTISIETE MIL", ticket);
            // Change: 30,000 − 27,000 = 3,000.
            Assert.Contains("VUELTO Gs.: 3,000", ticket);
            Assert.Equal("001-912-0000005▲FACTURA▲27000", Venta("SELECT num_fact, comprobante, total FROM ventas WHERE usuario=@p0"));
            Assert.Empty(Documentos());
        }

        [Fact]
        public void PresupuestoConLaCiudadYElTextoGuardadosSinVentaNiStock()
        {
            // The quote's city and closing text are read from presu_config row 1.
            Servidor.Ejecutar("INSERT OR REPLACE INTO presu_config (id, ciudad, texto) VALUES (1, 'San Lorenzo', 'Precios con IVA incluido, válidos por 15 días.')");
            // Two discount lines (sold by a negative price), one of them twice.
            Servidor.Ejecutar("INSERT INTO temporal (usuario, codigo, descripcion, cantidad, precio) VALUES (@p0, '2501011200000', 'DESCUENTO', 1, -3000), (@p0, '2501011200010', 'DESCUENTO', 2, -1000)", usuario);
            Servidor.Ejecutar("UPDATE clientes SET nombre='FERRETERIA GOMEZ S/A' WHERE id=78");
            Abrir(v =>
            {
                Listar(v, "103", "3");
                Elemento(v, "RUC_TBox").Text = "4567890-1";
                // OnClick raises the box's click as a user's would, toggling it to checked.
                Arnes.Llamar(Elemento(v, "checPresu"), "OnClick", EventArgs.Empty);
                // No amount is entered, since a quote charges nothing.
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            });
            string pdf = Documentos().Single();
            Assert.Contains("San Lorenzo, " + DateTime.Now.ToString("dd"), pdf);
            Assert.Contains("Precios con IVA incluido, válidos por 15 días.", pdf);
            Assert.Contains("FERRETERIA GOMEZ S/A", pdf);
            Assert.Contains("PRESUPUESTO N° 1-912-", pdf);
            Assert.Matches(@"3 +ACEITE 1L +14,000 +42,000", pdf);
            Assert.Contains("VALOR PARCIAL: Gs. 42,000", pdf);
            Assert.Contains("DESCUENTO: Gs. 5,000", pdf);
            Assert.Matches("TOTAL VENTAS / SERVICIOS: +Gs. 37,000", pdf);
            Assert.Contains("Son Gs. TREINTA Y SIETE MIL---", pdf);
            // No sale row is made and the temporary list is emptied.
            Assert.Equal("0▲0", Venta("SELECT (SELECT COUNT(*) FROM ventas WHERE usuario=@p0), (SELECT COUNT(*) FROM temporal WHERE usuario=@p0)"));
            // ACEITE stock stays at 8 and the invoice counter at 5.
            Assert.Equal("8", Servidor.Filas("SELECT stock FROM productos WHERE id=9103"));
            Assert.Equal(5L, new SQLiteCommand("SELECT NUM_FACT FROM CONFIG912", Global.conexion).ExecuteScalar());
        }

        [Fact]
        public void UnPresupuestoDeMasLineasQueLaHojaDejaCadaHojaEnSuArchivo()
        {
            // 53 lines of 1,000 are more than one sheet holds; the second file's total of 1,000
            // shows each file totals only its own lines.
            for (int i = 0; i < 53; i++)
                Servidor.Ejecutar("INSERT INTO temporal (usuario, codigo, descripcion, cantidad, precio) VALUES (@p0, '0000101', @p1, 1, 1000)", usuario, "ITEM " + (i + 1));
            Abrir(v =>
            {
                Elemento(v, "RUC_TBox").Text = "4567890-1";
                Arnes.Llamar(Elemento(v, "checPresu"), "OnClick", EventArgs.Empty);
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            });
            string[] pdf = Documentos();
            // One file per sheet, in the order the viewer was asked to open them.
            Assert.Equal(2, pdf.Length);
            Assert.Contains("ITEM 1 ", pdf[0]);
            Assert.DoesNotContain("ITEM 53", pdf[0]);
            Assert.Matches("TOTAL VENTAS / SERVICIOS: +Gs. 1,000", pdf[1]);
        }

        [Fact]
        public void UnErrorDelServidorDetieneElPresupuestoYElSiguienteSaleCompleto()
        {
            Abrir(v =>
            {
                // Renaming temporal_resto while the screen is open makes the first quote fail on
                // the server; the finally restores it before the second attempt.
                Servidor.Ejecutar("ALTER TABLE temporal_resto RENAME TO temporal_resto_");
                try
                {
                    Listar(v, "103", "3");
                    Elemento(v, "RUC_TBox").Text = "4567890-1";
                    Arnes.Llamar(Elemento(v, "checPresu"), "OnClick", EventArgs.Empty);
                    Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
                }
                finally { Servidor.Ejecutar("ALTER TABLE temporal_resto_ RENAME TO temporal_resto"); }
                // The same quote again on the same open screen.
                Listar(v, "103", "3");
                Elemento(v, "RUC_TBox").Text = "4567890-1";
                Arnes.Llamar(Elemento(v, "checPresu"), "OnClick", EventArgs.Empty);
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            });
            // The server error is the only message box, the failed quote left no PDF, and the
            // second one is complete at 3 × 14,000 = 42,000.
            Assert.Contains("Fatal error", Assert.Single(arnes.Mensajes));
            string pdf = Documentos().Single();
            Assert.Matches(@"3 +ACEITE 1L +14,000 +42,000", pdf);
            Assert.Matches("TOTAL VENTAS / SERVICIOS: +Gs. 42,000", pdf);
        }

        [Fact]
        public void VentaACreditoConPagareDelCliente()
        {
            Abrir(v =>
            {
                Listar(v, "101", "2");
                ElegirCliente(v);
                // A credit sale needs the client id from ElegirCliente; checCon_pag makes the sale
                // open the Pagare dialog, where the responder sets co-debtor and 3 instalments.
                Tildar(v, "checCred_o_Cont");
                Tildar(v, "checCon_pag");
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            }, f => { if (f is Pagare p) { p.Codeudor.Text = "ANA GOMEZ"; p.Cuotas.Value = 3; p.Generar_Click(null, EventArgs.Empty); } });
            string pdf = Documentos().Single();
            Assert.Contains("Monto: Gs. 15,000", pdf);
            Assert.Contains("pagaré al Señor/a ALMACEN SOSA", pdf);
            Assert.Contains("(QUINCE MIL)", pdf);
            // With 3 instalments the first is marked 1/3.
            Assert.Contains("1/3", pdf);
            Assert.Matches("FERRETERIA GOMEZ +ANA GOMEZ", pdf);
            Assert.Contains("C.I. N°4567890-1", pdf);
            Assert.Contains("Domicilio: LUQUE", pdf);
            Assert.Equal("CREDITO▲78▲15000", Venta("SELECT condicion, id_cliente, total FROM ventas WHERE usuario=@p0"));
        }

        [Fact]
        public void LasOpcionesTildadasAntesDelUltimoItemSeVenQuitadas()
        {
            string visto = null;
            Abrir(v =>
            {
                // The options are ticked while the list is still empty.
                foreach (string c in new[] { "checFacturar", "checCred_o_Cont", "checCon_pag" }) Tildar(v, c);
                Listar(v, "101", "1");
                visto = string.Join("|", new[] { "checFacturar", "checCred_o_Cont", "checCon_pag" }.Select(c => ((CheckBox)Elemento(v, c)).Checked)) + "|" + Global.Facturar + Global.FCredito + Global.CPagare;
            });
            // Adding the first item cleared all three boxes and left Facturar, FCredito and
            // CPagare false.
            Assert.Equal("False|False|False|FalseFalseFalse", visto);
        }

        [Fact]
        public void UnaDevolucionReponeElStockYQuedaComoVentaNegativa()
        {
            int filas = -1;
            Abrir(v =>
            {
                Listar(v, "101", "2");
                Elemento(v, "RUC_TBox").Text = "4567890-1";
                // The RUC lookup fills the name, and the added text shows that the return keeps
                // whatever is in the box.
                Elemento(v, "RAZON_TBox").Text += " & HIJOS";
                // The confirmation box is answered with its first button by Arnes.
                Arnes.Llamar(v, "Btn_Devolucion_Click", null, EventArgs.Empty);
                filas = ((DataGridView)Elemento(v, "DataG1")).Rows.Count;
            });
            Assert.Equal(new[] { "¿Realmente desea Devolver?" }, arnes.Mensajes);
            Assert.Equal(0, filas);
            // The two units come back: 20 + 2 = 22.
            Assert.Equal("22", Servidor.Filas("SELECT stock FROM productos WHERE id=9101"));
            // The return is stored as a DEVOLUCION sale of −15,000 with −2 units.
            Assert.Equal("DEVOLUCION▲FERRETERIA GOMEZ & HIJOS▲-15000▲-2", Venta("SELECT comprobante, cliente, total, (SELECT SUM(cantidad) FROM ventas_items i WHERE i.id_venta=v.id) FROM ventas v WHERE usuario=@p0"));
        }

        [Fact]
        public void CancelarLaVentaVaciaLaListaSinTocarElStock()
        {
            Abrir(v =>
            {
                Listar(v, "101", "2");
                Arnes.Llamar(v, "button2_Click", null, EventArgs.Empty);
            });
            Assert.Equal("0▲0", Venta("SELECT (SELECT COUNT(*) FROM ventas WHERE usuario=@p0), (SELECT COUNT(*) FROM temporal WHERE usuario=@p0)"));
            // Listing an item does not lower stock, so it is still 20 after the cancel.
            Assert.Equal("20", Servidor.Filas("SELECT stock FROM productos WHERE id=9101"));
        }

        [Fact]
        public void UnaVentaEnEsperaVuelveConSusItemsYSuCliente()
        {
            // With esperaImprime on, putting a sale on hold prints a ticket to LPT1:.
            Global.esperaImprime = 1;
            string enEspera = null, lista = null, vuelta = null;
            Abrir(v =>
            {
                Listar(v, "101", "2");
                Listar(v, "103", "1");
                ElegirCliente(v);
                // The first press puts the sale on hold: the grid and name clear and the counter
                // reads 1.
                Arnes.Llamar(v, "button3_Click", Elemento(v, "button3"), EventArgs.Empty);
                enEspera = ((DataGridView)Elemento(v, "DataG1")).Rows.Count + "|" + Elemento(v, "RAZON_TBox").Text + "|" + Elemento(v, "Espera_lab").Text;
                // A second press with an empty list shows the held sales in DataG3, by name and
                // RUC.
                Arnes.Llamar(v, "button3_Click", Elemento(v, "button3"), EventArgs.Empty);
                DataGridView g3 = (DataGridView)Elemento(v, "DataG3");
                lista = g3.Visible + "|" + g3.Rows[0].Cells[0].Value + "|" + g3.Rows[0].Cells[1].Value;
                // Listar_Click while DataG3 lists the held sales brings the first one back.
                Arnes.Llamar(v, "Listar_Click", Elemento(v, "Listar"), EventArgs.Empty);
                vuelta = ((DataGridView)Elemento(v, "DataG1")).Rows.Count + "|" + Elemento(v, "TOTAL_label").Text + "|" + Elemento(v, "RAZON_TBox").Text + "|" + Elemento(v, "ID_CLIENTE_LB").Text
                    + "|" + Global.DIRECCION_F + "|" + Elemento(v, "Espera_lab").Text;
            });
            Assert.Equal("0||1 ventas en Espera", enEspera);
            Assert.Equal("True|FERRETERIA GOMEZ|4567890-1", lista);
            // 2 × 7,500 + 14,000 = 29,000, client 78 and address LUQUE restored, and no sale left
            // on hold.
            Assert.Equal("2|29,000|FERRETERIA GOMEZ|78|LUQUE|0 ventas en Espera", vuelta);
            // The lines are back in the server's temporary list in their listing order.
            Assert.Equal("2▲15000↔1▲14000", Venta("SELECT cantidad, cantidad*precio FROM temporal WHERE usuario=@p0 ORDER BY id"));
            Assert.Contains("EN ESPERA", File.ReadAllText("LPT1:"));
            Assert.Contains("2 | YERBA MATE 500G | 15000", File.ReadAllText("LPT1:"));
            Assert.Contains("TOTAL Gs.: 29,000", File.ReadAllText("LPT1:"));
        }

        [Fact]
        public void UnPedidoEnLineaPasaALaListaDeLaVenta()
        {
            Servidor.Ejecutar("INSERT OR REPLACE INTO pedidos_en_linea (id, cliente, ruc, direccion, telefono, cargado) VALUES (501, 'MARIA LOPEZ', '3333333', 'CAPIATA', '0971', 0)");
            // The item rows have no key for INSERT OR REPLACE, so old lines of order 501 are
            // deleted first to keep exactly two.
            Servidor.Ejecutar("DELETE FROM pedidos_en_linea_items WHERE id_pedido=501");
            Servidor.Ejecutar("INSERT INTO pedidos_en_linea_items (id_pedido, codigo, cantidad, precio) VALUES (501, '0000101', 3, 7500), (501, '0000103', 1, 14000)");
            string lista = null, vuelta = null;
            Abrir(v =>
            {
                // Lists the online orders in DataG3, with the client in column 0 and the order id
                // in column 2.
                Arnes.Llamar(v, "en_linea_Click", null, EventArgs.Empty);
                DataGridView g3 = (DataGridView)Elemento(v, "DataG3");
                lista = g3.Rows[0].Cells[0].Value + "|" + g3.Rows[0].Cells[2].Value;
                Arnes.Llamar(v, "Listar_Click", Elemento(v, "Listar"), EventArgs.Empty);
                vuelta = ((DataGridView)Elemento(v, "DataG1")).Rows.Count + "|" + Elemento(v, "TOTAL_label").Text + "|" + Elemento(v, "RAZON_TBox").Text + "|" + Global.DIRECCION_F;
            });
            Assert.Equal("MARIA LOPEZ|501", lista);
            // 3 × 7,500 + 14,000 = 36,500.
            Assert.Equal("2|36,500|MARIA LOPEZ|CAPIATA", vuelta);
            // Loading the order sets its cargado flag to 1.
            Assert.Equal("1", Servidor.Filas("SELECT cargado FROM pedidos_en_linea WHERE id=501"));
        }
    }
}
