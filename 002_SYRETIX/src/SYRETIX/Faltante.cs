using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYRETIX
{
	/// <summary>
	/// Shown by Cobrar when the amount handed over does not cover the total: what is still owed in
	/// each currency (the sales screen's faltante1..4), and a box per currency for what the client
	/// hands in it. ENTER in a box passes that amount to the sales screen (faltanteN Escribir), which
	/// adds it to the payment; Cobrar is then pressed again.
	/// </summary>
	public class Faltante : Form
	{
		readonly Ventas venta;
		internal readonly TextBox[] montos = new TextBox[4];

		public Faltante(Ventas venta)
		{
			this.venta = venta;
			Text = "Faltante";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(360, 140);
			string[] simbolos = { Global.SIMB_, Global.simboloMoneda2, Global.simboloMoneda3, Global.simboloMoneda4 };
			string[] faltan = { venta.faltante1, venta.faltante2, venta.faltante3, venta.faltante4 };
			for (int n = 0; n < 4; n++)
			{
				int moneda = n + 1;
				Controls.Add(new Label { Text = "Faltante " + simbolos[n] + ": " + (faltan[n] ?? "").TrimStart('-'), Bounds = new Rectangle(10, 12 + 32 * n, 200, 24) });
				montos[n] = new TextBox { Name = "monto" + moneda, Bounds = new Rectangle(220, 8 + 32 * n, 130, 24) };
				montos[n].KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; Recibir(moneda); } };
				Controls.Add(montos[n]);
			}
		}

		/// <summary>The amount typed in the box of currency 1..4 goes to the payment.</summary>
		internal void Recibir(int moneda)
		{
			double valor;
			if (!double.TryParse(montos[moneda - 1].Text, out valor) || valor <= 0)
			{
				montos[moneda - 1].SelectAll();
				return;
			}
			switch (moneda)
			{
				case 1: venta.faltanteVal1 = valor; venta.faltante1Escribir(); break;
				case 2: venta.faltanteVal2 = valor; venta.faltante2Escribir(); break;
				case 3: venta.faltanteVal3 = valor; venta.faltante3Escribir(); break;
				case 4: venta.faltanteVal4 = valor; venta.faltante4Escribir(); break;
			}
			Close();
		}
	}
}
