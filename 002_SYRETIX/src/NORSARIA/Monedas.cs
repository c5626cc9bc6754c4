/*
 * Lets the user edit four currency rows and stores them on a web server. Each row has a symbol and
 * a name, and rows two to four also have an operation and a value. On load it posts to the
 * retrieval script and copies the reply's fields into the boxes, keeping the designer defaults if
 * the call fails or returns nothing. The register button posts the same fourteen fields, in the
 * same order, to the saving script. Resize keeps the panel centered and recolors the form, and
 * each value box clears itself when its text stops parsing as a number.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using RJControls;
using System.Data.SQLite;
using SYRETIX;
using System.Net.Http;

namespace NORSARIA
{
	public partial class Monedas : Form
	{
		public Monedas()
		{
			InitializeComponent();
		}
		private void Monedas_Load(object sender, EventArgs e)
		{
			// Index 1 is "Dividir". It is set before the request so the combos hold a choice even
			// when the fetch fails or the reply is skipped.
			ComOper2.SelectedIndex = 1;
			ComOper3.SelectedIndex = 1;
			ComOper4.SelectedIndex = 1;

			HttpWebRequest request;
			request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/monedas_recuperar.php");
			request.Method = "POST";
			byte[] byteArray = Encoding.UTF8.GetBytes(string.Format("nu={0}▼", ""));
			request.ContentType = "application/x-www-form-urlencoded";
			// ContentLength must be the byte count of the UTF-8 body, not its character count,
			// since '▼' takes three bytes in UTF-8.
			request.ContentLength = byteArray.Length;
			string respuesta;
			try
			{
				Stream dataStream = request.GetRequestStream();
				dataStream.Write(byteArray, 0, byteArray.Length);
				dataStream.Close();
				using WebResponse response = request.GetResponse();
				dataStream = response.GetResponseStream();
				StreamReader streamReader = new StreamReader(dataStream);
				respuesta = streamReader.ReadToEnd();
				streamReader.Close();
				dataStream.Close();
				response.Close();
			}
			catch (Exception ex)
			{
				(ex as WebException)?.Response?.Close();
				// Any failure, including no connection, shows the exception text and returns,
				// leaving the designer defaults in the boxes.
				MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string strDatosMayuscula = respuesta.ToUpper();
			// A reply that contains an HTML line break tag, in any letter case, is treated as a
			// server error page and shown raw instead of parsed.
			bool errorOcurrido = strDatosMayuscula.Contains("<BR");
			if (errorOcurrido)
			{
				MessageBox.Show(respuesta);
			}

			else
			if (respuesta != "")
			{
				char char_separa = '↔';
				// Records split on '↔', fields on '▲'. Field 0 is skipped, and fields 1 to 14 fill
				// the rows top to bottom. A record with fewer than 15 fields, such as a short reply
				// without '▲', is skipped. Every record writes the same boxes, so the last one wins.
				string[] registros = respuesta.Split(char_separa);
				foreach (var registro in registros)
				{
					if (string.IsNullOrWhiteSpace(registro))
					{ continue; }

					char char_campo = '▲';
					string[] campos;
					campos = registro.Split(char_campo);
					if (campos.Length < 15)
					{ continue; }

					Txt_simbolo1.Text = campos[1];
					Txt_Descrip1.Text = campos[2];
					Txt_simbolo2.Text = campos[3];
					Txt_Descrip2.Text = campos[4];
					ComOper2.Text = campos[5];
					// Assigning a value box raises its TextChanged handler, so a field that is not
					// a number is cleared at once.
					TxtValor2.Text = campos[6];
					Txt_simbolo3.Text = campos[7];
					Txt_Descrip3.Text = campos[8];
					ComOper3.Text = campos[9];
					TxtValor3.Text = campos[10];
					Txt_simbolo4.Text = campos[11];
					Txt_Descrip4.Text = campos[12];
					ComOper4.Text = campos[13];
					TxtValor4.Text = campos[14];

				}

			}


		}

		private void Monedas_Activated(object sender, EventArgs e)
		{
			this.Width = 20;
		}

		private void Monedas_Resize(object sender, EventArgs e)
		{
			// Centers the panel. For a 1200-pixel-wide form and the 594-pixel panel, Left = 600 -
			// 297 = 303.
			panel1.Left = this.Width / 2 - panel1.Width / 2;
			panel1.Top = this.Height / 2 - panel1.Height / 2;

			Btn_Cerrar.Top = 0;
			// Pins the close button to the panel's top-right corner: 594 - 25 = 569.
			Btn_Cerrar.Left = panel1.Width - Btn_Cerrar.Width;

			Button1.BackColor = Global.ColorSistema;
			this.BackColor = Global.ColorSistema;

			Lb_Titulo.Top = 0;
			Lb_Titulo.Left = 0;
			Lb_Titulo.Text = this.Text;

		}

		private void Btn_Cerrar_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			// Parametros *********************************************
			string Simbolo;
			string Descripcion;
			string SimboloConvertido;
			string DescripcionConvertido;
			string Operador;
			string sValor;
			string Simbolo2;
			string Descripcion2;
			string Operador2;
			string sValor2;
			string Simbolo3;
			string Descripcion3;
			string Operador3;
			string sValor3;

			// Row one carries no operation or value. Rows two to four each add an operation and a
			// value.
			Simbolo = Txt_simbolo1.Text;
			Descripcion = Txt_Descrip1.Text;
			SimboloConvertido = Txt_simbolo2.Text;
			DescripcionConvertido = Txt_Descrip2.Text;
			Operador = ComOper2.Text;
			sValor = TxtValor2.Text;

			Simbolo2 = Txt_simbolo3.Text;
			Descripcion2 = Txt_Descrip3.Text;
			Operador2 = ComOper3.Text;
			sValor2 = TxtValor3.Text;

			Simbolo3 = Txt_simbolo4.Text;
			Descripcion3 = Txt_Descrip4.Text;
			Operador3 = ComOper4.Text;
			sValor3 = TxtValor4.Text;

			HttpWebRequest request;
			request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/monedas_registrar.php");
			request.Method = "POST";
			// Each of the fourteen fields is followed by '▼', and the whole string is
			// percent-escaped so spaces, accents and separators survive form encoding. The field
			// order matches what Monedas_Load reads back as fields 1 to 14.
			byte[] byteArray = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼{1}▼{2}▼{3}▼{4}▼{5}▼{6}▼{7}▼{8}▼{9}▼{10}▼{11}▼{12}▼{13}▼", Simbolo, Descripcion, SimboloConvertido, DescripcionConvertido, Operador, sValor, Simbolo2, Descripcion2, Operador2, sValor2, Simbolo3, Descripcion3, Operador3, sValor3)));
			request.ContentType = "application/x-www-form-urlencoded";
			request.ContentLength = byteArray.Length;
			string respuesta;
			try
			{
				Stream dataStream = request.GetRequestStream();
				dataStream.Write(byteArray, 0, byteArray.Length);
				dataStream.Close();
				using WebResponse response = request.GetResponse();
				dataStream = response.GetResponseStream();
				StreamReader streamReader = new StreamReader(dataStream);
				respuesta = streamReader.ReadToEnd();
				streamReader.Close();
				dataStream.Close();
				response.Close();
			}
			catch (Exception ex)
			{
				(ex as WebException)?.Response?.Close();
				MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string strDatosMayuscula = respuesta.ToUpper();
			bool errorOcurrido = strDatosMayuscula.Contains("<BR");
			if (errorOcurrido)
			{
				MessageBox.Show(respuesta);
			}

			else
			if (respuesta != "")
			{
				// A non-empty reply without an error tag is shown, and then the whole application
				// exits, not just this form. An empty reply does nothing and leaves the form open.
				MessageBox.Show(respuesta);
				Application.Exit();
			}

		}

		private void TxtValor2_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The number is parsed only to check it, using the current culture, so whether
				// "1,5" or "1.5" passes depends on that culture. Any failure clears the box and
				// returns focus to it, including an empty box after the last digit is deleted.
				double sValor = double.Parse(TxtValor2.Text);
			}
			catch
			{
				TxtValor2.Text = "";
				TxtValor2.Focus();
			}
		}

		private void TxtValor3_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Same numeric check as TxtValor2, for the third row's value.
				double sValor = double.Parse(TxtValor3.Text);
			}
			catch
			{
				TxtValor3.Text = "";
				TxtValor3.Focus();
			}
		}

		private void TxtValor4_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Same numeric check as TxtValor2, for the fourth row's value.
				double sValor = double.Parse(TxtValor4.Text);
			}
			catch
			{
				TxtValor4.Text = "";
				TxtValor4.Focus();
			}
		}
	}
}
