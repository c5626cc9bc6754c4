/*
 * Tests the electronic invoice of a sale end to end. Each test instance gets a fresh folder, local
 * tables for location 911, its own user and sales point, and two products and one client on the
 * server. It also uses one invoice-service object at the server port plus 1000. VenderConFactura
 * sells through Principal and Ventas, Libro opens Ventas_LV from the menu, and Venta reads back
 * the user's sale joined with its ventas_fe row. Async handlers post their continuations to the
 * Cola context that Cultura installs. Esperar runs that queue and the WinForms events until a
 * condition holds.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    /// <summary>The electronic invoice of a sale and the sales book (Ventas_LV): list, PDF, cancel, resend, export.</summary>
    public class LibroVentasTests
    {
        static Servidor.Servidor Servidor => Arnes.Servidor;
        static Servidor.ServicioFE fe;
        static string Fe => (fe ?? (fe = new Servidor.ServicioFE(Servidor, "https://127.0.0.1:" + (int.Parse(Arnes.Puerto) + 1000)))).Url;
        static Control Elemento(object f, string nombre) => (Control)Arnes.Campo(f, nombre);
        readonly Arnes arnes = new Arnes();
        /// <summary>
        /// A random user per test, so the Venta query sees only this test's sale.
        /// </summary>
        readonly string usuario = "FE" + Guid.NewGuid().ToString("N").Substring(0, 6);
        // A sales point of its own for each test: the service numbers each point's invoices from 1.
        static int puntos = 100;
        readonly string punto = ++puntos + "-001";

        public LibroVentasTests()
        {
            Arnes.CarpetaNueva();
            Global.conexion.Close();
            Global.conexion.Open();
            Global.ubicacion = Global.NUM_caja = "911";
            // Any statement that throws SQLiteException is skipped and the rest still run.
            foreach (string orden in File.ReadAllText(Path.Combine(Arnes.Instalacion, "ecvlocal.sql")).Replace("<NNN>", "911").Split(';'))
                if (orden.Trim() != "") try { new SQLiteCommand(orden, Global.conexion).ExecuteNonQuery(); } catch (SQLiteException) { }
            new SQLiteCommand("INSERT INTO CONFIG911 (NUM_FACT) VALUES (5)", Global.conexion).ExecuteNonQuery();
            Global._host = "127.0.0.1:" + Arnes.Puerto;
            Global.USUARIO_SIST = usuario;
            Global.version = "2";
            Global.num_esta = "1";
            Global.autoimp = 0;
            Global.EnviarWhVentas = 0;
            Global.ConVendedor = 0;
            Global.SIMB_ = "Gs.";
            Global.Razon_EMPRESA = "COMERCIAL NORTE SA";
            Global.Direc_EMPRESA = "AV. ESPAÑA 123";
            Global.ColorSistema = Color.Navy;
            Global.FACTURA_TIPO = "Factura Electrónica";
            Global.FE_ApiKey = "";
            // Runs the settings load without showing the form. Configurar afterwards uses UPDATE,
            // so it changes nothing unless fact_elec_conf already has a row.
            new NORSARIA.FactElectr_Conf().FactElectr_Conf_Load(null, null);
            Configurar(Fe);
            // INSERT OR REPLACE keeps the ids fixed, so every test finds the same products and
            // client whatever earlier runs left.
            Servidor.Ejecutar(@"INSERT OR REPLACE INTO productos (id, descripcion, codigo, compra, venta1, stock, iva, vigente) VALUES
                (9101, 'YERBA MATE 500G', '0000101', 9000, 12000, 50, 10, '1'), (9102, 'AZUCAR 1KG', '0000102', 5000, 6300, 50, 5, '1')");
            Servidor.Ejecutar("INSERT OR REPLACE INTO clientes (id, nombre, ruc, direccion, email) VALUES (78, 'TIENDA FE SA', '80099999-1', 'LUQUE', 'fe@tienda.py')");
        }

        void Configurar(string url)
        {
            // No WHERE clause, so every row of fact_elec_conf gets this test's point and the given
            // url, which some tests leave empty or unreachable.
            SQLiteCommand cmd = new SQLiteCommand("UPDATE fact_elec_conf SET id_fe = 'tienda', apikey = 'clave-1', punto = @punto, url = @url", Global.conexion);
            cmd.Parameters.AddWithValue("@punto", punto);
            cmd.Parameters.AddWithValue("@url", url);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs the awaited continuations (the e-invoice send, Reenviar) on the UI thread: under Mono
        /// the WinForms context posts to the thread that first made a control, gone in a test run.
        /// EnCurso counts the async handlers (async void) not yet ended.
        /// </summary>
        class Cola : SynchronizationContext
        {
            /// <summary>
            /// Posted callbacks wait here until Esperar runs them on the test thread.
            /// </summary>
            public readonly System.Collections.Concurrent.ConcurrentQueue<Action> Pendientes = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            /// <summary>
            /// An async void handler calls OperationStarted on entry and OperationCompleted at its
            /// end, so 0 means none is still running.
            /// </summary>
            public int EnCurso;
            public override void Post(SendOrPostCallback d, object estado) => Pendientes.Enqueue(() => d(estado));
            public override void OperationStarted() => EnCurso++;
            public override void OperationCompleted() => EnCurso--;
        }
        /// <summary>
        /// One context for every test, so the queue and EnCurso carry over between tests.
        /// </summary>
        static readonly Cola cola = new Cola();

        /// <summary>
        /// At most 600 rounds of 25 ms, about 15 s. Each round checks listo first, then runs every
        /// queued continuation and the pending WinForms events. It returns silently when time runs
        /// out, leaving the asserts to fail.
        /// </summary>
        static void Esperar(Func<bool> listo)
        {
            for (int n = 0; n < 600 && !listo(); n++)
            {
                while (cola.Pendientes.TryDequeue(out Action a)) a();
                Application.DoEvents();
                Thread.Sleep(25);
            }
        }

        static void Cultura()
        {
            // With AutoInstall off, creating a control does not replace this context with
            // WinForms' own.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(cola);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-PY");
            // The es-PY separators are swapped, so a total of 18300 shows as 18,300 in the grid
            // and the PDF.
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ",";
        }

        /// <summary>A sale of two items invoiced electronically to the client by RUC, closed in cash as a user would.</summary>
        static void VenderConFactura()
        {
            // Boton4_Click opens Ventas, which is then found among the open forms.
            new Principal().Boton4_Click(null, null);
            Ventas v = null;
            foreach (Form f in Application.OpenForms) if (f is Ventas) v = (Ventas)f;
            foreach (string codigo in new[] { "101", "102" })
            {
                // Typed as 101 and 102, while the products are stored with codes 0000101 and
                // 0000102.
                Elemento(v, "TextBox1").Text = codigo;
                Arnes.Llamar(v, "Listar_Click", Elemento(v, "Listar"), EventArgs.Empty);
            }
            Elemento(v, "RUC_TBox").Text = "80099999-1";
            ((CheckBox)Elemento(v, "checFacturar")).Checked = true;
            // 20000 in cash against a total of 12000 + 6300 = 18300.
            Elemento(v, "Entrega_text").Text = "20000";
            Arnes.Llamar(v, "button1_Click", Elemento(v, "button1"), EventArgs.Empty);
            // Waits, running queued continuations, until label14 is hidden or Esperar's limit
            // passes.
            Esperar(() => !Elemento(v, "label14").Visible);
            v.Close();
        }

        /// <summary>Opens the sales book from the main menu (Boton7) and runs accion on it.</summary>
        static void Libro(Action<Ventas_LV, DataGridView> accion)
        {
            Principal principal = new Principal();
            // Calls iconos on the new Principal, then raises Boton7's click through OnClick.
            Arnes.Llamar(principal, "iconos");
            Arnes.Llamar(principal.Boton7, "OnClick", EventArgs.Empty);
            foreach (Form f in Application.OpenForms)
                if (f is Ventas_LV lv) { accion(lv, (DataGridView)Arnes.Campo(lv, "dataGridView1")); lv.Close(); return; }
        }

        /// <summary>
        /// Cells are read by column name and joined with |; a null value becomes an empty string.
        /// </summary>
        static string Fila(DataGridView g, int i, params string[] columnas) =>
            string.Join("|", Array.ConvertAll(columnas, c => Convert.ToString(g.Rows[i].Cells[c].Value)));

        /// <summary>
        /// Fields joined by ▲ in select order: num_fact, total, comprobante, cdc, anulado, datos.
        /// </summary>
        string Venta => Servidor.Filas("SELECT v.num_fact, v.total, v.comprobante, f.cdc, v.anulado, f.datos FROM ventas v JOIN ventas_fe f ON f.id_venta = v.id WHERE usuario = @p0", usuario);

        [Fact]
        public void FacturaElectronicaLlegaAlServicioYApareceEnElLibroConNumYCdcFiltrableYExportada()
        {
            string fila = null, filtrado = null;
            // The table starts with an empty url; the form below saves the service address, typed
            // with http.
            Configurar("");
            arnes.Operar(() =>
            {
                Cultura();
                // The service's address typed as http: the settings make it https.
                NORSARIA.FactElectr_Conf conf = new NORSARIA.FactElectr_Conf();
                conf.Show();
                Elemento(conf, "Txt_URL").Text = Fe.Replace("https://", "http://");
                Arnes.Llamar(conf, "Btn_Guardar_Click", null, EventArgs.Empty);
                VenderConFactura();
                Libro((lv, g) =>
                {
                    // The newest sale is the last row.
                    int i = g.Rows.Count - 1;
                    fila = Fila(g, i, "NumFact", "Cliente", "RUC", "Total", "Condicion", "Estado", "Cdc");
                    // Filtering by the row's own CDC should leave only that row visible.
                    Elemento(lv, "txtFiltro").Text = Convert.ToString(g.Rows[i].Cells["Cdc"].Value);
                    filtrado = System.Linq.Enumerable.Count(System.Linq.Enumerable.Cast<DataGridViewRow>(g.Rows), r => r.Visible) + "|" + g.Rows[i].Visible;
                    Arnes.Llamar(lv, "btnPDF_Click", null, EventArgs.Empty);
                });
            });
            string[] venta = Venta.Split('▲');
            // The number is the sales point plus a seven-digit count that starts at 1; the total
            // is 12000 + 6300.
            Assert.Equal(new[] { punto + "-0000001", "18300", "FACTURA" }, new[] { venta[0], venta[1], venta[2] });
            // The CDC is 01 followed by 42 digits, 44 in all.
            Assert.Matches("^01[0-9]{42}$", venta[3]);
            Assert.Contains("Factura enviada exitosamente a SIFEN.\nNúmero: " + venta[0], arnes.Mensajes);
            string json = Servidor.Filas("SELECT json FROM fe_facturas WHERE cdc = @p0 AND tenant = 'tienda' AND num = 1", venta[3]);
            Assert.Contains("\"razon\":\"TIENDA FE SA\",\"ruc\":\"80099999-1\",\"contribuyente\":\"true\",\"direccion\":\"LUQUE\"", json);
            Assert.Contains("{\"descripcion\":\"AZUCAR 1KG\",\"cantidad\":1,\"precio\":6300,\"iva\":5}", json);
            // The client, RUC and condition come from the sale; the total carries the group
            // separator set by Cultura.
            Assert.Equal(venta[0] + "|TIENDA FE SA|80099999-1|18,300|CONTADO|Activo|" + venta[3], fila);
            Assert.Equal("1|True", filtrado);
            // The exported book is taken as the newest LibroVentas_*.pdf in the temp folder.
            FileInfo exportado = System.Linq.Enumerable.Last(System.Linq.Enumerable.OrderBy(new DirectoryInfo(Path.GetTempPath()).GetFiles("LibroVentas_*.pdf"), a => a.LastWriteTime));
            string pdf = PdfTexto(exportado.FullName);
            Assert.Contains("FACTURAS EMITIDAS", pdf);
            Assert.Contains("COMERCIAL NORTE SA", pdf);
            // The client's address must not appear in the book.
            Assert.DoesNotContain("LUQUE", pdf);
            Assert.Contains(venta[0], pdf);
            Assert.Matches("TOTAL FACTURADO:\\s+[0-9,]+\\s+Gs\\.", pdf);
        }

        [Fact]
        public void DobleClicEnUnaFilaMuestraElDetalleDeEsaFactura()
        {
            string num = null, detalle = null;
            arnes.Operar(() =>
            {
                Cultura();
                VenderConFactura();
                Libro((lv, g) =>
                {
                    num = Fila(g, g.Rows.Count - 1, "NumFact");
                    // A double click on the last row opens FacturaDetalleForm, which the callback
                    // below reads and closes.
                    Arnes.Llamar(g, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, g.Rows.Count - 1));
                });
            }, f =>
            {
                if (!(f is FacturaDetalleForm)) return;
                DataGridView d = (DataGridView)Arnes.Campo(f, "dgv");
                Label total = (Label)Arnes.Campo(f, "lblTotal");
                // The total label's right edge must fit inside its parent; the last field is read
                // by control position.
                detalle = ((Label)Arnes.Campo(f, "lblNumFact")).Text + "|" + Fila(d, 0, "Codigo", "Desc", "Cant", "Iva", "TotalL") + "|" + Fila(d, 1, "Desc", "Iva", "TotalL") + "|" + total.Text + "|" + (total.Right <= total.Parent.Width) + "|" + f.Controls[3].Controls[1].Text;
                f.Close();
            });
            Assert.Equal("Factura N° " + num + "|0000101|YERBA MATE 500G|1|10%|12,000|AZUCAR 1KG|5%|6,300|18,300|True|COMERCIAL NORTE SA", detalle);
        }

        /// <summary>
        /// A motive of at least 5 characters cancels the invoice: anulado 1, and the service state
        /// starts with cancelado. " abc " is five characters only with its spaces, so it is refused
        /// with a message and the invoice stays active and approved.
        /// </summary>
        [Theory]
        [InlineData("Error en el precio", "Cancelado", "1", "cancelado")]
        [InlineData(" abc ", "Activo", "0", "aprobado")]
        public void CancelarConMotivoLaMarcaCanceladaEnElServicioYEnElLibro(string motivo, string estado, string anulado, string enServicio)
        {
            string visto = null, despues = null;
            arnes.Operar(() =>
            {
                Cultura();
                VenderConFactura();
                Libro((lv, g) =>
                {
                    int i = g.Rows.Count - 1;
                    Arnes.Llamar(lv, "dataGridView1_CellContentClick", g, new DataGridViewCellEventArgs(g.Columns["Cancelar"].Index, i));
                    visto = Fila(g, i, "Estado");
                });
                // The book is opened a second time, so the state must come from stored data and
                // not only from the first grid.
                Libro((lv, g) => despues = Fila(g, g.Rows.Count - 1, "Estado"));
            }, f =>
            {
                // Answers only the motive dialog, found by its title.
                if (f.Text != "Motivo de Cancelación") return;
                foreach (Control c in f.Controls) if (c is TextBox) c.Text = motivo;
                f.DialogResult = DialogResult.OK;
            });
            string[] venta = Venta.Split('▲');
            Assert.Equal(estado + "|" + estado + "|" + anulado, visto + "|" + despues + "|" + venta[4]);
            Assert.StartsWith(enServicio, Servidor.Filas("SELECT estado, motivo FROM fe_facturas WHERE cdc = @p0", venta[3]));
            Assert.Contains(estado == "Cancelado" ? "Factura N° " + venta[0] + " cancelada exitosamente en SIFEN." : "El motivo debe tener al menos 5 caracteres.", arnes.Mensajes);
        }

        [Fact]
        public void VentaConElServicioCaidoQuedaPendienteYReenviarLaCompleta()
        {
            // Port 1 on localhost is not listening, so the first send fails and the sale stays
            // pending.
            Configurar("http://127.0.0.1:1/fact_elect/index.php");
            string antes = null, pendiente = null, reenviada = null;
            // Another invoice of the day, sorted after it by client.
            Servidor.Ejecutar("INSERT INTO ventas (num_fact, fecha, cliente, comprobante, total, condicion) VALUES ('999-999-0000001', @p0, 'AAA', 'FACTURA', 1, 'CONTADO')", DateTime.Now.ToString("yyyy-MM-dd"));
            arnes.Operar(() =>
            {
                Cultura();
                VenderConFactura();
                antes = Venta;
                // Reenviar uses Global.FE_URL, now the working service, while the table still
                // holds the unreachable address.
                Global.FE_URL = Fe;
                Libro((lv, g) =>
                {
                    int i = g.Rows.Count - 1;
                    pendiente = Fila(g, i, "NumFact", "Estado", "Cdc");
                    Arnes.Llamar(lv, "dataGridView1_CellContentClick", g, new DataGridViewCellEventArgs(g.Columns["Reenviar"].Index, i));
                    // A second click while the first waits for the service.
                    Arnes.Llamar(lv, "dataGridView1_CellContentClick", g, new DataGridViewCellEventArgs(g.Columns["Reenviar"].Index, i));
                    // Keeps the row object, since the sort below moves it; its Index after the
                    // sort finds it again.
                    DataGridViewRow fila = g.Rows[i];
                    // The list sorted by client while the service answers.
                    g.Sort(g.Columns["Cliente"], System.ComponentModel.ListSortDirection.Descending);
                    // Waits until both async resend handlers have ended.
                    Esperar(() => cola.EnCurso == 0);
                    reenviada = Fila(g, fila.Index, "NumFact", "Estado", "Cdc");
                });
            });
            Servidor.Ejecutar("DELETE FROM ventas WHERE num_fact = '999-999-0000001'");
            // While pending, the number has twelve digits, cdc is empty, anulado is 0 and datos
            // holds the invoice JSON.
            Assert.Matches("^" + punto + "-[0-9]{12}▲18300▲FACTURA▲▲0▲{", antes);
            Assert.Contains("\"items\":[{\"descripcion\":\"YERBA MATE 500G\"", antes);
            Assert.Contains(arnes.Mensajes, m => m.StartsWith("No se pudo enviar la factura electrónica; quedó pendiente."));
            // Before the resend, the row shows the pending number, the Pendiente state and an
            // empty Cdc.
            Assert.Equal(antes.Substring(0, antes.IndexOf('▲')) + "|Pendiente|", pendiente);
            string[] venta = Venta.Split('▲');
            // After the resend, the number becomes the point plus 0000001 and the row shows the
            // CDC.
            Assert.Equal(punto + "-0000001|Activo|" + venta[3], reenviada);
            Assert.Matches("^01[0-9]{42}$", venta[3]);
            // Only one invoice reached the service despite the double click: one row for the CDC
            // and one for the sales point.
            Assert.Equal("1", Servidor.Filas("SELECT COUNT(*) FROM fe_facturas WHERE cdc = @p0", venta[3]));
            Assert.Equal("1", Servidor.Filas("SELECT COUNT(*) FROM fe_facturas WHERE punto = @p0", punto));
            // Datos is emptied once the invoice has been sent.
            Assert.Equal("", Servidor.Filas("SELECT datos FROM ventas_fe f JOIN ventas v ON v.id = f.id_venta WHERE v.usuario = @p0", usuario));
        }

        static string PdfTexto(string archivo)
        {
            // The file name is quoted so a temp path with spaces still works, and "-" sends the
            // text to standard output.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + archivo + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string texto = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texto;
        }
    }
}
