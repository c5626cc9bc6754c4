/*
 * Runs the sales screen (Ventas) end to end against a fresh local SQLite database and the test
 * server, then checks what each sale left behind: rows in ventas, ventas_items, divisas and
 * temporal, stock in productos, the invoice counter, the ticket text and the harness's messages.
 * The constructor sets the program's Global fields by reflection, builds the local tables from
 * ecvlocal.sql and seeds three products. Each test then opens the screen through Abrir, feeds
 * codes with Listar and fires handlers by name. Sales are tagged with a per-instance user name, so
 * Ventas_ sees only rows this test wrote, and amounts follow the culture set by Cultura.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    /// <summary>The sales screen: a sale from the first item to the printed ticket, and the rules it rests on.</summary>
    public class VentasTests
    {
        static Servidor.Servidor Servidor => Arnes.Servidor;
        /// <summary>
        /// Global is reached by reflection from the program's assembly; Fijar and Leer set and read
        /// its static fields by name, so a misspelt name fails only when a test runs.
        /// </summary>
        static readonly Type Global = typeof(Principal).Assembly.GetType("SYRETIX.Global");
        static void Fijar(string campo, object valor) => Global.GetField(campo).SetValue(null, valor);
        static object Leer(string campo) => Global.GetField(campo).GetValue(null);
        /// <summary>
        /// The program's own local connection, shared with the screen, so these checks see the rows
        /// it writes.
        /// </summary>
        static SQLiteConnection Conexion => (SQLiteConnection)Leer("conexion");
        static Control Elemento(Ventas v, string nombre) => (Control)Arnes.Campo(v, nombre);
        static DataGridView Grid(Ventas v, string nombre) => (DataGridView)Arnes.Campo(v, nombre);
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own harness, message
        /// list and user.
        /// </summary>
        readonly Arnes arnes = new Arnes();
        /// <summary>
        /// CAJA plus six hex characters; ventas, divisas and temporal rows are filtered on this
        /// user.
        /// </summary>
        readonly string usuario = "CAJA" + Guid.NewGuid().ToString("N").Substring(0, 6);

        public VentasTests()
        {
            Arnes.CarpetaNueva();
            Conexion.Close();
            Conexion.Open();
            // Branch 911 shows up in the invoice number 001-911-… and names the CONFIG911 table.
            Fijar("ubicacion", "911");
            Fijar("NUM_caja", "911");
            // The local tables, as Principal.CrearDatosDistr lays them from ecvlocal.sql beside the program.
            foreach (string orden in File.ReadAllText(Path.Combine(Arnes.Instalacion, "ecvlocal.sql")).Replace("<NNN>", "911").Split(';'))
                if (orden.Trim() != "") try { new SQLiteCommand(orden, Conexion).ExecuteNonQuery(); } catch (SQLiteException) { }
            // The counter starts at 5, so the first sale is 001-911-0000005 and leaves it at 6.
            new SQLiteCommand("INSERT INTO CONFIG911 (NUM_FACT) VALUES (5)", Conexion).ExecuteNonQuery();
            Fijar("_host", "127.0.0.1:" + Arnes.Puerto);
            Fijar("USUARIO_SIST", usuario);
            Fijar("version", "2");
            // Scale codes starting 20 carry a weight and those starting 21 a count: 2000123012509
            // is product 2000123 at 1.25 kg, and 2100456000039 is product 2100456 × 3.
            Fijar("Balanza_K", "20");
            Fijar("Balanza_U", "21");
            Fijar("num_esta", "1");
            // LPT1 sends the ticket to the port, which the tests read back as the file LPT1:.
            Fijar("Puerto_Ticket", "LPT1");
            Fijar("autoimp", 0);
            Fijar("Imp58mm", 0);
            Fijar("FACTURA_TIPO", "");
            Fijar("BlocNota", 0);
            Fijar("EnviarWhVentas", 0);
            Fijar("SIMB_", "Gs.");
            Fijar("mJE_", "GRACIAS POR SU COMPRA");
            Fijar("ColorSistema", Color.Navy);
            // Currency 2 is the amount divided by 7,000, shown as US$: 57,500 / 7,000 = 8.21.
            Fijar("operacion2", "Dividir");
            Fijar("valorMoneda2", 7000.0);
            Fijar("simboloMoneda2", "US$");
            Fijar("US_VEN_X_PRECIO", 1);
            Fijar("ConVendedor", 0);
            // ARROZ sells at 7,500 (price 3 is 6,500, stock 10), QUESO at 40,000 (stock 5, sold by
            // weight here) and HUEVO at 1,000 (stock 30).
            Servidor.Ejecutar(@"INSERT OR REPLACE INTO productos (id, descripcion, codigo, compra, venta1, stock, iva, vigente, venta2, venta3) VALUES
                (9001, 'ARROZ 1KG', '0000001', 5000, 7500, 10, 10, '1', 7000, 6500), (9002, 'QUESO PARAGUAY', '2000123', 30000, 40000, 5, 5, '0', 0, 0),
                (9003, 'HUEVO', '2100456', 800, 1000, 30, 10, '0', 0, 0)");
        }

        static void Cultura()
        {
            // Spanish (Paraguay) with '.' for decimals and ',' for thousands, which gives the
            // 57,500 and 8.21 forms the assertions expect; it is set on the thread that runs the
            // forms.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-PY");
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ",";
        }

        /// <summary>Runs accion with the sales screen open, as Boton4 opens it.</summary>
        Ventas Abrir(Action<Ventas> accion, Action<Form> responder = null)
        {
            Ventas v = null;
            arnes.Operar(() =>
            {
                Cultura();
                // Boton4 opens Ventas as a new form, which is then found among the open forms.
                new Principal().Boton4_Click(null, null);
                foreach (Form f in Application.OpenForms) if (f is Ventas) v = (Ventas)f;
                // Processes pending window messages so the screen has settled before the action
                // runs.
                Application.DoEvents();
                // Closing in finally shuts the screen even when an assertion fails; v is returned
                // already disposed, so callers use only values read inside the action.
                try { accion(v); } finally { v.Close(); v.Dispose(); }
            }, responder);
            return v;
        }

        static void Listar(Ventas v, string codigo, string cantidad = "")
        {
            // An empty quantity counts as one unit, as the first sale shows; the quantity is set
            // before the code.
            Elemento(v, "TextBox4").Text = cantidad;
            Elemento(v, "TextBox1").Text = codigo;
            Arnes.Llamar(v, "Listar_Click", Elemento(v, "Listar"), EventArgs.Empty);
        }

        /// <summary>
        /// Two folders above this source file's folder, which is where stubs/Impresora is looked
        /// for; CallerFilePath fills in the path.
        /// </summary>
        static string Raiz([CallerFilePath] string archivo = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(archivo), "..", ".."));

        string Ventas_(string sql) => Servidor.Filas(sql, usuario);

        [Fact]
        public void VentaPorCodigoYBalanzaEnEfectivoConVueltoQuedaRegistradaImpresaYLaSiguienteEmpiezaVacia()
        {
            string total = null, lineas = null, siguiente = null;
            Abrir(v =>
            {
                // Code 1 becomes product 0000001; the scale code adds 1.25 kg of QUESO at 40,000 =
                // 50,000, for a total of 57,500.
                Listar(v, "1");
                Listar(v, "2000123012509");
                total = Elemento(v, "TOTAL_label").Text;
                Elemento(v, "Entrega_text").Text = "60000";
                // Clicking the change title asks for confirmation and closes the sale: 60,000 −
                // 57,500 = 2,500 change.
                Arnes.Llamar(v, "VUELTO_TITULO_label_Click", null, EventArgs.Empty);
                Application.DoEvents();
                // After closing: an empty grid, a total of 0 and an empty code box.
                lineas = Grid(v, "DataG1").Rows.Count + "|" + Elemento(v, "TOTAL_label").Text + "|" + Elemento(v, "TextBox1").Text;
                Listar(v, "1");
                siguiente = Grid(v, "DataG1").Rows.Count + "|" + Elemento(v, "TOTAL_label").Text;
            });
            Assert.Equal("57,500", total);
            Assert.Equal(new[] { "¿Confirma que ''Vuelto Gs.'' es correcto?" }, arnes.Mensajes);
            Assert.Equal("001-911-0000005▲2▲57500▲CONTADO▲TICKET▲60000▲2500", Ventas_("SELECT num_fact, (SELECT COUNT(*) FROM ventas_items i WHERE i.id_venta=v.id), total, condicion, comprobante, entrega, vuelto FROM ventas v WHERE usuario=@p0"));
            Assert.Equal("0000001▲1▲7500▲5000↔2000123▲1.25▲40000▲30000", Ventas_("SELECT codigo, cantidad, precio, costo FROM ventas_items WHERE id_venta=(SELECT id FROM ventas WHERE usuario=@p0) ORDER BY id"));
            // Stock falls by the amounts sold: 10 − 1 = 9 and 5 − 1.25 = 3.75.
            Assert.Equal("9↔3.75", Servidor.Filas("SELECT stock FROM productos WHERE id IN (9001, 9002) ORDER BY id"));
            Assert.Equal(6L, new SQLiteCommand("SELECT NUM_FACT FROM CONFIG911", Conexion).ExecuteScalar());
            string ticket = File.ReadAllText("LPT1:");
            Assert.Contains("PEDIDO N.:001-911-0000005", ticket);
            Assert.Contains("1    |ARROZ 1KG        |   7500|    7500", ticket);
            Assert.Contains("1.25 |QUESO PARAGUAY   |  40000|   50000", ticket);
            Assert.Contains("SON Gs. CINCUENTA Y SIETE MIL QUINIENTOS", ticket);
            // The total prints without a thousands separator; payment and change print with one.
            Assert.Contains("TOTAL Gs.: 57500\nENTREGA Gs.: 60,000\nVUELTO Gs.: 2,500", ticket);
            // The port takes ASCII, the kept copy UTF-8.
            Assert.Equal(ticket.TrimEnd(), System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(File.ReadAllText(@"C:\\TICKET\001-911-0000005.txt"))).TrimEnd());
            Assert.Equal("0|0|", lineas);
            Assert.Equal("1|7,500", siguiente);
        }

        [Fact]
        public void BuscarPorNombrePrecioTresCantidadQuitarVenderPorPrecioClienteYVendedorTicketUSB()
        {
            Servidor.Ejecutar("INSERT OR IGNORE INTO vendedores (id, clave, nombre) VALUES (900, 'v900', 'MARIA')");
            Servidor.Ejecutar("INSERT OR REPLACE INTO clientes (id, nombre, ruc, direccion, telefono) VALUES (77, 'COMERCIAL LOPEZ', '80012345-6', 'ASUNCION', '0981')");
            string impresora = Path.Combine(Environment.CurrentDirectory, "impresora.txt");
            // With Puerto_Ticket set to USB, the ticket goes through the program in
            // stubs/Impresora, which is put first on PATH, and it is read back from the file named
            // in NORSARIA_IMPRESORA.
            Environment.SetEnvironmentVariable("NORSARIA_IMPRESORA", impresora);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Raiz(), "stubs", "Impresora") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Fijar("Puerto_Ticket", "USB");
            Fijar("ConVendedor", 1);
            string busqueda = null, lista = null, cliente = null, vendedores = null;
            Abrir(v =>
            {
                Elemento(v, "TextBox2").Text = "arroz";
                // Lower-case 'arroz' still finds ARROZ 1KG, and cell 16 shows its price 3 of
                // 6,500.
                busqueda = Grid(v, "DataG2").Rows.Count + "|" + Grid(v, "DataG2").Rows[0].Cells[1].Value + "|" + Grid(v, "DataG2").Rows[0].Cells[16].Value;
                Grid(v, "DataG2").CurrentCell = Grid(v, "DataG2").Rows[0].Cells[1];
                Arnes.Llamar(v, "DataG2_Click", Grid(v, "DataG2"), EventArgs.Empty);
                ((RadioButton)Elemento(v, "Opt_Precio3")).Checked = true;
                Elemento(v, "TextBox4").Text = "3";
                Arnes.Llamar(v, "Listar_Click", Elemento(v, "Listar"), EventArgs.Empty);
                // A minus before the code takes units off: 3 − 1 leaves 2 ARROZ at 6,500 = 13,000.
                // The HUEVO count code then adds 3, and -2100456 with quantity 3 removes them
                // again.
                Listar(v, "-1", "1");
                Listar(v, "2100456000039");
                Listar(v, "-2100456", "3");
                // A price ending in a comma, then the description SERVICIO and Listar, adds one
                // line at 2,500, so the list holds 2 rows for 13,000 + 2,500 = 15,500.
                Listar(v, "2500,");
                Elemento(v, "TextBox2").Text = "SERVICIO";
                Arnes.Llamar(v, "Listar_Click", Elemento(v, "Listar"), EventArgs.Empty);
                lista = Grid(v, "DataG1").Rows.Count + "|" + Elemento(v, "TOTAL_label").Text;
                // Typing the RUC fills the name box and Global.DIRECCION_F from client 77.
                Elemento(v, "RUC_TBox").Text = "80012345-6";
                cliente = Elemento(v, "RAZON_TBox").Text + "|" + Leer("DIRECCION_F");
                vendedores = string.Join(",", System.Linq.Enumerable.Cast<object>(((ComboBox)Elemento(v, "combo_Vendedor")).Items));
                // Sellers are listed as name|id.
                Elemento(v, "combo_Vendedor").Text = "MARIA|900";
                // 20,000 paid against 15,500 leaves the 4,500 change printed on the ticket.
                Elemento(v, "Entrega_text").Text = "20000";
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            });
            Assert.Equal("1|ARROZ 1KG|6500", busqueda);
            Assert.Equal("2|15,500", lista);
            Assert.Equal("COMERCIAL LOPEZ|ASUNCION", cliente);
            Assert.Contains("MARIA|900", vendedores);
            Assert.Equal("COMERCIAL LOPEZ▲80012345-6▲15500▲MARIA▲900", Ventas_("SELECT cliente, ruc, total, vendedor, id_vendedor FROM ventas WHERE usuario=@p0"));
            Assert.Equal("0000001▲2▲6500↔" + "SERVICIO▲1▲2500", Ventas_("SELECT CASE WHEN codigo LIKE '0%' THEN codigo ELSE descripcion END, cantidad, precio FROM ventas_items WHERE id_venta=(SELECT id FROM ventas WHERE usuario=@p0) ORDER BY id"));
            string ticket = File.ReadAllText(impresora);
            Assert.Contains("CLIENTE: COMERCIAL LOPEZ", ticket);
            Assert.Contains("SON Gs. QUINCE MIL QUINIENTOS", ticket);
            Assert.Contains("VUELTO Gs.: 4,500", ticket);
        }

        [Fact]
        public void LaVentaDeUnVendedorLoNombraEnVentasYEnElTicketYCuentaEnSuComision()
        {
            // The name and the key both equal the system user; no seller is picked in the combo,
            // yet the sale is recorded under this seller.
            Servidor.Ejecutar("INSERT INTO vendedores (clave, nombre, comision) VALUES (@p0, @p0, 10)", usuario);
            string id = Servidor.Valor("SELECT last_insert_rowid()").ToString();
            Fijar("ConVendedor", 1);
            // Commission on sales: 10% of 57,500 = 5,750.
            Fijar("comision_sobre", 0);
            Abrir(v =>
            {
                Listar(v, "1");
                Listar(v, "2000123012509");
                Elemento(v, "Entrega_text").Text = "60000";
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            });
            Assert.Equal(usuario + "▲" + id, Ventas_("SELECT vendedor, id_vendedor FROM ventas WHERE usuario=@p0"));
            Assert.Contains("VENDEDOR:" + usuario, File.ReadAllText("LPT1:"));
            new Arnes().Operar(() =>
            {
                Vendedores f = new Vendedores();
                f.Show();
                VendedoresTests.Elegir(f, id);
                Arnes.Llamar(f, "button6_Click", Arnes.Campo(f, "button6"), EventArgs.Empty);
            });
            string reporte = IngresosTests.UltimoPdf();
            Assert.Contains("Total de venta Gs. 57,500", reporte);
            Assert.Contains("Total Comisión: Gs. 5,750", reporte);
        }

        [Fact]
        public void LaListaQueQuedoPendienteSeMuestraAlVolverAVentas()
        {
            string visto = null;
            // Two units of product 1 (15,000) left unsold are kept for this user and come back
            // when the screen opens again.
            Abrir(v => Listar(v, "1", "2"));
            Abrir(v => visto = Grid(v, "DataG1").Rows.Count + "|" + Elemento(v, "TOTAL_label").Text);
            Assert.Equal("1|15,000", visto);
        }

        [Fact]
        public void UnaLetraEnEntregaNoSeTomaYLaVentaSigue()
        {
            string visto = null;
            Abrir(v =>
            {
                Listar(v, "1");
                Elemento(v, "Entrega_text").Text = "10000";
                // The letter is not taken: the change stays 10,000 − 7,500 = 2,500, and one more
                // unit makes the total 15,000.
                Elemento(v, "Entrega_text").Text = "10000a";
                visto = Elemento(v, "Vuelto_label").Text;
                Listar(v, "1");
                visto += "|" + Elemento(v, "TOTAL_label").Text;
            });
            Assert.Equal("2,500|15,000", visto);
        }

        [Fact]
        public void FaltantePagadoEnMonedaDosYVueltoEnMonedaDosQuedanEnDivisas()
        {
            Abrir(v =>
            {
                Listar(v, "2000123012509");
                // 40,000 against 50,000 is 10,000 short, so closing opens the Faltante dialog.
                Elemento(v, "Entrega_text").Text = "40000";
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
                Assert.Equal("54000", Elemento(v, "Entrega_text").Text);
                Assert.Equal("0.57", Elemento(v, "lab_vueltoVal2").Text);
                Arnes.Llamar(v, "lab_vuelto2_Click", null, EventArgs.Empty);
            }, f =>
            {
                // Pays 2 in currency 2 (2 × 7,000 = 14,000): the payment becomes 54,000 and the
                // change 4,000, which is 0.57 in currency 2.
                if (f is Faltante faltante) { ((TextBox[])Arnes.Campo(faltante, "montos"))[1].Text = "2"; Arnes.Llamar(faltante, "Recibir", 2); }
            });
            // Signs: the shortfall row books −14,000 in the main currency and +2 in currency 2;
            // the change given in currency 2 books 0.57 × 7,000 = 3,990 and −0.57.
            Assert.Equal("2▲-14000▲2▲faltante↔2▲3990▲-0.57▲vuelto", Ventas_("SELECT moneda, monto, monto_moneda, tipo FROM divisas WHERE usuario=@p0 ORDER BY id"));
            Assert.Equal("50000▲54000▲4000", Ventas_("SELECT total, entrega, vuelto FROM ventas WHERE usuario=@p0"));
        }

        [Fact]
        public void UnVendedorNoRegistradoNoCierraLaVenta()
        {
            Fijar("ConVendedor", 1);
            Abrir(v =>
            {
                Listar(v, "1");
                // JUAN matches no registered seller, so closing stops with a message and writes no
                // ventas row.
                Elemento(v, "combo_Vendedor").Text = "JUAN";
                Elemento(v, "Entrega_text").Text = "10000";
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            });
            Assert.Equal(new[] { "JUAN No parece ser un vendedor registrado." }, arnes.Mensajes);
            Assert.Equal("0", Ventas_("SELECT COUNT(*) FROM ventas WHERE usuario=@p0"));
        }

        /// <summary>
        /// A ticket or roll invoice whose file cannot be written stops the credit sale with that error, not as an
        /// unregistered client, and leaves the stock as it was: the next try closes the sale and takes it down once.
        /// </summary>
        [Theory]
        [InlineData("", @"C:\\TICKET\001-911-0000005.txt")]
        [InlineData("7.5 Para TMU200", @"C:\\TICKET\FACTURA_001-911-0000005.txt")]
        public void UnTicketQueNoSeGuardaNoDescuentaStockYLaVentaACreditoSeCierraAlReintentar(string formato, string archivo)
        {
            Servidor.Ejecutar("INSERT OR REPLACE INTO clientes (id, nombre, ruc, direccion, telefono) VALUES (77, 'COMERCIAL LOPEZ', '80012345-6', 'ASUNCION', '0981')");
            Fijar("FACTURA_TIPO", formato);
            // A folder at the file's path makes writing the ticket or invoice fail with
            // UnauthorizedAccessException.
            Directory.CreateDirectory(archivo);
            Exception error = null;
            Abrir(v =>
            {
                Listar(v, "1");
                Elemento(v, "RAZON_TBox").Focus();
                // With the name box focused, part of the name followed by Listar picks the client
                // COMERCIAL LOPEZ.
                Elemento(v, "RAZON_TBox").Text = "comercial l";
                Arnes.Llamar(v, "Listar_Click", Elemento(v, "Listar"), EventArgs.Empty);
                ((CheckBox)Elemento(v, "checCred_o_Cont")).Checked = true;
                ((CheckBox)Elemento(v, "checFacturar")).Checked = formato != "";
                // The failure is caught here, and the check below reads its InnerException.
                error = Record.Exception(() => Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty));
                Directory.Delete(archivo);
                // With the folder gone, the second try closes the credit sale.
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            });
            Assert.IsType<UnauthorizedAccessException>(error?.InnerException);
            Assert.Empty(arnes.Mensajes);
            // 10 − 1 = 9: stock went down only once over both tries.
            Assert.Equal("9", Servidor.Filas("SELECT stock FROM productos WHERE id=9001"));
            Assert.Equal("CREDITO▲77", Ventas_("SELECT condicion, id_cliente FROM ventas WHERE usuario=@p0"));
        }

        /// <summary>A ticket in currency 3 spells the cents of the total in that currency (7,500 / 1,400 = 5.36).</summary>
        [Fact]
        public void UnTicketEnMonedaTresDiceLosCentimosDeSuTotal()
        {
            // Currency 3 divides by 1,400: 7,500 / 1,400 = 5.357, spelled as the rounded 5.36.
            Fijar("operacion3", "Dividir");
            Fijar("valorMoneda3", 1400.0);
            Fijar("simboloMoneda3", "R$");
            Abrir(v =>
            {
                Listar(v, "1");
                ((CheckBox)Elemento(v, "checMon3")).Checked = true;
                Elemento(v, "Entrega_text").Text = "10000";
                Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            });
            Assert.Contains("SON R$ CINCO TREINTA Y SEIS", File.ReadAllText("LPT1:"));
        }

        [Theory]
        [InlineData("60000", "2,500", "Vuelto Gs.", "8.21", "0.36")]
        [InlineData("50000", "-7,500", "Faltante Gs.", "8.21", "-1.07")]
        public void VueltoYConversionAMonedaDos(string entrega, string vuelto, string titulo, string total2, string vuelto2)
        {
            string visto = null;
            Abrir(v =>
            {
                // The total is written straight into the label with no items listed; typing the
                // payment recalculates the other labels.
                Elemento(v, "TOTAL_label").Text = "57,500";
                Elemento(v, "Entrega_text").Text = entrega;
                visto = Elemento(v, "Vuelto_label").Text + "|" + Elemento(v, "VUELTO_TITULO_label").Text + "|" + Elemento(v, "lab_totalVal2").Text + "|" + Elemento(v, "lab_vueltoVal2").Text + "|" + Elemento(v, "lab_vuelto2").Text;
            });
            // 2,500 / 7,000 = 0.357 rounds to 0.36, and −7,500 / 7,000 = −1.071 rounds to −1.07;
            // the currency 2 title swaps Gs. for US$.
            Assert.Equal(vuelto + "|" + titulo + "|" + total2 + "|" + vuelto2 + "|" + titulo.Replace("Gs.", "US$"), visto);
        }

        /// <summary>A scale code whose weight (from 30 kg) or count (from 2000) is out of range is not split, so it is unknown too.</summary>
        [Theory]
        [InlineData("999", new[] { "0000999 No está registrado." })]
        [InlineData("2000123312509", new[] { "2000123312509 No está registrado." })]
        [InlineData("2100456200039", new[] { "2100456200039 No está registrado." })]
        [InlineData("", new string[0])]
        public void CodigoDesconocidoOVacioNoAgregaNada(string codigo, string[] mensajes)
        {
            int filas = -1;
            // An unknown code is padded to seven digits in its message; an empty code adds nothing
            // and says nothing.
            Abrir(v => { Listar(v, codigo); filas = Grid(v, "DataG1").Rows.Count; });
            Assert.Equal(0, filas);
            Assert.Equal(mensajes, arnes.Mensajes);
            // Nothing is left pending in temporal either.
            Assert.Equal("0", Ventas_("SELECT COUNT(*) FROM temporal WHERE usuario=@p0"));
        }

        [Theory]
        [InlineData("0", "CERO")]
        [InlineData("1,000", "MIL")]
        [InlineData("21,500", "VEINTIUN MIL QUINIENTOS")]
        [InlineData("1,000,000", "UN MILLON")]
        [InlineData("2,750,003.5", "DOS MILLONES SETECIENTOS CINCUENTA MIL TRES")]
        public void NumLetEscribeLaParteEntera(string numero, string letras) => Assert.Equal(letras, new NumLet().enletras(numero));
    }
}
