/*
 * Handles the return, invoice-ticket, change-in-other-currencies and shortcut events of the sales
 * form. Every server exchange is an HTTP POST with a single form field "nu". Its values are joined
 * by '▼', and replies are split on '↔' into records and on '▲' into fields. The ticket path reads
 * the invoice counter from the till's SQLite CONFIG table, builds a 40-column receipt, prints it
 * and asks the server to discount stock. It then increments the counter, records the sale and
 * clears the temporary data. Several groups of checkboxes keep at most one member checked.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Drawing;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Media;
using System.IO.Ports;
using Microsoft.Win32.SafeHandles;
using System.IO.Compression;
using System.Threading;
using RJControls;
using System.Data.Common;
using System.Data.SQLite;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace SYRETIX
{
	public partial class Ventas : Form
	{

/// <summary>
/// Runs only when no sale is open and DataG1 has rows. After a Yes confirmation it sends the
/// current customer and invoice header to devolucion.php and refreshes the grid.
/// </summary>
private void Btn_Devolucion_Click(object sender, EventArgs e)
	{
	// A disabled Entrega_text is treated as a sale still in progress, so the return stops here
	// rather than mixing the two operations.
	if (Entrega_text.Enabled == false) {
	MessageBox.Show ("Hay una venta en proceso, cierrela primero.");
	return;
	}
	if (DataG1.Rows.Count == 0) {
	MessageBox.Show ("No hay item a devolver. Primero debe listar y luego hacer clic en Devolver.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
	TextBox1.Select ();
	} else {
		DialogResult result = MessageBox.Show("¿Realmente desea Devolver?", "¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		if (result == DialogResult.No)
			return;

	DateTime Fecha = DateTime.Now; string date = Fecha.ToString("yyyy-MM-dd"); DateTime Hora = DateTime.Now; string Hour = Hora.ToString("HH:mm:ss"); 
	// The condition is kept in Global.COND as well as sent, so later code reading Global.COND sees
	// the one used for this return.
	if(Global.VCredito==true)
	{
	Global.COND = "CREDITO";
	}else{Global.COND = "CONTADO";	}
	string usuario=Global.USUARIO_SIST;
	//Rec cabeceza y detalle Devolucion:
	HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create("http://" + Global._host + "/norsaria/devolucion.php");
	request.Method = "POST";
	// Nine fields in fixed order: user, date, time, name, RUC, address, invoice number, condition,
	// till. The server splits on '▼', so the order must match it. Only this request escapes its
	// payload, which protects the separator and free text such as the customer name.
	string postData = "nu=" + Uri.EscapeDataString(String.Format("{0}▼{1}▼{2}▼{3}▼{4}▼{5}▼{6}▼{7}▼{8}",usuario, date, Hour, RAZON_TBox.Text, RUC_TBox.Text, Global.DIRECCION_F, Global.NUM_FACT, Global.COND, Global.NUM_caja ));
	byte[] byteArray = Encoding.UTF8.GetBytes(postData);
	request.ContentType = "application/x-www-form-urlencoded";
	// ContentLength must equal the number of bytes written next, so it is taken from the encoded
	// array rather than the string.
	request.ContentLength = byteArray.Length;
	Stream newStream = request.GetRequestStream();
	newStream.Write(byteArray, 0, byteArray.Length);
	newStream.Close();
	WebResponse response = request.GetResponse();
	newStream = response.GetResponseStream();
	StreamReader reader = new StreamReader(newStream);
	String respuest = reader.ReadToEnd();
	reader.Close();
	newStream.Close();
	response.Close();
	// A reply longer than 100 characters is shown as a message and the grid is left as is. Any
	// shorter reply, including an empty one, counts as success and reloads the grid.
	if (respuest.Length > 100) { MessageBox.Show(respuest); } else
	MostrarGridVenta();
		}		
	}//Cierra Btn_Devolucion_Click	

/// <summary>
/// Forwards so both return buttons follow the same checks and request.
/// </summary>
private void BTN_Devo_Click(object sender, EventArgs e)
	{
	Btn_Devolucion_Click(sender, e);
	}

private void Btn_Devolucion_MouseMove(object sender, MouseEventArgs e)
	{
	// Resets the other buttons' colours first, so only this button stays highlighted while its
	// help text is shown.
	Devolver_color_Bot();
	Btn_Devolucion.BackColor = Global.ColorMouseMuve;
	Ayuda_text.Text = "\"Devolución\" " 
	+ "\nEste botón devuelve artículo/s vendido/s, reponiendo el stock y registrando cantidad negativa en el reporte de Ventas de los artículos devueltos. También responde con las teclas combinadas \"Alt+D\". "
	+ "\nRecomendamos siempre usar el teclado para una operación más ágil."
	+ "\n\nASÍ FUNCIONA:"
	+ "\n1- Listar el/los artículo/s como si fuera a vender."
	+ "\n2- Hacer clic en \"Devolución\" o \"Alt+D\""
	+ "\n3- Aceptar el mensaje de confirmación y listo.";
	}

void Ventas_MouseUp(object sender, MouseEventArgs e)
	{
	// Both mouse-up handlers set m back to 0.
	m=0;
	}

void Barra_sup_MouseUp(object sender, MouseEventArgs e)
	{
	m=0;
	}

 /// <summary>
 /// Fills combo_Vendedor from vendedores_consultar.php. Each record "A▲B" becomes the item "B|A",
 /// e.g. "7▲ANA" gives "ANA|7". Items are appended without clearing the combo first, so each call
 /// adds the whole list again.
 /// </summary>
 private void CargarVendedores()
	{
		HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create("http://"+Global._host+"/norsaria/vendedores_consultar.php");
		request.Method = "POST";
		string postData = String.Format("nu={0}▼", "");
		byte[] byteArray = Encoding.UTF8.GetBytes(postData);
		request.ContentType = "application/x-www-form-urlencoded";
		request.ContentLength = byteArray.Length;
		Stream newStream = request.GetRequestStream();
		newStream.Write(byteArray, 0, byteArray.Length);
		newStream.Close();
		WebResponse response = request.GetResponse();
		newStream = response.GetResponseStream();
		StreamReader reader = new StreamReader(newStream);
		String respuest = reader.ReadToEnd();
		reader.Close();
		newStream.Close();
		response.Close();
		string ResultadoMay=respuest.ToUpper();
		// The reply is upper-cased first, so "<br" in any case marks a server error page. That
		// page is shown and nothing is added.
		bool resultado = ResultadoMay.Contains("<BR");
			if (resultado == true) {
				MessageBox.Show(respuest);
			}else{
		if(respuest!="")
		{
		string [] Vendedor=respuest.Trim().Split('↔');
		foreach(string Vend in Vendedor)
		{if(Vend==""){continue;}
		string [] VENDE=Vend.Trim().Split('▲');
		combo_Vendedor.Items.Add(VENDE[1]+ "|"+VENDE[0]);
		}}
		}
	}

	void timer1_Tick(object sender, EventArgs e)
	{
	// The first two characters of items_Label are read as the item count; Int32.Parse accepts a
	// trailing space, so "3 items" gives 3. Below 30 the blink stops and the normal colour
	// returns. If the text cannot be parsed, label12 is hidden and blinking continues.
	try{int numItems = Int32.Parse(items_Label.Text.Substring(0, 2)); if (numItems<30) 
	{
	labelFACTURAR.Visible=false;
	label12.Visible=false;
	timer1.Enabled = false; timer1.Stop(); 
	checFacturar.BackColor=Global.ColorSistema; return;
	}
	} catch{label12.Visible=false;}
	// Each tick flips the warning labels and the checkbox colour between red and the system
	// colour, which produces the blink.
	if (labelFACTURAR.Visible==true)
	{	
	labelFACTURAR.Visible=false;
	label12.Visible=false;
	checFacturar.BackColor=Global.ColorSistema;
	}else if (labelFACTURAR.Visible==false)
	{	
	labelFACTURAR.Visible=true;
	label12.Visible=true;
	checFacturar.BackColor=Color.Red;
	}	
	}

	/// <summary>
	/// Builds Global.NUM_FACT as establishment-till-counter, e.g. num_esta "1", till "2", NUM_FACT
	/// 45 gives "001-2-0000045". A null establishment counts as 0. If the table has no row,
	/// NUM_FACT keeps its previous value.
	/// </summary>
	public void GeneraNumFactura()
{
if (Global.num_esta == null) { Global.num_esta = "0"; } 
int estab=Int32.Parse(Global.num_esta);

SQLiteDataReader lector = null;
// The table name includes the till number, so each till keeps its own counter.
string sql = "SELECT NUM_FACT FROM CONFIG" + Global.NUM_caja + ";";
SQLiteCommand cmd = new SQLiteCommand(sql, Global.conexion);
lector = cmd.ExecuteReader();
 if (lector.HasRows )
 {
 lector.Read();
 int numfact = lector.GetInt32(0);
Global.NUM_FACT=(string.Format("{0:000}",estab)) + "-" + Global.NUM_caja + "-"+ (string.Format("{0:0000000}",numfact));
  }
 lector.Close(); 
}

	/// <summary>
	/// Prints the current sale as a 75mm ticket and then closes it. The order matters: number,
	/// ticket lines, print, stock discount, counter increment, registration, then cleanup.
	/// </summary>
	private void Factura75mm()
	{
	Ventas ventas=this;
	NumLet numLet = new NumLet();

	// Must run first, because both the ticket header and the backup file name use Global.NUM_FACT.
	GeneraNumFactura();
	//Aquí Copia ticket desde el Servidor
	HttpWebRequest request2 = (HttpWebRequest)HttpWebRequest.Create("http://"+Global._host+"/norsaria/crear_ticket.php");
	request2.Method = "POST";
	string postData2 = String.Format("nu={0}", Global.USUARIO_SIST );
	byte[] byteArray2 = Encoding.UTF8.GetBytes(postData2);
	request2.ContentType = "application/x-www-form-urlencoded";
	request2.ContentLength = byteArray2.Length;
	Stream newStream2 = request2.GetRequestStream();
	// Send the data.
	newStream2.Write(byteArray2, 0, byteArray2.Length);
	newStream2.Close();
	WebResponse response2 = request2.GetResponse();
	newStream2 = response2.GetResponseStream();
	StreamReader reader2 = new StreamReader(newStream2);
	String respuest2 = reader2.ReadToEnd();
	reader2.Close();
	newStream2.Close();
	response2.Close();
	//Fin de Copia ticket desde el Servidor
	string ResultadoMay=respuest2.ToUpper();
	// "ERROR" anywhere in the reply, in any case, shows the reply and skips everything below: no
	// print, no stock change and no counter increment.
	bool resultado = ResultadoMay.Contains("ERROR");
			if (resultado == true) {
				MessageBox.Show(respuest2);
			}else{
	bool puertoAbierto=false;
	DateTime Fecha = DateTime.Now;
	string date=Fecha.ToString("dd-MM-yyyy, HH:mm:ss");
	string salto = "\n";
	
	// The header and the dash rules are 40 characters wide, the width that every line-item row
	// below is cut to fit.
	string T_Constru="CONDICION DE VENTA: " + Global.Condicion + salto + "No. INTERNO: " + Global.NUM_FACT + salto + "CLIENTE: " + Global.RazonS + salto + "RUC: " + Global.RUC + salto + "FECHA: " + date + salto + "CAJA " + Global.NUM_caja + " " + Global.USUARIO_SIST + salto + "----------------------------------------" + salto 
	+ "ARTICULOS     |IVA|CANT | PRECIO|  MONTO" + salto;
	double monto_exenta=0;
	double monto_5=0;
	double monto_10=0;
	if (respuest2 != "") 
	{
	   string[] registro = respuest2.Split('↔');

	foreach (string registros in registro)
	  	{
		if (registros == "") { continue; } //ban al final del texto que se envía.
		// Fields by position: 0 quantity, 1 product, 2 unit price, 3 line amount, 4 VAT rate.
		string[] campos = registros.Split('▲');
		// Each column is padded before it is cut, so Substring never runs short. Name and quantity
		// are left-aligned and cut to 14 and 5 characters. Price and amount keep their last 7
		// characters and so are right-aligned: 1500 gives "   1500".
		string ECANT = campos[0] + "     ";
		string EPRODUCTO = campos[1].ToUpper() + "                   "; //Nombre del producto
		string EPRECIO = "       " + string.Format("{0:0.##}", float.Parse(campos[2])); // precio unitario, cortando a 7 dígitos alinea a la derecha
		string EMONTO = "        " + string.Format("{0:0.##}", float.Parse(campos[3])); //Monto de la línea
		// The rate is printed with two digits, e.g. 5 gives "05%" and 10 gives "10%".
		string EIVA = string.Format("{0:00}", float.Parse(campos[4])) + "%";

	T_Constru=T_Constru + EPRODUCTO.Substring(0, 14) + "|" + EIVA + "|" + ECANT.Substring(0, 5) + "|" + EPRECIO.Substring(EPRECIO.Length - 7, 7) + "|" + EMONTO.Substring(EMONTO.Length - 7, 7) + salto;
		// Buckets match the raw text exactly. A rate sent as "10.0" is still printed on the ticket
		// but is added to no subtotal.
		if (campos[4] == "0") { monto_exenta = monto_exenta + double.Parse(campos[3]); }
		if (campos[4] == "5") { monto_5 = monto_5 + double.Parse(campos[3]); }
		if (campos[4] == "10") { monto_10 = monto_10 + double.Parse(campos[3]); }
		  // Global.altura grows by 12 for each item row and is set back to 0 only after the USB
		  // branch.
		  Global.altura = Global.altura + 12;
	  	}
	}
		// Prices include VAT, so the tax is amount × 5/105 = amount/21 and amount × 10/110 =
		// amount/11. For example, 110000 at 10% holds 10000 of VAT.
		double liqui_iva_5 = monto_5 / 21;
		double liqui_iva_10 = monto_10 / 11;
		T_Constru = T_Constru 
		+ "----------------------------------------" + salto
		+ "SUBTOTAL EXENTO: " + monto_exenta + salto
		+ "SUBTOTAL 5%: " + monto_5 + salto
		+ "SUBTOTAL 10%: " + monto_10 + salto
		+ "----------------------------------------" + salto
		+ "LIQUIDACION DEL IVA 5%: " + string.Format("{0:0}", liqui_iva_5) + salto
		+ "LIQUIDACION DEL IVA 10%: " + string.Format("{0:0}", liqui_iva_10) + salto
		+ "TOTAL DEL IVA: " + string.Format("{0:0}", (liqui_iva_5 + liqui_iva_10)) + salto;
	// The total gets two decimals. Non-zero cents are also written in words, e.g. "1250.50" passes
	// "50" to enletras.
	string TotalF=double.Parse(Global.Totalx).ToString("0.00"); string decimal_str="";
	if (TotalF.Substring(TotalF.Length - 2, 2)!="00") { decimal_str = numLet.enletras(TotalF.Substring(TotalF.Length - 2, 2)); }
	string TT_F="SON "+ Global.SIMB_ +" "+ numLet.enletras(Global.Totalx) +" "+ decimal_str;
	string TT_F2;
	// A words line over 40 characters is broken once at character 40, possibly mid-word. The
	// second part is not checked for length. A shorter line is rebuilt the same as TT_F.
	if(TT_F.Length>40)
	{TT_F2=TT_F.Substring(0, 40) + salto + TT_F.Substring(40, TT_F.Length-40);}
	else
	{TT_F2="SON "+ Global.SIMB_ +" "+ numLet.enletras(Global.Totalx) +" "+ decimal_str;}	
	
	// Any value other than "USB" is used as a device name and written to directly, e.g. "COM1"
	// opens "COM1:". "USB" prints through PrintTicket or the shell instead.
	if (Global.Puerto_Ticket!="USB"){
	string textfinal=T_Constru +
	"----------------------------------------"+salto+
	TT_F2+salto+
	"TOTAL " + Global.SIMB_ + ": " + Global.Totalx+salto+
	"ENTREGA " + Global.SIMB_ + ": " + string.Format("{0:#,##0.##}",float.Parse(Global.Entregax))+salto+
	"VUELTO " + Global.SIMB_ + ": " + Global.Vueltox+ salto+ 
	Global.mJE_+ salto + salto + salto + salto + salto+ salto + "";
	
	
	//Copia de seguridad:
	string pathfile = @"C:\\TICKET\FACTURA_" + Global.NUM_FACT + ".txt";
	// The backup is written before printing and outside any try. A missing C:\TICKET folder throws
	// here, and an existing file with the same number is overwritten.
	StreamWriter str = new StreamWriter(pathfile);
	str.WriteLine(textfinal);
	str.Close();
	Global.T_Construido=textfinal;
	
	try
	{
		//Envía a impresora
		byte[] Bytes = new byte[textfinal.Length];
		// ASCII encoding turns accented letters and Ñ into '?' on the printed ticket.
		Bytes = Encoding.ASCII.GetBytes(textfinal);
		SafeFileHandle hPort = CreateFile(Global.Puerto_Ticket + ":", FileAccess.Write, 0, IntPtr.Zero, FileMode.OpenOrCreate, 0, IntPtr.Zero);
	
		// An invalid handle silently prints nothing, and the sale still goes on to the stock
		// discount below.
		if (!hPort.IsInvalid)
		{
			puertoAbierto = true;
			FileStream fs = new FileStream(hPort, FileAccess.ReadWrite);
			fs.Write(Bytes, 0, Bytes.Length);
			fs.Close();
		}
	}
		catch (Exception exp)
		{
		// The exception is caught and not shown, so a port failure does not stop the stock
		// discount and registration.
		var mensaje2=exp.Message;
		}
	
	}else{
	string textfinal=T_Constru +
	"----------------------------------------"+salto +
	TT_F2+salto+
	"TOTAL " + Global.SIMB_ + ": " + Global.Totalx+salto+
	"ENTREGA " + Global.SIMB_ + ": " + string.Format("{0:#,##0.##}",float.Parse(Global.Entregax))+salto+
	"VUELTO " + Global.SIMB_ + ": " + Global.Vueltox+ salto+ 
	Global.mJE_+ salto +".";

	//Copia de seguridad:
	string pathfile = @"C:\\TICKET\FACTURA_" + Global.NUM_FACT + ".txt";
	StreamWriter str = new StreamWriter(pathfile);
	str.WriteLine(textfinal);
	str.Close();
	Global.T_Construido=textfinal;
	// With BlocNota at 0 the form's own PrintTicket is used. Otherwise the backup file is printed
	// through its associated program's "print" verb.
	if (Global.BlocNota==0)
	{Ventas formVentas=this;
	 formVentas.PrintTicket();
	}else{
	// Use ProcessStartInfo class
	ProcessStartInfo psi = new ProcessStartInfo();
	psi.Verb = "print"; psi.FileName = pathfile;
	psi.CreateNoWindow = true;
	psi.WindowStyle = ProcessWindowStyle.Hidden;
	Process proc = new Process();
	proc.StartInfo = psi;
	proc.Start();
	// WaitForInputIdle throws for processes without a window loop, so that error is ignored. The
	// fixed 3-second sleep then blocks the form.
	try{ proc.WaitForInputIdle(); } catch { }
	System.Threading.Thread.Sleep(3000);
	}
	Global.altura=0;
	}
	//Fin de print 75mm
	//Descuenta Stock:
	HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create("http://"+Global._host+"/norsaria/descontar_stock.php");
	request.Method = "POST";
	// Runs after either print path, whether or not anything reached the printer. It sends the user
	// and establishment number.
	string postData = String.Format("nu={0}▼{1}", Global.USUARIO_SIST, Global.num_esta);
	byte[] byteArray = Encoding.UTF8.GetBytes(postData);
	request.ContentType = "application/x-www-form-urlencoded";
	request.ContentLength = byteArray.Length;
	Stream newStream = request.GetRequestStream();
	// Send the data.
	newStream.Write(byteArray, 0, byteArray.Length);
	newStream.Close();
	WebResponse response = request.GetResponse();
	newStream = response.GetResponseStream();
	StreamReader reader = new StreamReader(newStream);
	String respuest = reader.ReadToEnd();
	reader.Close();
	newStream.Close();
	response.Close();
	string[] camposStock = respuest.Split('▲');
		// Only the first '▲' field is checked for length. An over-long reply is shown, but the
		// counter and registration steps still run.
		if (camposStock[0].Length > 100) { MessageBox.Show(respuest); }
	//Fin Descuenta Stock.
//Actualiza Num Factura
ActualizaNumFactura();
// ActualizaNumFactura changes only the table, so Global.NUM_FACT still holds the number just
// printed when the sale is registered and the temporary data cleared.
ventas.RegistrarVenta();
ventas.BorraTemporal();
// A new Principal is created only to call its Boton4_Click handler; this code never displays it.
Principal principal=new Principal();
principal.Boton4_Click(null,null);

			}//Del error detectado en respuesta del servidor
	}//Cierra Factura75mm

void ActualizaNumFactura()
	{
	// No WHERE clause, so every row of this till's CONFIG table is incremented.
	string sql = "UPDATE CONFIG" + Global.NUM_caja + " SET NUM_FACT=NUM_FACT+1;";
	SQLiteCommand cmd = new SQLiteCommand(sql, Global.conexion);
	cmd.ExecuteNonQuery();
	}


void labelFACTURAR_Click(object sender, EventArgs e)
	{
	
	// Toggles checFacturar only while the blinking label is in its visible phase.
	if (labelFACTURAR.Visible==true)
	{
	if (checFacturar.Checked == true)
			{
				checFacturar.Checked = false;
			}else{checFacturar.Checked = true;}
		}
}


protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
	try{
	// Handling Enter here, before DataG2 receives it, keeps the grid from treating Enter itself.
	// On the last column Enter is swallowed. On any other column the row is listed. Other keys and
	// any exception fall through to the base handling.
	if (DataG2.CurrentCell != null)
    {
	int column = DataG2.CurrentCell.ColumnIndex;
	int row = DataG2.CurrentCell.RowIndex;

	if (keyData == Keys.Enter)
		{
	if(column==DataG2.Columns.Count-1){
	
	}else{Listar_Click(null,null);
	}		
		return true;
		}
    return base.ProcessCmdKey(ref msg, keyData);
         
    }
	} catch { }
	return base.ProcessCmdKey(ref msg, keyData); 
	}

void DataG2_KeyUp(object sender, KeyEventArgs e)
    {
	// Any key released in the grid clears the ID and TextBox4, then copies column 0 to TextBox1
	// and column 2 to TextBox3.
	ID_LABEL.Text="";TextBox4.Text="";
	TextBox1.Text=DataG2.CurrentRow.Cells[0].Value.ToString(); //Descripcion
	TextBox3.Text=DataG2.CurrentRow.Cells[2].Value.ToString(); //Precio
	}

	void DataG2_CellContentClick(object sender, DataGridViewCellEventArgs e)
	{

	}


	void button4_Click(object sender, EventArgs e)
	{
		// Cierre_Pendiente runs before Close, both here and in Cerrar_Click.
		Cierre_Pendiente();
		Close();
	}

	void DataG3_CellContentClick(object sender, DataGridViewCellEventArgs e)
	{
	}

	void checPresu_Click(object sender, EventArgs e)
	{
	// Checking a quote turns off invoicing and loads the quote settings into a new Presu_Conf by
	// calling its Load handler directly, without showing it.
	Global.Presupuestar = checPresu.Checked;
	// The quote's city and text are those Presu_Conf keeps on the server.
	if (checPresu.Checked) { checFacturar.Checked = false; new Presu_Conf().Presu_Conf_Load(null, null); }
	}

	void toolTip1_Popup(object sender, PopupEventArgs e)
	{
	}

	void timer2_Tick(object sender, EventArgs e)
	{
	// The counter rises on every tick and is reset at 30. cuenta_en_linea is called on that tick
	// only while DataG1 is empty.
	i=i+1;if(i==30){
	if(DataG1.Rows.Count==0){cuenta_en_linea();}
	i=0;
	}
	}
	void en_linea_Click(object sender, EventArgs e)
	{
	Venta_lineaClick();
	}

private void Label8_Click(object sender, EventArgs e)
	{
	}

void RAZON_TBox_Leave_1(object sender, EventArgs e)
	{
	// Trims and upper-cases the name on leaving the box, so it is sent in one consistent form.
	RAZON_TBox.Text = RAZON_TBox.Text.Trim().ToUpper();
	}

void RAZON_TBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
	// An empty name hides DataG3. The colours are always reset to TextBox1's and label9 is
	// cleared.
	if (RAZON_TBox.Text.Length<1) {DataG3.Visible=false;}
	RAZON_TBox.BackColor=TextBox1.BackColor;
	RAZON_TBox.ForeColor=TextBox1.ForeColor;
	label9.Text="";
	}

	void Opt_Precio1_CheckedChanged(object sender, EventArgs e)
	{
	// The three price options send focus back to TextBox1 so typing can continue.
	TextBox1.Focus();
	}

	void Opt_Precio2_CheckedChanged(object sender, EventArgs e)
	{
	TextBox1.Focus();
	}
	void Opt_Precio3_CheckedChanged(object sender, EventArgs e)
	{
	TextBox1.Focus();
	}

	void Label3_Click(object sender, EventArgs e)
	{
	imprimirTicket2();
	}

	void Vuelto_label_Click(object sender, EventArgs e)
	{
	// Global.version is parsed on each call; values above 1 enable the multi-currency change
	// features.
	if (double.Parse(Global.version)>1){VUELTO_TITULO_label_Click(null,null);}
	}

	void Vuelto_label_TextChanged(object sender, EventArgs e)
	{
	// Converts the change into three other currencies. "Dividir" divides by the rate and anything
	// else multiplies, e.g. 70000 with "Dividir" and rate 7000 gives "10". Empty text counts as 0.
	// This handler uses the form's operacionN and valorMonedaN, while the lab_vuelto handlers read
	// the Global ones.
	if (double.Parse(Global.version)>1){
	double vuelt_0=0;
	if(Vuelto_label.Text.Length>0)
	{vuelt_0=double.Parse(Vuelto_label.Text);}

	if(operacion2=="Dividir"){
	double d=vuelt_0/valorMoneda2;
	lab_vueltoVal2.Text=d.ToString("0.##");}
	else{ double M=vuelt_0*valorMoneda2;
	lab_vueltoVal2.Text=M.ToString("0.##");}

	if(operacion3=="Dividir"){
	double d=vuelt_0/valorMoneda3;
	lab_vueltoVal3.Text=d.ToString("0.##");}
	else{double M=vuelt_0*valorMoneda3;
	lab_vueltoVal3.Text=M.ToString("0.##");}

	if(operacion4=="Dividir"){
	double d=vuelt_0/valorMoneda4;
	lab_vueltoVal4.Text=d.ToString("0.##");}
	else{ double M=vuelt_0*valorMoneda4;
	lab_vueltoVal4.Text=M.ToString("0.##");}
	// faltante1 to faltante4 keep the displayed texts of all four currencies.
	faltante1=Vuelto_label.Text;
	faltante2=lab_vueltoVal2.Text;
	faltante3=lab_vueltoVal3.Text;
	faltante4=lab_vueltoVal4.Text;
	}
	}

	void TOTAL_label_Click(object sender, EventArgs e)
	{
	}

	void VUELTO_TITULO_label_Click(object sender, EventArgs e)
	{
	if (double.Parse(Global.version) > 1)
	{
	// After a Yes, the main currency is marked for change and button1_Click runs.
	DialogResult result = MessageBox.Show("¿Confirma que ''" + VUELTO_TITULO_label.Text + "'' es correcto?",
	"¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
	if (result == DialogResult.No) return;
	chec_vuelto1.Checked=true;	
	button1_Click(null,null);		
	}
	}

	void VUELTO_TITULO_label_TextChanged(object sender, EventArgs e)
	{
	// The first six characters decide the captions: anything other than "Vuelto" switches the
	// other currencies to "Faltante".
	if (VUELTO_TITULO_label.Text.Substring(0,6)!="Vuelto")
	{
	lab_vuelto2.Text="Faltante "+ Global.simboloMoneda2;
	lab_vuelto3.Text="Faltante "+ Global.simboloMoneda3;
	lab_vuelto4.Text="Faltante "+ Global.simboloMoneda4;
	}else{
	lab_vuelto2.Text="Vuelto "+ Global.simboloMoneda2;
	lab_vuelto3.Text="Vuelto "+ Global.simboloMoneda3;
	lab_vuelto4.Text="Vuelto "+ Global.simboloMoneda4;}
	}

	void lab_vuelto2_Click(object sender, EventArgs e)
	{
	// This uses "< 2", while lab_vueltoVal2_Click checks "> 1". A version between 1 and 2 passes
	// that check and then returns here.
	if (double.Parse(Global.version) < 2)
	{
	return;
	}
	// A value of zero or below goes straight to button1_Click when the label reads "Faltante",
	// without posting. A positive value needs confirmation and is posted first.
	if (double.Parse(lab_vueltoVal2.Text) < 0.00000000000000001)
	{
		if (lab_vuelto2.Text.Substring(0, 8) == "Faltante") { button1_Click(null, null); }
	} else {
			DialogResult result = MessageBox.Show("¿Confirma que ''" + lab_vuelto2.Text + "'' es correcto?", "¿ESTÁ SEGURO/A?",
			MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.No) return;
		chec_vuelto2.Checked=true;
		string usuario=Global.USUARIO_SIST;   double monT2=0; double monT=0;
		string date = DateTime.Now.ToString("yyyy-MM-dd"); string Hour = DateTime.Now.ToString("HH:mm:ss");
			  // The amount is converted back to the main currency against the rate, and monT is
			  // the negated foreign amount. For example, 10 with "Dividir" at 7000 gives monT2
			  // 70000 and monT -10. If the operation is neither value, both stay 0.
			  if (Global.operacion2=="Dividir"){
			  monT2=double.Parse(lab_vueltoVal2.Text)*Global.valorMoneda2;
			  monT=-double.Parse(lab_vueltoVal2.Text);}
			  if (Global.operacion2=="Multiplicar"){
			  monT2=double.Parse(lab_vueltoVal2.Text)/Global.valorMoneda2;
			  monT=-double.Parse(lab_vueltoVal2.Text);}
		//Realiza descuento en Pago
		HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create("http://" + Global._host + "/norsaria/divisas_registrar2.php");
		request.Method = "POST";
		// Six fields: user, main-currency amount, negative foreign amount, date, time, and the
		// fixed tag "vuelto".
		string postData = String.Format("nu={0}▼{1}▼{2}▼{3}▼{4}▼{5}", usuario, monT2, monT, date, Hour, "vuelto");
		byte[] byteArray = Encoding.UTF8.GetBytes(postData);
		request.ContentType = "application/x-www-form-urlencoded";
		request.ContentLength = byteArray.Length;
		Stream newStream = request.GetRequestStream();
		newStream.Write(byteArray, 0, byteArray.Length);
		newStream.Close();
		WebResponse response = request.GetResponse();
		newStream = response.GetResponseStream();
		StreamReader reader = new StreamReader(newStream);
		String respuest = reader.ReadToEnd();
		reader.Close();
		newStream.Close();
		response.Close();
		string ResultadoMay=respuest.ToUpper();
		bool resultado = ResultadoMay.Contains("<BR />");
			// A reply containing "<BR />" is shown as an error and button1_Click is skipped.
			if (resultado == true) {
				MessageBox.Show(respuest);
				} else 
	button1_Click(null,null);
		}
	}

	/// <summary>
	/// Same flow as lab_vuelto2_Click, for currency 3 and divisas_registrar3.php. A zero or
	/// negative value returns early instead of using an else.
	/// </summary>
	void lab_vuelto3_Click(object sender, EventArgs e)
	{
	if (double.Parse(Global.version) < 2)
	{
	return;
	}
	if (double.Parse(lab_vueltoVal3.Text) < 0.00000000000000001)
	{
		if (lab_vuelto3.Text.Substring(0, 8) == "Faltante") { button1_Click(null, null); }
		return;
	}
		DialogResult result = MessageBox.Show("¿Confirma que ''" + lab_vuelto3.Text + "'' es correcto?", "¿ESTÁ SEGURO/A?",
		MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		if (result == DialogResult.No) {return;}
		chec_vuelto3.Checked=true;
		string usuario=Global.USUARIO_SIST;   double monT2=0; double monT=0;
		string date = DateTime.Now.ToString("yyyy-MM-dd"); string Hour = DateTime.Now.ToString("HH:mm:ss");
		if (Global.operacion3=="Dividir")
			{
			monT2=double.Parse(lab_vueltoVal3.Text)*Global.valorMoneda3;
			monT=-double.Parse(lab_vueltoVal3.Text);}
			if (Global.operacion3=="Multiplicar")
			{
			monT2=double.Parse(lab_vueltoVal3.Text)/Global.valorMoneda3;
			monT=-double.Parse(lab_vueltoVal3.Text);}
		//Realiza descuento en Pago
		HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create("http://" + Global._host + "/norsaria/divisas_registrar3.php");
		request.Method = "POST";
		string postData = String.Format("nu={0}▼{1}▼{2}▼{3}▼{4}▼{5}", usuario, monT2, monT, date, Hour, "vuelto");
		byte[] byteArray = Encoding.UTF8.GetBytes(postData);
		request.ContentType = "application/x-www-form-urlencoded";
		request.ContentLength = byteArray.Length;
		Stream newStream = request.GetRequestStream();
		newStream.Write(byteArray, 0, byteArray.Length);
		newStream.Close();
		WebResponse response = request.GetResponse();
		newStream = response.GetResponseStream();
		StreamReader reader = new StreamReader(newStream);
		String respuest = reader.ReadToEnd();
		reader.Close();
		newStream.Close();
		response.Close();
		string ResultadoMay=respuest.ToUpper();
		bool resultado = ResultadoMay.Contains("<BR />");
			if (resultado == true) {
				MessageBox.Show(respuest);
				} else
	button1_Click(null,null);
	}

	/// <summary>
	/// Same flow for currency 4 and divisas_registrar4.php.
	/// </summary>
	void lab_vuelto4_Click(object sender, EventArgs e)
	{
	if (double.Parse(Global.version) < 2)
	{
	return;
	}
	if (double.Parse(lab_vueltoVal4.Text) < 0.00000000000000001)
	{
		if (lab_vuelto4.Text.Substring(0, 8) == "Faltante") { button1_Click(null, null); }
	} else
		{
			DialogResult result = MessageBox.Show("¿Confirma que ''" + lab_vuelto4.Text + "'' es correcto?", "¿ESTÁ SEGURO/A?",
			MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.No) return;
		chec_vuelto4.Checked=true;
		string usuario=Global.USUARIO_SIST;   double monT2=0; double monT=0;
		string date = DateTime.Now.ToString("yyyy-MM-dd"); string Hour = DateTime.Now.ToString("HH:mm:ss");
			if (Global.operacion4=="Dividir")
			{
			monT2=double.Parse(lab_vueltoVal4.Text)*Global.valorMoneda4;
			monT=-double.Parse(lab_vueltoVal4.Text);}
			if (Global.operacion4=="Multiplicar")
			{
			monT2=double.Parse(lab_vueltoVal4.Text)/Global.valorMoneda4;
			monT=-double.Parse(lab_vueltoVal4.Text);}
		//Realiza descuento en Pago
		HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create("http://" + Global._host + "/norsaria/divisas_registrar4.php");
		request.Method = "POST";
		string postData = String.Format("nu={0}▼{1}▼{2}▼{3}▼{4}▼{5}", usuario, monT2, monT, date, Hour, "vuelto");
		byte[] byteArray = Encoding.UTF8.GetBytes(postData);
		request.ContentType = "application/x-www-form-urlencoded";
		request.ContentLength = byteArray.Length;
		Stream newStream = request.GetRequestStream();
		newStream.Write(byteArray, 0, byteArray.Length);
		newStream.Close();
		WebResponse response = request.GetResponse();
		newStream = response.GetResponseStream();
		StreamReader reader = new StreamReader(newStream);
		String respuest = reader.ReadToEnd();
		reader.Close();
		newStream.Close();
		response.Close();
		string ResultadoMay=respuest.ToUpper();
		bool resultado = ResultadoMay.Contains("<BR />");
			if (resultado == true) {
				MessageBox.Show(respuest);
				} else 
	button1_Click(null,null);
		}
	}

	void lab_vueltoVal2_Click(object sender, EventArgs e)
	{
	// The value labels forward to their caption handlers, so a click on either does the same
	// thing.
	if (double.Parse(Global.version) > 1)
	{
	lab_vuelto2_Click(null,null);
	}
	}

	void lab_vueltoVal3_Click(object sender, EventArgs e)
	{
	if (double.Parse(Global.version) > 1)
	{
	lab_vuelto3_Click(null,null);
	}
	}

	void lab_vueltoVal4_Click(object sender, EventArgs e)
	{
	if (double.Parse(Global.version) > 1)
	{
	lab_vuelto4_Click(null,null);
	}
	}

	void panel_VueltoTotal_Paint(object sender, PaintEventArgs e)
	{
	}

	void Lab_Cabecera_Paint(object sender, PaintEventArgs e)
	{
	}

	void Cerrar_Click(object sender, EventArgs e)
	{
		Cierre_Pendiente();
		Close();
	}

	void Ventas_KeyDown(object sender, KeyEventArgs e)
	{
	// F1 to F4 pick which currency gives change. The form sees these keys while a child control
	// has focus only if KeyPreview is on.
	if (e.KeyCode == Keys.F1) {
		chec_vuelto1.Checked=true;
		}
	if (e.KeyCode == Keys.F2) {
		chec_vuelto2.Checked=true;
		}
	if (e.KeyCode == Keys.F3) {
		chec_vuelto3.Checked=true;
		}
	if (e.KeyCode == Keys.F4) {
		chec_vuelto4.Checked=true;
		}
	}

	void chec_vuelto1_CheckedChanged(object sender, EventArgs e)
	{
	// Checking one clears the other three. Their handlers then see false and do nothing, so there
	// is no loop. Unchecking leaves none selected.
	if (chec_vuelto1.Checked== true)
		{
		chec_vuelto2.Checked=false;
		chec_vuelto3.Checked=false;
		chec_vuelto4.Checked=false;
		}
	}

	void chec_vuelto2_CheckedChanged(object sender, EventArgs e)
	{
	if (chec_vuelto2.Checked== true)
		{
		chec_vuelto1.Checked=false;
		chec_vuelto3.Checked=false;
		chec_vuelto4.Checked=false;
		}
	}

	void chec_vuelto3_CheckedChanged(object sender, EventArgs e)
	{
	if (chec_vuelto3.Checked== true)
		{
		chec_vuelto2.Checked=false;
		chec_vuelto1.Checked=false;
		chec_vuelto4.Checked=false;
		}
	}

	void chec_vuelto4_CheckedChanged(object sender, EventArgs e)
	{
	if (chec_vuelto4.Checked== true)
		{
		chec_vuelto2.Checked=false;
		chec_vuelto1.Checked=false;
		chec_vuelto3.Checked=false;
		}
	}

	void checMon2_CheckedChanged(object sender, EventArgs e)
	{
	// Checking sets Global.impFactEn to the currency number (2 or 3 here), clears the other
	// currency boxes and returns focus to TextBox1.
	if (checMon2.Checked== true)
		{
		checMon3.Checked=false;
		checMon4.Checked=false;
		Global.impFactEn=2;
		TextBox1.Focus();
		}
	}

	void checMon3_CheckedChanged(object sender, EventArgs e)
	{
	if (checMon3.Checked== true)
		{
		checMon2.Checked=false;
		checMon4.Checked=false;
		Global.impFactEn=3;
		TextBox1.Focus();
		}
	}

		
	}//Cierra Class
}//Cierra namespace SYRETIX
