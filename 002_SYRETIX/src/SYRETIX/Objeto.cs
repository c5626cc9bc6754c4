using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYRETIX
{
	/// <summary>
	/// The data of the deed a notary invoice (A4 Entero, Escribanía) prints: object, deed number,
	/// protocol, section and taxpayer. Aceptar keeps them in Global for the invoice.
	/// </summary>
	public class Objeto : Form
	{
		internal TextBox[] cajas = new TextBox[5];

		public Objeto()
		{
			Text = "Datos de la escritura";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(420, 200);
			string[] titulos = { "Objeto", "Nro. de Escritura", "Protocolo", "Sección", "Contribuyente" };
			string[] valores = { Global.Objeto, Global.NumEscri, Global.Protocolo, Global.SeccEscri, Global.Contri };
			for (int n = 0; n < 5; n++)
			{
				Controls.Add(new Label { Text = titulos[n], Bounds = new Rectangle(10, 10 + 30 * n, 110, 24) });
				cajas[n] = new TextBox { Text = valores[n] ?? "", Bounds = new Rectangle(125, 8 + 30 * n, 285, 24) };
				Controls.Add(cajas[n]);
			}
			Button aceptar = new Button { Text = "Aceptar", Bounds = new Rectangle(300, 162, 110, 28) };
			aceptar.Click += Aceptar_Click;
			Controls.Add(aceptar);
			AcceptButton = aceptar;
		}

		internal void Aceptar_Click(object sender, EventArgs e)
		{
			Global.Objeto = cajas[0].Text;
			Global.NumEscri = cajas[1].Text;
			Global.Protocolo = cajas[2].Text;
			Global.SeccEscri = cajas[3].Text;
			Global.Contri = cajas[4].Text;
			Close();
		}
	}
}
