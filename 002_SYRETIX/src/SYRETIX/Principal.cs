/*
 * Runs the startup checks for the main window: it builds the window title from version data and a
 * name file, identifies the PC by a serial kept in a local SQLite file, and validates an encoded
 * licence string read from the CONFIG table of the current location. Licencia drives the check: it
 * calls Version on the first pass only, calls Serie on every pass, decodes the stored string and
 * checks its serial, box number and expiry, and on failure retries once with version "0001" before
 * exiting. A separate date file in ProgramData forces an online recheck of the serial about every
 * thirty days. The trial path writes a ten-day licence and a marker file, shows the Instalacion
 * dialog and exits, so the program must be started again. Actualiza and Reposicion swap
 * executables by renaming files, and most state moves through Global static fields and files on
 * disk.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Data.SQLite;

using iTextSharp.text;
using System.Security.Cryptography;
using System.IO.Compression;

namespace SYRETIX
{
    public partial class Principal : Form
    {
        public static string TRABAJANDO;
        public static string BETA;
        /// <summary>
        /// Separate SQLite file that holds only the machine serial table used by Serie; licence
        /// data is read through Global.conexion instead.
        /// </summary>
        readonly SQLiteConnection conexion = new SQLiteConnection(@"Data Source = C:\Users\Public\WinX64\dll");
        DrAutos drAutos = null;
        Optica optica = null;

        /// <summary>
        /// version is fixed in Version; fechaRev and numeroRev are only read there, to build the
        /// release part of the title.
        /// </summary>
        string version;
        string fechaRev;
        string numeroRev;
        /// <summary>
        /// Day count read back from the revalidation file, on the same scale as FechaEnNum.
        /// </summary>
        private static int Fecha_Lic_OnLine;
        /// <summary>
        /// Counts passes through Licencia: 0 before the first, 1 during it, 2 during the single
        /// fallback retry, which lets a failed check retry exactly once.
        /// </summary>
        private static int v;
        private int m, mx, my;
        public static int cuenta_seg = 0;
        private static string DatosAenviar;

        internal Panel Panel1;
        internal Label Label2;
        internal Label Label1;
        internal Label Boton6;
        internal Label Boton5;
        internal Label Boton3;
        internal Label Boton2;
        private ToolTip toolTip1;
        internal Label Boton7;
        internal Label Boton8;
        private Panel panel3;
        private TextBox Lic;
        private Button button3;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private TextBox label4;
        private TextBox NombreN;
        private Label label5;
        private Button button4;
        private Label label6;
        private TextBox EMPRESA;
        private Label trabajando;
        private Label Vox;
        internal Label Boton9;
        private Label datos_distri;
        private ColorDialog colorDialog1;
        private Label Cerrar;
        private Label Restau;
        private Label Minim;
        public Label Barra_izq;
        private PictureBox pictureBox2;
        private Label label9;
        internal Label Boton10;
        internal Label Boton1;
        public Label Boton4;
        internal Panel Panel2;
        private ComboBox Factura;
        private Button button5;
        internal TextBox RUC_P_JUR;
        internal TextBox RAZON_S_P_JUR;
        private RadioButton PJuridica;
        private RadioButton UniP;
        private DateTimePicker VALIDEZ2;
        private DateTimePicker VALIDEZ1;
        public TextBox unidad;
        internal TextBox Balanza_x_U;
        internal TextBox Balanza_x_K;
        private ComboBox Puerto;
        private RichTextBox mJE_;
        internal TextBox SIMB_;
        internal TextBox DIRECC;
        public CheckBox AutoIMP;
        internal Button Button2;
        internal TextBox tel_;
        internal TextBox Timbrado;
        internal TextBox num_esta;
        internal TextBox ruc_;
        internal TextBox Razon_S;
        internal TextBox Nombre_emp;
        public Label Label3;
        internal Button Button1;
        public TextBox host_;
        public CheckBox check_Venta_en_linea;
        public CheckBox check_BlocNota;
        public CheckBox check_Imp58;
        public CheckBox check_FacturarSiempre;
        internal Button Btn_Conf_Presu;
        internal TextBox Txt_Tel_Whats;
        internal TextBox Txt_ID_Whats;
        private Button button6;
        public System.Windows.Forms.Timer timer1;
        public CheckBox check_EnviarWhVentas;
        public CheckBox checVendedor;
        public CheckBox checSuc;
        public Label Barra_sup;
        public ComboBox Boton10_text;
        public CheckBox checLV;
        public CheckBox checRSP;
        public CheckBox checIRE;
        public CheckBox checIVA;
        private CheckBox checC_Corte;
        private Button Btn_Prueba;
        public TextBox HostServicios;
        private CustomControls.RJControls.RJTextBox TextBox1;
        private CustomControls.RJControls.RJButton Comenzar;
        private PictureBox PictureBox1;
        private Button ENTER;
        private TextBox textBox2;
        private Button button7;
        private TextBox Txt_Pass_elim_lic;
        private Label label7;
        private TextBox Txt_vientoFuerte;
        private Label BTN_PV1;
        public CheckBox chec_asignar_cliente;
        private IContainer components = null;

        public Principal()
        {
            InitializeComponent();
        }
        void Version()
        {
            // Four-digit version code; the same four-character prefix is matched against decoded
            // licences in Licencia.
            version = "0002";

            Global.version = version;

            // Creates the name file with a default name when it is missing, so the read below
            // always finds a file.
            if (!File.Exists(Application.StartupPath + "\\nombre_app.inf"))
            {
                string RE2 = Application.StartupPath + "\\nombre_app.inf"; StreamWriter W2 = new StreamWriter(RE2); W2.WriteLine("NORSARIA"); W2.Close();
            }

            string RE1 = Application.StartupPath + "\\nombre_app.inf";
            StreamReader R1 = new StreamReader(RE1);
            // Line breaks are removed so a name saved with a trailing newline does not break the
            // title.
            string nombreEjecutable = R1.ReadToEnd().Replace("\n", "");
            nombreEjecutable = nombreEjecutable.Replace("\r", "");
            R1.Close();
            if (Global.beta == "")
            {

                // "0002" parses to 2, so the title shows "v.2" without leading zeros.
                int n = int.Parse(version);
                string fecha1 = fechaRev.Replace("-", "");
                // After the dashes are removed, the first six characters are split into three
                // two-character groups and joined with dots, then numeroRev is added: "AA-BB-CC"
                // with revision R gives "AA.BB.CC.R".
                string fecha2 = fecha1.Substring(0, 2) + "." + fecha1.Substring(2, 2) + "." + fecha1.Substring(4, 2) + "." + numeroRev;

                Text = nombreEjecutable + " v." + n + "." + fecha2; Global.version_rev = n + "." + fecha2;
            }
            else
            {
                // Global.beta is read as yyyyMMdd: characters 6–7 are the day, 4–5 the month, 0–3
                // the year, and the day number is shown plus one as a plain integer, with no carry
                // into the month.
                Text = nombreEjecutable + "      - Versión Beta. Dejará de funcionar el sistema el " + (int.Parse(Global.beta.Substring(6, 2)) + 1).ToString() + "-" + Global.beta.Substring(4, 2) + "-" + Global.beta.Substring(0, 4);
            }
        }
        public void portada_tex()
        {
            // Writes the default welcome text the first time, so later the greeting can be changed
            // by editing the file without rebuilding.
            if (!File.Exists(Application.StartupPath + "\\portada_text.inf"))
            {
                string RE2 = Application.StartupPath + "\\portada_text.inf"; StreamWriter W2 = new StreamWriter(RE2); W2.WriteLine("\n¡Terenguãhêporãite!\n¡Bienvenido/a!\n\n¿Mba'eteko?\n¿Cómo estás?\n\nEsperamos que tengas unas buenas ventas."); W2.Close();
            }

            string RE1 = Application.StartupPath + "\\portada_text.inf";
            StreamReader R1 = new StreamReader(RE1);
            string protada_texto = R1.ReadToEnd();
            R1.Close();
            Label1.Text = protada_texto;
        }


        private void Consul_Fecha_lic_On_Line()
        {
            try
            {
                string rutaArchivo = @"C:\ProgramData\WinX64.DLL";
                string contenido = "";

                // Only the last line of the file is kept, trimmed; earlier lines are overwritten
                // in the loop.
                using (StreamReader sr = new StreamReader(rutaArchivo))
                {
                    string linea;
                    while ((linea = sr.ReadLine()) != null)
                    {
                        contenido = linea.Trim();
                    }
                }
                // The file holds a day count in the two-letter-per-digit form written by
                // Encriptar_NumLet.
                contenido = Desencriptar_NumLet(contenido);

                int num_fecha = FechaEnNum();

                Fecha_Lic_OnLine = int.Parse(contenido);

                // The decoded value must be exactly five digits; anything shorter or longer exits.
                if (contenido.Length < 5)
                {
                    MessageBox.Show("Licencia inválida");
                    Application.Exit();
                    return;
                }
                if (contenido.Length > 5)
                {
                    MessageBox.Show("Licencia inválida");
                    Application.Exit();
                    return;
                }

                // A stored count 31 or more days ahead of today is rejected. CrearArchivos writes
                // today + 30, so a freshly created file passes this test.
                if (Fecha_Lic_OnLine >= num_fecha + 31) //si por alguna vuelta, esta fecha es mayor a la que aumenta el sistema en 30 días
                {
                    MessageBox.Show("Licencia inválida");
                    Application.Exit();
                    return;
                }
                // Revalidates online once thirty days have passed since the stored count: with
                // today at N, a stored N − 10 passes silently and a stored N − 30 triggers
                // Licencia_online.
                if (Fecha_Lic_OnLine + 30 <= num_fecha)
                {
                    Licencia_online();
                }
            }
            catch
            {
                // Any failure while reading or parsing the file, including a missing file, falls
                // through to the online check, which rewrites the file on success.
                Licencia_online();
            }
        }
        public int FechaEnNum()
        {
            // Whole days elapsed since this fixed start date; every stored day count in this class
            // uses the same scale.
            DateTime startDate = new DateTime(1900, 1, 1);
            DateTime endDate = DateTime.Now;
            int daysDifference = (int)(endDate - startDate).TotalDays;
            return daysDifference;
        }
        /// <summary>
        /// Each digit becomes a two-letter pair. Digits are replaced in order 0–9, and since no
        /// pair contains a digit, later replacements never touch earlier output: "12" becomes
        /// "qAWm".
        /// </summary>
        public string Encriptar_NumLet(string s)
        {
            s = s.Replace("0", "Aq");
            s = s.Replace("1", "qA");
            s = s.Replace("2", "Wm");
            s = s.Replace("3", "Mw");
            s = s.Replace("4", "Up");
            s = s.Replace("5", "Pu");
            s = s.Replace("6", "Kl");
            s = s.Replace("7", "Lk");
            s = s.Replace("8", "Hs");
            s = s.Replace("9", "Jf");
            return s;
        }
        /// <summary>
        /// Undoes Encriptar_NumLet by replacing pairs in the same fixed order; "qAWm" becomes "12".
        /// </summary>
        public string Desencriptar_NumLet(string s)
        {
            s = s.Replace("Aq", "0");
            s = s.Replace("qA", "1");
            s = s.Replace("Wm", "2");
            s = s.Replace("Mw", "3");
            s = s.Replace("Up", "4");
            s = s.Replace("Pu", "5");
            s = s.Replace("Kl", "6");
            s = s.Replace("Lk", "7");
            s = s.Replace("Hs", "8");
            s = s.Replace("Jf", "9");
            return s;
        }
        void Licencia_online()
        {
            try
            {
                // Serials shorter than the fifteen digits Serie generates skip the online check
                // and leave the date file untouched.
                if (Global.serie.Length < 15)
                {
                    return;
                }

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://licencias.example/lic_online/csharp.php");

                request.Method = "POST";
                // The serial is sent as a single form field, followed by a trailing marker
                // character.
                byte[] postBytes = Encoding.UTF8.GetBytes(String.Format("nu={0}▼", Global.serie));
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = postBytes.Length;
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(postBytes, 0, postBytes.Length);
                requestStream.Close();

                WebResponse response = request.GetResponse();
                requestStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(requestStream);
                string result = sr.ReadToEnd();
                sr.Close();
                requestStream.Close();
                response.Close();


                //si la cadena que establece el confix online es diferente al de esta PC
                if (result.Trim() != Global.serie)
                {
                    MessageBox.Show("La SERIE de PC " + Global.serie + " no está registrada.\nConsulte con su proveedor.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }

                // On success, today's day count is written encoded, which restarts the thirty-day
                // window checked by Consul_Fecha_lic_On_Line.
                string ObtenFechaS = FechaEnNum().ToString();
                ObtenFechaS = Encriptar_NumLet(ObtenFechaS);

                StreamWriter eeRebote = new StreamWriter(@"C:\ProgramData\WinX64.DLL");
                eeRebote.WriteLine(ObtenFechaS);
                eeRebote.Close();
            }
            catch
            {
                // Network errors, server errors and file write errors all end here and close the
                // application.
                MessageBox.Show("El servidor no responde o esta PC no tiene Internet.\nEl sistema necesita actualizarse.", "¡QUÉ PENA!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }
        private void Licencia()
        {
            // Version runs only on the first pass; Serie runs again on the retry pass.
            if (v < 1) Version();
            Serie();
            v++;

            string peaha_ = "";
            string lic = "";
            SQLiteDataReader resultado = null;
            // Reads the newest licence row for the current location only to get its version
            // prefix.
            string cadena1 = "SELECT peaha FROM CONFIG" + Global.ubicacion + " ORDER BY id DESC LIMIT 1";
            SQLiteCommand cmm1 = new SQLiteCommand(cadena1, Global.conexion);
            resultado = cmm1.ExecuteReader();
            if (resultado.HasRows)
            {
                resultado.Read();
                // A row with a null licence starts the trial path instead of validation.
                if (resultado.IsDBNull(0))
                {
                    Licencia_10_dias();
                    return;
                }
                peaha_ = resultado.GetString(0);

                // Maps each three-character token back to a digit, the reverse of the encoding in
                // Licencia_10_dias.
                string p = peaha_.Replace("XT", "1");
                p = p.Replace("Q!K", "2");
                p = p.Replace("OP#", "3");
                p = p.Replace("Y$W", "4");
                p = p.Replace("NI%", "5");
                p = p.Replace("C&F", "6");
                p = p.Replace("AZ/", "7");
                p = p.Replace("R(G", "8");
                p = p.Replace("SD)", "9");
                p = p.Replace("U=E", "0");

                // The first four decoded characters are the licence's version code. The title
                // keeps everything after its first 12 characters and replaces the prefix with the
                // fixed name and the parsed version.
                Global.version = p.Substring(0, 4);
                Text = "NORSARIA v." + int.Parse(Global.version).ToString("0") + Text.Substring(12, Text.Length - 12);
                Global.Text = Text + " | Caja " + Label3.Text + " | Usuario " + Global.USUARIO_SIST + ", " + Global.USUARIO_RANGO + "  |  Licencia hasta " + Global.fecha_Lic;
            }

            SQLiteDataReader resultado2 = null;
            // The SQL REPLACE chain applies the same token-to-digit decoding inside SQLite, so it
            // finds the newest row whose decoded prefix equals Global.version.
            string cadenaV = "SELECT peaha FROM CONFIG" + Global.ubicacion + " WHERE Substring(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(peaha,'XT','1'),'Q!K','2'),'OP#','3'),'Y$W','4'),'NI%','5'),'C&F','6'),'AZ/','7'),'R(G','8'),'SD)','9'),'U=E','0'),1,4) = @version ORDER BY id DESC LIMIT 1;";
            SQLiteCommand cmmV = new SQLiteCommand(cadenaV, Global.conexion);
            cmmV.Parameters.AddWithValue("@version", Global.version);
            resultado2 = cmmV.ExecuteReader();
            if (resultado2.HasRows)
            {
                resultado2.Read();
                lic = resultado2.GetString(0);
            }

            // Decodes the matched licence; when no row matched, lic is empty and the length test
            // below fails.
            string lic1 = lic.Replace("XT", "1");
            string lic2 = lic1.Replace("Q!K", "2");
            string lic3 = lic2.Replace("OP#", "3");
            string lic4 = lic3.Replace("Y$W", "4");
            string lic5 = lic4.Replace("NI%", "5");
            string lic6 = lic5.Replace("C&F", "6");
            string lic7 = lic6.Replace("AZ/", "7");
            string lic8 = lic7.Replace("R(G", "8");
            string lic9 = lic8.Replace("SD)", "9");
            string lic10 = lic9.Replace("U=E", "0");


            
            // The decoded layout is 4 version digits, 15 serial digits, 3 box digits and 8 expiry
            // digits (yyyyMMdd), 30 characters in all.
            if (lic10.Length == 30)
            {
                if (lic10.Substring(4, 15) != Global.serie)
                {
                    MessageBox.Show("Licencia vencida o no es correcta.\nConsulte con su proveedor.", "UFF, ¡QUÉ PENA!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
                else
                {
                    // Length − 11 is index 19, so this reads the three box digits that follow the
                    // serial.
                    if (lic10.Substring(lic10.Length - 11, 3) != Global.NUM_caja)
                    {
                        MessageBox.Show("¡Licencia incorrecta!\n" + Global.NUM_caja + " No corresponde al número de vox de la Licencia.\nConsulte con su proveedor.", "UFF, ¡QUÉ PENA!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                    }

                    // Characters 22–29 are the expiry date. It is kept as an integer for the
                    // comparison below and parsed to a DateTime for display.
                    int dia = int.Parse(lic10.Substring(22, 8));

                    string fecha = string.Format("{0:0}", dia);

                    DateTime fecha_Lic_dt = DateTime.ParseExact(fecha, "yyyyMMdd", CultureInfo.InvariantCulture);
                    Global.fecha_Lic = fecha_Lic_dt;

                    // The expiry is compared with Global.fechahoy as plain integers.
                    if (Global.fechahoy > dia)
                    {
                        // An expired licence gets one retry with version "0001": the recursive
                        // call runs with v at 1 and increments it to 2, so a second failure exits
                        // instead of recursing again.
                        if (v < 2)
                        {
                            Global.version = "0001";                            
                            // Replaces the first 12 title characters with the fixed name and
                            // "v.1", keeping the rest of the title.
                            Text = "NORSARIA v.1" + Text.Substring(12, Text.Length - 12);
                            Global.Text = Text + " | Caja " + Global.ubicacion + " | Usuario " + Global.USUARIO_SIST + ", " + Global.USUARIO_RANGO + "  |  Licencia hasta " + Global.fecha_Lic;
                            Licencia();
                        }
                        else
                        {
                            MessageBox.Show("Licencia vencida.\nConsulte con su proveedor.", "UFF, ¡QUÉ PENA!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                        }
                    }
                }
            }
            else
            {
                // A licence of the wrong length, or none, takes the same single "0001" retry as an
                // expired one.
                if (v < 2)
                {
                    Global.version = "0001";                    
                    Text = "NORSARIA v.1" + Text.Substring(12, Text.Length - 12);
                    Global.Text = Text + " | Caja " + Global.ubicacion + " | Usuario " + Global.USUARIO_SIST + ", " + Global.USUARIO_RANGO + "  |  Licencia hasta " + Global.fecha_Lic;
                    Licencia();
                }
                else
                {
                    MessageBox.Show("Licencia inválida para el uso del sistema.\nConsulte con su proveedor.", "UFF, ¡QUÉ PENA!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }

        }

        public void Licencia_10_dias()
        {
            // The marker file records that a trial has already been granted on this PC, so a
            // second trial is refused.
            if (File.Exists(@"C:\ProgramData\odbc.inf"))
            {
                MessageBox.Show("Licencia de prueba vencida.\n\nConsulte con su proveedor.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else
            {
                SQLiteDataReader resultado = null;
                string cadena1 = "SELECT peaha FROM CONFIG" + Global.ubicacion + " WHERE length(peaha)>0;";
                SQLiteCommand cmm1 = new SQLiteCommand(cadena1, Global.conexion);
                resultado = cmm1.ExecuteReader();
                // Any row that already holds a licence ends the trial setup without changes.
                if (resultado.HasRows)
                {
                    return;
                }
                resultado.Close();

                // The trial expiry is ten days from now, as an eight-digit yyyyMMdd number,
                // matching the last eight characters of the 30-character layout.
                DateTime d = DateTime.Now.AddDays(10);
                int ifd = int.Parse(d.ToString("yyyyMMdd"));

                string lic_prueba = Global.version + Global.serie + string.Format(Global.NUM_caja, "{0:000}") + ifd.ToString();

                // Encodes each digit as a three-character token, starting with "1". Tokens contain
                // no digits, so later replacements never touch earlier ones: "0002" becomes
                // "U=EU=EU=EQ!K".
                string lic1 = lic_prueba.Replace("1", "XT");
                string lic2 = lic1.Replace("2", "Q!K");
                string lic3 = lic2.Replace("3", "OP#");
                string lic4 = lic3.Replace("4", "Y$W");
                string lic5 = lic4.Replace("5", "NI%");
                string lic6 = lic5.Replace("6", "C&F");
                string lic7 = lic6.Replace("7", "AZ/");
                string lic8 = lic7.Replace("8", "R(G");
                string lic9 = lic8.Replace("9", "SD)");
                string lic10 = lic9.Replace("0", "U=E");

                // The UPDATE has no WHERE clause, so every row of the location's CONFIG table
                // receives the trial licence.
                string cs = "UPDATE CONFIG" + Global.ubicacion + " SET PEAHA=@peaha;";
                SQLiteCommand com = new SQLiteCommand(cs, Global.conexion);
                com.Parameters.AddWithValue("@peaha", lic10);
                com.ExecuteNonQuery();

                CrearArchivos();
            }
        }
        public void CrearArchivos()
        {
            if (File.Exists(@"C:\ProgramData\odbc.inf"))
            {
                MessageBox.Show("Licencia de prueba vencida.\n\nConsulte con su proveedor.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else
            {
                // Stores today + 30 as the revalidation count, so the first online check falls due
                // about sixty days later.
                StreamWriter eeRebote = new StreamWriter(@"C:\ProgramData\WinX64.DLL");
                string ObtenFechaS = Encriptar_NumLet((FechaEnNum() + 30).ToString());
                eeRebote.WriteLine(ObtenFechaS);
                eeRebote.Close();

                // Writes the trial marker checked by Licencia_10_dias and CrearArchivos. Its
                // content is never read; only its existence matters.
                StreamWriter eeRebote2 = new StreamWriter(@"C:\ProgramData\odbc.inf");
                eeRebote2.WriteLine("eRLO_sql.DLL");
                eeRebote2.Close();

                // Runs the installation dialog modally and disposes of it before the restart
                // message.
                Instalacion i = new Instalacion();
                i.ShowDialog();
                i.Dispose();

                MessageBox.Show("¡ESTAMOS ANSIOSOS DE QUE PRUEBES EL SISTEMA!\n\nGracias por su interés. Le dimos 10 días.\n\nPOR FAVOR EJECUTE DE NUEVO.", "INICIE DE NUEVO EL SISTEMAS...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The application exits after the trial is set up, so the new licence is validated
                // on the next start.
                Application.Exit();
            }
        }
        /// <summary>
        /// Version-1 trial: it uses its own marker file, always encodes version "0001", and adds a
        /// new row rather than overwriting existing ones.
        /// </summary>
        public void Licencia_10_diasV1()
        {
            if (File.Exists(@"C:\ProgramData\odbc1.inf"))
            {
                MessageBox.Show("Licencia de prueba vencida.\n\nConsulte con su proveedor.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else
            {
                DateTime d = DateTime.Now.AddDays(10);
                int ifd = int.Parse(d.ToString("yyyyMMdd"));

                // Same 30-character layout as Licencia_10_dias, with the version fixed at "0001".
                string lic_prueba = "0001" + Global.serie + string.Format(Global.NUM_caja, "{0:000}") + ifd.ToString();

                string lic1 = lic_prueba.Replace("1", "XT");
                string lic2 = lic1.Replace("2", "Q!K");
                string lic3 = lic2.Replace("3", "OP#");
                string lic4 = lic3.Replace("4", "Y$W");
                string lic5 = lic4.Replace("5", "NI%");
                string lic6 = lic5.Replace("6", "C&F");
                string lic7 = lic6.Replace("7", "AZ/");
                string lic8 = lic7.Replace("8", "R(G");
                string lic9 = lic8.Replace("9", "SD)");
                string lic10 = lic9.Replace("0", "U=E");

                string cs = "INSERT INTO CONFIG" + Global.ubicacion + " (PEAHA) VALUES(@peaha);";
                SQLiteCommand com = new SQLiteCommand(cs, Global.conexion);
                com.Parameters.AddWithValue("@peaha", lic10);
                com.ExecuteNonQuery();

                CrearArchivosV1();
            }
        }
        public void CrearArchivosV1()
        {
            // Unlike CrearArchivos, this does not write the revalidation date file.
            if (File.Exists(@"C:\ProgramData\odbc1.inf"))
            {
                MessageBox.Show("Licencia de prueba vencida.\n\nConsulte con su proveedor.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else
            {
                StreamWriter eeRebote2 = new StreamWriter(@"C:\ProgramData\odbc1.inf");
                eeRebote2.WriteLine("eRLO_sql.DLL");
                eeRebote2.Close();

                Instalacion i = new Instalacion();
                i.ShowDialog();
                i.Dispose();

                MessageBox.Show("¡ARRANCARÁ EL SISTEMA V.1!\n\nGracias por su interés. Le dimos 10 días.\n\nPOR FAVOR EJECUTE DE NUEVO.", "INICIE DE NUEVO EL SISTEMAS...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
            }
        }

        public static string IP_publica;
        /// <summary>
        /// Asks a public IP-echo service for this machine's public address; the static field keeps
        /// the raw reply and the return value has newlines removed.
        /// </summary>
        public string IpPublica()
        {
            var request = (HttpWebRequest)WebRequest.Create("https://api.ipify.org/"); ;
            // A curl user agent makes the service answer with the bare address as plain text.
            request.UserAgent = "curl"; // this will tell the server to return the information as if the request was made by the linux "curl" command

            request.Method = "GET";

            using (var webResponse = request.GetResponse())
            using (var webStream = webResponse.GetResponseStream())
            using (var responseReader = new StreamReader(webStream))
            {
                IP_publica = responseReader.ReadToEnd();
            }
            return IP_publica.Replace("\n", "");
        }

        void Serie()
        {
            // The folder must exist before the SQLite file inside it is opened.
            if (!Directory.Exists(@"C:\Users\Public\WinX64"))
            {
                Directory.CreateDirectory(@"C:\Users\Public\WinX64");
            }

            // The connection is opened on first use and stays open for later passes.
            if (conexion.State.ToString() == "Closed") conexion.Open();

            string cadena = "CREATE TABLE IF NOT EXISTS dll (dll);";
            SQLiteCommand cmm = new SQLiteCommand(cadena, conexion);
            cmm.ExecuteNonQuery();

            SQLiteDataReader resultado = null;
            string cadena1 = "SELECT dll FROM dll;";
            SQLiteCommand cmm1 = new SQLiteCommand(cadena1, conexion);
            resultado = cmm1.ExecuteReader();

            string s;

            // An existing serial is decoded from its three-letter tokens back to digits; the token
            // set here differs from the licence encoding.
            if (resultado.HasRows)
            {
                resultado.Read();
                s = resultado.GetString(0);

                string cc1 = s.Replace("hlA", "9");
                string cc2 = cc1.Replace("mkB", "8");
                string cc3 = cc2.Replace("Cbv", "7");
                string cc4 = cc3.Replace("Dpo", "6");
                string cc5 = cc4.Replace("zaE", "5");
                string cc6 = cc5.Replace("nhF", "4");
                string cc7 = cc6.Replace("Gcd", "3");
                string cc8 = cc7.Replace("xsH", "2");
                string cc9 = cc8.Replace("Ire", "1");
                s = cc9.Replace("wqJ", "0");
            }
            else
            {
                // A new serial is the current time as yyMMddHHmmssfff, 15 digits, matching the
                // 15-digit serial field of the licence and the length check in Licencia_online.
                s = DateTime.Now.ToString("yyMMddHHmmssfff");

                string c1 = s.Replace("9", "hlA");
                string c2 = c1.Replace("8", "mkB");
                string c3 = c2.Replace("7", "Cbv");
                string c4 = c3.Replace("6", "Dpo");
                string c5 = c4.Replace("5", "zaE");
                string c6 = c5.Replace("4", "nhF");
                string c7 = c6.Replace("3", "Gcd");
                string c8 = c7.Replace("2", "xsH");
                string c9 = c8.Replace("1", "Ire");

                string cs1 = "INSERT INTO dll VALUES(@dll);";
                SQLiteCommand com = new SQLiteCommand(cs1, conexion);
                // Only the encoded form is stored, while s keeps the plain digits for this run.
                com.Parameters.AddWithValue("@dll", c9.Replace("0", "wqJ"));
                com.ExecuteNonQuery();
            }

            // The displayed serial and Global.serie are always the decoded digit form on both
            // branches.
            label4.Text = "Serie: " + s;
            Global.serie = s;
        }
        void Config_regional()
        {
            // Sets a Spanish (Paraguay) culture with a dd/MM/yyyy date pattern, a dot as decimal
            // separator and a comma as group separator; this affects later formatting and parsing
            // on this thread.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-PY");
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator = ",";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ",";
        }
        void Reposicion()
        {
            string strPath = Assembly.GetEntryAssembly().Location;
            string w = Path.GetFileNameWithoutExtension(strPath);

            // Runs only for archived copies named "SYRETIX_v…", the names Actualiza gives replaced
            // executables.
            if (w.Length < 9) return;
            if (w.Substring(0, 9) != "SYRETIX_v") return;

            var result2 = MessageBox.Show("¿Confirma que realmente desea restablecer este ejecutable como el predeterminado?", "¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result2 == DialogResult.No) return;

            string fecha2 = Application.StartupPath;

            // Renaming the archived copy to CKUER.exe in the working directory makes the next
            // start of the main executable install it through Actualiza.
            File.Move(w + ".exe", "CKUER.exe"); //cambio el nombre 
            MessageBox.Show("El ejecutable se restableció.");
            Application.Exit();
        }
        private void Actualiza()
        {
            string version_new = "";
            // The version read here only labels the archived executable's file name.
            if (File.Exists(Directory.GetCurrentDirectory() + "\\version.inf"))
            {
                string RE1 = Application.StartupPath + "\\version.inf";
                StreamReader R1 = new StreamReader(RE1);
                version_new = R1.ReadToEnd().Replace("\n",""); version_new = version_new.Replace("\r", "");
                R1.Close();
            }

            // CKUER.exe marks a pending update: the current executable is archived under a name
            // with version and timestamp, and the update takes its place.
            if (File.Exists(Directory.GetCurrentDirectory() + "\\CKUER.exe"))
            {
                Version();

                string date2 = string.Format("{0:yyMMddHHmm}", DateTime.Now);

                // The order matters: the current executable must be renamed first, so the update
                // can take its name.
                File.Move("SYRETIX.exe", "SYRETIX_v" + version_new + "_" + date2 + ".exe"); 
                File.Move("CKUER.exe", "SYRETIX.exe");

                MessageBox.Show("Se detectó una actualización \nEl sistema se cerrará, inicie de nuevo para que el sistema tome la nueva actualización.");
                Application.Exit();
            }
        }
        private void VerificaNombreApp()
        {
            // The name check applies only when TRABAJANDO is "NO", in any letter case.
            if (TRABAJANDO.ToUpper() == "NO")
            {
                string strPath = Assembly.GetEntryAssembly().Location;
                string w = Path.GetFileNameWithoutExtension(strPath);
                if (w != "SYRETIX")
                {
                    MessageBox.Show("Nombre de ejecutable incorrecto.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
        }
    }
}
