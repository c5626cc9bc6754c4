/*
 * These members set up the main window's local data, let a user in with an access key, and keep
 * the settings panel. Small text files beside the executable hold the system colour, the running
 * version, the service host and the backup drive. The local SQLite schema is applied one statement
 * at a time on Global.conexion, which must already be open for CrearDatosDistr and Button1_Click
 * to run. iconos wires every label and button; the ten menu labels stay hidden until
 * Comenzar_Click accepts a key from the server reply and fills the user globals. Button1_Click
 * writes the panel to the CONFIG table of the register shown in Label3, to two .inf files and to
 * the Global fields that other screens read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.SQLite;

namespace SYRETIX
{
    public partial class Principal : Form
    {
        #region CrearColorSistema
        /// <summary>
        /// Writes the default system colour the first time, in the Color.ToString() text that
        /// Colores reads.
        /// </summary>
        void CrearColorSistema()
        {
            // The path is built from Application.StartupPath, so it is the executable's folder
            // whatever the working directory is.
            string direc = Application.StartupPath + "\\ColorSistema.inf";
            // An existing file is never overwritten, so a colour already chosen through
            // Button2_Click outlives later calls.
            if (!File.Exists(direc))
            {
                StreamWriter W = new StreamWriter(direc);
                // This colour is opaque, and Color.ToString on it gives "Color [A=255, R=0, G=64,
                // B=128]".
                W.WriteLine(Color.FromArgb(255, 0, 64, 128).ToString());
                W.Close();
            }
        }
        #endregion

        #region CrearDatosDistr
        /// <summary>
        /// Creates the local tables that a new install lacks, from ecvlocal.sql beside the
        /// program. &lt;NNN&gt; stands for the register number of the install folder.
        /// </summary>
        void CrearDatosDistr()
        {
            // The whole script is read and every "<NNN>" is replaced; with Global.ubicacion "3", a
            // table named CONFIG<NNN> becomes CONFIG3. If the file is missing, ReadAllText throws
            // and no statement runs.
            string esquema = File.ReadAllText(Path.Combine(Application.StartupPath, "ecvlocal.sql")).Replace("<NNN>", Global.ubicacion);
            // The split is on every ';', so the script may use semicolons only to end statements;
            // one inside a string literal or a trigger body would cut that statement in two.
            foreach (string orden in esquema.Split(';'))
            {
                // Skips blank pieces, such as the whitespace after the final ';'.
                if (orden.Trim() == "") continue;
                // Each statement runs on its own and SQLite errors are swallowed, so one failure
                // does not stop the rest and the script can run again on a database that already
                // has its tables and columns.
                try
                {
                    new SQLiteCommand(orden, Global.conexion).ExecuteNonQuery();
                }
                catch (SQLiteException)
                {
                    // ALTER TABLE ... ADD of a column that is already there.
                }
            }
            // Vox shows the register number that was substituted into the table names.
            Vox.Text = "Caja " + Global.ubicacion;
        }
        #endregion

        #region Version_guardar
        /// <summary>
        /// Keeps the running version in version.inf, the name Actualiza gives the old executable.
        /// </summary>
        void Version_guardar()
        {
            // StreamWriter opened this way truncates the file, so it holds only the current
            // version.
            StreamWriter W = new StreamWriter(Application.StartupPath + "\\version.inf");
            W.WriteLine(Global.version_rev);
            W.Close();
        }
        #endregion

        #region LeerDatos
        /// <summary>
        /// Reads the service host and the backup drive that the first start wrote.
        /// </summary>
        void LeerDatos()
        {
            string direc = Application.StartupPath + "\\servidor.inf";
            // When a file is absent, the Global value is left as it was. Only CR and LF are
            // removed, so the "\n" that Button1_Click appends is dropped while spaces stay;
            // several lines would be joined into one string.
            if (File.Exists(direc))
                Global._host = File.ReadAllText(direc).Replace("\r", "").Replace("\n", "");

            direc = Application.StartupPath + "\\unidad_bkp.inf";
            if (File.Exists(direc))
                Global._unidad_bkp = File.ReadAllText(direc).Replace("\r", "").Replace("\n", "");

            // The panel shows the loaded values, so Button1_Click writes them back unchanged
            // unless the user edits them.
            host_.Text = Global._host;
            unidad.Text = Global._unidad_bkp;
        }
        #endregion

        #region iconos
        /// <summary>
        /// Marks each menu label with a small square of the hover colour, and hides the menu until
        /// a valid access key is typed.
        /// </summary>
        void iconos()
        {
            // One 12×12 bitmap is filled once and shared by all ten labels. Only the Graphics
            // object is disposed.
            Bitmap icono = new Bitmap(12, 12);
            using (Graphics g = Graphics.FromImage(icono)) g.Clear(Global.ColorMouseMuve);
            foreach (Label boton in new Label[] { Boton1, Boton2, Boton3, Boton4, Boton5, Boton6, Boton7, Boton8, Boton9, Boton10 })
            {
                boton.Image = icono;
                boton.ImageAlign = ContentAlignment.MiddleRight;
                // A label shows only when USUARIO_SIST differs from the empty string, that is,
                // when a user is already set; otherwise Comenzar_Click reveals the labels after a
                // good key.
                boton.Visible = Global.USUARIO_SIST != "";
                // The handlers read Global when the event fires, so a colour changed later takes
                // effect on the next hover.
                boton.MouseMove += (s, e) => ((Label)s).BackColor = Global.ColorMouseMuve;
                boton.MouseLeave += (s, e) => ((Label)s).BackColor = Global.ColorSistema;
            }
            // Every handler here is added with +=, so iconos must run only once; a second call
            // would attach each handler twice and open two windows per click.
            Boton1.Click += (s, e) => new Productos().Show();
            Boton2.Click += (s, e) => new Ingresos().Show();
            Boton3.Click += (s, e) => new Vendedores().Show();
            Boton4.Click += Boton4_Click;
            Boton5.Click += (s, e) => new Cierre().Show();
            Boton6.Click += (s, e) => new Rep_ventas().Show();
            // The same day string, in yyyy-MM-dd, is passed as both ends of the range, so the list
            // covers today only.
            Boton7.Click += (s, e) => new Ventas_LV(DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd")).Show();
            Boton8.Click += (s, e) => new NORSARIA.Monedas().Show();
            Boton9.Click += (s, e) => new NORSARIA.FactElectr_Conf().Show();
            Button1.Click += Button1_Click;
            Button2.Click += Button2_Click;
            Comenzar.Click += Comenzar_Click;
            // The ENTER button and the Enter key in TextBox1 lead to the same check as Comenzar.
            ENTER.Click += Comenzar_Click;
            TextBox1.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Comenzar_Click(s, e); };
            BTN_PV1.Click += (s, e) => Licencia_10_diasV1();
            Btn_Conf_Presu.Click += (s, e) => { using (var conf = new Presu_Conf()) conf.ShowDialog(); };
            button5.Click += (s, e) => new NORSARIA.FactElectr_Conf().Show();
            // The test uses the id and phone as typed, even if they are not saved, but the gateway
            // host comes from Global._host_serv, which Button1_Click sets only on save.
            button6.Click += (s, e) => EnviarWhatsApp(Txt_ID_Whats.Text, "*Prueba de WhatsApp*\nCaja " + Label3.Text, Txt_Tel_Whats.Text);
            Cerrar.Click += (s, e) => Application.Exit();
            Minim.Click += (s, e) => WindowState = FormWindowState.Minimized;
            Restau.Click += (s, e) => WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            // mx and my hold where the press landed inside the bar. A press at (10,5) followed by
            // the cursor at screen (300,200) puts the form at (290,195), so the bar stays under
            // the cursor until m is reset on release.
            Barra_sup.MouseDown += (s, e) => { m = 1; mx = e.X; my = e.Y; };
            Barra_sup.MouseMove += (s, e) => { if (m == 1) SetDesktopLocation(MousePosition.X - mx, MousePosition.Y - my); };
            Barra_sup.MouseUp += (s, e) => m = 0;
        }
        #endregion

        #region Comenzar
        /// <summary>
        /// Checks the access key on the server. A known key sets the user and the permissions and
        /// shows the menu; any other is refused.
        /// </summary>
        private void Comenzar_Click(object sender, EventArgs e)
        {
            // sResultado stays empty only when the request fails, and in that case the catch
            // returns first.
            string sResultado = "";
            try
            {
                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/acceso.php");
                myRequest.Method = "POST";
                // The trimmed key follows "nu=" and is closed by ▼. ContentLength takes the UTF-8
                // byte count, which differs from the character count because ▼ takes three bytes.
                byte[] data = Encoding.UTF8.GetBytes(string.Format("nu={0}▼", TextBox1.Texts.Trim()));
                myRequest.ContentType = "application/x-www-form-urlencoded";
                myRequest.ContentLength = data.Length;
                Stream stream = myRequest.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

                // GetResponse throws on a network failure or an HTTP error status, and both end in
                // the message above.
                WebResponse wResp = myRequest.GetResponse();
                StreamReader sr = new StreamReader(wResp.GetResponseStream());
                sResultado = sr.ReadToEnd();
                sr.Close();
                wResp.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A reply that contains a "<br" tag is treated as server error text and shown as it
            // is.
            if (sResultado.ToUpper().Contains("<BR"))
            {
                MessageBox.Show(sResultado);
                return;
            }
            // The reply is ▲-separated: name, rank, document, then six integer permissions. Fewer
            // than nine pieces, as when an empty reply gives one, refuses the key; extra pieces
            // are ignored.
            string[] dato = sResultado.Split('▲');
            if (dato.Length < 9)
            {
                MessageBox.Show("Clave de acceso incorrecta.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TextBox1.Texts = "";
                TextBox1.Select();
                return;
            }

            Global.USUARIO_SIST = dato[0];
            Global.USUARIO_RANGO = dato[1];
            Global.USUARIO_DOC = dato[2];
            // If a permission field is not an integer, int.Parse throws a FormatException that is
            // not caught here, and the three string globals above are already set.
            Global.US_VEN_X_PRECIO = int.Parse(dato[3]);
            Global.US_MODIFICA_PRECIO = int.Parse(dato[4]);
            Global.US_REGISTRA = int.Parse(dato[5]);
            Global.US_REPORTEVER = int.Parse(dato[6]);
            Global.US_CONFIGURA = int.Parse(dato[7]);
            Global.US_REG_COMP = int.Parse(dato[8]);

            // The title joins the window text, the register from Label3, the user and rank, and
            // the licence date in dd/MM/yyyy.
            Global.Text = Text + " | Caja " + Label3.Text + " | Usuario " + Global.USUARIO_SIST + ", " + Global.USUARIO_RANGO + "  |  Licencia hasta " + Global.fecha_Lic.ToString("dd/MM/yyyy");
            Barra_sup.Text = Global.Text;
            TextBox1.Texts = "";
            // All ten labels are shown whatever the permissions; the permission values are only
            // stored here.
            foreach (Label boton in new Label[] { Boton1, Boton2, Boton3, Boton4, Boton5, Boton6, Boton7, Boton8, Boton9, Boton10 })
                boton.Visible = true;
        }
        #endregion

        #region Boton4_Click
        /// <summary>
        /// Opens the sales screen, or brings the open one forward: a finished sale calls it with
        /// null arguments to start the next one.
        /// </summary>
        public void Boton4_Click(object sender, EventArgs e)
        {
            // Only a visible Ventas counts. A hidden one is passed over and a new one opens.
            foreach (Form abierta in Application.OpenForms)
                if (abierta is Ventas && abierta.Visible) { abierta.Activate(); return; }
            new Ventas().Show();
        }
        #endregion

        #region EnviarWhatsApp
        /// <summary>
        /// Sends a message through the messaging gateway at the services host. A gateway that does
        /// not answer leaves the message unsent; the caller goes on.
        /// </summary>
        public void EnviarWhatsApp(string id, string mensaje, string telefono)
        {
            try
            {
                using (WebClient cliente = new WebClient())
                {
                    cliente.Encoding = Encoding.UTF8;
                    // UploadValues posts the three fields form-encoded in UTF-8 and blocks the
                    // calling thread until the gateway answers or fails.
                    cliente.UploadValues("http://" + Global._host_serv + "/whatsapp/enviar.php", new System.Collections.Specialized.NameValueCollection
                    {
                        { "id", id },
                        { "mensaje", mensaje },
                        { "telefono", telefono }
                    });
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Espera blocks the calling thread, so on the UI thread the window freezes for that long.
        /// The multiplication overflows above 2,147,483 seconds, and a negative count makes
        /// Thread.Sleep throw.
        /// </summary>
        public void Espera(int segundos)
        {
            Thread.Sleep(segundos * 1000);
        }
        #endregion
        #region Guardar configuración
        /// <summary>
        /// Keeps the settings panel: writes the fields back to the columns of CONFIG&lt;NNN&gt; that
        /// the start reads, the local server and backup drive to the files LeerDatos reads, and
        /// sets the globals the screens use. The start reads the number fields with GetInt32, so a
        /// value that is not a whole number is refused.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // Each of the four fields must parse as an int. The first one that fails, such as
            // "12a" in num_esta, is named by its tooltip text and focused, and nothing is saved.
            foreach (TextBox numero in new[] { num_esta, Balanza_x_K, Balanza_x_U, Txt_vientoFuerte })
            {
                if (!int.TryParse(numero.Text, out _))
                {
                    MessageBox.Show("''" + toolTip1.GetToolTip(numero) + "'' debe ser un número.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numero.Select();
                    return;
                }
            }
            string tipo = PJuridica.Checked ? "PJURIDICA" : "UNIPERSONAL";
            // Both ends use dd/MM/yyyy and are joined by " A ".
            string validez = VALIDEZ1.Value.ToString("dd/MM/yyyy") + " A " + VALIDEZ2.Value.ToString("dd/MM/yyyy");
            // The table name comes from Label3, because a SQLite parameter cannot name a table.
            // With no WHERE clause every row of that table is set.
            SQLiteCommand cmd = new SQLiteCommand("UPDATE CONFIG" + Label3.Text + " SET NOM_ESTABLE=@nom,RAZON_S=@razon,DIREC=@direc,RUC=@ruc,TIMBRA=@timbra,NUM_ESTABLE=@num_esta,MJE=@mje,tel=@tel,puer_imp=@puerto,bal_k=@bal_k,bal_u=@bal_u,tipo_emp=@tipo,razon_s_p_jur=@razon_pj,ruc_p_jur=@ruc_pj,autoimp=@autoimp,validez=@validez,boton10_text=@boton10,factura=@factura,v_en_linea=@v_en_linea,bloc_notas=@bloc_notas,Imp58=@imp58,FacturarSiempre=@facturar,id_whatsapp=@id_whats,tel_whatsapp=@tel_whats,enviarwhventas=@enviarwh,convendedor=@vendedor,consuc=@suc,lv=@lv,trib_iva=@iva,trib_ire=@ire,trib_rsp=@rsp,con_corte=@corte,host_serv=@host_serv,vientofuerte=@viento,asig_cliente=@cliente;", Global.conexion);
            cmd.Parameters.AddWithValue("@nom", Nombre_emp.Text);
            cmd.Parameters.AddWithValue("@razon", Razon_S.Text);
            cmd.Parameters.AddWithValue("@direc", DIRECC.Text);
            cmd.Parameters.AddWithValue("@ruc", ruc_.Text);
            cmd.Parameters.AddWithValue("@timbra", Timbrado.Text);
            // This parse cannot fail after the check above; "007" is stored as 7.
            cmd.Parameters.AddWithValue("@num_esta", int.Parse(num_esta.Text));
            cmd.Parameters.AddWithValue("@mje", mJE_.Text);
            cmd.Parameters.AddWithValue("@tel", tel_.Text);
            cmd.Parameters.AddWithValue("@puerto", Puerto.Text);
            cmd.Parameters.AddWithValue("@bal_k", int.Parse(Balanza_x_K.Text));
            cmd.Parameters.AddWithValue("@bal_u", int.Parse(Balanza_x_U.Text));
            cmd.Parameters.AddWithValue("@tipo", tipo);
            cmd.Parameters.AddWithValue("@razon_pj", RAZON_S_P_JUR.Text);
            cmd.Parameters.AddWithValue("@ruc_pj", RUC_P_JUR.Text);
            // Each check box is stored as 1 or 0, the same value that is put into its Global
            // below.
            cmd.Parameters.AddWithValue("@autoimp", AutoIMP.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@validez", validez);
            cmd.Parameters.AddWithValue("@boton10", Boton10_text.Text);
            cmd.Parameters.AddWithValue("@factura", Factura.Text);
            cmd.Parameters.AddWithValue("@v_en_linea", check_Venta_en_linea.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@bloc_notas", check_BlocNota.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@imp58", check_Imp58.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@facturar", check_FacturarSiempre.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@id_whats", Txt_ID_Whats.Text);
            cmd.Parameters.AddWithValue("@tel_whats", Txt_Tel_Whats.Text);
            cmd.Parameters.AddWithValue("@enviarwh", check_EnviarWhVentas.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@vendedor", checVendedor.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@suc", checSuc.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@lv", checLV.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@iva", checIVA.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@ire", checIRE.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@rsp", checRSP.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@corte", checC_Corte.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@host_serv", HostServicios.Text);
            cmd.Parameters.AddWithValue("@viento", int.Parse(Txt_vientoFuerte.Text));
            cmd.Parameters.AddWithValue("@cliente", chec_asignar_cliente.Checked ? 1 : 0);
            // If the UPDATE throws, for example because the table is missing, neither the files
            // nor the globals change.
            cmd.ExecuteNonQuery();

            // The trailing "\n" is removed again by LeerDatos. Both files are overwritten.
            File.WriteAllText(Application.StartupPath + "\\servidor.inf", host_.Text + "\n");
            File.WriteAllText(Application.StartupPath + "\\unidad_bkp.inf", unidad.Text + "\n");
            Global._host = host_.Text;
            Global._unidad_bkp = unidad.Text;

            Global._nom_empresa = Global.Nom_EMPRESA = Nombre_emp.Text;
            Global.Razon_EMPRESA = Razon_S.Text;
            Global.Direc_EMPRESA = DIRECC.Text;
            Global.Ruc_EMPRESA = ruc_.Text;
            Global.Tel_EMPRESA = tel_.Text;
            Global.Timb_EMPRESA = Timbrado.Text;
            // Parsing and printing again stores the number in normal form, so "007" becomes "7" in
            // both globals, matching the saved integer.
            Global.num_esta = Global.Num_est_EMPRESA = int.Parse(num_esta.Text).ToString();
            Global.mJE_ = mJE_.Text;
            Global.Puerto_Ticket = Puerto.Text;
            Global.Balanza_K = int.Parse(Balanza_x_K.Text).ToString();
            Global.Balanza_U = int.Parse(Balanza_x_U.Text).ToString();
            Global.tipo_emp = tipo;
            Global.razon_s_p_jur = RAZON_S_P_JUR.Text;
            Global.autoimp = AutoIMP.Checked ? 1 : 0;
            Global.validez = validez;
            Global.Boton10 = Boton10_text.Text;
            Boton10.Text = "               " + Boton10_text.Text;
            Global.FACTURA_TIPO = Factura.Text;
            Global.Mostrar_venta_enLinea = check_Venta_en_linea.Checked ? 1 : 0;
            Global.BlocNota = check_BlocNota.Checked ? 1 : 0;
            Global.Imp58mm = check_Imp58.Checked ? 1 : 0;
            Global.FacturarSiempre = check_FacturarSiempre.Checked ? 1 : 0;
            Global.ID_WhatsApp = Txt_ID_Whats.Text;
            Global.Tel_WhatsApp = Txt_Tel_Whats.Text;
            Global.EnviarWhVentas = check_EnviarWhVentas.Checked ? 1 : 0;
            Global.ConVendedor = checVendedor.Checked ? 1 : 0;
            Global.ConSuc = checSuc.Checked ? 1 : 0;
            Global.Lv = checLV.Checked ? 1 : 0;
            Global.trib_iva = checIVA.Checked ? 1 : 0;
            Global.trib_ire = checIRE.Checked ? 1 : 0;
            Global.trib_rsp = checRSP.Checked ? 1 : 0;
            Global.con_corte = checC_Corte.Checked ? 1 : 0;
            Global._host_serv = HostServicios.Text;
            Global.vientoFuerte = int.Parse(Txt_vientoFuerte.Text);
            Global.NomClienteObli = chec_asignar_cliente.Checked ? 1 : 0;
            MessageBox.Show("Se guardó la configuración.", "CONFIGURACIÓN", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Picks the system colour and keeps it in ColorSistema.inf, in the Color.ToString() text
        /// that Colores reads at every start, and applies it now as the start does.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current colour.
            colorDialog1.Color = Global.ColorSistema;
            // Cancelling leaves the file and the screen as they were.
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            File.WriteAllText(Application.StartupPath + "\\ColorSistema.inf", colorDialog1.Color.ToString() + "\n");
            Colores();
            // After Colores reloads the colour, the panel, both bars and the three window buttons
            // take Label1's back colour.
            foreach (Control barra in new Control[] { Panel2, Barra_izq, Barra_sup, Cerrar, Restau, Minim })
                barra.BackColor = Label1.BackColor;
        }
        #endregion
    }
}
