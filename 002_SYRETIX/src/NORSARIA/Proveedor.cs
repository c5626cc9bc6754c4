/*
 * A Windows Forms dialog that registers, edits and deletes suppliers by name and RUC through POST
 * requests to PHP scripts on Global._host. Each request body is "nu=" followed by fields that each
 * end in '▼'. On load, the combo is filled with "name|RUC|id" items from a listing script. Picking
 * an item puts the RUC in Txt_RUC, whose change starts timer1, and the tick then cuts the combo
 * text down to the name and stores the id in label_id and id_prov. Modificar and Eliminar only
 * send requests while label_id differs from "0". On close, the name and RUC are handed to an open
 * Productos form.
 */
using SYRETIX;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace NORSARIA
{
	public class Proveedor : Form
	{
        /// <summary>
        /// Static, so the parsed id is shared by every Proveedor instance; it is written alongside
        /// label_id, but the buttons read label_id's text instead.
        /// </summary>
        private static int id_prov;
        internal Label Label14;
        internal Label label1;
        private Button Btn_registrar;
        private Button Btn_Modificar;
        private Button Btn_Eliminar;
        private Timer timer1;
        public ComboBox Com_proveedor;
        public TextBox Txt_RUC;
        public Label label_id;
        private IContainer components = null;
        public Proveedor()
        {
            InitializeComponent();
        }

        private void Cargar_Prov()
		{
			string nombre = Com_proveedor.Text;
			Cursor = Cursors.WaitCursor;
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/listar_prov.php");
			httpWebRequest.Method = "POST";
			// The filter is the current combo text followed by the '▼' terminator, so an empty
			// combo sends the terminator alone.
			byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼", nombre)));//pone consulta a la url
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			httpWebRequest.ContentLength = bytes.Length;
			Stream requestStream = httpWebRequest.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			WebResponse response = httpWebRequest.GetResponse();
			requestStream = response.GetResponseStream();
			StreamReader streamReader = new StreamReader(requestStream);
			string respuesta = streamReader.ReadToEnd();
			streamReader.Close();
			requestStream.Close();
			response.Close();
			string[] cadenaTabla = respuesta.Split(new char[]
			{
				'▲'
			});
			Cursor = Cursors.Default;
			// A response containing "<br" in any letter case is shown as it is instead of being
			// parsed.
			if (respuesta.ToUpper().Contains("<BR"))
			{
				MessageBox.Show(respuesta);
			}
			else if (respuesta != "")
				{
					// Rows are split on '↔' and fields on '▲', so the row "X▲20100000001▲7"
					// becomes the item "X|20100000001|7"; rows with an empty first field, such as
					// an empty trailing row, are skipped.
					string[] filas = respuesta.Split(new char[]
					{
				'↔'
					});
					foreach (string fila in filas)
					{
						string[] campos = fila.Split(new char[]
						{
					'▲'
						});
						if (campos[0] != "")
						{
							// Because the combo is Sorted, items are ordered by this whole string,
							// which starts with the name.
							Com_proveedor.Items.Add(campos[0].Trim() + "|" + campos[1].Trim() + "|" + campos[2].Trim());
						}
					}
				}
		}

        /// <summary>
        /// Only the RUC is filled here; the id and the name-only text are set later by timer1_Tick,
        /// which is started by the TextChanged that this assignment raises. Empty text resets the
        /// id to 0 and label_id to "0".
        /// </summary>
        private void Com_proveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Com_proveedor.Text == "")
            {
                Txt_RUC.Text = "";
                id_prov = 0;
                label_id.Text = "0";
            }
            else
            {
                if (Com_proveedor.Text.Length > 0)
                {
                    if (Com_proveedor.Text.Contains("|"))
                    {
                        string[] t = Com_proveedor.Text.Split(new char[] { '|' });
                        try
                        {
                            Txt_RUC.Text = t[1].Trim();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        private void Proveedor_Load(object sender, EventArgs e)
        {
            Cargar_Prov();
        }

        /// <summary>
        /// Typing in the RUC box also starts the timer; if the combo text holds no '|', the tick
        /// then only stops the timer and selects the combo text.
        /// </summary>
        private void Txt_RUC_TextChanged(object sender, EventArgs e)
        {
            timer1.Start();
        }

        /// <summary>
        /// No Interval is set, so this fires at the 100 ms default after a start and runs once.
        /// Tracing "X|20100000001|7": the combo becomes "X", id_prov 7 and label_id "7". If the
        /// third field is missing or not a number, the catch leaves label_id unchanged, although
        /// the combo text may already be cut to the name.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Com_proveedor.Text == "")
            {
                // Clearing a non-empty Txt_RUC raises TextChanged, which restarts the timer; the
                // Stop just below is what leaves it stopped.
                Txt_RUC.Text = "";
                id_prov = 0;
                label_id.Text = "0";
                timer1.Stop();
            }
            else
            {
                if (Com_proveedor.Text.Length > 0)
                {
                    if (Com_proveedor.Text.Contains("|"))
                    {
                        string[] t = Com_proveedor.Text.Split(new char[] { '|' });
                        try
                        {
                            Com_proveedor.Text = t[0].Trim();
                            id_prov = int.Parse(t[2].Trim());
                            label_id.Text = t[2].Trim();
                        }
                        catch
                        {
                        }
                    }
                }
                timer1.Stop();
                timer1.Enabled = false;
                Com_proveedor.SelectAll();
            }
        }
        /// <summary>
        /// Sends the name and RUC to the register script; any response without "WARNING" closes the
        /// form, which in turn runs Proveedor_FormClosed.
        /// </summary>
        private void Btn_registrar_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/proveedor_registrar.php");
            httpWebRequest.Method = "POST";
            byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼{1}▼", Com_proveedor.Text, Txt_RUC.Text)));
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            httpWebRequest.ContentLength = bytes.Length;
            Stream requestStream = httpWebRequest.GetRequestStream();
            requestStream.Write(bytes, 0, bytes.Length);
            requestStream.Close();
            WebResponse response = httpWebRequest.GetResponse();
            requestStream = response.GetResponseStream();
            StreamReader streamReader = new StreamReader(requestStream);
            string respuesta = streamReader.ReadToEnd();
            streamReader.Close();
            requestStream.Close();
            response.Close();
            string[] cadenaTabla = respuesta.Split(new char[]
            {
                '▲'
            });
            Cursor = Cursors.Default;
            // The response is shown once here and, when it contains "WARNING" in any case, a
            // second time below, in which case the form stays open.
            MessageBox.Show(respuesta);
            if (respuesta.ToUpper().Contains("WARNING"))
            {
                MessageBox.Show(respuesta);
            }
            else
                Close();
            
        }

        private void Btn_Modificar_Click(object sender, EventArgs e)
        {
            // "0" is label_id's initial text and its reset value for an empty combo, so this
            // blocks an edit until a listed supplier has been picked.
            if (label_id.Text == "0")
            {
                _ = MessageBox.Show("Este Proveedor no existe en el registro. Si desea agregar, presione el botón ''Registrar''.");
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/proveedor_editar.php");
                httpWebRequest.Method = "POST";
                // Field order is id, name, RUC; the name is whatever the combo shows, which
                // timer1_Tick normally trims to the bare name.
                byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼{1}▼{2}▼", label_id.Text, Com_proveedor.Text, Txt_RUC.Text)));
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.ContentLength = bytes.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
                WebResponse response = httpWebRequest.GetResponse();
                requestStream = response.GetResponseStream();
                StreamReader streamReader = new StreamReader(requestStream);
                string respuesta = streamReader.ReadToEnd();
                streamReader.Close();
                requestStream.Close();
                response.Close();
                string[] cadenaTabla = respuesta.Split(new char[]
                {
                '▲'
                });
                Cursor = Cursors.Default;
                MessageBox.Show(respuesta);
                if (respuesta.ToUpper().Contains("WARNING"))
                {
                    MessageBox.Show(respuesta);
                }
                else
                    Close();
            }
           
        }

        private void Btn_Eliminar_Click(object sender, EventArgs e)
        {

            if (label_id.Text == "0")
            {
                _ = MessageBox.Show("Este Proveedor no existe en el registro. Si desea agregar, presione el botón ''Registrar''.");
            }
            else
            {
                DialogResult dialogResult = MessageBox.Show("¿Confirma que realmente desea eliminar?", "¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any result other than No goes ahead, which with YesNo buttons means Yes.
                if (dialogResult != DialogResult.No)
                {
                    Cursor = Cursors.WaitCursor;
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/proveedor_eliminar.php");
                    httpWebRequest.Method = "POST";
                    // Sends label_id, the id the guard above checked and Modificar sends.
                    byte[] bytes = Encoding.UTF8.GetBytes(string.Format("nu={0}▼", label_id.Text));
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                    httpWebRequest.ContentLength = bytes.Length;
                    Stream requestStream = httpWebRequest.GetRequestStream();
                    requestStream.Write(bytes, 0, bytes.Length);
                    requestStream.Close();
                    WebResponse response = httpWebRequest.GetResponse();
                    requestStream = response.GetResponseStream();
                    StreamReader streamReader = new StreamReader(requestStream);
                    string respuesta = streamReader.ReadToEnd();
                    streamReader.Close();
                    requestStream.Close();
                    response.Close();
                    string[] cadenaTabla = respuesta.Split(new char[]
                    {
					'▲'
                    });
                    Cursor = Cursors.Default;
                    if (respuesta.ToUpper().Contains("WARNING"))
                    {
                        MessageBox.Show(respuesta);
                    }
                    else
                    {
                        // The name and RUC are read before Close, so the message shows the
                        // supplier that was sent for deletion.
                        MessageBox.Show(Com_proveedor.Text + ", RUC: " + Txt_RUC.Text + " " + respuesta);
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// When the window closes, the trimmed name and RUC are written into ComboBox5 and Txt_RUC
        /// of the open Productos, but only if its panel_Compras is visible.
        /// </summary>
        private void Proveedor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The lookup is by form Name; the as cast yields null when no such form is open or it
            // is of another type, and the null check covers both cases. This handler runs on every
            // close, including those that follow a successful Registrar, Modificar or Eliminar.
            var productos = Application.OpenForms["Productos"] as Productos;
            bool visible = productos != null && productos.panel_Compras.Visible;
            if (visible)
            {
                productos.ComboBox5.Text = Com_proveedor.Text.Trim();
                productos.Txt_RUC.Text = Txt_RUC.Text.Trim();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: label_id starts at "0", the value the Modificar and Eliminar guards
        /// check, and the combo autocompletes by appending text from its own items.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Com_proveedor = new ComboBox();
            Label14 = new Label();
            label1 = new Label();
            Btn_registrar = new Button();
            Btn_Modificar = new Button();
            Btn_Eliminar = new Button();
            Txt_RUC = new TextBox();
            timer1 = new Timer(components);
            label_id = new Label();
            SuspendLayout();
            // 
            // Com_proveedor
            // 
            Com_proveedor.AutoCompleteMode = AutoCompleteMode.Append;
            Com_proveedor.AutoCompleteSource = AutoCompleteSource.ListItems;
            Com_proveedor.FormattingEnabled = true;
            Com_proveedor.ItemHeight = 20;
            Com_proveedor.Location = new Point(13, 42);
            Com_proveedor.Name = "Com_proveedor";
            Com_proveedor.Size = new Size(571, 28);
            Com_proveedor.Sorted = true;
            Com_proveedor.TabIndex = 165;
            Com_proveedor.SelectedIndexChanged += new EventHandler(Com_proveedor_SelectedIndexChanged);
            // 
            // Label14
            // 
            Label14.BackColor = Color.Transparent;
            Label14.ForeColor = Color.FromArgb(64, 64, 64);
            Label14.Location = new Point(13, 21);
            Label14.Margin = new Padding(4, 0, 4, 0);
            Label14.Name = "Label14";
            Label14.Size = new Size(192, 18);
            Label14.TabIndex = 166;
            Label14.Text = "Razón Social";
            // 
            // label1
            // 
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.FromArgb(64, 64, 64);
            label1.Location = new Point(13, 75);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(192, 18);
            label1.TabIndex = 168;
            label1.Text = "RUC";
            // 
            // Btn_registrar
            // 
            Btn_registrar.BackColor = Color.LightSteelBlue;
            Btn_registrar.Location = new Point(17, 140);
            Btn_registrar.Name = "Btn_registrar";
            Btn_registrar.Size = new Size(126, 28);
            Btn_registrar.TabIndex = 169;
            Btn_registrar.Text = "Registrar";
            Btn_registrar.UseVisualStyleBackColor = false;
            Btn_registrar.Click += new EventHandler(Btn_registrar_Click);
            // 
            // Btn_Modificar
            // 
            Btn_Modificar.BackColor = Color.PaleTurquoise;
            Btn_Modificar.Location = new Point(241, 140);
            Btn_Modificar.Name = "Btn_Modificar";
            Btn_Modificar.Size = new Size(126, 28);
            Btn_Modificar.TabIndex = 170;
            Btn_Modificar.Text = "Modificar";
            Btn_Modificar.UseVisualStyleBackColor = false;
            Btn_Modificar.Click += new EventHandler(Btn_Modificar_Click);
            // 
            // Btn_Eliminar
            // 
            Btn_Eliminar.BackColor = Color.IndianRed;
            Btn_Eliminar.Location = new Point(458, 140);
            Btn_Eliminar.Name = "Btn_Eliminar";
            Btn_Eliminar.Size = new Size(126, 28);
            Btn_Eliminar.TabIndex = 171;
            Btn_Eliminar.Text = "Eliminar";
            Btn_Eliminar.UseVisualStyleBackColor = false;
            Btn_Eliminar.Click += new EventHandler(Btn_Eliminar_Click);
            // 
            // Txt_RUC
            // 
            Txt_RUC.Location = new Point(13, 96);
            Txt_RUC.Name = "Txt_RUC";
            Txt_RUC.Size = new Size(210, 26);
            Txt_RUC.TabIndex = 172;
            Txt_RUC.TextChanged += new EventHandler(Txt_RUC_TextChanged);
            // 
            // timer1
            // 
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // label_id
            // 
            label_id.AutoSize = true;
            label_id.ForeColor = Color.DimGray;
            label_id.Location = new Point(13, 1);
            label_id.Name = "label_id";
            label_id.Size = new Size(16, 20);
            label_id.TabIndex = 173;
            label_id.Text = "0";
            // 
            // Proveedor
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(608, 181);
            Controls.Add(label_id);
            Controls.Add(Txt_RUC);
            Controls.Add(Btn_Eliminar);
            Controls.Add(Btn_Modificar);
            Controls.Add(Btn_registrar);
            Controls.Add(label1);
            Controls.Add(Com_proveedor);
            Controls.Add(Label14);
            Font = new Font("Arial Narrow", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4, 5, 4, 5);
            Name = "Proveedor";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Proveedores";
            FormClosed += new FormClosedEventHandler(Proveedor_FormClosed);
            Load += new EventHandler(Proveedor_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
