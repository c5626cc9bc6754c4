/*
 * Builds a sales quote as an A4 PDF with iTextSharp: an optional logo, the city and date, the
 * client block, a blue-ruled item frame, item rows fetched from a web server, and totals with the
 * amount in words. Static fields on Global carry the client data, the running sums by tax rate and
 * a counter, CONTADOR_F, that goes into the file name. Once the file is written and opened, the
 * sums are reset and a second request decides whether Presupuesto calls itself to build another
 * document with the next counter value. Dispose releases the form's designer components.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace SYRETIX
{
    public partial class Ventas : Form
    {
        /// <summary>
        /// Sum5, Sum10 and SumExe are added to, not set, so they must be zero on entry; each run
        /// that reaches the end leaves them at zero. RazonS, RUC, DIRECCION_F, PresuCiudad,
        /// PresuText, SIMB_, _host and USUARIO_SIST must be set before the call.
        /// </summary>
        public void Presupuesto()
        {
            // Limite is sent to the server as the third value of the request. 52 rows that start
            // at y 531 and step 8.25 points end at 110.25, just above the summary rule at 109.
            Global.Limite = 52; Ventas ventas = this;
            string rutaPdf = "";

            // The number is unique only to the second, so the file name adds the page (CONTADOR_F):
            // the pages of a long quote, made within the same second, each keep a file of their
            // own. FileMode.Create replaces a file of the same name.
            string numeroPresupuesto = "PRESUPUESTO N° " + Global.num_esta + "-" + Global.NUM_caja + "-" +  DateTime.Now.ToString("yyMMddHHmmss");
            // The path is rooted at the current drive, and the folders must already exist. The
            // characters of the client's name that a file name can't hold become '_'.
            rutaPdf = "\\DOC_PDF\\PRESUPUESTOS_PDF\\" + string.Join("_", Global.RazonS.Split(Path.GetInvalidFileNameChars())) + "_" + numeroPresupuesto + "_" + Global.CONTADOR_F + ".pdf";

            string filePath = rutaPdf;
            // A4 is 595 by 842 points, so top is 842. The margins (left 60, right 20, top 90,
            // bottom 20) only affect content added with document.Add; the frame and rows are drawn
            // at absolute coordinates.
            Document document = new Document(PageSize.A4, 60f, 20f, 90f, 20f);
            using FileStream archivo = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
            PdfWriter pdfWriter = PdfWriter.GetInstance(document, archivo);
            // Level 9 is the strongest stream compression, and full compression also packs the
            // cross-reference data.
            pdfWriter.CompressionLevel = 9;
            pdfWriter.SetFullCompression();
            document.Open();
            document.NewPage();
            PdfContentByte directContent;
            float top = document.PageSize.Top;


            // The logo is drawn only when presu is 1. Its path is resolved against the working
            // directory, and it sits at x 60, y 772.
            if (Global.presu == 1)
            {

                Image image = Image.GetInstance(Path.GetFullPath("logo_presu.png"));
                image.SetAbsolutePosition(60f, top - 70f); document.Add(image);

            }

            directContent = pdfWriter.DirectContent;
            // The month name follows the current culture, for example "05 de marzo de 2024.-"
            // under a Spanish culture.
            string fecha = DateTime.Now.ToString("dd") + " de " + DateTime.Now.ToString("MMMM") + " de " + DateTime.Now.ToString("yyyy") + ".-";
            PdfPTable pdfPTable = new PdfPTable(1);
            Phrase phrase = new Phrase(Global.PresuCiudad + ", " + fecha, FontFactory.GetFont(FontFactory.DefaultEncoding, 12f, BaseColor.Black));
            PdfPCell pdfPCell = new PdfPCell(phrase);
            // 2 is right alignment. Border and background share the same white, so the cell shows
            // no visible frame.
            pdfPCell.HorizontalAlignment = 2;
            pdfPCell.BackgroundColor = new BaseColor(255, 255, 255);
            pdfPCell.BorderColor = new BaseColor(255, 255, 255);
            pdfPTable.AddCell(pdfPCell);
            pdfPTable.WidthPercentage = 100f;
            document.Add(pdfPTable);
            // The address is lowered and then title-cased, so "AV. ESPAÑA 123" becomes "Av. España
            // 123".
            string direccion = CultureInfo.InvariantCulture.TextInfo.ToTitleCase(Global.DIRECCION_F.ToLower());
            PdfPTable pdfPTable2 = new PdfPTable(1);
            Phrase phrase2 = new Phrase(Global.RazonS + "\nRUC: " + Global.RUC + "\n" + direccion +"\n\n" + Global.PresuText, FontFactory.GetFont(FontFactory.DefaultEncoding, 12f, BaseColor.Black));
            PdfPCell pdfPCell2 = new PdfPCell(phrase2);
            // 3 is justified alignment, which applies to the free text in PresuText.
            pdfPCell2.HorizontalAlignment = 3;
            pdfPCell2.BackgroundColor = new BaseColor(255, 255, 255);
            pdfPCell2.BorderColor = new BaseColor(255, 255, 255);
            pdfPTable2.AddCell(pdfPCell2);
            pdfPTable2.WidthPercentage = 100f;
            document.Add(pdfPTable2);
            directContent.BeginText();
            directContent.SetColorFill(BaseColor.Black);
            // The embedded TrueType font with Identity-H encoding lets accented characters such as
            // Í print.
            directContent.SetFontAndSize(BaseFont.CreateFont("arial.ttf", "Identity-H", true), 8f);
            directContent.SetColorFill(BaseColor.Black);
            // The quote number sits at y 554, just above the frame's top edge at 552.
            directContent.ShowTextAligned(0, numeroPresupuesto, 61f, top - 288f, 0f);
            directContent.SetColorFill(BaseColor.Blue);
            // The runs of spaces move each label over its column. They line up only with the font
            // set above.
            directContent.ShowTextAligned(0, "CANTIDAD                                      " + "ARTÍCULOS Y/O SERVICIOS                                                                               " + "PRECIO/U             MONTO", 61f, top - 299f, 0f);
            directContent.EndText();
            //Cuadro
            Rectangle rectangle = new Rectangle(document.PageSize.Width - 20f, top - 290f, 60f, 59.256f);
            // Rectangle takes two corners and normalizes them, so this outer frame spans x 60 to
            // 575 and y 59.256 to 552. Border 15 turns on all four sides.
            rectangle.Border = 15;
            rectangle.BorderWidth = 0.5f;
            rectangle.BorderColor = new BaseColor(0, 0, 205);
            directContent = pdfWriter.DirectContent;
            directContent.Rectangle(rectangle);
            directContent = pdfWriter.DirectContent;
            directContent.SetLineWidth(0.5f);
            // 595-135 and 595-490 give an inner box from x 105 to 460, down to y 109. Its sides
            // mark off the quantity column on the left and the price column on the right.
            rectangle = new Rectangle(document.PageSize.Width - 135f, top - 290f, document.PageSize.Width - 490f, 109f);
            rectangle.Border = 15;
            rectangle.BorderWidth = 0.5f;
            rectangle.BorderColor = new BaseColor(0, 0, 205);
            directContent = pdfWriter.DirectContent;
            directContent.Rectangle(rectangle);
            directContent = pdfWriter.DirectContent;
            directContent.SetLineWidth(0.5f);
            // This box spans x 460 to 518, between the price and amount columns. With the box
            // above, it gives the vertical column rules.
            rectangle = new Rectangle(document.PageSize.Width - 135f, top - 290f, document.PageSize.Width - 77f, 109f);
            rectangle.Border = 15;
            rectangle.BorderWidth = 0.5f;
            rectangle.BorderColor = new BaseColor(0, 0, 205);
            directContent = pdfWriter.DirectContent;
            directContent.Rectangle(rectangle);
            directContent = pdfWriter.DirectContent;
            directContent.SetLineWidth(0.5f);
            // The rules at y 552 and 542 bracket the header row, whose labels sit at 543.
            directContent.MoveTo(document.PageSize.Width - 20f, top - 290f);
            directContent.LineTo(60f, top - 290f);
            directContent.SetColorStroke(new BaseColor(System.Drawing.Color.Blue));
            directContent.Stroke();
            directContent.MoveTo(document.PageSize.Width - 20f, top - 300f);
            directContent.LineTo(60f, top - 300f);
            directContent.SetColorStroke(new BaseColor(System.Drawing.Color.Blue));
            directContent.Stroke();
            // The rules at 109, 97, 85 and 73 form the summary rows. Their texts are drawn at y
            // 99, 87 and 75, each 2 points above a rule, and the "Son" line at 63 sits above the
            // frame bottom.
            directContent.MoveTo(document.PageSize.Width - 20f, 109f);
            directContent.LineTo(60f, 109f);
            directContent.MoveTo(document.PageSize.Width - 20f, 97f);
            directContent.LineTo(60f, 97f);
            directContent.SetColorStroke(new BaseColor(System.Drawing.Color.Blue));
            directContent.Stroke();
            directContent.MoveTo(document.PageSize.Width - 20f, 85f);
            directContent.LineTo(60f, 85f);
            directContent.SetColorStroke(new BaseColor(System.Drawing.Color.Blue));
            directContent.Stroke();
            directContent.MoveTo(document.PageSize.Width - 20f, 73f);
            directContent.LineTo(60f, 73f);
            directContent.SetColorStroke(new BaseColor(System.Drawing.Color.Blue));
            directContent.Stroke();
            Principal principal = new Principal();

            // The request body is not URL-encoded. It joins user, Facturar and Limite with '▼'
            // after nu= and ends with a trailing '▼'.
            string urlFactura = "http://" + Global._host + "/norsaria/factura_pdf.php";
            global::System.Net.HttpWebRequest httpWebRequest = (global::System.Net.HttpWebRequest)global::System.Net.WebRequest.Create(urlFactura);
            httpWebRequest.Method = "POST";
            byte[] bytes10 = global::System.Text.Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼{2}▼", new object[]
			{
				Global.USUARIO_SIST,
				Global.Facturar,
				Global.Limite
			}));
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            httpWebRequest.ContentLength = bytes10.Length;
            global::System.IO.Stream requestStream = httpWebRequest.GetRequestStream();
            requestStream.Write(bytes10, 0, bytes10.Length);
            requestStream.Close();
            // A failed connection or an HTTP error status throws here, out of the method, before
            // any row is drawn.
            global::System.Net.HttpWebResponse httpWebResponse = (global::System.Net.HttpWebResponse)httpWebRequest.GetResponse();
            requestStream = httpWebResponse.GetResponseStream();
            global::System.IO.StreamReader streamReader = new StreamReader(requestStream);
            string respuesta = streamReader.ReadToEnd();
            streamReader.Close();
            requestStream.Close();
            httpWebResponse.Close();
            // A server error page contains HTML line breaks. It is shown to the user and the quote
            // stops there (the page count starts again for the next document); leaving the method
            // releases the file.
            if (respuesta.ToUpper().Contains("<BR"))
            {
                MessageBox.Show(respuesta, "ERROR DE SERVIDOR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Global.CONTADOR_F = 1;
                return;
            }
            // The first row baseline is at 842-311 = 531, 11 points below the header rule at 542.
            double desplazamiento = 311;
            NumLet numLet = new NumLet();
            double descuento = 0;
            double totalNeto = 0;

            // Rows in the reply are separated by '↔' and fields by '▲'. Trim drops surrounding
            // whitespace, so a trailing newline adds no row.
            string[] filas = respuesta.Trim().Split(new char[] { '↔' });
            foreach (string row in filas)
            {
                // Fragments shorter than 3 characters, such as an empty piece after a trailing
                // separator, are skipped.
                if (row.Length >= 3)
                {
                    // Field 0 is not read. Fields 1 to 5 are code, quantity, description, tax rate
                    // and unit price, so a row with fewer than six fields throws.
                    string[] campos = row.Trim().Split(new char[]
                    {
                        '▲'
                    });
                    string codigo = campos[1];
                    // double.Parse uses the current culture, so the server's decimal separator
                    // must match it.
                    double cantidad = double.Parse(campos[2]);
                    string descripcion = campos[3];
                    double precio = double.Parse(campos[5]);
                    // descuento adds up the amounts (unit price by quantity) of the lines whose price
                    // is negative: the discount.
                    if (precio < 0.0)
                    {
                        descuento += precio * cantidad;
                    }
                    double montoExenta;
                    // The rate field picks the sum. 0 goes to SumExe, 5 to Sum5 and 10 to Sum10,
                    // and a row with any other rate is printed but joins no sum.
                    if (double.Parse(campos[4]) == 0.0)
                    {
                        montoExenta = precio * cantidad;
                        Global.SumExe += precio * cantidad;
                    }
                    else
                    {
                        montoExenta = 0.0;
                    }
                    double montoIva5;
                    if (double.Parse(campos[4]) == 5.0)
                    {
                        montoIva5 = precio * cantidad;
                        Global.Sum5 += precio * cantidad;
                    }
                    else
                    {
                        montoIva5 = 0.0;
                    }
                    double montoIva10;
                    if (double.Parse(campos[4]) == 10.0)
                    {
                        montoIva10 = precio * cantidad;
                        Global.Sum10 += precio * cantidad;
                    }
                    else
                    {
                        montoIva10 = 0.0;
                    }
                    string codigoTexto = (codigo + "             ").Substring(0, 13);
                    // Quantity and description are padded with spaces and cut to 4 and 72
                    // characters, so the columns keep a fixed width.
                    string cantidadTexto = (cantidad + "    ").Substring(0, 4);
                    string descripcionTexto = (descripcion + "                                                                                                          ").Substring(0, 72);
                    // Each number is prefixed with at least 11 spaces, so the last 11 characters
                    // below right-align it. For example, 15000 formatted as "15.000" under a
                    // culture using '.' becomes 5 spaces plus "15.000".
                    string exentaTexto = "           " + montoExenta.ToString("#,##0.##");
                    string precioTexto = "           " + precio.ToString("#,##0.##");
                    string iva5Texto = "            " + montoIva5.ToString("#,##0.##");
                    string iva10Texto = "           " + montoIva10.ToString("#,##0.##");
                    string montoTexto = "           " + (precio * cantidad).ToString("#,##0.##");
                    // Zero amounts become blank. Twelve spaces cut to the last 11 give an empty
                    // column.
                    if (montoExenta == 0.0)
                    {
                        exentaTexto = "            ";
                    }
                    if (montoIva5 == 0.0)
                    {
                        iva5Texto = "            ";
                    }
                    if (montoIva10 == 0.0)
                    {
                        iva10Texto = "            ";
                    }
                    string exentaColumna = exentaTexto.Substring((exentaTexto.Length - 11), 11);
                    string precioColumna = precioTexto.Substring((precioTexto.Length - 11), 11);
                    string iva5Columna = iva5Texto.Substring((iva5Texto.Length - 11), 11);
                    string iva10Columna = iva10Texto.Substring((iva10Texto.Length - 11), 11);
                    string montoColumna = montoTexto.Substring((montoTexto.Length - 11), 11);
                    directContent.BeginText();
                    directContent.SetColorFill(BaseColor.Black);
                    directContent.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", true), 8f);
                    // Only quantity, description, unit price and line amount are drawn, starting
                    // at x 65.
                    directContent.ShowTextAligned(0, cantidadTexto + "     " + descripcionTexto + " " + precioColumna + " " + montoColumna, 65f, top - (float)desplazamiento, 0f);
                    directContent.EndText();
                    // Each row moves the baseline 8.25 points down the page.
                    desplazamiento += 8.25;
                }
            }
            // A negative-price line has already lowered one of the rate sums. Adding back -descuento
            // gives the gross before discount. Example: 100,000 at 10% plus a line of -10,000
            // gives Sum10 90,000, descuento -10,000 and TotalNum 100,000.
            Global.TotalNum = Global.SumExe + Global.Sum5 + Global.Sum10 + (descuento * -1.0);
            // The sums already include tax, so the tax inside them is 5/105 = 1/21 and 10/110 =
            // 1/11. For example, Sum10 of 110,000 holds 10,000 of tax.
            Global.Total_iva5 = Global.Sum5 / 21.0;
            Global.Total_iva10 = Global.Sum10 / 11.0;
            Global.Total_Iva = Global.Total_iva5 + Global.Total_iva10;
            string parcialTexto = string.Format("{0:#,##0.##}", Global.TotalNum);
            // The two-decimal form exists only to read the cents digits of TotalNum.
            string totalDosDecimales = string.Format("{0:#,##0.00}", Global.TotalNum);
            // Adding the negative discount back gives the sum of the rate totals, the amount
            // payable.
            totalNeto = Global.TotalNum + descuento;
            string totalEnLetras = numLet.enletras(totalNeto.ToString("#,##0.##"));
            // The length check guards the Substring. For example, TotalNum 1234.5 gives
            // "1,234.50", so "50" is spelled out and appended.
            if (totalDosDecimales.Length > 2)
            {
                if (totalDosDecimales.Substring(totalDosDecimales.Length - 2, 2) != "00")
                {
                    string centavos = totalDosDecimales.Substring(totalDosDecimales.Length - 2, 2);
                    totalEnLetras = totalEnLetras + " " + numLet.enletras(centavos);
                    
                }
            }
            directContent.BeginText();
            directContent.SetColorFill(BaseColor.Black);
            directContent.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", true), 8f);
            // The partial value keeps up to two decimals. The discount is shown as a positive
            // whole number.
            directContent.ShowTextAligned(0, "VALOR PARCIAL: " + Global.SIMB_ + " " + parcialTexto, 61.5f, 99f, 0f);
            directContent.ShowTextAligned(0, "DESCUENTO: " + Global.SIMB_ + " "  + (descuento * -1.0).ToString("#,##0"), 61.5f, 87f, 0f);
            directContent.EndText();
           
            directContent.BeginText();
            directContent.SetColorFill(BaseColor.Black);
            directContent.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", true), 8f);
            directContent.EndText();
            directContent.BeginText();
            directContent.SetColorFill(BaseColor.Black);
            directContent.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", true), 8f);
            directContent.ShowTextAligned(0, "TOTAL VENTAS / SERVICIOS: " , 61.5f, 75f, 0f);
            // The symbol and total are right-aligned in the last 20 characters, starting at x 440
            // in the 11-point font.
            string formatString = "                    " + Global.SIMB_ + " " + totalNeto.ToString("#,##0.##");
            string totalAlineado = formatString.Substring(formatString.Length - 20, 20);
            directContent.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", true), 11f);
            directContent.ShowTextAligned(0, totalAlineado, 440f, 75f, 0f);
            directContent.SetFontAndSize(BaseFont.CreateFont("arial.ttf", "Identity-H", true), 8f);
            // The words are padded with dashes and cut at 100 characters, so the line always fills
            // the same length.
            directContent.ShowTextAligned(0, "Son " +  Global.SIMB_ + " "  + (totalEnLetras + "------------------------------------------------------------------------------------------------------------------------------------------------------------------").Substring(0, 100), 61.5f, 63f, 0f);
            directContent.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", "Identity-H", true), 8f);
            // An empty string replaces null so ShowTextAligned always gets text.
            if (Global.mJE_ == null)
            {
                Global.mJE_ = "";
            }
            
                // top - 792 is y 50, below the frame's bottom edge.
                directContent.ShowTextAligned(0, Global.mJE_, 61.5f, top - 792f, 0f);
            directContent.EndText();
            // The writer is flushed and the document closed before the stream, so the PDF trailer
            // is written into the file.
            pdfWriter.Flush();
            document.Close();
            archivo.Close();
            // The document and its file must be closed first so the viewer opens a complete file.
            Global.AbrirDocumento(rutaPdf);
            // BorraTemporal runs after the file is handed to the viewer and before the sums are
            // cleared.
            ventas.BorraTemporal();
            // The sums are cleared here so that the recursive call below starts from zero.
            Global.Sum10 = 0;
            Global.Sum5 = 0;
            Global.SumExe = 0;
            Global.Total_Iva = 0;
            Global.Total_iva10 = 0;
            Global.Total_iva5 = 0;
            Global.TotalNum = 0;

            ///////////////////////////consulta datos despues de ingresar//////////////////
           
            string usuario = Global.USUARIO_SIST ;

            // The second request sends only the user and is made after the first document is
            // complete.
            string urlConsulta = "http://" + Global._host + "/norsaria/fact_consult_temp.php";
            global::System.Net.HttpWebRequest httpWebRequest4 = (global::System.Net.HttpWebRequest)global::System.Net.WebRequest.Create(urlConsulta);
            httpWebRequest4.Method = "POST";
            byte[] bytes4 = global::System.Text.Encoding.UTF8.GetBytes(string.Format("nu={0}", new object[]{usuario}));
            httpWebRequest4.ContentType = "application/x-www-form-urlencoded";
            httpWebRequest4.ContentLength = bytes4.Length;
            global::System.IO.Stream requestStream2 = httpWebRequest4.GetRequestStream();
            requestStream2.Write(bytes4, 0, bytes4.Length);
            requestStream2.Close();
            global::System.Net.HttpWebResponse httpWebResponse2 = (global::System.Net.HttpWebResponse)httpWebRequest4.GetResponse();
            requestStream2 = httpWebResponse2.GetResponseStream();
            global::System.IO.StreamReader streamReader2 = new StreamReader(requestStream2);
            string respuestaConsulta = streamReader2.ReadToEnd();
            streamReader2.Close();
            requestStream2.Close();
            httpWebResponse2.Close();
            // The reply is split on '▲', and only the first field is used.
            string[] camposConsulta = respuestaConsulta.Split(new char[]
                {
                    '▲'
            });

            // A first field over 100 characters, such as an error page, is shown as is. It does
            // not equal "SI", so the counter then goes back to 1.
            if (camposConsulta[0].Length > 100)
            {
                MessageBox.Show(respuestaConsulta);
            }

            // "SI" starts another document by recursion, and its file name carries the next
            // counter value. Any other reply ends the chain and sets the counter back to 1.
            if (camposConsulta[0] == "SI")
            {
                Global.CONTADOR_F = Global.CONTADOR_F + 1;
                Presupuesto();
            }
            else
            {
                Global.CONTADOR_F = 1;
            }
            // Each level of the recursion clears Presupuestar as it returns, so it is false once
            // the whole chain has finished.
            Global.Presupuestar = false;
        }

        /// <summary>
        /// When disposing is true, the designer's components are released before the base Form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
