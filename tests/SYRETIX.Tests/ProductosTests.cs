/*
 * Drives the products, supplier, purchases and transfer screens through their own event handlers,
 * called by name with reflection, and checks the rows they leave on the test server and the
 * messages they show. The constructor gives each test a fresh working folder, points the program's
 * Global fields at the server, and clears the product codes, suppliers, purchases and branch stock
 * the tests use, leaving one supplier. Each test runs its steps inside Arnes.Operar, whose
 * optional second callback receives the forms that open on the way so the test can answer or close
 * them. The helpers at the end type into controls, read them back and fetch values from the
 * server.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    /// <summary>Products, suppliers and purchases, through the screens' own handlers.</summary>
    public class ProductosTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with its own Arnes and
        /// its own list of shown messages.
        /// </summary>
        readonly Arnes arnes = new Arnes();

        /// <summary>
        /// Runs before every test.
        /// </summary>
        public ProductosTests()
        {
            // Must come first: File.Copy below writes into the current directory and throws if the
            // file is already there.
            Arnes.CarpetaNueva();
            // The blank picture Limpiar shows, shipped beside the program as iniciar.sh lays it.
            File.Copy(Path.Combine(Arnes.Instalacion, "imagen.png"), "imagen.png");
            Servidor.Servidor servidor = Arnes.Servidor;
            // Global is reached through reflection (see Fijar), so the same string field names are
            // used when a test swaps the host mid-run.
            Fijar("_host", "127.0.0.1:" + Arnes.Puerto);
            // Pictures left loading by the forms of earlier tests keep their connections.
            ServicePointManager.FindServicePoint(new Uri(servidor.Prefijo)).ConnectionLimit = 1000;
            // The session the screens expect: user, rank, cash register and currency symbol; "Gs."
            // is what the reports print before totals.
            Fijar("version", "2");
            Fijar("USUARIO_SIST", "ADMINISTRADOR");
            Fijar("USUARIO_RANGO", "Administrador");
            Fijar("NUM_caja", "0");
            Fijar("SIMB_", "Gs.");
            // Products typed as "7001" are stored padded to seven digits ("0007001"), so this
            // prefix removes every product these tests create, up to 0007020.
            servidor.Ejecutar("DELETE FROM productos WHERE codigo LIKE '00070%'");
            foreach (string tabla in new[] { "proveedores", "compras", "stock_establecimiento" })
                servidor.Ejecutar("DELETE FROM " + tabla);
            // The supplier every test starts with; products store it as "DISTRIBUIDORA SUR |
            // 80012345-6", name and RUC joined by " | ".
            Proveedor("DISTRIBUIDORA SUR", "80012345-6");
        }

        // ---- what a user does on the screens ----

        [Fact]
        public void ProductoSeCreaSeBuscaPorCodigoYDescripcionSeModificaYSeElimina()
        {
            // The supplier as typed on Proveedor; Productos sends it in capitals.
            Arnes.Servidor.Ejecutar("UPDATE proveedores SET nombre='Distribuidora Sur'");
            // A 3×2 picture, so the size check further down proves that this file, and not the
            // blank imagen.png, is the one loaded.
            string foto = Path.GetFullPath("foto.jpg");
            new System.Drawing.Bitmap(3, 2).Save(foto, System.Drawing.Imaging.ImageFormat.Jpeg);
            // Any supplier dialog that opens is closed at once; every other form goes to Foto,
            // which answers only the file dialog.
            arnes.Operar(() =>
            {
                Productos f = Abrir();
                // Every lookup here finds the picture, loaded at once (in the background it needs the message loop the tests lack).
                ((PictureBox)Arnes.Campo(f, "pictureBox1")).WaitOnLoad = true;
                // Cost 8000 with markup 25 gives venta1 8000×1.25 = 10000; Llenar's second markup
                // of 20 gives venta2 8000×1.20 = 9600.
                Llenar(f, "7001", "GASEOSA COLA 2L", "BEBIDAS", "8000", "25");
                Llamar(f, "Button1_Click_1");
                Assert.Equal("8000", Dato("compra", "0007001"));
                Assert.Equal("10000", Dato("venta1", "0007001"));
                Assert.Equal("9600", Dato("venta2", "0007001"));
                Assert.Equal("DISTRIBUIDORA SUR | 80012345-6", Dato("proveedor", "0007001"));
                // After registering, the screen clears the code box for the next product.
                Assert.Equal("", Leer(f, "textBox9"));
                // A description with "+" and "%" must be stored exactly as typed.
                Llenar(f, "7004", "JABON 3+1 AL 50%", "LIMPIEZA", "8000", "25");
                Llamar(f, "Button1_Click_1");
                Assert.Equal("JABON 3+1 AL 50%", Dato("descripcion", "0007004"));

                // With RadioButton2 checked, the first Button4 call loads the product for the code
                // in textBox9; a later call, after edits, saves them.
                Marcar(f, "RadioButton2", true);
                Poner(f, "textBox9", "0007001");
                // The picture click opens the file dialog, which Foto answers with foto.jpg.
                Llamar(f, "pictureBox1_Click_1");
                Llamar(f, "Button4_Click_1");
                Assert.Equal("GASEOSA COLA 2L", Leer(f, "TextBox1"));
                Assert.Equal("10000", Leer(f, "txtVenta1"));
                // TextBox3 shows the current stock: the 10 units entered when the product was
                // registered.
                Assert.Equal("10", Leer(f, "TextBox3"));
                Assert.Equal(new System.Drawing.Size(3, 2), ((PictureBox)Arnes.Campo(f, "pictureBox1")).Image.Size);

                ((Button)Arnes.Campo(f, "Button2")).PerformClick();
                // Button2 empties the screen, the code box included.
                Assert.Equal("", Leer(f, "TextBox1"));
                Assert.Equal("", Leer(f, "textBox9"));
                // The server out of reach while typing: a message, and the screen carries on.
                Fijar("_host", "127.0.0.1:1");
                foreach (string caja in new[] { "TextBox1", "ComboBox1", "ComboBox2", "ComboBox3", "ComboBox4" }) Poner(f, caja, "C");
                Fijar("_host", "127.0.0.1:" + Arnes.Puerto);
                // Typing part of a description lists the matches in DataG1, with the code in
                // column 1.
                Poner(f, "TextBox1", "COLA");
                Assert.True(Grilla(f, "DataG1").Visible);
                Assert.Equal("0007001", Grilla(f, "DataG1").Rows[0].Cells[1].Value);
                Grilla(f, "DataG1").CurrentCell = Grilla(f, "DataG1").Rows[0].Cells[1];
                // Clicking the selected row loads that product back onto the screen.
                Llamar(f, "DataG1_Click");
                Assert.Equal("0007001", Leer(f, "textBox9"));
                Assert.Equal("BEBIDAS", Leer(f, "ComboBox1"));

                // Leaving txtVenta1 works the markup back from the price: 12000/8000 = 1.5, so
                // rec1 becomes 50.
                Poner(f, "txtVenta1", "12000");
                Llamar(f, "txtVenta1_Leave_1");
                // TextBox2 is the quantity added: 10 in stock plus 5 gives the 15 checked below.
                Poner(f, "TextBox2", "5");
                Llamar(f, "Button4_Click_1");
                Assert.Equal("12000", Dato("venta1", "0007001"));
                Assert.Equal("50", Dato("rec1", "0007001"));
                Assert.Equal("15", Dato("stock", "0007001"));

                // An unpadded code still finds 0007001, which Button3 then deletes.
                Poner(f, "textBox9", "7001");
                Llamar(f, "Button4_Click_1");
                Llamar(f, "Button3_Click_1");
                // Valor returns null when the query yields no row.
                Assert.Null(Arnes.Servidor.Valor("SELECT 1 FROM productos WHERE codigo='0007001'"));
                Assert.Equal("", Leer(f, "TextBox1"));
            }, v => { if (v is NORSARIA.Proveedor p) p.Close(); else Foto(v, foto); });
            Assert.Contains("Producto registrado.", arnes.Mensajes);
            Assert.Contains("Producto modificado.", arnes.Mensajes);
            Assert.Contains("Producto eliminado.", arnes.Mensajes);
            // One message for each box typed while the host was unreachable.
            Assert.Equal(5, System.Linq.Enumerable.Count(arnes.Mensajes, m => m.StartsWith("El servidor no responde.")));
        }

        [Fact]
        public void ProveedorSeRegistraModificaEliminaYLlegaALaPantallaAbierta()
        {
            arnes.Operar(() =>
            {
                // Productos is opened first, because a supplier chosen later must reach this
                // already open screen.
                Productos f = Abrir();
                var p = new NORSARIA.Proveedor();
                p.Show();
                p.Com_proveedor.Text = "FRUTAS & VERDURAS DEL ESTE";
                p.Txt_RUC.Text = "4567890-1";
                Llamar(p, "Btn_registrar_Click");
                // Registering closes and disposes the dialog.
                Assert.True(p.IsDisposed);

                // Elegir picks the supplier in the list and fires the timer that loads its data.
                p = Elegir("FRUTAS & VERDURAS DEL ESTE");
                p.Txt_RUC.Text = "4567890-2";
                Llamar(p, "Btn_Modificar_Click");
                Assert.Equal("4567890-2", Convert.ToString(Arnes.Servidor.Valor("SELECT ruc FROM proveedores WHERE nombre='FRUTAS & VERDURAS DEL ESTE'")));

                // After this handler, the supplier chosen on a new dialog is copied into the
                // products screen once that dialog closes.
                Llamar(f, "button8_Click");
                Elegir("FRUTAS & VERDURAS DEL ESTE").Close();
                Assert.Equal("FRUTAS & VERDURAS DEL ESTE", Leer(f, "ComboBox5"));
                Assert.Equal("4567890-2", Leer(f, "Txt_RUC"));

                p = Elegir("DISTRIBUIDORA SUR");
                Llamar(p, "Btn_Eliminar_Click");
                // SQLite returns COUNT(*) as a 64-bit integer, hence 1L.
                Assert.Equal(1L, Arnes.Servidor.Valor("SELECT COUNT(*) FROM proveedores"));
                Assert.Equal("FRUTAS & VERDURAS DEL ESTE", Convert.ToString(Arnes.Servidor.Valor("SELECT nombre FROM proveedores")));
            });
            // The exact order matters: the deletion went through after the question, so it was
            // answered yes.
            Assert.Equal(new[] { "Proveedor registrado.", "Proveedor modificado.", "¿Confirma que realmente desea eliminar?", "DISTRIBUIDORA SUR, RUC: 80012345-6 se eliminó." }, arnes.Mensajes);
        }

        /// <summary>
        /// Productos keeps the purchase lines with the supplier in capitals; Ver Compras, Elim.
        /// Artículo and Eliminar Todo find them with the supplier picked from the list, as registered.
        /// </summary>
        [Fact]
        public void CompraSeRegistraConElProductoYSeVeEnElRegistroDeCompras()
        {
            // The supplier is now stored in mixed case, while Productos writes purchase lines with
            // it in capitals.
            Arnes.Servidor.Ejecutar("UPDATE proveedores SET nombre='Distribuidora Sur'");
            // Filled only from the first purchase register that opens; later ones are left alone.
            string[] vista = null;
            arnes.Operar(() =>
            {
                Productos f = Abrir();
                Llenar(f, "7002", "ARROZ 1KG", "ALMACEN", "5000", "20");
                Llamar(f, "button8_Click");
                Marcar(f, "chec_Compras", true);
                Poner(f, "Txt_FactNum", "0010010000123");
                // Leaving the invoice box splits 13 digits as 3-3-7, giving "001-001-0000123".
                Llamar(f, "Txt_FactNum_Leave");
                Poner(f, "Txt_timbrado", "12345678");
                Llamar(f, "Button1_Click_1");
                Assert.Equal("001-001-0000123", Leer(f, "Txt_FactNum"));
                // chec_Compras is still checked, so this product is recorded as a purchase too.
                Llenar(f, "7003", "AZUCAR 1KG", "ALMACEN", "4000", "20");
                Llamar(f, "Button1_Click_1");
                Marcar(f, "RadioButton2", true);
                Poner(f, "textBox9", "7003");
                Llamar(f, "Button4_Click_1");
                ElegirProveedor(f);
                Marcar(f, "chec_ElimComp", true);
                // With chec_ElimComp checked, Button3 removes only this product's line from the
                // purchase register.
                Llamar(f, "Button3_Click_1");
                ElegirProveedor(f);
                Llamar(f, "button8_Click");
                // Deletes the rest of the purchase: one line remains after 7003's, hence "1
                // artículos".
                Llamar(f, "Btn_EminaComp_Click_1");
                // The server out of reach while the supplier is typed: said, and the cursor back.
                Fijar("_host", "127.0.0.1:1");
                Poner(f, "ComboBox5", "Distribuidora");
                Fijar("_host", "127.0.0.1:" + Arnes.Puerto);
                // After the failed lookup the wait cursor must be put back.
                Assert.Equal(Cursors.Default, f.Cursor);
                // A server error while the supplier is typed: shown, not read as suppliers.
                Arnes.Servidor.Ejecutar("ALTER TABLE proveedores RENAME TO proveedores_");
                try { Poner(f, "ComboBox5", "Distribuidora Sur"); }
                finally { Arnes.Servidor.Ejecutar("ALTER TABLE proveedores_ RENAME TO proveedores"); }
            }, v =>
            {
                if (v is NORSARIA.compras_reg c && vista == null)
                {
                    // Columns 0, 1, 2 and 4 of each row: code, description, quantity and amount.
                    string filas = string.Join("|", System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<DataGridViewRow>(Grilla(c, "DataG1").Rows),
                        r => $"{r.Cells[0].Value} {r.Cells[1].Value} {r.Cells[2].Value} {r.Cells[4].Value}"));
                    vista = new[] { c.com_prov.Text, c.Txt_Fact.Text, filas, Leer(c, "Lb_Total") };
                    c.Close();
                }
            });
            // The supplier shows as registered, mixed case; the amount 10×5000 = 50,000 uses the
            // "," group separator set by Abrir.
            Assert.Equal(new[] { "Distribuidora Sur | 80012345-6", "001-001-0000123", "0007002 ARROZ 1KG 10 50,000", "1 ítems. Total Gs. 50,000" }, vista);
            Assert.Contains("¿Confirma que PROVEEDOR y RUC son correctos?", arnes.Mensajes);
            Assert.Contains("Artículo eliminado del Registro de Compras.", arnes.Mensajes);
            Assert.Contains("Compra eliminada: 1 artículos.", arnes.Mensajes);
            Assert.Equal(0L, Arnes.Servidor.Valor("SELECT COUNT(*) FROM compras"));
            Assert.Contains(arnes.Mensajes, m => m.StartsWith("El servidor no responde."));
            Assert.Contains(arnes.Mensajes, m => m.Contains("Fatal error"));

            // An invoice number shorter than 001-001-0000001 is recorded as typed.
            arnes.Operar(() =>
            {
                // A second Operar run with a new screen; the purchase and supplier left by the
                // first run are still in the tables.
                Productos f = Abrir();
                Llenar(f, "7004", "SAL 1KG", "ALMACEN", "3000", "20");
                Llamar(f, "button8_Click");
                Marcar(f, "chec_Compras", true);
                Poner(f, "Txt_FactNum", "123");
                Poner(f, "Txt_timbrado", "12345678");
                Llamar(f, "Button1_Click_1");
            });
            // A three-digit number is not reformatted on saving.
            Assert.Equal("123", Arnes.Servidor.Valor("SELECT factura FROM compras WHERE codigo='0007004'"));
        }

        /// <summary>
        /// Compras, the purchase list: a server error on opening is shown; a quantity that is not a
        /// number adds nothing to a code already listed.
        /// </summary>
        [Fact]
        public void ComprasNoSumaUnaCantidadQueNoEsNumero()
        {
            // Reopening the program's local SQLite connection before the install script runs on
            // it.
            SYRETIX.Global.conexion.Close();
            SYRETIX.Global.conexion.Open();
            // The script ships with the program; its placeholder is filled with 912.
            new System.Data.SQLite.SQLiteCommand(File.ReadAllText(Path.Combine(Arnes.Instalacion, "ecvlocal.sql")).Replace("<NNN>", "912"), SYRETIX.Global.conexion).ExecuteNonQuery();
            Arnes.Servidor.Ejecutar("INSERT INTO productos (codigo, descripcion, compra, iva) VALUES ('0007020', 'HARINA 1KG', 3000, 10)");
            arnes.Operar(() =>
            {
                // Opening Compras while the products table is missing must show the server error
                // ("Fatal error" below).
                Arnes.Servidor.Ejecutar("ALTER TABLE productos RENAME TO productos_");
                try { new Compras().Show(); }
                finally { Arnes.Servidor.Ejecutar("ALTER TABLE productos_ RENAME TO productos"); }
                Compras c = new Compras();
                c.Show();
                // The same code twice: first with 2, then with a quantity that is not a number.
                foreach (string cant in new[] { "2", "1/2" })
                {
                    Poner(c, "Codigo", "0007020");
                    Poner(c, "Cant", cant);
                    Llamar(c, "Listar_Click");
                }
                // The quantity stays 2: the non-number added nothing.
                Assert.Equal("2", Grilla(c, "DataG1").Rows[0].Cells[2].Value);
                // Focus goes back to the quantity box after the rejected entry.
                Assert.Same(Arnes.Campo(c, "Cant"), c.ActiveControl);
            });
            Assert.Contains(arnes.Mensajes, m => m.Contains("Fatal error"));
        }

        [Fact]
        public void TransferenciaMueveElStockYUnaQueNoAlcanzaNoSeDaPorHecha()
        {
            arnes.Operar(() =>
            {
                Productos f = Abrir();
                // Registered with stock 10.
                Llenar(f, "7005", "YERBA 500G", "ALMACEN", "9000", "30");
                Llamar(f, "Button1_Click_1");
                Marcar(f, "RadioButton2", true);
                Poner(f, "textBox9", "7005");
                Llamar(f, "Button4_Click_1");
                foreach (string cant in new[] { "4", "40" })
                {
                    // Called again before each transfer, so the second attempt starts from fresh
                    // transfer fields.
                    Llamar(f, "Btn_Tr_Click_1");
                    Poner(f, "Txt_Etabl", "2");
                    Poner(f, "Txt_cant_Transf", cant);
                    Llamar(f, "Btn_Tranasf_Click");
                }
            });
            // 10 − 4 = 6; the transfer of 40 exceeded the 6 left and changed nothing.
            Assert.Equal("6", Dato("stock", "0007005"));
            // The branch stock column comes back as a double.
            Assert.Equal(4.0, Arnes.Servidor.Valor("SELECT stock FROM stock_establecimiento WHERE establecimiento='2' AND codigo='0007005'"));
            Assert.Single(arnes.Mensajes, m => m.StartsWith("Transferencia realizada al establecimiento \"2\"\nCódigo: 0007005\nDescripción: YERBA 500G\nCantidad: 4"));
            Assert.Single(arnes.Mensajes, m => m.Contains("no alcanza para transferir 40"));
        }

        [Fact]
        public void ReportePorSeccionListaSusProductosConSuTotal()
        {
            // Two products in the section (4×5000 and 3×5000) and a detergent outside it.
            ProductosDeReporte("DULCES & GOLOSINAS");
            // One without a purchase price: its subtotal prints as 0.
            Arnes.Servidor.Ejecutar("INSERT INTO productos (codigo, descripcion, seccion, stock, compra) VALUES ('0007013', 'CHICLES X10', 'DULCES & GOLOSINAS', 2, NULL)");
            // A server error first, by section and for all products: shown, and the report dropped
            // (its file released for the next one).
            arnes.Operar(() =>
            {
                Productos f = Abrir();
                Poner(f, "ComboBox1", "DULCES & GOLOSINAS");
                Arnes.Servidor.Ejecutar("ALTER TABLE productos RENAME TO productos_");
                try
                {
                    Llamar(f, "button6_Click_1");
                    // An empty section runs the report over all products.
                    Poner(f, "ComboBox1", "");
                    Llamar(f, "button6_Click_1");
                }
                finally { Arnes.Servidor.Ejecutar("ALTER TABLE productos_ RENAME TO productos"); }
            });
            Assert.Contains(arnes.Mensajes, m => m.Contains("Fatal error"));
            // A new screen after the failed runs: the report file must be free for this one.
            string texto = Reporte(f => { Poner(f, "ComboBox1", "DULCES & GOLOSINAS"); Llamar(f, "button6_Click_1"); });
            Assert.Contains("REPORTE DE PRODUCTOS POR SECCIÓN DULCES & GOLOSINAS", texto);
            Assert.Contains("CHOCOLATE 100G", texto);
            Assert.Contains("CARAMELOS X50", texto);
            Assert.Contains("CHICLES X10", texto);
            Assert.DoesNotContain("DETERGENTE", texto);
            // 4×5000 + 3×5000 + 0 for the product without a cost = 35,000.
            Assert.Contains("Valor Total Gs. 35,000", texto);
        }

        [Fact]
        public void ReporteDeVencimientosListaLosQueVencenYNoArrastraElTotalAnterior()
        {
            // The section name differs from the previous test's, and only it is selected, so the
            // detergent stays out.
            ProductosDeReporte("GOLOSINAS");
            string texto = Reporte(f =>
            {
                Poner(f, "ComboBox1", "GOLOSINAS");
                // The section report runs first, so a total it leaves behind would show up in the
                // expiry report.
                Llamar(f, "button6_Click_1");
                ((DateTimePicker)Arnes.Campo(f, "Vence")).Value = new DateTime(2027, 6, 30);
                // An error reply is shown and the report stops, leaving its file for the next one.
                Arnes.Servidor.Ejecutar("ALTER TABLE productos RENAME TO productos_");
                try { Llamar(f, "label25_Click_1"); }
                finally { Arnes.Servidor.Ejecutar("ALTER TABLE productos_ RENAME TO productos"); }
                // Only chocolate expires by 30/06/2027: 4×5000 = 20,000, not the 35,000 of the
                // section report just before.
                Llamar(f, "label25_Click_1");
                // The label is hidden once the report has run.
                Assert.False(((Label)Arnes.Campo(f, "mensaje_lab")).Visible);
            });
            Assert.Contains("VENCEN HASTA EL 30/06/2027", texto);
            Assert.Contains("CHOCOLATE 100G", texto);
            Assert.DoesNotContain("CARAMELOS", texto);
            Assert.Contains("Valor Total Gs. 20,000", texto);

            // All products: the error is shown and the program closes, as its code chooses.
            Arnes.Servidor.Ejecutar("ALTER TABLE productos RENAME TO productos_");
            // A fresh screen has no section picked, so the expiry report covers all products.
            try { arnes.Operar(() => Llamar(Abrir(), "label25_Click_1")); }
            finally { Arnes.Servidor.Ejecutar("ALTER TABLE productos_ RENAME TO productos"); }
            // Exactly one error message, from the missing table.
            Assert.Single(arnes.Mensajes, m => m.Contains("no such table: productos"));
        }

        // ---- what the screens check and work out ----

        /// <summary>
        /// The supplier dialog of "Proveedor (clic aquí)", closed by its own Registrar, is freed when
        /// it closes: left to the collector, Mono lays it out again on the finalizer thread with its
        /// fonts gone and the program ends (the test host ignores that thread's exceptions, hence
        /// Disposed).
        /// </summary>
        [Fact]
        public void ElDialogoDelProveedorSeLiberaAlCerrarse()
        {
            // Set by the Disposed event of the dialog registered in the callback.
            bool liberado = false;
            arnes.Operar(() => Llamar(Abrir(), "Label14_Click"), v =>
            {
                // Acts only on a dialog whose name box is still empty; the Proveedor windows this
                // callback has already filled are skipped.
                if (!(v is NORSARIA.Proveedor p) || p.Com_proveedor.Text != "") return;
                p.Disposed += (s, e) => liberado = true;
                p.Com_proveedor.Text = "FRUTAS DEL ESTE";
                p.Txt_RUC.Text = "4567890-1";
                Llamar(p, "Btn_registrar_Click");
            });
            // A forced collection that waits for finalizers makes any finalizer run inside this
            // test.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.True(liberado);
        }

        /// <summary>
        /// Cost 80 with every markup at 1. The label shows sale minus cost: 100−80 = 20 and 88−80 =
        /// 8. Prices work back to markups: 100/80 = 1.25 gives 25, and 60/80 = 0.75 gives −25. A
        /// lone "-" or "." clears the result and the label.
        /// </summary>
        [Theory]
        [InlineData("textRec1", "25", "textRec1_Leave", "txtVenta1", "100", "Margen 20")]
        [InlineData("Rec2", "10", "Rec2_Leave", "Precio2", "88", "Margen 8")]
        [InlineData("Precio2", "100", "Precio2_Leave_1", "Rec2", "25", null)]
        [InlineData("Rec3", "0", "Rec3_Leave_1", "Precio3", "80", "Margen 0")]
        [InlineData("Precio3", "60", "Precio3_Leave_1", "Rec3", "-25", null)]
        [InlineData("textRec1", "-", "textRec1_Leave", "txtVenta1", "", "")]
        [InlineData("Rec2", ".", "Rec2_Leave", "Precio2", "", "")]
        [InlineData("Rec3", "-", "Rec3_Leave_1", "Precio3", "", "")]
        public void CalculadorasDeRecargoYPrecio(string caja, string valor, string salida, string resultado, string esperado, string margen)
        {
            arnes.Operar(() =>
            {
                Productos f = Abrir();
                Marcar(f, "RadioButton1", true);
                Poner(f, "txtPrecioComp", "80");
                foreach (string c in new[] { "textRec1", "Rec2", "Rec3" }) Poner(f, c, "1");
                Poner(f, caja, valor);
                Llamar(f, salida);
                // The result box holds the computed price or markup.
                Assert.Equal(esperado, Leer(f, resultado));
                // Cases typed into a price box leave the label unchecked.
                if (margen != null) Assert.Equal(margen, Leer(f, "label16"));
            });
        }

        [Theory]
        [InlineData("txtPrecioComp")]
        [InlineData("Precio3")]
        public void LasCajasNumericasCambianComaPorPuntoYBorranLoQueNoEsNumero(string caja)
        {
            // "12,5" is turned into "12.5", and a box holding anything that is not a number is
            // emptied.
            arnes.Operar(() =>
            {
                Productos f = Abrir();
                Marcar(f, "RadioButton1", true);
                Poner(f, caja, "12,5");
                Assert.Equal("12.5", Leer(f, caja));
                Poner(f, caja, "12a");
                Assert.Equal("", Leer(f, caja));
            });
        }

        [Fact]
        public void UnCodigoRepetidoSeRechazaNombrandoAlProductoQueLoTiene()
        {
            arnes.Operar(() =>
            {
                Productos f = Abrir();
                Llenar(f, "7006", "LECHE ENTERA 1L", "LACTEOS", "6000", "20");
                Llamar(f, "Button1_Click_1");
                Llenar(f, "7006", "OTRA LECHE", "LACTEOS", "6000", "20");
                // The same code again, with another description.
                Llamar(f, "Button1_Click_1");
            });
            Assert.Contains("Este Código ya está registrado y pertenece al producto LECHE ENTERA 1L", arnes.Mensajes);
            // The first product is still the only row with this code.
            Assert.Equal(1L, Arnes.Servidor.Valor("SELECT COUNT(*) FROM productos WHERE codigo='0007006'"));
        }

        /// <summary>
        /// An empty description and a VAT rate of 7.
        /// </summary>
        [Theory]
        [InlineData("TextBox1", "")]
        [InlineData("TextBox5", "7")]
        public void SinLosCamposObligatoriosNoSeRegistra(string caja, string valor)
        {
            arnes.Operar(() =>
            {
                Productos f = Abrir();
                Llenar(f, "7007", "FIDEOS 500G", "ALMACEN", "4000", "25");
                Poner(f, caja, valor);
                Llamar(f, "Button1_Click_1");
                // For the empty description no message appears; focus moves to the empty box.
                if (valor == "") Assert.Same(Arnes.Campo(f, caja), f.ActiveControl);
            });
            Assert.Null(Arnes.Servidor.Valor("SELECT 1 FROM productos WHERE codigo='0007007'"));
            // Only the wrong VAT rate produces a message.
            Assert.Equal(valor == "" ? new string[0] : new[] { "Valor de IVA no es correcto. Debe ser 0, 05, o 10" }, arnes.Mensajes);
        }

        // ---- helpers ----

        static void Llamar(object f, string metodo) => Arnes.Llamar(f, metodo, null, EventArgs.Empty);
        /// <summary>
        /// Setting Text fires the control's change handlers, as typing would.
        /// </summary>
        static void Poner(object f, string caja, string texto) => ((Control)Arnes.Campo(f, caja)).Text = texto;
        static string Leer(object f, string caja) => ((Control)Arnes.Campo(f, caja)).Text;
        /// <summary>
        /// Checked is read by reflection, so the same helper serves radio buttons and check boxes.
        /// </summary>
        static void Marcar(object f, string caja, bool si) => Arnes.Campo(f, caja).GetType().GetProperty("Checked").SetValue(Arnes.Campo(f, caja), si);
        static DataGridView Grilla(object f, string nombre) => (DataGridView)Arnes.Campo(f, nombre);
        /// <summary>
        /// The program's Global type, looked up by name in the assembly that holds Productos.
        /// </summary>
        static readonly Type Global = typeof(Productos).Assembly.GetType("SYRETIX.Global");
        /// <summary>
        /// GetField without binding flags finds only public fields; they are static, hence the null
        /// target.
        /// </summary>
        static void Fijar(string campo, object valor) => Global.GetField(campo).SetValue(null, valor);

        static Productos Abrir()
        {
            // Dates as dd/MM/yyyy, "." for decimals and "," for thousands; the expected texts such
            // as "12.5" and "50,000" depend on it.
            CultureInfo c = new CultureInfo("es-PY");
            c.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            c.NumberFormat.NumberDecimalSeparator = c.NumberFormat.CurrencyDecimalSeparator = ".";
            c.NumberFormat.NumberGroupSeparator = c.NumberFormat.CurrencyGroupSeparator = ",";
            Thread.CurrentThread.CurrentCulture = c;
            // Renamed, forms left open by earlier tests no longer share a name with the one
            // created below.
            foreach (Form anterior in Application.OpenForms)
                anterior.Name = "de otra prueba";
            Productos f = new Productos();
            f.Show();
            return f;
        }

        /// <summary>Types a new product as a user would, the prices through the markup calculators.</summary>
        static void Llenar(Productos f, string cod, string desc, string secc, string compra, string rec)
        {
            // RadioButton1 puts the screen in the mode where a new product is entered.
            Marcar(f, "RadioButton1", true);
            Poner(f, "textBox9", cod);
            Poner(f, "TextBox1", desc);
            Poner(f, "ComboBox1", secc);
            Poner(f, "ComboBox2", "VARIOS");
            Poner(f, "ComboBox4", "GENERICA");
            Poner(f, "ComboBox3", "ESTANTE 1");
            // TextBox2 is the starting stock and TextBox5 the VAT rate.
            Poner(f, "TextBox2", "10");
            Poner(f, "TextBox5", "10");
            Poner(f, "txtPrecioComp", compra);
            Poner(f, "textRec1", rec);
            // Each markup is followed by its leave handler, which fills in the price from the
            // cost.
            Llamar(f, "textRec1_Leave");
            Poner(f, "Rec2", "20");
            Llamar(f, "Rec2_Leave");
            Poner(f, "Apartir2", "6");
            Poner(f, "Rec3", "10");
            Llamar(f, "Rec3_Leave_1");
            Poner(f, "Apartir3", "12");
            // Part of the supplier name, as a user starts typing it.
            Poner(f, "ComboBox5", "DISTRIBUIDORA");
        }

        /// <summary>Picks the supplier from the list that typing its name shows.</summary>
        static void ElegirProveedor(Productos f)
        {
            // Typing shows the matching suppliers in DataG2; the first row is then chosen.
            Poner(f, "ComboBox5", "Distribuidora");
            Grilla(f, "DataG2").CurrentCell = Grilla(f, "DataG2").Rows[0].Cells[0];
            f.AccionDataG2();
        }

        static NORSARIA.Proveedor Elegir(string nombre)
        {
            var p = new NORSARIA.Proveedor();
            p.Show();
            // FindString returns −1 when no entry matches, and the indexer then throws.
            p.Com_proveedor.SelectedItem = p.Com_proveedor.Items[p.Com_proveedor.FindString(nombre)];
            // The timer tick loads the data of the selected supplier.
            Llamar(p, "timer1_Tick");
            return p;
        }

        /// <summary>Answers the picture's file dialog (Mono's own form, its FileDialog the owner) with the file given.</summary>
        static void Foto(Form dialogo, string archivo)
        {
            // Other forms, and dialogs no longer shown, are left alone.
            if (dialogo.GetType().Name != "DialogForm" || !dialogo.Visible) return;
            object d = Arnes.Campo(dialogo, "owner");
            // Mono's FileDialog keeps its file name box and open button in non-public fields.
            object De(string campo) => typeof(FileDialog).GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
            ((ComboBox)De("fileNameComboBox")).Text = archivo;
            ((Button)De("openSaveButton")).PerformClick();
        }

        /// <summary>Two sweets (stock·cost 20,000 and 15,000, expiring 2027 and 2028) and a cleaning product.</summary>
        static void ProductosDeReporte(string seccion) => Arnes.Servidor.Ejecutar(@"INSERT INTO productos (codigo, descripcion, seccion, stock, compra, proveedor, vence)
            VALUES ('0007010', 'CHOCOLATE 100G', @p0, 4, 5000, 'DISTRIBUIDORA SUR | 80012345-6', '2027-03-01'),
                   ('0007011', 'CARAMELOS X50', @p0, 3, 5000, 'DISTRIBUIDORA SUR | 80012345-6', '2028-01-01'),
                   ('0007012', 'DETERGENTE 1L', 'LIMPIEZA', 9, 7000, 'DISTRIBUIDORA SUR | 80012345-6', '2027-01-01')", seccion);

        /// <summary>Runs the report on the products screen; the PDF must reach the viewer, closed and readable.</summary>
        static string Reporte(Action<Productos> accion)
        {
            // The viewer stub, found first on PATH, writes the files it is asked to open into this
            // log.
            string visor = Path.Combine(Environment.CurrentDirectory, "visor.log");
            Environment.SetEnvironmentVariable("NORSARIA_VISOR", visor);
            // The stub's folder is located relative to this source file, through Fuente.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Fuente()), "../../stubs/visor")) + ":" + Environment.GetEnvironmentVariable("PATH"));
            new Arnes().Operar(() => accion(Abrir()));
            // The path the viewer log must list.
            string pdf = Path.Combine(Environment.CurrentDirectory, "\\DOC_PDF\\REPORTE.pdf");
            // Waits at most 50 × 100 ms = 5 s for the viewer to be called.
            for (int i = 0; i < 50 && !File.Exists(visor); i++) Thread.Sleep(100);
            Assert.Contains(pdf, File.ReadAllLines(visor));
            // pdftotext writes the text to standard output ("-"), keeping the layout.
            var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading everything before waiting keeps a full output pipe from blocking the
            // process.
            string texto = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return texto;
        }

        /// <summary>
        /// The compiler fills in this file's own path at the call site.
        /// </summary>
        static string Fuente([CallerFilePath] string archivo = "") => archivo;

        static void Proveedor(string nombre, string ruc) =>
            Arnes.Servidor.Ejecutar("INSERT INTO proveedores (nombre, ruc) VALUES (@p0, @p1)", nombre, ruc);

        /// <summary>
        /// The column name is pasted into the SQL, while the code is passed as a parameter; the
        /// invariant culture prints numbers without grouping, as in "8000".
        /// </summary>
        static string Dato(string columna, string codigo) =>
            Convert.ToString(Arnes.Servidor.Valor("SELECT " + columna + " FROM productos WHERE codigo=@p0", codigo), CultureInfo.InvariantCulture);
    }
}
