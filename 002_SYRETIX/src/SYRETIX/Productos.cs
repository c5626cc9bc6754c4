/*
 * Manages the product form: it registers and modifies products, with tiered prices and purchase
 * data. On load it asks the server at Global._host for the image folder and refreshes the product
 * lists through Principal. It then moves helper controls out of view, enables the price tiers and
 * purchase button according to Global.version and the user's permissions, and loads button icons
 * from disk. On resize it centres panel1 and applies Global.ColorSistema. Typing in TextBox1 caps
 * the text at 150 characters. When RadioButton2 is checked and No_Buscar is clear, each change
 * posts the text to consultar_precios.php and refills DataG1 with the matching records.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SYRETIX
{
	public partial class Productos : Form
	{
		private static int id_prov;

		private Button button5;

		private CheckBox No_Buscar;

		private Label label16;

		internal DataGridView DataG1;

		private DataGridViewButtonColumn ID;

		private DataGridViewTextBoxColumn CODIGO;

		private DataGridViewTextBoxColumn Descripción;

		private Label COD_TEMP;

		internal DataGridView DataG2;

		private DataGridViewTextBoxColumn Column1;

		private ToolTip toolTip1;

		private Label mensaje_lab;

		private OpenFileDialog openFileDialog1;

		private Button button7;

		private Label ID_Label;

		private Panel pa_Transfer;

		private Button Btn_Tranasf;

		internal TextBox Txt_cant_Transf;

		internal Label label23;

		internal Label Lb_Cerrar_Transf;

		internal TextBox Txt_Etabl;

		internal Label label24;

		private Panel panel1;

		private DateTimePicker Vence;

		internal Label label25;

		internal TextBox Apartir3;

		internal TextBox Apartir2;

		private Button Btn_Tr;

		internal Label label22;

		internal Label label18;

		private TextBox Ruta_img;

		private Button Conf;

		internal TextBox Rec3;

		internal Label label20;

		internal TextBox Precio3;

		internal Label label21;

		internal TextBox Rec2;

		internal Label label19;

		internal TextBox Precio2;

		internal Label label17;

		private PictureBox pictureBox1;

		internal Button button6;

		private CheckBox PDC1;

		internal TextBox textBox9;

		internal Label label15;

		internal Button Button4;

		internal Button Button3;

		internal Button Button2;

		internal Button Button1;

		internal Label Label14;

		internal TextBox textRec1;

		internal Label Label13;

		internal TextBox TextBox7;

		internal Label Label12;

		internal TextBox txtVenta1;

		internal Label Label11;

		internal TextBox TextBox5;

		internal Label Label10;

		internal TextBox txtPrecioComp;

		internal Label Label9;

		internal TextBox TextBox3;

		internal Label Label8;

		internal TextBox TextBox2;

		internal Label Label7;

		internal ComboBox ComboBox3;

		internal Label Label4;

		internal ComboBox ComboBox4;

		internal Label Label5;

		internal ComboBox ComboBox2;

		internal Label Label3;

		public ComboBox ComboBox1;

		internal Label Label2;

		internal RadioButton RadioButton2;

		internal RadioButton RadioButton1;

		internal TextBox TextBox1;

		internal Label Label1;

		private Button Btn_Cerrar;

		private Label Lb_Titulo;

		private TextBox Txt_FactNum;

		private TextBox Txt_timbrado;

		internal Label label26;

		internal Label label6;

		internal Button Btn_compras;

		private Button Btn_EminaComp;

		private CheckBox chec_Compras;

		private CheckBox chec_ElimComp;

		private CheckBox chec_ModComp;

		private Label label27;

		public TextBox Txt_RUC;

		public TextBox ComboBox5;

		public Panel panel_Compras;

		internal Label label28;

		internal Button btn_Lista_precio;

		private int vecesRUC;

		private int vecesPROV_RUC;

		private int vecesPROV_RUC_cambio;

		private IContainer components;
        /// <summary>
        /// InitializeComponent creates the designer controls, so it must run before any handler
        /// reads the fields above.
        /// </summary>
        public Productos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends a synchronous GET to direcc.php, so the UI thread waits for the reply. There is no
        /// try block, so a network error is thrown to the caller, Productos_Load.
        /// </summary>
        private void RutaImagenes()
            {
                var request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/direcc.php");
                request.Method = "GET";

                string recibir;
                // The using blocks dispose the response and the reader even when ReadToEnd throws.
                using (var response = request.GetResponse())
                using (var stream = new StreamReader(response.GetResponseStream()))
                    recibir = stream.ReadToEnd();

                // Line breaks in the server reply are removed and outer spaces trimmed before the
                // folder suffix is added. Example: a reply of "C:/srv\n" gives
                // "C:/srv/norsaria/imagenes".
                var data = recibir.Replace("\n", "").Trim() + "/norsaria/imagenes";
                Ruta_img.Text = data;
            }

        /// <summary>
        /// Resets Global.L_CompraProv and Global.L_CompraRUC to empty each time the form opens. All
        /// setup happens here rather than in the constructor.
        /// </summary>
        private void Productos_Load(object sender, EventArgs e)
        {
            Global.L_CompraProv = "";
            Global.L_CompraRUC = "";

            // Runs before the rest of the setup, so if the server request throws, none of the
            // later lines in this method run.
            RutaImagenes();

            // Setting Left to 3000 pushes these controls far to the right, out of sight. They stay
            // Visible and can still be used from code.
            No_Buscar.Left = 3000;
            COD_TEMP.Left = 3000;
            DataG2.Left = 3000;
            label16.Left = 3000;
            pa_Transfer.Left = 3000;
            button5.Left = 3000;
            button7.Left = 3000;

            { // ACTUALIZAR LISTAS DE PRODUCTOS
                // A new Principal is created only to call ActualizarProductos before the form is
                // used.
                Principal Ac = new Principal();
                Ac.ActualizarProductos();
            }

            // Places DataG1 directly under textBox9 as a results list, 2 pixels below it. For
            // example, Top 40 and Height 20 give DataG1.Top 62.
            DataG1.Left = textBox9.Left;
            DataG1.Top = textBox9.Top + textBox9.Height + 2;
            DataG1.Width = 598;
            DataG1.Height = 266;
            Vence.Text = "31/12/2100";

            if (Global.Boton10 == "Óptica")
            {
                Label4.Text = "Modelo, Calibre, Color";
            }
            // Global.version is turned into a string and parsed, so a non-numeric value throws
            // FormatException here. Values below 2 disable the second and third price tiers,
            // Btn_Tr and Btn_compras.
            if (int.Parse(Global.version.ToString()) < 2) //SI ES STANDARD
            {
                Rec2.Enabled = false;
                Precio2.Enabled = false;
                Rec3.Enabled = false;
                Precio3.Enabled = false;
                Apartir2.Enabled = false;
                Apartir3.Enabled = false;
                Btn_Tr.Enabled = false;
                Btn_compras.Enabled = false;
            }
            else //SI ES POS
            {
                Rec2.Enabled = true;
                Precio2.Enabled = true;
                Rec3.Enabled = true;
                Precio3.Enabled = true;
                Apartir2.Enabled = true;
                Apartir3.Enabled = true;
                Btn_Tr.Enabled = true;
                Btn_compras.Enabled = true;

                // The permission checks below apply only when USUARIO_SIST is longer than two
                // characters. Otherwise the controls keep the states set just above.
                if (Global.USUARIO_SIST.Length > 2)
                {
                    // Btn_compras stays enabled only when US_REG_COMP is 1 or the user's rank is
                    // Administrador.
                    if (Global.US_REG_COMP == 1 || Global.USUARIO_RANGO == "Administrador")
                    {
                        Btn_compras.Enabled = true;
                    }
                    else
                    {
                        Btn_compras.Enabled = false;
                    }

                    // A non-administrator with US_REG_COMP equal to 2 loses Button3, the button
                    // given the delete icon below. RadioButton2 and Button4 are enabled in both
                    // branches.
                    if (Global.US_REG_COMP == 2 && Global.USUARIO_RANGO != "Administrador")
                    {
                        RadioButton2.Enabled = true;
                        Button4.Enabled = true;
                        Button3.Enabled = false;
                    }
                    else
                    {
                        RadioButton2.Enabled = true;
                        Button4.Enabled = true;
                        Button3.Enabled = true;
                    }
                }
            }

            string s = "iconos\\registrar.png";

            // Icon paths are relative to the current working directory. A missing or unreadable
            // file leaves the button without an image, and the exception is swallowed.
            try
            {
                Button1.Image = Image.FromFile(s);
            }
            catch (Exception) { }

            string sModificar = "iconos\\modificar.png";

            try
            {
                Button4.Image = Image.FromFile(sModificar);
            }
            catch (Exception) { }

            string sLimpiar = "iconos\\limpiar.png";

            try
            {
                Button2.Image = Image.FromFile(sLimpiar);
            }
            catch (Exception) { }


            string iEliminar = "iconos\\eliminar.png";

            try
            {
                Button3.Image = Image.FromFile(iEliminar);
            }
            catch (Exception) { }


            string sReportar = "iconos\\reportar.png";

            try
            {
                button6.Image = Image.FromFile(sReportar);
            }
            catch (Exception) { }


            // img producto -------------------------------------------
            string sImagen = "imagen.png";

            try
            {
                // The default product picture is loaded the same way. If the file is missing,
                // pictureBox1 stays empty.
                pictureBox1.Image = Image.FromFile(sImagen);
            }
            catch (Exception) { }
        }

        private void Productos_Resize(object sender, EventArgs e)
            {
                Principal principal = new Principal();

                // Centres panel1 in the form. For example, a form Width of 1000 and a panel Width
                // of 600 give Left 200.
                panel1.Left = this.Width / 2 - panel1.Width / 2;
                panel1.Top = this.Height / 2 - panel1.Height / 2;

                // The chained assignment gives the form and its five action buttons the same
                // Global.ColorSistema colour.
                Button1.BackColor = Button2.BackColor = Button3.BackColor = Button4.BackColor = button6.BackColor= this.BackColor = Global.ColorSistema;
                Btn_compras.BackColor = Global.ColorSistema;
                btn_Lista_precio.BackColor = Global.ColorSistema;

                pictureBox1.Top = Txt_timbrado.Top + Txt_timbrado.Height + 10;
                pictureBox1.Left = ComboBox5.Left;
                pictureBox1.Width = 593;

                Btn_Cerrar.Top = 0;
                // Btn_Cerrar is placed at the right edge, measured against panel1's width, and the
                // title label at the top-left corner.
                Btn_Cerrar.Left = panel1.Width - Btn_Cerrar.Width;
                Lb_Titulo.Top = 0;
                Lb_Titulo.Left = 0;
                // The title label copies the form's Text on every resize.
                Lb_Titulo.Text = this.Text;
            }
        /// <summary>
        /// Runs on every change to TextBox1, including the change made by truncating the text
        /// below.
        /// </summary>
        private void TextBox1_TextChanged_1(object sender, EventArgs e)
            {

                // Truncating the text fires this handler again, but the length is then exactly
                // 150, so the warning does not repeat. A SelectionStart past the end puts the
                // caret at the end of the text.
                if (TextBox1.Text.Length > 150)
                {
                    MessageBox.Show("No se permite texto mayor a 150 dógitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextBox1.Text = TextBox1.Text.Substring(0, 150);
                    TextBox1.SelectionStart = TextBox1.Text.Length + 1;
                }
                // If neither radio button is checked, every keystroke shows this message and no
                // search runs.
                if (RadioButton1.Checked || RadioButton2.Checked)
                {
                    if (RadioButton2.Checked == true)
                    {
                        // Clearing the text also clears No_Buscar, so searching resumes with the
                        // next input.
                        if (TextBox1.Text == "") No_Buscar.Checked = false;
                        if (No_Buscar.Checked == false)
                        {
                            // The grid is cleared before each request, and every keystroke sends
                            // its own blocking POST.
                            DataG1.Rows.Clear();

                            string nombre = TextBox1.Text;

                            var request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/consultar_precios.php");
                            request.Method = "POST";

                            // The body carries the escaped text plus two empty fields, separated
                            // by '▼'. For example, "tornillo 3" becomes "nu=tornillo%203▼▼", which
                            // is then UTF-8 encoded.
                            var postData = string.Format("nu={0}▼{1}▼{2}", Uri.EscapeDataString(nombre), "", "");

                            var data = Encoding.UTF8.GetBytes(postData);
                            request.ContentType = "application/x-www-form-urlencoded";
                            request.ContentLength = data.Length;

                            string responseFromServer;
                            // Any failure while sending or reading shows the error and returns,
                            // leaving the grid empty.
                            try
                            {
                                // The request body must be written and the stream closed before
                                // GetResponse is called.
                                var s = request.GetRequestStream();
                                s.Write(data, 0, data.Length);
                                s.Close();

                                using WebResponse myWebResponse = request.GetResponse();
                                s = myWebResponse.GetResponseStream();
                                using StreamReader streamRead = new StreamReader(s);
                                responseFromServer = streamRead.ReadToEnd();
                                streamRead.Close();
                                s.Close();
                                myWebResponse.Close();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // An empty reply hides the grid. Otherwise records are split on '↔',
                            // blank records are skipped, and fields are split on '▲'.
                            if (responseFromServer != "")
                            {
                                DataG1.Visible = true;
                                string[] res = responseFromServer.Split('↔');
                                foreach (string resultado in res)
                                {
                                    if (!string.IsNullOrWhiteSpace(resultado))
                                    {
                                        string[] campo = resultado.Split('▲');
                                        // Fields are added in the order 0, 2, 1. For example,
                                        // "5▲Tornillo▲A12" gives the row 5, A12, Tornillo. A
                                        // record with fewer than three fields throws
                                        // IndexOutOfRangeException, which is not caught here.
                                        DataG1.Rows.Add(campo[0], campo[2], campo[1]);
                                    }
                                }
                            }
                            else
                            {
                                DataG1.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Seleccione una opción de lo que desea hacer; ''Registrar nuevo'' o ''Modificar Registro''");
                }
            }

    }
}
