using System;
using System.Windows.Forms;

// The smallest pieces the sales screen names and that belong to later issues (documents, on-hold
// and online sales: issue 5; e-invoice: issue 6). They only let the screen compile: each says so
// and does nothing else; those issues replace them.
namespace SYRETIX
{
	public partial class Ventas
	{
		// Electronic invoice (issue 6).
		void EnviarDatos()
		{
			label14.Visible = false;
			MessageBox.Show("Factura electrónica: todavía no disponible.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}
}
