using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace SYRETIX
{
    public partial class Productos : Form
    {
        /// <summary>
        /// Designer layout; control names are bound to handlers, so renaming breaks event wiring.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Productos));
            this.button5 = new Button();
            this.No_Buscar = new CheckBox();
            this.label16 = new Label();
            this.DataG1 = new DataGridView();
            this.ID = new DataGridViewButtonColumn();
            this.CODIGO = new DataGridViewTextBoxColumn();
            this.Descripción = new DataGridViewTextBoxColumn();
            this.COD_TEMP = new Label();
            this.DataG2 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.toolTip1 = new ToolTip(components);
            this.Lb_Cerrar_Transf = new Label();
            this.Btn_Tranasf = new Button();
            this.Apartir3 = new TextBox();
            this.Apartir2 = new TextBox();
            this.Btn_Tr = new Button();
            this.Conf = new Button();
            this.Rec3 = new TextBox();
            this.Precio3 = new TextBox();
            this.Rec2 = new TextBox();
            this.Precio2 = new TextBox();
            this.textRec1 = new TextBox();
            this.txtVenta1 = new TextBox();
            this.chec_Compras = new CheckBox();
            this.chec_ElimComp = new CheckBox();
            this.chec_ModComp = new CheckBox();
            this.btn_Lista_precio = new Button();
            this.Btn_compras = new Button();
            this.button6 = new Button();
            this.mensaje_lab = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.button7 = new Button();
            this.ID_Label = new Label();
            this.pa_Transfer = new Panel();
            this.Txt_cant_Transf = new TextBox();
            this.label23 = new Label();
            this.Txt_Etabl = new TextBox();
            this.label24 = new Label();
            this.panel1 = new Panel();
            this.label28 = new Label();
            this.ComboBox5 = new TextBox();
            this.panel_Compras = new Panel();
            this.Btn_EminaComp = new Button();
            this.label27 = new Label();
            this.label26 = new Label();
            this.Txt_FactNum = new TextBox();
            this.label6 = new Label();
            this.Txt_timbrado = new TextBox();
            this.Txt_RUC = new TextBox();
            this.Btn_Cerrar = new Button();
            this.Lb_Titulo = new Label();
            this.Vence = new DateTimePicker();
            this.label25 = new Label();
            this.label22 = new Label();
            this.label18 = new Label();
            this.Ruta_img = new TextBox();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label19 = new Label();
            this.label17 = new Label();
            this.pictureBox1 = new PictureBox();
            this.PDC1 = new CheckBox();
            this.textBox9 = new TextBox();
            this.label15 = new Label();
            this.Button4 = new Button();
            this.Button3 = new Button();
            this.Button2 = new Button();
            this.Button1 = new Button();
            this.Label14 = new Label();
            this.Label13 = new Label();
            this.TextBox7 = new TextBox();
            this.Label12 = new Label();
            this.Label11 = new Label();
            this.TextBox5 = new TextBox();
            this.Label10 = new Label();
            this.txtPrecioComp = new TextBox();
            this.Label9 = new Label();
            this.TextBox3 = new TextBox();
            this.Label8 = new Label();
            this.TextBox2 = new TextBox();
            this.Label7 = new Label();
            this.ComboBox3 = new ComboBox();
            this.Label4 = new Label();
            this.ComboBox4 = new ComboBox();
            this.Label5 = new Label();
            this.ComboBox2 = new ComboBox();
            this.Label3 = new Label();
            this.ComboBox1 = new ComboBox();
            this.Label2 = new Label();
            this.RadioButton2 = new RadioButton();
            this.RadioButton1 = new RadioButton();
            this.TextBox1 = new TextBox();
            this.Label1 = new Label();
            ((ISupportInitialize)(this.DataG1)).BeginInit();
            ((ISupportInitialize)(this.DataG2)).BeginInit();
            this.pa_Transfer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_Compras.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button5
            // 
            this.button5.DialogResult = DialogResult.Cancel;
            this.button5.Location = new Point(1046, 31);
            this.button5.Name = "button5";
            this.button5.Size = new Size(55, 49);
            this.button5.TabIndex = 90;
            this.button5.Text = "ESC";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // No_Buscar
            // 
            this.No_Buscar.AutoSize = true;
            this.No_Buscar.Location = new Point(1008, 349);
            this.No_Buscar.Name = "No_Buscar";
            this.No_Buscar.Size = new Size(105, 22);
            this.No_Buscar.TabIndex = 91;
            this.No_Buscar.Text = "No_Buscar";
            this.No_Buscar.UseVisualStyleBackColor = true;
            this.No_Buscar.CheckedChanged += new EventHandler(this.No_Buscar_CheckedChanged);
            // 
            // label16
            // 
            this.label16.BackColor = Color.White;
            this.label16.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = Color.Green;
            this.label16.Location = new Point(343, 422);
            this.label16.Name = "label16";
            this.label16.Size = new Size(99, 52);
            this.label16.TabIndex = 92;
            this.label16.Text = "Margen";
            // 
            // DataG1
            // 
            this.DataG1.AllowUserToAddRows = false;
            this.DataG1.AllowUserToDeleteRows = false;
            this.DataG1.AllowUserToResizeColumns = false;
            this.DataG1.AllowUserToResizeRows = false;
            this.DataG1.BorderStyle = BorderStyle.None;
            this.DataG1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.ActiveCaption;
            dataGridViewCellStyle1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.DataG1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataG1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataG1.ColumnHeadersVisible = false;
            this.DataG1.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.CODIGO,
            this.Descripción});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.ScrollBar;
            dataGridViewCellStyle2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.DataG1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataG1.GridColor = Color.White;
            this.DataG1.Location = new Point(51, 422);
            this.DataG1.Margin = new Padding(4, 3, 4, 3);
            this.DataG1.Name = "DataG1";
            this.DataG1.RowHeadersVisible = false;
            this.DataG1.Size = new Size(457, 130);
            this.DataG1.TabIndex = 93;
            this.DataG1.Visible = false;
            this.DataG1.CellContentClick += new DataGridViewCellEventHandler(this.DataG1_CellContentClick);
            this.DataG1.Click += new EventHandler(this.DataG1_Click);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Resizable = DataGridViewTriState.True;
            this.ID.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ID.Visible = false;
            this.ID.Width = 5;
            // 
            // CODIGO
            // 
            this.CODIGO.HeaderText = "Código";
            this.CODIGO.Name = "CODIGO";
            this.CODIGO.Width = 140;
            // 
            // Descripción
            // 
            this.Descripción.HeaderText = "Nombre";
            this.Descripción.Name = "Descripción";
            this.Descripción.Resizable = DataGridViewTriState.True;
            this.Descripción.Width = 440;
            // 
            // COD_TEMP
            // 
            this.COD_TEMP.AutoSize = true;
            this.COD_TEMP.Location = new Point(1025, 385);
            this.COD_TEMP.Name = "COD_TEMP";
            this.COD_TEMP.Size = new Size(97, 18);
            this.COD_TEMP.TabIndex = 95;
            this.COD_TEMP.Text = "COD_TEMP";
            // 
            // DataG2
            // 
            this.DataG2.AllowUserToAddRows = false;
            this.DataG2.AllowUserToDeleteRows = false;
            this.DataG2.AllowUserToResizeRows = false;
            this.DataG2.BorderStyle = BorderStyle.None;
            this.DataG2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.ActiveCaption;
            dataGridViewCellStyle3.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.DataG2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataG2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataG2.ColumnHeadersVisible = false;
            this.DataG2.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1});
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.ScrollBar;
            dataGridViewCellStyle4.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.DataG2.DefaultCellStyle = dataGridViewCellStyle4;
            this.DataG2.GridColor = Color.White;
            this.DataG2.Location = new Point(218, 402);
            this.DataG2.Margin = new Padding(4, 3, 4, 3);
            this.DataG2.Name = "DataG2";
            this.DataG2.RowHeadersVisible = false;
            this.DataG2.Size = new Size(201, 125);
            this.DataG2.TabIndex = 96;
            this.DataG2.Visible = false;
            this.DataG2.CellContentClick += new DataGridViewCellEventHandler(this.DataG2_CellContentClick);
            this.DataG2.Click += (s, e) => this.AccionDataG2();
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // Lb_Cerrar_Transf
            // 
            this.Lb_Cerrar_Transf.BackColor = SystemColors.ActiveCaption;
            this.Lb_Cerrar_Transf.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Lb_Cerrar_Transf.ForeColor = Color.Black;
            this.Lb_Cerrar_Transf.Location = new Point(-1, 0);
            this.Lb_Cerrar_Transf.Name = "Lb_Cerrar_Transf";
            this.Lb_Cerrar_Transf.Size = new Size(139, 18);
            this.Lb_Cerrar_Transf.TabIndex = 80;
            this.Lb_Cerrar_Transf.Text = "Transferir a...     X";
            this.Lb_Cerrar_Transf.Click += new EventHandler(this.Lb_Cerrar_Transf_Click);
            this.toolTip1.SetToolTip(this.Lb_Cerrar_Transf, "Cerrar");
            // 
            // Btn_Tranasf
            // 
            this.Btn_Tranasf.BackColor = SystemColors.ActiveCaption;
            this.Btn_Tranasf.FlatAppearance.BorderSize = 0;
            this.Btn_Tranasf.FlatStyle = FlatStyle.Flat;
            this.Btn_Tranasf.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Tranasf.ForeColor = Color.Black;
            this.Btn_Tranasf.Location = new Point(9, 134);
            this.Btn_Tranasf.Name = "Btn_Tranasf";
            this.Btn_Tranasf.Size = new Size(117, 26);
            this.Btn_Tranasf.TabIndex = 103;
            this.Btn_Tranasf.Text = "Transferir";
            this.Btn_Tranasf.UseVisualStyleBackColor = false;
            this.Btn_Tranasf.Click += new EventHandler(this.Btn_Tranasf_Click);
            this.toolTip1.SetToolTip(this.Btn_Tranasf, "Tranfiere al establecimiento indicado.");
            // 
            // Apartir3
            // 
            this.Apartir3.BackColor = Color.FromArgb(192, 255, 192);
            this.Apartir3.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Apartir3.Location = new Point(444, 261);
            this.Apartir3.Name = "Apartir3";
            this.Apartir3.Size = new Size(48, 26);
            this.Apartir3.TabIndex = 147;
            this.Apartir3.TextAlign = HorizontalAlignment.Center;
            this.Apartir3.TextChanged += new EventHandler(this.Apartir3_TextChanged);
            this.toolTip1.SetToolTip(this.Apartir3, @"Precio de Venta 3 aplica a partir de la cantidad que se venda");
            // 
            // Apartir2
            // 
            this.Apartir2.BackColor = Color.FromArgb(192, 192, 255);
            this.Apartir2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Apartir2.Location = new Point(289, 261);
            this.Apartir2.Name = "Apartir2";
            this.Apartir2.Size = new Size(48, 26);
            this.Apartir2.TabIndex = 140;
            this.Apartir2.TextAlign = HorizontalAlignment.Center;
            this.Apartir2.TextChanged += new EventHandler(this.Apartir2_TextChanged);
            this.toolTip1.SetToolTip(this.Apartir2, @"Precio de Venta 2 aplica a partir de la cantidad que se venda");
            // 
            // Btn_Tr
            // 
            this.Btn_Tr.BackColor = SystemColors.ActiveCaption;
            this.Btn_Tr.FlatAppearance.BorderSize = 0;
            this.Btn_Tr.FlatStyle = FlatStyle.Flat;
            this.Btn_Tr.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Tr.ForeColor = Color.Black;
            this.Btn_Tr.Location = new Point(536, 56);
            this.Btn_Tr.Name = "Btn_Tr";
            this.Btn_Tr.Size = new Size(96, 21);
            this.Btn_Tr.TabIndex = 177;
            this.Btn_Tr.Text = "Transferir";
            this.Btn_Tr.UseVisualStyleBackColor = false;
            this.Btn_Tr.Click += new EventHandler(this.Btn_Tr_Click_1);
            this.toolTip1.SetToolTip(this.Btn_Tr, "Trnsfiere Stock a un establecimiento");
            // 
            // Conf
            // 
            this.Conf.AutoEllipsis = true;
            this.Conf.DialogResult = DialogResult.Ignore;
            this.Conf.FlatAppearance.BorderSize = 0;
            this.Conf.FlatStyle = FlatStyle.Flat;
            this.Conf.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Conf.Location = new Point(36, 374);
            this.Conf.Name = "Conf";
            this.Conf.Size = new Size(61, 22);
            this.Conf.TabIndex = 168;
            this.Conf.Text = "Ruta de imagenes";
            this.Conf.UseVisualStyleBackColor = true;
            this.Conf.Click += new EventHandler(this.Conf_Click_1);
            this.toolTip1.SetToolTip(this.Conf, "Muestra la ruta o dirección del directorio de las imágenes de los productos.");
            // 
            // Rec3
            // 
            this.Rec3.BackColor = Color.FromArgb(192, 255, 192);
            this.Rec3.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Rec3.Location = new Point(346, 234);
            this.Rec3.Name = "Rec3";
            this.Rec3.Size = new Size(56, 26);
            this.Rec3.TabIndex = 143;
            this.Rec3.TextAlign = HorizontalAlignment.Center;
            this.Rec3.TextChanged += new EventHandler(this.Rec3_TextChanged_1);
            this.Rec3.KeyPress += new KeyPressEventHandler(this.Rec3_KeyPress);
            this.Rec3.Leave += new EventHandler(this.Rec3_Leave_1);
            this.toolTip1.SetToolTip(this.Rec3, "Recargo en %");
            // 
            // Precio3
            // 
            this.Precio3.BackColor = Color.FromArgb(192, 255, 192);
            this.Precio3.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Precio3.Location = new Point(403, 234);
            this.Precio3.Name = "Precio3";
            this.Precio3.Size = new Size(89, 26);
            this.Precio3.TabIndex = 144;
            this.Precio3.TextAlign = HorizontalAlignment.Center;
            this.Precio3.TextChanged += new EventHandler(this.Precio3_TextChanged_1);
            this.Precio3.Leave += new EventHandler(this.Precio3_Leave_1);
            this.toolTip1.SetToolTip(this.Precio3, "Precio de Venta 3");
            // 
            // Rec2
            // 
            this.Rec2.BackColor = Color.FromArgb(192, 192, 255);
            this.Rec2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Rec2.Location = new Point(191, 234);
            this.Rec2.Name = "Rec2";
            this.Rec2.Size = new Size(56, 26);
            this.Rec2.TabIndex = 138;
            this.Rec2.TextAlign = HorizontalAlignment.Center;
            this.Rec2.TextChanged += new EventHandler(this.Rec2_TextChanged_1);
            this.Rec2.Leave += new EventHandler(this.Rec2_Leave);
            this.toolTip1.SetToolTip(this.Rec2, "Recargo en %");
            // 
            // Precio2
            // 
            this.Precio2.BackColor = Color.FromArgb(192, 192, 255);
            this.Precio2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Precio2.Location = new Point(248, 234);
            this.Precio2.Name = "Precio2";
            this.Precio2.Size = new Size(89, 26);
            this.Precio2.TabIndex = 139;
            this.Precio2.TextAlign = HorizontalAlignment.Center;
            this.Precio2.TextChanged += new EventHandler(this.Precio2_TextChanged_1);
            this.Precio2.Leave += new EventHandler(this.Precio2_Leave_1);
            this.toolTip1.SetToolTip(this.Precio2, "Precio de Venta 2");
            // 
            // textRec1
            // 
            this.textRec1.BackColor = Color.FromArgb(255, 192, 192);
            this.textRec1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textRec1.Location = new Point(36, 234);
            this.textRec1.Name = "textRec1";
            this.textRec1.Size = new Size(56, 26);
            this.textRec1.TabIndex = 136;
            this.textRec1.TextAlign = HorizontalAlignment.Center;
            this.textRec1.TextChanged += new EventHandler(this.Rec2_TextChanged_1);
            this.textRec1.Leave += new EventHandler(this.textRec1_Leave);
            this.toolTip1.SetToolTip(this.textRec1, "Recargo en %");
            // 
            // txtVenta1
            // 
            this.txtVenta1.BackColor = Color.FromArgb(255, 192, 192);
            this.txtVenta1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVenta1.Location = new Point(93, 234);
            this.txtVenta1.Name = "txtVenta1";
            this.txtVenta1.Size = new Size(89, 26);
            this.txtVenta1.TabIndex = 137;
            this.txtVenta1.TextAlign = HorizontalAlignment.Center;
            this.txtVenta1.TextChanged += new EventHandler(this.Rec2_TextChanged_1);
            this.txtVenta1.KeyPress += new KeyPressEventHandler(this.Rec3_KeyPress);
            this.txtVenta1.Leave += new EventHandler(this.txtVenta1_Leave_1);
            this.toolTip1.SetToolTip(this.txtVenta1, "Precio de Venta 1");
            // 
            // chec_Compras
            // 
            this.chec_Compras.AutoSize = true;
            this.chec_Compras.BackColor = Color.White;
            this.chec_Compras.Location = new Point(8, 5);
            this.chec_Compras.Name = "chec_Compras";
            this.chec_Compras.Size = new Size(121, 22);
            this.chec_Compras.TabIndex = 194;
            this.chec_Compras.Text = "Reg. Compra";
            this.chec_Compras.UseVisualStyleBackColor = false;
            this.chec_Compras.CheckedChanged += new EventHandler(this.chec_Compras_CheckedChanged);
            this.toolTip1.SetToolTip(this.chec_Compras, "Registra la compra insertando un  registro cada vez que se modifica un artículo.");
            // 
            // chec_ElimComp
            // 
            this.chec_ElimComp.AutoSize = true;
            this.chec_ElimComp.BackColor = Color.White;
            this.chec_ElimComp.Location = new Point(8, 50);
            this.chec_ElimComp.Name = "chec_ElimComp";
            this.chec_ElimComp.Size = new Size(116, 22);
            this.chec_ElimComp.TabIndex = 196;
            this.chec_ElimComp.Text = "Elim. Artículo";
            this.chec_ElimComp.UseVisualStyleBackColor = false;
            this.chec_ElimComp.CheckedChanged += new EventHandler(this.chec_ElimComp_CheckedChanged_1);
            this.toolTip1.SetToolTip(this.chec_ElimComp, "Elimina un artículo del Registro de compra.");
            // 
            // chec_ModComp
            // 
            this.chec_ModComp.AutoSize = true;
            this.chec_ModComp.BackColor = Color.White;
            this.chec_ModComp.Location = new Point(8, 28);
            this.chec_ModComp.Name = "chec_ModComp";
            this.chec_ModComp.Size = new Size(116, 22);
            this.chec_ModComp.TabIndex = 195;
            this.chec_ModComp.Text = "Mod. Artículo";
            this.chec_ModComp.UseVisualStyleBackColor = false;
            this.chec_ModComp.CheckedChanged += new EventHandler(this.chec_ModComp_CheckedChanged_1);
            this.toolTip1.SetToolTip(this.chec_ModComp, "Modifica un artículo en el registro de compra.");
            // 
            // btn_Lista_precio
            // 
            this.btn_Lista_precio.BackColor = Color.FromArgb(43, 146, 230);
            this.btn_Lista_precio.FlatAppearance.BorderSize = 0;
            this.btn_Lista_precio.FlatStyle = FlatStyle.Flat;
            this.btn_Lista_precio.ForeColor = Color.White;
            this.btn_Lista_precio.Image = ((Image)(resources.GetObject("btn_Lista_precio.Image")));
            this.btn_Lista_precio.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_Lista_precio.Location = new Point(645, 295);
            this.btn_Lista_precio.Name = "btn_Lista_precio";
            this.btn_Lista_precio.Size = new Size(133, 46);
            this.btn_Lista_precio.TabIndex = 194;
            this.btn_Lista_precio.Text = "L. &Precios";
            this.btn_Lista_precio.TextAlign = ContentAlignment.MiddleRight;
            this.btn_Lista_precio.UseVisualStyleBackColor = false;
            this.btn_Lista_precio.Click += new EventHandler(this.btn_Lista_precio_Click);
            this.toolTip1.SetToolTip(this.btn_Lista_precio, "Si desea una Lista de Precios presione este botón.");
            // 
            // Btn_compras
            // 
            this.Btn_compras.BackColor = Color.FromArgb(43, 146, 230);
            this.Btn_compras.FlatAppearance.BorderSize = 0;
            this.Btn_compras.FlatStyle = FlatStyle.Flat;
            this.Btn_compras.ForeColor = Color.White;
            this.Btn_compras.Image = ((Image)(resources.GetObject("Btn_compras.Image")));
            this.Btn_compras.ImageAlign = ContentAlignment.MiddleLeft;
            this.Btn_compras.Location = new Point(645, 383);
            this.Btn_compras.Name = "Btn_compras";
            this.Btn_compras.Size = new Size(133, 46);
            this.Btn_compras.TabIndex = 190;
            this.Btn_compras.Text = "&Compras";
            this.Btn_compras.TextAlign = ContentAlignment.MiddleRight;
            this.Btn_compras.UseVisualStyleBackColor = false;
            this.Btn_compras.Click += new EventHandler(this.button8_Click);
            this.toolTip1.SetToolTip(this.Btn_compras, "Gestiona el Registro de Compras");
            // 
            // button6
            // 
            this.button6.BackColor = Color.FromArgb(43, 146, 230);
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatStyle = FlatStyle.Flat;
            this.button6.ForeColor = Color.White;
            this.button6.Image = ((Image)(resources.GetObject("button6.Image")));
            this.button6.ImageAlign = ContentAlignment.MiddleLeft;
            this.button6.Location = new Point(645, 243);
            this.button6.Name = "button6";
            this.button6.Size = new Size(133, 46);
            this.button6.TabIndex = 167;
            this.button6.Text = "Rep&ortar";
            this.button6.TextAlign = ContentAlignment.MiddleRight;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new EventHandler(this.button6_Click_1);
            this.toolTip1.SetToolTip(this.button6, "Si desea un reporte por SECCIÓN, seleccione una sección y luego presione este bot" +
        "ón.");
            // 
            // mensaje_lab
            // 
            this.mensaje_lab.BackColor = Color.White;
            this.mensaje_lab.Font = new Font("Arial", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.mensaje_lab.ForeColor = Color.FromArgb(192, 0, 0);
            this.mensaje_lab.Location = new Point(34, 31);
            this.mensaje_lab.Name = "mensaje_lab";
            this.mensaje_lab.Size = new Size(421, 24);
            this.mensaje_lab.TabIndex = 101;
            this.mensaje_lab.Text = "Espere por favor... Estamos trabajando en su pedido. ";
            this.mensaje_lab.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // button7
            // 
            this.button7.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button7.Location = new Point(1017, 305);
            this.button7.Name = "button7";
            this.button7.Size = new Size(115, 22);
            this.button7.TabIndex = 119;
            this.button7.Text = "Reg. Compras";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // ID_Label
            // 
            this.ID_Label.BackColor = Color.Red;
            this.ID_Label.Location = new Point(1075, 258);
            this.ID_Label.Name = "ID_Label";
            this.ID_Label.Size = new Size(38, 18);
            this.ID_Label.TabIndex = 121;
            this.ID_Label.Visible = false;
            // 
            // pa_Transfer
            // 
            this.pa_Transfer.BackColor = Color.LightCyan;
            this.pa_Transfer.BorderStyle = BorderStyle.FixedSingle;
            this.pa_Transfer.Controls.Add(this.Btn_Tranasf);
            this.pa_Transfer.Controls.Add(this.Txt_cant_Transf);
            this.pa_Transfer.Controls.Add(this.label23);
            this.pa_Transfer.Controls.Add(this.Lb_Cerrar_Transf);
            this.pa_Transfer.Controls.Add(this.Txt_Etabl);
            this.pa_Transfer.Controls.Add(this.label24);
            this.pa_Transfer.Location = new Point(448, 409);
            this.pa_Transfer.Name = "pa_Transfer";
            this.pa_Transfer.Size = new Size(136, 170);
            this.pa_Transfer.TabIndex = 122;
            // 
            // Txt_cant_Transf
            // 
            this.Txt_cant_Transf.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Txt_cant_Transf.Location = new Point(9, 102);
            this.Txt_cant_Transf.Name = "Txt_cant_Transf";
            this.Txt_cant_Transf.Size = new Size(117, 26);
            this.Txt_cant_Transf.TabIndex = 81;
            this.Txt_cant_Transf.TextAlign = HorizontalAlignment.Center;
            this.Txt_cant_Transf.TextChanged += new EventHandler(this.Txt_cant_Transf_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = Color.FromArgb(64, 64, 64);
            this.label23.Location = new Point(8, 81);
            this.label23.Name = "label23";
            this.label23.Size = new Size(127, 18);
            this.label23.TabIndex = 82;
            this.label23.Text = "Cantidad a Tranf.";
            // 
            // Txt_Etabl
            // 
            this.Txt_Etabl.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Txt_Etabl.Location = new Point(9, 49);
            this.Txt_Etabl.Name = "Txt_Etabl";
            this.Txt_Etabl.Size = new Size(117, 26);
            this.Txt_Etabl.TabIndex = 76;
            this.Txt_Etabl.TextAlign = HorizontalAlignment.Center;
            this.Txt_Etabl.TextChanged += new EventHandler(this.Txt_Etabl_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = Color.Transparent;
            this.label24.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = Color.FromArgb(64, 64, 64);
            this.label24.Location = new Point(6, 28);
            this.label24.Name = "label24";
            this.label24.Size = new Size(120, 18);
            this.label24.TabIndex = 78;
            this.label24.Text = "Establecimiento";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.btn_Lista_precio);
            this.panel1.Controls.Add(this.DataG1);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.ComboBox5);
            this.panel1.Controls.Add(this.panel_Compras);
            this.panel1.Controls.Add(this.Btn_compras);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.Txt_FactNum);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.DataG2);
            this.panel1.Controls.Add(this.Txt_timbrado);
            this.panel1.Controls.Add(this.Txt_RUC);
            this.panel1.Controls.Add(this.mensaje_lab);
            this.panel1.Controls.Add(this.Btn_Cerrar);
            this.panel1.Controls.Add(this.Lb_Titulo);
            this.panel1.Controls.Add(this.pa_Transfer);
            this.panel1.Controls.Add(this.Vence);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.Apartir3);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.Apartir2);
            this.panel1.Controls.Add(this.Btn_Tr);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.Ruta_img);
            this.panel1.Controls.Add(this.Conf);
            this.panel1.Controls.Add(this.Rec3);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.Precio3);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.Rec2);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.Precio2);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.PDC1);
            this.panel1.Controls.Add(this.textBox9);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.Button4);
            this.panel1.Controls.Add(this.Button3);
            this.panel1.Controls.Add(this.Button2);
            this.panel1.Controls.Add(this.Button1);
            this.panel1.Controls.Add(this.Label14);
            this.panel1.Controls.Add(this.textRec1);
            this.panel1.Controls.Add(this.Label13);
            this.panel1.Controls.Add(this.TextBox7);
            this.panel1.Controls.Add(this.Label12);
            this.panel1.Controls.Add(this.txtVenta1);
            this.panel1.Controls.Add(this.Label11);
            this.panel1.Controls.Add(this.TextBox5);
            this.panel1.Controls.Add(this.Label10);
            this.panel1.Controls.Add(this.txtPrecioComp);
            this.panel1.Controls.Add(this.Label9);
            this.panel1.Controls.Add(this.TextBox3);
            this.panel1.Controls.Add(this.Label8);
            this.panel1.Controls.Add(this.TextBox2);
            this.panel1.Controls.Add(this.Label7);
            this.panel1.Controls.Add(this.ComboBox3);
            this.panel1.Controls.Add(this.Label4);
            this.panel1.Controls.Add(this.ComboBox4);
            this.panel1.Controls.Add(this.Label5);
            this.panel1.Controls.Add(this.ComboBox2);
            this.panel1.Controls.Add(this.Label3);
            this.panel1.Controls.Add(this.ComboBox1);
            this.panel1.Controls.Add(this.Label2);
            this.panel1.Controls.Add(this.RadioButton2);
            this.panel1.Controls.Add(this.RadioButton1);
            this.panel1.Controls.Add(this.TextBox1);
            this.panel1.Controls.Add(this.Label1);
            this.panel1.Location = new Point(0, -3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(797, 613);
            this.panel1.TabIndex = 123;
            this.panel1.Click += new EventHandler(this.panel1_Click);
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // label28
            // 
            this.label28.BackColor = Color.White;
            this.label28.ForeColor = Color.FromArgb(64, 64, 64);
            this.label28.Location = new Point(243, 290);
            this.label28.Margin = new Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new Size(84, 18);
            this.label28.TabIndex = 193;
            this.label28.Text = "RUC";
            // 
            // ComboBox5
            // 
            this.ComboBox5.Location = new Point(40, 311);
            this.ComboBox5.Name = "ComboBox5";
            this.ComboBox5.Size = new Size(197, 26);
            this.ComboBox5.TabIndex = 192;
            this.ComboBox5.TextChanged += new EventHandler(this.ComboBox5_TextChanged);
            // 
            // panel_Compras
            // 
            this.panel_Compras.BackColor = Color.Red;
            this.panel_Compras.Controls.Add(this.Btn_EminaComp);
            this.panel_Compras.Controls.Add(this.chec_Compras);
            this.panel_Compras.Controls.Add(this.chec_ElimComp);
            this.panel_Compras.Controls.Add(this.chec_ModComp);
            this.panel_Compras.Controls.Add(this.label27);
            this.panel_Compras.Location = new Point(645, 435);
            this.panel_Compras.Name = "panel_Compras";
            this.panel_Compras.Size = new Size(133, 114);
            this.panel_Compras.TabIndex = 191;
            this.panel_Compras.Visible = false;
            // 
            // Btn_EminaComp
            // 
            this.Btn_EminaComp.BackColor = Color.FromArgb(255, 192, 192);
            this.Btn_EminaComp.Location = new Point(6, 80);
            this.Btn_EminaComp.Name = "Btn_EminaComp";
            this.Btn_EminaComp.Size = new Size(121, 25);
            this.Btn_EminaComp.TabIndex = 197;
            this.Btn_EminaComp.Text = "Eliminar Todo";
            this.Btn_EminaComp.UseVisualStyleBackColor = false;
            this.Btn_EminaComp.Click += new EventHandler(this.Btn_EminaComp_Click_1);
            // 
            // label27
            // 
            this.label27.BackColor = Color.White;
            this.label27.Location = new Point(2, 2);
            this.label27.Name = "label27";
            this.label27.Size = new Size(129, 110);
            this.label27.TabIndex = 0;
            // 
            // label26
            // 
            this.label26.BackColor = Color.White;
            this.label26.ForeColor = Color.FromArgb(64, 64, 64);
            this.label26.Location = new Point(477, 348);
            this.label26.Margin = new Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new Size(74, 18);
            this.label26.TabIndex = 188;
            this.label26.Text = "Timbrado";
            // 
            // Txt_FactNum
            // 
            this.Txt_FactNum.Location = new Point(342, 345);
            this.Txt_FactNum.Name = "Txt_FactNum";
            this.Txt_FactNum.Size = new Size(133, 26);
            this.Txt_FactNum.TabIndex = 184;
            this.Txt_FactNum.TextAlign = HorizontalAlignment.Right;
            this.Txt_FactNum.TextChanged += new EventHandler(this.Txt_FactNum_TextChanged);
            this.Txt_FactNum.Leave += new EventHandler(this.Txt_FactNum_Leave);
            // 
            // label6
            // 
            this.label6.BackColor = Color.White;
            this.label6.ForeColor = Color.FromArgb(64, 64, 64);
            this.label6.Location = new Point(275, 350);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(68, 18);
            this.label6.TabIndex = 187;
            this.label6.Text = "Fact. N°";
            // 
            // Txt_timbrado
            // 
            this.Txt_timbrado.Location = new Point(556, 345);
            this.Txt_timbrado.Name = "Txt_timbrado";
            this.Txt_timbrado.Size = new Size(77, 26);
            this.Txt_timbrado.TabIndex = 186;
            this.Txt_timbrado.TextAlign = HorizontalAlignment.Center;
            this.Txt_timbrado.TextChanged += new EventHandler(this.Txt_timbrado_TextChanged);
            this.Txt_timbrado.Leave += new EventHandler(this.Txt_timbrado_Leave);
            // 
            // Txt_RUC
            // 
            this.Txt_RUC.BackColor = Color.White;
            this.Txt_RUC.ForeColor = Color.Black;
            this.Txt_RUC.Location = new Point(243, 311);
            this.Txt_RUC.Name = "Txt_RUC";
            this.Txt_RUC.Size = new Size(92, 26);
            this.Txt_RUC.TabIndex = 185;
            this.Txt_RUC.TextAlign = HorizontalAlignment.Center;
            // 
            // Btn_Cerrar
            // 
            this.Btn_Cerrar.BackColor = Color.Gray;
            this.Btn_Cerrar.FlatAppearance.BorderSize = 0;
            this.Btn_Cerrar.FlatStyle = FlatStyle.Flat;
            this.Btn_Cerrar.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Cerrar.ForeColor = Color.Red;
            this.Btn_Cerrar.Location = new Point(645, 3);
            this.Btn_Cerrar.Name = "Btn_Cerrar";
            this.Btn_Cerrar.Size = new Size(25, 23);
            this.Btn_Cerrar.TabIndex = 180;
            this.Btn_Cerrar.Text = "X";
            this.Btn_Cerrar.TextAlign = ContentAlignment.TopLeft;
            this.Btn_Cerrar.UseVisualStyleBackColor = false;
            this.Btn_Cerrar.Click += new EventHandler(this.Btn_Cerrar_Click);
            // 
            // Lb_Titulo
            // 
            this.Lb_Titulo.BackColor = Color.Gray;
            this.Lb_Titulo.ForeColor = Color.White;
            this.Lb_Titulo.Location = new Point(0, 3);
            this.Lb_Titulo.Name = "Lb_Titulo";
            this.Lb_Titulo.Size = new Size(846, 23);
            this.Lb_Titulo.TabIndex = 183;
            this.Lb_Titulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Vence
            // 
            this.Vence.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Vence.Format = DateTimePickerFormat.Short;
            this.Vence.Location = new Point(398, 312);
            this.Vence.Name = "Vence";
            this.Vence.Size = new Size(94, 25);
            this.Vence.TabIndex = 178;
            this.Vence.ValueChanged += new EventHandler(this.Vence_ValueChanged);
            // 
            // label25
            // 
            this.label25.BackColor = Color.White;
            this.label25.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = Color.FromArgb(64, 64, 64);
            this.label25.Location = new Point(341, 312);
            this.label25.Name = "label25";
            this.label25.Size = new Size(54, 25);
            this.label25.TabIndex = 179;
            this.label25.Text = "Vence";
            this.label25.TextAlign = ContentAlignment.MiddleRight;
            this.label25.Click += new EventHandler(this.label25_Click_1);
            this.label25.MouseLeave += new EventHandler(this.label25_MouseLeave_1);
            this.label25.MouseMove += new MouseEventHandler(this.label25_MouseMove_1);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = Color.White;
            this.label22.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = Color.Teal;
            this.label22.Location = new Point(354, 264);
            this.label22.Name = "label22";
            this.label22.Size = new Size(93, 18);
            this.label22.TabIndex = 176;
            this.label22.Text = "A partir de >";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.White;
            this.label18.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = Color.Navy;
            this.label18.Location = new Point(198, 264);
            this.label18.Name = "label18";
            this.label18.Size = new Size(93, 18);
            this.label18.TabIndex = 175;
            this.label18.Text = "A partir de >";
            // 
            // Ruta_img
            // 
            this.Ruta_img.BackColor = Color.LightCyan;
            this.Ruta_img.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Ruta_img.Location = new Point(93, 374);
            this.Ruta_img.Name = "Ruta_img";
            this.Ruta_img.Size = new Size(528, 22);
            this.Ruta_img.TabIndex = 169;
            this.Ruta_img.Visible = false;
            this.Ruta_img.TextChanged += new EventHandler(this.Ruta_img_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.White;
            this.label20.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = Color.Teal;
            this.label20.Location = new Point(342, 214);
            this.label20.Name = "label20";
            this.label20.Size = new Size(52, 19);
            this.label20.TabIndex = 174;
            this.label20.Text = "Rec 3";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.White;
            this.label21.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = Color.Teal;
            this.label21.Location = new Point(400, 213);
            this.label21.Name = "label21";
            this.label21.Size = new Size(95, 19);
            this.label21.TabIndex = 173;
            this.label21.Text = "Pre Venta 3";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.White;
            this.label19.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = Color.Navy;
            this.label19.Location = new Point(187, 214);
            this.label19.Name = "label19";
            this.label19.Size = new Size(52, 19);
            this.label19.TabIndex = 172;
            this.label19.Text = "Rec 2";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.White;
            this.label17.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = Color.Navy;
            this.label17.Location = new Point(245, 213);
            this.label17.Name = "label17";
            this.label17.Size = new Size(95, 19);
            this.label17.TabIndex = 171;
            this.label17.Text = "Pre Venta 2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Left;
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.ErrorImage = ((Image)(resources.GetObject("pictureBox1.ErrorImage")));
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new Point(40, 374);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(593, 205);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 170;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click_1);
            // 
            // PDC1
            // 
            this.PDC1.AutoSize = true;
            this.PDC1.BackColor = Color.White;
            this.PDC1.Checked = true;
            this.PDC1.CheckState = CheckState.Checked;
            this.PDC1.ForeColor = Color.FromArgb(64, 64, 64);
            this.PDC1.Location = new Point(37, 34);
            this.PDC1.Name = "PDC1";
            this.PDC1.Size = new Size(214, 22);
            this.PDC1.TabIndex = 166;
            this.PDC1.Text = "Vender por defecto Cant. 1";
            this.PDC1.UseVisualStyleBackColor = false;
            this.PDC1.CheckedChanged += new EventHandler(this.PDC1_CheckedChanged);
            // 
            // textBox9
            // 
            this.textBox9.Location = new Point(36, 80);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Size(135, 26);
            this.textBox9.TabIndex = 126;
            this.textBox9.TextAlign = HorizontalAlignment.Center;
            this.textBox9.TextChanged += new EventHandler(this.textBox9_TextChanged_1);
            // 
            // label15
            // 
            this.label15.BackColor = Color.White;
            this.label15.ForeColor = Color.FromArgb(64, 64, 64);
            this.label15.Location = new Point(36, 59);
            this.label15.Margin = new Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(125, 18);
            this.label15.TabIndex = 165;
            this.label15.Text = "Código";
            // 
            // Button4
            // 
            this.Button4.BackColor = Color.FromArgb(43, 146, 230);
            this.Button4.FlatAppearance.BorderSize = 0;
            this.Button4.FlatStyle = FlatStyle.Flat;
            this.Button4.ForeColor = Color.White;
            this.Button4.Image = ((Image)(resources.GetObject("Button4.Image")));
            this.Button4.ImageAlign = ContentAlignment.MiddleLeft;
            this.Button4.Location = new Point(645, 87);
            this.Button4.Name = "Button4";
            this.Button4.Size = new Size(133, 46);
            this.Button4.TabIndex = 145;
            this.Button4.Text = "Modificar";
            this.Button4.TextAlign = ContentAlignment.MiddleRight;
            this.Button4.UseVisualStyleBackColor = false;
            this.Button4.Click += new EventHandler(this.Button4_Click_1);
            // 
            // Button3
            // 
            this.Button3.BackColor = Color.FromArgb(43, 146, 230);
            this.Button3.FlatAppearance.BorderSize = 0;
            this.Button3.FlatStyle = FlatStyle.Flat;
            this.Button3.ForeColor = Color.White;
            this.Button3.Image = ((Image)(resources.GetObject("Button3.Image")));
            this.Button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.Button3.Location = new Point(645, 191);
            this.Button3.Name = "Button3";
            this.Button3.Size = new Size(133, 46);
            this.Button3.TabIndex = 146;
            this.Button3.Text = "Eliminar";
            this.Button3.TextAlign = ContentAlignment.MiddleRight;
            this.Button3.UseVisualStyleBackColor = false;
            this.Button3.Click += new EventHandler(this.Button3_Click_1);
            // 
            // Button2
            // 
            this.Button2.BackColor = Color.FromArgb(43, 146, 230);
            this.Button2.FlatAppearance.BorderSize = 0;
            this.Button2.FlatStyle = FlatStyle.Flat;
            this.Button2.ForeColor = Color.White;
            this.Button2.Image = ((Image)(resources.GetObject("Button2.Image")));
            this.Button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.Button2.Location = new Point(645, 139);
            this.Button2.Name = "Button2";
            this.Button2.Size = new Size(133, 46);
            this.Button2.TabIndex = 148;
            this.Button2.Text = "Limpiar";
            this.Button2.TextAlign = ContentAlignment.MiddleRight;
            this.Button2.UseVisualStyleBackColor = false;
            this.Button2.Click += (s, e) => this.Limpiar();
            // 
            // Button1
            // 
            this.Button1.AccessibleName = "";
            this.Button1.BackColor = Color.FromArgb(43, 146, 230);
            this.Button1.FlatAppearance.BorderSize = 0;
            this.Button1.FlatStyle = FlatStyle.Flat;
            this.Button1.ForeColor = Color.White;
            this.Button1.Image = ((Image)(resources.GetObject("Button1.Image")));
            this.Button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.Button1.Location = new Point(645, 35);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(133, 46);
            this.Button1.TabIndex = 142;
            this.Button1.Text = "Registrar";
            this.Button1.TextAlign = ContentAlignment.MiddleRight;
            this.Button1.UseVisualStyleBackColor = false;
            this.Button1.Click += new EventHandler(this.Button1_Click_1);
            // 
            // Label14
            // 
            this.Label14.BackColor = Color.White;
            this.Label14.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label14.Location = new Point(37, 290);
            this.Label14.Margin = new Padding(4, 0, 4, 0);
            this.Label14.Name = "Label14";
            this.Label14.Size = new Size(219, 18);
            this.Label14.TabIndex = 164;
            this.Label14.Text = "Proveedor (clic aquí)";
            this.Label14.Click += new EventHandler(this.Label14_Click);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.BackColor = Color.White;
            this.Label13.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Label13.ForeColor = Color.Maroon;
            this.Label13.Location = new Point(32, 214);
            this.Label13.Name = "Label13";
            this.Label13.Size = new Size(52, 19);
            this.Label13.TabIndex = 163;
            this.Label13.Text = "Rec 1";
            // 
            // TextBox7
            // 
            this.TextBox7.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox7.Location = new Point(537, 291);
            this.TextBox7.Name = "TextBox7";
            this.TextBox7.Size = new Size(96, 26);
            this.TextBox7.TabIndex = 149;
            this.TextBox7.TextAlign = HorizontalAlignment.Center;
            this.TextBox7.TextChanged += new EventHandler(this.TextBox7_TextChanged_1);
            this.TextBox7.KeyPress += new KeyPressEventHandler(this.Rec3_KeyPress);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.BackColor = Color.White;
            this.Label12.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label12.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label12.Location = new Point(533, 270);
            this.Label12.Name = "Label12";
            this.Label12.Size = new Size(106, 18);
            this.Label12.TabIndex = 162;
            this.Label12.Text = "Baja de Stock";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.BackColor = Color.White;
            this.Label11.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Label11.ForeColor = Color.Maroon;
            this.Label11.Location = new Point(89, 213);
            this.Label11.Name = "Label11";
            this.Label11.Size = new Size(95, 19);
            this.Label11.TabIndex = 161;
            this.Label11.Text = "Pre Venta 1";
            // 
            // TextBox5
            // 
            this.TextBox5.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox5.Location = new Point(536, 185);
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Size = new Size(96, 26);
            this.TextBox5.TabIndex = 134;
            this.TextBox5.TextAlign = HorizontalAlignment.Center;
            this.TextBox5.TextChanged += new EventHandler(this.Rec2_TextChanged_1);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.BackColor = Color.White;
            this.Label10.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label10.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label10.Location = new Point(535, 164);
            this.Label10.Name = "Label10";
            this.Label10.Size = new Size(49, 18);
            this.Label10.TabIndex = 160;
            this.Label10.Text = "IVA %";
            // 
            // txtPrecioComp
            // 
            this.txtPrecioComp.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPrecioComp.Location = new Point(536, 234);
            this.txtPrecioComp.Name = "txtPrecioComp";
            this.txtPrecioComp.Size = new Size(96, 26);
            this.txtPrecioComp.TabIndex = 135;
            this.txtPrecioComp.TextAlign = HorizontalAlignment.Center;
            this.txtPrecioComp.TextChanged += new EventHandler(this.Rec2_TextChanged_1);
            this.txtPrecioComp.Leave += new EventHandler(this.txtPrecioComp_Leave);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.BackColor = Color.White;
            this.Label9.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label9.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label9.Location = new Point(534, 215);
            this.Label9.Name = "Label9";
            this.Label9.Size = new Size(102, 18);
            this.Label9.TabIndex = 159;
            this.Label9.Text = "Prec Compra";
            // 
            // TextBox3
            // 
            this.TextBox3.BackColor = Color.White;
            this.TextBox3.BorderStyle = BorderStyle.None;
            this.TextBox3.Enabled = false;
            this.TextBox3.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox3.ForeColor = Color.FromArgb(0, 192, 0);
            this.TextBox3.Location = new Point(499, 130);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new Size(33, 13);
            this.TextBox3.TabIndex = 133;
            this.TextBox3.TextAlign = HorizontalAlignment.Center;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.BackColor = Color.White;
            this.Label8.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label8.ForeColor = Color.Green;
            this.Label8.Location = new Point(498, 113);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(34, 14);
            this.Label8.TabIndex = 158;
            this.Label8.Text = "Stock";
            // 
            // TextBox2
            // 
            this.TextBox2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox2.Location = new Point(536, 130);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Size = new Size(96, 26);
            this.TextBox2.TabIndex = 132;
            this.TextBox2.TextAlign = HorizontalAlignment.Center;
            this.TextBox2.TextChanged += new EventHandler(this.Rec2_TextChanged_1);
            this.TextBox2.KeyPress += new KeyPressEventHandler(this.Rec3_KeyPress);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.BackColor = Color.White;
            this.Label7.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label7.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label7.Location = new Point(535, 109);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(86, 18);
            this.Label7.TabIndex = 157;
            this.Label7.Text = "Cant a Ingr.";
            // 
            // ComboBox3
            // 
            this.ComboBox3.FormattingEnabled = true;
            this.ComboBox3.Location = new Point(273, 185);
            this.ComboBox3.Name = "ComboBox3";
            this.ComboBox3.Size = new Size(220, 26);
            this.ComboBox3.Sorted = true;
            this.ComboBox3.TabIndex = 131;
            this.ComboBox3.SelectedIndexChanged += new EventHandler(this.ComboBox3_SelectedIndexChanged_1);
            this.ComboBox3.TextChanged += new EventHandler(this.ComboBox3_TextChanged_1);
            // 
            // Label4
            // 
            this.Label4.BackColor = Color.White;
            this.Label4.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label4.Location = new Point(273, 164);
            this.Label4.Margin = new Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(219, 18);
            this.Label4.TabIndex = 156;
            this.Label4.Text = "Otro";
            // 
            // ComboBox4
            // 
            this.ComboBox4.FormattingEnabled = true;
            this.ComboBox4.Location = new Point(36, 185);
            this.ComboBox4.Name = "ComboBox4";
            this.ComboBox4.Size = new Size(220, 26);
            this.ComboBox4.Sorted = true;
            this.ComboBox4.TabIndex = 130;
            this.ComboBox4.SelectedIndexChanged += new EventHandler(this.ComboBox4_SelectedIndexChanged_1);
            this.ComboBox4.TextChanged += new EventHandler(this.ComboBox4_TextChanged_1);
            // 
            // Label5
            // 
            this.Label5.BackColor = Color.White;
            this.Label5.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label5.Location = new Point(36, 164);
            this.Label5.Margin = new Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(192, 18);
            this.Label5.TabIndex = 155;
            this.Label5.Text = "Marca";
            // 
            // ComboBox2
            // 
            this.ComboBox2.FormattingEnabled = true;
            this.ComboBox2.Location = new Point(273, 130);
            this.ComboBox2.Name = "ComboBox2";
            this.ComboBox2.Size = new Size(220, 26);
            this.ComboBox2.Sorted = true;
            this.ComboBox2.TabIndex = 129;
            this.ComboBox2.SelectedIndexChanged += new EventHandler(this.ComboBox2_SelectedIndexChanged_1);
            this.ComboBox2.TextChanged += new EventHandler(this.ComboBox2_TextChanged);
            // 
            // Label3
            // 
            this.Label3.BackColor = Color.White;
            this.Label3.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label3.Location = new Point(273, 109);
            this.Label3.Margin = new Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(182, 18);
            this.Label3.TabIndex = 154;
            this.Label3.Text = "Sub Sección";
            // 
            // ComboBox1
            // 
            this.ComboBox1.FormattingEnabled = true;
            this.ComboBox1.Location = new Point(36, 130);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new Size(220, 26);
            this.ComboBox1.Sorted = true;
            this.ComboBox1.TabIndex = 128;
            this.ComboBox1.SelectedIndexChanged += new EventHandler(this.ComboBox1_SelectedIndexChanged_1);
            this.ComboBox1.TextChanged += new EventHandler(this.ComboBox1_TextChanged);
            // 
            // Label2
            // 
            this.Label2.BackColor = Color.White;
            this.Label2.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label2.Location = new Point(36, 109);
            this.Label2.Margin = new Padding(4, 0, 4, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(192, 18);
            this.Label2.TabIndex = 153;
            this.Label2.Text = "Sección";
            // 
            // RadioButton2
            // 
            this.RadioButton2.AutoSize = true;
            this.RadioButton2.BackColor = Color.White;
            this.RadioButton2.ForeColor = Color.FromArgb(0, 0, 192);
            this.RadioButton2.Location = new Point(394, 34);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new Size(245, 22);
            this.RadioButton2.TabIndex = 152;
            this.RadioButton2.TabStop = true;
            this.RadioButton2.Text = "&Consultar o Modificar Registros";
            this.RadioButton2.TextAlign = ContentAlignment.MiddleRight;
            this.RadioButton2.UseVisualStyleBackColor = false;
            this.RadioButton2.CheckedChanged += new EventHandler(this.RadioButton2_CheckedChanged_1);
            // 
            // RadioButton1
            // 
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.BackColor = Color.White;
            this.RadioButton1.ForeColor = Color.FromArgb(192, 0, 0);
            this.RadioButton1.Location = new Point(253, 34);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new Size(138, 22);
            this.RadioButton1.TabIndex = 151;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "&Registrar Nuevo";
            this.RadioButton1.UseVisualStyleBackColor = false;
            this.RadioButton1.CheckedChanged += new EventHandler(this.RadioButton1_CheckedChanged_1);
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new Point(177, 80);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new Size(455, 26);
            this.TextBox1.TabIndex = 127;
            this.TextBox1.TextAlign = HorizontalAlignment.Center;
            this.TextBox1.TextChanged += new EventHandler(this.TextBox1_TextChanged_1);
            // 
            // Label1
            // 
            this.Label1.BackColor = Color.White;
            this.Label1.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label1.Location = new Point(177, 59);
            this.Label1.Margin = new Padding(4, 0, 4, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(192, 18);
            this.Label1.TabIndex = 150;
            this.Label1.Text = "Descripción del producto";
            // 
            // Productos
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button5;
            this.ClientSize = new Size(1144, 610);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ID_Label);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.COD_TEMP);
            this.Controls.Add(this.No_Buscar);
            this.Controls.Add(this.button5);
            this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.Name = "Productos";
            this.Text = "Registro de Productos";
            this.WindowState = FormWindowState.Maximized;
            this.Activated += new EventHandler(this.Productos_Activated);
            this.Load += new EventHandler(this.Productos_Load);
            this.KeyUp += new KeyEventHandler(this.Productos_KeyUp);
            this.Resize += new EventHandler(this.Productos_Resize);
            ((ISupportInitialize)(this.DataG1)).EndInit();
            ((ISupportInitialize)(this.DataG2)).EndInit();
            this.pa_Transfer.ResumeLayout(false);
            this.pa_Transfer.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_Compras.ResumeLayout(false);
            this.panel_Compras.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
