/*
 * Builds a PDF report of one seller's sales over a date range and opens it. A single method
 * creates the file, writes an optional logo and a header from values in Global, then posts the
 * date range and seller ID to a PHP endpoint. It parses the text reply into table rows and adds
 * each row's amount to Global.TotalRp. It then computes the commission from that total and writes
 * the totals paragraph, a spacer and the table, in that order, so the totals print above the
 * detail rows.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SYRETIX
{
    public class pdf_ReportVEN
    {
        public object Mostrar_ReportVEN_pdf()
        {
            // The leading backslash roots the path at the current drive; the name has
            // day-month-year and hour-minute parts, so two reports made in the same minute
            // overwrite each other because FileMode.Create truncates an existing file.
            string arc_nuevo = @"\DOC_PDF\REPORTES_PDF\VENDEDORES\" + DateTime.Now.ToString("dd-MM-yy") + "_" + DateTime.Now.ToString("HH-mm") + "_REPORTE.pdf";

            // Creamos el documento con el tamaño de página tradicional
            Document doc = new Document(PageSize.A4, 30, 20, 20, 20);
            // Indicamos donde vamos a guardar el documento

            using FileStream archivo = new FileStream(arc_nuevo, FileMode.Create, FileAccess.Write, FileShare.None);
            // The writer must be bound to the document and stream before doc.Open, otherwise
            // nothing that is added later reaches the file.
            PdfWriter writer = PdfWriter.GetInstance(doc, archivo);

            // Configurar compresión: y Habilita la compresión total del PDF.
            writer.CompressionLevel = 9;
            writer.SetFullCompression();

            // Abrimos el archivo
            doc.Open();
            doc.NewPage();

            // If logo.png is missing or unreadable, the exception is swallowed and the report
            // continues without a logo.
            try
            {
                iTextSharp.text.Image imgPDF = iTextSharp.text.Image.GetInstance(System.IO.Path.GetFullPath("logo.png"));

                imgPDF.CompressionLevel = 0; // sin compresion al imprimir

                // Inserta imagen
                doc.Add(imgPDF);
            }
            catch (Exception)
            {
            }

            // Escribimos el encabezamiento en el documento
            PdfContentByte cb = writer.DirectContent;

            float posInicioY = doc.PageSize.Top;

            Paragraph encabezado = new Paragraph();
            encabezado.Font = FontFactory.GetFont("Times", 10, BaseColor.Black);
            // Both Global date strings go through DateTime.Parse with the current culture and are
            // re-printed as day-month-year; a value that cannot be parsed throws before any data
            // is fetched.
            encabezado.Add(new Chunk("REPORTE Ventas, Vendedor: " + Global.Vendedor + ", DOC: " + Global.DOC + ", Comisión " + Global.ComiVen.ToString() + "%."
                + "\nDesde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax))
                + "\nGenerado por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString()));
            encabezado.Alignment = Element.ALIGN_LEFT;
            doc.Add(encabezado);

            // Creamos una tabla que contendrá los datos
            PdfPTable tblVentas = new PdfPTable(9);
            // Configuramos el título de las columnas de la tabla
            Paragraph nu = new Paragraph();
            nu.Font = FontFactory.GetFont("Times", 9, BaseColor.Black);
            nu.Add(new Chunk("COMPROBANTE"));

            Paragraph fe = new Paragraph();
            fe.Font = FontFactory.GetFont("Times", 9, BaseColor.Black);
            fe.Add(new Chunk("FECHA"));

            Paragraph ho = new Paragraph();
            ho.Font = FontFactory.GetFont("Times", 9, BaseColor.Black);
            ho.Add(new Chunk("HORA"));

            Paragraph de = new Paragraph();
            de.Font = FontFactory.GetFont("Times", 9, BaseColor.Black);
            de.Add(new Chunk("DESCRIPCION"));

            Paragraph ca = new Paragraph();
            ca.Font = FontFactory.GetFont("Times", 9, BaseColor.Black);
            ca.Add(new Chunk("CANT"));

            Phrase _precio = new Phrase("PRECIO", FontFactory.GetFont("Times", 9, BaseColor.Black));
            PdfPCell _precioc = new PdfPCell(_precio);
            _precioc.HorizontalAlignment = Element.ALIGN_RIGHT;
            _precioc.BackgroundColor = new BaseColor(224, 255, 255);

            Phrase _monto = new Phrase("MONTO", FontFactory.GetFont("Times", 9, BaseColor.Black));
            PdfPCell _montoc = new PdfPCell(_monto);
            _montoc.HorizontalAlignment = Element.ALIGN_RIGHT;
            _montoc.BackgroundColor = new BaseColor(224, 255, 255);

            Phrase _usuario = new Phrase("USUARIO", FontFactory.GetFont("Times", 9, BaseColor.Black));
            PdfPCell _usuarioc = new PdfPCell(_usuario);
            _usuarioc.HorizontalAlignment = Element.ALIGN_RIGHT;
            _usuarioc.BackgroundColor = new BaseColor(224, 255, 255);

            Phrase _cliente = new Phrase("CLIENTE", FontFactory.GetFont("Times", 9, BaseColor.Black));
            PdfPCell _clientec = new PdfPCell(_cliente);
            _clientec.HorizontalAlignment = Element.ALIGN_RIGHT;
            _clientec.BackgroundColor = new BaseColor(224, 255, 255);

            tblVentas.HorizontalAlignment = Element.ALIGN_LEFT;
            tblVentas.TotalWidth = 545f;
            tblVentas.LockedWidth = true;
            // The nine widths add up to 545, which equals TotalWidth and the A4 page width of 595
            // minus the 30 and 20 side margins, so the locked table fills the text area exactly.
            float[] widths = new float[] { 75f, 50f, 30f, 150f, 30f, 55f, 55f, 50f, 50f };
            tblVentas.SetWidths(widths);
            tblVentas.DefaultCell.BackgroundColor = new BaseColor(224, 255, 255);
            tblVentas.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

            // These five header cells are plain paragraphs, so they take DefaultCell's light cyan
            // background and black border; the last four are explicit cells and carry their own
            // right alignment and colour.
            tblVentas.AddCell(nu); // comprobante Nª
            tblVentas.AddCell(fe); // fecha
            tblVentas.AddCell(ho); // hora        
            tblVentas.AddCell(de); // descrip
            tblVentas.AddCell(ca); // cant

            tblVentas.AddCell(_precioc);
            tblVentas.AddCell(_montoc);
            tblVentas.AddCell(_usuarioc);
            tblVentas.AddCell(_clientec);


            // Switching the default background to white only after the header row makes every
            // later paragraph cell in the data rows white.
            tblVentas.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);

            //leer en consulta a DB
            System.Net.HttpWebRequest request;
            request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://" + Global._host + "/norsaria/vendedores_reportar.php");
            request.Method = "POST";
            // The body is one form field, nu, whose value joins date-from, date-to and seller ID
            // with '▼'. ContentLength counts UTF-8 bytes rather than characters, and each '▼'
            // takes three bytes.
            byte[] requestBytes = System.Text.Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼{2}", Global.fecha_desdex, Global.fecha_hastax, Global.ID_vendedor));
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = requestBytes.Length;
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(requestBytes, 0, requestBytes.Length);
            requestStream.Close();

            // A failed connection or an error status throws here, and the method ends without
            // closing the document.
            System.Net.WebResponse response = request.GetResponse();
            requestStream = response.GetResponseStream();
            StreamReader readStream = new StreamReader(requestStream);
            string res = readStream.ReadToEnd();
            readStream.Close();
            requestStream.Close();
            response.Close();
            string res_mayus = res.ToUpper();
            // A response containing "<br" in any letter case is shown to the user as it is, and
            // the report stops there.
            bool res_contiene = res_mayus.Contains("<BR");
            if (res_contiene == true)
            {
                MessageBox.Show(res);
                // The partly built file stays on disk and is not opened for the user.
                doc.Close();
                return null;
            }
            // An empty reply adds no rows, but the totals are still printed from whatever
            // Global.TotalRp already holds.
            if (res != "")
            {
                // Rows are separated by '↔' and fields by '▲'. Empty pieces, such as the one after
                // a trailing separator, are skipped.
                foreach (string pCabeceraDet in res.Trim().Split('↔'))
                {
                    if (pCabeceraDet == "") continue;

                    // Field order in the reply differs from column order: 0 voucher, 1 date, 2
                    // time, 3 description, 4 unit price, 5 user, 6 quantity, 7 client. A row with
                    // fewer than eight fields, or with a date or number that cannot be parsed,
                    // throws.
                    string[] campos = pCabeceraDet.Trim().Split('▲');
                    Paragraph nume = new Paragraph();
                    nume.Font = FontFactory.GetFont("Times", 9, BaseColor.Black);
                    nume.Add(new Chunk(campos[0])); // comprobante

                    Paragraph fe1 = new Paragraph();
                    fe1.Font = FontFactory.GetFont("Times", 9, BaseColor.Black);
                    fe1.Add(new Chunk(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(campos[1])))); // fecha

                    Paragraph ho1 = new Paragraph();
                    ho1.Font = FontFactory.GetFont("Times", 9, BaseColor.Black);
                    ho1.Add(new Chunk(string.Format("{0:HH:mm}", DateTime.Parse(campos[2])))); // hora                    

                    Paragraph de1 = new Paragraph();
                    de1.Font = FontFactory.GetFont("Times", 9, BaseColor.Black);
                    de1.Add(new Chunk(campos[3])); // descrip

                    // Writing "1" back into campos makes the price format, the row amount and the
                    // running total all use the same default quantity.
                    if (campos[6] == "") campos[6] = "1"; // cant vacía => 1
                    // "0.##" drops trailing zeros and keeps up to two decimals, so 2.50 prints as
                    // 2.5 and 3 prints as 3.
                    Phrase cant = new Phrase(string.Format("{0:0.##}", double.Parse(campos[6])), FontFactory.GetFont("Times", 9, BaseColor.Black)); // cant
                    PdfPCell c_cant = new PdfPCell(cant);
                    c_cant.HorizontalAlignment = Element.ALIGN_RIGHT;
                    c_cant.BackgroundColor = new BaseColor(255, 255, 255);
                    c_cant.BorderColor = new BaseColor(211, 211, 211);

                    Phrase pu = new Phrase(string.Format("{0:#,##0.##}", double.Parse(campos[4])), FontFactory.GetFont("Times", 9, BaseColor.Black)); // pu
                    PdfPCell p_pu = new PdfPCell(pu);
                    p_pu.HorizontalAlignment = Element.ALIGN_RIGHT;
                    p_pu.BackgroundColor = new BaseColor(255, 255, 255);
                    p_pu.BorderColor = new BaseColor(211, 211, 211);

                    // For price "12.5" and quantity "2" the row amount is 25, printed with
                    // "#,##0.##" as 25; 1234.5 would print as 1,234.5, with separators taken from
                    // the current culture.
                    double p_v = double.Parse(campos[4]) * double.Parse(campos[6]);
                    Phrase monto = new Phrase(string.Format("{0:#,##0.##}", p_v), FontFactory.GetFont("Times", 9, BaseColor.Black)); // monto
                    PdfPCell p_monto = new PdfPCell(monto);
                    p_monto.HorizontalAlignment = Element.ALIGN_RIGHT;
                    p_monto.BackgroundColor = new BaseColor(255, 255, 255);
                    p_monto.BorderColor = new BaseColor(211, 211, 211);

                    Phrase usuario = new Phrase(campos[5], FontFactory.GetFont("Times", 9, BaseColor.Black)); // usuario
                    PdfPCell c_usuario = new PdfPCell(usuario);
                    c_usuario.HorizontalAlignment = Element.ALIGN_RIGHT;
                    c_usuario.BackgroundColor = new BaseColor(255, 255, 255);
                    c_usuario.BorderColor = new BaseColor(211, 211, 211);

                    Phrase clien = new Phrase(campos[7], FontFactory.GetFont("Times", 9, BaseColor.Black)); // cliente
                    PdfPCell c_cliente = new PdfPCell(clien);
                    c_cliente.HorizontalAlignment = Element.ALIGN_RIGHT;
                    c_cliente.BackgroundColor = new BaseColor(255, 255, 255);
                    c_cliente.BorderColor = new BaseColor(211, 211, 211);

                    // Setting the default border inside the loop gives the four paragraph cells of
                    // each data row the same light gray border as the explicit cells.
                    tblVentas.DefaultCell.BorderColor = new BaseColor(211, 211, 211);
                    tblVentas.AddCell(nume); // comprobante Nª
                    tblVentas.AddCell(fe1); // fecha
                    tblVentas.AddCell(ho1); // hora            
                    tblVentas.AddCell(de1); // descrip

                    tblVentas.AddCell(c_cant); // cant
                    tblVentas.AddCell(p_pu); // precio uni
                    tblVentas.AddCell(p_monto); // monto
                    tblVentas.AddCell(c_usuario); // usuario
                    tblVentas.AddCell(c_cliente); // cliente                    

                    // The amount is recomputed here and added to the shared Global.TotalRp, which
                    // this method never resets, so the total also includes any value the field
                    // held before the call.
                    Global.TotalRp = Global.TotalRp + (double.Parse(campos[4]) * double.Parse(campos[6]));

                }
            }

            // Commission is the total times the percentage over 100; a total of 1000 with ComiVen
            // 5 gives 50.
            double _ven_comi = (Global.TotalRp * Global.ComiVen) / 100;
            // Escribimos el total en el archivo PDF
            Paragraph to = new Paragraph();
            to.Font = FontFactory.GetFont("Courier-Bold", 14, BaseColor.Blue);
            to.Add(new Chunk("Total de venta " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", Global.TotalRp) + "\nTotal Comisión: " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", _ven_comi)));
            to.Alignment = Element.ALIGN_RIGHT;
            // The totals are added before the table, so they appear above the rows on the page.
            doc.Add(to);

            Paragraph separador = new Paragraph();
            // A 2-point dot acts as a small vertical gap between the totals and the table.
            separador.Font = FontFactory.GetFont("Times", 2, BaseColor.Black);
            separador.Add(new Chunk("."));
            separador.Alignment = Element.ALIGN_LEFT;
            doc.Add(separador);

            doc.Add(tblVentas);

            // The document is closed before the stream and before the file is handed to
            // Global.AbrirDocumento, so the viewer receives a finished PDF.
            writer.Flush();
            doc.Close();
            archivo.Close();
            Global.AbrirDocumento(arc_nuevo); // Abrir el archivo PDF

            // Null is returned on both the success path and the "<br" path, so callers get no
            // result value.
            return null;
        }
    }
}
