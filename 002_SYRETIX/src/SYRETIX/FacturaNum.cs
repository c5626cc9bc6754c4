using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace SYRETIX
{
	/// <summary>
	/// With the sales book on (Lv), the number of the pre-printed invoice is confirmed before each
	/// invoice: it shows the next number of the register's counter, and Aceptar sets the counter to
	/// the number typed, which the invoice then takes (GeneraNumFactura), and Global.NUM_FACT.
	/// </summary>
	public class FacturaNum : Form
	{
		internal TextBox Numero = new TextBox();

		public FacturaNum()
		{
			Text = "Número de factura";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(360, 80);
			Controls.Add(new Label { Text = "Factura N° " + Global.num_esta + "-" + Global.NUM_caja + "-", Bounds = new Rectangle(10, 12, 150, 24) });
			Numero.Bounds = new Rectangle(165, 8, 185, 24);
			Numero.Text = Convert.ToString(new SQLiteCommand("SELECT NUM_FACT FROM CONFIG" + Global.NUM_caja + ";", Global.conexion).ExecuteScalar());
			Controls.Add(Numero);
			Button aceptar = new Button { Text = "Aceptar", Bounds = new Rectangle(240, 44, 110, 28) };
			aceptar.Click += Aceptar_Click;
			Controls.Add(aceptar);
			AcceptButton = aceptar;
		}

		internal void Aceptar_Click(object sender, EventArgs e)
		{
			int numero;
			if (!int.TryParse(Numero.Text, out numero))
			{
				MessageBox.Show("Escriba solo el número de la factura.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			SQLiteCommand cmd = new SQLiteCommand("UPDATE CONFIG" + Global.NUM_caja + " SET NUM_FACT=@num;", Global.conexion);
			cmd.Parameters.AddWithValue("@num", numero);
			cmd.ExecuteNonQuery();
			Global.NUM_FACT = string.Format("{0:000}-{1}-{2:0000000}", int.Parse(Global.num_esta), Global.NUM_caja, numero);
			Close();
		}
	}
}
