using System;
using System.Windows.Forms;

// The smallest pieces the sales screen names and that belong to later issues (documents, on-hold
// and online sales: issue 5; e-invoice: issue 6). They only let the screen compile: each says so
// and does nothing else; those issues replace them.
namespace SYRETIX
{
	public partial class Ventas
	{
		// Sales on hold (issue 5).
		void button3_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Ventas en espera: todavía no disponible.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		// Online sales (issue 5).
		void Venta_lineaClick()
		{
			Global.venta_enLinea = 0;
		}

		// Electronic invoice (issue 6).
		void EnviarDatos()
		{
			label14.Visible = false;
			MessageBox.Show("Factura electrónica: todavía no disponible.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	// Promissory note (issue 5).
	public class Pagare : Form
	{
		public TextBox Deudor = new TextBox(), CI_deudor = new TextBox(), Dom_Deudor = new TextBox(), Monto = new TextBox(), Cel_Deudor = new TextBox();
	}

	// Manual invoice number (issue 5).
	public class FacturaNum : Form
	{
	}

	// Notary invoice data (issue 5).
	public class Objeto : Form
	{
	}

	// Built and dropped by the sales screen; nothing of it is used.
	public class Inicio
	{
	}
}
