/*
 * Builds a sales-by-product PDF report for the date range held in Global, fills it from rows
 * returned by an HTTP endpoint, sends a WhatsApp summary and then opens the PDF. The single method
 * runs in a fixed order: it opens the document and output file, adds the logo and title, builds a
 * seven-column table header, posts the date range, and parses the delimited reply into table rows.
 * The row loop also adds sale and purchase values into Global, so the totals paragraph and the
 * WhatsApp text can only be built after it. Global supplies the dates, user, terminal, host,
 * currency symbol and company data, and receives the totals.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace SYRETIX
{
    public class pdf_Report_V_X_Prod
    {
        /// <summary>
        /// Every path returns null; the useful results are the PDF written to disk, the Global
        /// totals and the WhatsApp message.
        /// </summary>
        public object Mostrar_ReportPRO_pdf()
        {
            // The path is rooted at the current drive, so the DOC_PDF folder must already exist;
            // FileMode.Create overwrites a previous report.
            string _nameFile = @"\DOC_PDF\REPORTE.pdf";
            Document pdfDoc = new Document(PageSize.A4, 30f, 20f, 20f, 20f);
            using FileStream archivo = new FileStream(_nameFile, FileMode.Create, FileAccess.Write, FileShare.None);
            PdfWriter writer = PdfWriter.GetInstance(pdfDoc, archivo);
            writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();
            pdfDoc.Open();
            pdfDoc.NewPage();
            // Any failure to load logo.png from the working directory is swallowed, so the report
            // is still produced without the logo.
            try
            {
                iTextSharp.text.Image imagenPDF = iTextSharp.text.Image.GetInstance(System.IO.Path.GetFullPath("logo.png"));
                imagenPDF.CompressionLevel = PdfStream.NO_COMPRESSION;
                pdfDoc.Add(imagenPDF);
            }
            catch (Exception) { }

            PdfContentByte cb = writer.DirectContent;

            Paragraph titulo = new Paragraph();
            titulo.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 12, iTextSharp.text.BaseColor.Black);
            // DateTime.Parse throws if either Global date string cannot be parsed in the current
            // culture; MMM gives the culture's abbreviated month name.
            titulo.Add(new Chunk("REPORTE DE VENTAS POR PRODUCTOS, desde " + DateTime.Parse(Global.fecha_desdex).ToString("dd-MMM-yyyy") + ", hasta " + DateTime.Parse(Global.fecha_hastax).ToString("dd-MMM-yyyy") +
            "\nGenerado por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString()));

            // The asterisks are WhatsApp bold markup; this text is sent as the opening line of the
            // message built near the end of the method.
            string tex_wp = "*REPORTE DE VENTAS* POR PRODUCTOS, desde " + DateTime.Parse(Global.fecha_desdex).ToString("dd-MMM-yyyy") + ", hasta " + DateTime.Parse(Global.fecha_hastax).ToString("dd-MMM-yyyy") + ".";

            titulo.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
            pdfDoc.Add(titulo);

            // The header cells and every data row add exactly seven cells in the same order,
            // matching the seven widths below.
            PdfPTable tabla = new PdfPTable(7);

            Paragraph codigo = new Paragraph();
            codigo.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
            codigo.Add(new Chunk("CÓDIGO"));
            Paragraph cant = new Paragraph();
            cant.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
            cant.Add(new Chunk("CANT"));
            Paragraph descripcion = new Paragraph();
            descripcion.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
            descripcion.Add(new Chunk("DESCRIPCION"));
            Phrase titulo1 = new Phrase("VALOR DE COMPRA", FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            PdfPCell celdaTitulo1 = new PdfPCell(titulo1);
            celdaTitulo1.HorizontalAlignment = Element.ALIGN_RIGHT;
            celdaTitulo1.BackgroundColor = new BaseColor(224, 255, 255);
            Phrase titulo2 = new Phrase("VALOR DE VENTA", FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            PdfPCell celdaTitulo2 = new PdfPCell(titulo2);
            celdaTitulo2.HorizontalAlignment = Element.ALIGN_RIGHT;
            celdaTitulo2.BackgroundColor = new BaseColor(224, 255, 255);
            Phrase titulo3 = new Phrase("REC%", FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            PdfPCell celdaTitulo3 = new PdfPCell(titulo3);
            celdaTitulo3.HorizontalAlignment = Element.ALIGN_RIGHT;
            celdaTitulo3.BackgroundColor = new BaseColor(224, 255, 255);
            Phrase titulo4 = new Phrase("MARGEN", FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            PdfPCell celdaTitulo4 = new PdfPCell(titulo4);
            celdaTitulo4.HorizontalAlignment = Element.ALIGN_RIGHT;
            celdaTitulo4.BackgroundColor = new BaseColor(224, 255, 255);
            tabla.HorizontalAlignment = Element.ALIGN_LEFT;
            tabla.TotalWidth = 545f; // Ancho total especificado para la tabla
            tabla.LockedWidth = true; // con esto no dejo que se ajuste el ancho de la tabla automatico
            // These widths are relative: they sum to 549 and are scaled to the locked 545-point
            // total, so the description column gets about 242/549*545 ≈ 240 points.
            float[] widths1 = new float[] { 75f, 32f, 242f, 55f, 55f, 35f, 55f }; // Con esto aseguro el ancho de cada columna (son 7 columnas)
            tabla.SetWidths(widths1);
            // DefaultCell settings apply only to cells added as Paragraph or Phrase (code,
            // quantity, description); the prebuilt PdfPCell headers carry their own background.
            tabla.DefaultCell.BackgroundColor = new BaseColor(224, 255, 255);
            tabla.DefaultCell.BorderColor = new BaseColor(0, 0, 0);
            tabla.AddCell(codigo);
            tabla.AddCell(cant);
            tabla.AddCell(descripcion);
            tabla.AddCell(celdaTitulo1);
            tabla.AddCell(celdaTitulo2);
            tabla.AddCell(celdaTitulo3);
            tabla.AddCell(celdaTitulo4);
            // Switching the default back to white after the header makes the data rows' code,
            // quantity and description cells white.
            tabla.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
            string resultado_sql = "";
            // The totals are reset here because the loop adds to them; without this, a second
            // report would include the previous run's values.
            Global.Total_Rep_Prod = 0;
            Global.TotalVenta = 0;
            Global.TotalCompra = 0;
            //servidor ==================
            var request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/reporte_venta_x_prod.php");
            request.Method = "POST";
            // The two dates are sent joined by ▼ as raw UTF-8 text, and ContentLength uses the
            // byte count rather than the character count because ▼ takes three bytes in UTF-8.
            byte[] postBytes = System.Text.Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}", Global.fecha_desdex, Global.fecha_hastax));
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = postBytes.Length;
            var stream = request.GetRequestStream();
            stream.Write(postBytes, 0, postBytes.Length);
            stream.Close();
            // A connection failure or error status makes GetResponse throw, and the exception
            // leaves this method uncaught.
            var response = request.GetResponse();
            stream = response.GetResponseStream();
            var reader = new StreamReader(stream);
            resultado_sql = reader.ReadToEnd();
            reader.Close();
            stream.Close();
            response.Close();
            // Only the first field is measured: a first field over 100 characters is taken as a
            // server message, shown in full, and the report stops there.
            string[] partes_resultado = resultado_sql.Split('▲');
            if (partes_resultado[0].Length > 100)
            {
                MessageBox.Show(resultado_sql);
                pdfDoc.Close();
                return null;
            }
            // A blank reply adds no rows, leaving both totals at zero.
            if (resultado_sql.Trim() != "")
            {
                // Records are separated by ↔ and fields by ▲; each non-empty record must have at
                // least five fields: code, quantity, description, purchase value and sale value.
                foreach (string j in resultado_sql.Split(new string[] { "↔" }, StringSplitOptions.None))
                {
                    string[] campos = j.Split(new string[] { "▲" }, StringSplitOptions.None);
                    // Records with an empty first field, such as the one after a trailing
                    // separator, are skipped.
                    if (campos[0] != "")
                    {
                        Paragraph doc_codigo = new Paragraph();
                        doc_codigo.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                        doc_codigo.Add(new Chunk(campos[0].Trim()));

                        Paragraph doc_qtdx = new Paragraph();
                        doc_qtdx.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                        doc_qtdx.Add(new Chunk(campos[1]));
                        Paragraph doc_descr = new Paragraph();
                        doc_descr.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                        doc_descr.Add(new Chunk(campos[2]));
                        // double.Parse and the #,##0.## format both follow the current culture;
                        // with a dot-decimal culture, 1234.567 is shown as 1,234.57.
                        Phrase doc_prec = new Phrase(String.Format("{0:#,##0.##}", double.Parse(campos[3])), FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                        PdfPCell doc_precio = new PdfPCell(doc_prec);
                        doc_precio.HorizontalAlignment = Element.ALIGN_RIGHT;
                        doc_precio.BackgroundColor = new BaseColor(255, 255, 255);
                        doc_precio.BorderColor = new BaseColor(211, 211, 211);
                        Phrase doc_tota = new Phrase(String.Format("{0:#,##0.##}", double.Parse(campos[4])), FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                        PdfPCell doc_total = new PdfPCell(doc_tota);
                        doc_total.HorizontalAlignment = Element.ALIGN_RIGHT;
                        doc_total.BackgroundColor = new BaseColor(255, 255, 255);
                        doc_total.BorderColor = new BaseColor(211, 211, 211);
                        // calculo del porcentaje de recargo
                        double valor_compra = double.Parse(campos[3]);
                        double valor_venta = double.Parse(campos[4]);
                        // Surcharge over cost: purchase 80 and sale 100 give 100/80*100-100 = 25,
                        // shown as "25%". With a purchase value of 0, the double division gives
                        // infinity, or NaN if the sale is also 0, instead of throwing.
                        double calculo = ((valor_venta / valor_compra * 100) - 100);
                        Phrase doc_calc = new Phrase(calculo.ToString("0.##") + "%", FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                        PdfPCell doc_calcul = new PdfPCell(doc_calc);
                        doc_calcul.HorizontalAlignment = Element.ALIGN_RIGHT;
                        doc_calcul.BackgroundColor = new BaseColor(255, 255, 255);
                        doc_calcul.BorderColor = new BaseColor(211, 211, 211);
                        // The margin is sale minus purchase, so the same row shows 20.
                        Phrase doc_marg = new Phrase(String.Format("{0:#,##0.##}", double.Parse(campos[4]) - double.Parse(campos[3])), FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                        PdfPCell doc_margen = new PdfPCell(doc_marg);
                        doc_margen.HorizontalAlignment = Element.ALIGN_RIGHT;
                        doc_margen.BackgroundColor = new BaseColor(255, 255, 255);
                        doc_margen.BorderColor = new BaseColor(211, 211, 211);
                        // The data rows' default cells get light gray borders, while the header
                        // rows kept black.
                        tabla.DefaultCell.BorderColor = new BaseColor(211, 211, 211);
                        tabla.AddCell(doc_codigo);
                        tabla.AddCell(doc_qtdx);
                        tabla.AddCell(doc_descr);
                        tabla.AddCell(doc_precio);
                        tabla.AddCell(doc_total);
                        tabla.AddCell(doc_calcul);
                        tabla.AddCell(doc_margen);
                        // Values are parsed again from the same fields, so the totals match the
                        // figures shown in the row.
                        Global.TotalVenta = Global.TotalVenta + double.Parse(campos[4]);
                        Global.TotalCompra = Global.TotalCompra + double.Parse(campos[3]);
                    }
                }

            }

            Global.TotalMargen = Global.TotalVenta - Global.TotalCompra;
            // The average is taken from the totals and is not a mean of the row percentages: rows
            // 80→100 and 20→40 give 140/100*100-100 = 40%, whereas the row percentages are 25% and
            // 100%.
            double porcentajePromedio = ((Global.TotalVenta / Global.TotalCompra * 100) - 100);
            Paragraph totales = new Paragraph();
            totales.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 14, iTextSharp.text.BaseColor.Blue);
            totales.Add(new Chunk("Valor Venta " + Global.SIMB_ + " " + (Global.TotalVenta).ToString("#,##0.##") +
                "\nValor Compra " + Global.SIMB_ + " " + (Global.TotalCompra).ToString("#,##0.##") +
                "\nTotal Margen " + Global.SIMB_ + " " + (Global.TotalMargen).ToString("#,##0.##") +
                "\nPorcentaje promedio % " + (porcentajePromedio).ToString("#,##0.##")));
            totales.Alignment = iTextSharp.text.Element.ALIGN_RIGHT;
            // The totals are added before the table, so they appear above it in the PDF, below the
            // title.
            pdfDoc.Add(totales);

            // This is the WhatsApp version of the totals, with bold markers and a ".-" after each
            // amount.
            string tit_mar = "\n*Valor Venta*\n" + Global.SIMB_ + " " + (Global.TotalVenta).ToString("#,##0.##") +
                ".-\n\n*Valor Compra*\n" + Global.SIMB_ + " " + (Global.TotalCompra).ToString("#,##0.##") +
                ".-\n\n*Total Margen*\n" + Global.SIMB_ + " " + (Global.TotalMargen).ToString("#,##0.##") +
                ".-\n\n*Porcentaje promedio %* " + (porcentajePromedio).ToString("#,##0.##");
            Paragraph ponpunto = new Paragraph();
            // The 2-point dot forms a barely visible line that separates the totals from the
            // table.
            ponpunto.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 2, iTextSharp.text.BaseColor.Black);
            ponpunto.Add(new Chunk("."));
            ponpunto.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
            pdfDoc.Add(ponpunto);
            pdfDoc.Add(tabla);
            Principal pp = new Principal();
            // The message is made of the title line, the totals, then the company name, cash
            // register, user and company phone.
            pp.EnviarWhatsApp(Global.ID_WhatsApp, tex_wp + "\n" + tit_mar + "\n\n*_" + Global.Nom_EMPRESA + "_*\nCaja " + Global.NUM_caja + ": " + Global.USUARIO_SIST + "\n" + Global.Tel_EMPRESA, Global.Tel_WhatsApp);
            pp.Espera(1);
            writer.Flush();
            // Closing the document writes out the buffered content; the file stream is closed next
            // so the finished, unlocked file can be opened by AbrirDocumento.
            pdfDoc.Close();
            archivo.Close();
            Global.AbrirDocumento(_nameFile);
            return null;
        }
    }
}
