using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYRETIX
{
	/// <summary>
	/// The pagaré of a credit sale: the sales screen fills the debtor and the amount; the creditor
	/// (the business), a co-debtor, the due date and the instalment are completed here. Generar
	/// puts them in the Global fields pagarePDF prints and opens the document.
	/// </summary>
	public class Pagare : Form
	{
		public TextBox Acreedor, CI_Acreedor, Deudor, CI_deudor, Dom_Deudor, Cel_Deudor, Codeudor, CI_Codeudor, Dom_Codeudor, Cel_Codeudor, Monto, Ciudad, Texto;
		public DateTimePicker Vencimiento = new DateTimePicker { Format = DateTimePickerFormat.Short };
		public NumericUpDown Cuota = new NumericUpDown { Minimum = 1, Maximum = 999, Value = 1 }, Cuotas = new NumericUpDown { Minimum = 1, Maximum = 999, Value = 1 };
		int fila;

		public Pagare()
		{
			Text = "Pagaré";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			Acreedor = Caja("A la orden de", Global.Razon_EMPRESA);
			CI_Acreedor = Caja("C.I./RUC", Global.Ruc_EMPRESA);
			Deudor = Caja("Deudor", "");
			CI_deudor = Caja("C.I. deudor", "");
			Dom_Deudor = Caja("Domicilio", "");
			Cel_Deudor = Caja("Teléfono", "");
			Codeudor = Caja("Codeudor", "");
			CI_Codeudor = Caja("C.I. codeudor", "");
			Dom_Codeudor = Caja("Domicilio", "");
			Cel_Codeudor = Caja("Teléfono", "");
			Monto = Caja("Monto", "");
			Ciudad = Caja("Ciudad", Global.PresuCiudad);
			Texto = Caja("Texto", Global.Text_Pagare);
			Vencimiento.Value = DateTime.Today.AddDays(30);
			Fila("Vencimiento", Vencimiento);
			Fila("Cuota", Cuota);
			Fila("de", Cuotas);
			Button generar = new Button { Text = "Generar", Bounds = new Rectangle(300, 8 + 30 * fila, 110, 28) };
			generar.Click += Generar_Click;
			Controls.Add(generar);
			AcceptButton = generar;
			ClientSize = new Size(420, 44 + 30 * fila);
		}

		TextBox Caja(string titulo, string texto)
		{
			TextBox caja = new TextBox { Text = texto ?? "" };
			Fila(titulo, caja);
			return caja;
		}

		void Fila(string titulo, Control control)
		{
			Controls.Add(new Label { Text = titulo, Bounds = new Rectangle(10, 10 + 30 * fila, 110, 24) });
			control.Bounds = new Rectangle(125, 8 + 30 * fila++, 285, 24);
			Controls.Add(control);
		}

		internal void Generar_Click(object sender, EventArgs e)
		{
			Global.AquienP = Acreedor.Text;
			Global.CI_AquienP = CI_Acreedor.Text;
			Global.FechaP = DateTime.Today.ToString("dd/MM/yyyy");
			Global.Fecha_VP = Vencimiento.Value.ToString("dd/MM/yyyy");
			Global.FechaVLP = Vencimiento.Value.ToString("dd 'de' MMMM 'de' yyyy");
			Global.DeuP = Deudor.Text;
			Global.CI_DeuP = CI_deudor.Text;
			Global.Dom_DeuP = Dom_Deudor.Text;
			Global.Cel_DeuP = Cel_Deudor.Text;
			Global.Co_DeuP = Codeudor.Text;
			Global.CI_CoDeuP = CI_Codeudor.Text;
			Global.Dom_CodP = Dom_Codeudor.Text;
			Global.Cel_CoDeuP = Cel_Codeudor.Text;
			Global.SimP = Global.SIMB_ + " ";
			Global.MontoP = Monto.Text;
			Global.Num1P = (int)Cuota.Value;
			Global.Num2P = (int)Cuotas.Value;
			Global.CiudadP = Ciudad.Text;
			Global.Text_Pagare = Texto.Text;
			new pagarePDF().PagareMostrarPDF();
			Close();
		}
	}
}
