/*
 * Runs the main form's start-up. Principal_Load first checks the run mode and the beta end date.
 * It then derives a three-digit number from the last three characters of the install folder, stops
 * if another instance is running or the folder is not under the expected root, applies colours and
 * opens the shared SQLite connection. It fills NULL columns of the table config<NNN>, reads its
 * first row into form controls and Global fields, and on an empty table writes default files,
 * inserts a row and asks a web service to create its users table. Currency and product data come
 * from POST replies whose records are split on ↔ and fields on ▲.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Diagnostics;

using System.Data.SQLite;
using System.Data.Common;

namespace SYRETIX
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Reads three colour files from the startup folder and paints the form, the label and
        /// Boton1 to Boton10 with them. Each file holds the text that Color.ToString produces, such
        /// as "Color [A=255, R=0, G=120, B=215]" or "Color [Red]". The Replace chain reduces that
        /// to "255,0,120,215" or "Red".
        /// </summary>
        public void Colores()
        {
            // *********** lee los colores ********************
            string direc = Application.StartupPath + "\\ColorSistema.inf";
            // This read is outside any try, unlike the two files below, so a missing or unreadable
            // ColorSistema.inf throws out of Colores to its caller.
            StreamReader lector = new System.IO.StreamReader(direc);
            string c = lector.ReadToEnd().Replace("\n", "");
            c = c.Replace("\r", "");
            c = c.Replace(" ", "");
            c = c.Replace("[", "");
            c = c.Replace("]", "");
            c = c.Replace("A=", "");
            c = c.Replace("R=", "");
            c = c.Replace("G=", "");
            c = c.Replace("B=", "");
            // "Color" is stripped last, so "Color [Red]" becomes "ColorRed" after brackets and
            // spaces go, then "Red", which FromName can resolve.
            c = c.Replace("Color", "");
            lector.Close();
            try
            {
                // After the reduction the parts are in ARGB order, so C[1] is the red component.
                string[] C = c.Split(',');
                // The hover colour is the system colour with red raised by 100. Red 120 gives 220;
                // red 180 gives 280, which is out of range and becomes 200.
                int R = int.Parse(C[1]) + 100;
                if (R < 0 || R > 255)
                    R = 200;
                // FromArgb takes alpha, red, green and blue. Fewer than four parts, a non-number
                // or a value outside 0..255 throws and drops to the named-colour branch.
                Global.ColorSistema = System.Drawing.Color.FromArgb(int.Parse(C[0]), int.Parse(C[1]), int.Parse(C[2]), int.Parse(C[3]));
                Global.ColorMouseMuve = System.Drawing.Color.FromArgb(int.Parse(C[0]), R, int.Parse(C[2]), int.Parse(C[3]));
            }
            catch (Exception)
            {
                // On this path ColorMouseMuve is not assigned and keeps whatever value it had
                // before.
                Global.ColorSistema = System.Drawing.Color.FromName(c);
            }
            Label1.BackColor = Global.ColorSistema;
            Boton1.BackColor = Global.ColorSistema;
            Boton2.BackColor = Global.ColorSistema;
            Boton3.BackColor = Global.ColorSistema;
            Boton4.BackColor = Global.ColorSistema;
            Boton5.BackColor = Global.ColorSistema;
            Boton6.BackColor = Global.ColorSistema;
            Boton7.BackColor = Global.ColorSistema;
            Boton8.BackColor = Global.ColorSistema;
            Boton9.BackColor = Global.ColorSistema;
            Boton10.BackColor = Global.ColorSistema;
            // The form background set here is replaced below if ColorFondo.inf can be read.
            this.BackColor = Global.ColorSistema;
            // Vox and datos_distri use the system colour as text colour, taken from Boton1 after
            // it was painted.
            Vox.ForeColor = Boton1.BackColor;
            datos_distri.ForeColor = Boton1.BackColor;
            // *********** lee los colores ********************
            try
            {
                // The background file is optional: the outer empty catch ignores a missing file or
                // any other failure, and the form keeps the system colour.
                direc = Application.StartupPath + "\\ColorFondo.inf";
                lector = new System.IO.StreamReader(direc);
                c = lector.ReadToEnd().Replace("\n", "");
                c = c.Replace("\r", "");
                c = c.Replace(" ", "");
                c = c.Replace("[", "");
                c = c.Replace("]", "");
                c = c.Replace("A=", "");
                c = c.Replace("R=", "");
                c = c.Replace("G=", "");
                c = c.Replace("B=", "");
                c = c.Replace("Color", "");
                lector.Close();
                try
                {
                    string[] C = c.Split(',');
                    Global.ColorFondo = System.Drawing.Color.FromArgb(int.Parse(C[0]), int.Parse(C[1]), int.Parse(C[2]), int.Parse(C[3]));
                }
                catch (Exception)
                {
                    Global.ColorFondo = System.Drawing.Color.FromName(c);
                }
                // This overrides the form background set from ColorSistema above.
                this.BackColor = Global.ColorFondo;
                datos_distri.BackColor = Global.ColorFondo;
            }
            catch
            {
            }
            // *********** lee los colores ********************
            try
            {
                // The font colour file is handled the same way. On any failure the buttons keep
                // their current text colour.
                direc = Application.StartupPath + "\\ColorFuente.inf";
                lector = new System.IO.StreamReader(direc);
                c = lector.ReadToEnd().Replace("\n", "");
                c = c.Replace("\r", "");
                c = c.Replace(" ", "");
                c = c.Replace("[", "");
                c = c.Replace("]", "");
                c = c.Replace("A=", "");
                c = c.Replace("R=", "");
                c = c.Replace("G=", "");
                c = c.Replace("B=", "");
                c = c.Replace("Color", "");
                lector.Close();
                try
                {
                    string[] C = c.Split(',');
                    Global.ColorFuente = System.Drawing.Color.FromArgb(int.Parse(C[0]), int.Parse(C[1]), int.Parse(C[2]), int.Parse(C[3]));
                }
                catch (Exception)
                {
                    Global.ColorFuente = System.Drawing.Color.FromName(c);
                }
                Barra_sup.ForeColor = Global.ColorFuente;
                Label1.ForeColor = Global.ColorFuente;
                Boton1.ForeColor = Global.ColorFuente;
                Boton2.ForeColor = Global.ColorFuente;
                Boton3.ForeColor = Global.ColorFuente;
                Boton4.ForeColor = Global.ColorFuente;
                Boton5.ForeColor = Global.ColorFuente;
                Boton6.ForeColor = Global.ColorFuente;
                Boton7.ForeColor = Global.ColorFuente;
                Boton8.ForeColor = Global.ColorFuente;
                Boton9.ForeColor = Global.ColorFuente;
                Boton10.ForeColor = Global.ColorFuente;
            }
            catch
            {
            }
        }

        #region verificar NoAbrirDosVeces
        /// <summary>
        /// Counts running processes with this process's name, including the current one, so more
        /// than one means another copy is open. It returns true so Principal_Load can stop.
        /// </summary>
        private static bool NoAbrirDosVeces()
        {
            // The match is by process name only, so another program whose executable has the same
            // name also counts.
            string appName = Process.GetCurrentProcess().ProcessName;
            Process[] processes = Process.GetProcessesByName(appName);

            if (processes.Length > 1)
            {
                MessageBox.Show("El sistema ya está abierto en otra instancia.");
                // Application.Exit only posts a close request, so the load stops when this
                // returns true.
                Application.Exit();
                return true;
            }
            else
                return false;
        }
        #endregion

        #region verificar BETA
        /// <summary>
        /// Warns about a trial end date when BETA holds a yyyyMMdd string. It closes the
        /// application once that date has passed. An empty BETA skips every check, and
        /// Principal_Load sets it to empty just before calling.
        /// </summary>
        public void VBETA()
        {
            if (BETA != "")
            {
                // The end date shown is built from BETA's pieces as day-month-year, with the day
                // taken as a number plus one. Day 05 therefore prints as 6 with no leading zero.
                this.Text = "Esta es una versión BETA. Dejará de funcionar el sistema el " + (int.Parse(BETA.Substring(6, 2)) + 1) + "-" + BETA.Substring(4, 2) + "-" + BETA.Substring(0, 4);
                MessageBox.Show(this.Text);
                // Both sides are eight-digit yyyyMMdd numbers, so comparing them as integers
                // orders the dates correctly.
                if (int.Parse(BETA) == int.Parse(DateTime.Now.ToString("yyyyMMdd")))
                {
                    this.Text = "Este es el último día de Prueba. Mañana dejará de funcionar el sistema.";
                    MessageBox.Show(this.Text);
                }
                if (int.Parse(BETA) < int.Parse(DateTime.Now.ToString("yyyyMMdd")))
                {
                    this.Text = "Terminó el día de prueba. Dejará de funcionar el sistema.";
                    MessageBox.Show(this.Text);
                    // The title shows the expiry text, but Exit only posts a close request, so
                    // Principal_Load goes on running after VBETA returns.
                    Application.Exit();
                }
            }
        }
        #endregion

        #region Principal_Load
        /// <summary>
        /// Load handler that drives start-up in a fixed order. Directory and instance checks come
        /// first, then colours, then the connection is opened. After that come the per-number
        /// config read, first-run setup, and finally the licence checks.
        /// </summary>
        public void Principal_Load(object sender, System.EventArgs e)
        {
            #region verificar BETA
            // TRABAJANDO is set to "NO" here. The later "NO" checks take their production branch
            // unless a call in between changes it; the other branches use number 000 with no
            // folder checks.
            TRABAJANDO = "NO";
            fechaRev = "26-06-09";
            numeroRev = "00";

            BETA = "";
            Global.beta = BETA;
            VBETA();
            #endregion

            #region verificar la existencia del inf para Sqlserver o DATABASE=norsaria;
            // When odbc1.inf exists in ProgramData, the BTN_PV1 button is hidden.
            if (File.Exists(@"C:\ProgramData\odbc1.inf"))
            {
                BTN_PV1.Visible = false;
            }
            #endregion

            #region CREAR LA CONFIGURACION DE  DIRECTORIO
            string direc2;
            int j;
            if (TRABAJANDO.ToUpper() == "NO")
            {
                direc2 = System.Windows.Forms.Application.StartupPath;
                // The last three characters of the startup folder give the location number. A
                // folder ending in "001" yields "001", and one ending in "abc" shows the error and
                // stops the load.
                string t = direc2.Substring(direc2.Length - 3, 3);
                try
                {
                    // int.Parse accepts a sign, so a folder ending in "-01" passes here as "-001";
                    // the later check at j > -1 rejects it.
                    Global.ubicacion = int.Parse(t).ToString("000");
                }
                catch
                {
                    MessageBox.Show("Directorio incorrecto.");
                    Application.Exit();
                    return;
                }
            }
            else
            {
                // Only outside the NO mode is the location fixed at "000".
                Global.ubicacion = "000";
            }
            #endregion

            // *************** VERIFICAR QUE NO ESTÉ EL PROGRAMA ABIERTO ***************
            if (NoAbrirDosVeces()) return;

            // These setup calls run before Global.conexion.Open below.
            Config_regional();

            // *************** FUNCION PARA LA REPOSICION AUTOMATICA ***************
            Reposicion();


            // *************** VERIFICAR EL NOMBRE DEL EJECUTABLE DESDE Y HACIA ***************
            VerificaNombreApp();

            // *************** ACTUALIZAR ejecutable ***************
            Actualiza();
            // *************** VERIFICAR QUE EXISTA EL COLOR ***************
            CrearColorSistema();
            // *************** LEER COLORES PERSONALIZADOS ***************
            Colores();

            // *************** Colores de fondo de mensajes en portada ***************
            portada_tex();

            // ABRE LA CONECCION
            Global.conexion.Open();

            // In production mode the test controls are hidden.
            if (TRABAJANDO.ToUpper() == "NO")
            {
                trabajando.Visible = false;
                Btn_Prueba.Visible = false;
                textBox2.Visible = false;
            }

            // *************** LEER NUMERO DE CAJA CONFIG BD ***************
            j = 0;
            // CrearDatosDistr runs after the connection is opened.
            CrearDatosDistr();



            // *************** LEER DATOS DISTRIBUCION ***************
            Serie();

            // *************** LEER VERSION ***************
            Version();
            // Version_guardar runs right after Version.
            Version_guardar();

            // *************** IMAGENES DE LOGO ***************
            try
            {
                // The image paths are relative, so they resolve against the process's current
                // directory rather than StartupPath.
                pictureBox2.Image = Image.FromFile("logo.png");
                pictureBox2.Top = Boton1.Top;
            }
            catch (Exception)
            {
                // When logo.png cannot be loaded, a blank 50×50 PNG is written under that name so
                // a later start finds a file. On this start pictureBox2 stays empty.
                FileInfo fichero = new FileInfo("logo.png");
                FileStream fs = fichero.Create();
                Bitmap img = new Bitmap(50, 50);
                img.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
                fs.Close();
            }
            try
            {
                pictureBox3.Image = Image.FromFile("empresa.png");
                pictureBox3.Top = Boton1.Top;
            }
            catch (Exception)
            {
                // Same fallback for empresa.png: a blank 50×50 PNG is written and pictureBox3
                // stays empty for this start.
                FileInfo fichero = new FileInfo("empresa.png");
                FileStream fs = fichero.Create();
                Bitmap img = new Bitmap(50, 50);
                img.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
                fs.Close();
            }

            // *************** MENSAJE INICIAL ***************
            Panel2.Top = Boton1.Top;
            // panel3 sits 100 pixels below the top of Boton1, while Panel2 lines up with it.
            panel3.Top = Boton1.Top + 100;
            // These title-bar and panel controls copy Label1's back colour, which Colores set to
            // the system colour.
            Panel2.BackColor = Label1.BackColor;

            Barra_izq.BackColor = Label1.BackColor;
            Barra_sup.BackColor = Label1.BackColor;
            Cerrar.BackColor = Label1.BackColor;
            Restau.BackColor = Label1.BackColor;
            Minim.BackColor = Label1.BackColor;
            // Label1 is pinned to the top edge of the form.
            Label1.Top = 0;

            // *************** VERIFICA QUE EL DIRECTORIO SEA CORRECTO ***************
            string direc = System.Windows.Forms.Application.StartupPath;
            // The path must start with a NORSARIA folder at the root of its drive (C:\NORSARIA001,
            // or /NORSARIA001 on Linux). Substring throws if the path is shorter than that.
            string s1 = direc.Substring(0, Path.GetPathRoot(direc).Length + 8);

            // The comparison is ordinal and case-sensitive. For a root "C:\" of length 3, eleven
            // characters are taken and must equal the root plus the fixed folder name exactly.
            if (s1 != Path.GetPathRoot(direc) + "NORSARIA")
            {
                // Outside production mode a wrong folder is tolerated.
                if (TRABAJANDO.ToUpper() == "NO")
                {
                    MessageBox.Show("''" + System.Windows.Forms.Application.StartupPath + "'' no es el directorio correcto.");
                    System.Windows.Forms.Application.Exit();
                    return;
                }
            }

            if (TRABAJANDO.ToUpper() == "NO")
            {
                try
                {
                    // This repeats the three-digit parse for j. If it fails, Exit is requested
                    // without a return, so j stays 0 and the rest of this method still runs.
                    j = int.Parse(direc.Substring(direc.Length - 3, 3));
                }
                catch (Exception)
                {
                    MessageBox.Show("''" + System.Windows.Forms.Application.StartupPath + "'' no es el directorio correcto.");
                    System.Windows.Forms.Application.Exit();
                }
            }
            else
            {
                j = 0;
            }


            if (TRABAJANDO.ToUpper() == "NO")
            {
                try
                {
                    float prueba;
                    string s = j.ToString();
                    // Any int formats to text that float.TryParse accepts, so only the j > -1 test
                    // can fail. A folder ending in "-01" gives j = -1, which reaches the error
                    // message.
                    if ((float.TryParse(s, out prueba) == true) && (j > -1))
                    {
                    }
                    else
                    {
                        MessageBox.Show("''" + System.Windows.Forms.Application.StartupPath + "'' no es el directorio correcto.");
                        System.Windows.Forms.Application.Exit();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("''" + System.Windows.Forms.Application.StartupPath + "'' no es el directorio correcto.");
                    System.Windows.Forms.Application.Exit();
                }

                // j is padded to three digits, so 7 becomes "007". Label3.Text is the suffix every
                // config table name below is built from, so it must be set before those queries.
                Label3.Text = j.ToString("000");
                Global.NUM_caja = Label3.Text;
            }
            else
            {
                Label3.Text = "000";
                Global.NUM_caja = Label3.Text;
            }

            // *************** LEER DATOS ***************
            LeerDatos();

            // *************** LEER TABLA DE CONFIGURACION ***************
            #region
            try
            {
                // The NULL columns are filled with defaults before the SELECT, because the typed
                // GetString and GetInt32 reads below need a value in each column. The UPDATE
                // statements run through ExecuteReader and their readers are not read.
                SQLiteDataReader sqlite_datareader_2 = null;
                string Consulta2 = "UPDATE config" + Label3.Text + " SET boton10_text='...' WHERE boton10_text IS NULL";
                SQLiteCommand sqlite_cmd2 = new SQLiteCommand(Consulta2, Global.conexion);
                sqlite_datareader_2 = sqlite_cmd2.ExecuteReader();

                SQLiteDataReader sqlite_datareader_3 = null;
                // A new or NULL factura value gets the default invoice layout text.
                string Consulta3 = "UPDATE config" + Label3.Text + " SET factura='A4 Doble, 16 items, Ori. - Dup.' WHERE factura IS NULL";
                SQLiteCommand sqlite_cmd3 = new SQLiteCommand(Consulta3, Global.conexion);
                sqlite_datareader_3 = sqlite_cmd3.ExecuteReader();

                SQLiteDataReader sqlite_datareader_4 = null;
                string Consulta4 = "UPDATE config" + Label3.Text + " SET v_en_linea=0 WHERE v_en_linea IS NULL";
                SQLiteCommand sqlite_cmd4 = new SQLiteCommand(Consulta4, Global.conexion);
                sqlite_datareader_4 = sqlite_cmd4.ExecuteReader();

                SQLiteDataReader sqlite_datareader_5 = null;
                string Consulta5 = "UPDATE config" + Label3.Text + " SET bloc_notas=0 WHERE bloc_notas IS NULL";
                SQLiteCommand sqlite_cmd5 = new SQLiteCommand(Consulta5, Global.conexion);
                sqlite_datareader_5 = sqlite_cmd5.ExecuteReader();

                SQLiteDataReader sqlite_datareader_6 = null;
                string Consulta6 = "UPDATE config" + Label3.Text + " SET Imp58=0 WHERE Imp58 IS NULL";
                SQLiteCommand sqlite_cmd6 = new SQLiteCommand(Consulta6, Global.conexion);
                sqlite_datareader_6 = sqlite_cmd6.ExecuteReader();

                SQLiteDataReader sqlite_datareader = null;
                // The code below reads columns by their position in this list, so adding or
                // reordering a name shifts every GetString and GetInt32 index. Positions 6, 7 and
                // 9 are selected but not read here.
                string cadena111 = "SELECT NOM_ESTABLE,RAZON_S,DIREC,RUC,TIMBRA,NUM_ESTABLE,NUM_FACT,SIMBOLO1,MJE,DECIMALES,tel,puer_imp,bal_k,bal_u,tipo_emp,razon_s_p_jur,ruc_p_jur,autoimp,validez,boton10_text,factura,v_en_linea,bloc_notas,Imp58,FacturarSiempre,id_whatsapp,tel_whatsapp,enviarwhventas,convendedor,consuc,lv,trib_iva,trib_ire,trib_rsp,con_corte,host_serv,cobra_o_no,vientofuerte,asig_cliente,esperaimprime, comision_sobre FROM config" + Label3.Text + ";";
                SQLiteCommand sqlite_cmd1 = new SQLiteCommand(cadena111, Global.conexion);
                sqlite_datareader = sqlite_cmd1.ExecuteReader();
                // Only the first row is read. If the table has no rows, every control and Global
                // field keeps its earlier value and the reader stays open.
                if (sqlite_datareader.HasRows)
                {
                    sqlite_datareader.Read();
                    Nombre_emp.Text = sqlite_datareader.GetString(0);
                    Global._nom_empresa = sqlite_datareader.GetString(0);
                    Razon_S.Text = sqlite_datareader.GetString(1);
                    DIRECC.Text = sqlite_datareader.GetString(2);
                    ruc_.Text = sqlite_datareader.GetString(3);
                    Timbrado.Text = sqlite_datareader.GetString(4);
                    // NUM_ESTABLE is an integer column; the form and Global.num_esta hold its text
                    // form.
                    num_esta.Text = sqlite_datareader.GetInt32(5).ToString();
                    mJE_.Text = sqlite_datareader.GetString(8);
                    Puerto.Text = sqlite_datareader.GetString(11);
                    Balanza_x_K.Text = sqlite_datareader.GetInt32(12).ToString();
                    Balanza_x_U.Text = sqlite_datareader.GetInt32(13).ToString();

                    tel_.Text = sqlite_datareader.GetString(10);
                    Global.Balanza_K = sqlite_datareader.GetInt32(12).ToString();
                    Global.Balanza_U = sqlite_datareader.GetInt32(13).ToString();
                    Global.Puerto_Ticket = sqlite_datareader.GetString(11);
                    Global.num_esta = sqlite_datareader.GetInt32(5).ToString();
                    Global.mJE_ = sqlite_datareader.GetString(8);
                    Global.Nom_EMPRESA = sqlite_datareader.GetString(0);
                    Global.Razon_EMPRESA = sqlite_datareader.GetString(1);
                    Global.Direc_EMPRESA = sqlite_datareader.GetString(2);
                    Global.Ruc_EMPRESA = sqlite_datareader.GetString(3);
                    Global.Tel_EMPRESA = sqlite_datareader.GetString(10);
                    Global.Timb_EMPRESA = sqlite_datareader.GetString(4);
                    Global.Num_est_EMPRESA = sqlite_datareader.GetInt32(5).ToString();

                    string tipo = sqlite_datareader.GetString(14);
                    Global.tipo_emp = sqlite_datareader.GetString(14);
                    // Only the exact values UNIPERSONAL and PJURIDICA tick a radio button; any
                    // other text leaves both as they were.
                    if (tipo == "UNIPERSONAL")
                        UniP.Checked = true;

                    if (tipo == "PJURIDICA")
                        PJuridica.Checked = true;

                    RAZON_S_P_JUR.Text = sqlite_datareader.GetString(15);
                    Global.razon_s_p_jur = sqlite_datareader.GetString(15);
                    RUC_P_JUR.Text = sqlite_datareader.GetString(16);
                    // Only 0 and 1 are handled; any other value leaves AutoIMP and Global.autoimp
                    // unchanged.
                    int autoimp1 = sqlite_datareader.GetInt32(17);
                    if (autoimp1 == 0)
                    {
                        AutoIMP.Checked = false;
                        Global.autoimp = 0;
                    }
                    if (autoimp1 == 1)
                    {
                        AutoIMP.Checked = true;
                        Global.autoimp = 1;
                    }
                    // The validity column holds two dates separated by the letter A. Each half is
                    // trimmed and parsed with DateTime.Parse in the current culture. A value with
                    // no A throws at validez0[1] and ends in the catch below.
                    string[] validez0 = sqlite_datareader.GetString(18).Split('A');
                    DateTime validez1 = DateTime.Parse(validez0[0].Trim());
                    DateTime validez2 = DateTime.Parse(validez0[1].Trim());
                    VALIDEZ1.Value = validez1;
                    VALIDEZ2.Value = validez2;
                    Global.validez = sqlite_datareader.GetString(18);
                    // The button caption gets fifteen leading spaces, while Boton10_text and
                    // Global.Boton10 keep the bare stored text.
                    Boton10.Text = "               " + sqlite_datareader.GetString(19);
                    Global.Boton10 = sqlite_datareader.GetString(19);
                    Boton10_text.Text = sqlite_datareader.GetString(19);
                    Factura.Text = sqlite_datareader.GetString(20);
                    Global.FACTURA_TIPO = sqlite_datareader.GetString(20);

                    // For this and the flag columns below, exactly 1 means on and any other
                    // integer means off. Each flag sets both the checkbox and its Global copy.
                    if (sqlite_datareader.GetInt32(21) == 1)
                    {
                        check_Venta_en_linea.Checked = true;
                        Global.Mostrar_venta_enLinea = 1;
                    }
                    else
                    {
                        check_Venta_en_linea.Checked = false;
                        Global.Mostrar_venta_enLinea = 0;
                    }

                    if (sqlite_datareader.GetInt32(22) == 1)
                    {
                        check_BlocNota.Checked = true;
                        Global.BlocNota = 1;
                    }
                    else
                    {
                        check_BlocNota.Checked = false;
                        Global.BlocNota = 0;
                    }

                    if (sqlite_datareader.GetInt32(23) == 1)
                    {
                        check_Imp58.Checked = true;
                        Global.Imp58mm = 1;
                    }
                    else
                    {
                        check_Imp58.Checked = false;
                        Global.Imp58mm = 0;
                    }

                    if (sqlite_datareader.GetInt32(24) == 1)
                    {
                        check_FacturarSiempre.Checked = true;
                        Global.FacturarSiempre = 1;
                    }
                    else
                    {
                        check_FacturarSiempre.Checked = false;
                        Global.FacturarSiempre = 0;
                    }
                    if (sqlite_datareader.GetInt32(27) == 1)
                    {
                        check_EnviarWhVentas.Checked = true;
                        Global.EnviarWhVentas = 1;
                    }
                    else
                    {
                        check_EnviarWhVentas.Checked = false;
                        Global.EnviarWhVentas = 0;
                    }
                    if (sqlite_datareader.GetInt32(28) == 1)
                    {
                        checVendedor.Checked = true;
                        Global.ConVendedor = 1;
                    }
                    else
                    {
                        checVendedor.Checked = false;
                        Global.ConVendedor = 0;
                    }
                    if (sqlite_datareader.GetInt32(29) == 1)
                    {
                        checSuc.Checked = true;
                        Global.ConSuc = 1;
                    }
                    else
                    {
                        checSuc.Checked = false;
                        Global.ConSuc = 0;
                    }
                    if (sqlite_datareader.GetInt32(30) == 1)
                    {
                        checLV.Checked = true;
                        Global.Lv = 1;
                    }
                    else
                    {
                        checLV.Checked = false;
                        Global.Lv = 0;
                    }
                    if (sqlite_datareader.GetInt32(31) == 1)
                    {
                        checIVA.Checked = true;
                        Global.trib_iva = 1;
                    }
                    else
                    {
                        checIVA.Checked = false;
                        Global.trib_iva = 0;
                    }
                    if (sqlite_datareader.GetInt32(32) == 1)
                    {
                        checIRE.Checked = true;
                        Global.trib_ire = 1;
                    }
                    else
                    {
                        checIRE.Checked = false;
                        Global.trib_ire = 0;
                    }
                    if (sqlite_datareader.GetInt32(33) == 1)
                    {
                        checRSP.Checked = true;
                        Global.trib_rsp = 1;
                    }
                    else
                    {
                        checRSP.Checked = false;
                        Global.trib_rsp = 0;
                    }
                    if (sqlite_datareader.GetInt32(34) == 1)
                    {
                        checC_Corte.Checked = true;
                        Global.con_corte = 1;
                    }
                    else
                    {
                        checC_Corte.Checked = false;
                        Global.con_corte = 0;
                    }
                    // Column 38 drives the required-client checkbox. Columns 39 and 40 set only
                    // Global fields and have no checkbox.
                    if (sqlite_datareader.GetInt32(38) == 1)
                    {
                        chec_asignar_cliente.Checked = true;
                        Global.NomClienteObli = 1;
                    }
                    else
                    {
                        chec_asignar_cliente.Checked = false;
                        Global.NomClienteObli = 0;
                    }
                    if (sqlite_datareader.GetInt32(39) == 1)
                    {
                        Global.esperaImprime = 1;
                    }
                    else
                    {
                        Global.esperaImprime = 0;
                    }
                    if (sqlite_datareader.GetInt32(40) == 1)
                    {
                        Global.comision_sobre = 1;
                    }
                    else
                    {
                        Global.comision_sobre = 0;
                    }

                    Txt_ID_Whats.Text = sqlite_datareader.GetString(25);
                    Global.ID_WhatsApp = sqlite_datareader.GetString(25);
                    Txt_Tel_Whats.Text = sqlite_datareader.GetString(26);
                    Global.Tel_WhatsApp = sqlite_datareader.GetString(26);

                    HostServicios.Text = sqlite_datareader.GetString(35);
                    Global._host_serv = sqlite_datareader.GetString(35);

                    NombreN.Text = Global.Nom_EMPRESA;
                    // The licence name is the company name with spaces, acute accents and straight
                    // apostrophes removed, so "La Casa 'Uno'" becomes "LaCasaUno".
                    Global.nom_emp_lic = Global.Nom_EMPRESA.Replace(" ", "");
                    Global.nom_emp_lic = Global.nom_emp_lic.Replace("´", "");
                    Global.nom_emp_lic = Global.nom_emp_lic.Replace("'", "");

                    // cobra_o_no is kept as the raw integer, not reduced to 0 or 1.
                    Global.cobra_o_no = sqlite_datareader.GetInt32(36);
                    Txt_vientoFuerte.Text = sqlite_datareader.GetInt32(37).ToString();
                    Global.vientoFuerte = sqlite_datareader.GetInt32(37);
                    sqlite_datareader.Close();
                }
            }
            catch (Exception)
            {
                // Any failure in the block, such as a missing column, a NULL not covered above or
                // an unparsable validity text, shows this message. The fields not yet reached keep
                // their earlier values.
                MessageBox.Show("Hay una incongruencia en la tabla ''config''. FAVOR COMUNIQUE A SU PROVEEDOR.");
            }
            #endregion

            // ActualizarProductos runs after the config read, so the num_esta and ConSuc it sends
            // come from the row just loaded.
            ActualizarProductos();
            // The custom title bar copies the form text, which VBETA may have replaced with a
            // trial message.
            Barra_sup.Text = this.Text;

            iconos();
            // leerSimbolo and Moneda_ecuperar call the same page and read different fields of its
            // reply.
            leerSimbolo();
            Moneda_ecuperar();


            SQLiteDataReader sqlite_datareader12 = null;
            // The table is queried again to tell whether any row exists. HasRows is tested after
            // Read, and an empty table leads into first-run setup.
            string cadena12 = "SELECT * FROM CONFIG" + Label3.Text + ";";
            SQLiteCommand sqlite_cmd12 = new SQLiteCommand(cadena12, Global.conexion);
            sqlite_datareader12 = sqlite_cmd12.ExecuteReader();
            sqlite_datareader12.Read();
            if (!sqlite_datareader12.HasRows)
            {
                // creando la tabla de direcciones
                string direc1 = System.Windows.Forms.Application.StartupPath + "\\servidor.inf";
                // First-run defaults: servidor.inf gets localhost:8887 and unidad_bkp.inf gets
                // drive C. Both files are overwritten, and the matching Global fields are set the
                // same way.
                System.IO.StreamWriter writer1 = new System.IO.StreamWriter(direc1);
                writer1.WriteLine("localhost:8887");
                writer1.Close();
                Global._host = "localhost:8887";
                Global._host_serv = "localhost:8887";

                direc1 = System.Windows.Forms.Application.StartupPath + "\\unidad_bkp.inf";
                writer1 = new System.IO.StreamWriter(direc1);
                writer1.WriteLine("C");
                writer1.Close();
                Global._unidad_bkp = "C";

                // The reader is closed before the INSERT, so the command runs with no reader open
                // on the connection.
                sqlite_datareader12.Close();

                // The row is filled from the text boxes. Since the read above found no row, they
                // still hold the values they had before this run. NUM_FACT starts at 0 and HOST is
                // fixed to the default address.
                string valor12 = "INSERT INTO CONFIG" + Label3.Text + " (NOM_ESTABLE,RAZON_S,DIREC,RUC,TEL,TIMBRA,NUM_ESTABLE,NUM_FACT,SIMBOLO1,MJE,HOST) VALUES(@nom,@razon,@direc,@ruc,@tel,@timbra,@num_esta,0,@simbolo,@mje,'localhost:8887');";
                SQLiteCommand cmd12 = new SQLiteCommand(valor12, Global.conexion);
                cmd12.Parameters.AddWithValue("@nom", Nombre_emp.Text);
                cmd12.Parameters.AddWithValue("@razon", Razon_S.Text);
                cmd12.Parameters.AddWithValue("@direc", DIRECC.Text);
                cmd12.Parameters.AddWithValue("@ruc", ruc_.Text);
                cmd12.Parameters.AddWithValue("@tel", tel_.Text);
                cmd12.Parameters.AddWithValue("@timbra", Timbrado.Text);
                cmd12.Parameters.AddWithValue("@num_esta", num_esta.Text);
                cmd12.Parameters.AddWithValue("@simbolo", SIMB_.Text);
                cmd12.Parameters.AddWithValue("@mje", mJE_.Text);
                cmd12.ExecuteNonQuery();



                // LLAMAR A LA PAGINA WEB, CREAR LA TABLA, REGISTRO 1

                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/crear_tabla_usuarios.php");
                myRequest.Method = "POST";
                // The body is "nu=" followed by an empty field and the ▼ separator; the
                // Encoding.UTF8 bytes, not the characters, give ContentLength.
                byte[] data =
                Encoding.UTF8.GetBytes(string.Format("nu={0}▼", ""));
                myRequest.ContentType = "application/x-www-form-urlencoded";
                myRequest.ContentLength = data.Length;
                // A service that does not answer is told, and the start goes on as with an empty
                // reply: the new row stays and the access key is shown.
                string sResultado = "";
                try
                {
                    System.IO.Stream stream = myRequest.GetRequestStream();
                    stream.Write(data, 0, data.Length);
                    stream.Close();

                    // Getting the response
                    using WebResponse wResp = myRequest.GetResponse();
                    System.IO.Stream stream1 = wResp.GetResponseStream();
                    System.IO.StreamReader sr = new System.IO.StreamReader(stream1);
                    sResultado = sr.ReadToEnd();
                    sr.Close();
                    stream1.Close();
                    wResp.Close();
                }
                catch (Exception ex)
                {
                    (ex as WebException)?.Response?.Close();
                    MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The reply is split on ▲. A first field longer than 100 characters is shown as
                // the server's own text. A shorter or empty one, including the empty string after
                // a failed request, shows the first-start key message.
                string[] dato2 = sResultado.Split('▲');
                if (dato2[0].ToString().Length > 100)
                {
                    MessageBox.Show(dato2[0]);
                }
                else
                    MessageBox.Show("Se registró la configuración inicial.\nPara iniciar por primera vez LA CLAVE DE ACCESO ES ''1'' (número uno).");
            }
            else
                sqlite_datareader12.Close();

            // *************** LICENCIA ***************
            // A new install gets its 10-day trial here; a start within it goes on to the login.
            Licencia();
            // The online licence date check runs last, after Licencia.
            Consul_Fecha_lic_On_Line();

        }
        #endregion

        #region leerSimbolo
        /// <summary>
        /// Fetches the currency list and sets Global.SIMB_ to field 1 of each non-empty record. The
        /// last record wins. Network errors and records with fewer than two fields are swallowed,
        /// so SIMB_ keeps its earlier value or the value from the last record before the failure.
        /// </summary>
        private void leerSimbolo()
        {
            try
            {
                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/monedas_recuperar.php");
                myRequest.Method = "POST";
                byte[] data =
                Encoding.UTF8.GetBytes(string.Format("nu={0}▼", ""));
                myRequest.ContentType = "application/x-www-form-urlencoded";
                myRequest.ContentLength = data.Length;
                System.IO.Stream stream = myRequest.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

                // Getting the response
                WebResponse wResp = myRequest.GetResponse();
                System.IO.Stream stream1 = wResp.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(stream1);
                string sResultado = sr.ReadToEnd();
                sr.Close();
                stream1.Close();
                wResp.Close();

                // The test is upper-cased, so "<br" in any case marks the reply as error text. The
                // original reply is shown and nothing is assigned.
                string temp2 = sResultado.ToUpper();
                bool resu2 = temp2.Contains("<BR");
                if (resu2)
                {
                    MessageBox.Show(sResultado);
                    return;
                }

                if (sResultado != "")
                {
                    string[] dato = sResultado.Split('↔');

                    // Records are split on ↔ and fields on ▲. Blank records, such as the one after
                    // a trailing ↔, are skipped.
                    foreach (string item in dato)
                    {
                        if (string.IsNullOrWhiteSpace(item))
                        {
                            continue;
                        }
                        string[] dato2 = item.Split('▲');

                        Global.SIMB_ = dato2[1];

                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Moneda_ecuperar
        /// <summary>
        /// Reads the same reply as leerSimbolo and fills the currency globals from fixed field
        /// positions. Field 2 is the first denomination. Currencies 2, 3 and 4 each take four
        /// fields starting at 3, 7 and 11, in the order symbol, denomination, operation and value,
        /// so each record needs at least 15 fields.
        /// </summary>
        private void Moneda_ecuperar()
        {
            try
            {
                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/monedas_recuperar.php");
                myRequest.Method = "POST";
                byte[] data =
                Encoding.UTF8.GetBytes(string.Format("nu={0}▼", ""));
                myRequest.ContentType = "application/x-www-form-urlencoded";
                myRequest.ContentLength = data.Length;
                System.IO.Stream stream = myRequest.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

                // Getting the response
                WebResponse wResp = myRequest.GetResponse();
                System.IO.Stream stream1 = wResp.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(stream1);
                string sResultado = sr.ReadToEnd();
                sr.Close();
                stream1.Close();
                wResp.Close();

                // An upper-cased "<BR" marks error text, which is shown and stops the method
                // before any field is assigned.
                string temp2 = sResultado.ToUpper();
                bool resu2 = temp2.Contains("<BR");
                if (resu2)
                {
                    MessageBox.Show(sResultado);
                    return;
                }

                if (sResultado != "")
                {
                    string[] dato = sResultado.Split('↔');

                    foreach (string item in dato)
                    {
                        if (string.IsNullOrWhiteSpace(item))
                        {
                            continue;
                        }
                        string[] dato2 = item.Split('▲');

                        // With several records the last one overwrites all of these. If a record
                        // fails part way, the assignments before the failing line keep the new
                        // values.
                        Global.denominacion1 = dato2[2];
                        Global.denominacion2 = dato2[4];
                        Global.denominacion3 = dato2[8];
                        Global.denominacion4 = dato2[12];

                        // double.Parse uses the current culture. A value whose decimal mark does
                        // not match it throws, and the empty catch leaves the denominations set
                        // above changed and the values untouched.
                        Global.valorMoneda2 = double.Parse(dato2[6]);
                        Global.valorMoneda3 = double.Parse(dato2[10]);
                        Global.valorMoneda4 = double.Parse(dato2[14]);

                        Global.operacion2 = dato2[5];
                        Global.operacion3 = dato2[9];
                        Global.operacion4 = dato2[13];

                        Global.simboloMoneda2 = dato2[3];
                        Global.simboloMoneda3 = dato2[7];
                        Global.simboloMoneda4 = dato2[11];
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region ActualizarProductos
        /// <summary>
        /// Posts the system user, establishment number and branch flag, separated by ▼, to the
        /// product update page, then shows any non-empty reply. Network failures are ignored and
        /// show nothing.
        /// </summary>
        public void ActualizarProductos()
        {
            string temp4 = "";
            try
            {
                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/actualizar_productos.php");
                myRequest.Method = "POST";
                byte[] data =
                Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼{2}", Global.USUARIO_SIST, Global.num_esta, Global.ConSuc));
                myRequest.ContentType = "application/x-www-form-urlencoded";
                myRequest.ContentLength = data.Length;
                System.IO.Stream stream = myRequest.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

                // Getting the response
                WebResponse wResp = myRequest.GetResponse();
                System.IO.Stream stream1 = wResp.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(stream1);
                string sResultado = sr.ReadToEnd();
                sr.Close();
                stream1.Close();
                wResp.Close();

                // temp4 keeps an upper-cased copy, so a normal reply is shown in capitals below,
                // while a reply containing "<BR" is shown as received.
                temp4 = sResultado.ToUpper();
                bool resu2 = temp4.Contains("<BR");
                if (resu2)
                {
                    MessageBox.Show(sResultado);
                    return;
                }
            }
            catch
            {
            }

            // temp4 stays empty when the request throws, so only a reply that arrived is shown.
            if (temp4.Trim().Length > 0)
            {
                MessageBox.Show(temp4);
            }
        }
        #endregion

    }
}
