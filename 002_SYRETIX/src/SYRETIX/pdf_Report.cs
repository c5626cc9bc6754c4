/*
 * Builds a PDF sales or cash-movement report for a date range, sends a text summary over WhatsApp,
 * then opens the PDF. The report options come from static Global fields, which pick the header
 * text and are posted to a server script that returns the rows. Each returned row becomes one line
 * of a seven-column table, and its amount is added to Global.TotalRp, which then gives the total
 * shown above the table. The WhatsApp summary is built from the same header text plus that total.
 * It is sent before the writer is flushed and the document and file are closed; only after that is
 * the finished file opened.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data.OleDb;
using System.IO;
using System.Drawing;
using System.Net;
using Image = iTextSharp.text.Image;
using System.Data;
using System.Windows.Forms;
using SYRETIX;

namespace SYRETIX
{
    /// <summary>
    /// Holds a single report method and keeps no state of its own; every input and the running
    /// total live in Global.
    /// </summary>
    public class pdf_Report
    {
        /// <summary>
        /// Always returns null, so callers get nothing from the result and rely on its side
        /// effects: the written file, the sent message, the opened document and the updated
        /// Global.TotalRp. Global.TotalRp is only added to here, so the printed total includes
        /// whatever value it held before the call.
        /// </summary>
        public Object Mostrar_Report_pdf()
        {
            Rep_ventas repVentas = new Rep_ventas();
            string strFecha = DateTime.Today.ToString("dd-MM-yy");         //fechaimp

            // A path starting with a backslash is rooted at the current drive, not at the program
            // folder, and FileMode.Create overwrites the previous report on every run.
            string rutaReporte = "\\DOC_PDF\\REPORTE.pdf";

            // The Document arguments are left, right, top and bottom margins in points. A4 is 595
            // points wide, so 595 - 30 - 20 = 545 points are usable, which is the width the table
            // is locked to further down.
            Document document = new Document(PageSize.A4, 30, 20, 20, 20); //(ancho,,dist.borde izq,,dist.borde ariba,dist.borde abajo)
            // FileShare.None makes this constructor throw if another process still holds
            // REPORTE.pdf open in a conflicting way, and then no report is produced.
            FileStream archivo = new FileStream(rutaReporte, FileMode.Create, FileAccess.Write, FileShare.None);
            PdfWriter writer = PdfWriter.GetInstance(document, archivo);
            // Compression only changes the file size, not the content, so these two lines can be
            // removed without changing the layout.
            writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();

            // iText accepts content only after Open, so every document.Add below depends on this
            // call coming first.
            document.Open();
            document.NewPage();

            PdfContentByte cb;
            cb = writer.DirectContent;

            //logo izquierda
            try {
                // GetFullPath resolves "logo.png" against the current working directory. If the
                // image is missing or cannot be read, the exception is swallowed and the report
                // carries on without a logo.
                Image logo = Image.GetInstance(System.IO.Path.GetFullPath("logo.png"));
                logo.CompressionLevel = PdfStream.NO_COMPRESSION;
                document.Add(logo);
            } catch (Exception e) {}

            float y = document.PageSize.Top;

            //HEADER DATOS FACTURA
            Paragraph par2 = new Paragraph();
            // This font applies to every chunk added to par2, so the whole header is printed at
            // size 10.
            par2.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 10, BaseColor.Black);

            // Stays empty if none of the option flags below is true. In that case the header
            // paragraph is empty and the WhatsApp text starts with just the total.
            string WhatsApp_rep = "";

            // The eight flag blocks are separate ifs, not an else-if chain. If more than one flag
            // is true, par2 gets several chunks, and no newline is added between them.
            // WhatsApp_rep keeps only the text of the last true flag in this order.
            if (Global.Op_Contado){
                // A non-empty operator filter adds a "Ventas hechas por" line. Length is read
                // directly, so Global.operadorRp must not be null here.
                if (Global.operadorRp.Length > 0){
                    // DateTime.Parse reads fecha_desdex and fecha_hastax using the current culture
                    // and throws if they cannot be parsed. They are then printed as
                    // day-month-four-digit-year, no matter how they were stored.
                    par2.Add(new Chunk("REPORTE de Ventas Contado, desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                    + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por "+Global.USUARIO_SIST+" - Caja " + Global.NUM_caja + " - Fecha: "+ DateTime.Now));
                    // Asterisks are WhatsApp bold markers, so only the words between them are
                    // shown bold in the message. The PDF text has no markers.
                    WhatsApp_rep = "*REPORTE de Ventas* Contado, desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                } else {
                    par2.Add(new Chunk("REPORTE de Ventas Contado, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ventas* Contado, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                }
            }

            // Same pattern as the cash case; only the report label changes, in both the PDF chunk
            // and the WhatsApp text.
            if (Global.Op_Credito){
                if (Global.operadorRp.Length > 0){
                    par2.Add(new Chunk("REPORTE de Ventas Crédito, desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                    + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por "+Global.USUARIO_SIST+" - Caja " + Global.NUM_caja + " - Fecha: "+ DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ventas* Crédito, desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                } else {
                    par2.Add(new Chunk("REPORTE de Ventas Crédito, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ventas* Crédito, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                }
            }

            // Label for the combined cash and credit sales report; the operator and no-operator
            // branches are built the same way as above.
            if (Global.Op_Ambos){
                if (Global.operadorRp.Length > 0){
                    par2.Add(new Chunk("REPORTE de Ventas Contado y Crédito, desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                    + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por "+Global.USUARIO_SIST+" - Caja " + Global.NUM_caja + " - Fecha: "+ DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ventas* Contado y Crédito, desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                } else {
                    par2.Add(new Chunk("REPORTE de Ventas Contado y Crédito, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ventas* Contado y Crédito, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                }
            }

            // Cash sales that also include income and expense movements.
            if (Global.Op_Incluir_IN_EG){
                if (Global.operadorRp.Length > 0){
                    par2.Add(new Chunk("REPORTE de Ventas Contado, incluidos Ingresos y Egresos, desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                    + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por "+Global.USUARIO_SIST+" - Caja " + Global.NUM_caja + " - Fecha: "+ DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ventas* Contado, incluidos Ingresos y Egresos, desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                } else {
                    par2.Add(new Chunk("REPORTE de Ventas Contado, incluidos Ingresos y Egresos, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ventas* Contado, incluidos Ingresos y Egresos, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                }
            }

            // Unlike the other blocks, the WhatsApp text here differs from the PDF text. With an
            // operator it stops after the "Ventas hechas por" line. Without one it ends after the
            // date range, with no generator, cash register or timestamp line. "DE VENTAS" is also
            // uppercase here.
            if (Global.OP_Ambos_Incl_IN_EG){
                if (Global.operadorRp.Length > 0){
                    par2.Add(new Chunk("REPORTE de Ventas Contado y Crédito, incluidos Ingresos y Egresos, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                    + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por "+Global.USUARIO_SIST+" - Caja " + Global.NUM_caja + " - Fecha: "+ DateTime.Now));
                    WhatsApp_rep = "*REPORTE DE VENTAS* Contado y Crédito, incluidos Ingresos y Egresos, desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Ventas hechas por " + Global.operadorRp;
                } else {
                    par2.Add(new Chunk("REPORTE de Ventas Contado y Crédito, incluidos Ingresos y Egresos, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now));
                    WhatsApp_rep = "*REPORTE DE VENTAS* Contado y Crédito, incluidos Ingresos y Egresos, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax));
                }
            }

            // The three NoVenta blocks label income-only, expense-only and combined movement
            // reports. They still use the "Ventas hechas por" wording when an operator filter is
            // set.
            if (Global.NoVenta_Op_Ingresos){
                if (Global.operadorRp.Length > 0){
                    par2.Add(new Chunk("REPORTE de Ingresos (cobros y otros), desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                    + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por "+Global.USUARIO_SIST+" - Caja " + Global.NUM_caja + " - Fecha: "+ DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ingresos* (cobros y otros), desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                } else {
                    par2.Add(new Chunk("REPORTE de Ingresos (cobros y otros), desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ingresos* (cobros y otros), desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                }
            }

            if (Global.NoVenta_Op_Egresos){
                if (Global.operadorRp.Length > 0){
                    par2.Add(new Chunk("REPORTE de Egresos (pagos y otros), desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                    + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por "+Global.USUARIO_SIST+" - Caja " + Global.NUM_caja + " - Fecha: "+ DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Egresos* (pagos y otros), desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                } else {
                    par2.Add(new Chunk("REPORTE de Egresos (pagos y otros), desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Egresos* (pagos y otros), desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                }
            }

            if (Global.NoVenta_Op_Ing_Egr_Ambos){
                if (Global.operadorRp.Length > 0){
                    par2.Add(new Chunk("REPORTE de Ingresos y Egresos (cobros, pagos y otros), desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                    + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por "+Global.USUARIO_SIST+" - Caja " + Global.NUM_caja + " - Fecha: "+ DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ingresos y Egresos* (cobros, pagos y otros), desde el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}",DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Ventas hechas por " + Global.operadorRp + "\nReporte Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                } else {
                    par2.Add(new Chunk("REPORTE de Ingresos y Egresos (cobros, pagos y otros), desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now));
                    WhatsApp_rep = "*REPORTE de Ingresos y Egresos* (cobros, pagos y otros), desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n"
                        + "Generado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now;
                }
            }

            // Alignment is set just before adding, so it covers every chunk appended by the flag
            // blocks.
            par2.Alignment = Element.ALIGN_LEFT;
            document.Add(par2);

            // Seven columns, in this order: date, time, cash register, voucher, customer, amount
            // and operator. Every data row below adds exactly seven cells so rows stay aligned.
            PdfPTable tabla = new PdfPTable(7);
            Paragraph EncaFech = new Paragraph();
            // The first five header cells are plain Paragraphs. They are later turned into cells
            // using the table's DefaultCell settings as they are when each one is added.
            EncaFech.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            EncaFech.Add(new Chunk("FECHA"));
            Paragraph EncaHora = new Paragraph();
            EncaHora.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            EncaHora.Add(new Chunk("HORA"));
            Paragraph EncaCaja = new Paragraph();
            EncaCaja.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            EncaCaja.Add(new Chunk("CAJA"));
            Paragraph EncaNumero = new Paragraph();
            EncaNumero.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            EncaNumero.Add(new Chunk("COMPROBANTE"));
            Paragraph EncaCliente = new Paragraph();
            EncaCliente.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            EncaCliente.Add(new Chunk("CLIENTE"));

            // MONTO and OPERADOR are built as explicit PdfPCells. That lets them be right-aligned
            // to match the right-aligned amount and operator data cells, and they set their own
            // background color.
            Phrase pp20 = new Phrase("MONTO", FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black));
            PdfPCell EncaMonto = new PdfPCell(pp20);
            EncaMonto.HorizontalAlignment = Element.ALIGN_RIGHT;
            EncaMonto.BackgroundColor = new BaseColor(224, 255, 255);

            Phrase pp21 = new Phrase("OPERADOR", FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black));
            PdfPCell EncaOperador = new PdfPCell(pp21);
            EncaOperador.HorizontalAlignment = Element.ALIGN_RIGHT;
            EncaOperador.BackgroundColor = new BaseColor(224, 255, 255);

            // 0 is left alignment. LockedWidth makes TotalWidth an absolute size in points instead
            // of a percentage of the page.
            tabla.HorizontalAlignment = 0;
            tabla.TotalWidth = 545f;
            tabla.LockedWidth = true;
            // The widths add up to 50+40+30+75+200+50+100 = 545, the same as TotalWidth, so each
            // value is the column's width in points. The customer column gets the most space.
            float[] colsWidth = { 50f, 40f, 30f, 75f, 200f, 50f, 100f };
            tabla.SetWidths(colsWidth);

            // Must be set before the header Paragraphs are added, because each AddCell(Paragraph)
            // copies the DefaultCell look at that moment.
            tabla.DefaultCell.BackgroundColor = new BaseColor(224, 255, 255);
            tabla.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

            tabla.AddCell(EncaFech);
            tabla.AddCell(EncaHora);
            tabla.AddCell(EncaCaja);
            tabla.AddCell(EncaNumero);
            tabla.AddCell(EncaCliente);
            tabla.AddCell(EncaMonto);
            tabla.AddCell(EncaOperador);

            // Switched to white only after all seven header cells are added. Moving this above the
            // AddCell calls would turn the header white too.
            tabla.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);

            //CARGO ITEMS
            //Connection
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/reporte_venta.php");
            // The report options are POSTed to reporte_venta.php on Global._host over plain HTTP.
            req.Method = "POST";
            // The body is "nu=" followed by eleven values joined by '▼': the two dates, the eight
            // option flags and the operator filter. Booleans turn into "True" or "False" text.
            byte[] datosReq = System.Text.Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼{2}▼{3}▼{4}▼{5}▼{6}▼{7}▼{8}▼{9}▼{10}",
                Global.fecha_desdex,Global.fecha_hastax,Global.Op_Contado,Global.Op_Credito,Global.Op_Ambos,
                Global.Op_Incluir_IN_EG,Global.OP_Ambos_Incl_IN_EG,Global.NoVenta_Op_Ingresos,Global.NoVenta_Op_Egresos,
                Global.NoVenta_Op_Ing_Egr_Ambos,Global.operadorRp));
            req.ContentType = "application/x-www-form-urlencoded";
            // ContentLength is the UTF-8 byte count, not the character count. Each '▼' takes 3
            // bytes in UTF-8, so a body of N characters is 20 bytes longer than N.
            req.ContentLength = datosReq.Length;

            // The request body has to be written and its stream closed before GetResponse sends
            // the request.
            Stream streamReq = req.GetRequestStream();
            streamReq.Write(datosReq, 0, datosReq.Length);
            streamReq.Close();

            // GetResponse throws a WebException on a connection failure or an error status.
            // Nothing here catches it, so the method stops with the PDF file still open.
            HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
            streamReq = resp.GetResponseStream();
            StreamReader sr = new StreamReader(streamReq);
            // The whole reply is read into memory at once. The reader, the stream and the response
            // are closed before parsing, so no connection stays open.
            string datos = sr.ReadToEnd();
            sr.Close();
            streamReq.Close();
            resp.Close();
            // The text is upper-cased only for this check, so "<br" and "<BR" are both found. The
            // original text, datos, is what gets shown and parsed.
            string MENSAJE = datos.ToUpper();
            bool contieneBR = MENSAJE.Contains("<BR");
            // A reply containing an HTML break tag is shown to the user in a message box, but
            // parsing still goes on with that same text.
            if (contieneBR == true){
                MessageBox.Show(datos);
            }

            // Rows are separated by '↔' and fields by '▲'. A trailing '↔' gives a final empty
            // element, which the check below skips.
            if (datos != ""){
                foreach (string row in datos.Trim().Split('↔')){
                    if (row != ""){
                        // Each row needs at least seven fields. With fewer, the index reads below
                        // throw IndexOutOfRangeException, and no later rows are added.
                        string[] arrayDatos = row.Trim().Split('▲');
                        Paragraph f_tabla1 = new Paragraph();
                        f_tabla1.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 8, BaseColor.Black);
                        // The row date is parsed with the current culture and reprinted as
                        // day-month-four-digit-year. A value that cannot be parsed throws here.
                        f_tabla1.Add(new Chunk(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(arrayDatos[0]))));

                        Paragraph h_tabla1 = new Paragraph();
                        h_tabla1.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 8, BaseColor.Black);
                        h_tabla1.Add(new Chunk(arrayDatos[1]));

                        Paragraph cj_tabla1 = new Paragraph();
                        cj_tabla1.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 8, BaseColor.Black);
                        cj_tabla1.Add(new Chunk(arrayDatos[2]));

                        Paragraph num_tabla1 = new Paragraph();
                        num_tabla1.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 8, BaseColor.Black);
                        num_tabla1.Add(new Chunk(arrayDatos[3]));

                        Paragraph cl_tabla1 = new Paragraph();
                        cl_tabla1.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 8, BaseColor.Black);
                        cl_tabla1.Add(new Chunk(arrayDatos[4]));

                        // "#,##0.##" adds group separators and drops trailing zeros. With a period
                        // as the decimal mark, 1234.567 prints as "1,234.57" and 1000 prints as
                        // "1,000". double.Parse uses the current culture, so the server's decimal
                        // mark must match it.
                        Phrase pp41 = new Phrase(string.Format("{0:#,##0.##}", double.Parse(arrayDatos[5])),  FontFactory.GetFont(FontFactory.DefaultEncoding, 8, BaseColor.Black));
                        PdfPCell mont_tabla1 = new PdfPCell(pp41);
                        mont_tabla1.HorizontalAlignment = Element.ALIGN_RIGHT;
                        mont_tabla1.BackgroundColor = new BaseColor(255, 255, 255);
                        // The light gray border matches the one set on DefaultCell below, so the
                        // explicit cells and the Paragraph cells in a row look the same.
                        mont_tabla1.BorderColor = new BaseColor(211, 211, 211);

                        Phrase pp42 = new Phrase(arrayDatos[6],FontFactory.GetFont(FontFactory.DefaultEncoding, 8, BaseColor.Black));
                        PdfPCell oper_tabla1 = new PdfPCell(pp42);
                        oper_tabla1.HorizontalAlignment = Element.ALIGN_RIGHT;
                        oper_tabla1.BackgroundColor = new BaseColor(255, 255, 255);
                        oper_tabla1.BorderColor = new BaseColor(211, 211, 211);

                        // Sets the gray border for the Paragraph cells of data rows, overriding
                        // the black border used for the header. It runs once per row but always
                        // sets the same value.
                        tabla.DefaultCell.BorderColor = new BaseColor(211, 211, 211);
                        tabla.AddCell(f_tabla1);
                        tabla.AddCell(h_tabla1);
                        tabla.AddCell(cj_tabla1);
                        tabla.AddCell(num_tabla1);
                        tabla.AddCell(cl_tabla1);
                        tabla.AddCell(mont_tabla1);
                        tabla.AddCell(oper_tabla1);

                        // Parsed again from the same field shown in the MONTO column, so the
                        // printed total always equals the sum of the visible amounts plus whatever
                        // TotalRp held before the call.
                        Global.TotalRp += double.Parse(arrayDatos[5]);
                    }
                }
            }

            //total
            Paragraph total = new Paragraph();
            total.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 14, BaseColor.Blue);
            // Global.SIMB_ is printed before the amount, using the same "#,##0.##" format as the
            // rows.
            total.Add(new Chunk("Total " + Global.SIMB_ + " "+ string.Format("{0:#,##0.##}", Global.TotalRp)));
            total.Alignment = Element.ALIGN_RIGHT;
            document.Add(total);

            Paragraph enter = new Paragraph();
            // A 2-point paragraph holding only "." works as a very small spacer between the total
            // line and the table.
            enter.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 2, BaseColor.Black);
            enter.Add(new Chunk("."));
            enter.Alignment = Element.ALIGN_LEFT;
            document.Add(enter);

            // The table is added after the total, so on the page the total appears above the rows
            // it sums.
            document.Add(tabla);

            //PARA ENVIARLO POR WHATSAPP

            Principal prin = new Principal();
            // Wrapped in asterisks so WhatsApp shows the total in bold. The message below joins
            // the header text, this total, the company name in bold italics, the cash register and
            // user, and the company phone.
            string WhatsApp_Total = "*Total " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", Global.TotalRp) + "*.-";

            //PONER ESTO ANTES DEL FLUSH
            prin.EnviarWhatsApp(Global.ID_WhatsApp,WhatsApp_rep + "\n" + WhatsApp_Total + "\n\n*_"+Global.Nom_EMPRESA+"_*\nCaja "+Global.NUM_caja+": "+Global.USUARIO_SIST+"\n"+Global.Tel_EMPRESA,Global.Tel_WhatsApp);
            prin.Espera(1);

            // Close writes the rest of the PDF, so the file is incomplete until this point. The
            // file stream is closed after the document, never before.
            writer.Flush();
            document.Close();
            archivo.Close();
            // Runs only after everything is closed, so the viewer opens the complete file at the
            // same rooted path it was written to.
            Global.AbrirDocumento(rutaReporte);
            return null;
        }
    }
}
