/*
 * Drives a sales counter form: a code, price or quantity typed into TextBox1 becomes a temporary
 * sale line kept per system user, through POST requests to PHP scripts on Global._host. The lines
 * are then reloaded into DataG1 and summed. Every request sends one form field, nu, with several
 * values joined by '▼'. Replies come back with rows split by '↔' and fields by '▲'; error replies
 * are detected by length or by text and shown as a message instead of being parsed. State is
 * shared through static Global fields, which Limpiar resets after each saved line and which
 * CerrarVenta reads to choose how the finished sale is printed.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace SYRETIX
{
	public partial class Ventas : Form
	{
		/// <summary>
		/// Runs each time the form gains focus. It places the form 32 pixels below the Top of a new
		/// Principal instance, at Left 252, and mirrors the four Global option flags into their
		/// check boxes so changes made elsewhere show up. It then reloads the sale lines from the
		/// server.
		/// </summary>
		private void Ventas_Activated(object sender, EventArgs e)
		{
			Principal principal = new Principal();
			base.Width = 1098;
			base.Top = principal.Top + 32;
			base.Left = 252;
			base.Width = 1099;
			this.checPresu.Checked = Global.Presupuestar;
			this.checFacturar.Checked = Global.Facturar;
			this.checCred_o_Cont.Checked = Global.FCredito;
			this.checCon_pag.Checked = Global.CPagare;
			this.MostrarGridVenta();
		}

		/// <summary>
		/// Resets the form and the Global fields listed here, including client, seller and option
		/// fields, and is called after every saved line, not only at the end of a sale. Emptying
		/// ID_LABEL keeps the next numeric entry in Listar_Click from calling CambiarPrecioTemp.
		/// </summary>
		public void Limpiar()
		{
			this.TextBox1.Text = "";
			this.TextBox2.Text = "";
			this.TextBox3.Text = "";
			this.TextBox4.Text = "";
			this.Entrega_text.Text = "";
			this.Vuelto_label.Text = "";
			this.TOTAL_label.Text = "0";
			this.ID_LABEL.Text = "";
			this.checPresu.Checked = false;
			// The boxes of the options reset below, so what is shown is what the sale will do.
			this.checFacturar.Checked = false;
			this.checCred_o_Cont.Checked = false;
			this.checCon_pag.Checked = false;
			Global.Condicion = "";
			Global.VCredito = false;
			Global.RazonS = "";
			Global.RUC = "";
			Global.Tel_Cliente = "";
			Global.ID_cliente = 0;
			Global.SALDO_CLI = 0.0;
			Global.Con_Pagare = false;
			Global.COND = "";
			Global.DIRECCION_F = "";
			Global.no_imp_ticket = 0;
			Global.Presupuestar = false;
			Global.Facturar = false;
			Global.FCredito = false;
			Global.CPagare = false;
			Global.Objeto = "";
			Global.SeccEscri = "";
			Global.NumEscri = "";
			Global.Protocolo = "";
			Global.Contri = "";
			Global.Vendedor = "";
			Global.ID_vendedor = 0;
			Global.RegistrarLV = 0;
			Global.NUM_FACT = "";
			Global.viene_de = 0;
			// The seller panel is disabled and its text cleared; MostrarGridVenta refills
			// combo_Vendedor from the current row when lines remain.
			this.panelVendedores.Enabled = false;
			this.combo_Vendedor.Text = "";
			this.TextBox1.Enabled = true;
			this.TextBox2.Enabled = true;
			this.TextBox3.Enabled = true;
			this.TextBox4.Enabled = true;
			Ventas.VieneDeRUC = 0;
			this.chec_vuelto4.Checked = false;
			this.chec_vuelto3.Checked = false;
			this.chec_vuelto2.Checked = false;
			this.chec_vuelto1.Checked = false;
			// Refreshes the online-sales summary, so each Limpiar call also makes one server
			// request.
			this.cuenta_en_linea();
			this.labelFACTURAR.Visible = false;
			this.checFacturar.BackColor = Global.ColorSistema;
			// Stops the timer started by AlertaFacturar, together with hiding its label, so the
			// alert does not outlive the cleared form.
			this.timer1.Enabled = false;
			this.timer1.Stop();
			// Only the label text of the three price options goes back to its bare prefix; which
			// option is checked is left as is, so a chosen price level carries into the next line.
			this.Opt_Precio1.Text = "<&1: ";
			this.Opt_Precio2.Text = "<&2: ";
			this.Opt_Precio3.Text = "<&3: ";
		}

		/// <summary>
		/// Handles the TextBox1 entry in stages: an optional price change for the selected line,
		/// zero padding of short entries, a pick from the client list DataG3, and splitting of
		/// 13-character codes with a Global.Balanza_K or Global.Balanza_U prefix. It ends with
		/// either a price-only sale (text ending in a comma) or a product lookup that saves a
		/// temporary line. Nothing happens while panel_VueltoTotal is visible.
		/// </summary>
		private void Listar_Click(object sender, EventArgs e)
		{
			if (this.panel_VueltoTotal.Visible)
			{
				return;
			}
			// When TextBox1 holds a number and ID_LABEL names a line, CambiarPrecioTemp runs
			// first; a non-numeric entry makes double.Parse throw, and the empty catch skips that
			// step silently.
			try
			{
				double nuevoPrecio = double.Parse(this.TextBox1.Text);
				if (this.ID_LABEL.Text.Trim() != "")
				{
					this.CambiarPrecioTemp();
				}
			}
			catch
			{
			}
			this.cuenta_en_linea();
			string signo = "";
			// Entries of one to six characters are left-padded with zeros to seven, with a leading
			// minus put back in front: "123" becomes "0000123" and "-45" becomes "-0000045". A
			// typed price such as "150," is padded too, to "000150,".
			if (this.TextBox1.Text.Length < 7 & this.TextBox1.Text.Length > 0)
			{
				if (this.TextBox1.Text.Substring(0, 1) == "-")
				{
					signo = "-";
					this.TextBox1.Text = this.TextBox1.Text.Substring(1, this.TextBox1.Text.Length - 1);
				}
				while (this.TextBox1.Text.Length != 7)
				{
					this.TextBox1.Text = "0" + this.TextBox1.Text;
				}
				if (signo == "-")
				{
					this.TextBox1.Text = "-" + this.TextBox1.Text;
				}
			}
			// An open client list means the entry picks its current row. With no online sale,
			// cells 0 to 4 give name, RUC, address, phone and client id. In online-sale mode, cell
			// 2 is read as the order number and Venta_lineaClick takes over.
			if (this.DataG3.Visible)
			{
				string razonSocial = this.DataG3.CurrentRow.Cells[0].Value.ToString();
				string ruc = this.DataG3.CurrentRow.Cells[1].Value.ToString();
				string direccion = this.DataG3.CurrentRow.Cells[2].Value.ToString();
				string idCliente = this.DataG3.CurrentRow.Cells[4].Value.ToString();
				string telefono = this.DataG3.CurrentRow.Cells[3].Value.ToString();
				if (Global.venta_enLinea == 0)
				{
					this.RAZON_TBox.Text = razonSocial;
					this.RUC_TBox.Text = ruc;
					Global.DIRECCION_F = direccion;
					this.ID_CLIENTE_LB.Text = idCliente;
					Global.Cel_DeuP = telefono;
					this.DataG3.Visible = false;
					this.TextBox1.Select();
					// With Global.espera equal to 1, the name and RUC are copied again and
					// button3_Click is raised with this handler's sender and arguments.
					if (Global.espera == 1)
					{
						this.RAZON_TBox.Text = this.DataG3.CurrentRow.Cells[0].Value.ToString();
						this.RUC_TBox.Text = this.DataG3.CurrentRow.Cells[1].Value.ToString();
						this.DataG3.Visible = false;
						this.TextBox1.Select();
						this.button3_Click(sender, e);
					}
				}
				else
				{
					this.RAZON_TBox.Text = this.DataG3.CurrentRow.Cells[0].Value.ToString();
					this.RUC_TBox.Text = this.DataG3.CurrentRow.Cells[1].Value.ToString();
					Global.Num_Pedido = this.DataG3.CurrentRow.Cells[2].Value.ToString();
					this.DataG3.Visible = false;
					this.TextBox1.Select();
					this.Venta_lineaClick();
				}
			}
			// A 13-character code whose first two characters match Global.Balanza_K or
			// Global.Balanza_U is first looked up whole. Only if the server does not know it is it
			// split into a seven-character product code and an embedded quantity. Any network or
			// read failure is swallowed, leaving registrado false so the split still happens.
			if (this.TextBox1.Text.Length == 13)
			{
				bool registrado = false;
				if (this.TextBox1.Text.Substring(0, 2) == Global.Balanza_K || this.TextBox1.Text.Substring(0, 2) == Global.Balanza_U)
				{
					try
					{
						HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/consultar_prod_x_cod.php");
						httpWebRequest.Method = "POST";
						byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(this.TextBox1.Text));
						httpWebRequest.ContentType = "application/x-www-form-urlencoded";
						httpWebRequest.ContentLength = bytes.Length;
						using (Stream requestStream = httpWebRequest.GetRequestStream())
						{
							requestStream.Write(bytes, 0, bytes.Length);
						}
						using (WebResponse response = httpWebRequest.GetResponse())
						{
							using (Stream responseStream = response.GetResponseStream())
							{
								using (StreamReader streamReader = new StreamReader(responseStream))
								{
									string respuesta = streamReader.ReadToEnd();
									// A non-empty reply without ERROR counts as registered, and
									// the full 13 characters are then kept for the normal lookup
									// below.
									if (!string.IsNullOrEmpty(respuesta) && !respuesta.ToUpper().Contains("ERROR"))
									{
										registrado = true;
									}
								}
							}
						}
					}
					catch
					{
					}
				}
				if (!registrado)
				{
					// For the Balanza_K prefix, characters 7 and 8 must read below 30. Characters
					// 7 to 11 are then taken as thousandths: "01250" gives 1250 / 1000 = 1.25,
					// shown as "1.25". TextBox1 keeps the first seven characters as the product
					// code.
					if (this.TextBox1.Text.Substring(0, 2) == Global.Balanza_K && int.Parse(this.TextBox1.Text.Substring(7, 2)) < 30)
					{
						float peso = float.Parse(this.TextBox1.Text.Substring(7, 5)) / 1000f;
						this.TextBox4.Text = string.Format("{0:0.###}", peso);
						this.TextBox1.Text = this.TextBox1.Text.Substring(0, 7);
					}
					// For the Balanza_U prefix, characters 7 and 8 must read below 2, and
					// characters 7 to 11 are a whole count: "00012" gives 12.
					if (this.TextBox1.Text.Substring(0, 2) == Global.Balanza_U && int.Parse(this.TextBox1.Text.Substring(7, 2)) < 2)
					{
						int unidades = int.Parse(this.TextBox1.Text.Substring(7, 5));
						this.TextBox4.Text = string.Format("{0:0.###}", unidades);
						this.TextBox1.Text = this.TextBox1.Text.Substring(0, 7);
					}
				}
			}
			// Three paths follow. Empty text just refocuses. A trailing comma means the number
			// before it is a price for a line without a product code. Anything else is looked up
			// as a product code.
			if (this.TextBox1.Text == "")
			{
				this.TextBox1.Select();
			}
			else if (this.TextBox1.Text.Substring(this.TextBox1.Text.Length - 1, 1) == ",")
			{
				// The price box takes everything before the comma, then description and price are
				// checked in turn. A negative price with no description gets DESCUENTO, selected
				// so typing replaces it.
				this.TextBox3.Text = this.TextBox1.Text.Substring(0, this.TextBox1.Text.Length - 1);
				this.TextBox2.Select();
				if (this.TextBox1.Text.Substring(0, 1) == "-" && this.TextBox2.Text.Length < 1)
				{
					this.TextBox2.Text = "DESCUENTO";
					this.TextBox2.SelectAll();
				}
				else if (this.TextBox2.Text.Length < 1)
				{
					this.TextBox2.Select();
				}
				else if (this.TextBox3.Text.Length < 1)
				{
					this.TextBox3.Select();
				}
				else
				{
					// An empty or zero quantity becomes 1 before sending. Selling by price needs
					// Global.US_VEN_X_PRECIO equal to 1; otherwise the entry is cleared.
					if (this.TextBox4.Text == "" | this.TextBox4.Text == "0")
					{
						this.TextBox4.Text = "1";
					}
					if (Global.US_VEN_X_PRECIO == 1)
					{
						this.Vende_por_precio();
					}
					else
					{
						MessageBox.Show("No tiene permiso para vender por precio.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.TextBox1.Text = "";
						this.TextBox1.Select();
					}
				}
			}
			else
			{
				// Plain product lookup. Unlike the 13-character pre-check, this request has no try
				// block, so its exceptions leave the handler, and the wait cursor is reset only
				// once a reply arrives.
				string respuesta = "";
				this.Cursor = Cursors.WaitCursor;
				HttpWebRequest httpWebRequest2 = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/consultar_prod_x_cod.php");
				httpWebRequest2.Method = "POST";
				byte[] bytes2 = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(this.TextBox1.Text));
				httpWebRequest2.ContentType = "application/x-www-form-urlencoded";
				httpWebRequest2.ContentLength = bytes2.Length;
				Stream requestStream2 = httpWebRequest2.GetRequestStream();
				requestStream2.Write(bytes2, 0, bytes2.Length);
				requestStream2.Close();
				WebResponse response2 = httpWebRequest2.GetResponse();
				requestStream2 = response2.GetResponseStream();
				StreamReader streamReader2 = new StreamReader(requestStream2);
				respuesta = streamReader2.ReadToEnd();
				streamReader2.Close();
				requestStream2.Close();
				response2.Close();
				this.Cursor = Cursors.Default;
				// A reply containing ERROR is shown as is, and an empty reply means the code is
				// unknown and stops the handler. Otherwise the reply is kept in Global.si before
				// being split.
				if (respuesta.ToUpper().Contains("ERROR"))
				{
					MessageBox.Show(respuesta);
				}
				else
				{
					if (respuesta != "")
					{
						Global.si = respuesta;
					}
					else
					{
						MessageBox.Show(this.TextBox1.Text + " No está registrado.", "NO REGISTRADO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					// Reply fields used: 0 is the line id for ID_LABEL, 1 the description, 2 the
					// product code (replacing the typed text), 5, 17 and 18 the three price
					// levels, and 14 the quantity flag. Fields 3, 13, 19 and 20 are parsed into
					// locals as well, so a non-numeric value in any of them throws.
					string[] campos = Global.si.Split('▲');
					this.ID_LABEL.Text = campos[0];
					this.TextBox2.Text = campos[1];
					this.TextBox1.Text = campos[2];
					double precioCompra = double.Parse(campos[3].ToString());
					string recargo1 = campos[4].ToString();
					// A first price of zero or less stops here with a message, leaving the form as
					// filled.
					if (double.Parse(campos[5].ToString()) <= 0.0)
					{
						MessageBox.Show("Este artículo tiene ''Precio Cero''. No puede listarse.\nVaya a Regsistro de Productos y cambie su precio a un valor correcto.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						// A price typed beforehand wins over the first price, but a checked second
						// or third price option overrides both.
						if (this.TextBox3.Text == "")
						{
							this.TextBox3.Text = string.Format("{0:0.##}", double.Parse(campos[5].ToString()));
						}
						string proveedor = campos[6].ToString();
						string otro = campos[9].ToString();
						string seccion = campos[10].ToString();
						string subSeccion = campos[11].ToString();
						string marca = campos[12].ToString();
						int iva = int.Parse(campos[13].ToString());
						float precio2 = float.Parse(campos[17].ToString());
						float precio3 = float.Parse(campos[18].ToString());
						float aPartir2 = float.Parse(campos[19].ToString());
						float aPartir3 = float.Parse(campos[20].ToString());
						// Labels show each price with at most two decimals, so 1500.5 appears as
						// "<&3: 1500.5".
						this.Opt_Precio3.Text = "<&3: " + double.Parse(campos[18]).ToString("0.##");
						this.Opt_Precio2.Text = "<&2: " + double.Parse(campos[17]).ToString("0.##");
						this.Opt_Precio1.Text = "<&1: " + double.Parse(campos[5]).ToString("0.##");
						if (this.Opt_Precio2.Checked)
						{
							this.TextBox3.Text = double.Parse(campos[17]).ToString("0.##");
						}
						if (this.Opt_Precio3.Checked)
						{
							this.TextBox3.Text = double.Parse(campos[18]).ToString("0.##");
						}
						// If field 14 is "1", an empty quantity becomes 1 and the line is saved at
						// once. Otherwise the box gets 1 and focus without saving, so the user
						// confirms the quantity and submits again. By then TextBox1 holds the
						// product code from field 2.
						if (this.TextBox4.Text == "" | this.TextBox4.Text == "0")
						{
							if (campos[14].ToString() == "1")
							{
								this.TextBox4.Text = "1";
							}
						}
						if (this.TextBox4.Text == "" | this.TextBox4.Text == "0")
						{
							this.TextBox4.Text = "1";
							this.TextBox4.Select();
						}
						else
						{
							string cantidad = this.TextBox4.Text;
							string usuario = Global.USUARIO_SIST;
							string precio = this.TextBox3.Text;
							this.Cursor = Cursors.WaitCursor;
							HttpWebRequest httpWebRequest3 = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/temporal_update_o_insert.php");
							httpWebRequest3.Method = "POST";
							// Saves or updates the temporary line as code▼quantity▼user▼price.
							byte[] bytes3 = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼{1}▼{2}▼{3}", new object[]
							{
								this.TextBox1.Text,
								cantidad,
								usuario,
								precio
							})));
							httpWebRequest3.ContentType = "application/x-www-form-urlencoded";
							httpWebRequest3.ContentLength = bytes3.Length;
							Stream requestStream3 = httpWebRequest3.GetRequestStream();
							requestStream3.Write(bytes3, 0, bytes3.Length);
							requestStream3.Close();
							WebResponse response3 = httpWebRequest3.GetResponse();
							requestStream3 = response3.GetResponseStream();
							StreamReader streamReader3 = new StreamReader(requestStream3);
							string respuestaTemporal = streamReader3.ReadToEnd();
							streamReader3.Close();
							requestStream3.Close();
							response3.Close();
							this.Cursor = Cursors.Default;
							// Server errors come back as long text in place of fields, so a reply
							// over 100 characters is shown as a message instead of clearing the form.
							if (respuestaTemporal.Length > 100)
							{
								MessageBox.Show(respuestaTemporal);
							}
							else
							{
								// Apartirde runs only when Global.version parses above 1, the user
								// may not modify prices, and the first price level is in use.
								// After a good save, the form is cleared, the lines are reloaded
								// and Sumar runs, in that order.
								if (int.Parse(Global.version) > 1 && Global.US_MODIFICA_PRECIO == 0 && !this.Opt_Precio2.Checked && !this.Opt_Precio3.Checked)
								{
									this.Apartirde();
								}
								this.Limpiar();
								this.MostrarGridVenta();
								this.Sumar();
								this.TextBox1.Select();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Posts the system user to precios_menores.php and shows the whole reply when its first
		/// '▲' field exceeds 100 characters.
		/// </summary>
		public void Apartirde()
		{
			string usuario = Global.USUARIO_SIST;
			this.Cursor = Cursors.WaitCursor;
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/precios_menores.php");
			httpWebRequest.Method = "POST";
			byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(usuario));
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			httpWebRequest.ContentLength = bytes.Length;
			Stream requestStream = httpWebRequest.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			WebResponse response = httpWebRequest.GetResponse();
			requestStream = response.GetResponseStream();
			StreamReader streamReader = new StreamReader(requestStream);
			string preciosMenores = streamReader.ReadToEnd();
			streamReader.Close();
			requestStream.Close();
			response.Close();
			string[] campos = preciosMenores.Split('▲');
			if (campos[0].Length > 100)
			{
				MessageBox.Show(preciosMenores);
			}
		}

		/// <summary>
		/// Sells a line by price alone. The product code is built from the current time as
		/// two-digit year, month, day, hour, minute and second plus a trailing 0, 13 characters in
		/// all. The description is sent upper-cased as code▼quantity▼user▼price▼description.
		/// </summary>
		public void Vende_por_precio()
		{
			this.TextBox1.Text = DateTime.Now.ToString("yy") + DateTime.Now.ToString("MM") + DateTime.Now.ToString("dd") + DateTime.Now.ToString("HH") + DateTime.Now.ToString("mm") + DateTime.Now.ToString("ss") + "0";
			string codigo = this.TextBox1.Text;
			string cantidad = this.TextBox4.Text;
			string usuario = Global.USUARIO_SIST;
			string precio = this.TextBox3.Text;
			// A zero price clears code, description and price and refocuses the code box without
			// calling the server; the quantity box keeps its value.
			if (double.Parse(precio) == 0.0)
			{
				MessageBox.Show("Este artículo no puede tener ''Precio Cero''. Escriba un valor correcto.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.TextBox1.Text = "";
				this.TextBox2.Text = "";
				this.TextBox3.Text = "";
				this.TextBox1.Select();
				return;
			}
			string descripcion = this.TextBox2.Text.ToUpper();
			this.Cursor = Cursors.WaitCursor;
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/vender_x_precio.php");
			httpWebRequest.Method = "POST";
			byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼{1}▼{2}▼{3}▼{4}", new object[]
			{
				codigo,
				cantidad,
				usuario,
				precio,
				descripcion
			})));
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			httpWebRequest.ContentLength = bytes.Length;
			Stream requestStream = httpWebRequest.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			WebResponse response = httpWebRequest.GetResponse();
			requestStream = response.GetResponseStream();
			StreamReader streamReader = new StreamReader(requestStream);
			string respuesta = streamReader.ReadToEnd();
			streamReader.Close();
			requestStream.Close();
			response.Close();
			this.Cursor = Cursors.Default;
			// As with the product save, a reply over 100 characters is shown as error text;
			// otherwise the same clear, reload and sum order follows.
			if (respuesta.Length > 100)
			{
				MessageBox.Show(respuesta);
			}
			else
			{
				this.Limpiar();
				this.MostrarGridVenta();
				this.Sumar();
				this.TextBox1.Select();
			}
		}

		/// <summary>
		/// Starts timer1; Limpiar stops it again.
		/// </summary>
		private void AlertaFacturar()
		{
			this.timer1.Start();
			this.timer1.Enabled = true;
		}

		/// <summary>
		/// Rebuilds DataG1 from the server's temporary lines for the current user and counts them
		/// in Ventas.items and items_Label. Rows with an empty first field are skipped, which also
		/// covers the empty piece after a trailing '↔'.
		/// </summary>
		public void MostrarGridVenta()
		{
			Ventas.items = 0;
			// For the "7.5 Para TMU200" type, items_Label is read before the grid is rebuilt, so
			// the check sees the previous count: "24 items" gives 24, which is over 23 and raises
			// the alert. A label that does not start with a number throws, and the throw is
			// ignored.
			if (Global.FACTURA_TIPO == "7.5 Para TMU200")
			{
				try
				{
					int cantidadItems = int.Parse(this.items_Label.Text.Substring(0, 2));
					if (cantidadItems > 23)
					{
						this.labelFACTURAR.Visible = true;
						this.AlertaFacturar();
					}
				}
				catch
				{
				}
			}
			this.DataG1.Rows.Clear();
			string usuario = Global.USUARIO_SIST;
			this.Cursor = Cursors.WaitCursor;
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/mostrar_en_ventas.php");
			httpWebRequest.Method = "POST";
			byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼", usuario)));
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			httpWebRequest.ContentLength = bytes.Length;
			Stream requestStream = httpWebRequest.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			WebResponse response = httpWebRequest.GetResponse();
			requestStream = response.GetResponseStream();
			StreamReader streamReader = new StreamReader(requestStream);
			string respuesta = streamReader.ReadToEnd();
			streamReader.Close();
			requestStream.Close();
			response.Close();
			// A first field over 100 characters is taken as an error; the whole reply is shown and
			// the grid stays cleared.
			string[] campos = respuesta.Split('▲');
			this.Cursor = Cursors.Default;
			if (campos[0].Length > 100)
			{
				MessageBox.Show(respuesta);
			}
			else
			{
				// When lines exist, Ayuda_text is hidden and the seller box shows cells 7 and 8 of
				// the current row joined by " | ". With no lines, items is 0 but items_Label keeps
				// its old text, since it is written only inside the loop.
				if (respuesta != "")
				{
					this.DataG2.Visible = true;
					string[] filas = respuesta.Split('↔');
					foreach (string fila in filas)
					{
						string[] camposFila = fila.Split('▲');
						if (camposFila[0] != "")
						{
							// Fields 4 and 5 are formatted to at most two decimals; the other
							// cells go in as received.
							string total = string.Format("{0:0.##}", double.Parse(camposFila[5].ToString()));
							string precio = string.Format("{0:0.##}", double.Parse(camposFila[4].ToString()));
							this.DataG1.Rows.Add(new object[]
							{
								camposFila[0],
								camposFila[1],
								camposFila[2],
								camposFila[3],
								precio,
								total,
								camposFila[6],
								camposFila[7],
								camposFila[8]
							});
							Ventas.items++;
							this.items_Label.Text = Ventas.items.ToString() + " items";
						}
					}
					this.combo_Vendedor.Text = this.DataG1.CurrentRow.Cells[7].Value.ToString() + " | " + this.DataG1.CurrentRow.Cells[8].Value.ToString();
					this.Ayuda_text.Visible = false;
				}
				else
				{
					this.Ayuda_text.Visible = true;
				}
				// Column 0 holds the line id and is kept hidden (Mono refuses a width of zero).
				this.DataG1.Columns[0].Visible = false;
				this.DataG1.Columns[1].Width = 90;
				this.DataG1.Columns[2].Width = 50;
				this.DataG1.Columns[3].Width = 254;
				this.DataG1.Columns[4].Width = 60;
				this.DataG1.Columns[5].Width = 60;
				this.DataG1.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.DataG1.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.DataG1.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.DataG1.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.DataG1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.DataG1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.DataG1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.DataG1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				// Sumar runs only on the non-error path.
				this.Sumar();
			}
		}

		/// <summary>
		/// Posts an empty value and writes the returned count into Espera_lab as "&lt;count&gt;
		/// ventas en Espera". A reply containing "&lt;br" in any case is treated as error text and
		/// shown instead. There is no catch, so request failures pass to the caller.
		/// </summary>
		public void cuenta_espera()
		{
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/cuenta_espera.php");
			httpWebRequest.Method = "POST";
			byte[] bytes = Encoding.UTF8.GetBytes(string.Format("nu={0}▼", ""));
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			httpWebRequest.ContentLength = bytes.Length;
			Stream requestStream = httpWebRequest.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			WebResponse response = httpWebRequest.GetResponse();
			requestStream = response.GetResponseStream();
			StreamReader streamReader = new StreamReader(requestStream);
			string respuesta = streamReader.ReadToEnd();
			streamReader.Close();
			requestStream.Close();
			response.Close();
			if (respuesta.ToUpper().Contains("<BR"))
			{
				MessageBox.Show(respuesta);
			}
			else
			{
				this.Espera_lab.Text = "";
				this.Espera_lab.Text = respuesta + " ventas en Espera";
			}
		}

		/// <summary>
		/// Fills en_linea with one entry per online sale and label10 with their count. Each reply
		/// row gives a name in field 0, cut to 15 characters, and an id in field 1, cut to 5. Any
		/// failure, from the network or from parsing, ends in the same no-response message.
		/// </summary>
		public void cuenta_en_linea()
		{
			try
			{
				this.en_linea.Text = "";
				this.Cursor = Cursors.WaitCursor;
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/cuenta_en_linea.php");
				httpWebRequest.Method = "POST";
				byte[] bytes = Encoding.UTF8.GetBytes(string.Format("nu={0}▼", ""));
				httpWebRequest.ContentType = "application/x-www-form-urlencoded";
				httpWebRequest.ContentLength = bytes.Length;
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				WebResponse response = httpWebRequest.GetResponse();
				requestStream = response.GetResponseStream();
				StreamReader streamReader = new StreamReader(requestStream);
				string respuesta = streamReader.ReadToEnd();
				streamReader.Close();
				requestStream.Close();
				response.Close();
				string[] campos = respuesta.Split('▲');
				this.Cursor = Cursors.Default;
				if (campos[0].Length > 100)
				{
					MessageBox.Show(respuesta);
				}
				else if (respuesta.Trim() != "")
				{
					int ventasEnLinea = 0;
					string[] filas = respuesta.Trim().Split('↔');
					foreach (string fila in filas)
					{
						string[] camposFila = fila.Trim().Split('▲');
						if (camposFila[0] != "")
						{
							int largoNombre = camposFila[0].ToString().Length;
							if (largoNombre > 15)
							{
								largoNombre = 15;
							}
							int largoId = camposFila[1].ToString().Length;
							if (largoId > 5)
							{
								largoId = 5;
							}
							// Layout follows the label height. Taller than 16 pixels lists one
							// name,id pair per line. Otherwise the pairs run on one line after
							// "VL:", such as "VL: | AAA,12 | BBB,7".
							if (this.en_linea.Height > 16)
							{
								this.en_linea.Text = this.en_linea.Text + "\n" + camposFila[0].ToString().Substring(0, largoNombre) + "," + camposFila[1].ToString().Substring(0, largoId);
							}
							else
							{
								if (this.en_linea.Text == "")
								{
									this.en_linea.Text = "VL:";
								}
								this.en_linea.Text = this.en_linea.Text + " | " + camposFila[0].ToString().Substring(0, largoNombre) + "," + camposFila[1].ToString().Substring(0, largoId);
							}
							ventasEnLinea++;
						}
					}
					// A count of 1 gives the singular wording, 2 or more the plural. An empty
					// reply leaves en_linea blank and label10 with its earlier text.
					if (ventasEnLinea > 1)
					{
						this.label10.Text = ventasEnLinea.ToString() + " Ventas en línea ";
					}
					else
					{
						this.label10.Text = ventasEnLinea.ToString() + " Venta en línea ";
					}
				}
			}
			catch
			{
				MessageBox.Show("No hay respuesta del servidor.", "Uff... ¡qué pena!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Searches products by the text in TextBox2, sent with Global.num_esta and Global.ConSuc.
		/// DataG2 gets one row per reply row: fields 2 and 1, field 4 formatted to two decimals,
		/// then fields 5 and 12 to 24 as numbers. Blank rows are skipped.
		/// </summary>
		public void ConsultarPrecios()
		{
			try
			{
				this.DataG2.Rows.Clear();
				string descripcion = this.TextBox2.Text;
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/consultar_precios.php");
				httpWebRequest.Method = "POST";
				byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼{1}▼{2}", descripcion, Global.num_esta, Global.ConSuc)));
				httpWebRequest.ContentType = "application/x-www-form-urlencoded";
				httpWebRequest.ContentLength = bytes.Length;
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				WebResponse response = httpWebRequest.GetResponse();
				requestStream = response.GetResponseStream();
				StreamReader streamReader = new StreamReader(requestStream);
				string respuesta = streamReader.ReadToEnd();
				streamReader.Close();
				requestStream.Close();
				response.Close();
				if (respuesta.ToUpper().Contains("<BR"))
				{
					MessageBox.Show(respuesta);
				}
				else
				{
					// A field that fails to parse, or a row with fewer than 25 fields, throws into
					// the catch below and shows the no-response message, the same as a network
					// failure.
					string[] filas = respuesta.Split('↔');
					foreach (string fila in filas)
					{
						if (!string.IsNullOrWhiteSpace(fila))
						{
							string[] campos = fila.Split('▲');
							string precio = string.Format("{0:0.##}", double.Parse(campos[4].ToString()));
							this.DataG2.Rows.Add(new object[]
							{
								campos[2],
								campos[1],
								precio,
								double.Parse(campos[5]),
								double.Parse(campos[12]),
								double.Parse(campos[13]),
								double.Parse(campos[14]),
								double.Parse(campos[15]),
								double.Parse(campos[16]),
								double.Parse(campos[17]),
								double.Parse(campos[18]),
								double.Parse(campos[19]),
								double.Parse(campos[20]),
								double.Parse(campos[21]),
								double.Parse(campos[22]),
								double.Parse(campos[23]),
								double.Parse(campos[24])
							});
						}
					}
					// The description column takes the grid width divided by 1.22: a 610-pixel
					// grid gives 500.
					double width = this.DataG2.Width / 1.22;
					this.DataG2.Columns[0].Visible = false;
					this.DataG2.Columns[1].Width = (int)width;
					this.DataG2.Columns[2].Width = 70;
					this.DataG2.Columns[3].Width = 60;
					this.DataG2.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
					this.DataG2.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
			}
			catch
			{
				MessageBox.Show("No hay respuesta del servidor.", "Uff... ¡qué pena!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Chooses what to print for the finished sale from the Global flags, then opens Pagare
		/// when needed. Presupuestar wins over Facturar. An invoice prints through Ticket_LPT when
		/// Global.autoimp is not 0; otherwise it is chosen by exact FACTURA_TIPO match, with an
		/// empty type going to PdfClass and an unmatched type printing nothing. With neither flag
		/// set, a ticket is printed.
		/// </summary>
		private void CerrarVenta()
		{
			// EnviarWhats runs before any printing, only when Presupuestar is off, FACTURA_TIPO is
			// not "Factura Electrónica", and Global.EnviarWhVentas is 1.
			if (!Global.Presupuestar && Global.FACTURA_TIPO != "Factura Electrónica" && Global.EnviarWhVentas == 1)
			{
				this.EnviarWhats();
			}
			if (Global.Facturar || Global.Presupuestar)
			{
				if (!Global.Presupuestar)
				{
					if (Global.autoimp == 0)
					{
						if (Global.FACTURA_TIPO == "A4 Doble, 16 items, Ori. - Dup." || Global.FACTURA_TIPO == "A4 Doble, 12 items, Ori. - Dup." || Global.FACTURA_TIPO == "")
						{
							PdfClass pdfClass = new PdfClass();
							pdfClass.Facturar(this);
						}
						if (Global.FACTURA_TIPO == "A4 Entero, Escribanía, Orginal")
						{
							this.FacturaGrandeEscri();
						}
						if (Global.FACTURA_TIPO == "7.5 Para TMU200")
						{
							this.Factura75mm();
						}
						if (Global.FACTURA_TIPO == "Factura Electrónica")
						{
							this.FacturaElectronica();
						}
					}
					else
					{
						Ticket_LPT.Print(this);
					}
				}
				else
				{
					this.Presupuesto();
				}
			}
			else
			{
				Ticket_LPT.Print(this);
			}
			// Only a sale with both Global.FCredito and Global.CPagare set opens Pagare. It is
			// prefilled from Global.RazonS, RUC, DIRECCION_F, Cel_DeuP and TOTAL_label. ShowDialog
			// blocks until it closes, and the form is disposed afterwards.
			if (Global.FCredito && Global.CPagare)
			{
				Pagare pagare = new Pagare();
				pagare.Deudor.Text = Global.RazonS;
				pagare.CI_deudor.Text = Global.RUC;
				pagare.Dom_Deudor.Text = Global.DIRECCION_F;
				pagare.Monto.Text = this.TOTAL_label.Text;
				pagare.Cel_Deudor.Text = Global.Cel_DeuP;
				pagare.ShowDialog();
				pagare.Dispose();
			}
		}

		/// <summary>
		/// Shows label14, builds a NORSARIA.FactElectr_Conf and calls its load handler directly
		/// with null arguments without showing the form, and only then runs EnviarDatos; keep that
		/// order if the handler prepares anything EnviarDatos reads.
		/// </summary>
		private void FacturaElectronica()
		{
			Cursor.Current = Cursors.WaitCursor;
			this.label14.Visible = true;
			NORSARIA.FactElectr_Conf factElectr_Conf = new NORSARIA.FactElectr_Conf();
			factElectr_Conf.FactElectr_Conf_Load(null, null);
			this.EnviarDatos();
		}
	}
}
