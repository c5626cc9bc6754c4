/*
 * Builds a per-user purchase list in the local SQLite database. On load the productos table is
 * replaced with the server's product list, and each Agregar looks a code up there and either
 * inserts a compras_tem row or adds to the quantity of the row already holding that code. Every
 * compras_tem read and write is filtered by Global.USUARIO_SIST, so users sharing the database
 * keep separate lists. After each change MostrarGridCompra reloads the grid from compras_tem,
 * counts the items and calls Sumar, which puts the total in the window title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

//importamos SQL
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;

//y tambien estos


using SYRETIX;

namespace SYRETIX
{
    public class Compras : Form
    {
        private ComboBox Proveedor;
        internal TextBox RUC;
        internal Label Label8;
        internal Label Label7;
        internal TextBox Cant;
        internal Label Label5;
        internal TextBox Precio;
        internal Label Label4;
        internal TextBox Descrip;
        internal Label Label3;
        internal TextBox Codigo;
        internal Label Label2;
        internal Label label1;
        public DateTimePicker Fecha;
        internal Label label6;
        internal TextBox Timbrado;
        internal TextBox Factura;
        internal Label label9;
        private Button Listar;
        private Button Quitar;
        private Button Limpiar;
        /// <summary>
        /// Read-only grid filled only by MostrarGridCompra; its six columns are, in order, the
        /// hidden row id, code, quantity, description, price and amount.
        /// </summary>
        private DataGridView DataG1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Hidden label that receives the productos id of the last code found by Listar_Click.
        /// </summary>
        private Label ID_LABEL;
        /// <summary>
        /// Shows the row count written by MostrarGridCompra, for example "3 ítems.".
        /// </summary>
        private Label items_Label;
        private IContainer components = null;
        public Compras()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Brings the local product copy that "Agregar" reads up to date from the server
        /// (listar_productos.php), then shows the user's list. A server error is shown and the
        /// copy kept as it was.
        /// </summary>
        private void Compras_Load(object sender, System.EventArgs e)
        {
            // Any reply containing "<BR" in any letter case counts as a failure, and this check
            // runs before the local table is touched.
            string respuesta = Ventas.Enviar("listar_productos.php", "▼");
            if (respuesta.ToUpper().Contains("<BR")) { MessageBox.Show(respuesta); MostrarGridCompra(); return; }
            // The table is emptied first, so products no longer sent by the server also disappear
            // locally.
            new SQLiteCommand("DELETE FROM productos;", Global.conexion).ExecuteNonQuery();
            // Rows are split on '↔' and fields on '▲'; a row whose first field is empty, such as
            // the piece after a trailing separator, is skipped.
            foreach (string fila in respuesta.Split('↔'))
            {
                string[] c = fila.Split('▲');
                if (c[0] == "") continue;
                SQLiteCommand cmd = new SQLiteCommand("INSERT INTO productos (id, descripcion, codigo, compra, prov, iva) VALUES (@p0, @p1, @p2, @p3, @p4, @p5);", Global.conexion);
                // Fields are bound by position to id, descripcion, codigo, compra, prov and iva;
                // any fields past the sixth are ignored.
                for (int i = 0; i < 6; i++) cmd.Parameters.AddWithValue("@p" + i, c[i]);
                cmd.ExecuteNonQuery();
            }
            MostrarGridCompra();
        }

        /// <summary>
        /// Totals cant*compra over the user's compras_tem rows and writes the result to the form's
        /// title bar, replacing the "Compras" caption. Any failure shows a message instead of
        /// throwing.
        /// </summary>
        private void Sumar()
        {
            try
            {

                SQLiteDataReader dr = null;
                // For example, rows of 5 × 1200 and 2 × 350 sum to 6700.
                string cadena = "SELECT SUM(cant*compra) TOTAL FROM compras_tem WHERE USUARIO=@usuario;";
                SQLiteCommand cmd = new SQLiteCommand(cadena, Global.conexion);
                cmd.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
                dr = cmd.ExecuteReader();
                dr.Read();
                // Rounded to whole units, with the current culture's group separators. An empty
                // list sums to NULL, shown as 0.
                this.Text = String.Format("{0:#,##0}", dr.IsDBNull(0) ? 0 : Convert.ToDouble(dr[0]));
                dr.Close();

            }
            catch (Exception)
            {
                MessageBox.Show("Hay un error en la Suma");

            }
        }
        /// <summary>
        /// Rebuilds the grid from the user's compras_tem rows and counts them for items_Label. It
        /// finishes with Sumar, so callers get grid, count and title updated together.
        /// </summary>
        public void MostrarGridCompra()
        {
            DataG1.Rows.Clear();

            SQLiteDataReader dr = null;
            string cadena = "SELECT id, codigo, cant, descripcion, compra, compra*cant monto FROM compras_tem WHERE USUARIO=@usuario;";
            SQLiteCommand cmd = new SQLiteCommand(cadena, Global.conexion);
            cmd.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
            dr = cmd.ExecuteReader();
            int sum = 0;
            while (dr.Read())
            {
            
            
                // Price and amount are parsed from their text form and shown rounded to whole
                // units: a compra of 1250.6 shows as 1251.
                string monto = String.Format("{0:0}", double.Parse(dr["monto"].ToString()));
                string precioX = String.Format("{0:0}", double.Parse(dr["compra"].ToString()));
  
                
                //por ultimo vamos agregando datos al Grid.
                DataG1.Rows.Add(dr[0].ToString(),
                              dr[1].ToString(),
                              dr[2].ToString(),
                              dr[3].ToString(),
                              precioX,
                              monto
                              );

                //por cada registro obtenido sumamos uno.
                sum++;
            }
            dr.Close();
            //tambien vamos poniendo esa suma en un label
            items_Label.Text = sum.ToString() + " ítems.";
            // Column order here must match the SELECT order; column 0 holds the row id and is
            // hidden (a width under the column's minimum would throw).
            DataG1.Columns[1].Width = 90;
            DataG1.Columns[2].Width = 50;
            DataG1.Columns[3].Width = 500;
            DataG1.Columns[4].Width = 60;
            DataG1.Columns[5].Width = 60;

            // Code and quantity are centred, while price and amount are right-aligned.
            DataG1.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataG1.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataG1.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataG1.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataG1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataG1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataG1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataG1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //y ahora llamamos a la funcion que suma.
            Sumar();
        }
        /// <summary>
        /// Handler of the Agregar button. It looks the code up in productos and fills the
        /// description, price and provider boxes from it. Only when Cant holds a non-zero number
        /// does it go on to merge that quantity into the user's list. An unknown code clears the
        /// code box with a warning.
        /// </summary>
        private void Listar_Click(object sender, System.EventArgs e)
        {
           
                //abrimos la coneccion de la tabla        
                SQLiteDataReader dr = null;
                // Matching is exact on the typed text, and LIMIT 1 takes a single product if
                // several share a code.
                string cadena = "SELECT id, descripcion, codigo, compra, prov, iva FROM productos WHERE CODIGO=@codigo LIMIT 1;";
                SQLiteCommand cmd = new SQLiteCommand(cadena, Global.conexion);
                cmd.Parameters.AddWithValue("@codigo", Codigo.Text);
                dr = cmd.ExecuteReader();
                if (dr.HasRows == true)
                {
                    if (dr.Read())
                    {


                        ID_LABEL.Text = dr["ID"].ToString();
                    }

                    Descrip.Text = dr["DESCRIPCION"].ToString().ToUpper();
                    Codigo.Text = dr["CODIGO"].ToString();
                    // The rounded price text is what a new compras_tem row stores below, so a
                    // compra of 1250.6 is saved as 1251.
                    Precio.Text = String.Format("{0:0}", double.Parse(dr["compra"].ToString()));
                    Proveedor.Text = dr["PROV"].ToString();



                    int _iva_ = int.Parse(dr["IVA"].ToString());

                    //un pequeño descanso
                    dr.Close();
                    //verificamos si no tenemos el dato en cantidad
                    if (Cant.Text == "" | Cant.Text == "0" | !double.TryParse(Cant.Text, out _))
                    {
                        // With no quantity, zero or one that is not a number, nothing is stored;
                        // focus moves to the quantity box so the user can fill it and add again.
                        Cant.Select();
                    }

                    else
                    {
                        //abrimos la coneccion de la tabla        
                        SQLiteDataReader dr2 = null;
                        // Only code and user decide whether a row already exists; price, provider,
                        // RUC and timbrado play no part.
                        string cadena2 = "SELECT id, codigo FROM compras_tem WHERE CODIGO=@codigo AND USUARIO=@usuario LIMIT 1;";
                        SQLiteCommand cmd2 = new SQLiteCommand(cadena2, Global.conexion);
                        cmd2.Parameters.AddWithValue("@codigo", Codigo.Text);
                        cmd2.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
                        dr2 = cmd2.ExecuteReader();
                        if (dr2.HasRows == true)
                        { //si ya existe?
                            // On this path only CANT changes; the row keeps the description,
                            // price, RUC and timbrado it was first inserted with.
                            dr2.Close();
                            //actualizar
                            string cad = ("UPDATE compras_tem SET CANT= CANT + @cant WHERE CODIGO=@codigo AND USUARIO=@usuario;");
                            SQLiteCommand sql = new SQLiteCommand(cad, Global.conexion);
                            // Cant is a number here (checked above). For example, a row holding 3
                            // plus an entry of 2 leaves 5.
                            sql.Parameters.AddWithValue("@cant", double.Parse(Cant.Text).ToString());
                            sql.Parameters.AddWithValue("@codigo", Codigo.Text);
                            sql.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
                            sql.ExecuteNonQuery();


                            MostrarGridCompra();
                            Sumar();
                            Codigo.Select();
                        }
                        else
                        {
                            //si no existe...
                            dr2.Close();
                            //agregar el producto al tem
                            string insercion = "INSERT INTO compras_tem (codigo, descripcion, compra, prov, ruc, timbrado, cant, iva, usuario) VALUES (@codigo, @descripcion, @compra, @prov, @ruc, @timbrado, @cant, @iva, @usuario);";
                            // Description, price and provider come from the boxes just filled from
                            // productos. RUC and timbrado are whatever the user typed, and Cant is
                            // stored as typed.
                            SQLiteCommand cmdn = new SQLiteCommand(insercion, Global.conexion);
                            cmdn.Parameters.AddWithValue("@codigo", Codigo.Text);
                            cmdn.Parameters.AddWithValue("@descripcion", Descrip.Text);
                            cmdn.Parameters.AddWithValue("@compra", Precio.Text);
                            cmdn.Parameters.AddWithValue("@prov", Proveedor.Text);
                            cmdn.Parameters.AddWithValue("@ruc", RUC.Text);
                            cmdn.Parameters.AddWithValue("@timbrado", Timbrado.Text);
                            cmdn.Parameters.AddWithValue("@cant", Cant.Text);
                            cmdn.Parameters.AddWithValue("@iva", _iva_.ToString());
                            cmdn.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
                            cmdn.ExecuteNonQuery();

                            MostrarGridCompra();
                            Sumar();
                            Codigo.Select();
                        }



                    }


                }
                else
                {
                    MessageBox.Show("Este Producto no está registrado.", "NO EXISTE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Codigo.Text = "";
                    Codigo.Select();
                }

                


        }

        /// <summary>
        /// Empties the current user's whole list. The id is passed as empty because this statement
        /// has no id condition.
        /// </summary>
        private void Limpiar_Click(object sender, System.EventArgs e)
        {
            Borrar("DELETE FROM compras_tem WHERE USUARIO=@usuario;", "");
        }

        /// <summary>Quitar: takes the selected row (hidden id in column 0) off the list.</summary>
        private void Quitar_Click(object sender, System.EventArgs e)
        {
            if (DataG1.CurrentRow == null) return;
            Borrar("DELETE FROM compras_tem WHERE USUARIO=@usuario AND id=@id;", DataG1.CurrentRow.Cells[0].Value.ToString());
        }

        private void Borrar(string cadena, string id)
        {
            SQLiteCommand cmd = new SQLiteCommand(cadena, Global.conexion);
            cmd.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
            cmd.Parameters.AddWithValue("@id", id);
            cmd.ExecuteNonQuery();
            MostrarGridCompra();
            Codigo.Select();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and builds the grid's six read-only columns, with the ID
        /// column hidden. It also wires the Agregar, Quitar and Limpiar clicks and the form's Load
        /// event to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.Proveedor = new ComboBox();
            this.RUC = new TextBox();
            this.Label8 = new Label();
            this.Label7 = new Label();
            this.Cant = new TextBox();
            this.Label5 = new Label();
            this.Precio = new TextBox();
            this.Label4 = new Label();
            this.Descrip = new TextBox();
            this.Label3 = new Label();
            this.Codigo = new TextBox();
            this.Label2 = new Label();
            this.label1 = new Label();
            this.Fecha = new DateTimePicker();
            this.label6 = new Label();
            this.Timbrado = new TextBox();
            this.Factura = new TextBox();
            this.label9 = new Label();
            this.Listar = new Button();
            this.Quitar = new Button();
            this.Limpiar = new Button();
            this.DataG1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.ID_LABEL = new Label();
            this.items_Label = new Label();
            ((ISupportInitialize)this.DataG1).BeginInit();
            this.SuspendLayout();
            // 
            // Proveedor
            // 
            this.Proveedor.BackColor = Color.LightCyan;
            this.Proveedor.Font = new Font("Arial", 12.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Proveedor.FormattingEnabled = true;
            this.Proveedor.Location = new Point(106, 40);
            this.Proveedor.Margin = new Padding(4);
            this.Proveedor.Name = "Proveedor";
            this.Proveedor.Size = new Size(487, 27);
            this.Proveedor.TabIndex = 97;

            // 
            // RUC
            // 
            this.RUC.BackColor = Color.LightCyan;
            this.RUC.Location = new Point(692, 40);
            this.RUC.Margin = new Padding(4);
            this.RUC.Name = "RUC";
            this.RUC.Size = new Size(147, 26);
            this.RUC.TabIndex = 98;
            this.RUC.Text = "8000123423-9";
            this.RUC.TextAlign = HorizontalAlignment.Center;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label8.Location = new Point(630, 47);
            this.Label8.Margin = new Padding(4, 0, 4, 0);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(42, 18);
            this.Label8.TabIndex = 104;
            this.Label8.Text = "RUC";

            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label7.Location = new Point(10, 48);
            this.Label7.Margin = new Padding(4, 0, 4, 0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(81, 18);
            this.Label7.TabIndex = 103;
            this.Label7.Text = "Proveedor";

            // 
            // Cant
            // 
            this.Cant.BackColor = Color.LightCyan;
            this.Cant.Location = new Point(106, 113);
            this.Cant.Margin = new Padding(4);
            this.Cant.Name = "Cant";
            this.Cant.Size = new Size(127, 26);
            this.Cant.TabIndex = 96;
            this.Cant.TextAlign = HorizontalAlignment.Center;

            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label5.Location = new Point(16, 117);
            this.Label5.Margin = new Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(72, 18);
            this.Label5.TabIndex = 102;
            this.Label5.Text = "Cantidad";

            // 
            // Precio
            // 
            this.Precio.BackColor = Color.LightCyan;
            this.Precio.Location = new Point(342, 113);
            this.Precio.Margin = new Padding(4);
            this.Precio.Name = "Precio";
            this.Precio.Size = new Size(147, 26);
            this.Precio.TabIndex = 95;
            this.Precio.TextAlign = HorizontalAlignment.Center;

            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label4.Location = new Point(280, 117);
            this.Label4.Margin = new Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(54, 18);
            this.Label4.TabIndex = 101;
            this.Label4.Text = "Precio";

            // 
            // Descrip
            // 
            this.Descrip.BackColor = Color.LightCyan;
            this.Descrip.Location = new Point(343, 79);
            this.Descrip.Margin = new Padding(4);
            this.Descrip.Name = "Descrip";
            this.Descrip.Size = new Size(496, 26);
            this.Descrip.TabIndex = 94;
            this.Descrip.TextAlign = HorizontalAlignment.Center;

            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label3.Location = new Point(247, 83);
            this.Label3.Margin = new Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(92, 18);
            this.Label3.TabIndex = 100;
            this.Label3.Text = "Descripción";

            // 
            // Codigo
            // 
            this.Codigo.BackColor = Color.LightCyan;
            this.Codigo.Location = new Point(106, 79);
            this.Codigo.Margin = new Padding(4);
            this.Codigo.Name = "Codigo";
            this.Codigo.Size = new Size(127, 26);
            this.Codigo.TabIndex = 93;
            this.Codigo.TextAlign = HorizontalAlignment.Center;

            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.ForeColor = Color.FromArgb(64, 64, 64);
            this.Label2.Location = new Point(16, 83);
            this.Label2.Margin = new Padding(4, 0, 4, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(60, 18);
            this.Label2.TabIndex = 99;
            this.Label2.Text = "Código";

            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(64, 64, 64);
            this.label1.Location = new Point(28, 14);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 18);
            this.label1.TabIndex = 105;
            this.label1.Text = "Fecha";

            // 
            // Fecha
            // 
            this.Fecha.CalendarMonthBackground = Color.White;
            this.Fecha.Location = new Point(106, 6);
            this.Fecha.Name = "Fecha";
            this.Fecha.Size = new Size(303, 26);
            this.Fecha.TabIndex = 106;

            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.FromArgb(64, 64, 64);
            this.label6.Location = new Point(426, 12);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(74, 18);
            this.label6.TabIndex = 107;
            this.label6.Text = "Timbrado";

            // 
            // Timbrado
            // 
            this.Timbrado.BackColor = Color.LightCyan;
            this.Timbrado.Location = new Point(499, 6);
            this.Timbrado.Margin = new Padding(4);
            this.Timbrado.Name = "Timbrado";
            this.Timbrado.Size = new Size(94, 26);
            this.Timbrado.TabIndex = 108;
            this.Timbrado.TextAlign = HorizontalAlignment.Center;

            // 
            // Factura
            // 
            this.Factura.BackColor = Color.LightCyan;
            this.Factura.Location = new Point(692, 6);
            this.Factura.Margin = new Padding(4);
            this.Factura.Name = "Factura";
            this.Factura.Size = new Size(147, 26);
            this.Factura.TabIndex = 110;
            this.Factura.TextAlign = HorizontalAlignment.Center;

            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.FromArgb(64, 64, 64);
            this.label9.Location = new Point(609, 12);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(82, 18);
            this.label9.TabIndex = 109;
            this.label9.Text = "Factura N°";

            // 
            // Listar
            // 
            this.Listar.Location = new Point(503, 113);
            this.Listar.Name = "Listar";
            this.Listar.Size = new Size(89, 26);
            this.Listar.TabIndex = 111;
            this.Listar.Text = "&Agregar";
            this.Listar.UseVisualStyleBackColor = true;
            this.Listar.Click += this.Listar_Click;
            // 
            // Quitar
            // 
            this.Quitar.Location = new Point(598, 113);
            this.Quitar.Name = "Quitar";
            this.Quitar.Size = new Size(89, 26);
            this.Quitar.TabIndex = 112;
            this.Quitar.Text = "&Quitar";
            this.Quitar.UseVisualStyleBackColor = true;
            this.Quitar.Click += this.Quitar_Click;

            // 
            // Limpiar
            // 
            this.Limpiar.Location = new Point(693, 112);
            this.Limpiar.Name = "Limpiar";
            this.Limpiar.Size = new Size(89, 26);
            this.Limpiar.TabIndex = 113;
            this.Limpiar.Text = "&Limpiar";
            this.Limpiar.UseVisualStyleBackColor = true;
            this.Limpiar.Click += this.Limpiar_Click;
            // 
            // DataG1
            // 
            this.DataG1.AllowUserToAddRows = false;
            this.DataG1.AllowUserToDeleteRows = false;
            this.DataG1.AllowUserToResizeColumns = false;
            this.DataG1.AllowUserToResizeRows = false;
            this.DataG1.BackgroundColor = Color.LightCyan;
            this.DataG1.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.DataG1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataG1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataG1.Columns.AddRange(new DataGridViewColumn[6] {this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6});
            this.DataG1.EnableHeadersVisualStyles = false;
            this.DataG1.Location = new Point(19, 158);
            this.DataG1.Name = "DataG1";
            this.DataG1.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.DataG1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataG1.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DataG1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.DataG1.Size = new Size(820, 443);
            this.DataG1.TabIndex = 114;

            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;

            // 
            // Column2
            // 
            this.Column2.HeaderText = "Código";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;

            // 
            // Column3
            // 
            this.Column3.HeaderText = "Cant";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;

            // 
            // Column4
            // 
            this.Column4.HeaderText = "Descripción";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;

            // 
            // Column5
            // 
            this.Column5.HeaderText = "Precio";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;

            // 
            // Column6
            // 
            this.Column6.HeaderText = "Monto";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;

            // 
            // ID_LABEL
            // 
            this.ID_LABEL.BackColor = Color.DarkRed;
            this.ID_LABEL.Location = new Point(600, 65);
            this.ID_LABEL.Name = "ID_LABEL";
            this.ID_LABEL.Size = new Size(46, 20);
            this.ID_LABEL.TabIndex = 115;
            this.ID_LABEL.Visible = false;
            // 
            // items_Label
            // 
            this.items_Label.Location = new Point(500, 139);
            this.items_Label.Name = "items_Label";
            this.items_Label.Size = new Size(336, 16);
            this.items_Label.TabIndex = 116;
            this.items_Label.Text = "items_Label";
            // 
            // Compras
            // 
            this.AutoScaleDimensions = new SizeF(9f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(856, 623);
            this.Controls.Add(this.items_Label);
            this.Controls.Add(this.ID_LABEL);
            this.Controls.Add(this.DataG1);
            this.Controls.Add(this.Limpiar);
            this.Controls.Add(this.Quitar);
            this.Controls.Add(this.Listar);
            this.Controls.Add(this.Factura);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.Timbrado);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Fecha);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Proveedor);
            this.Controls.Add(this.RUC);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Cant);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Precio);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Descrip);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Codigo);
            this.Controls.Add(this.Label2);
            this.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(64, 64, 64);
            this.Margin = new Padding(4);
            this.Name = "Compras";
            this.Text = "Compras";
            this.Load += this.Compras_Load;
            ((ISupportInitialize)this.DataG1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
