/*
 * Maintains sellers in a borderless, maximized form that talks to a web server through
 * form-encoded POST requests, and builds a per-seller sales PDF. In modify mode, edits to the name
 * box query the server and list matches in a grid. Clicking the grid loads one record's six fields
 * and stores its ID in a hidden label, which the update, delete and report actions require.
 * Requests join fields with '▼'; responses split rows on '↔' and fields on '▲', and any response
 * containing '<BR' in any case is shown raw instead of parsed. The hidden No_Buscar box is set
 * after a record loads and cleared by LIMPIAR; while it is set, later rewrites of the name box do
 * not search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Net;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.ComponentModel;
using System.Text.RegularExpressions;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace SYRETIX
{
	/// <summary>
	/// Holds all seller register, search, modify, delete and report logic in one form. State
	/// between actions lives in control values (ID_LABEL, No_Buscar), and report parameters pass to
	/// the report code through static Global members.
	/// </summary>
	public class Vendedores : Form
	{
		/// <summary>
		/// Modify button; it becomes the AcceptButton when modify mode is picked, so Enter runs the
		/// update.
		/// </summary>
		internal Button button4;

        /// <summary>
        /// The form's CancelButton, so Escape closes the form even though Load moves this button
        /// out of view.
        /// </summary>
        private Button button5;

        /// <summary>
        /// Hidden flag; while it is checked, text changes in TextBox1 send no search request.
        /// </summary>
        internal CheckBox No_Buscar;

        /// <summary>
        /// Hidden label holding the server ID of the loaded record. When it is empty, update,
        /// delete and report do nothing.
        /// </summary>
        internal Label ID_LABEL;

        /// <summary>
        /// Search-result grid with ID and name columns; DataG1_Click reads column 0 back as the
        /// record ID.
        /// </summary>
        internal DataGridView DataG1;

        internal Label Label7;

        internal TextBox TextBox5;

        internal RadioButton RadioButton2;

        internal RadioButton RadioButton1;

        internal Button Button3;

        internal Button Button2;

        internal Button Button1;

        internal Label Label5;

        internal TextBox TextBox4;

        internal Label Label4;

        internal TextBox TextBox3;

        internal Label Label3;

        internal TextBox TextBox2;

        internal Label Label2;

        internal TextBox TextBox1;

        internal Label Label1;

        /// <summary>
        /// Commission percentage; Comi_TextChanged empties any text that float.Parse rejects.
        /// </summary>
        internal TextBox Comi;

        private DataGridViewButtonColumn ID;

        private DataGridViewTextBoxColumn Nombre;

        private Button button6;

        private Label label8;

        private Label label9;

        private DateTimePicker Fhasta;

        private DateTimePicker Fdesde;

        /// <summary>
        /// In this form it is only ever cleared, by the report button.
        /// </summary>
        private Label Saldo;
        private Panel panel1;
        private Button Btn_Cerrar;
        private Label Lb_Titulo;
        private IContainer components = null;

		public Vendedores()
		{
			InitializeComponent();
		}

		private void Vendedores_Load(object sender, EventArgs e)
		{
			// x = 3000 lies past the 1210-wide client area set in the designer, so the button is
			// unreachable by mouse but still answers Escape.
			button5.Left = 3000;
			// Widens the grid and drops it just under the name box, so search results appear as a
			// list below what is being typed.
			DataG1.Width = 586;
			DataG1.Height = 195;
			DataG1.Left = 27;
			DataG1.Top = TextBox1.Top + TextBox1.Height + 1;
			// Each icon is loaded in its own try block from the relative iconos folder. A missing
			// or unreadable file leaves that button with its designer image and does not stop the
			// remaining loads.
			string iconoRegistrar = "iconos\\registrar.png";
			try
			{
				Button1.Image = System.Drawing.Image.FromFile(iconoRegistrar);
			}
			catch (Exception)
			{
			}
			string iconoModificar = "iconos\\modificar.png";
			try
			{
				button4.Image = System.Drawing.Image.FromFile(iconoModificar);
			}
			catch (Exception)
			{
			}
			string iconoLimpiar = "iconos\\limpiar.png";
			try
			{
				Button2.Image = System.Drawing.Image.FromFile(iconoLimpiar);
			}
			catch (Exception)
			{
			}
			string iconoEliminar = "iconos\\eliminar.png";
			try
			{
				Button3.Image = System.Drawing.Image.FromFile(iconoEliminar);
			}
			catch (Exception)
			{
			}
		}

		private void Vendedores_Resize(object sender, EventArgs e)
		{
			// Colours are reapplied from Global.ColorSistema on every resize, so a changed system
			// colour shows the next time the form is resized.
			BackColor = Global.ColorSistema;
			Button1.BackColor = (Button2.BackColor = (Button3.BackColor = (button4.BackColor = Global.ColorSistema)));
			// Centres the panel, e.g. Width 1210 and panel width 796 give 605 − 398 = 207.
			panel1.Left = Width / 2 - panel1.Width / 2;
			panel1.Top = Height / 2 - panel1.Height / 2;
			// Keeps the close button in the panel's top-right corner and the title strip at its
			// top-left, showing the form caption.
			Btn_Cerrar.Top = 0;
			Btn_Cerrar.Left = panel1.Width - Btn_Cerrar.Width;
			Lb_Titulo.Top = 0;
			Lb_Titulo.Left = 0;
			Lb_Titulo.Text = Text;
		}

		/// <summary>
		/// Normalises all five text boxes: upper case, trimmed, and straight apostrophes turned
		/// into '´'. Comi is left untouched, and each caret is moved to the end of its text.
		/// </summary>
		public void REEMPLZAR()
		{
			TextBox1.Text = TextBox1.Text.ToUpper().Trim().Replace("'", "´");
			TextBox2.Text = TextBox2.Text.ToUpper().Trim().Replace("'", "´");
			TextBox3.Text = TextBox3.Text.ToUpper().Trim().Replace("'", "´");
			TextBox4.Text = TextBox4.Text.ToUpper().Trim().Replace("'", "´");
			TextBox5.Text = TextBox5.Text.ToUpper().Trim().Replace("'", "´");
			TextBox1.SelectionStart = TextBox1.Text.Length + 1;
			TextBox2.SelectionStart = TextBox2.Text.Length + 1;
			TextBox3.SelectionStart = TextBox3.Text.Length + 1;
			TextBox4.SelectionStart = TextBox4.Text.Length + 1;
			TextBox5.SelectionStart = TextBox5.Text.Length + 1;
		}

		/// <summary>
		/// Returns the form to "no record selected". Clearing ID_LABEL blocks update, delete and
		/// report, and unchecking No_Buscar lets typing in the name box search again.
		/// </summary>
		public void LIMPIAR()
		{
			TextBox1.Text = "";
			TextBox2.Text = "";
			TextBox3.Text = "";
			TextBox4.Text = "";
			TextBox5.Text = "";
			Comi.Text = "";
			ID_LABEL.Text = "";
			No_Buscar.Checked = false;
			TextBox1.Select();
		}

		/// <summary>
		/// Checks run in this order: no mode chosen shows a warning, more than 20 characters is cut
		/// back, and otherwise a search runs in modify mode. Example: pasting a 23-character name
		/// warns and keeps the first 20; that assignment fires this handler again, and the second
		/// pass clears the length check.
		/// </summary>
		private void TextBox1_TextChanged(object sender, EventArgs e)
		{
			if (!(RadioButton1.Checked || RadioButton2.Checked))
			{
				MessageBox.Show("Selecciones una opción de lo que desea hacer; ''Registrar nuevo'' o ''Modificar''", "!Atención!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (TextBox1.Text.Length > 20)
			{
				MessageBox.Show("La longitud de caracteres no puede ser más que 20.", "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				TextBox1.Text = TextBox1.Text.Substring(0, 20);
				TextBox1.Select();
			}
			else
			{
				// Emptying the name box wipes the other fields and the ID as well, so clearing the
				// name deselects the loaded record.
				if (TextBox1.Text == "")
				{
					LIMPIAR();
				}
				// ReadOnly is lifted here because DataG1_Click sets it after loading a record.
				TextBox1.ReadOnly = false;
				if (!No_Buscar.Checked)
				{
					if (RadioButton2.Checked)
					{
						if (No_Buscar.Checked)
						{
							REEMPLZAR();
						}
						// Each qualifying change sends one synchronous request on the UI thread,
						// so the form waits for the reply before handling the next key.
						HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/vendedores_consultar.php");
						httpWebRequest.Method = "POST";
						// The typed name is sent as the 'nu' value, followed by a '▼' terminator.
						byte[] bytes = Encoding.UTF8.GetBytes("nu=" + TextBox1.Text + "▼");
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
							// An empty reply hides the grid. Otherwise, each non-empty '↔' row is
							// split on '▲' and its first two fields fill the ID and name columns;
							// e.g. '7▲AAA↔9▲AAB' gives two rows.
							if (respuesta == "")
							{
								DataG1.Visible = false;
							}
							else
							{
								DataG1.Rows.Clear();
								DataG1.Visible = true;
								string[] filas = respuesta.Trim().Split('↔');
								foreach (string fila in filas)
								{
									if (fila != "")
									{
										string[] campos = fila.Trim().Split('▲');
										DataG1.Rows.Add(campos[0], campos[1]);
									}
								}
							}
							// Hidden again when the name is empty, so an empty search never leaves
							// a list open.
							if (TextBox1.Text == "")
							{
								DataG1.Visible = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Picking modify mode makes Enter run button4 (update).
		/// </summary>
		private void RadioButton2_CheckedChanged(object sender, EventArgs e)
		{
			TextBox1.Select();
			if (RadioButton2.Checked)
			{
				AcceptButton = button4;
			}
		}

		/// <summary>
		/// Picking register mode closes any open result list and makes Enter run Button1
		/// (register).
		/// </summary>
		private void RadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButton1.Checked)
			{
				DataG1.Visible = false;
			}
			TextBox1.Select();
			AcceptButton = Button1;
		}

		/// <summary>
		/// Checks fields in screen order and focuses the first one that is empty or holds a
		/// disallowed character; only in register mode does it then post a new seller. Before its
		/// pattern check, each text field gets '&amp;'→'y', apostrophe→backtick, and ';' and
		/// backslash→comma. In modify mode the same rewrites and checks run, but nothing is sent.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			if (!RadioButton1.Checked && !RadioButton2.Checked)
			{
				MessageBox.Show("Marque una opción de lo que desea hacer; Registrar Nuevo o Modificar Registro", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				TextBox1.Select();
			}
			else if (TextBox1.Text == "")
			{
				TextBox1.Select();
			}
			else
			{
				// Writing TextBox1.Text fires TextBox1_TextChanged; in modify mode with no record
				// loaded, that starts a new search.
				TextBox1.Text = TextBox1.Text.Replace("&", "y");
				TextBox1.Text = TextBox1.Text.Replace("'", "`");
				TextBox1.Text = TextBox1.Text.Replace(";", ",");
				TextBox1.Text = TextBox1.Text.Replace("\\", ",");
				// The pattern allows letters, digits, accented vowels, ñ, spaces and a few
				// punctuation marks. Example: 'Sol & Mar' is rewritten to 'Sol y Mar' and passes,
				// while 'Sol@Mar' fails on '@'.
				if (Regex.IsMatch(TextBox1.Text, "[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
				{
					MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					TextBox1.Select();
				}
				else if (TextBox2.Text == "")
				{
					TextBox2.Select();
				}
				else
				{
					TextBox2.Text = TextBox2.Text.Replace("&", "y");
					TextBox2.Text = TextBox2.Text.Replace("'", "`");
					TextBox2.Text = TextBox2.Text.Replace(";", ",");
					TextBox2.Text = TextBox2.Text.Replace("\\", ",");
					if (Regex.IsMatch(TextBox2.Text, "[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
					{
						MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						TextBox2.Select();
					}
					else if (TextBox3.Text == "")
					{
						TextBox3.Select();
					}
					else
					{
						TextBox3.Text = TextBox3.Text.Replace("&", "y");
						TextBox3.Text = TextBox3.Text.Replace("'", "`");
						TextBox3.Text = TextBox3.Text.Replace(";", ",");
						TextBox3.Text = TextBox3.Text.Replace("\\", ",");
						if (Regex.IsMatch(TextBox3.Text, "[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
						{
							MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							TextBox3.Select();
						}
						else if (TextBox4.Text == "")
						{
							TextBox4.Select();
						}
						else
						{
							TextBox4.Text = TextBox4.Text.Replace("&", "y");
							TextBox4.Text = TextBox4.Text.Replace("'", "`");
							TextBox4.Text = TextBox4.Text.Replace(";", ",");
							TextBox4.Text = TextBox4.Text.Replace("\\", ",");
							if (Regex.IsMatch(TextBox4.Text, "[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
							{
								MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								TextBox4.Select();
							}
							else
							{
								// Only the name and address are upper-cased here; REEMPLZAR later
								// upper-cases all five boxes.
								TextBox1.Text = TextBox1.Text.ToUpper().Trim();
								TextBox4.Text = TextBox4.Text.ToUpper().Trim();
								// Comi gets no pattern check because its TextChanged handler
								// already empties anything non-numeric, so an empty value is the
								// only thing that can stop here.
								if (Comi.Text == "")
								{
									Comi.Select();
								}
								else if (TextBox5.Text == "")
								{
									TextBox5.Select();
								}
								else
								{
									TextBox5.Text = TextBox5.Text.Replace("&", "y");
									TextBox5.Text = TextBox5.Text.Replace("'", "`");
									TextBox5.Text = TextBox5.Text.Replace(";", ",");
									TextBox5.Text = TextBox5.Text.Replace("\\", ",");
									if (Regex.IsMatch(TextBox5.Text, "[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
									{
										MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
										TextBox5.Select();
									}
									else
									{
										// REEMPLZAR rewrites TextBox1, which fires
										// TextBox1_TextChanged. In register mode that handler only
										// checks the length, so no search runs.
										REEMPLZAR();
										if (RadioButton1.Checked)
										{
											HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/vendedores_insert.php");
											httpWebRequest.Method = "POST";
											// Insert payload order is key (TextBox5), name,
											// commission, document, phone, address, joined by '▼'
											// with no trailing separator.
											byte[] bytes = Encoding.UTF8.GetBytes("nu=" + TextBox5.Text.Trim() + "▼" + TextBox1.Text.Trim() + "▼" + Comi.Text + "▼" + TextBox2.Text + "▼" + TextBox3.Text + "▼" + TextBox4.Text + "");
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
												// The server's message is shown. If its trimmed text
												// starts with '...Est', the entered values stay in
												// place; otherwise the form is cleared for the next
												// entry.
												MessageBox.Show(respuesta.Trim(), "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
												if (respuesta.Trim().Substring(0, 6) != "...Est")
												{
													LIMPIAR();
													TextBox1.Select();
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads the clicked row's record: takes the ID from column 0, fetches the record and
		/// copies its six '▲' fields into TextBox1–5 and Comi. If the reply holds several rows, the
		/// last one wins. ID_LABEL is set before the request, so it keeps the clicked ID even when
		/// the reply is a '&lt;BR' message.
		/// </summary>
		private void DataG1_Click(object sender, EventArgs e)
		{
			ID_LABEL.Text = DataG1.CurrentRow.Cells[0].Value.ToString();
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/vendedores_mostrar.php");
			httpWebRequest.Method = "POST";
			byte[] bytes = Encoding.UTF8.GetBytes("nu=" + ID_LABEL.Text + "▼");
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
				if (respuesta.Trim() != "")
				{
					string[] filas = respuesta.Trim().Split('↔');
					foreach (string fila in filas)
					{
						if (fila != "")
						{
							string[] campos = fila.Trim().Split('▲');
							// Writing TextBox1 here fires its TextChanged search, because
							// No_Buscar is only set further down. Hiding the grid afterwards
							// closes the list that this search reopens.
							TextBox1.Text = campos[0];
							TextBox2.Text = campos[1];
							TextBox3.Text = campos[2];
							TextBox4.Text = campos[3];
							TextBox5.Text = campos[4];
							Comi.Text = campos[5];
						}
					}
				}
				DataG1.Visible = false;
				// From here on, rewrites of the name box do not search, and ReadOnly stops the
				// name from being edited until LIMPIAR or an emptying change resets things.
				No_Buscar.Checked = true;
				TextBox1.ReadOnly = true;
				TextBox1.Select();
			}
		}

		/// <summary>
		/// Refuses to delete when the name equals Global.USUARIO_SIST, the name also printed as
		/// report author. Otherwise it needs a loaded ID and a confirmation where only No stops it,
		/// then deletes locally and on the server.
		/// </summary>
		private void Button3_Click(object sender, EventArgs e)
		{
			if (Global.USUARIO_SIST.Trim() == TextBox1.Text.Trim())
			{
				MessageBox.Show("No es posible eliminarse a sí mismo este Usuario.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (ID_LABEL.Text != "" && MessageBox.Show("¿Confirma que realmente desea eliminar?", "¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo) != DialogResult.No)
			{
				// The local SQLite row is deleted before the request, so the local delete stands
				// whatever the server replies.
				string cmdText = "DELETE FROM Vendedores WHERE ID=@id;";
				SQLiteCommand sQLiteCommand = new SQLiteCommand(cmdText, Global.conexion);
				sQLiteCommand.Parameters.AddWithValue("@id", ID_LABEL.Text);
				sQLiteCommand.ExecuteNonQuery();
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/vendedores_delete.php");
				httpWebRequest.Method = "POST";
				// The server delete receives the same ID, with the '▼' terminator used by the
				// other single-value requests.
				byte[] bytes = Encoding.UTF8.GetBytes("nu=" + ID_LABEL.Text + "▼");
				httpWebRequest.ContentType = "application/x-www-form-urlencoded";
				httpWebRequest.ContentLength = bytes.Length;
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				WebResponse response = httpWebRequest.GetResponse();
				StreamReader streamReader = new StreamReader(response.GetResponseStream());
				string respuesta = streamReader.ReadToEnd();
				streamReader.Close();
				response.Close();
				if (respuesta.ToUpper().Contains("<BR"))
				{
					MessageBox.Show(respuesta);
					return;
				}
				// TextBox1 still holds the deleted name at this point; LIMPIAR runs only after the
				// message is dismissed.
				MessageBox.Show(TextBox1.Text + " se eliminó.", "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				LIMPIAR();
				TextBox1.Select();
			}
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			LIMPIAR();
			TextBox1.Select();
		}

		private void button5_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void DataG1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Updates the loaded record. It needs a name and an ID from a grid click, then document,
		/// phone, address and key, checked in that order. The fields are sent as typed, apart from
		/// the upper-casing and trimming of name and address.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			if (TextBox1.Text == "" || ID_LABEL.Text == "")
			{
				TextBox1.Select();
			}
			else if (TextBox2.Text == "")
			{
				TextBox2.Select();
			}
			else if (TextBox3.Text == "")
			{
				TextBox3.Select();
			}
			else if (TextBox4.Text == "")
			{
				TextBox4.Select();
			}
			else
			{
				TextBox1.Text = TextBox1.Text.ToUpper().Trim();
				TextBox4.Text = TextBox4.Text.ToUpper().Trim();
				if (TextBox5.Text == "")
				{
					TextBox5.Select();
				}
				else
				{
					HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/vendedores_update.php");
					httpWebRequest.Method = "POST";
					// Same field order as the insert in Button1_Click, with ID_LABEL appended as a
					// seventh field.
					byte[] bytes = Encoding.UTF8.GetBytes("nu=" + TextBox5.Text.Trim() + "▼" + TextBox1.Text.Trim() + "▼" + Comi.Text + "▼" + TextBox2.Text + "▼" + TextBox3.Text + "▼" + TextBox4.Text + "▼" + ID_LABEL.Text + "");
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
						MessageBox.Show(respuesta.Trim(), "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// Same rule as after an insert: a reply starting with '...Est' keeps the
						// fields, and any other reply clears the form.
						if (respuesta.Trim().Substring(0, 6) != "...Est")
						{
							LIMPIAR();
							TextBox1.Select();
						}
					}
				}
			}
		}

		/// <summary>
		/// Keeps Comi numeric by parsing it with float.Parse in the current culture and emptying
		/// the box on failure. Example: '15' stays, while typing 'x' after it empties the whole
		/// box, not just the last character; a lone '-' is emptied too. Setting the text to ""
		/// again when it is already empty raises no further event.
		/// </summary>
		private void Comi_TextChanged(object sender, EventArgs e)
		{
			try
			{
				float comision = float.Parse(Comi.Text.ToString());
			}
			catch (Exception)
			{
				Comi.Text = "";
			}
		}

		private void label8_Click(object sender, EventArgs e)
		{
		}

		private void Fhasta_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Publishes the loaded seller's report inputs in Global: the date range as yyyy-MM-dd
		/// strings, plus ID, name, document and commission. It then runs the margin report when
		/// Global.comision_sobre is 1, and pdf_ReportVEN otherwise. Without a loaded ID nothing
		/// happens.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			if (ID_LABEL.Text != "")
			{
                Global.fecha_desdex = string.Format("{0:yyyy-MM-dd}", Fdesde.Value);
                Global.fecha_hastax = string.Format("{0:yyyy-MM-dd}", Fhasta.Value);
				Global.ID_vendedor = int.Parse(ID_LABEL.Text);
				Global.Vendedor = TextBox1.Text;
				Global.DOC = TextBox2.Text;
				Global.ComiVen = double.Parse(Comi.Text);
				// TotalRp is zeroed because Reporte_x_Margen adds each line's sale amount to it
				// with +=.
				Global.TotalRp = 0.0;
				Saldo.Text = "";
				if (Global.comision_sobre == 1)
				{
					Reporte_x_Margen();
				}
				else
				{
					pdf_ReportVEN pdf_ReportVEN = new pdf_ReportVEN();
					pdf_ReportVEN.Mostrar_ReportVEN_pdf();
				}
			}
		}

        private void Btn_Cerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds a commission-on-margin PDF: a header, a nine-column table of the seller's sale
        /// lines in the date range, and totals for sales, margin and commission, then opens the
        /// file. Per line, cost = unit cost × quantity, amount = unit price × quantity, and margin
        /// = amount − cost. Example: cost 60, price 100, quantity 2 give cost 120, amount 200 and
        /// margin 80; with ComiVen 10 and that single line, the commission is 8.
        /// </summary>
        private void Reporte_x_Margen()
        {
            // The path is rooted at the current drive and named by day-month-year and hour-minute.
            // Two reports in the same minute therefore share a name, and FileMode.Create replaces
            // the first. The folder is not created here, so it must already exist.
            string file = @"\DOC_PDF\REPORTES_PDF\VENDEDORES\" + DateTime.Now.ToString("dd-MM-yy") + "_" + DateTime.Now.ToString("HH-mm") + "_REPORTE.pdf";
            // ◄ Le Asigna el nombre y la locacion donde se creara el PDF

            iTextSharp.text.Document doc = new iTextSharp.text.Document(PageSize.A4, 30f, 20f, 20f, 20f);
            //// ◄ Declaramos el tamaño de la Hoja en Tamaño A4, y agregamos un Margen en los 4 Lados



            // ◄ Lo sig. configura como se guardara el PDF:

            using System.IO.FileStream archivo = new System.IO.FileStream(file, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
            PdfWriter docwriter = PdfWriter.GetInstance(doc, archivo); // ◄ Le decimos que haremos con el archivo en caso que ya exista, en este caso le decimos que lo cree
            // Full compression also packs the PDF's cross-reference and object structure, not only
            // the page streams.
            docwriter.CompressionLevel = iTextSharp.text.pdf.PdfStream.BEST_COMPRESSION;
            docwriter.SetFullCompression();
            // ◄ Abrimos el documento "doc" para que se pueda modificar
            doc.Open();
            // ◄ Creamos una página nueva

            doc.NewPage();

            // ◄ Configuraciones de Logo:
            float top;

            top = doc.PageSize.Top;


            try
            {
                iTextSharp.text.Image Logo;
                // The logo is read from logo.png in the working directory; if it is missing or
                // unreadable, the report is built without it.
                Logo = iTextSharp.text.Image.GetInstance(System.IO.Path.GetFullPath("logo.png"));
                Logo.CompressionLevel = 0;
                doc.Add(Logo);
            }
            catch (Exception)
            {
            }

            // ◄ Configuración de Datos Generales: 

            PdfContentByte cd;
            // ◄ Declaramos o Creamos un Párrafo (2 o más líneas, no una sola) con cada linea separadas por salto de línea, y además le agregamos estilo a ese párrafo

            cd = docwriter.DirectContent;
            Paragraph D = new Paragraph();
            D.Font = FontFactory.GetFont(FontFactory.TIMES, 10, BaseColor.Black);
            // Dates are parsed back from the yyyy-MM-dd strings that button6 stored and reprinted
            // as dd-MM-yyyy. The commission is printed from Global.ComiVen as a percentage.
            D.Add(new Chunk("REPORTE de Ventas, Vendedor: " + Global.Vendedor + ", DOC: " + Global.DOC + ", Comisión " + Global.ComiVen.ToString() + "% sobre Margen." + "\n" + "Desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n" + "Generado por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString()));
            D.Alignment = Element.ALIGN_LEFT;

            doc.Add(D);

            // ◄ 2 - Tabla de Titulos:

            PdfPTable Tabla1 = new PdfPTable(9);
            // ◄ Onjeto Tabla 


            Paragraph titulo7 = new Paragraph();
            titulo7.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black);
            titulo7.Add(new Chunk("COMPROBANTE"));

            Paragraph titulo8 = new Paragraph();
            titulo8.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black);
            titulo8.Add(new Chunk("FECHA"));

            Paragraph titulo9 = new Paragraph();
            titulo9.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black);
            titulo9.Add(new Chunk("HORA"));

            Paragraph titulo10 = new Paragraph();
            titulo10.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black);
            titulo10.Add(new Chunk("DESCRIPCION"));

            Paragraph titulo11 = new Paragraph();
            titulo11.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black);
            titulo11.Add(new Chunk("CANT"));

            Phrase titulo12 = new Phrase("T. COSTO", FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black));

            // These four header cells are built as PdfPCell so they can be right-aligned; their
            // background matches the cyan that DefaultCell gives the first five titles.
            PdfPCell titulo15 = new PdfPCell(titulo12);
            titulo15.HorizontalAlignment = Element.ALIGN_RIGHT;
            titulo15.BackgroundColor = new BaseColor(224, 255, 255);

            Phrase titulo16 = new Phrase("T. MONTO", FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black));

            PdfPCell titulo17 = new PdfPCell(titulo16);
            titulo17.HorizontalAlignment = Element.ALIGN_RIGHT;
            titulo17.BackgroundColor = new BaseColor(224, 255, 255);

            Phrase titulo18 = new Phrase("T. MARG", FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black));

            PdfPCell titulo19 = new PdfPCell(titulo18);
            titulo19.HorizontalAlignment = Element.ALIGN_RIGHT;
            titulo19.BackgroundColor = new BaseColor(224, 255, 255);

            Phrase titulo20 = new Phrase("CLIENTE", FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black));

            PdfPCell titulo21 = new PdfPCell(titulo20);
            titulo21.HorizontalAlignment = Element.ALIGN_RIGHT;
            titulo21.BackgroundColor = new BaseColor(224, 255, 255);

            Tabla1.HorizontalAlignment = Element.ALIGN_LEFT;
            Tabla1.TotalWidth = 545;
            // ◄ Tamaño Total de Tabla 
            Tabla1.LockedWidth = true;
            // ◄ Ancho de Columnas Fijo

            // ◄ Enumeramos el ancho de cada columna

            float[] anchos = { 75f, 50f, 30f, 150f, 30f, 55f, 55f, 50f, 50f };

            // The nine widths add up to 545 (75+50+30+150+30+55+55+50+50), the same as TotalWidth,
            // so LockedWidth fixes every column at exactly these points.
            Tabla1.SetWidths(anchos);
            // ◄ Creamos un color para todas las celdas y le indicamos que será Celeste Claro 
            Tabla1.DefaultCell.BackgroundColor = new BaseColor(224, 255, 255); // ◄ para Celeste claro

            // ◄ Creamos un color para bordes de celdas  
            Tabla1.DefaultCell.BorderColor = new BaseColor(0, 0, 0); // ◄ Negro

            // ◄ Agregamos los Titulos a la tabla:

            Tabla1.AddCell(titulo7);
            Tabla1.AddCell(titulo8);
            Tabla1.AddCell(titulo9);
            Tabla1.AddCell(titulo10);
            Tabla1.AddCell(titulo11);
            Tabla1.AddCell(titulo15);
            Tabla1.AddCell(titulo17);
            Tabla1.AddCell(titulo19);
            Tabla1.AddCell(titulo21);

            // ◄ Cambiamos las celdas a color Blanco para agregar Datos a la tabla:
            Tabla1.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255); // ◄ para Blanco       
                                                                               // ◄ 3 - Tabla de Datos: 

            // ◄ Consultamos los datos en el servidor:

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/vendedores_reportar.php");
            webRequest.Method = "POST";
            // Request fields are start date, end date and seller ID, joined by '▼'.
            byte[] byteArray = Encoding.UTF8.GetBytes("nu=" + Global.fecha_desdex + "▼" + Global.fecha_hastax + "▼" + Global.ID_vendedor);
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.ContentLength = byteArray.Length;
            Stream writeStream;
            writeStream = webRequest.GetRequestStream();
            writeStream.Write(byteArray, 0, byteArray.Length);
            writeStream.Close();
            WebResponse response;
            response = webRequest.GetResponse();
            writeStream = response.GetResponseStream();
            StreamReader loadreader = new StreamReader(writeStream);
            string line = loadreader.ReadToEnd();
            loadreader.Close();
            writeStream.Close();
            response.Close();
            // On a '<BR' reply, the document is closed without table or totals and the method
            // returns before the file is opened.
            if (line.ToUpper().Contains("<BR"))
            {
                MessageBox.Show(line);
                doc.Close();
                return;
            }

            // ◄ Leemos los datos recibidos y los pasamos a la tabla que agregaremos al PDF:

            double Total = 0.0;
            if (line != "")
            {
                string[] Linea = line.Trim().Split('↔');
                foreach (string line1 in Linea)
                {
                    if (line1 != "")
                    {
                        // Field layout per line: 0 voucher, 1 date, 2 time, 3 description, 4
                        // multiplied by quantity for the amount, 6 quantity, 7 client, 8
                        // multiplied by quantity for the cost. Field 5 is not read.
                        string[] campos = line1.Trim().Split('▲');

                        Paragraph Fis = new Paragraph();
                        Fis.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black);
                        Fis.Add(new Chunk(campos[0]));

                        Paragraph datos = new Paragraph();
                        datos.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black);
                        datos.Add(new Chunk(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(campos[1]))));

                        Paragraph datos2 = new Paragraph();
                        datos2.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black);
                        datos2.Add(new Chunk(string.Format("{0:HH:mm}", DateTime.Parse(campos[2]))));

                        Paragraph datos3 = new Paragraph();
                        datos3.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black);
                        datos3.Add(new Chunk(campos[3]));

                        // An empty quantity counts as 1, so that line's amount and cost equal its
                        // unit values.
                        if (campos[6] == "")
                            campos[6] = "1";
                        // '0.##' prints up to two decimals without grouping: 2 prints as '2' and
                        // 1.5 as '1.5'.
                        Phrase cant = new Phrase(string.Format("{0:0.##}", double.Parse(campos[6])), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black));

                        PdfPCell cellCantidad = new PdfPCell(cant);
                        cellCantidad.HorizontalAlignment = Element.ALIGN_CENTER;
                        cellCantidad.BackgroundColor = new BaseColor(255, 255, 255);
                        cellCantidad.BorderColor = new BaseColor(211, 211, 211);

                        //T costo
                        double xCosto = double.Parse(campos[8]) * double.Parse(campos[6]);

                        Phrase costo = new Phrase(string.Format("{0:#,##0.##}", xCosto), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black));

                        PdfPCell celdaCosto = new PdfPCell(costo);
                        celdaCosto.HorizontalAlignment = Element.ALIGN_RIGHT;
                        celdaCosto.BackgroundColor = new BaseColor(255, 255, 255);
                        celdaCosto.BorderColor = new BaseColor(211, 211, 211);

                        //T monto
                        double xTotal = double.Parse(campos[4]) * double.Parse(campos[6]);

                        Phrase monto = new Phrase(string.Format("{0:#,##0.##}", xTotal), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black));

                        PdfPCell celdaMonto = new PdfPCell(monto);
                        celdaMonto.HorizontalAlignment = Element.ALIGN_RIGHT;
                        celdaMonto.BackgroundColor = new BaseColor(255, 255, 255);
                        celdaMonto.BorderColor = new BaseColor(211, 211, 211);

                        //Margen                            
                        double xMargen = xTotal - xCosto;

                        Phrase margen = new Phrase(xMargen.ToString("#,##0.##"), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black));

                        PdfPCell celdaMargen = new PdfPCell(margen);
                        celdaMargen.HorizontalAlignment = Element.ALIGN_RIGHT;
                        celdaMargen.BackgroundColor = new BaseColor(255, 255, 255);
                        celdaMargen.BorderColor = new BaseColor(211, 211, 211);


                        Phrase cliente = new Phrase(campos[7], FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.Black));

                        PdfPCell celdaCliente = new PdfPCell(cliente);
                        celdaCliente.HorizontalAlignment = Element.ALIGN_RIGHT;
                        celdaCliente.BackgroundColor = new BaseColor(255, 255, 255);
                        celdaCliente.BorderColor = new BaseColor(211, 211, 211);

                        // Data rows get a light grey border through DefaultCell for the four
                        // paragraph cells; the explicit cells set the same grey themselves.
                        Tabla1.DefaultCell.BorderColor = new BaseColor(211, 211, 211);

                        Tabla1.AddCell(Fis);
                        Tabla1.AddCell(datos);
                        Tabla1.AddCell(datos2);
                        Tabla1.AddCell(datos3);
                        Tabla1.AddCell(cellCantidad);
                        Tabla1.AddCell(celdaCosto);
                        Tabla1.AddCell(celdaMonto);
                        Tabla1.AddCell(celdaMargen);
                        Tabla1.AddCell(celdaCliente);
                        // TotalRp gathers the sale amount (the same value as xTotal) and Total
                        // gathers the margin. TotalRp lives in Global, which is why button6 resets
                        // it before each report.
                        Global.TotalRp += (double.Parse(campos[4]) * double.Parse(campos[6]));
                        Total += xMargen;
                    }
                }
            }

            // Example: a total margin of 1,250 with ComiVen 8 gives 1,250 × 8 / 100 = 100.
            double Topagar = (Total * Global.ComiVen) / 100;
            // ◄ Agregamos el Total al documento "doc", antes de la Tabla
            Paragraph D4 = new Paragraph();
            D4.Font = FontFactory.GetFont(FontFactory.COURIER_BOLD, 14, BaseColor.Blue);
            // The totals are computed from the rows but added to doc before Tabla1, because
            // content order in the PDF follows the order of Add calls.
            D4.Add(new Chunk("Total de venta " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", Global.TotalRp) + "\n" + "Total Margen: " + Global.SIMB_ + " " + Total.ToString("#,##0.##") + "\n" + "Total Comisión: " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", Topagar)));
            D4.Alignment = Element.ALIGN_RIGHT;
            doc.Add(D4);

            Paragraph D5 = new Paragraph();
            // A 2-point '.' paragraph works as a small gap between the totals and the table.
            D5.Font = FontFactory.GetFont(FontFactory.TIMES, 2, BaseColor.Black);
            D5.Add(new Chunk("."));
            D5.Alignment = Element.ALIGN_LEFT;
            doc.Add(D5);
            // ◄ Agregamos la Tabla al documento "doc", en el que se creara el PDF.
            doc.Add(Tabla1);

            // ◄ Ahora que ya hemos terminado le decimos "Guardar": (si no lo hacemos no se creara y/o se modificara)

            docwriter.Flush();

            // ◄ Cerramos el documento "doc" para que no pueda modificarse ni ocupe memoria:
            doc.Close();
            archivo.Close();

            // ◄ Abrimos el archivo
            Global.AbrirDocumento(file);
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. Every control sits in panel1 except button5, which goes on
        /// the form itself as the CancelButton. Button1 starts as AcceptButton, and No_Buscar,
        /// ID_LABEL and DataG1 start hidden. TextBox1 and Comi carry the TextChanged handlers that
        /// drive searching and the numeric check, and the form is borderless and maximized, so
        /// Resize recentres panel1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Vendedores));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            button4 = new Button();
            button5 = new Button();
            No_Buscar = new CheckBox();
            ID_LABEL = new Label();
            DataG1 = new DataGridView();
            ID = new DataGridViewButtonColumn();
            Nombre = new DataGridViewTextBoxColumn();
            Label7 = new Label();
            TextBox5 = new TextBox();
            RadioButton2 = new RadioButton();
            RadioButton1 = new RadioButton();
            Button3 = new Button();
            Button2 = new Button();
            Button1 = new Button();
            Label5 = new Label();
            TextBox4 = new TextBox();
            Label4 = new Label();
            TextBox3 = new TextBox();
            Label3 = new Label();
            TextBox2 = new TextBox();
            Label2 = new Label();
            TextBox1 = new TextBox();
            Label1 = new Label();
            Comi = new TextBox();
            button6 = new Button();
            label8 = new Label();
            label9 = new Label();
            Fhasta = new DateTimePicker();
            Fdesde = new DateTimePicker();
            Saldo = new Label();
            panel1 = new Panel();
            Btn_Cerrar = new Button();
            Lb_Titulo = new Label();
            ((ISupportInitialize)DataG1).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // button4
            // 
            button4.BackColor = System.Drawing.Color.FromArgb(43, 146, 230);
            button4.BackgroundImageLayout = ImageLayout.Zoom;
            button4.FlatAppearance.BorderSize = 0;
            button4.FlatStyle = FlatStyle.Flat;
            button4.ForeColor = System.Drawing.Color.White;
            button4.Image = (System.Drawing.Image)resources.GetObject("button4.Image");
            button4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            button4.Location = new System.Drawing.Point(637, 134);
            button4.Margin = new Padding(4, 3, 4, 3);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(130, 52);
            button4.TabIndex = 5;
            button4.Text = "Modificar";
            button4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            button4.UseVisualStyleBackColor = false;
            button4.Click += new EventHandler(button4_Click);
            // 
            // button5
            // 
            button5.DialogResult = DialogResult.Cancel;
            button5.Location = new System.Drawing.Point(1086, 353);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(67, 51);
            button5.TabIndex = 74;
            button5.Text = "button5";
            button5.UseVisualStyleBackColor = true;
            button5.Click += new EventHandler(button5_Click);
            // 
            // No_Buscar
            // 
            No_Buscar.AutoSize = true;
            No_Buscar.Location = new System.Drawing.Point(662, 315);
            No_Buscar.Margin = new Padding(4, 3, 4, 3);
            No_Buscar.Name = "No_Buscar";
            No_Buscar.Size = new System.Drawing.Size(105, 22);
            No_Buscar.TabIndex = 73;
            No_Buscar.Text = "No_Buscar";
            No_Buscar.UseVisualStyleBackColor = true;
            No_Buscar.Visible = false;
            // 
            // ID_LABEL
            // 
            ID_LABEL.AutoSize = true;
            ID_LABEL.Location = new System.Drawing.Point(459, 115);
            ID_LABEL.Margin = new Padding(4, 0, 4, 0);
            ID_LABEL.Name = "ID_LABEL";
            ID_LABEL.Size = new System.Drawing.Size(0, 18);
            ID_LABEL.TabIndex = 72;
            ID_LABEL.Visible = false;
            // 
            // DataG1
            // 
            DataG1.AllowUserToAddRows = false;
            DataG1.AllowUserToDeleteRows = false;
            DataG1.BorderStyle = BorderStyle.None;
            DataG1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            DataG1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            DataG1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataG1.ColumnHeadersVisible = false;
            DataG1.Columns.AddRange(new DataGridViewColumn[] { ID, Nombre });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            DataG1.DefaultCellStyle = dataGridViewCellStyle2;
            DataG1.GridColor = System.Drawing.Color.White;
            DataG1.Location = new System.Drawing.Point(218, 118);
            DataG1.Margin = new Padding(4, 3, 4, 3);
            DataG1.Name = "DataG1";
            DataG1.Size = new System.Drawing.Size(307, 195);
            DataG1.TabIndex = 69;
            DataG1.Visible = false;
            DataG1.CellContentClick += new DataGridViewCellEventHandler(DataG1_CellContentClick);
            DataG1.Click += new EventHandler(DataG1_Click);
            // 
            // ID
            // 
            ID.HeaderText = "ID";
            ID.Name = "ID";
            ID.Resizable = DataGridViewTriState.True;
            ID.SortMode = DataGridViewColumnSortMode.Automatic;
            ID.Width = 30;
            // 
            // Nombre
            // 
            Nombre.HeaderText = "Nombre";
            Nombre.Name = "Nombre";
            Nombre.Resizable = DataGridViewTriState.True;
            Nombre.Width = 500;
            // 
            // Label7
            // 
            Label7.BackColor = System.Drawing.Color.White;
            Label7.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            Label7.Location = new System.Drawing.Point(334, 243);
            Label7.Margin = new Padding(5, 0, 5, 0);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(284, 20);
            Label7.TabIndex = 70;
            Label7.Text = "Clave";
            // 
            // TextBox5
            // 
            TextBox5.Location = new System.Drawing.Point(335, 266);
            TextBox5.Margin = new Padding(4, 3, 4, 3);
            TextBox5.Name = "TextBox5";
            TextBox5.Size = new System.Drawing.Size(283, 26);
            TextBox5.TabIndex = 71;
            TextBox5.TextAlign = HorizontalAlignment.Center;
            // 
            // RadioButton2
            // 
            RadioButton2.AutoSize = true;
            RadioButton2.BackColor = System.Drawing.Color.White;
            RadioButton2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            RadioButton2.Location = new System.Drawing.Point(522, 26);
            RadioButton2.Margin = new Padding(4, 3, 4, 3);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Size = new System.Drawing.Size(245, 22);
            RadioButton2.TabIndex = 9;
            RadioButton2.TabStop = true;
            RadioButton2.Text = "&Consultar o Modificar Registros";
            RadioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            RadioButton2.UseVisualStyleBackColor = false;
            RadioButton2.CheckedChanged += new EventHandler(RadioButton2_CheckedChanged);
            // 
            // RadioButton1
            // 
            RadioButton1.AutoSize = true;
            RadioButton1.BackColor = System.Drawing.Color.White;
            RadioButton1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            RadioButton1.Location = new System.Drawing.Point(296, 26);
            RadioButton1.Margin = new Padding(4, 3, 4, 3);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Size = new System.Drawing.Size(138, 22);
            RadioButton1.TabIndex = 8;
            RadioButton1.TabStop = true;
            RadioButton1.Text = "&Registrar Nuevo";
            RadioButton1.UseVisualStyleBackColor = false;
            RadioButton1.CheckedChanged += new EventHandler(RadioButton1_CheckedChanged);
            // 
            // Button3
            // 
            Button3.BackColor = System.Drawing.Color.FromArgb(43, 146, 230);
            Button3.BackgroundImageLayout = ImageLayout.Zoom;
            Button3.FlatAppearance.BorderSize = 0;
            Button3.FlatStyle = FlatStyle.Flat;
            Button3.ForeColor = System.Drawing.Color.White;
            Button3.Image = (System.Drawing.Image)resources.GetObject("Button3.Image");
            Button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Button3.Location = new System.Drawing.Point(637, 251);
            Button3.Margin = new Padding(4, 3, 4, 3);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(130, 52);
            Button3.TabIndex = 7;
            Button3.Text = "Eliminar";
            Button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            Button3.UseVisualStyleBackColor = false;
            Button3.Click += new EventHandler(Button3_Click);
            // 
            // Button2
            // 
            Button2.BackColor = System.Drawing.Color.FromArgb(43, 146, 230);
            Button2.BackgroundImageLayout = ImageLayout.Zoom;
            Button2.FlatAppearance.BorderSize = 0;
            Button2.FlatStyle = FlatStyle.Flat;
            Button2.ForeColor = System.Drawing.Color.White;
            Button2.Image = (System.Drawing.Image)resources.GetObject("Button2.Image");
            Button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Button2.Location = new System.Drawing.Point(637, 192);
            Button2.Margin = new Padding(4, 3, 4, 3);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(130, 52);
            Button2.TabIndex = 6;
            Button2.Text = "Limpiar";
            Button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            Button2.UseVisualStyleBackColor = false;
            Button2.Click += new EventHandler(Button2_Click);
            // 
            // Button1
            // 
            Button1.AccessibleName = "";
            Button1.BackColor = System.Drawing.Color.FromArgb(43, 146, 230);
            Button1.BackgroundImageLayout = ImageLayout.Zoom;
            Button1.FlatAppearance.BorderSize = 0;
            Button1.FlatStyle = FlatStyle.Flat;
            Button1.ForeColor = System.Drawing.Color.White;
            Button1.Image = (System.Drawing.Image)resources.GetObject("Button1.Image");
            Button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Button1.Location = new System.Drawing.Point(637, 76);
            Button1.Margin = new Padding(4, 3, 4, 3);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(130, 52);
            Button1.TabIndex = 4;
            Button1.Text = "Registrar";
            Button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            Button1.UseVisualStyleBackColor = false;
            Button1.Click += new EventHandler(Button1_Click);
            // 
            // Label5
            // 
            Label5.BackColor = System.Drawing.Color.White;
            Label5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            Label5.Location = new System.Drawing.Point(32, 243);
            Label5.Margin = new Padding(5, 0, 5, 0);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(157, 20);
            Label5.TabIndex = 62;
            Label5.Text = "Comisión %";
            // 
            // TextBox4
            // 
            TextBox4.Location = new System.Drawing.Point(32, 204);
            TextBox4.Margin = new Padding(4, 3, 4, 3);
            TextBox4.Name = "TextBox4";
            TextBox4.Size = new System.Drawing.Size(586, 26);
            TextBox4.TabIndex = 2;
            TextBox4.TextAlign = HorizontalAlignment.Center;
            // 
            // Label4
            // 
            Label4.BackColor = System.Drawing.Color.White;
            Label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            Label4.Location = new System.Drawing.Point(32, 181);
            Label4.Margin = new Padding(5, 0, 5, 0);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(157, 20);
            Label4.TabIndex = 58;
            Label4.Text = "Dirección";
            // 
            // TextBox3
            // 
            TextBox3.Location = new System.Drawing.Point(335, 140);
            TextBox3.Margin = new Padding(4, 3, 4, 3);
            TextBox3.Name = "TextBox3";
            TextBox3.Size = new System.Drawing.Size(283, 26);
            TextBox3.TabIndex = 57;
            TextBox3.TextAlign = HorizontalAlignment.Center;
            // 
            // Label3
            // 
            Label3.BackColor = System.Drawing.Color.White;
            Label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            Label3.Location = new System.Drawing.Point(334, 116);
            Label3.Margin = new Padding(5, 0, 5, 0);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(284, 20);
            Label3.TabIndex = 56;
            Label3.Text = "Teléfono";
            // 
            // TextBox2
            // 
            TextBox2.Location = new System.Drawing.Point(32, 140);
            TextBox2.Margin = new Padding(4, 3, 4, 3);
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new System.Drawing.Size(283, 26);
            TextBox2.TabIndex = 1;
            TextBox2.TextAlign = HorizontalAlignment.Center;
            // 
            // Label2
            // 
            Label2.BackColor = System.Drawing.Color.White;
            Label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            Label2.Location = new System.Drawing.Point(32, 116);
            Label2.Margin = new Padding(5, 0, 5, 0);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(280, 20);
            Label2.TabIndex = 53;
            Label2.Text = "Documento N°";
            // 
            // TextBox1
            // 
            TextBox1.Location = new System.Drawing.Point(32, 76);
            TextBox1.Margin = new Padding(4, 3, 4, 3);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(586, 26);
            TextBox1.TabIndex = 0;
            TextBox1.TextAlign = HorizontalAlignment.Center;
            TextBox1.TextChanged += new EventHandler(TextBox1_TextChanged);
            // 
            // Label1
            // 
            Label1.BackColor = System.Drawing.Color.White;
            Label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            Label1.Location = new System.Drawing.Point(32, 52);
            Label1.Margin = new Padding(5, 0, 5, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(247, 20);
            Label1.TabIndex = 51;
            Label1.Text = "Nombre y Apellido";
            // 
            // Comi
            // 
            Comi.Location = new System.Drawing.Point(35, 265);
            Comi.Margin = new Padding(4, 3, 4, 3);
            Comi.Name = "Comi";
            Comi.Size = new System.Drawing.Size(283, 26);
            Comi.TabIndex = 3;
            Comi.TextAlign = HorizontalAlignment.Center;
            Comi.TextChanged += new EventHandler(Comi_TextChanged);
            // 
            // button6
            // 
            button6.Location = new System.Drawing.Point(419, 312);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(199, 26);
            button6.TabIndex = 93;
            button6.Text = "Reporte de Ventas";
            button6.UseVisualStyleBackColor = true;
            button6.Click += new EventHandler(button6_Click);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.White;
            label8.Location = new System.Drawing.Point(215, 316);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(49, 18);
            label8.TabIndex = 92;
            label8.Text = "Hasta";
            label8.Click += new EventHandler(label8_Click);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.White;
            label9.Location = new System.Drawing.Point(33, 316);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(55, 18);
            label9.TabIndex = 91;
            label9.Text = "Desde";
            // 
            // Fhasta
            // 
            Fhasta.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Fhasta.Format = DateTimePickerFormat.Short;
            Fhasta.Location = new System.Drawing.Point(270, 312);
            Fhasta.Name = "Fhasta";
            Fhasta.Size = new System.Drawing.Size(115, 26);
            Fhasta.TabIndex = 90;
            Fhasta.ValueChanged += new EventHandler(Fhasta_ValueChanged);
            // 
            // Fdesde
            // 
            Fdesde.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Fdesde.Format = DateTimePickerFormat.Short;
            Fdesde.Location = new System.Drawing.Point(94, 312);
            Fdesde.Name = "Fdesde";
            Fdesde.Size = new System.Drawing.Size(115, 26);
            Fdesde.TabIndex = 89;
            // 
            // Saldo
            // 
            Saldo.BackColor = System.Drawing.Color.White;
            Saldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Saldo.ForeColor = System.Drawing.Color.Black;
            Saldo.Location = new System.Drawing.Point(331, 180);
            Saldo.Name = "Saldo";
            Saldo.Size = new System.Drawing.Size(285, 18);
            Saldo.TabIndex = 94;
            Saldo.Text = "_";
            Saldo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(Btn_Cerrar);
            panel1.Controls.Add(Lb_Titulo);
            panel1.Controls.Add(DataG1);
            panel1.Controls.Add(RadioButton1);
            panel1.Controls.Add(button6);
            panel1.Controls.Add(Saldo);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(Comi);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(Label1);
            panel1.Controls.Add(Fhasta);
            panel1.Controls.Add(TextBox1);
            panel1.Controls.Add(Fdesde);
            panel1.Controls.Add(Label2);
            panel1.Controls.Add(button4);
            panel1.Controls.Add(TextBox2);
            panel1.Controls.Add(Label3);
            panel1.Controls.Add(No_Buscar);
            panel1.Controls.Add(TextBox3);
            panel1.Controls.Add(ID_LABEL);
            panel1.Controls.Add(Label4);
            panel1.Controls.Add(TextBox4);
            panel1.Controls.Add(Label7);
            panel1.Controls.Add(Label5);
            panel1.Controls.Add(TextBox5);
            panel1.Controls.Add(Button1);
            panel1.Controls.Add(RadioButton2);
            panel1.Controls.Add(Button2);
            panel1.Controls.Add(Button3);
            panel1.Location = new System.Drawing.Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(796, 361);
            panel1.TabIndex = 95;
            // 
            // Btn_Cerrar
            // 
            Btn_Cerrar.BackColor = System.Drawing.Color.Gray;
            Btn_Cerrar.FlatAppearance.BorderSize = 0;
            Btn_Cerrar.FlatStyle = FlatStyle.Flat;
            Btn_Cerrar.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Btn_Cerrar.ForeColor = System.Drawing.Color.Red;
            Btn_Cerrar.Location = new System.Drawing.Point(768, 3);
            Btn_Cerrar.Name = "Btn_Cerrar";
            Btn_Cerrar.Size = new System.Drawing.Size(25, 23);
            Btn_Cerrar.TabIndex = 184;
            Btn_Cerrar.Text = "X";
            Btn_Cerrar.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            Btn_Cerrar.UseVisualStyleBackColor = false;
            Btn_Cerrar.Click += new EventHandler(Btn_Cerrar_Click);
            // 
            // Lb_Titulo
            // 
            Lb_Titulo.BackColor = System.Drawing.Color.Gray;
            Lb_Titulo.ForeColor = System.Drawing.Color.White;
            Lb_Titulo.Location = new System.Drawing.Point(-3, -3);
            Lb_Titulo.Name = "Lb_Titulo";
            Lb_Titulo.Size = new System.Drawing.Size(806, 23);
            Lb_Titulo.TabIndex = 185;
            Lb_Titulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Vendedores
            // 
            AcceptButton = Button1;
            AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button5;
            ClientSize = new System.Drawing.Size(1210, 845);
            Controls.Add(panel1);
            Controls.Add(button5);
            Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4);
            Name = "Vendedores";
            Text = "Vendedores";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(Vendedores_Load);
            Resize += new EventHandler(Vendedores_Resize);
            ((ISupportInitialize)DataG1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
