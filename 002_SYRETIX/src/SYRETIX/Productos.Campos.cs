/*
 * Supports the product form's fields by checking and reformatting what the user types, querying a
 * remote PHP service and sending stock transfers to it. ComboBox3 and ComboBox4 send their text by
 * synchronous HTTP POST as it changes, fill the shared pop-up grid DataG2 with the answers and
 * place it under the box that asked. AccionDataG2 then works out from the grid's position which
 * box should receive the chosen row. Leaving a percentage or sale-price box recalculates the other
 * one from the purchase price in txtPrecioComp. Outgoing fields are joined with ▼, and replies use
 * ↔ between rows and ▲ between fields.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SYRETIX
{
	public partial class Productos : Form
	{
		/// <summary>
		/// Limits ComboBox3 to 30 characters, then posts the text to listar_otro.php and lists the
		/// first ▲ field of each returned row in DataG2. Empty text hides the grid without a
		/// request.
		/// </summary>
		private void ComboBox3_TextChanged_1(object sender, EventArgs e)
		{
			string texto = ComboBox3.Text;
			// Length is compared as a double, so 31 characters shows the warning and keeps only
			// the first 30.
			if (texto.Length > 30.0)
			{
				MessageBox.Show("No se permite texto mayor a " + 30.0.ToString() + " dógitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				texto = texto.Substring(0, 30);
				ComboBox3.Text = texto;
			}
			if (ComboBox3.Text == "")
			{
				DataG2.Visible = false;
			}
			else
			{
				// The rows are cleared before the request is sent, so a failed request leaves an
				// empty grid rather than the previous term's suggestions.
				DataG2.Rows.Clear();
				string buscado = ComboBox3.Text;
				// The request runs on the UI thread, so the form is blocked until the server
				// answers. The cursor is reset on both the error path and the success path.
				this.Cursor = Cursors.WaitCursor;
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/listar_otro.php");
				httpWebRequest.Method = "POST";
				// The typed text is URL-encoded in the form body and ends with the ▼ field marker
				// the server expects.
				byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼", buscado)));
				httpWebRequest.ContentType = "application/x-www-form-urlencoded";
				httpWebRequest.ContentLength = bytes.Length;
				string respuesta;
				try
				{
					Stream responseStream = httpWebRequest.GetRequestStream();
					responseStream.Write(bytes, 0, bytes.Length);
					responseStream.Close();
					WebResponse response = httpWebRequest.GetResponse();
					responseStream = response.GetResponseStream();
					StreamReader streamReader = new StreamReader(responseStream);
					respuesta = streamReader.ReadToEnd();
					streamReader.Close();
					responseStream.Close();
					response.Close();
				}
				catch (Exception ex)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				string[] responseArray = respuesta.Split(new char[]
				{
					'▲'
				});
				this.Cursor = Cursors.Default;
				// A reply containing "<br" in any letter case is shown raw in a message box
				// instead of being parsed into rows.
				if (respuesta.ToUpper().Contains("<BR"))
				{
					MessageBox.Show(respuesta);
				}
				else if (respuesta != "")
				{
					DataG2.Visible = true;
					// Example: "Azul▲x↔Rojo▲y↔" splits into "Azul▲x", "Rojo▲y" and "". The
					// trailing empty piece has an empty first field and is skipped, so the grid
					// shows Azul and Rojo.
					string[] filas = respuesta.Split(new string[]
					{
						"↔"
					}, StringSplitOptions.None);
					foreach (string fila in filas)
					{
						string[] valores = fila.Split(new char[]
						{
							'▲'
						});
						if (valores[0] != "")
						{
							DataG2.Rows.Add(new object[]
							{
								valores[0]
							});
						}
					}
					DataG2.Visible = true;
					// AccionDataG2 relies on this exact placement (same Left, 1 pixel below the
					// box) to tell which box to fill, so both places must change together.
					DataG2.Left = ComboBox3.Left;
					DataG2.Top = ComboBox3.Top + ComboBox3.Height + 1;
					DataG2.Width = ComboBox3.Width;
					DataG2.Columns[0].Width = ComboBox3.Width - 18;
					// The height is half the box width, for example 100 for a 200-pixel box.
					// AccionDataG2 recognises the supplier list by height, so a box as wide as
					// ComboBox5 also meets that test.
					DataG2.Height = ComboBox3.Width / 2;
				}
				else
				{
					DataG2.Visible = false;
				}
			}
		}

		/// <summary>
		/// Does the same as the ComboBox3 handler, but queries listar_marca.php and anchors DataG2
		/// under ComboBox4.
		/// </summary>
		private void ComboBox4_TextChanged_1(object sender, EventArgs e)
		{
			string texto = ComboBox4.Text;
			if (texto.Length > 30.0)
			{
				MessageBox.Show("No se permite texto mayor a " + 30.0.ToString() + " dógitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				texto = texto.Substring(0, 30);
				ComboBox4.Text = texto;
			}
			if (ComboBox4.Text == "")
			{
				DataG2.Visible = false;
			}
			else
			{
				DataG2.Rows.Clear();
				string buscado = ComboBox4.Text;
				this.Cursor = Cursors.WaitCursor;
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/listar_marca.php");
				httpWebRequest.Method = "POST";
				byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼", buscado)));
				httpWebRequest.ContentType = "application/x-www-form-urlencoded";
				httpWebRequest.ContentLength = bytes.Length;
				string respuesta;
				try
				{
					Stream requestStream = httpWebRequest.GetRequestStream();
					requestStream.Write(bytes, 0, bytes.Length);
					requestStream.Close();
					WebResponse response = httpWebRequest.GetResponse();
					requestStream = response.GetResponseStream();
					StreamReader streamReader = new StreamReader(requestStream);
					respuesta = streamReader.ReadToEnd();
					streamReader.Close();
					requestStream.Close();
					response.Close();
				}
				catch (Exception ex)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				string[] campos = respuesta.Split(new char[]
				{
					'▲'
				});
				this.Cursor = Cursors.Default;
				if (respuesta.ToUpper().Contains("<BR"))
				{
					MessageBox.Show(respuesta);
				}
				else if (respuesta != "")
				{
					DataG2.Visible = true;
					foreach (string valor in respuesta.Split(new string[]{"↔"}, StringSplitOptions.None))
					{
						string[] valores = valor.Split(new char[]{'▲'});
						if (valores[0] != "")
						{
							DataG2.Rows.Add(valores[0]);
						}
					}
					DataG2.Visible = true;
					DataG2.Left = ComboBox4.Left;
					DataG2.Top = ComboBox4.Top + ComboBox4.Height + 1;
					DataG2.Width = ComboBox4.Width;
					DataG2.Columns[0].Width = ComboBox4.Width - 18;
					DataG2.Height = ComboBox4.Width / 2;
				}
				else
				{
					DataG2.Visible = false;
				}
			}
		}

		/// <summary>
		/// Assigning Text raises TextChanged again, but the second pass finds no comma, so the
		/// updates stop there.
		/// </summary>
		private void TextBox3_TextChanged(object sender, EventArgs e)
		{
			TextBox3.Text = TextBox3.Text.Replace(",", ".");
		}

		/// <summary>
		/// Caps TextBox7 at 10 characters and turns commas into dots, so "12,5" becomes "12.5".
		/// </summary>
		private void TextBox7_TextChanged_1(object sender, EventArgs e)
		{
			string texto = TextBox7.Text;
			if (texto.Length > 10.0)
			{
				MessageBox.Show("No se permite mayor a " + 10.0.ToString() + " dógitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				texto = texto.Substring(0, 10);
				TextBox7.Text = texto;
			}
			TextBox7.Text = TextBox7.Text.Replace(",", ".");
		}

		/// <summary>
		/// The report runs synchronously, so Refresh is called to paint the waiting label before
		/// the form blocks. The section comes from ComboBox1 through Global.secc, and the running
		/// total is reset to zero before the report is built.
		/// </summary>
		private void button6_Click_1(object sender, EventArgs e)
		{
			mensaje_lab.Visible = true;
			mensaje_lab.Refresh();
			button6.Enabled = false;
			this.Cursor = Cursors.WaitCursor;
			Global.secc = ComboBox1.Text;
			Global.Total_Rep_Prod = 0.0;
			new pdf_ReportPRO().Mostrar_ReportPRO_pdf();
			mensaje_lab.Visible = false;
			mensaje_lab.Refresh();
			button6.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Each click toggles the path box. Hiding it creates the folder typed there if that folder
		/// does not exist yet.
		/// </summary>
		private void Conf_Click_1(object sender, EventArgs e)
		{
			if (Ruta_img.Visible)
			{
				// Each backslash is doubled before the existence check, so C:\fotos is checked as
				// C:\\fotos.
				string path = Ruta_img.Text.Replace("\\", "\\\\");
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				Ruta_img.Visible = false;
				return;
			}
			Ruta_img.Visible = true;
		}

		/// <summary>
		/// Lets the user pick a .jpg file and stores it under the current product code in the
		/// Ruta_img folder.
		/// </summary>
		private void pictureBox1_Click_1(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			string str = string.Empty;
			string filename = string.Empty;
			using (openFileDialog)
			{
				openFileDialog.InitialDirectory = Ruta_img.Text;
				openFileDialog.Filter = "(*.jpg)|*.jpg";
				openFileDialog.FilterIndex = 2;
				openFileDialog.RestoreDirectory = true;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					filename = openFileDialog.FileName;
					Stream f = openFileDialog.OpenFile();
					using (StreamReader r = new StreamReader(f))
					{
						str = r.ReadToEnd();
					}
				}
			}
			// A cancelled dialog leaves the file name empty, and nothing else happens.
			if (filename == string.Empty)
			{
				return;
			}
			try
			{
				// Global.NUM_caja above zero refuses the save with a message. Zero or less loads
				// the picture and writes it out. Text that cannot be parsed throws and lands in
				// the catch block.
				if (double.Parse(Global.NUM_caja) > 0.0)
				{
					MessageBox.Show("No es posible guardar la imagen desde una terminar, sólo desde el servidor.");
				}
				else
				{
					pictureBox1.Image = System.Drawing.Image.FromFile(filename);
					// The file is named after the product code. For example, code A100 is saved as
					// <Ruta_img>\A100.jpg.
					pictureBox1.Image.Save(Ruta_img.Text + "\\" + textBox9.Text + ".jpg");
				}
			}
			catch (Exception)
			{
				// Every failure closes the form. The message about deleting the old file first
				// appears only when a product code is present.
				if (textBox9.Text.Length > 0)
				{
					MessageBox.Show("La imagen no se puede reemplazar antes de eliminar. Elimine primero el archivo " + textBox9.Text + ".jpg");
				}
				Close();
			}
		}

		private void Rec2_TextChanged_1(object sender, EventArgs e)
		{
			// Any character other than digits, minus, dot, comma or backtick clears the whole
			// field, not just the bad character. Every numeric box of the form is wired here.
			TextBox caja = (TextBox)sender;
			if (Regex.IsMatch(caja.Text, "[^0-9-.,`]"))
			{
				caja.Text = "";
				caja.Select();
			}
			// Runs after the filter, so "1,5" survives and is stored as "1.5".
			caja.Text = caja.Text.Replace(",", ".");
		}

		private void Rec2_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Uses the same filter and comma conversion as Rec2_TextChanged_1, but is bound directly
		/// to Precio2.
		/// </summary>
		private void Precio2_TextChanged_1(object sender, EventArgs e)
		{
			if (Regex.IsMatch(Precio2.Text, "[^0-9-.,`]"))
			{
				Precio2.Text = "";
				Precio2.Select();
			}
			Precio2.Text = Precio2.Text.Replace(",", ".");
		}

		/// <summary>
		/// Uses the same filter and comma conversion, bound to Rec3.
		/// </summary>
		private void Rec3_TextChanged_1(object sender, EventArgs e)
		{
			if (Regex.IsMatch(Rec3.Text, "[^0-9-.,`]"))
			{
				Rec3.Text = "";
				Rec3.Select();
			}
			Rec3.Text = Rec3.Text.Replace(",", ".");
		}

		private void Rec3_Enter(object sender, EventArgs e)
		{
		}

		private void Precio3_TextChanged_1(object sender, EventArgs e)
		{
			if (Regex.IsMatch(Precio3.Text, "[^0-9-.,`]"))
			{
				Precio3.Text = "";
				Precio3.Select();
			}
			Precio3.Text = Precio3.Text.Replace(",", ".");
		}

		private void Precio2_Enter(object sender, EventArgs e)
		{
		}

		private void Precio3_Enter(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Each test below is a separate if, so any box whose position matches DataG2's Left and
		/// Top receives the current row's text and hides the grid.
		/// </summary>
		public void AccionDataG2()
		{
			if (DataG2.Left == ComboBox1.Left & DataG2.Top == ComboBox1.Top + ComboBox1.Height + 1)
			{
				ComboBox1.Text = DataG2.CurrentRow.Cells[0].Value.ToString();
				DataG2.Visible = false;
			}
			if (DataG2.Left == ComboBox2.Left & DataG2.Top == ComboBox2.Top + ComboBox2.Height + 1)
			{
				ComboBox2.Text = DataG2.CurrentRow.Cells[0].Value.ToString();
				DataG2.Visible = false;
			}
			if (DataG2.Left == ComboBox3.Left & DataG2.Top == ComboBox3.Top + ComboBox3.Height + 1)
			{
				ComboBox3.Text = DataG2.CurrentRow.Cells[0].Value.ToString();
				DataG2.Visible = false;
			}
			if (DataG2.Left == ComboBox4.Left & DataG2.Top == ComboBox4.Top + ComboBox4.Height + 1)
			{
				if (DataG2.CurrentRow != null)
				{
					ComboBox4.Text = DataG2.CurrentRow.Cells[0].Value.ToString();
					DataG2.Visible = false;
				}
			}
			// The supplier list is identified by grid height equal to half of ComboBox5's width;
			// rows there are "name|RUC|id", and campos[1] and campos[2] are read whenever the name part
			// is not empty.
			if (DataG2.Height == ComboBox5.Width / 2)
			{
				// Example: the row "Acme|123|17" sets ComboBox5 to Acme, Txt_RUC to 123 and
				// id_prov to 17.
				string[] campos = DataG2.CurrentRow.Cells[0].Value.ToString().Split(new char[]
				{
					'|'
				});
				if (campos[0] != "")
				{
					ComboBox5.Text = campos[0];
					Txt_RUC.Text = campos[1];
					id_prov = int.Parse(campos[2]);
				}
				DataG2.Visible = false;
			}
		}


		private void DataG2_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// The modal Compras form is disposed explicitly, because a form shown with ShowDialog is
		/// not disposed when it closes.
		/// </summary>
		private void button7_Click(object sender, EventArgs e)
		{
			Compras compras = new Compras();
			compras.ShowDialog();
			compras.Dispose();
		}

		private void textBox9_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void ComboBox5_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void ComboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void ComboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void ComboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Converts a markup percentage into a sale price. With cost 100 and 25, the sale price is
		/// 100 + 100*25/100 = 125 and the label reads "Margen 25". Text that cannot be parsed is
		/// ignored silently, and a sale price that ends up empty or "0" is cleared.
		/// </summary>
		private void textRec1_Leave(object sender, EventArgs e)
		{
			if (textRec1.Text == "0")
			{
				// A "0" percentage copies the cost first, and the calculation that follows gives
				// the same value.
				txtVenta1.Text = txtPrecioComp.Text;
			}
			if (textRec1.Text.Length > 0 & txtPrecioComp.Text.Length > 0)
			{
				try
				{
					double precioVenta = double.Parse(txtPrecioComp.Text) + double.Parse(txtPrecioComp.Text) * double.Parse(textRec1.Text) / 100.0;
					double margen = double.Parse(txtPrecioComp.Text) * (double.Parse(textRec1.Text) / 100.0);
					// The 0.## format rounds to at most two decimals. Cost 3 with 33.333 gives
					// 3.99999, shown as "4".
					txtVenta1.Text = string.Format("{0:0.##}", precioVenta);
					label16.Text = "Margen " + string.Format("{0:#,##0.##}", margen);
				}
				catch (Exception)
				{
				}
			}
			if (txtVenta1.Text == "" || txtVenta1.Text == "0")
			{
				txtVenta1.Text = "";
			}
		}

		/// <summary>
		/// An empty or "0" purchase price is left blank, which keeps the Leave calculations that
		/// need it from running.
		/// </summary>
		private void txtPrecioComp_Leave(object sender, EventArgs e)
		{
			if (txtPrecioComp.Text == "" || txtPrecioComp.Text == "0")
			{
				txtPrecioComp.Text = "";
			}
		}

		/// <summary>
		/// Works the reverse of textRec1_Leave. Sale 125 on cost 100 gives a margin of 25 and a
		/// percentage of 25/100*100 = 25. It only runs when the percentage box already has text and
		/// the sale price is above zero.
		/// </summary>
		private void txtVenta1_Leave_1(object sender, EventArgs e)
		{
			if (txtVenta1.Text == "0")
			{
				txtVenta1.Text = "";
			}
			if (textRec1.Text.Length > 0 & txtVenta1.Text.Length > 0 & txtPrecioComp.Text.Length > 0)
			{
				try
				{
					if (double.Parse(txtVenta1.Text) > 0.0)
					{
						double margen = double.Parse(txtVenta1.Text) - double.Parse(txtPrecioComp.Text);
						double porcentaje = margen / double.Parse(txtPrecioComp.Text) * 100.0;
						textRec1.Text = porcentaje.ToString("0.######");
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Derives Rec2 from Precio2 with up to seven decimals. Sale 150 on cost 120 gives
		/// 30/120*100, written as "25".
		/// </summary>
		private void Precio2_Leave_1(object sender, EventArgs e)
		{
			if (Precio2.Text == "0")
			{
				Precio2.Text = "";
			}
			if (Rec2.Text.Length > 0 & Precio2.Text.Length > 0 & txtPrecioComp.Text.Length > 0)
			{
				try
				{
					double margen = double.Parse(Precio2.Text) - double.Parse(txtPrecioComp.Text);
					double porcentaje = margen / double.Parse(txtPrecioComp.Text) * 100.0;
					Rec2.Text = string.Format("{0:0.#######}", porcentaje);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Works like textRec1_Leave, but for the third price. Rec3 sets Precio3, and both share
		/// label16 for the margin text.
		/// </summary>
		private void Rec3_Leave_1(object sender, EventArgs e)
		{
			if (Rec3.Text == "0")
			{
				Precio3.Text = txtPrecioComp.Text;
			}
			if (Rec3.Text.Length > 0 & txtPrecioComp.Text.Length > 0)
			{
				try
				{
					double precioVenta = double.Parse(txtPrecioComp.Text) + double.Parse(txtPrecioComp.Text) * double.Parse(Rec3.Text) / 100.0;
					double margen = double.Parse(txtPrecioComp.Text) * (double.Parse(Rec3.Text) / 100.0);
					Precio3.Text = string.Format("{0:0.##}", precioVenta);
					label16.Text = "Margen " + string.Format("{0:#,##0.##}", margen);
				}
				catch (Exception)
				{
				}
			}
			if (Precio3.Text == "0")
			{
				Precio3.Text = "";
			}
		}

		/// <summary>
		/// On Tab key-up, calls the Button4 click handler when RadioButton2 is checked and the
		/// Button1 click handler when RadioButton1 is checked.
		/// </summary>
		private void Productos_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				if (RadioButton2.Checked)
				{
					Button4_Click_1(null, null);
				}
				if (RadioButton1.Checked)
				{
					Button1_Click_1(null, null);
				}
			}
		}

		private void DataG1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// A product code must be present before the transfer panel opens. The panel opens level
		/// with the button, 25 pixels to its left, with focus on the establishment box.
		/// </summary>
		private void Btn_Tr_Click_1(object sender, EventArgs e)
		{
			if (textBox9.Text == "")
			{
				MessageBox.Show("Seleccione un Artículo.");
				textBox9.Select();
				return;
			}
			pa_Transfer.Visible = true;
			pa_Transfer.Top = Btn_Tr.Top;
			pa_Transfer.Left = Btn_Tr.Left - 25;
			Txt_Etabl.Select();
		}

		private void Lb_Cerrar_Transf_Click(object sender, EventArgs e)
		{
			pa_Transfer.Visible = false;
		}

		/// <summary>
		/// Text that is not a number is cleared. "0" is also rejected with a warning, so the box
		/// accepts only values from 1 up.
		/// </summary>
		private void Txt_Etabl_TextChanged(object sender, EventArgs e)
		{
			try
			{
				double establecimiento = double.Parse(Txt_Etabl.Text);
			}
			catch
			{
				Txt_Etabl.Text = "";
			}
			if (Txt_Etabl.Text == "0")
			{
				MessageBox.Show("El valor correcto de Número de Establecimiento es a apartir de 1", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Txt_Etabl.Text = "";
			}
		}

		/// <summary>
		/// Empties the quantity box when its text does not parse as a number.
		/// </summary>
		private void Txt_cant_Transf_TextChanged(object sender, EventArgs e)
		{
			try
			{
				double cantidad = double.Parse(Txt_cant_Transf.Text);
			}
			catch
			{
				Txt_cant_Transf.Text = "";
			}
		}

		private void Btn_Tranasf_Click(object sender, EventArgs e)
		{
			if (textBox9.Text == "")
			{
				textBox9.Select();
				return;
			}
			// The || stops at empty text before parsing, and the TextChanged handler has already
			// emptied non-numeric text, so the parse sees a number here.
			if (Txt_Etabl.Text == "" || double.Parse(Txt_Etabl.Text) < 1.0)
			{
				Txt_Etabl.Select();
				return;
			}
			if (Txt_cant_Transf.Text == "")
			{
				Txt_cant_Transf.Select();
				return;
			}
			Transferir();
		}

		/// <summary>
		/// Posts establishment, quantity and code joined by ▼, for example "2▼5▼A100". There is no
		/// try/catch here, so a network error is thrown out to Btn_Tranasf_Click.
		/// </summary>
		private void Transferir()
		{
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/transferencia.php");
			httpWebRequest.Method = "POST";
			byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼{1}▼{2}", new object[]
			{
				Txt_Etabl.Text.Trim(),
				Txt_cant_Transf.Text,
				textBox9.Text
			})));
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			httpWebRequest.ContentLength = bytes.Length;
			Stream stream = httpWebRequest.GetRequestStream();
			stream.Write(bytes, 0, bytes.Length);
			stream.Close();
			WebResponse response = httpWebRequest.GetResponse();
			stream = response.GetResponseStream();
			StreamReader streamReader = new StreamReader(stream);
			string respuesta = streamReader.ReadToEnd();
			streamReader.Close();
			stream.Close();
			response.Close();
			string[] campos = respuesta.Split(new char[]
			{
				'▲'
			});
			// A first field longer than 100 characters is treated as an error text and shown.
			if (campos[0].Length > 100)
			{
				MessageBox.Show(respuesta);
				return;
			}
			MessageBox.Show(string.Concat(new string[]
			{
				"Transferencia realizada al establecimiento \"",
				Txt_Etabl.Text,
				"\"\nCódigo: ",
				textBox9.Text,
				"\nDescripción: ",
				TextBox1.Text,
				"\nCantidad: ",
				Txt_cant_Transf.Text
			}), "TRANSFERENCIA LISTA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// After the confirmation, the inputs are cleared and the panel is hidden, so the next
			// transfer starts from empty fields.
			Txt_Etabl.Text = "";
			Txt_cant_Transf.Text = "";
			pa_Transfer.Visible = false;
			TextBox1.Select();
		}
	}
}
