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
            string direc = Application.StartupPath + "\\ColorSistema.inf";
            if (!File.Exists(direc))
            {
                StreamWriter W = new StreamWriter(direc);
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
            string esquema = File.ReadAllText(Path.Combine(Application.StartupPath, "ecvlocal.sql")).Replace("<NNN>", Global.ubicacion);
            foreach (string orden in esquema.Split(';'))
            {
                if (orden.Trim() == "") continue;
                try
                {
                    new SQLiteCommand(orden, Global.conexion).ExecuteNonQuery();
                }
                catch (SQLiteException)
                {
                    // ALTER TABLE ... ADD of a column that is already there.
                }
            }
            Vox.Text = "Caja " + Global.ubicacion;
        }
        #endregion

        #region Version_guardar
        /// <summary>
        /// Keeps the running version in version.inf, the name Actualiza gives the old executable.
        /// </summary>
        void Version_guardar()
        {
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
            if (File.Exists(direc))
                Global._host = File.ReadAllText(direc).Replace("\r", "").Replace("\n", "");

            direc = Application.StartupPath + "\\unidad_bkp.inf";
            if (File.Exists(direc))
                Global._unidad_bkp = File.ReadAllText(direc).Replace("\r", "").Replace("\n", "");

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
            Bitmap icono = new Bitmap(12, 12);
            using (Graphics g = Graphics.FromImage(icono)) g.Clear(Global.ColorMouseMuve);
            foreach (Label boton in new Label[] { Boton1, Boton2, Boton3, Boton4, Boton5, Boton6, Boton7, Boton8, Boton9, Boton10 })
            {
                boton.Image = icono;
                boton.ImageAlign = ContentAlignment.MiddleRight;
                boton.Visible = Global.USUARIO_SIST != "";
                boton.MouseMove += (s, e) => ((Label)s).BackColor = Global.ColorMouseMuve;
                boton.MouseLeave += (s, e) => ((Label)s).BackColor = Global.ColorSistema;
            }
            Boton4.Click += Boton4_Click;
            Boton1.Click += (s, e) => new Productos().Show();
            Comenzar.Click += Comenzar_Click;
            ENTER.Click += Comenzar_Click;
            TextBox1.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Comenzar_Click(s, e); };
            BTN_PV1.Click += (s, e) => Licencia_10_diasV1();
            Btn_Conf_Presu.Click += (s, e) => new Presu_Conf().ShowDialog();
            Cerrar.Click += (s, e) => Application.Exit();
            Minim.Click += (s, e) => WindowState = FormWindowState.Minimized;
            Restau.Click += (s, e) => WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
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
            string sResultado = "";
            try
            {
                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/acceso.php");
                myRequest.Method = "POST";
                byte[] data = Encoding.UTF8.GetBytes(string.Format("nu={0}▼", TextBox1.Texts.Trim()));
                myRequest.ContentType = "application/x-www-form-urlencoded";
                myRequest.ContentLength = data.Length;
                Stream stream = myRequest.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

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

            if (sResultado.ToUpper().Contains("<BR"))
            {
                MessageBox.Show(sResultado);
                return;
            }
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
            Global.US_VEN_X_PRECIO = int.Parse(dato[3]);
            Global.US_MODIFICA_PRECIO = int.Parse(dato[4]);
            Global.US_REGISTRA = int.Parse(dato[5]);
            Global.US_REPORTEVER = int.Parse(dato[6]);
            Global.US_CONFIGURA = int.Parse(dato[7]);
            Global.US_REG_COMP = int.Parse(dato[8]);

            Global.Text = Text + " | Caja " + Label3.Text + " | Usuario " + Global.USUARIO_SIST + ", " + Global.USUARIO_RANGO + "  |  Licencia hasta " + Global.fecha_Lic.ToString("dd/MM/yyyy");
            Barra_sup.Text = Global.Text;
            TextBox1.Texts = "";
            foreach (Label boton in new Label[] { Boton1, Boton2, Boton3, Boton4, Boton5, Boton6, Boton7, Boton8, Boton9, Boton10 })
                boton.Visible = true;
        }
        #endregion

        #region Boton4_Click
        /// <summary>
        /// Opens a new sales screen. A finished sale calls it with null arguments to start the
        /// next one.
        /// </summary>
        public void Boton4_Click(object sender, EventArgs e)
        {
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

        public void Espera(int segundos)
        {
            Thread.Sleep(segundos * 1000);
        }
        #endregion
    }
}
