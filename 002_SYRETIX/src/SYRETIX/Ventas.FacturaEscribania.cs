/*
 * Event handlers for the sales form and a routine that writes a sale as a large A4 PDF, either an
 * invoice or, when Global.presu is 1, a quote. FacturaGrandeEscri draws a fixed layout and fetches
 * the sale's rows from a server script. It adds each row into the Global tax sums, prints totals,
 * the amount in words and the IVA breakdown, then opens the file. After that it asks the server
 * whether rows remain and, if so, calls itself for another page, with Global.CONTADOR_F counting
 * pages. The Global sums carry state across the steps and are reset after each page.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Win32.SafeHandles;
using Image = iTextSharp.text.Image;
using Rectangle = iTextSharp.text.Rectangle;
namespace SYRETIX
{
	public partial class Ventas : Form
	{
		/// <summary>
		/// When this box is checked it unchecks checMon3 and checMon2, so only one of the three
		/// stays on, and sets impFactEn to 4 before returning focus to TextBox1. Unchecking it
		/// leaves impFactEn as it was.
		/// </summary>
		private void checMon4_CheckedChanged(object sender, EventArgs e)
		{
			if (checMon4.Checked)
			{
				checMon3.Checked = false;
				checMon2.Checked = false;
				Global.impFactEn = 4;
				TextBox1.Focus();
			}
		}

		private void label15_MouseMove(object sender, MouseEventArgs e)
		{
			// The help text is set on every mouse move over label15, not once.
			Ayuda_text.Text = "\"Precios 1, 2 y 3\" \nAl seleccionar una de las 2 opciones (Precio 2 o Precio 3), el sistema listará el precio del producto según la selección y dejará de aplicar los precios automatizados a partir de x cantidad. \nPuede seleccionar haciendo clic, también responde con las teclas combinadas \"Alt+1\", \"Alt+2\" y \"Alt+3\". \nRecomendamos siempre usar el teclado para una operación más ágil.\n\nLo primero es seleccionar el precio a vender y luego cargar la lista que se desee facturar.\nLa selección durará hasta que se cierre la venta al cliente en cuetión, para cada venta es necesario volver a seleecionar.";
		}

		/// <summary>
		/// Mirrors the box into Global.no_imp_ticket as 1 when checked and 0 when not, then puts
		/// the cursor back in TextBox1.
		/// </summary>
		private void no_imp_ticket_CheckedChanged(object sender, EventArgs e)
		{
			if (no_imp_ticket.Checked)
			{
				Global.no_imp_ticket = 1;
			}
			else
			{
				Global.no_imp_ticket = 0;
			}
			TextBox1.Select();
		}

		/// <summary>
		/// Writes one page of the document per call; CONTADOR_F is 1 for the first page, and the
		/// method calls itself while the server reports more rows. SumExe, Sum5 and Sum10 must be
		/// zero on entry, because the row loop adds to them; they are cleared after the page is
		/// written.
		/// </summary>
		private void FacturaGrandeEscri()
		{
			string cabecera = "";
			// Invoices take their number from GeneraNumFactura, and the header line (cabecera) stays
			// empty. Quotes get a number built here from the establishment, the box and the
			// current time, so no counter is used.
			if (Global.presu == 0)
			{
				GeneraNumFactura();
			}
			else
			{
				// The quote number is the establishment and the box, each as three digits, then
				// the time as twelve digits in yyMMddHHmmss form. The two null slots at the end
				// add nothing in string.Concat, so num_esta "1" and NUM_caja "2" give 001-002-
				// followed by the twelve digits. int.Parse throws if either value is not a whole
				// number.
				string[] partesNumero = new string[7]
				{
			int.Parse(Global.num_esta).ToString("000"),
			"-",
			int.Parse(Global.NUM_caja).ToString("000"),
			"-",
			null,
			null,
			null
				};
				DateTime now = DateTime.Now;
				partesNumero[4] = now.ToString("yyMMddHHmmss");
				Global.NUM_FACT = string.Concat(partesNumero);
				// For quotes, the condition and number are appended, after padding spaces, to the
				// date line printed at the top of the page.
				cabecera = "                                                   " + Global.Condi + "            N° " + Global.NUM_FACT;
			}
			// The open screen records the sale and clears its lines at the end.
			Ventas ventas = this;
			string razonSocial = Global.RazonS;
			string ruc = Global.RUC;
			// The 77 trailing spaces guarantee the later Substring(0, 70) never runs past the end;
			// an address longer than 70 characters is cut to 70.
			string direccion = Global.DIRECCION_F + "                                                                             ";
			// The month abbreviation comes from the current culture.
			string fecha = DateTime.Today.ToString("dd-MMM-yyyy");
			string hora = " - Hora: " + DateAndTime.TimeOfDay.ToString("HH:mm");
			string path;
			// The path begins with a backslash, so it resolves against the root of the current
			// drive. RazonS goes into the file name with the characters a file name can't hold
			// replaced by '_', so the file stays in its folder, and FileMode.Create overwrites any
			// file with the same name. A quote's number goes by the second, so its name adds the
			// page (CONTADOR_F), and the pages of a long quote each keep a file of their own.
			if (Global.presu == 1)
			{
				string[] partesRuta = new string[5]
				{
			"\\DOC_PDF\\PRESUPUESTOS_PDF\\",
			Global.NUM_FACT,
			"_",
			null,
			null
				};
				partesRuta[3] = string.Join("_", Global.RazonS.Split(Path.GetInvalidFileNameChars()));
				partesRuta[4] = "_" + Global.CONTADOR_F + ".pdf";
				path = string.Concat(partesRuta);
			}
			else
			{
				string[] partesRuta = new string[5]
				{
			"\\DOC_PDF\\FACTURAS_PDF\\",
			Global.NUM_FACT,
			"_",
			null,
			null
				};
				partesRuta[3] = string.Join("_", Global.RazonS.Split(Path.GetInvalidFileNameChars()));
				partesRuta[4] = "_.pdf";
				path = string.Concat(partesRuta);
			}
			// iTextSharp's A4 is 595 by 842 points, and the margins are left 30, right 20, top 20
			// and bottom 20. Everything below is placed at absolute positions from the lower-left
			// corner, with tope = 842, so tope - 140 is 702.
			Document document = new Document(PageSize.A4, 30f, 20f, 20f, 20f);
			using FileStream archivo = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
			PdfWriter pdfWriter = PdfWriter.GetInstance(document, archivo);
			// Level 9 is the strongest deflate setting, and full compression also packs objects
			// into compressed object streams.
			pdfWriter.CompressionLevel = 9;
			pdfWriter.SetFullCompression();
			document.Open();
			document.NewPage();
			PdfContentByte pdfContentByte = null;
			float tope = document.PageSize.Top;
			Rectangle rect;
			if (Global.presu == 1)
			{
				// Only quotes get the logo, and its path is resolved against the current working
				// directory; its lower-left corner sits at x 60, 130 points below the top.
				Image logo = Image.GetInstance(Path.GetFullPath("logo_presu.png"));
				logo.SetAbsolutePosition(60f, tope - 130f);
				document.Add(logo);
			}
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.BeginText();
			pdfContentByte.SetColorFill(BaseColor.Black);
			// Identity-H with an embedded font lets Unicode text, such as the accented letters in
			// the labels, print.
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("arial.ttf", "Identity-H", embedded: true), 10f);
			pdfContentByte.ShowTextAligned(0, "Fecha: " + fecha + hora + cabecera, 65f, tope - 140f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.ShowTextAligned(0, "Razón Social: " + razonSocial + "        RUC: " + ruc + "        Teléfono: " + Global.Tel_Cliente, 65f, tope - 155f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.ShowTextAligned(0, "Dirección: " + direccion.Substring(0, 70), 65f, tope - 170f, 0f);
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("arial.ttf", "Identity-H", embedded: true), 8f);
			pdfContentByte.SetColorFill(BaseColor.Blue);
			pdfContentByte.ShowTextAligned(0, "VALOR DE VENTA", 440f, tope - 183f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Blue);
			// The headings are placed by their leading and inner spaces so they sit over the
			// column boxes drawn below.
			pdfContentByte.ShowTextAligned(0, "                                          ARTÍCULOS Y/O SERVICIOS                                                 EXENTA                 IVA 5%                   IVA 10%", 75f, tope - 193f, 0f);
			pdfContentByte.EndText();
			// iTextSharp's Rectangle takes two corners in any order, and Border 15 turns on all
			// four sides (top 1, bottom 2, left 4, right 8). This frame spans x 60 to 575 and y
			// 59.256 to 712 and encloses the body.
			rect = new Rectangle(document.PageSize.Width - 20f, 712f, 60f, 59.256f);
			rect.Border = 15;
			rect.BorderWidth = 0.5f;
			rect.BorderColor = new BaseColor(0, 0, 205);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.Rectangle(rect);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.SetLineWidth(0.5f);
			// The small box spans x 365 to 575 and y 657 to 667, around the VALOR DE VENTA heading
			// printed at tope - 183 = 659.
			rect = new Rectangle(document.PageSize.Width - 20f, 667f, document.PageSize.Width - 230f, 657f);
			rect.Border = 15;
			rect.BorderWidth = 0.5f;
			rect.BorderColor = new BaseColor(0, 0, 205);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.Rectangle(rect);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.SetLineWidth(0.5f);
			// The column boxes run from y 133 up to tope - 185 = 657. This one covers x 60 to 365
			// for descriptions, and the next covers x 431 to 503 for IVA 5%. The exenta column
			// (365 to 431) and the IVA 10% column (503 to 575) are the spaces between them, closed
			// by the outer frame.
			rect = new Rectangle(document.PageSize.Width - 230f, tope - 185f, 60f, 133f);
			rect.Border = 15;
			rect.BorderWidth = 0.5f;
			rect.BorderColor = new BaseColor(0, 0, 205);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.Rectangle(rect);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.SetLineWidth(0.5f);
			rect = new Rectangle(document.PageSize.Width - 164f, tope - 185f, document.PageSize.Width - 92f, 133f);
			rect.Border = 15;
			rect.BorderWidth = 0.5f;
			rect.BorderColor = new BaseColor(0, 0, 205);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.Rectangle(rect);
			// This box spans x 60 to 362 and y 590 to 642 and holds the deed fields written at y
			// 632, 612 and 594.
			rect = new Rectangle(document.PageSize.Width - 233f, 590f, 63f, 642f);
			rect.Border = 15;
			rect.BorderWidth = 0.5f;
			rect.BorderColor = new BaseColor(0, 0, 205);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.Rectangle(rect);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.SetLineWidth(0.5f);
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("arial.ttf", "Identity-H", embedded: true), 10f);
			pdfContentByte.SetColorFill(BaseColor.Blue);
			pdfContentByte.ShowTextAligned(0, "Objeto:", 69f, 632f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.ShowTextAligned(0, Global.Objeto + ".-", 103f, 632f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Blue);
			pdfContentByte.ShowTextAligned(0, "Nro. de Escritura:", 69f, 612f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.ShowTextAligned(0, Global.NumEscri, 148f, 612f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Blue);
			pdfContentByte.ShowTextAligned(0, "Protocolo:", 230f, 612f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.ShowTextAligned(0, Global.Protocolo, 276f, 612f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Blue);
			pdfContentByte.ShowTextAligned(0, "Sección:", 69f, 594f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.ShowTextAligned(0, Global.SeccEscri, 110f, 594f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Blue);
			pdfContentByte.ShowTextAligned(0, "Contribuyente:", 230f, 594f, 0f);
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.ShowTextAligned(0, Global.Contri, 296f, 594f, 0f);
			pdfContentByte = pdfWriter.DirectContent;
			pdfContentByte.SetLineWidth(0.5f);
			// Two blue rules at tope - 185 and tope - 195 (657 and 647) bracket the column
			// headings.
			pdfContentByte.MoveTo(document.PageSize.Width - 20f, tope - 195f);
			pdfContentByte.LineTo(60f, tope - 195f);
			pdfContentByte.SetColorStroke(new BaseColor(Color.Blue));
			pdfContentByte.Stroke();
			pdfContentByte.MoveTo(document.PageSize.Width - 20f, tope - 185f);
			pdfContentByte.LineTo(60f, tope - 185f);
			pdfContentByte.SetColorStroke(new BaseColor(Color.Blue));
			pdfContentByte.Stroke();
			// Rules every 12 points from 145 down to 73 mark the totals rows. Each total below is
			// printed 2 points above a rule; for example, the partial value at 135 sits between
			// the rules at 145 and 133.
			pdfContentByte.MoveTo(document.PageSize.Width - 20f, 145f);
			pdfContentByte.LineTo(60f, 145f);
			pdfContentByte.MoveTo(document.PageSize.Width - 20f, 133f);
			pdfContentByte.LineTo(60f, 133f);
			pdfContentByte.MoveTo(document.PageSize.Width - 20f, 121f);
			pdfContentByte.LineTo(60f, 121f);
			pdfContentByte.MoveTo(document.PageSize.Width - 20f, 109f);
			pdfContentByte.LineTo(60f, 109f);
			pdfContentByte.MoveTo(document.PageSize.Width - 20f, 97f);
			pdfContentByte.LineTo(60f, 97f);
			pdfContentByte.SetColorStroke(new BaseColor(Color.Blue));
			pdfContentByte.Stroke();
			pdfContentByte.MoveTo(document.PageSize.Width - 20f, 85f);
			pdfContentByte.LineTo(60f, 85f);
			pdfContentByte.SetColorStroke(new BaseColor(Color.Blue));
			pdfContentByte.Stroke();
			pdfContentByte.MoveTo(document.PageSize.Width - 20f, 73f);
			pdfContentByte.LineTo(60f, 73f);
			pdfContentByte.SetColorStroke(new BaseColor(Color.Blue));
			pdfContentByte.Stroke();
			Principal principal = new Principal();
			// The request body is nu= followed by USUARIO_SIST, Facturar and Limite, each ended by
			// '▼'. ContentLength must be set before GetRequestStream. The call blocks the form
			// until the server answers, and a failed request throws out of the method.
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/factura_pdf.php");
			httpWebRequest.Method = "POST";
			byte[] bytes = Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼{2}▼", Global.USUARIO_SIST, Global.Facturar, Global.Limite));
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
			// A response containing "<br" is taken as a server error page and shown, and the
			// invoice stops there (the page count starts again for the next sale); leaving the
			// method releases the file.
			if (respuesta.ToUpper().Contains("<BR"))
			{
				MessageBox.Show(respuesta, "ERROR DE SERVIDOR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Global.CONTADOR_F = 1;
				return;
			}
			// distanciaFila is the distance below the page top for the first item row. Each row moves it
			// down 12 pt.
			double distanciaFila = 261.0;
			NumLet numLet = new NumLet();
			double descuentos = 0.0;
			double totalNeto = 0.0;
			// Rows arrive separated by '↔' and fields by '▲'. Pieces shorter than 3 characters,
			// such as an empty piece after a trailing separator, are skipped.
			string[] filas = respuesta.Trim().Split('↔');
			foreach (string fila in filas)
			{
				if (fila.Length < 3)
				{
					continue;
				}
				// The fields used are 2 quantity, 3 description, 4 tax rate and 5 unit price; a
				// row with fewer than six fields throws. double.Parse follows the current culture.
				string[] campos = fila.Trim().Split('▲');
				double cantidad = double.Parse(campos[2]);
				string descripcion = campos[3];
				double precio = double.Parse(campos[5]);
				// A negative amount in field 5 marks a discount line. descuentos adds up the amounts
				// (field 5 by field 2) of all such rows.
				if (precio < 0.0)
				{
					descuentos += precio * cantidad;
				}
				double montoExenta = 0.0;
				// The rate must equal exactly 0, 5 or 10. Any other rate leaves all three amounts
				// at zero, so the row prints only its description and adds to no sum, though a
				// negative price still counts toward descuentos.
				if (double.Parse(campos[4]) == 0.0)
				{
					montoExenta = precio * cantidad;
					Global.SumExe += precio * cantidad;
				}
				double montoIva5 = 0.0;
				if (double.Parse(campos[4]) == 5.0)
				{
					montoIva5 = precio * cantidad;
					Global.Sum5 += precio * cantidad;
				}
				double montoIva10 = 0.0;
				if (double.Parse(campos[4]) == 10.0)
				{
					montoIva10 = precio * cantidad;
					Global.Sum10 += precio * cantidad;
				}
				// The description is padded and cut to exactly 50 characters; with the monospaced
				// lucon.ttf font, this keeps the amount columns aligned on every row.
				string columnaDescripcion = (descripcion + "                                                                            ").Substring(0, 50);
				// Each amount is right-aligned in 11 characters by prefixing spaces and keeping
				// the last 11, so 150,000 becomes four spaces then 150,000. A zero amount becomes
				// blanks instead of 0. Amounts up to 11 formatted characters, such as 999,999,999,
				// fit whole.
				string textoExenta = "           " + montoExenta.ToString("#,##0");
				string textoIva5 = "            " + montoIva5.ToString("#,##0");
				string textoIva10 = "           " + montoIva10.ToString("#,##0");
				if (montoExenta == 0.0)
				{
					textoExenta = "            ";
				}
				if (montoIva5 == 0.0)
				{
					textoIva5 = "            ";
				}
				if (montoIva10 == 0.0)
				{
					textoIva10 = "            ";
				}
				string columnaExenta = textoExenta.Substring(textoExenta.Length - 11, 11);
				string columnaIva5 = textoIva5.Substring(textoIva5.Length - 11, 11);
				string columnaIva10 = textoIva10.Substring(textoIva10.Length - 11, 11);
				pdfContentByte.BeginText();
				pdfContentByte.SetColorFill(BaseColor.Black);
				pdfContentByte.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", embedded: true), 10f);
				pdfContentByte.ShowTextAligned(0, columnaDescripcion + columnaExenta + " " + columnaIva5 + " " + columnaIva10, 63f, tope - (float)distanciaFila, 0f);
				pdfContentByte.EndText();
				distanciaFila += 12.0;
			}
			// The discount row's product is already inside one of the rate sums. Subtracting descuentos
			// adds it back, so TotalNum is the gross before discount. For example, 100,000 at 10%
			// plus a -10,000 discount at 10% gives Sum10 = 90,000, TotalNum = 100,000 and totalNeto =
			// 90,000.
			Global.TotalNum = Global.SumExe + Global.Sum5 + Global.Sum10 + descuentos * -1.0;
			// The divisions treat the sums as including tax: 5% on top of a base is 5/105 = 1/21
			// of the gross, and 10% is 10/110 = 1/11. For example, Sum10 = 110,000 holds 10,000 of
			// IVA.
			Global.Total_iva5 = Global.Sum5 / 21.0;
			Global.Total_iva10 = Global.Sum10 / 11.0;
			Global.Total_Iva = Global.Total_iva5 + Global.Total_iva10;
			string valorParcial = string.Format("{0:#,##0}", Global.TotalNum);
			// valorConDecimales is always at least "0.00", so the length check below always
			// passes, and cents are spoken only when they are not 00.
			string valorConDecimales = string.Format("{0:#,##0.00}", Global.TotalNum);
			totalNeto = Global.TotalNum + descuentos;
			double totalVentas = totalNeto;
			// The amount in words is based on totalVentas (the net total). The cents check below reads
			// valorConDecimales, which is formatted from TotalNum.
			string enLetras = numLet.enletras(totalVentas.ToString("#,##0"));
			if (valorConDecimales.Length > 2)
			{
				if (valorConDecimales.Substring(valorConDecimales.Length - 2, 2) != "00")
				{
					string decimales = valorConDecimales.Substring(valorConDecimales.Length - 2, 2);
					enLetras = enLetras + " " + numLet.enletras(decimales);
				}
			}
			pdfContentByte.BeginText();
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", embedded: true), 10f);
			// Each column total is right-aligned in 12 characters and printed on the 135 row under
			// its column, at x 358, 430 and 502 (page width 595 minus 237, 165 and 93).
			string sumaExenta = "                                                                                     " + Global.SumExe.ToString("#,##0");
			pdfContentByte.ShowTextAligned(0, sumaExenta.Substring(sumaExenta.Length - 12, 12), document.PageSize.Width - 237f, 135f, 0f);
			string sumaIva5 = "                                                                                     " + Global.Sum5.ToString("#,##0");
			pdfContentByte.ShowTextAligned(0, sumaIva5.Substring(sumaIva5.Length - 12, 12), document.PageSize.Width - 165f, 135f, 0f);
			string sumaIva10 = "                                                                                     " + Global.Sum10.ToString("#,##0");
			pdfContentByte.ShowTextAligned(0, sumaIva10.Substring(sumaIva10.Length - 12, 12), document.PageSize.Width - 93f, 135f, 0f);
			pdfContentByte.ShowTextAligned(0, "VALOR PARCIAL: " + Global.SIMB_ + " " + valorParcial, 61.5f, 135f, 0f);
			// descuentos is zero or negative, so it is negated to print a positive discount.
			pdfContentByte.ShowTextAligned(0, "DESCUENTO: " + Global.SIMB_ + " " + (descuentos * -1.0).ToString("#,##0"), 61.5f, 123f, 0f);
			pdfContentByte.ShowTextAligned(0, "TOTAL: " + Global.SIMB_ + " " + totalNeto.ToString("#,##0"), 61.5f, 111f, 0f);
			pdfContentByte.EndText();
			pdfContentByte.BeginText();
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", embedded: true), 8f);
			pdfContentByte.EndText();
			pdfContentByte.BeginText();
			pdfContentByte.SetColorFill(BaseColor.Black);
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", embedded: true), 9f);
			pdfContentByte.ShowTextAligned(0, "LIQUIDACIÓN DEL IVA:  IVA 5%: " + string.Format("{0:#,##0}", Global.Total_iva5) + " | IVA 10%: " + string.Format("{0:#,##0}", Global.Total_iva10) + " | TOTAL DEL IVA: " + string.Format("{0:#,##0}", Global.Total_Iva), 61.5f, 99f, 0f);
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", embedded: true), 10f);
			pdfContentByte.ShowTextAligned(0, "TOTAL REEMBOLSO DE IMPUESTO / TASA: " + Global.SumExe.ToString("#,##0"), 61.5f, 87f, 0f);
			pdfContentByte.ShowTextAligned(0, "TOTAL VENTAS / SERVICIOS: ", 61.5f, 75f, 0f);
			// The currency symbol and total are right-aligned together in 20 characters and
			// printed at 11 pt from x 440.
			string textoTotal = "                    " + Global.SIMB_ + " " + totalVentas.ToString("#,##0");
			string columnaTotal = textoTotal.Substring(textoTotal.Length - 20, 20);
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", embedded: true), 11f);
			pdfContentByte.ShowTextAligned(0, columnaTotal, 440f, 75f, 0f);
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("arial.ttf", "Identity-H", embedded: true), 8f);
			// The words are padded with dashes and cut to 100 characters, so a short amount in
			// words fills the rest of the line with dashes.
			string lineaLetras = "Son " + Global.SIMB_ + " " + (enLetras + "------------------------------------------------------------------------------------------------------------------------------------------------------------------").Substring(0, 100);
			pdfContentByte.ShowTextAligned(0, lineaLetras, 61.5f, 63f, 0f);
			pdfContentByte.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", embedded: true), 10f);
			// A null mJE_ becomes an empty string before it is printed at tope - 792, which is 50
			// points above the bottom edge.
			if (Global.mJE_ == null)
			{
				Global.mJE_ = "";
			}
			pdfContentByte.ShowTextAligned(0, Global.mJE_, 61.5f, tope - 792f, 0f);
			pdfContentByte.EndText();
			// document.Close() finishes the PDF structure; the file is complete only after this
			// point.
			pdfWriter.Flush();
			document.Close();
			archivo.Close();
			// The file is opened only after the stream is closed, because FileShare.None blocks
			// other readers while the stream is open.
			Global.AbrirDocumento(path);
			// Stock is deducted only on the first page, so a sale spread over several pages
			// deducts once. A response whose first field exceeds 100 characters is shown to the
			// user as a message.
			if (Global.CONTADOR_F == 1)
			{
				HttpWebRequest httpWebRequest2 = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/descontar_stock.php");
				httpWebRequest2.Method = "POST";
				byte[] bytes2 = Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}", Global.USUARIO_SIST, Global.num_esta));
				httpWebRequest2.ContentType = "application/x-www-form-urlencoded";
				httpWebRequest2.ContentLength = bytes2.Length;
				Stream requestStream2 = httpWebRequest2.GetRequestStream();
				requestStream2.Write(bytes2, 0, bytes2.Length);
				requestStream2.Close();
				WebResponse response2 = httpWebRequest2.GetResponse();
				requestStream2 = response2.GetResponseStream();
				StreamReader streamReader2 = new StreamReader(requestStream2);
				string respuestaStock = streamReader2.ReadToEnd();
				streamReader2.Close();
				requestStream2.Close();
				response2.Close();
				string[] camposStock = respuestaStock.Split('▲');
				if (camposStock[0].Length > 100)
				{
					MessageBox.Show(respuestaStock);
				}
			}
			// For invoices only, the box's counter in the local SQLite table CONFIG plus NUM_caja
			// goes up by one and the sale is recorded. Both happen on every call, so each page of
			// an invoice repeats GeneraNumFactura, this increment and RegistrarVenta.
			if (Global.presu == 0)
			{
				string cmdText = "UPDATE CONFIG" + Global.NUM_caja + " SET NUM_FACT=NUM_FACT+1;";
				SQLiteCommand sQLiteCommand = new SQLiteCommand(cmdText, Global.conexion);
				sQLiteCommand.ExecuteNonQuery();
			}
			if (Global.presu == 0)
			{
				ventas.RegistrarVenta();
			}
			// After BorraTemporal, the global sums go back to zero so that the next page or sale,
			// which adds to them, starts from nothing.
			ventas.BorraTemporal();
			Global.Sum10 = 0.0;
			Global.Sum5 = 0.0;
			Global.SumExe = 0.0;
			Global.Total_Iva = 0.0;
			Global.Total_iva10 = 0.0;
			Global.Total_iva5 = 0.0;
			Global.TotalNum = 0.0;
			string usuario = Global.USUARIO_SIST;
			// Asks the server whether rows for this user remain. A first field of SI prints the
			// next page through a nested call with CONTADOR_F one higher, so each extra page adds
			// a level of recursion. Any other answer resets the count to 1 for the next sale, and
			// a first field longer than 100 characters is also shown as a message.
			HttpWebRequest httpWebRequest3 = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/fact_consult_temp.php");
			httpWebRequest3.Method = "POST";
			byte[] bytes3 = Encoding.UTF8.GetBytes(string.Format("nu={0}", usuario));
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
			string[] camposTemporal = respuestaTemporal.Split('▲');
			if (camposTemporal[0].Length > 100)
			{
				MessageBox.Show(respuestaTemporal);
			}
			if (camposTemporal[0] == "SI")
			{
				Global.CONTADOR_F++;
				FacturaGrandeEscri();
			}
			else
			{
				Global.CONTADOR_F = 1;
			}
			// Presupuestar is cleared on the way out of every call, including each nested page,
			// but not on the early return after a server error.
			Global.Presupuestar = false;
		}
	}
}
