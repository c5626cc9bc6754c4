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
    public class DocumentosTests
    {
        static Servidor.Servidor S => Arnes.Servidor;
        static Control K(Ventas v, string nombre) => (Control)Arnes.Campo(v, nombre);
        static void Tildar(Ventas v, string casilla) => ((CheckBox)K(v, casilla)).Checked = true;
        readonly Arnes arnes = new Arnes();
        readonly string usuario = "DOC" + Guid.NewGuid().ToString("N").Substring(0, 6);
        readonly string visor;

        public DocumentosTests()
        {
            Arnes.CarpetaNueva();
            visor = Path.GetFullPath("visor.log");
            Environment.SetEnvironmentVariable("NORSARIA_VISOR", visor);
            Global.conexion.Close();
            Global.conexion.Open();
            Global.ubicacion = Global.NUM_caja = "912";
            foreach (string orden in File.ReadAllText(Path.Combine(Arnes.Instalacion, "ecvlocal.sql")).Replace("<NNN>", "912").Split(';'))
                if (orden.Trim() != "") try { new SQLiteCommand(orden, Global.conexion).ExecuteNonQuery(); } catch (SQLiteException) { }
            new SQLiteCommand("INSERT INTO CONFIG912 (PEAHA, NUM_FACT) VALUES ('x', 5)", Global.conexion).ExecuteNonQuery();
            // The fonts and the quote's logo the documents load from the install folder.
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "arial.ttf");
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSansMono.ttf", "lucon.ttf");
            using (Bitmap logo = new Bitmap(40, 20)) logo.Save("logo_presu.png", System.Drawing.Imaging.ImageFormat.Png);
            Global._host = "127.0.0.1:" + Arnes.Puerto;
            Global.USUARIO_SIST = usuario;
            Global.version = "2"; Global.num_esta = "1"; Global.Puerto_Ticket = "LPT1"; Global.SIMB_ = "Gs.";
            Global.autoimp = 0; Global.Imp58mm = 0; Global.BlocNota = 0; Global.EnviarWhVentas = 0; Global.ConVendedor = 0; Global.Lv = 0;
            Global.cobra_o_no = 0; Global.FacturarSiempre = 0; Global.NomClienteObli = 0; Global.CONTADOR_F = 1; Global.no_imp_ticket = 0;
            Global.espera = 0; Global.venta_enLinea = 0; Global.Num_Pedido = ""; Global.FACTURA_TIPO = "";
            Global.Presupuestar = Global.Facturar = Global.FCredito = Global.CPagare = false;
            Global.mJE_ = "GRACIAS POR SU COMPRA"; Global.ColorSistema = Color.Navy; Global.operacion2 = "Dividir"; Global.valorMoneda2 = 7000;
            Global.Razon_EMPRESA = "ALMACEN SOSA"; Global.Ruc_EMPRESA = "1234567-8";
            S.Ejecutar(@"INSERT OR REPLACE INTO productos (id, descripcion, codigo, compra, venta1, stock, iva) VALUES
                (9101, 'YERBA MATE 500G', '0000101', 5000, 7500, 20, 10), (9102, 'LIBRO ESCOLAR', '0000102', 9000, 12000, 10, 0),
                (9103, 'ACEITE 1L', '0000103', 10000, 14000, 8, 5)");
            S.Ejecutar("INSERT OR REPLACE INTO clientes (id, nombre, ruc, direccion, telefono) VALUES (78, 'FERRETERIA GOMEZ', '4567890-1', 'LUQUE', '0982111222')");
        }

        /// <summary>Runs accion with the sales screen open, as Boton4 opens it.</summary>
        void Abrir(Action<Ventas> accion, Action<Form> responder = null)
        {
            arnes.Operar(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-PY");
                Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
                Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ",";
                new Principal().Boton4_Click(null, null);
                Ventas v = Application.OpenForms.OfType<Ventas>().First();
                Application.DoEvents();
                try { accion(v); } finally { v.Close(); v.Dispose(); }
            }, responder);
        }

        static void Listar(Ventas v, string codigo, string cantidad)
        {
            K(v, "TextBox4").Text = cantidad;
            K(v, "TextBox1").Text = codigo;
            Arnes.Llamar(v, "Listar_Click", K(v, "Listar"), EventArgs.Empty);
        }

        static void Cobrar(Ventas v, string entrega)
        {
            K(v, "Entrega_text").Text = entrega;
            Arnes.Llamar(v, "button1_Click", K(v, "button1"), EventArgs.Empty);
        }

        /// <summary>The text of each document the viewer was asked to open, in order.</summary>
        string[] Documentos() => File.Exists(visor) ? File.ReadAllLines(visor).Select(pdf =>
        {
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string texto = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texto;
        }).ToArray() : new string[0];

        string Venta(string sql) => S.Filas(sql, usuario);

        [Theory]
        [InlineData("A4 Doble, 16 items, Ori. - Dup.")]
        [InlineData("A4 Doble, 12 items, Ori. - Dup.")]
        [InlineData("")]
        public void FacturaA4DobleConClienteItemsTotalesYMontoEnLetras(string formato)
        {
            Global.FACTURA_TIPO = formato;
            Abrir(v =>
            {
                Listar(v, "101", "2");
                Listar(v, "102", "1");
                K(v, "RUC_TBox").Text = "4567890-1";
                Tildar(v, "checFacturar");
                Cobrar(v, "30000");
            });
            string pdf = Documentos().Single();
            Assert.Equal(2, pdf.Split(new[] { "N° 001-912-0000005" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Razón Social: FERRETERIA GOMEZ", pdf);
            Assert.Contains("RUC: 4567890-1", pdf);
            Assert.Contains("Dirección: LUQUE", pdf);
            Assert.Contains("Contado |X|", pdf);
            Assert.Matches(@"2 +YERBA MATE 500G +7,500 +15,000", pdf);
            Assert.Matches(@"1 +LIBRO ESCOLAR +12,000 +12,000", pdf);
            Assert.Matches(@"SUBTOTALES: +12,000 +0 +15,000", pdf);
            Assert.Matches("TOTAL A PAGAR: Gs. 27,000 +Son Gs. VEINTISIETE MIL", pdf);
            Assert.Contains("IVA 10%: 1,364", pdf);
            Assert.Contains("ORIGINAL: CLIENTE", pdf);
            Assert.Contains("DUPLICADO: ARCHIVO TRIBUTARIO", pdf);
            Assert.Equal("001-912-0000005▲FACTURA▲27000▲FERRETERIA GOMEZ", Venta("SELECT num_fact, comprobante, total, cliente FROM ventas WHERE usuario=@p0"));
            Assert.Equal("18↔9", S.Filas("SELECT stock FROM productos WHERE id IN (9101, 9102) ORDER BY id"));
            Assert.Equal(6L, new SQLiteCommand("SELECT NUM_FACT FROM CONFIG912", Global.conexion).ExecuteScalar());
            Assert.Equal("0", Venta("SELECT COUNT(*) FROM temporal WHERE usuario=@p0"));
        }

        [Theory]
        [InlineData("A4 Doble, 16 items, Ori. - Dup.", 16)]
        [InlineData("A4 Doble, 12 items, Ori. - Dup.", 12)]
        public void UnaVentaDeMasItemsQueElFormularioSeFacturaEnVariasHojas(string formato, int limite)
        {
            Global.FACTURA_TIPO = formato;
            for (int i = 0; i < limite + 1; i++)
                S.Ejecutar("INSERT INTO temporal (usuario, codigo, descripcion, cantidad, precio, iva) VALUES (@p0, '0000101', @p1, 1, 1000, 10)", usuario, "ITEM " + (i + 1));
            Abrir(v =>
            {
                K(v, "RAZON_TBox").Text = "JUAN PEREZ";
                ((CheckBox)K(v, "NO_buscar")).Checked = true;
                K(v, "RUC_TBox").Text = "123456";
                Tildar(v, "checFacturar");
                Cobrar(v, "50000");
            });
            string[] pdf = Documentos();
            Assert.Equal(2, pdf.Length);
            Assert.Contains("ITEM " + limite + " ", pdf[0]);
            Assert.DoesNotContain("ITEM " + (limite + 1), pdf[0]);
            Assert.Matches("TOTAL A PAGAR: Gs. 1,000 +Son Gs. MIL", pdf[1]);
            Assert.Contains("N° 001-912-0000006", pdf[1]);
            Assert.Equal("001-912-0000005▲" + limite * 1000 + "▲" + limite + "↔001-912-0000006▲1000▲1",
                Venta("SELECT num_fact, total, (SELECT COUNT(*) FROM ventas_items i WHERE i.id_venta=v.id) FROM ventas v WHERE usuario=@p0 ORDER BY id"));
            Assert.Equal((19 - limite).ToString(), S.Filas("SELECT stock FROM productos WHERE id=9101"));
        }
    }
}
