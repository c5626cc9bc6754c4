/*
 * Drives the seller form (Vendedores) through its event handlers and checks each result against
 * the vendedores table on the test server. Vendedor reads a seller's row back as one string.
 * Elegir loads a seller into the form the way a click on the search list does, and Llamar fires a
 * handler with its own button as sender. Each test runs the form inside Arnes.Operar and
 * afterwards compares the messages the harness collected, so the order of calls is also the order
 * of the expected messages. The sales tests also use Elegir to open a seller's commission report.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    public class VendedoresTests
    {
        /// <summary>
        /// Columns come back in table order (key, name, commission, document, phone, address),
        /// which is not the order of the form's boxes. They are joined by ▲ as the assertions show,
        /// and a missing seller gives the empty string, which the check after deletion relies on.
        /// </summary>
        static string Vendedor(string id) => Arnes.Servidor.Filas("SELECT clave, nombre, comision, documento, telefono, direccion FROM vendedores WHERE id=@p0", id);

        /// <summary>Picks the seller as a row of the search list (filled by vendedores_consultar, the sales screen's call).</summary>
        internal static void Elegir(Vendedores f, string id)
        {
            // Search mode, with No_Buscar set, before the grid is filled by hand, so the list
            // holds just this one row with the id in its first cell; the name cell can stay empty
            // because the click still loads every field of that seller.
            f.RadioButton2.Checked = true;
            f.No_Buscar.Checked = true;
            f.DataG1.Visible = true;
            f.DataG1.Rows.Clear();
            f.DataG1.Rows.Add(id, "");
            // DataG1_Click works on the current row, so the cell on row 0 is made current before
            // the click is raised.
            f.DataG1.CurrentCell = f.DataG1.Rows[0].Cells[1];
            Arnes.Llamar(f, "DataG1_Click", f.DataG1, EventArgs.Empty);
        }

        /// <summary>
        /// Raises a handler with the control stored under the given field name, found through
        /// Arnes.Campo, as its sender.
        /// </summary>
        static void Llamar(Vendedores f, string manejador, string boton) => Arnes.Llamar(f, manejador, Arnes.Campo(f, boton), EventArgs.Empty);

        [Fact]
        public void UnVendedorSeRegistraSeMuestraSeModificaYSeEliminaEnElServidor()
        {
            IngresosTests.Preparar();
            // Added only if no row conflicts; the second test relies on key '1' being taken by
            // this row.
            Arnes.Servidor.Ejecutar("INSERT OR IGNORE INTO vendedores (clave, nombre) VALUES ('1', 'ADMINISTRADOR')");
            // A six-digit key from 100000 to 999998, so the new seller can be found again by key
            // without clashing with the administrator's '1'.
            string clave = new Random().Next(100000, 999999).ToString();
            string id = null;
            Arnes arnes = new Arnes();
            arnes.Operar(() =>
            {
                Vendedores f = new Vendedores();
                f.Show();
                f.RadioButton1.Checked = true;
                f.TextBox1.Text = "María Gómez";
                f.TextBox2.Text = "1234567";
                f.TextBox3.Text = "0981 123456";
                f.TextBox4.Text = "Asunción";
                f.Comi.Text = "5";
                f.TextBox5.Text = clave;
                // Register mode saves the typed fields; the stored row shows the name and address
                // upper-cased while key, commission, document and phone keep their text.
                Arnes.Llamar(f, "Button1_Click", f.Button1, EventArgs.Empty);
                // The key is the only handle on the new row, so its id is read back through it.
                id = Arnes.Servidor.Valor("SELECT id FROM vendedores WHERE clave=@p0", clave).ToString();
                Assert.Equal(clave + "▲MARÍA GÓMEZ▲5▲1234567▲0981 123456▲ASUNCIÓN", Vendedor(id));

                // The search by name lists only the sellers whose name starts so.
                f.RadioButton2.Checked = true;
                f.TextBox1.Text = "MARÍA G";
                // Cast is enumerated lazily, so both assertions walk the rows the typed name left
                // in the list.
                var lista = System.Linq.Enumerable.Cast<DataGridViewRow>(f.DataG1.Rows);
                Assert.Contains(lista, r => r.Cells[0].Value.ToString() == id);
                Assert.All(lista, r => Assert.StartsWith("MARÍA G", r.Cells[1].Value.ToString()));

                Elegir(f, id);
                // The form's order differs from Vendedor's: name, document, phone, address, key,
                // then commission.
                Assert.Equal(new[] { "MARÍA GÓMEZ", "1234567", "0981 123456", "ASUNCIÓN", clave, "5" },
                    new[] { f.TextBox1.Text, f.TextBox2.Text, f.TextBox3.Text, f.TextBox4.Text, f.TextBox5.Text, f.Comi.Text });

                f.TextBox3.Text = "0971 654321";
                f.Comi.Text = "7.5";
                // Only phone and commission change, and 7.5 is stored with its decimal.
                Llamar(f, "button4_Click", "button4");
                Assert.Equal(clave + "▲MARÍA GÓMEZ▲7.5▲1234567▲0971 654321▲ASUNCIÓN", Vendedor(id));

                // Cleared, the form picks no seller: another name typed in is neither saved over her nor deleted.
                f.TextBox1.Text = "PEDRO";
                // Neither call below adds a message, which the final list of exactly four messages
                // confirms.
                f.TextBox2.Text = f.TextBox3.Text = f.TextBox4.Text = f.TextBox5.Text = f.Comi.Text = "9";
                Llamar(f, "button4_Click", "button4");
                Llamar(f, "Button3_Click", "Button3");
                Assert.Equal(clave + "▲MARÍA GÓMEZ▲7.5▲1234567▲0971 654321▲ASUNCIÓN", Vendedor(id));

                Elegir(f, id);
                // Delete asks for confirmation first; the harness answers it, and the notice names
                // her in capitals.
                Llamar(f, "Button3_Click", "Button3");
                f.Dispose();
            });
            Assert.Equal("", Vendedor(id));
            // Exactly these four messages, in this order: register, modify, the confirmation
            // question and the deletion notice.
            Assert.Equal(new[] { "Vendedor registrado correctamente.", "Vendedor modificado correctamente.",
                "¿Confirma que realmente desea eliminar?", "MARÍA GÓMEZ se eliminó." }, arnes.Mensajes);
        }

        [Fact]
        public void UnaClaveQueYaTieneOtroVendedorNoSeRegistra()
        {
            IngresosTests.Preparar();
            Arnes.Servidor.Ejecutar("INSERT OR IGNORE INTO vendedores (clave, nombre) VALUES ('1', 'ADMINISTRADOR')");
            // Counted after the administrator row exists, so a refused insert must leave this
            // count unchanged.
            long antes = (long)Arnes.Servidor.Valor("SELECT COUNT(*) FROM vendedores");
            Arnes arnes = new Arnes();
            arnes.Operar(() =>
            {
                Vendedores f = new Vendedores();
                f.Show();
                f.RadioButton1.Checked = true;
                f.TextBox1.Text = "Otro";
                f.TextBox2.Text = f.TextBox3.Text = f.TextBox4.Text = "1";
                f.Comi.Text = "1";
                // Key '1' belongs to the administrator row inserted above.
                f.TextBox5.Text = "1";
                Arnes.Llamar(f, "Button1_Click", f.Button1, EventArgs.Empty);
                // The name is upper-cased in its box even though the save is refused.
                Assert.Equal("OTRO", f.TextBox1.Text);
                f.Dispose();
            });
            Assert.Equal(antes, (long)Arnes.Servidor.Valor("SELECT COUNT(*) FROM vendedores"));
            Assert.Equal(new[] { "...Esta clave ya pertenece a otro vendedor." }, arnes.Mensajes);
        }

        /// <summary>
        /// Commission on sales (comision_sobre 0, pdf_ReportVEN) or on the margin (1,
        /// Reporte_x_Margen), over the seller's sales lines in the dates chosen: 2 × 10,000 and
        /// 1 × 15,000 sold, costs 6,000 and 9,000; another seller's line and one out of the dates
        /// do not count.
        /// </summary>
        [Theory]
        [InlineData(0, "Total de venta Gs 35,000", "Total Comisión: Gs 3,500")]
        [InlineData(1, "Total Margen: Gs 14,000", "Total Comisión: Gs 1,400")]
        public void ElReporteDeComisionSumaLasVentasDelVendedor(int comisionSobre, string total, string comision)
        {
            IngresosTests.Preparar();
            // A Guid key keeps this seller unique on a server that outlives single runs;
            // last_insert_rowid then gives its id.
            Arnes.Servidor.Ejecutar("INSERT INTO vendedores (clave, nombre, comision, documento) VALUES (@p0, 'LUIS BENÍTEZ', 10, '4455667')", Guid.NewGuid().ToString());
            string id = Arnes.Servidor.Valor("SELECT last_insert_rowid()").ToString();
            // Worked totals: sales 2 × 10,000 + 15,000 = 35,000, commission 10% = 3,500; margin
            // (10,000 − 6,000) × 2 + (15,000 − 9,000) = 14,000, commission 1,400. LECHE belongs to
            // seller 0 and YERBA falls in April, outside the dates chosen below.
            foreach (object[] v in new[] {
                new object[] { "001-001-0000101", "2026-03-02", "PAN", 10000, 2, 6000, id },
                new object[] { "001-001-0000102", "2026-03-05", "QUESO", 15000, 1, 9000, id },
                new object[] { "001-001-0000103", "2026-03-05", "LECHE", 99000, 1, 1000, "0" },
                new object[] { "001-001-0000104", "2026-04-01", "YERBA", 99000, 1, 1000, id } })
            {
                // The sale header goes in first so that last_insert_rowid() in the next statement
                // is that sale's id; v supplies all seven parameters though the header uses only
                // @p0 and @p1.
                Arnes.Servidor.Ejecutar(@"INSERT INTO ventas (num_fact, fecha, hora, usuario, cliente) VALUES (@p0, @p1, '10:30:00', 'ADMINISTRADOR', 'CLIENTE')", v[0], v[1]);
                Arnes.Servidor.Ejecutar(@"INSERT INTO ventas_items (id_venta, descripcion, precio, cantidad, costo, id_vendedor)
                    VALUES (last_insert_rowid(), @p2, @p3, @p4, @p5, @p6)", v);
            }
            // Chooses which report the seller's button makes: 0 on sales, 1 on margin.
            Global.comision_sobre = comisionSobre;
            Arnes arnes = new Arnes();
            arnes.Operar(() =>
            {
                Vendedores f = new Vendedores();
                f.Show();
                Elegir(f, id);
                ((DateTimePicker)Arnes.Campo(f, "Fdesde")).Value = new DateTime(2026, 3, 1);
                ((DateTimePicker)Arnes.Campo(f, "Fhasta")).Value = new DateTime(2026, 3, 31);
                // A server error shows and ends the report; pressed again, it is made.
                Arnes.Servidor.Ejecutar("ALTER TABLE ventas_items RENAME TO ventas_items_");
                // The finally puts the table back even if the handler throws, so the second press
                // and later tests see it.
                try { Arnes.Llamar(f, "button6_Click", Arnes.Campo(f, "button6"), EventArgs.Empty); }
                finally { Arnes.Servidor.Ejecutar("ALTER TABLE ventas_items_ RENAME TO ventas_items"); }
                Arnes.Llamar(f, "button6_Click", Arnes.Campo(f, "button6"), EventArgs.Empty);
            });
            // Only the failed first press adds a message.
            Assert.Contains("Fatal error", Assert.Single(arnes.Mensajes));
            string reporte = IngresosTests.UltimoPdf();
            Assert.Contains("LUIS BENÍTEZ", reporte);
            Assert.Contains("QUESO", reporte);
            Assert.DoesNotContain("LECHE", reporte);
            Assert.DoesNotContain("YERBA", reporte);
            // The sales total appears in both modes; only the margin total and the commission
            // differ.
            Assert.Contains("Total de venta Gs 35,000", reporte);
            Assert.Contains(total, reporte);
            Assert.Contains(comision, reporte);
        }
    }
}
