/*
 * Builds a product listing as a PDF and opens it in the desktop viewer. The method writes a logo
 * and a title, then posts a request to the configured web host, either for the section in
 * Global.secc or for all products. It turns the reply into a seven-column table: rows are
 * separated by ↔ and fields by ▲. Each row's subtotal is added to Global.Total_Rep_Prod, and that
 * running value is printed above the table. The method reads the shared user, terminal, host and
 * currency symbol fields, and every return gives null.
 */
#region # # # # # # # # # # # # # # # # # USINGS # # # # # # # # # # # # # # # # #
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Net.Mail;
#endregion

namespace SYRETIX
{
    public partial class Productos : Form
    {
        public class pdf_ReportPRO
        {
            /// <summary>
            /// FileMode.Create overwrites an earlier report of the same name. FileShare.None makes
            /// the FileStream constructor throw an IOException if another process holds the file
            /// open. Exceptions from the web request are not caught and leave the file stream open.
            /// </summary>
            public object Mostrar_ReportPRO_pdf()
            {
                // The leading backslash roots the path at the current drive, not the working
                // folder. The DOC_PDF folder must already exist, because FileStream does not
                // create folders.
                string output_PRO = "\\DOC_PDF\\" + "REPORTE" + ".pdf";
                // The margins are left 30, right 20, top 20 and bottom 20 points. A4 is 595 points
                // wide, so 595 - 30 - 20 = 545 points of usable width, the same width the table is
                // locked to below.
                Document doc_PRO = new Document(PageSize.A4, 30, 20, 20, 20);
                FileStream archivo_PRO = new FileStream(output_PRO, FileMode.Create, FileAccess.Write, FileShare.None);
                PdfWriter writer_PRO = PdfWriter.GetInstance(doc_PRO, archivo_PRO);
                // Best compression applies to page streams, and full compression also packs the
                // object structure; the logo alone is set to be stored uncompressed.
                writer_PRO.CompressionLevel = (PdfStream.BEST_COMPRESSION);
                writer_PRO.SetFullCompression();
                doc_PRO.Open(); doc_PRO.NewPage();
                float tMargin_PRO = doc_PRO.PageSize.Top;

                try
                {
                    // logo.png is resolved against the current directory. Any failure here, such
                    // as a missing or unreadable image, is swallowed, and the report is built
                    // without a logo.
                    iTextSharp.text.Image logo_PRO = iTextSharp.text.Image.GetInstance(Path.GetFullPath("logo.png"));
                    logo_PRO.CompressionLevel = (PdfStream.NO_COMPRESSION);
                    doc_PRO.Add(logo_PRO);
                }
                catch (Exception)
                {
                }

                PdfContentByte cbPro = writer_PRO.DirectContent;

                Paragraph titulo = new Paragraph();
                titulo.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 10, iTextSharp.text.BaseColor.Black);

                // secc is compared only with "", so a null secc takes the section branch with an
                // empty name in the title.
                if (Global.secc != "")
                {
                    titulo.Add(new Chunk("REPORTE DE PRODUCTOS POR SECCIÓN " + Global.secc + ".\n" + "Generado por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString()));
                }
                else
                {
                    titulo.Add(new Chunk("REPORTE DE TODOS LOS PRODUCTOS \n" + "Generado por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString()));
                }

                titulo.Alignment = Element.ALIGN_LEFT;
                doc_PRO.Add(titulo);
                // Cells fill each row left to right, seven to a row. The header and every data row
                // must each add exactly seven cells, or later cells shift into the wrong columns.
                PdfPTable pdfTable_PRO = new PdfPTable(7);

                Paragraph titulo3 = new Paragraph();
                titulo3.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                titulo3.Add(new Chunk("CÓDIGO"));

                Paragraph titulo4 = new Paragraph();
                titulo4.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                titulo4.Add(new Chunk("STOCK"));

                Paragraph titulo5 = new Paragraph();
                titulo5.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                titulo5.Add(new Chunk("DESCRIPCION"));

                Paragraph titulo6 = new Paragraph();
                titulo6.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                titulo6.Add(new Chunk("PROVEEDOR"));

                Paragraph titulo61 = new Paragraph();
                titulo61.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                titulo61.Add(new Chunk("VENCE"));

                //Top row of table header labels, including field color, text, and position
                Phrase phraseOp = new Phrase("P. COMPRA", iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                // HorizontalAlignment 2 is right alignment. These two header cells carry their own
                // background, while the five Paragraph headers take it from DefaultCell.
                PdfPCell pCellOp = new PdfPCell(phraseOp) { HorizontalAlignment = 2, BackgroundColor = new BaseColor(224, 255, 255) };
                Phrase phrase = new Phrase("SUBTOTAL", iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                PdfPCell pCell = new PdfPCell(phrase) { HorizontalAlignment = 2, BackgroundColor = new BaseColor(224, 255, 255) };

                pdfTable_PRO.HorizontalAlignment = 0; pdfTable_PRO.TotalWidth = 545f; pdfTable_PRO.LockedWidth = true;
                // The widths are relative and sum to 544, so they are scaled to the locked 545
                // points. For example, the description column gets 207 × 545 / 544, about 207.4
                // points.
                float[] widths_PRO = new float[] { 72.0f, 35.0f, 207.0f, 70.0f, 50.0f, 55.0f, 55.0f };
                pdfTable_PRO.SetWidths(widths_PRO);
                // DefaultCell must be styled before the AddCell calls that follow, because AddCell
                // with a Phrase copies DefaultCell's current settings.
                pdfTable_PRO.DefaultCell.BackgroundColor = new BaseColor(224, 255, 255); pdfTable_PRO.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

                pdfTable_PRO.AddCell(titulo3); pdfTable_PRO.AddCell(titulo4); pdfTable_PRO.AddCell(titulo5); pdfTable_PRO.AddCell(titulo6); pdfTable_PRO.AddCell(titulo61); pdfTable_PRO.AddCell(pCellOp); pdfTable_PRO.AddCell(pCell);
                // The background switches to white only after the header row is added, so the
                // header keeps its tint and the data rows do not.
                pdfTable_PRO.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255); string row_text_PRO = "";
                if (Global.secc != "")
                {
                    string nu_ = Global.secc;
                    var request_str = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/rep_prod_x_secc.php");
                    request_str.Method = "POST";
                    // The section name gets a ▼ appended and is URL-escaped as a whole before
                    // being sent as the form field nu.
                    byte[] byteArray_PRO2 = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼", nu_)));
                    request_str.ContentType = "application/x-www-form-urlencoded";
                    // ContentLength must be the byte count of the UTF-8 body, not its character
                    // count, since non-ASCII characters take several bytes.
                    request_str.ContentLength = byteArray_PRO2.Length;
                    Stream postStreamx2 = request_str.GetRequestStream();
                    postStreamx2.Write(byteArray_PRO2, 0, byteArray_PRO2.Length);
                    postStreamx2.Close();
                    WebResponse responsex2 = request_str.GetResponse();
                    postStreamx2 = responsex2.GetResponseStream();
                    StreamReader sr_str_stock2 = new StreamReader(postStreamx2);
                    row_text_PRO = sr_str_stock2.ReadToEnd();
                    sr_str_stock2.Close();
                    postStreamx2.Close();
                    responsex2.Close();
                    string[] fichaProd_PRO = row_text_PRO.Split('▲');
                    // A first field over 100 characters is taken as an error text from the server.
                    // The whole reply is shown, the document and file are closed without a table,
                    // and the viewer is not opened.
                    if (fichaProd_PRO[0].Length > 100)
                    {
                        MessageBox.Show(row_text_PRO);
                        doc_PRO.Close(); archivo_PRO.Close();
                        return null;
                    }
                }
                else
                {
                    string nu_ = Global.secc;
                    var request_str = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/rep_prod_x_todo.php");
                    request_str.Method = "POST";
                    // This branch runs only when secc is "", so the body is "nu=▼", sent
                    // unescaped. It is 6 bytes, because ▼ takes 3 bytes in UTF-8.
                    byte[] byteArray_PRO2 = Encoding.UTF8.GetBytes(string.Format("nu={0}▼", nu_));
                    request_str.ContentType = "application/x-www-form-urlencoded";
                    request_str.ContentLength = byteArray_PRO2.Length;
                    Stream postStreamx2 = request_str.GetRequestStream();
                    postStreamx2.Write(byteArray_PRO2, 0, byteArray_PRO2.Length);
                    postStreamx2.Close();
                    WebResponse responsex2 = request_str.GetResponse();
                    postStreamx2 = responsex2.GetResponseStream();
                    StreamReader sr_str_stock2 = new StreamReader(postStreamx2);
                    row_text_PRO = sr_str_stock2.ReadToEnd();
                    sr_str_stock2.Close();
                    postStreamx2.Close();
                    responsex2.Close();
                    string[] fichaProd_PRO = row_text_PRO.Split('▲');
                    // A first field longer than 100 characters is treated as an error text from
                    // the server. Here the message is shown and the whole application exits, while
                    // the section branch shows it and drops the report.
                    if (fichaProd_PRO[0].Length > 100)
                    {
                        MessageBox.Show(row_text_PRO);
                        doc_PRO.Close(); archivo_PRO.Close();
                        Application.Exit();
                        return null;
                    }
                }
                // An empty reply skips the row loop, and the report still prints with only the
                // header row and the current total.
                if (row_text_PRO != "")
                {
                    // Pieces with an empty first field, such as one after a trailing ↔, are
                    // skipped by the check below.
                    string[] filas_PRO = row_text_PRO.Split('↔');
                    foreach (string fila_PRO in filas_PRO)
                    {
                        string[] columnas_PRO = fila_PRO.Split('▲');
                        if (columnas_PRO[0] != "")// Agrega el texto a las celdas
                        {
                            iTextSharp.text.Paragraph p1 = new iTextSharp.text.Paragraph();
                            p1.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                            p1.Add(new Chunk(columnas_PRO[0]));

                            iTextSharp.text.Paragraph p2 = new iTextSharp.text.Paragraph();
                            p2.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                            // The stock field is parsed and reformatted with the current culture.
                            // Where the culture groups with commas, 1234.567 shows as 1,234.57.
                            p2.Add(new Chunk(double.Parse(columnas_PRO[1]).ToString("#,##0.##")));

                            iTextSharp.text.Paragraph p3 = new iTextSharp.text.Paragraph();
                            p3.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                            p3.Add(new Chunk(columnas_PRO[2]));

                            iTextSharp.text.Paragraph p4 = new iTextSharp.text.Paragraph();
                            p4.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);
                            p4.Add(new Chunk(columnas_PRO[3]));

                            iTextSharp.text.Paragraph p5 = new iTextSharp.text.Paragraph();
                            p5.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black);

                            // The expiry field is expected as three dash-separated parts, and they
                            // are printed in reverse order: a-b-c becomes c-b-a.
                            string[] fechVe_PRO = columnas_PRO[6].Split('-');
                            string fecha_PRO1 = (fechVe_PRO[2] + "-" + fechVe_PRO[1] + "-" + fechVe_PRO[0]);

                            p5.Add(new Chunk(fecha_PRO1));

                            // If either parse fails, both values are set to zero. A bad purchase
                            // price therefore also drops that row's subtotal from the total.
                            double PCOM_PRO = 0; double SUM_PRO = 0; try { PCOM_PRO = double.Parse(columnas_PRO[4]); SUM_PRO = double.Parse(columnas_PRO[5]); } catch { PCOM_PRO = 0; SUM_PRO = 0; }
                            Phrase cellPhrase6 = new Phrase(String.Format("{0:#,##0.##}", PCOM_PRO), iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                            PdfPCell cell_1 = new PdfPCell(cellPhrase6) { HorizontalAlignment = 2, BackgroundColor = new BaseColor(255, 255, 255), BorderColor = new BaseColor(211, 211, 211) };
                            Phrase cellPhrase = new Phrase(String.Format("{0:#,##0.##}", SUM_PRO), iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                            PdfPCell pCell1 = new PdfPCell(cellPhrase) { HorizontalAlignment = 2, BackgroundColor = new BaseColor(255, 255, 255), BorderColor = new BaseColor(211, 211, 211) };

                            // Set on every row, before the five default-styled cells are added, so
                            // they get the light grey border that the two right-aligned number
                            // cells set for themselves.
                            pdfTable_PRO.DefaultCell.BorderColor = new BaseColor(211, 211, 211);

                            pdfTable_PRO.AddCell(p1); pdfTable_PRO.AddCell(p2); pdfTable_PRO.AddCell(p3); pdfTable_PRO.AddCell(p4); pdfTable_PRO.AddCell(p5); pdfTable_PRO.AddCell(cell_1); pdfTable_PRO.AddCell(pCell1);
                            // The shared running total grows by each row's subtotal and is not
                            // reset in this method.
                            Global.Total_Rep_Prod = Global.Total_Rep_Prod + SUM_PRO;
                        }
                    }
                }

                // This paragraph is added to the document before the table, so the total appears
                // above the listing even though it sums the rows below.
                iTextSharp.text.Paragraph proText5 = new iTextSharp.text.Paragraph();
                proText5.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 14, iTextSharp.text.BaseColor.Blue);
                proText5.Add(new Chunk("Valor Total " + Global.SIMB_ + " " + String.Format("{0:#,##0.##}", Global.Total_Rep_Prod))); proText5.Alignment = Element.ALIGN_RIGHT;
                doc_PRO.Add(proText5);

                iTextSharp.text.Paragraph proText = new iTextSharp.text.Paragraph();
                // A 2-point dot serves as a small spacer between the total and the table.
                proText.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 2, iTextSharp.text.BaseColor.Black);
                proText.Add(new Chunk(".")); proText.Alignment = Element.ALIGN_LEFT; doc_PRO.Add(proText);

                doc_PRO.Add(pdfTable_PRO);
                // The document is closed before the viewer is launched, so the file is complete
                // when it opens.
                writer_PRO.Flush();
                doc_PRO.Close();
                archivo_PRO.Close(); // the port leaves the stream open
                // The same rooted path used to create the file is handed to the shared opener,
                // which picks the shell or xdg-open by runtime.
                Global.AbrirDocumento(output_PRO);
                return null;
            }
        }

    }
}
