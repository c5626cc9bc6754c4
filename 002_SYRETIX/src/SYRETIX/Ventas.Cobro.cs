/*
 * Runs checkout on the sales form. The charge button checks, one at a time, the seller, client,
 * tendered amount, change currency, invoice number and notarial data. It then asks the server
 * whether the user's temporary sale list has items and calls CerrarVenta as a cash sale, a quote
 * or a credit sale. Editing the tendered amount recomputes change or shortfall, and the faltante
 * methods add a shortfall paid in another currency to it and post that to the server. Every server
 * call is a blocking form-urlencoded POST to Global._host with its value in field "nu". Typing a
 * RUC looks the client up, and cancelar resets fields and Global flags for the next sale.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using NORSARIA;
using RJCodeAdvance.RJControls;

namespace SYRETIX
{
	public partial class Ventas : Form
	{
		/// <summary>
		/// When Global.cobra_o_no is 1 the button only resolves the seller and hands off to
		/// button3_Click. Otherwise it closes the sale. Each failed check focuses a field or opens
		/// a dialog and returns, so the user corrects one thing and presses again. Nothing is
		/// stored in the sale globals until the server confirms a list.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (Global.cobra_o_no == 1)
			{
				if (Global.Presupuestar == false)
				{
					// The seller panel is switched on or off only for version 2 or later and only
					// when not quoting; in other cases it keeps its state. int.Parse throws if
					// Global.version is not a whole number.
					if (int.Parse(Global.version) >= 2)
					{
						if (Global.ConVendedor == 1)
						{
							panelVendedores.Enabled = true;
						}
						else
						{
							panelVendedores.Enabled = false;
						}
					}
				}

				if (panelVendedores.Enabled == true)
				{
					try
					{
						// Text under 4 characters, or a "NINGUNO" entry, counts as no seller
						// chosen. "ANA|3" splits to name "ANA" and id 3. "PEDRO" has no '|', so
						// conv[1] throws and the catch shows the message.
						if (combo_Vendedor.Text.Length < 4 || combo_Vendedor.Text.StartsWith("NINGUNO"))
						{
							combo_Vendedor.Select();
							return;
						}
						if (combo_Vendedor.Text.Length > 3)
						{
							string[] conv = combo_Vendedor.Text.Split('|');
							Global.Vendedor = conv[0];
							Global.ID_vendedor = int.Parse(conv[1]);
						}
					}
					catch
					{
						MessageBox.Show(combo_Vendedor.Text + " No parece ser un vendedor registrado.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}

				// Hands off with a null sender and null event arguments.
				button3_Click(null, null);
			}
			else
			{
				//cerrar factura
				if (Global.NomClienteObli == 1)
				{
					// When a client name is mandatory, an empty name and then an empty RUC are
					// checked before anything about money.
					if (RAZON_TBox.Text == "")
					{
						RAZON_TBox.Focus();
						return;
					}

					if (RUC_TBox.Text == "")
					{
						RUC_TBox.Focus();
						return;
					}
				}

				label10.Text = " Ventas en línea ";
				// When the change panel shows a positive amount titled "Vuelto", one of the four
				// change-currency boxes must be ticked before the sale can go on.
				if (panel_VueltoTotal.Visible == true)
				{
					if (Vuelto_label.Text.Length > 0)
					{
						if (double.Parse(Vuelto_label.Text) > 0)
						{
							if (VUELTO_TITULO_label.Text.Substring(0, 6) == "Vuelto")
							{
								if (chec_vuelto1.Checked == false)
								{
									if (chec_vuelto2.Checked == false)
									{
										if (chec_vuelto3.Checked == false)
										{
											if (chec_vuelto4.Checked == false)
											{
												MessageBox.Show("Seleccione un tipo de moneda para vuelto.");
												return;
											}
										}
									}
								}
							}
						}
					}
				}

				//pregutan si el total es mayor al efectivo
				if (double.Parse(Global.version) > 1)
				{
					// For versions above 1, a tendered amount below the total opens the Faltante
					// dialog, which receives this form, and the sale stops here.
					if (Entrega_text.Text.Length > 0)
					{
						if (double.Parse(Entrega_text.Text) < double.Parse(TOTAL_label.Text))
						{
							Faltante f = new(this);
							f.ShowDialog();
							f.Dispose();
							return;
						}
					}
				}

				if (Global.Presupuestar == false)
				{
					// FacturarSiempre forces an invoice: it ticks the box, sets Facturar, clears
					// Presupuestar and then requires both name and RUC.
					if (Global.FacturarSiempre == 1)
					{
						checFacturar.Checked = true;
						Global.Presupuestar = false;
						Global.Facturar = true;
						if (RAZON_TBox.Text == "")
						{
							RAZON_TBox.Select();
							return;
						}
						if (RUC_TBox.Text == "")
						{
							RUC_TBox.Select();
							return;
						}
					}
				}

				// Uses the non-short-circuit &, so both sides are always evaluated. For printed
				// formats with Lv 1, a null or empty Global.NUM_FACT opens FacturaNum, and the
				// user must press charge again afterwards.
				if (Global.Facturar & Global.autoimp == 0)
				{
					if (Global.Lv == 1 & Global.FACTURA_TIPO != "Factura Electrónica")
					{
						if (Global.NUM_FACT == null)
						{
							FacturaNum facturaNum = new();
							facturaNum.ShowDialog();
							facturaNum.Dispose();
							return;
						}
						if (Global.NUM_FACT.Length < 1)
						{
							FacturaNum facturaNum = new();
							facturaNum.ShowDialog();
							facturaNum.Dispose();
							return;
						}
					}
					// Global.Limite is the item cap per invoice format: 16 for the 16-item double A4
					// form and for an empty format name, 12 for the 12-item one, 37 for the A4
					// notary form, 1000 for the roll and electronic formats and whenever no printed
					// invoice is made. Any other format name leaves the earlier value in place.
					if (Global.FACTURA_TIPO == "A4 Doble, 16 items, Ori. - Dup." || Global.FACTURA_TIPO == "")
					{
						Global.Limite = 16;
					}
					if (Global.FACTURA_TIPO == "A4 Doble, 12 items, Ori. - Dup.")
					{
						Global.Limite = 12;
					}
					if (Global.FACTURA_TIPO == "A4 Entero, Escribanía, Orginal")
					{
						Global.Limite = 37;
					}
					if (Global.FACTURA_TIPO == "7.5 Para TMU200")
					{
						Global.Limite = 1000;
					}
					if (Global.FACTURA_TIPO == "Factura Electrónica")
					{
						Global.Limite = 1000;
					}
				}
				else
				{
					// Auto-printing or not invoicing leaves no per-format item cap.
					Global.Limite = 1000;
				}

				//comprueba si se cargo vendedor y el control se pone a no visible
				if (Global.Presupuestar == false)
				{
					// Repeats the seller panel decision for the closing path, since settings may
					// have changed since the form loaded.
					if (int.Parse(Global.version) >= 2)
					{
						if (Global.ConVendedor == 1)
						{
							panelVendedores.Enabled = true;
						}
						else
						{
							panelVendedores.Enabled = false;
						}
					}
				}

				// A seller entry that is not "name|id" stops the sale with its message.
				if (panelVendedores.Enabled == true)
				{
					try
					{
						if (combo_Vendedor.Text.Length < 4)
						{
							combo_Vendedor.Select();
							return;
						}
						if (combo_Vendedor.Text.Length > 3)
						{
							string[] conv = combo_Vendedor.Text.Split('|');
							Global.Vendedor = conv[0];
							Global.ID_vendedor = int.Parse(conv[1]);
						}
					}
					catch
					{
						MessageBox.Show(combo_Vendedor.Text + " No parece ser un vendedor registrado.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}

				//Mostar datos de factura tipo Escribania
				if (Global.FACTURA_TIPO == "A4 Entero, Escribanía, Orginal")
				{
					// The notarial format needs Objeto, NumEscri, Protocolo, SeccEscri and Contri.
					// The first one found empty opens the Objeto dialog and stops the sale.
					if (Global.Objeto == "")
					{
						Objeto ob = new();
						ob.ShowDialog();
						ob.Dispose();
						return;
					}
					if (Global.NumEscri == "")
					{
						Objeto ob = new();
						ob.ShowDialog();
						ob.Dispose();
						return;
					}
					if (Global.Protocolo == "")
					{
						Objeto ob = new();
						ob.ShowDialog();
						ob.Dispose();
						return;
					}
					if (Global.SeccEscri == "")
					{
						Objeto ob = new();
						ob.ShowDialog();
						ob.Dispose();
						return;
					}
					if (Global.Contri == "")
					{
						Objeto ob = new();
						ob.ShowDialog();
						ob.Dispose();
						return;
					}
				}

				//verifica si la lista no esta vacia
				HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/consulta_temporal.php");
				myWebRequest.Method = "POST";
				// Sends the user name to consulta_temporal.php. No try surrounds this exchange, so
				// a network failure propagates out of the click handler.
				byte[] byteData = Encoding.UTF8.GetBytes(string.Format("nu={0}", Global.USUARIO_SIST));
				myWebRequest.ContentType = "application/x-www-form-urlencoded";
				myWebRequest.ContentLength = byteData.Length;
				Stream postData = myWebRequest.GetRequestStream();
				postData.Write(byteData, 0, byteData.Length);
				postData.Close();



				WebResponse response = myWebRequest.GetResponse();
				postData = response.GetResponseStream();
				StreamReader reader = new(postData);
				string responser = reader.ReadToEnd();
				reader.Close();
				postData.Close();
				response.Close();
				// A reply longer than 100 characters is shown to the user as is. A trimmed reply
				// of 0 or 1 character means there is nothing to close. Anything else, such as
				// "12", lets the sale go on.
				if (responser.Length > 100)
				{
					MessageBox.Show(responser);
				}
				else if (responser.Trim().Length < 2)
				{
					MessageBox.Show("No hay una lista para cerrar.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					TextBox1.Select();
				}
				else
				{
					//verifica si hay datos en las variables de razon social y ruc
					if (checFacturar.Checked | checPresu.Checked)
					{
						// While invoicing or quoting, an empty name turns the box red and places
						// the hint in label9 under it.
						if (RAZON_TBox.Text == "")
						{
							label9.Left = RAZON_TBox.Left;
							label9.Text = "Escriba un Nombre de Cliente...";
							label9.ForeColor = Color.White;
							RAZON_TBox.BackColor = Color.Red;
							RAZON_TBox.ForeColor = Color.White;
							RAZON_TBox.Select();
							return;
						}
						if (RUC_TBox.Text == "")
						{
							RUC_TBox.Select();
							return;
						}
					}


					// These globals are set before either CerrarVenta call below, as text copied
					// from the form.
					Global.RazonS = RAZON_TBox.Text;
					Global.RUC = RUC_TBox.Text;
					Global.Totalx = TOTAL_label.Text;
					if (checPresu.Checked)
					{
						Global.presu = 1;
					}
					else
					{
						Global.presu = 0;
					}
					if (checCred_o_Cont.Checked == false)
					{
						if (checPresu.Checked == false)
						{
							// Condi holds the printed condition line with the X in the cash box. A
							// quote prints "PRESUPUESTO" and copies the total into the tendered
							// amount, so the amount check below always passes.
							Global.Condi = "Contado |X|       Crédito |  |";
						}
						else
						{
							Global.Condi = "PRESUPUESTO";
							Entrega_text.Text = TOTAL_label.Text;
						}

						Global.Condicion = "CONTADO";
						if (Entrega_text.Text == "")
						{
							//si no ha ingresado dinero en el campo entrega
							Entrega_text.Select();
							return;
						}

						// With a total of 100 and 120 tendered, Entregax becomes "120" and Vueltox
						// takes the change label "20". The client id is copied only when the label
						// parses to a positive integer; otherwise Global.ID_cliente keeps its
						// earlier value.
						if (double.Parse(Entrega_text.Text) >= double.Parse(TOTAL_label.Text))
						{
							Global.Entregax = Entrega_text.Text;
							Global.Vueltox = Vuelto_label.Text;
							int idCliente;
							if (int.TryParse(ID_CLIENTE_LB.Text, out idCliente) && idCliente > 0)
							{
								Global.ID_cliente = idCliente;
							}
							CerrarVenta();
						}
						else
						{
							Entrega_text.Select();
							return;
						}
					}
					else
					{
						// A credit sale takes no cash, so the tendered amount and change are
						// recorded as "0". Name and RUC are required even when neither invoice nor
						// quote is ticked.
						Global.Entregax = "0";
						Global.Vueltox = "0";
						if (RAZON_TBox.Text == "")
						{
							RAZON_TBox.Select();
							return;
						}
						if (RUC_TBox.Text == "")
						{
							RUC_TBox.Select();
							return;
						}
						Global.Condicion = "CREDITO";
						try
						{
							Global.Condi = "Contado |  |       Crédito |X|";
							Global.VCredito = true;
							// A credit sale needs a numeric client id; a blank or non-numeric
							// label makes int.Parse throw and shows the "not registered" message.
							Global.ID_cliente = int.Parse(ID_CLIENTE_LB.Text);
						}
						catch (Exception)
						{
							MessageBox.Show("Este cliente todavía no está registrado.\nRegísterlo y vuelva a intentar.", "¡ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return;
						}
						CerrarVenta();
					}

					// Both payment paths reach this point after CerrarVenta. For an electronic
					// invoice cancelar is skipped, so the form keeps its client and list after
					// closing.
					Global.MontoP = TOTAL_label.Text;
					MostrarGridVenta();
					TextBox1.Select();
					if (Global.FACTURA_TIPO != "Factura Electrónica")
						cancelar();
					Opt_Precio1.Checked = true;
				}


			}
		}

		private void Ventas_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// A disabled tendered-amount box marks a sale with a foreign-currency shortfall already
		/// added, which the faltante methods set. Cancelling is refused until that sale is closed.
		/// </summary>
		public void button2_Click(object sender, EventArgs e)
		{
			if (Entrega_text.Enabled == false)
			{
				MessageBox.Show("Hay una venta en proceso, cierrela primero.");
				return;
			}
			else
				cancelar();
		}

		/// <summary>
		/// Returns the form to a new-sale state. It empties the temporary list and the grid through
		/// BorraTemporal and Limpiar, clears client fields and checkboxes, and resets CliRegistrado
		/// to 1. It also re-enables Entrega_text and Lab_Cabecera, which the faltante methods
		/// disable, and zeroes ventaNormal, venta_enLinea, espera and impFactEn.
		/// </summary>
		private void cancelar()
		{
			Inicio local = new();
			BorraTemporal();
			Limpiar();
			RAZON_TBox.Text = "";
			RUC_TBox.Text = "";
			ID_LABEL.Text = "";
			ID_CLIENTE_LB.Text = "";
			NO_buscar.Checked = false;
			checFacturar.Checked = false;
			checFacturar.Enabled = true;
			checCred_o_Cont.Checked = false;
			checCred_o_Cont.Enabled = true;
			checCon_pag.Checked = false;
			checCon_pag.Enabled = true;
			checPresu.Enabled = true;
			TextBox1.Select();
			DataG3.Visible = false;
			no_imp_ticket.Checked = false;
			CliRegistrado = 1;
			Global.espera = 0;
			Global.venta_enLinea = 0;
			Global.ventaNormal = 0.00;
			Global.Num_Pedido = "";
			Entrega_text.Enabled = true;
			panel_VueltoTotal.Visible = false;
			Lab_Cabecera.Enabled = true;
			checMon2.Checked = false;
			checMon3.Checked = false;
			checMon4.Checked = false;
			Global.impFactEn = 0;
		}

		private void TextBox1_Validated(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Fetches the running total of the user's list from sumar.php. The reply is split into
		/// records on '↔' and into fields on '▲', and the first field is the total. Each non-blank
		/// record overwrites the last, so the final one wins. On any failure ventaNormal becomes 0
		/// and TOTAL_label keeps its old text.
		/// </summary>
		private void Sumar()
		{
			try
			{
				HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/sumar.php");
				myWebRequest.Method = "POST";
				byte[] byteData = Encoding.UTF8.GetBytes(string.Format("nu={0}", Global.USUARIO_SIST));
				myWebRequest.ContentType = "application/x-www-form-urlencoded";
				myWebRequest.ContentLength = byteData.Length;
				Stream postData = myWebRequest.GetRequestStream();
				postData.Write(byteData, 0, byteData.Length);
				postData.Close();

				WebResponse response = myWebRequest.GetResponse();
				postData = response.GetResponseStream();
				StreamReader reader = new(postData);
				string responser = reader.ReadToEnd();
				reader.Close();
				postData.Close();
				response.Close();
				string[] registros = responser.Trim().Split('↔');
				foreach (string registro in registros)
				{
					if (string.IsNullOrWhiteSpace(registro))
					{
						continue;
					}
					string[] campos = registro.Split('▲');
					// Formats with group separators in the current culture, so a first field of
					// "1500" shows as "1,500" in an English culture. A changed label raises
					// TOTAL_label_TextChanged.
					TOTAL_label.Text = double.Parse(campos[0]).ToString("#,##0.##");
					double total = double.Parse(campos[0]);
					Global.ventaNormal = double.Parse(total.ToString());
					if (campos[0] == "")
					{
						Global.ventaNormal = 0.00;
					}
				}
			}
			catch (Exception)
			{
				Global.ventaNormal = 0.00;
			}
		}

		/// <summary>
		/// Keeps the change or shortfall display in step with the tendered amount. Cutting the text
		/// to 15 characters assigns Text, which raises this handler once more with the shorter
		/// value. entregaVal keeps the last amount that parsed, and the faltante methods add to it.
		/// </summary>
		private void Entrega_text_TextChanged(object sender, EventArgs e)
		{
			string texto = Entrega_text.Text;
			int largoMaximo = 15;
			if (texto.Length > largoMaximo)
			{
				MessageBox.Show("No se permite mayor a " + largoMaximo.ToString() + " dígitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				texto = texto.Substring(0, largoMaximo);
				Entrega_text.Text = texto;
			}
			Principal local = new();
			try
			{
				// An entry that double.Parse rejects ends in the catch below: the amount and the
				// change stay as they were.
				if (Entrega_text.Text.Length > 0)
				{
					entregaVal = double.Parse(Entrega_text.Text);
				}
				if (TOTAL_label.Text.Length > 0 & Entrega_text.Text.Length > 0)
				{
					// With a total of 100, tendering 80 gives "-20" and the title "Faltante".
					// Tendering 120 gives "20", and an exact 100 gives "0"; both are titled
					// "Vuelto". The formatted text is never empty, so Substring(0, 1) has a
					// character to read.
					double monto1 = double.Parse(Entrega_text.Text) - double.Parse(TOTAL_label.Text);
					Vuelto_label.Text = string.Format("{0:#,##0.##}", (monto1));
					double entregado = double.Parse(Entrega_text.Text);
					string VuelText = Vuelto_label.Text;
					if (VuelText.Substring(0, 1) == "-")
					{
						VUELTO_TITULO_label.Text = "Faltante " + Global.SIMB_;
					}
					else
					{
						VUELTO_TITULO_label.Text = "Vuelto " + Global.SIMB_;
					}


				}
			}
			catch (Exception)
			{
			}

			// Runs even when parsing failed, so the change labels always get their currency
			// colours back.
			colorVueltos();
		}
		/// <summary>
		/// Adds a shortfall paid in the main currency straight to the tendered amount, with no
		/// conversion and no server record. Disabling the box locks the sale against cancelling.
		/// </summary>
		public void faltante1Escribir()
		{
			Entrega_text.Text = (entregaVal + faltanteVal1).ToString("0.##");
			Entrega_text.Enabled = false;
			Lab_Cabecera.Enabled = false;
			Inicio local = new();
		}
		/// <summary>
		/// Converts a shortfall paid in currency 2 back to the main currency, the inverse of how
		/// TOTAL_label_TextChanged shows totals. With operacion2 "Dividir", rate 7000 and a
		/// shortfall of 2, the entry grows by 14000, montoPrincipal is -14000 and montoDivisa is 2.
		/// </summary>
		public void faltante2Escribir()
		{
			string usuario = Global.USUARIO_SIST;
			double montoPrincipal = 0;
			double montoDivisa = 0;
			string fecha = DateTime.Now.ToString("yyyy-MM-dd");
			string hora = DateTime.Now.ToString("HH:mm:ss");
			if (operacion2 == "Dividir")
			{
				Entrega_text.Text = (entregaVal + (faltanteVal2 * valorMoneda2)).ToString("0.##");
				// The recorded amount is the main-currency value of the shortfall, negated;
				// montoDivisa keeps the amount in the other currency. If operacion2 is neither value,
				// both stay 0 while the request is still sent.
				montoPrincipal = -(faltanteVal2 * valorMoneda2);
				montoDivisa = faltanteVal2;
				Entrega_text.Enabled = false;
				Lab_Cabecera.Enabled = false;
				Inicio local = new();
			}
			if (operacion2 == "Multiplicar")
			{
				Entrega_text.Text = (entregaVal + (faltanteVal2 / valorMoneda2)).ToString("0.##");
				montoPrincipal = -(faltanteVal2 / valorMoneda2);
				montoDivisa = faltanteVal2;
				Entrega_text.Enabled = false;
				Lab_Cabecera.Enabled = false;
				Inicio local = new();
			}
			// Every field travels inside the single "nu" value, joined by '▼': user, main amount,
			// foreign amount, date, time and the word "faltante". The amounts use the current
			// culture's decimal separator.
			HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/divisas_registrar2.php");
			myWebRequest.Method = "POST";
			byte[] byteData = Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼{2}▼{3}▼{4}▼{5}", usuario, montoPrincipal.ToString(), montoDivisa.ToString(), fecha, hora, "faltante"));
			myWebRequest.ContentType = "application/x-www-form-urlencoded";
			myWebRequest.ContentLength = byteData.Length;
			Stream postData = myWebRequest.GetRequestStream();
			postData.Write(byteData, 0, byteData.Length);
			postData.Close();
			WebResponse response = myWebRequest.GetResponse();
			postData = response.GetResponseStream();
			StreamReader reader = new(postData);
			string responser = reader.ReadToEnd();
			reader.Close();
			postData.Close();
			response.Close();
			// The check ignores case because of ToUpper, so any "<br />" in the reply is taken as
			// server error text and shown.
			if (responser.ToUpper().Contains("<BR />"))
			{
				MessageBox.Show(responser);
			}
		}
		/// <summary>
		/// Does the same as faltante2Escribir for currency 3, using operacion3, valorMoneda3,
		/// faltanteVal3 and divisas_registrar3.php.
		/// </summary>
		public void faltante3Escribir()
		{
			string usuario = Global.USUARIO_SIST;
			double montoPrincipal = 0;
			double montoDivisa = 0;
			string fecha = DateTime.Now.ToString("yyyy-MM-dd");
			string hora = DateTime.Now.ToString("HH:mm:ss");
			if (operacion3 == "Dividir")
			{
				Entrega_text.Text = (entregaVal + (faltanteVal3 * valorMoneda3)).ToString("0.##");
				montoPrincipal = -(faltanteVal3 * valorMoneda3);
				montoDivisa = faltanteVal3;
				Entrega_text.Enabled = false;
				Lab_Cabecera.Enabled = false;
				Inicio local = new();
			}
			if (operacion3 == "Multiplicar")
			{
				Entrega_text.Text = (entregaVal + (faltanteVal3 / valorMoneda3)).ToString("0.##");
				montoPrincipal = -(faltanteVal3 / valorMoneda3);
				montoDivisa = faltanteVal3;
				Entrega_text.Enabled = false;
				Lab_Cabecera.Enabled = false;
				Inicio local = new();
			}
			HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/divisas_registrar3.php");
			myWebRequest.Method = "POST";
			byte[] byteData = Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼{2}▼{3}▼{4}▼{5}", usuario, montoPrincipal.ToString(), montoDivisa.ToString(), fecha, hora, "faltante"));
			myWebRequest.ContentType = "application/x-www-form-urlencoded";
			myWebRequest.ContentLength = byteData.Length;
			Stream postData = myWebRequest.GetRequestStream();
			postData.Write(byteData, 0, byteData.Length);
			postData.Close();
			WebResponse response = myWebRequest.GetResponse();
			postData = response.GetResponseStream();
			StreamReader reader = new(postData);
			string responser = reader.ReadToEnd();
			reader.Close();
			postData.Close();
			response.Close();
			if (responser.ToUpper().Contains("<BR />"))
			{
				MessageBox.Show(responser);
			}
		}

		/// <summary>
		/// Does the same as faltante2Escribir for currency 4, using operacion4, valorMoneda4,
		/// faltanteVal4 and divisas_registrar4.php.
		/// </summary>
		public void faltante4Escribir()
		{
			string usuario = Global.USUARIO_SIST;
			double montoPrincipal = 0;
			double montoDivisa = 0;
			string fecha = DateTime.Now.ToString("yyyy-MM-dd");
			string hora = DateTime.Now.ToString("HH:mm:ss");
			if (operacion4 == "Dividir")
			{
				Entrega_text.Text = (entregaVal + (faltanteVal4 * valorMoneda4)).ToString("0.##");
				montoPrincipal = -(faltanteVal4 * valorMoneda4);
				montoDivisa = faltanteVal4;
				Entrega_text.Enabled = false;
				Lab_Cabecera.Enabled = false;
				Inicio local = new();
			}
			if (operacion4 == "Multiplicar")
			{
				Entrega_text.Text = (entregaVal + (faltanteVal4 / valorMoneda4)).ToString("0.##");
				montoPrincipal = -(faltanteVal4 / valorMoneda4);
				montoDivisa = faltanteVal4;
				Entrega_text.Enabled = false;
				Lab_Cabecera.Enabled = false;
				Inicio local = new();
			}
			HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/divisas_registrar4.php");
			myWebRequest.Method = "POST";
			byte[] byteData = Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼{2}▼{3}▼{4}▼{5}", usuario, montoPrincipal.ToString(), montoDivisa.ToString(), fecha, hora, "faltante"));
			myWebRequest.ContentType = "application/x-www-form-urlencoded";
			myWebRequest.ContentLength = byteData.Length;
			Stream postData = myWebRequest.GetRequestStream();
			postData.Write(byteData, 0, byteData.Length);
			postData.Close();
			WebResponse response = myWebRequest.GetResponse();
			postData = response.GetResponseStream();
			StreamReader reader = new(postData);
			string responser = reader.ReadToEnd();
			reader.Close();
			postData.Close();
			response.Close();
			if (responser.ToUpper().Contains("<BR />"))
			{
				MessageBox.Show(responser);
			}
		}
		/// <summary>
		/// Gives each currency a fixed colour: 2 maroon, 3 blue, 4 green. The label and its value
		/// share that colour.
		/// </summary>
		public void colorVueltos()
		{
			lab_vuelto4.BackColor = Color.Green;
			lab_vueltoVal4.BackColor = lab_vuelto4.BackColor;
			lab_vuelto3.BackColor = Color.Blue;
			lab_vueltoVal3.BackColor = lab_vuelto3.BackColor;
			lab_vuelto2.BackColor = Color.Maroon;
			lab_vueltoVal2.BackColor = lab_vuelto2.BackColor;
		}
		/// <summary>
		/// Copies its colours from the change labels, so it matches them only after colorVueltos
		/// has run, as Entrega_text_Enter does.
		/// </summary>
		private void colorTotal()
		{
			lab_total4.BackColor = lab_vuelto4.BackColor;
			lab_totalVal4.BackColor = lab_total4.BackColor;
			lab_total3.BackColor = lab_vuelto3.BackColor;
			lab_totalVal3.BackColor = lab_total3.BackColor;
			lab_total2.BackColor = lab_vuelto2.BackColor;
			lab_totalVal2.BackColor = lab_total2.BackColor;
		}
		private void Entrega_text_Enter(object sender, EventArgs e)
		{
			colorVueltos();
			colorTotal();
			// Highlights the tendered-amount box and its title in dark red while it has focus. The
			// change panel opens only for versions above 1.
			Entrega_text.BackColor = Color.FromArgb(192, 0, 0);
			Entrega_titulo_label.BackColor = Color.FromArgb(192, 0, 0);
			if (double.Parse(Global.version) > 1)
				panel_VueltoTotal.Visible = true;
		}

		/// <summary>
		/// Restores the form background on leaving. The change panel stays only when the entry
		/// exceeds the total. With a total of 100, tendering 100 hides it, and an empty or
		/// unparseable entry hides it too.
		/// </summary>
		private void Entrega_text_Leave(object sender, EventArgs e)
		{
			Principal frm = new();
			Entrega_titulo_label.BackColor = this.BackColor;
			Entrega_text.BackColor = this.BackColor;
			try
			{
				if (double.Parse(Entrega_text.Text) <= double.Parse(TOTAL_label.Text))
				{
					panel_VueltoTotal.Visible = false;
				}
			}
			catch
			{
				panel_VueltoTotal.Visible = false;
			}
		}

		private void DataG1_Click(object sender, EventArgs e)
		{
			if (DataG1.CurrentRow == null)
			{
				TextBox1.Select();
				return;
			}
			// Copies the first cell of the chosen row into ID_LABEL and returns focus to the code
			// box.
			ID_LABEL.Text = DataG1.CurrentRow.Cells[0].Value.ToString();
			TextBox1.Select();
		}
		/// <summary>
		/// Ticking invoice clears the quote box and Presupuestar and moves to the name box.
		/// Unticking only clears Facturar and returns to the code box.
		/// </summary>
		private void CheckBox1_CheckedChanged(object sender, EventArgs e)
		{
			if (checFacturar.Checked)
			{
				checPresu.Checked = false;
				Global.Presupuestar = false;
				Global.Facturar = true;
				RAZON_TBox.Select();
			}
			else
			{
				Global.Facturar = false;
				TextBox1.Select();
			}
		}

		/// <summary>
		/// Emptying the description clears all four product boxes. Each replacement that assigns
		/// Text raises this handler again, until no '&amp;', quote, ';' or backslash is left.
		/// </summary>
		private void TextBox2_TextChanged(object sender, EventArgs e)
		{
			if (TextBox2.TextLength < 1)
			{
				TextBox1.Text = "";
				TextBox2.Text = "";
				TextBox3.Text = "";
				TextBox4.Text = "";
			}
			TextBox2.Text = TextBox2.Text.Replace("&", "y");
			TextBox2.Text = TextBox2.Text.Replace("'", "`");
			TextBox2.Text = TextBox2.Text.Replace(";", ",");
			TextBox2.Text = TextBox2.Text.Replace(@"\", ",");
			// Anything outside the listed letters, digits, punctuation, accented vowels, ñ, % and
			// backtick shows a warning and skips the price lookup.
			if (System.Text.RegularExpressions.Regex.IsMatch(TextBox2.Text, "[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ%`]"))
			{
				MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				TextBox2.Select();
			}
			else
			{
				string texto = TextBox2.Text;
				int largoMaximo = 150;
				if (texto.Length > largoMaximo)
				{
					MessageBox.Show("No se permite mayor a " + largoMaximo.ToString() + " dógitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					texto = texto.Substring(0, largoMaximo);
					TextBox2.Text = texto;
				}
				// Puts the caret back at the end after the text rewrites, then queries prices for
				// the current description.
				TextBox2.SelectionStart = TextBox2.TextLength + 1;
				ConsultarPrecios();
			}
		}

		private void DataG2_Click(object sender, EventArgs e)
		{
			if (DataG2.CurrentRow == null)
			{
				return;
			}
			ID_LABEL.Text = "";
			TextBox4.Text = "";
			// The '&' marks the next digit as the option's Alt-key mnemonic. The three options
			// take prices from cells 2, 15 and 16 of the chosen row.
			Opt_Precio1.Text = "<&1: ";
			Opt_Precio2.Text = "<&2: ";
			Opt_Precio3.Text = "<&3: ";
			TextBox1.Text = DataG2.CurrentRow.Cells[0].Value.ToString();
			TextBox3.Text = DataG2.CurrentRow.Cells[2].Value.ToString();
			Opt_Precio1.Text = "<&1: " + DataG2.CurrentRow.Cells[2].Value.ToString();
			Opt_Precio2.Text = "<&2: " + DataG2.CurrentRow.Cells[15].Value.ToString();
			Opt_Precio3.Text = "<&3: " + DataG2.CurrentRow.Cells[16].Value.ToString();
		}
		/// <summary>
		/// Any character besides letters, digits, hyphen and space clears the RUC, and so does a
		/// leading hyphen. Setting Text inside the handler raises it again with the new value.
		/// </summary>
		private void RUC_TBox_TextChanged(object sender, EventArgs e)
		{
			if (System.Text.RegularExpressions.Regex.IsMatch(RUC_TBox.Text, "[^A-Za-z0-9- ]"))
			{
				RUC_TBox.Text = "";
				RUC_TBox.Select();
			}
			else
			{
				if (RUC_TBox.TextLength > 0)
				{
					if (RUC_TBox.Text.Substring(0, 1) == "-")
					{
						RUC_TBox.Text = "";
					}
				}
				if (RUC_TBox.TextLength > 2)
				{
					try
					{
						// Only a single check digit may follow the first hyphen. "80012345-6"
						// stays, while "80012345-67" is cleared. Text with no hyphen makes c[1]
						// throw, and the empty catch keeps it.
						string[] c = RUC_TBox.Text.Split('-');
						if (c[1].Length > 1)
						{
							RUC_TBox.Text = "";
						}
					}
					catch
					{
					}
				}
				string texto = RUC_TBox.Text;
				int largoMaximo = 15;
				if (texto.Length > largoMaximo)
				{
					MessageBox.Show("No se permite mayor a " + largoMaximo.ToString() + " dígitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					texto = texto.Substring(0, largoMaximo);
					RUC_TBox.Text = texto;
				}
				// Unless NO_buscar is ticked, each keystroke sends a blocking lookup to
				// buscar_por_ruc.php.
				if (NO_buscar.Checked == false)
				{
					HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/buscar_por_ruc.php");
					myWebRequest.Method = "POST";
					byte[] byteData = Encoding.UTF8.GetBytes(string.Format("nu={0}", RUC_TBox.Text));
					myWebRequest.ContentType = "application/x-www-form-urlencoded";
					myWebRequest.ContentLength = byteData.Length;
					Stream postData = myWebRequest.GetRequestStream();
					postData.Write(byteData, 0, byteData.Length);
					postData.Close();
					WebResponse response = myWebRequest.GetResponse();
					postData = response.GetResponseStream();
					StreamReader reader = new(postData);
					string responser = reader.ReadToEnd();
					reader.Close();
					postData.Close();
					response.Close();
					if (responser.ToUpper().Contains("<BR"))
					{
						MessageBox.Show(responser);
						return;
					}
					// Reply fields split on '▲' are: 0 name, 1 RUC, 2 address, 3 phones, 4 email,
					// 5 taxpayer type, 6 client code and an optional 7 government flag. A RUC
					// containing a hyphen sets FE_Contribuyente to "true".
					if (responser.Trim() != "")
					{
						CliRegistrado = 1;
						VieneDeRUC = 1;
						string[] campo = responser.Split('▲');
						RAZON_TBox.Text = campo[0].ToUpper();
						RUC_TBox.Text = campo[1].ToUpper();
						Global.FE_Razon = campo[0].ToUpper();
						Global.FE_Ruc = campo[1].ToUpper();
						Global.RUC = campo[1].ToUpper();
						bool esContribuyente = campo[1].ToUpper().Contains("-");
						if (esContribuyente == false)
						{
							Global.FE_Contribuyente = "false";
						}
						else
						{
							Global.FE_Contribuyente = "true";
						}
						// When the address splits into at least 10 ';' parts, part 9 becomes
						// FE_Direccion and parts 4, 2 and 0 make DIRECCION_F. With fewer parts the
						// whole upper-cased address fills both, and VieneDeRUC drops to 0.
						string[] campos = campo[2].Trim().Split(';');
						try
						{
							Global.FE_Direccion = campos[9];
							Global.DIRECCION_F = campos[4] + ", " + campos[2] + ", " + campos[0];
						}
						catch
						{
							Global.FE_Direccion = campo[2].ToUpper();
							Global.DIRECCION_F = campo[2].ToUpper();
							VieneDeRUC = 0;
						}
						try
						{
							string[] telefonos = campo[3].Trim().Split(';');
							Global.Tel_Cliente = telefonos[0].ToUpper();
						}
						catch
						{
							Global.Tel_Cliente = campo[3].ToUpper();
						}
						Global.FE_email = campo[4].ToLower();
						Global.FE_TipoContr = campo[5].ToUpper();
						// Pads the client code to five digits, so "42" becomes "00042". The
						// government flag is "SI" only when an eighth field exists and trims to
						// "SI" in any case.
						Global.FE_CodCliente = campo[6].ToUpper().PadLeft(5, '0');
						Global.FE_EntidadGobierno = (campo.Length > 7 && campo[7].Trim().ToUpper() == "SI") ? "SI" : "NO";
					}
					else
					{
						VieneDeRUC = 0;
					}
					DataG3.Visible = false;
				}

				// An empty RUC also empties the name and turns the lookup back on.
				if (RUC_TBox.Text == "")
				{
					NO_buscar.Checked = false;
					RAZON_TBox.Text = "";
				}
			}
		}

		/// <summary>
		/// A new total clears the tendered amount and change, then shows it in currencies 2 to 4.
		/// "Dividir" divides by the rate and any other operation multiplies. A total of 70000 at
		/// rate 7000 with "Dividir" shows "10".
		/// </summary>
		private void TOTAL_label_TextChanged(object sender, EventArgs e)
		{
			Entrega_text.Text = "";
			Vuelto_label.Text = "";
			if (operacion2 == "Dividir")
			{
				double totalMoneda2 = double.Parse(TOTAL_label.Text) / valorMoneda2;
				lab_totalVal2.Text = totalMoneda2.ToString("0.##");
			}
			else
			{
				double totalMoneda2 = double.Parse(TOTAL_label.Text) * valorMoneda2;
				lab_totalVal2.Text = totalMoneda2.ToString("0.##");
			}
			if (operacion3 == "Dividir")
			{
				double totalMoneda3 = double.Parse(TOTAL_label.Text) / valorMoneda3;
				lab_totalVal3.Text = totalMoneda3.ToString("0.##");
			}
			else
			{
				double totalMoneda3 = double.Parse(TOTAL_label.Text) * valorMoneda3;
				lab_totalVal3.Text = totalMoneda3.ToString("0.##");
			}
			if (operacion4 == "Dividir")
			{
				double totalMoneda4 = double.Parse(TOTAL_label.Text) / valorMoneda4;
				lab_totalVal4.Text = totalMoneda4.ToString("0.##");

			}
			else
			{
				double totalMoneda4 = double.Parse(TOTAL_label.Text) * valorMoneda4;
				lab_totalVal4.Text = totalMoneda4.ToString("0.##");
			}
		}



	}
}
