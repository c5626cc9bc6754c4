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
    /// <summary>Products, suppliers and purchases (issue 7), through the screens' own handlers.</summary>
    public class ProductosTests
    {
        readonly Arnes arnes = new Arnes();

        public ProductosTests()
        {
            Arnes.CarpetaNueva();
            Servidor.Servidor servidor = Arnes.Servidor;
            Precios(servidor);
            G("_host", "127.0.0.1:" + Arnes.Puerto);
            G("version", "2");
            G("USUARIO_SIST", "ADMINISTRADOR");
            G("USUARIO_RANGO", "Administrador");
            G("NUM_caja", "0");
            G("SIMB_", "Gs.");
            foreach (string tabla in new[] { "productos", "proveedores", "compras", "stock_establecimiento" })
                servidor.Ejecutar("DELETE FROM " + tabla);
        }

        // ---- jobs ----

        [Fact]
        public void ProductoSeCreaSeBuscaPorCodigoYDescripcionSeModificaYSeElimina()
        {
            Proveedor("DISTRIBUIDORA SUR", "80012345-6");
            arnes.Operar(() =>
            {
                Productos f = Abrir();
                Llenar(f, "123", "GASEOSA COLA 2L", "BEBIDAS", "8000", "25");
                Llamar(f, "Button1_Click_1");
                Assert.Equal("8000", Dato("compra", "0000123"));
                Assert.Equal("10000", Dato("venta1", "0000123"));
                Assert.Equal("DISTRIBUIDORA SUR | 80012345-6", Dato("proveedor", "0000123"));
                Assert.Equal("", Leer(f, "textBox9"));

                Marcar(f, "RadioButton2", true);
                Poner(f, "textBox9", "123");
                Llamar(f, "Button4_Click_1");
                Assert.Equal("GASEOSA COLA 2L", Leer(f, "TextBox1"));
                Assert.Equal("10000", Leer(f, "txtVenta1"));
                Assert.Equal("10", Leer(f, "TextBox3"));

                ((Button)Arnes.Campo(f, "Button2")).PerformClick();
                Assert.Equal("", Leer(f, "TextBox1"));
                Poner(f, "TextBox1", "COLA");
                Assert.True(Grilla(f, "DataG1").Visible);
                Assert.Equal("0000123", Grilla(f, "DataG1").Rows[0].Cells[1].Value);
                Grilla(f, "DataG1").CurrentCell = Grilla(f, "DataG1").Rows[0].Cells[1];
                Llamar(f, "DataG1_Click");
                Assert.Equal("0000123", Leer(f, "textBox9"));
                Assert.Equal("BEBIDAS", Leer(f, "ComboBox1"));

                Poner(f, "txtVenta1", "12000");
                Llamar(f, "txtVenta1_Leave_1");
                Poner(f, "TextBox2", "5");
                Llamar(f, "Button4_Click_1");
                Assert.Equal("12000", Dato("venta1", "0000123"));
                Assert.Equal("50", Dato("rec1", "0000123"));
                Assert.Equal("15", Dato("stock", "0000123"));

                Poner(f, "textBox9", "123");
                Llamar(f, "Button4_Click_1");
                Llamar(f, "Button3_Click_1");
                Assert.Null(Arnes.Servidor.Valor("SELECT 1 FROM productos WHERE codigo='0000123'"));
                Assert.Equal("", Leer(f, "TextBox1"));
            });
            Assert.Contains("Producto registrado.", arnes.Mensajes);
            Assert.Contains("Producto modificado.", arnes.Mensajes);
            Assert.Contains("Producto eliminado.", arnes.Mensajes);
        }

        // ---- helpers ----

        static void Llamar(object f, string metodo) => Arnes.Llamar(f, metodo, null, EventArgs.Empty);
        static void Poner(object f, string caja, string texto) => ((Control)Arnes.Campo(f, caja)).Text = texto;
        static string Leer(object f, string caja) => ((Control)Arnes.Campo(f, caja)).Text;
        static void Marcar(object f, string caja, bool si) => Arnes.Campo(f, caja).GetType().GetProperty("Checked").SetValue(Arnes.Campo(f, caja), si);
        static DataGridView Grilla(object f, string nombre) => (DataGridView)Arnes.Campo(f, nombre);
        static readonly Type Global = typeof(Productos).Assembly.GetType("SYRETIX.Global");
        static void G(string campo, object valor) => Global.GetField(campo).SetValue(null, valor);

        static Productos Abrir()
        {
            CultureInfo c = new CultureInfo("es-PY");
            c.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            c.NumberFormat.NumberDecimalSeparator = c.NumberFormat.CurrencyDecimalSeparator = ".";
            c.NumberFormat.NumberGroupSeparator = c.NumberFormat.CurrencyGroupSeparator = ",";
            Thread.CurrentThread.CurrentCulture = c;
            Productos f = new Productos();
            f.Show();
            return f;
        }

        /// <summary>Types a new product as a user would, the prices through the markup calculators.</summary>
        static void Llenar(Productos f, string cod, string desc, string secc, string compra, string rec)
        {
            Marcar(f, "RadioButton1", true);
            Poner(f, "textBox9", cod);
            Poner(f, "TextBox1", desc);
            Poner(f, "ComboBox1", secc);
            Poner(f, "ComboBox2", "VARIOS");
            Poner(f, "ComboBox4", "GENERICA");
            Poner(f, "ComboBox3", "ESTANTE 1");
            Poner(f, "TextBox2", "10");
            Poner(f, "TextBox5", "10");
            Poner(f, "txtPrecioComp", compra);
            Poner(f, "textRec1", rec);
            Llamar(f, "textRec1_Leave");
            Poner(f, "Rec2", "20");
            Llamar(f, "Rec2_Leave");
            Poner(f, "Apartir2", "6");
            Poner(f, "Rec3", "10");
            Llamar(f, "Rec3_Leave_1");
            Poner(f, "Apartir3", "12");
            Poner(f, "ComboBox5", "DISTRIBUIDORA");
        }

        static void Proveedor(string nombre, string ruc) =>
            Arnes.Servidor.Ejecutar("INSERT INTO proveedores (nombre, ruc) VALUES (@p0, @p1)", nombre, ruc);

        static string Dato(string columna, string codigo) =>
            Convert.ToString(Arnes.Servidor.Valor("SELECT " + columna + " FROM productos WHERE codigo=@p0", codigo), CultureInfo.InvariantCulture);

        static HttpListener precios;

        /// <summary>
        /// consultar_precios.php (the description search) is the sales screen's call; until the
        /// stand-in has it, the tests answer it from the product table on a listener of its own.
        /// </summary>
        static void Precios(Servidor.Servidor servidor)
        {
            if (precios != null || typeof(Servidor.Servidor).GetMethod("consultar_precios", BindingFlags.NonPublic | BindingFlags.Instance) != null) return;
            precios = new HttpListener();
            precios.Prefixes.Add(servidor.Prefijo + "norsaria/consultar_precios.php/");
            precios.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c = precios.GetContext();
                    string nu = Uri.UnescapeDataString(new StreamReader(c.Request.InputStream).ReadToEnd().Substring(3).Replace('+', ' ')).Split('▼')[0];
                    string filas;
                    lock (servidor.bd) filas = servidor.Filas("SELECT id, descripcion, codigo FROM productos WHERE descripcion LIKE '%' || @p0 || '%'", nu);
                    byte[] b = Encoding.UTF8.GetBytes(filas);
                    c.Response.OutputStream.Write(b, 0, b.Length);
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
