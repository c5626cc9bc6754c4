/*
 * Drives the main window (Principal) and the currency screen (NORSARIA.Monedas) through the Arnes
 * harness, calling their handlers by name inside Operar. The Global static fields are read and
 * written by reflection. Each test starts from a new folder, either a bare one or one from
 * Instalar, which builds the local tables, the single CONFIG row and the server's users table.
 * Results are checked in the messages the harness records, in Global, in the local CONFIG row and
 * in the test server's SQLite data read through its Filas helper.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    /// <summary>Settings panel of the main window (Guardar, Colores) and the currencies (Monedas).</summary>
    public class AjustesTests
    {
        // The Global fields by name, as the rows below name them.
        static readonly Type Global = typeof(Principal).Assembly.GetType("SYRETIX.Global");
        /// <summary>
        /// Global's fields are static, so they are read and written with a null target.
        /// </summary>
        static object Leer(string nombre) => Global.GetField(nombre).GetValue(null);
        static void Fijar(string nombre, object valor) => Global.GetField(nombre).SetValue(null, valor);
        static SQLiteConnection Conexion => (SQLiteConnection)Leer("conexion");
        /// <summary>
        /// The box number is the last three characters of the install folder path; a path ending in
        /// "001" gives "001".
        /// </summary>
        static readonly string Caja = Arnes.Instalacion.Substring(Arnes.Instalacion.Length - 3);

        /// <summary>
        /// A fresh install after its first start: the local tables from ecvlocal.sql (as
        /// CrearDatosDistr applies them), the config row the first start inserts, the users table.
        /// </summary>
        static void Instalar()
        {
            Arnes.CarpetaNueva();
            Conexion.Close();
            Conexion.Open();
            // Location and box number take the folder's suffix, and the client host points at the
            // test server's port.
            Fijar("ubicacion", Caja);
            Fijar("NUM_caja", Caja);
            Fijar("_host", "127.0.0.1:" + Arnes.Puerto);
            // Each statement is split on ';' and <NNN> becomes the box number, so the table names
            // end in that suffix; blank pieces are skipped and a statement that throws
            // SQLiteException is passed over so the rest still run.
            foreach (string orden in File.ReadAllText(Path.Combine(Arnes.Instalacion, "ecvlocal.sql")).Replace("<NNN>", Caja).Split(';'))
                if (orden.Trim() != "")
                    try { new SQLiteCommand(orden, Conexion).ExecuteNonQuery(); } catch (SQLiteException) { }
            // The single CONFIG row has an empty establishment name and number 1; a test relies on
            // that empty name to show nothing was saved.
            new SQLiteCommand("INSERT INTO CONFIG" + Caja + " (NOM_ESTABLE,NUM_ESTABLE,NUM_FACT,HOST) VALUES ('',1,0,'localhost:8887')", Conexion).ExecuteNonQuery();
            // The server call receives an empty field array, as a request with no fields would
            // send.
            Arnes.Llamar(Arnes.Servidor, "crear_tabla_usuarios", new object[] { new string[0] });
        }

        /// <summary>
        /// Reads the column from the one CONFIG row Instalar inserted.
        /// </summary>
        static object Config(string columna) => new SQLiteCommand("SELECT " + columna + " FROM CONFIG" + Caja, Conexion).ExecuteScalar();

        /// <summary>The main window as the start leaves it, its fields set, and Guardar pressed.</summary>
        static Arnes Guardar(params (string campo, object valor)[] campos)
        {
            Arnes arnes = new Arnes();
            arnes.Operar(() =>
            {
                Principal principal = new Principal();
                ((Label)Arnes.Campo(principal, "Label3")).Text = Caja;
                // The number boxes hold what the start read from the new row.
                var leidos = new (string, object)[] { ("num_esta", "1"), ("Balanza_x_K", "20"), ("Balanza_x_U", "21"), ("Txt_vientoFuerte", "1") };
                // The start's values are applied first and the caller's after, so a caller entry
                // such as ("num_esta", "3") replaces the "1"; a bool ticks a check box, anything
                // else sets Text.
                foreach (var (campo, valor) in System.Linq.Enumerable.Concat(leidos, campos))
                {
                    object control = Arnes.Campo(principal, campo);
                    if (valor is bool marcado) ((CheckBox)control).Checked = marcado;
                    else ((Control)control).Text = (string)valor;
                }
                // Button1_Click is the Guardar button's handler, run with no sender.
                Arnes.Llamar(principal, "Button1_Click", null, EventArgs.Empty);
            });
            return arnes;
        }

        [Fact]
        public void LaConfiguracionSeGuardaParaElProximoInicio()
        {
            Instalar();
            string host = "127.0.0.1:" + Arnes.Puerto;
            Arnes arnes = Guardar(("Nombre_emp", "Almacén Don Juan"), ("num_esta", "3"), ("Puerto", "LPT1"), ("Factura", "Factura Electrónica"),
                ("Balanza_x_K", "25"), ("Txt_vientoFuerte", "2"), ("check_Imp58", true), ("checSuc", true), ("host_", host), ("HostServicios", host));
            Assert.Equal(new[] { "Se guardó la configuración." }, arnes.Mensajes);
            // The check boxes end up as the integer 1 in Imp58mm and ConSuc, while the number
            // boxes stay strings.
            Assert.Equal(new object[] { "LPT1", "Factura Electrónica", "3", "25", 1, 1, host, host },
                new[] { Leer("Puerto_Ticket"), Leer("FACTURA_TIPO"), Leer("num_esta"), Leer("Balanza_K"), Leer("Imp58mm"), Leer("ConSuc"), Leer("_host"), Leer("_host_serv") });
            // The integer columns come back from ExecuteScalar as long (Int64), hence 3L and 1L.
            Assert.Equal(("Almacén Don Juan", 3L, "LPT1", "Factura Electrónica", 1L, 1L), ((string)Config("NOM_ESTABLE"), (long)Config("NUM_ESTABLE"), (string)Config("puer_imp"), (string)Config("factura"), (long)Config("Imp58"), (long)Config("consuc")));

            // The server host goes to servidor.inf in the program folder (here the test host's).
            Assert.Equal(host, File.ReadAllText(Application.StartupPath + "\\servidor.inf").Trim());
            // Both files sit in the test host's program folder, so they are removed to keep later
            // tests from finding them.
            foreach (string archivo in new[] { "\\servidor.inf", "\\unidad_bkp.inf" })
                File.Delete(Application.StartupPath + archivo);
        }

        [Fact]
        public void ProbarWhatsAppEnviaAlIdYTelefonoDelPanelYConfigurarFacturaElectronicaLaAbre()
        {
            Instalar();
            Fijar("_host_serv", "127.0.0.1:" + Arnes.Puerto);
            bool abierta = false;
            new Arnes().Operar(() =>
            {
                Principal principal = new Principal();
                // iconos runs before the buttons are pressed; button6 sends the WhatsApp test and
                // button5 opens the electronic-invoice settings.
                Arnes.Llamar(principal, "iconos");
                ((Control)Arnes.Campo(principal, "Txt_ID_Whats")).Text = "ID_TIENDA";
                ((Control)Arnes.Campo(principal, "Txt_Tel_Whats")).Text = "595981000111";
                Arnes.Llamar(Arnes.Campo(principal, "button6"), "OnClick", EventArgs.Empty);
                Arnes.Llamar(Arnes.Campo(principal, "button5"), "OnClick", EventArgs.Empty);
                // The open forms are copied to an array first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<NORSARIA.FactElectr_Conf>(Application.OpenForms))) { abierta = true; f.Close(); }
            });
            // Filas joins the two columns with ▲, so the newest row must hold exactly the panel's
            // ID and phone.
            Assert.Equal("ID_TIENDA▲595981000111", Arnes.Servidor.Filas("SELECT instancia, telefono FROM whatsapp ORDER BY id DESC LIMIT 1"));
            Assert.True(abierta);
        }

        [Fact]
        public void UnNumeroQueNoEsNumeroNoSeGuarda()
        {
            Instalar();
            Arnes arnes = Guardar(("Nombre_emp", "Otro nombre"), ("Balanza_x_U", "2,5"));
            // "2,5" fails the number check, so Guardar stops with this message and NOM_ESTABLE
            // keeps the empty value from Instalar.
            Assert.Equal(new[] { "''Código de balanza por unidad'' debe ser un número." }, arnes.Mensajes);
            Assert.Equal("", Config("NOM_ESTABLE"));
        }

        static void Poner(object formulario, params (string campo, string texto)[] campos)
        {
            // Sets each named control's Text, looked up by field name.
            foreach (var (campo, texto) in campos) ((Control)Arnes.Campo(formulario, campo)).Text = texto;
        }

        [Fact]
        public void LasMonedasRegistradasVuelvenDelServidor()
        {
            Arnes.CarpetaNueva();
            Fijar("_host", "127.0.0.1:" + Arnes.Puerto);
            string[] cargado = null;
            Arnes arnes = new Arnes();
            arnes.Operar(() =>
            {
                var monedas = new NORSARIA.Monedas();
                Arnes.Llamar(monedas, "Monedas_Load", null, EventArgs.Empty);
                // Currencies 2 and 3 are filled with their operation and rate; each operation
                // decides how that rate is applied.
                Poner(monedas, ("Txt_simbolo2", "ARS"), ("ComOper2", "Multiplicar"), ("TxtValor2", "0.18"),
                    ("Txt_simbolo3", "USD"), ("Txt_Descrip3", "Dólares"), ("ComOper3", "Dividir"), ("TxtValor3", "7300"));
                Arnes.Llamar(monedas, "Button1_Click", null, EventArgs.Empty);

                // The next start reads them back, and so does the screen when it opens again.
                Principal principal = new Principal();
                // leerSimbolo and Moneda_ecuperar load the registered currencies into Global,
                // checked below against what the screen sent.
                Arnes.Llamar(principal, "leerSimbolo");
                Arnes.Llamar(principal, "Moneda_ecuperar");
                var otra = new NORSARIA.Monedas();
                Arnes.Llamar(otra, "Monedas_Load", null, EventArgs.Empty);
                cargado = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(new[] { "Txt_simbolo3", "ComOper3", "TxtValor3", "ComOper2", "TxtValor2" }, c => ((Control)Arnes.Campo(otra, c)).Text));
            });
            // A registration is answered, and then the program closes as its code says.
            Assert.Equal(new[] { "Monedas registradas correctamente." }, arnes.Mensajes);
            Assert.Equal(new[] { "USD", "Dividir", "7300", "Multiplicar", "0.18" }, cargado);
            // SIMB_ is "PYG" although the test never sets it, and the rates come back as doubles,
            // 7300.0 and 0.18.
            Assert.Equal(new object[] { "PYG", "Dólares", "USD", "Dividir", 7300.0, "ARS", "Multiplicar", 0.18 },
                new[] { Leer("SIMB_"), Leer("denominacion3"), Leer("simboloMoneda3"), Leer("operacion3"), Leer("valorMoneda3"), Leer("simboloMoneda2"), Leer("operacion2"), Leer("valorMoneda2") });

            // With no server the screen opens and Registrar says so.
            Fijar("_host", "127.0.0.1:1");
            arnes = new Arnes();
            try
            {
                arnes.Operar(() =>
                {
                    var monedas = new NORSARIA.Monedas();
                    Arnes.Llamar(monedas, "Monedas_Load", null, EventArgs.Empty);
                    Arnes.Llamar(monedas, "Button1_Click", null, EventArgs.Empty);
                });
            }
            finally { Fijar("_host", "127.0.0.1:" + Arnes.Puerto); }
            // Exactly two messages begin with the no-response text across the load and the
            // registration.
            Assert.Equal(2, arnes.Mensajes.FindAll(m => m.StartsWith("El servidor no responde.")).Count);
        }

        [Theory]
        [InlineData("TxtValor2", "abc")]
        [InlineData("TxtValor3", "7300 USD")]
        [InlineData("TxtValor4", "-")]
        public void UnValorDeMonedaQueNoEsNumeroSeBorra(string campo, string valor)
        {
            // Monedas_Load is not called here; only setting the text of one value box is checked,
            // and "abc", "7300 USD" and "-" all leave it empty.
            Arnes.CarpetaNueva();
            string queda = null;
            new Arnes().Operar(() =>
            {
                var monedas = new NORSARIA.Monedas();
                Poner(monedas, (campo, valor));
                queda = ((Control)Arnes.Campo(monedas, campo)).Text;
            });
            Assert.Equal("", queda);
        }
    }
}
