/*
 * A Windows Forms screen that records money coming in, in up to four currencies, sends it to a web
 * endpoint, then sends a notification and builds a receipt. On load it fills the concept and name
 * combo boxes from the local SQLite table CONCEPTO_OTROS. ValidarInsertar writes any new concept
 * or name back to that table, so they appear in the lists next time. Button1_Click checks and
 * cleans the fields in a fixed order and stops at the first problem, putting focus on that field.
 * Only when every check passes does it post the entry; on success it stores the values in Global
 * fields, calls the receipt generator and closes. Global.conexion must already be open, because
 * Load and ValidarInsertar run commands on it directly.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SYRETIX
{
    /// <summary>
    /// Borderless, maximized form; all visible inputs live in panel1, which Ingresos_Resize keeps
    /// centred.
    /// </summary>
    public class Ingresos : Form
    {
        /// <summary>
        /// Checked by default in the designer; when checked, Button1_Click overwrites Compr_box
        /// with a number built from the clock, otherwise the user must type one.
        /// </summary>
        internal CheckBox Auto_num;
        internal TextBox Compr_box;
        internal Label Label4;
        internal ComboBox Nombre_box;
        internal Label Label3;
        internal ComboBox Concepto_box;
        internal TextBox Monto_box;
        internal Button Button1;
        internal Label Label1;
        /// <summary>
        /// Exactly one of these two radio buttons must be checked before saving; Caja chica maps to
        /// tipo 0 and Registro Contable to tipo 1.
        /// </summary>
        private RadioButton ChecCajaChica;
        private RadioButton ChecContable;
        private ToolTip toolTip1;
        private Panel panel1;
        private Button Btn_Cerrar;
        private Button button2;
        /// <summary>
        /// Holds toolTip1 so that Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label Lb_Titulo;
        internal Label Lab_mon4;
        internal TextBox Monto_box4;
        internal Label Lab_mon3;
        internal TextBox Monto_box3;
        internal Label Lab_mon2;
        internal TextBox Monto_box2;
        internal Label Lab_mon1;



        public Ingresos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The queries below use DISTINCT on each column separately. Rows added by ValidarInsertar
        /// carry 'XX' in the other column, so 'XX' can appear as an entry in both lists.
        /// </summary>
        private void Ingresos_Load(object sender, EventArgs e)
        {
            // Global.version is parsed with the current culture. Below 2, the three extra currency
            // boxes are locked at "0", so the empty-field checks in Button1_Click always pass for
            // them.
            if (double.Parse(Global.version) < 2) //Anteriores
            {
                Monto_box2.Enabled = false;
                Monto_box3.Enabled = false;
                Monto_box4.Enabled = false;

                Monto_box2.Text = "0"; Monto_box3.Text = "0"; Monto_box4.Text = "0";
            }

            // button2 is the form's CancelButton, so Escape still closes the form even though the
            // button is moved far outside the visible area.
            button2.Left = 3000;

            SQLiteDataReader consulta2 = null;
            String abreConsulta2 = "SELECT DISTINCT (EN_CONCEPTO) FROM CONCEPTO_OTROS;";
            SQLiteCommand dataconsulta2 = new SQLiteCommand(abreConsulta2, Global.conexion);
            consulta2 = dataconsulta2.ExecuteReader();
            if (consulta2.HasRows == true)
            {
                while (consulta2.Read())
                {
                    Concepto_box.Items.Add(consulta2.GetString(0));
                }
            }
            consulta2.Close();

            SQLiteDataReader consulta1 = null;
            String abreConsulta1 = "SELECT DISTINCT (AFAVOR_DE) FROM CONCEPTO_OTROS;";
            SQLiteCommand dataconsulta1 = new SQLiteCommand(abreConsulta1, Global.conexion);
            consulta1 = dataconsulta1.ExecuteReader();
            if (consulta1.HasRows == true)
            {
                while (consulta1.Read())
                {
                    Nombre_box.Items.Add(consulta1.GetString(0));
                }
            }
            consulta1.Close();

            // Loads the Registrar icon from a relative path under the working directory; if the
            // file is missing or unreadable, the error is swallowed and the designer's embedded
            // image stays.
            string pathButton1 = "iconos\\registrar.png";
            try
            {
                Button1.Image = Image.FromFile(pathButton1);
            }
            catch (Exception)
            {
            }

            // Currency captions come from Global, so the four amount boxes follow the order
            // denominacion1 to denominacion4.
            Lab_mon1.Text = Global.denominacion1;
            Lab_mon2.Text = Global.denominacion2;
            Lab_mon3.Text = Global.denominacion3;
            Lab_mon4.Text = Global.denominacion4;
        }



        private void Ingresos_Resize(object sender, EventArgs e)
        {
            Button1.BackColor = BackColor = Global.ColorSistema;
            // Centres the panel with integer division; for example, a form 847 wide and a panel
            // 571 wide give Left = 423 - 285 = 138.
            panel1.Left = (this.Width / 2) - (panel1.Width / 2);
            panel1.Top = (this.Height / 2) - (panel1.Height / 2);

            //Titulo
            Btn_Cerrar.Top = 0;
            Btn_Cerrar.Left = panel1.Width - Btn_Cerrar.Width;
            Lb_Titulo.Top = 0; Lb_Titulo.Left = 0;
            // The title bar label mirrors the form's Text, because the form has no system border
            // to show it.
            Lb_Titulo.Text = Text;
        }

        /// <summary>
        /// Runs on click and on Enter, since Button1 is the AcceptButton. Each failing check fixes
        /// or focuses one field and returns without saving, so the user presses again after each
        /// correction.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // This check is separate from the chain below: an empty main amount becomes "0" and
            // validation continues, so an entry with amount 0 can be saved.
            if (Monto_box.Text == "")
            {
                Monto_box.Text = "0"; Monto_box.Select();
            }

            // An empty extra amount is set to "0", but this stops the click. For example, if
            // Monto_box2 and Monto_box3 are both empty, it takes two more presses before the
            // concept is checked.
            if (Monto_box2.Text == "")
            {
                Monto_box2.Text = "0"; Monto_box2.Select();
            }
            else if (Monto_box3.Text == "")
            {
                Monto_box3.Text = "0"; Monto_box3.Select();
            }
            else if (Monto_box4.Text == "")
            {
                Monto_box4.Text = "0"; Monto_box4.Select();
            }
            else if (Concepto_box.Text == "")
            {
                Concepto_box.Select();
            }
            else
            {
                // Swaps troublesome characters before the whitelist test. For example, "Pago; R&D"
                // becomes "Pago, RyD" and passes.
                Concepto_box.Text = Concepto_box.Text.Replace("&", "y");
                Concepto_box.Text = Concepto_box.Text.Replace("'", "`");
                Concepto_box.Text = Concepto_box.Text.Replace(";", ",");
                Concepto_box.Text = Concepto_box.Text.Replace("\\", ",");
                // Anything outside letters, digits, the accented vowels, ñ/Ñ, hyphen, slash,
                // underscore, parentheses, space, period, comma and backtick is rejected, and the
                // text stays as modified above.
                if (Regex.IsMatch(Concepto_box.Text, @"[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
                {
                    MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN",
                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Concepto_box.Select();
                }
                else if (Nombre_box.Text == "")
                {
                    Nombre_box.Select();
                }
                else
                {
                    Nombre_box.Text = Nombre_box.Text.Replace("&", "y");
                    Nombre_box.Text = Nombre_box.Text.Replace("'", "`");
                    Nombre_box.Text = Nombre_box.Text.Replace(";", ",");
                    Nombre_box.Text = Nombre_box.Text.Replace("\\", ",");
                    if (Regex.IsMatch(Nombre_box.Text, @"[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
                    {
                        MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN",
                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Nombre_box.Select();
                    }
                    else if (!ChecCajaChica.Checked && !ChecContable.Checked)
                    {
                        MessageBox.Show("Seleccione un opción: ''Caja Chica o Registro Contable''", "ATENCIÓN",
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // tipo is sent to the server as field 7 of the payload: 0 for caja chica,
                        // 1 for contable.
                        int tipo = 0;
                        if (ChecCajaChica.Checked == true)
                        {
                            tipo = 0;
                        }
                        else
                        {
                            tipo = 1;
                        }

                        //OCURRE PARA REGISTROS CONTABLES
                        if (tipo == 1)
                        {
                            // Contable entries must use only the main currency. A positive extra
                            // amount is cleared and the click ends; the next press then hits the
                            // empty-field check and refills that box with "0".
                            if (double.Parse(Monto_box2.Text) > 0)
                            {
                                MessageBox.Show("El registro contable debe ser en moneda principal.", "ATENCIÓN",
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                Monto_box2.Text = ""; Monto_box2.Focus(); return;
                            }
                            if (double.Parse(Monto_box3.Text) > 0)
                            {
                                MessageBox.Show("El registro contable debe ser en moneda principal.", "ATENCIÓN",
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                Monto_box3.Text = ""; Monto_box3.Focus(); return;
                            }
                            if (double.Parse(Monto_box4.Text) > 0)
                            {
                                MessageBox.Show("El registro contable debe ser en moneda principal.", "ATENCIÓN",
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                Monto_box4.Text = ""; Monto_box4.Select(); return;
                            }
                        }


                        // With Autonúmero off, an empty voucher only moves focus there. With it
                        // on, the voucher is 12 digits: two each for day, month, two-digit year,
                        // hour, minute and second.
                        if (Auto_num.Checked == false)
                        {
                            if (Compr_box.Text == "")
                            {
                                Compr_box.Select(); return;
                            }
                        }
                        else
                        {
                            Compr_box.Text = DateTime.Now.ToString("dd") +
                                             DateTime.Now.ToString("MM") +
                                             DateTime.Now.ToString("yy") +
                                             DateTime.Now.ToString("HH") +
                                             DateTime.Now.ToString("mm") +
                                             DateTime.Now.ToString("ss");
                        }

                        //Reemplazar
                        Reemplazar(); ValidarInsertar();
                        // Uppercases and trims both texts and stores any unseen concept or name
                        // locally; this happens before the server is contacted. The request body
                        // that follows is "nu=" plus eleven fields joined by '▼' in this order:
                        // caja, user, concept, amount, name, voucher, tipo, amounts 2 to 4, and
                        // the untrimmed concept again.
                        Reemplazar(); ValidarInsertar();

                        //Definimos la ruta a la cual accederemos (incluyendo el archivo .php).
                        HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create("http://" + Global._host + "/norsaria/ingresar.php");

                        //Metodo por el que vamos a enviar el formulario.
                        httpWebRequest.Method = "POST";

                        //Creamos las variables y le asignamos los datos que queremos enviar.
                        byte[] bytes = Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼{2}▼{3}▼{4}▼{5}▼{6}▼{7}▼{8}▼{9}▼{10}",
                            new object[] {
                                                Global.NUM_caja, Global.USUARIO_SIST, Concepto_box.Text.Trim(), Monto_box.Text.Trim(), Nombre_box.Text.Trim(), Compr_box.Text.Trim(), tipo,
                                                Monto_box2.Text .Trim(), Monto_box3.Text .Trim(), Monto_box4.Text .Trim(),Concepto_box.Text}));

                        //Definimos el tipo de contenido que enviaremos. En este caso es un formulario, por lo tanto debemos especificar que es "x-www-form-urlencoded".
                        httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                        //Definimos el tamaño del contenido a enviar.
                        httpWebRequest.ContentLength = bytes.Length;

                        //Accedemos a la sección de envío de información de la web.
                        Stream requestStream = httpWebRequest.GetRequestStream();

                        //Escribimos el formulario en la sección de envío de datos de la web.
                        requestStream.Write(bytes, 0, bytes.Length);

                        //Cerramos la sección
                        requestStream.Close();

                        //Obtenemos la respuesta del sitio que recibió nuestros datos
                        WebResponse httpWebResponse = httpWebRequest.GetResponse();

                        //Leemos la respuesta
                        requestStream = httpWebResponse.GetResponseStream();
                        // Reads the whole reply into one string, then closes the reader, the
                        // stream and the response.
                        StreamReader streamReader = new StreamReader(requestStream);
                        string responseFromServer = streamReader.ReadToEnd();
                        streamReader.Close();
                        requestStream.Close();
                        httpWebResponse.Close();

                        //Recuperamos la respuesta en un array 
                        string[] responseFromServerArray = responseFromServer.Split('▲');

                        //Identificamos si hubo un error.
                        bool hayError = responseFromServer.ToUpper().Contains("ERROR");

                        // Any "error" in the reply, in any letter case, counts as failure. The raw
                        // reply is shown and the form stays open with its fields, although
                        // ValidarInsertar has already saved the concept and name locally.
                        if (hayError == true)
                        {
                            MessageBox.Show(responseFromServer);
                        }
                        else
                        {
                            // Disabling Registrar means neither further clicks nor Enter can post
                            // the same entry again while the notification and receipt steps run.
                            Button1.Enabled = false;
                            //WhatsApp
                            Principal principal = new Principal();
                            string titulo;
                            if (ChecCajaChica.Checked == true)
                                titulo = "*INGRESO DE DINERO* _(Caja chica)_.";
                            else
                                titulo = "*INGRESO DE DINERO* _(Contable)_.";
                            // Each amount is reparsed and formatted with "#,##0.##"; for example,
                            // 1234.5 becomes 1,234.5 under a culture that groups with commas, and
                            // 1000 becomes 1,000 with no decimals.
                            string datos = "*" + Global.SIMB_ + " " + double.Parse(Monto_box.Text).ToString("#,##0.##") + "*\n" +
                                "*" + Global.simboloMoneda2 + " " + double.Parse(Monto_box2.Text).ToString("#,##0.##") + "*\n" +
                                "*" + Global.simboloMoneda3 + " " + double.Parse(Monto_box3.Text).ToString("#,##0.##") + "*\n" +
                                "*" + Global.simboloMoneda4 + " " + double.Parse(Monto_box4.Text).ToString("#,##0.##") + "*";

                            principal.EnviarWhatsApp(Global.ID_WhatsApp, titulo + "\n" +
                                datos +
                                "\nEn concepto de " + Concepto_box.Text + ".\n" +
                                "*Recibido de* " + Nombre_box.Text + ".\n" +
                                "*Comprobante No.* " + Compr_box.Text + ".\n" +
                                "\n*_" + Global.Nom_EMPRESA + "_*\n" +
                                "Caja " + Global.NUM_caja + ": " + Global.USUARIO_SIST + "\n"
                                + Global.Tel_EMPRESA, Global.Tel_WhatsApp);
                            principal.Espera(1);

                            // Shows only the part of the reply before the first '▲', or the whole
                            // reply if it has none.
                            MessageBox.Show(responseFromServerArray[0]);

                            //IMPRIMIR EN PC
                            Global.monto = Monto_box.Text;
                            // These shared fields are filled before the receipt object is created
                            // and called, so the receipt call comes after them.
                            Global.monto2 = Monto_box2.Text;
                            Global.monto3 = Monto_box3.Text;
                            Global.monto4 = Monto_box4.Text;
                            Global.concepto = Concepto_box.Text;
                            Global.nombre = Nombre_box.Text;
                            Global.comprobante = Compr_box.Text;

                            pdf_mostrar_reciboI pdf = new pdf_mostrar_reciboI();
                            pdf.Mostrar_reciboI_pdf();

                            Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uppercases, trims and replaces straight apostrophes with ´, then places the caret at the
        /// end of each box. Apostrophes were already turned into backticks in Button1_Click, so the
        /// replace only matters if this runs without that step.
        /// </summary>
        private void Reemplazar()
        {
            Concepto_box.Text = Concepto_box.Text.ToUpper().Trim().Replace("'", "´");
            Nombre_box.Text = Nombre_box.Text.ToUpper().Trim().Replace("'", "´");
            Concepto_box.SelectionStart = Concepto_box.Text.Length + 1;
            Nombre_box.SelectionStart = Nombre_box.Text.Length + 1;
        }

        /// <summary>
        /// Inserts the concept and the name as separate rows, each with 'XX' in the other column,
        /// only when an exact match is not already present. Matches are compared after Reemplazar
        /// has uppercased the text.
        /// </summary>
        private void ValidarInsertar()
        {
            SQLiteDataReader consulta = null;
            String abreConsulta = "SELECT EN_CONCEPTO FROM CONCEPTO_OTROS WHERE EN_CONCEPTO=@concepto;";
            SQLiteCommand dataconsulta = new SQLiteCommand(abreConsulta, Global.conexion);
            dataconsulta.Parameters.AddWithValue("@concepto", Concepto_box.Text);
            consulta = dataconsulta.ExecuteReader();

            //Agregar a la tabla concepto
            if (consulta.HasRows != true)
            {
                // The reader is closed before the INSERT because it still holds the same
                // connection open; the later Close on an already closed reader is a no-op.
                consulta.Close();
                String editorInsert2 = "INSERT INTO CONCEPTO_OTROS (AFAVOR_DE,EN_CONCEPTO) VALUES ('XX', @concepto);";
                SQLiteCommand editorInsert2Command = new SQLiteCommand(editorInsert2, Global.conexion);
                editorInsert2Command.Parameters.AddWithValue("@concepto", Concepto_box.Text);
                editorInsert2Command.ExecuteNonQuery();
            }
            consulta.Close();

            SQLiteDataReader consulta2 = null;
            String abreConsulta_2 = "SELECT AFAVOR_DE FROM CONCEPTO_OTROS WHERE AFAVOR_DE=@nombre;";
            SQLiteCommand dataconsulta_2 = new SQLiteCommand(abreConsulta_2, Global.conexion);
            dataconsulta_2.Parameters.AddWithValue("@nombre", Nombre_box.Text);
            consulta2 = dataconsulta_2.ExecuteReader();

            //Agregar a la tabla nombre
            if (consulta2.HasRows != true)
            {
                consulta2.Close();
                String editorInsert_2 = "INSERT INTO CONCEPTO_OTROS(AFAVOR_DE,EN_CONCEPTO) VALUES (@nombre,'XX');";
                SQLiteCommand editorInsert2__1Command = new SQLiteCommand(editorInsert_2, Global.conexion);
                editorInsert2__1Command.Parameters.AddWithValue("@nombre", Nombre_box.Text);
                editorInsert2__1Command.ExecuteNonQuery();
            }
            consulta2.Close();
        }

        /// <summary>
        /// Resets the main amount, concept, name and voucher, but leaves the three extra amounts
        /// and the radio buttons as they are.
        /// </summary>
        private void Limpiar()
        {
            Monto_box.Text = ""; Concepto_box.Text = ""; Nombre_box.Text = ""; Compr_box.Text = "";
        }

        /// <summary>
        /// Any text that does not parse as a double under the current culture wipes the whole box.
        /// For example, typing "12a" or a lone "-" empties it, and the user starts over.
        /// </summary>
        private void Monto_box_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(Monto_box.Text);
            }
            catch
            {
                Monto_box.Text = "";
            }
        }

        private void Ingresos_Activated(object sender, EventArgs e)
        {
            this.Width = 20;
        }

        private void Btn_Cerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reached through the Escape key via CancelButton, since the button itself is placed off
        /// screen in Load.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same rule as Monto_box_TextChanged; Button1_Click later turns an empty box into "0".
        /// </summary>
        private void Monto_box2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(Monto_box2.Text);
            }
            catch
            {
                Monto_box2.Text = "";
            }
        }

        private void Monto_box3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(Monto_box3.Text);
            }
            catch
            {
                Monto_box3.Text = "";
            }
        }

        private void Monto_box4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(Monto_box4.Text);
            }
            catch
            {
                Monto_box4.Text = "";
            }
        }

        /// <summary>
        /// Releases the components container (the tooltip) along with the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer controls. The tab order runs from the amounts (0 to 3) to concept,
        /// name, the two radio buttons, voucher and finally Registrar (9). Enter is wired to
        /// Registrar and Escape to button2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ingresos));
            this.Auto_num = new System.Windows.Forms.CheckBox();
            this.Compr_box = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Nombre_box = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Concepto_box = new System.Windows.Forms.ComboBox();
            this.Monto_box = new System.Windows.Forms.TextBox();
            this.Button1 = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.ChecCajaChica = new System.Windows.Forms.RadioButton();
            this.ChecContable = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.Lab_mon4 = new System.Windows.Forms.Label();
            this.Monto_box4 = new System.Windows.Forms.TextBox();
            this.Lab_mon3 = new System.Windows.Forms.Label();
            this.Monto_box3 = new System.Windows.Forms.TextBox();
            this.Lab_mon2 = new System.Windows.Forms.Label();
            this.Monto_box2 = new System.Windows.Forms.TextBox();
            this.Lab_mon1 = new System.Windows.Forms.Label();
            this.Btn_Cerrar = new System.Windows.Forms.Button();
            this.Lb_Titulo = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Auto_num
            // 
            this.Auto_num.AutoSize = true;
            this.Auto_num.BackColor = System.Drawing.Color.White;
            this.Auto_num.Checked = true;
            this.Auto_num.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Auto_num.Location = new System.Drawing.Point(140, 223);
            this.Auto_num.Name = "Auto_num";
            this.Auto_num.Size = new System.Drawing.Size(111, 22);
            this.Auto_num.TabIndex = 62;
            this.Auto_num.Text = "&Autonúmero";
            this.Auto_num.UseVisualStyleBackColor = false;
            // 
            // Compr_box
            // 
            this.Compr_box.Location = new System.Drawing.Point(12, 219);
            this.Compr_box.Name = "Compr_box";
            this.Compr_box.Size = new System.Drawing.Size(122, 26);
            this.Compr_box.TabIndex = 8;
            this.Compr_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.Color.White;
            this.Label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Label4.Location = new System.Drawing.Point(8, 200);
            this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(104, 18);
            this.Label4.TabIndex = 60;
            this.Label4.Text = "Comprobante";
            // 
            // Nombre_box
            // 
            this.Nombre_box.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Nombre_box.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Nombre_box.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Nombre_box.FormattingEnabled = true;
            this.Nombre_box.Location = new System.Drawing.Point(12, 161);
            this.Nombre_box.Name = "Nombre_box";
            this.Nombre_box.Size = new System.Drawing.Size(546, 26);
            this.Nombre_box.Sorted = true;
            this.Nombre_box.TabIndex = 5;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.Color.White;
            this.Label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Label3.Location = new System.Drawing.Point(8, 142);
            this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(490, 18);
            this.Label3.TabIndex = 58;
            this.Label3.Text = "De parte de (Nombre y Apellido - RUC o CI)";
            // 
            // Concepto_box
            // 
            this.Concepto_box.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Concepto_box.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Concepto_box.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Concepto_box.FormattingEnabled = true;
            this.Concepto_box.Location = new System.Drawing.Point(12, 106);
            this.Concepto_box.Name = "Concepto_box";
            this.Concepto_box.Size = new System.Drawing.Size(546, 26);
            this.Concepto_box.Sorted = true;
            this.Concepto_box.TabIndex = 4;
            // 
            // Monto_box
            // 
            this.Monto_box.Location = new System.Drawing.Point(12, 51);
            this.Monto_box.Name = "Monto_box";
            this.Monto_box.Size = new System.Drawing.Size(122, 26);
            this.Monto_box.TabIndex = 0;
            this.Monto_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Monto_box.TextChanged += new System.EventHandler(this.Monto_box_TextChanged);
            // 
            // Button1
            // 
            this.Button1.AccessibleName = "";
            this.Button1.BackColor = System.Drawing.Color.FromArgb(43, 146, 230);
            this.Button1.FlatAppearance.BorderSize = 0;
            this.Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button1.ForeColor = System.Drawing.Color.White;
            this.Button1.Image = ((System.Drawing.Image)(resources.GetObject("Button1.Image")));
            this.Button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button1.Location = new System.Drawing.Point(433, 199);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(125, 46);
            this.Button1.TabIndex = 9;
            this.Button1.Text = "Registrar";
            this.Button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button1.UseVisualStyleBackColor = false;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.White;
            this.Label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Label1.Location = new System.Drawing.Point(9, 85);
            this.Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(400, 18);
            this.Label1.TabIndex = 52;
            this.Label1.Text = "En concepto de";
            // 
            // ChecCajaChica
            // 
            this.ChecCajaChica.AutoSize = true;
            this.ChecCajaChica.BackColor = System.Drawing.Color.White;
            this.ChecCajaChica.Location = new System.Drawing.Point(266, 193);
            this.ChecCajaChica.Name = "ChecCajaChica";
            this.ChecCajaChica.Size = new System.Drawing.Size(100, 22);
            this.ChecCajaChica.TabIndex = 6;
            this.ChecCajaChica.TabStop = true;
            this.ChecCajaChica.Text = "&Caja chica";
            this.toolTip1.SetToolTip(this.ChecCajaChica, "Cuando el registro es sólo para el control de la caja de turno.");
            this.ChecCajaChica.UseVisualStyleBackColor = false;
            // 
            // ChecContable
            // 
            this.ChecContable.AutoSize = true;
            this.ChecContable.BackColor = System.Drawing.Color.White;
            this.ChecContable.Location = new System.Drawing.Point(266, 223);
            this.ChecContable.Name = "ChecContable";
            this.ChecContable.Size = new System.Drawing.Size(152, 22);
            this.ChecContable.TabIndex = 7;
            this.ChecContable.TabStop = true;
            this.ChecContable.Text = "&Registro Contable";
            this.toolTip1.SetToolTip(this.ChecContable, "Cuando el registro es contable y deba aparcer en los reportes de ingreso general.");
            this.ChecContable.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.Lab_mon4);
            this.panel1.Controls.Add(this.Monto_box4);
            this.panel1.Controls.Add(this.Lab_mon3);
            this.panel1.Controls.Add(this.Monto_box3);
            this.panel1.Controls.Add(this.Lab_mon2);
            this.panel1.Controls.Add(this.Monto_box2);
            this.panel1.Controls.Add(this.Lab_mon1);
            this.panel1.Controls.Add(this.Btn_Cerrar);
            this.panel1.Controls.Add(this.Lb_Titulo);
            this.panel1.Controls.Add(this.Label1);
            this.panel1.Controls.Add(this.ChecContable);
            this.panel1.Controls.Add(this.Button1);
            this.panel1.Controls.Add(this.ChecCajaChica);
            this.panel1.Controls.Add(this.Monto_box);
            this.panel1.Controls.Add(this.Auto_num);
            this.panel1.Controls.Add(this.Concepto_box);
            this.panel1.Controls.Add(this.Compr_box);
            this.panel1.Controls.Add(this.Label3);
            this.panel1.Controls.Add(this.Label4);
            this.panel1.Controls.Add(this.Nombre_box);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(571, 259);
            this.panel1.TabIndex = 66;
            // 
            // Lab_mon4
            // 
            this.Lab_mon4.AutoEllipsis = true;
            this.Lab_mon4.BackColor = System.Drawing.Color.White;
            this.Lab_mon4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Lab_mon4.Location = new System.Drawing.Point(432, 32);
            this.Lab_mon4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lab_mon4.Name = "Lab_mon4";
            this.Lab_mon4.Size = new System.Drawing.Size(126, 18);
            this.Lab_mon4.TabIndex = 197;
            this.Lab_mon4.Text = "Monto";
            // 
            // Monto_box4
            // 
            this.Monto_box4.Location = new System.Drawing.Point(436, 51);
            this.Monto_box4.Name = "Monto_box4";
            this.Monto_box4.Size = new System.Drawing.Size(122, 26);
            this.Monto_box4.TabIndex = 3;
            this.Monto_box4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Monto_box4.TextChanged += new System.EventHandler(this.Monto_box4_TextChanged);
            // 
            // Lab_mon3
            // 
            this.Lab_mon3.AutoEllipsis = true;
            this.Lab_mon3.BackColor = System.Drawing.Color.White;
            this.Lab_mon3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Lab_mon3.Location = new System.Drawing.Point(292, 32);
            this.Lab_mon3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lab_mon3.Name = "Lab_mon3";
            this.Lab_mon3.Size = new System.Drawing.Size(124, 18);
            this.Lab_mon3.TabIndex = 195;
            this.Lab_mon3.Text = "Monto";
            // 
            // Monto_box3
            // 
            this.Monto_box3.Location = new System.Drawing.Point(296, 51);
            this.Monto_box3.Name = "Monto_box3";
            this.Monto_box3.Size = new System.Drawing.Size(122, 26);
            this.Monto_box3.TabIndex = 2;
            this.Monto_box3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Monto_box3.TextChanged += new System.EventHandler(this.Monto_box3_TextChanged);
            // 
            // Lab_mon2
            // 
            this.Lab_mon2.AutoEllipsis = true;
            this.Lab_mon2.BackColor = System.Drawing.Color.White;
            this.Lab_mon2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Lab_mon2.Location = new System.Drawing.Point(150, 32);
            this.Lab_mon2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lab_mon2.Name = "Lab_mon2";
            this.Lab_mon2.Size = new System.Drawing.Size(125, 18);
            this.Lab_mon2.TabIndex = 193;
            this.Lab_mon2.Text = "Monto";
            // 
            // Monto_box2
            // 
            this.Monto_box2.Location = new System.Drawing.Point(154, 51);
            this.Monto_box2.Name = "Monto_box2";
            this.Monto_box2.Size = new System.Drawing.Size(122, 26);
            this.Monto_box2.TabIndex = 1;
            this.Monto_box2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Monto_box2.TextChanged += new System.EventHandler(this.Monto_box2_TextChanged);
            // 
            // Lab_mon1
            // 
            this.Lab_mon1.AutoEllipsis = true;
            this.Lab_mon1.BackColor = System.Drawing.Color.White;
            this.Lab_mon1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Lab_mon1.Location = new System.Drawing.Point(8, 32);
            this.Lab_mon1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lab_mon1.Name = "Lab_mon1";
            this.Lab_mon1.Size = new System.Drawing.Size(126, 18);
            this.Lab_mon1.TabIndex = 191;
            this.Lab_mon1.Text = "Monto";
            // 
            // Btn_Cerrar
            // 
            this.Btn_Cerrar.BackColor = System.Drawing.Color.Gray;
            this.Btn_Cerrar.FlatAppearance.BorderSize = 0;
            this.Btn_Cerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cerrar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Cerrar.ForeColor = System.Drawing.Color.Red;
            this.Btn_Cerrar.Location = new System.Drawing.Point(533, 3);
            this.Btn_Cerrar.Name = "Btn_Cerrar";
            this.Btn_Cerrar.Size = new System.Drawing.Size(25, 23);
            this.Btn_Cerrar.TabIndex = 183;
            this.Btn_Cerrar.Text = "X";
            this.Btn_Cerrar.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Btn_Cerrar.UseVisualStyleBackColor = false;
            this.Btn_Cerrar.Click += new System.EventHandler(this.Btn_Cerrar_Click);
            // 
            // Lb_Titulo
            // 
            this.Lb_Titulo.BackColor = System.Drawing.Color.Gray;
            this.Lb_Titulo.ForeColor = System.Drawing.Color.White;
            this.Lb_Titulo.Location = new System.Drawing.Point(-68, -3);
            this.Lb_Titulo.Name = "Lb_Titulo";
            this.Lb_Titulo.Size = new System.Drawing.Size(674, 23);
            this.Lb_Titulo.TabIndex = 184;
            this.Lb_Titulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(12, 421);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(76, 40);
            this.button2.TabIndex = 67;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Ingresos
            // 
            this.AcceptButton = this.Button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(847, 588);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Ingresos";
            this.Text = "Ingresos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.Ingresos_Activated);
            this.Load += new System.EventHandler(this.Ingresos_Load);
            this.Resize += new System.EventHandler(this.Ingresos_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
