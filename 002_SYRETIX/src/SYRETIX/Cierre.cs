/*
 * Cash-register closing dialog. The operator types the counted amount for up to four currencies,
 * and pressing Procesar builds an A4 PDF report from server data and those amounts, then opens the
 * file and closes the form. button1_Click is also reached by Enter or by clicking the prompt
 * label; it checks that all four fields are filled and calls reportarCajaChica. reportarCajaChica
 * posts the operator name to several PHP endpoints on Global._host, adds movement, petty-cash,
 * sales, totals, declaration and signature tables in that order, and finishes the file only when
 * the last request succeeds. reportarCierre builds a shorter report with only the declaration and
 * signature tables in the same way. Server replies are plain text with records split on '↔' and
 * fields on '▲'; any reply containing "<br", in any case, is shown as an error and the report goes
 * no further. Layout handlers keep the form sized to its white back label and vertically placed on
 * each activation and resize.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace SYRETIX
{
    public partial class Cierre : Form
    {

        private iTextSharp.text.BaseColor FondoDiv;
        /// <summary>
        /// FondoDiv and BordeDiv are set in both report methods before any cell reads them.
        /// BordeDiv (grey 125,125,125) is the border colour of every data cell, and as a field it
        /// starts out null, so it must be assigned before the first data cell of a table is built.
        /// </summary>
        private iTextSharp.text.BaseColor BordeDiv;
        private iTextSharp.text.BaseColor FondoDet;
        private iTextSharp.text.BaseColor BordeDet;
        private iTextSharp.text.BaseColor FondoCab;
        private iTextSharp.text.BaseColor BordeCab;

        public Cierre()
        {
            // InitializeComponent has to run before the Shown handler is attached, because the
            // lambda uses controls created there. It also wires Load, Activated and Resize, so
            // those handlers can fire from this point on.
            InitializeComponent();
            // Under Mono the white back label Label6 is drawn over the amounts once Cierre_Resize
            // has moved it, so they are raised again when the form shows.
            Shown += (s, e) =>
            {
                // Each control is sent to the back and then brought to the front, in array order.
                // When the loop ends they all sit above Label6 in that order, with button1
                // topmost.
                foreach (Control c in new Control[] { Mon_declarado, Mon2_declarado, Mon3_declarado, Mon4_declarado, Mon_decl_Lb, Mon_decl_Lb2, Mon_decl_Lb3, Mon_decl_Lb4, button1 })
                {
                    c.SendToBack();
                    c.BringToFront();
                }
            };
        }

        private void Cierre_Load(object sender, EventArgs e)
        {
            // The labels to the left of the input boxes show the currency symbols from Global. The
            // first comes from SIMB_ and the rest from simboloMoneda2 to 4, the same order the
            // report columns use.
            Mon_decl_Lb.Text = Global.SIMB_;
            Mon_decl_Lb2.Text = Global.simboloMoneda2;
            Mon_decl_Lb3.Text = Global.simboloMoneda3;
            Mon_decl_Lb4.Text = Global.simboloMoneda4; 
            // Global.version is parsed with the current culture, and text that cannot be parsed
            // throws during Load. Below 2.0 only the first currency is used: the other three boxes
            // get "0", which passes Mon_declarado_TextChanged and lets button1_Click reach the
            // report without the operator typing them. Their report columns then show a declared
            // 0.
            if (double.Parse(Global.version) < 2.0)
            {
                Mon2_declarado.Text = "0";
                Mon3_declarado.Text = "0";
                Mon4_declarado.Text = "0";
            }
        }

        private void Cierre_Activated(object sender, EventArgs e)
        {
            // Activated fires each time the form regains focus, including after a MessageBox from
            // a report closes. Setting Width to a value different from the laid-out width raises
            // Resize, so Cierre_Resize recomputes the real size from Label6 (379 wide) and places
            // the form again.
            Width = 20;
        }

        private void reportarCierre()
        {
            // The file goes under \DOC_PDF\CIERRES_PDF at the root of the current drive, named
            // operator_day-month-year_hour-minute_CIERRE.pdf; hyphens replace the slash and colon
            // that Windows file names cannot hold. Two closings by the same operator in the same
            // minute get the same name, and FileMode.Create overwrites the first. If the folder is
            // missing, the FileStream constructor throws.
            string ARCHIVO_PDF = "\\DOC_PDF\\CIERRES_PDF\\" + Global.USUARIO_SIST + "_" + DateTime.Now.ToString("dd-MM-yy") + "_" + DateTime.Now.ToString("HH-mm") + "_CIERRE.pdf";

            // A4 page with margins of 30 points on the left and 20 on the right, top and bottom.
            // The usable width is 595 − 30 − 20 = 545 points, which is the TotalWidth every locked
            // table uses.
            var Doc_PDF = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 30, 20, 20, 20);
            using var archivo = new FileStream(ARCHIVO_PDF, FileMode.Create, FileAccess.Write, FileShare.None);
            // GetInstance ties the writer to the document and the stream. Open must come before
            // anything is added, and the file is only a complete PDF after Doc_PDF.Close at the
            // end.
            var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(Doc_PDF, archivo);
            // CompressionLevel 0 leaves the content streams uncompressed, while SetFullCompression
            // switches on compressed object and cross-reference streams for the file structure.
            writer.CompressionLevel = 0;
            writer.SetFullCompression();
            Doc_PDF.Open();
            Doc_PDF.NewPage();

            //----Objetos
            try
            {
                // leer imagen desde archivo
                var imgLogo = iTextSharp.text.Image.GetInstance(System.IO.Path.GetFullPath("logo.png"));
                // comprimir el PDF
                imgLogo.CompressionLevel = 0;
                // logo.png is looked up in the process's current directory. If it is missing or
                // unreadable, the exception is swallowed and the report is made without a logo.
                Doc_PDF.Add(imgLogo);
            }
            catch (Exception)
            {
            }

            // extraer y asignar el contenido del 'Direto PDF' : 'aca está el titulo'
            iTextSharp.text.pdf.PdfContentByte PDF_CB = writer.DirectContent;
            float PDF_altura = Doc_PDF.PageSize.Top;

            // ...........................................................................
            iTextSharp.text.Paragraph Titulo = new iTextSharp.text.Paragraph();
            // 12-point black title; Alignment 2 is right alignment in iText's element constants.
            Titulo.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 12, iTextSharp.text.BaseColor.Black);
            // The four leading newlines leave space between the logo and the title text, which
            // names the operator, the register number and the current date and time.
            Titulo.Add(new iTextSharp.text.Chunk("\n\n\n\nREPORTE DE CIERRE DE VENTAS" + "\nOPERADOR " + Global.USUARIO_SIST + ", Caja " + Global.NUM_caja + ", Fecha: " + DateTime.Now.ToString("dd/MM/yyyy") + ", Hora: " + DateTime.Now.ToString("HH:mm")));
            Titulo.Alignment = 2;
            Doc_PDF.Add(Titulo);
            // ...........................................................................

            // ...........................................................................
            iTextSharp.text.BaseColor DP_Color_Base_1 = new iTextSharp.text.BaseColor(100, 200, 200);
            iTextSharp.text.BaseColor DP_Color_Base_2 = new iTextSharp.text.BaseColor(200, 200, 200);

            // DIVISOR                            
            // ---------------------------------------------------------------------------
            iTextSharp.text.pdf.PdfPTable DP_table_t = new iTextSharp.text.pdf.PdfPTable(1);
            // One-column spacer: a single borderless cell holding 2-point white text renders as a
            // thin blank band across the full width. Two of these in a row open the gap before the
            // declaration table.
            DP_table_t.WidthPercentage = 100;
            iTextSharp.text.pdf.PdfPCell DP_c_detalle_1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("aaaaa", iTextSharp.text.FontFactory.GetFont("Helvetica", 2, iTextSharp.text.BaseColor.White)));
            DP_c_detalle_1.Border = 0;            
            DP_table_t.AddCell(DP_c_detalle_1);
            Doc_PDF.Add(DP_table_t);
            // ---------------------------------------------------------------------------

            // DIVISOR                            
            // ---------------------------------------------------------------------------
            iTextSharp.text.pdf.PdfPTable DP_table_tt = new iTextSharp.text.pdf.PdfPTable(1);
            DP_table_tt.WidthPercentage = 100;
            iTextSharp.text.pdf.PdfPCell DP_c_detalle_2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("aaaaa", iTextSharp.text.FontFactory.GetFont("Helvetica", 2, iTextSharp.text.BaseColor.White)));
            DP_c_detalle_2.Border = 0;
            DP_table_tt.AddCell(DP_c_detalle_2); Doc_PDF.Add(DP_table_tt);
            // ---------------------------------------------------------------------------
 
             iTextSharp.text.pdf.PdfPTable DP_table_cl2 = new iTextSharp.text.pdf.PdfPTable(4);
             // Header row of the four-column declaration table: one centred (HorizontalAlignment
             // 1) teal cell per currency, labelled with Global.denominacion1 to 4. Each record
             // from cierre.php later adds one row of four cells under these, in the same currency
             // order.
             iTextSharp.text.Phrase DP_de = new iTextSharp.text.Phrase(Global.denominacion1, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
             iTextSharp.text.pdf.PdfPCell DP_c_DE = new iTextSharp.text.pdf.PdfPCell(DP_de);
             DP_c_DE.HorizontalAlignment = 1;
             DP_c_DE.BackgroundColor = DP_Color_Base_1;

             iTextSharp.text.Phrase DP_de2 = new iTextSharp.text.Phrase(Global.denominacion2, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
             iTextSharp.text.pdf.PdfPCell DP_c_DE2 = new iTextSharp.text.pdf.PdfPCell(DP_de2);
             DP_c_DE2.HorizontalAlignment = 1;
             DP_c_DE2.BackgroundColor = DP_Color_Base_1;

             iTextSharp.text.Phrase DP_de3 = new iTextSharp.text.Phrase(Global.denominacion3, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
             iTextSharp.text.pdf.PdfPCell DP_c_DE3 = new iTextSharp.text.pdf.PdfPCell(DP_de3);
             DP_c_DE3.HorizontalAlignment = 1;
             DP_c_DE3.BackgroundColor = DP_Color_Base_1;

             iTextSharp.text.Phrase DP_de4 = new iTextSharp.text.Phrase(Global.denominacion4, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
             iTextSharp.text.pdf.PdfPCell DP_c_DE4 = new iTextSharp.text.pdf.PdfPCell(DP_de4);
             DP_c_DE4.HorizontalAlignment = 1;
             DP_c_DE4.BackgroundColor = DP_Color_Base_1;
      
             // HorizontalAlignment 0 puts the table at the left margin. With LockedWidth,
             // TotalWidth 545 is taken as an absolute width in points instead of a percentage, and
             // the four columns share it equally at about 136 points each.
             DP_table_cl2.HorizontalAlignment = 0;
             DP_table_cl2.TotalWidth = 545;
             DP_table_cl2.LockedWidth = true;
             DP_table_cl2.AddCell(DP_c_DE);
             DP_table_cl2.AddCell(DP_c_DE2);
             DP_table_cl2.AddCell(DP_c_DE3);
             DP_table_cl2.AddCell(DP_c_DE4);
            //---------------------------------------------------------------------------------

            // Componentes extraidos ...
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/cierre.php");
            // POST to cierre.php with the form body nu=<operator>. The body is UTF-8, and
            // ContentLength must equal its byte count, so the length comes from postBytes rather
            // than from the string; an accented name takes more bytes than characters.
            request.Method = "POST";
            byte[] postBytes = Encoding.UTF8.GetBytes(string.Format("nu={0}",Global.USUARIO_SIST));
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = postBytes.Length;
            // The request stream must be written and closed before GetResponse, which sends the
            // request and blocks the UI thread until the reply arrives. Network failures surface
            // from here as WebException and are not caught in this method.
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(postBytes, 0, postBytes.Length);
            requestStream.Close();
            WebResponse response = request.GetResponse();
            requestStream = response.GetResponseStream();
            StreamReader sr = new StreamReader(requestStream);            
            // The whole reply is read as one string. Closing the reader, the stream and the
            // response in turn frees the connection before the next request.
            string DATA = sr.ReadToEnd();            
            sr.Close();
            requestStream.Close();
            response.Close();
            // A reply containing "<br" in any case is taken as an error page, not data. It is
            // shown to the operator and nothing more is added, so the PDF stays unfinished and the
            // form stays open.
            string DATA_VERIFICA = DATA.ToUpper();
            bool DV = DATA_VERIFICA.Contains("<BR");
            if (DV == true)
            {
                MessageBox.Show(DATA);
            }
            else
            {
                // An empty or whitespace-only reply skips the loop, so only the header row is
                // printed.
                if (DATA.Trim() != "")
                {
                    // Each record between '↔' separators becomes one row. Its fields, split on
                    // '▲', are in this order: currency-1 sales, currency-1 petty cash, then the
                    // totals for currencies 2, 3 and 4. With several records, each adds its own
                    // row, computed against the same declared amounts.
                    foreach (string pair in DATA.Split('↔')) // Separador de Campos Tabla Cierre_M
                    {
                        string[] v = pair.Split('▲');
                        // BordeDiv is set on every pass, before the cells below use it as their
                        // border colour.
                        FondoDiv = new iTextSharp.text.BaseColor(180, 180, 180);
                        BordeDiv = new iTextSharp.text.BaseColor(125, 125, 125);
                        double VENTAS_MONEDA1;
                        // Each field falls back to 0 when it is missing (IndexOutOfRangeException)
                        // or is not a number (FormatException). For example, the record
                        // "1500▲200▲30▲0" has no v[4], so TOTAL_MONEDA4 is 0.
                        try
                        {
                            VENTAS_MONEDA1 = Double.Parse(v[0]);
                        }
                        catch
                        {
                            VENTAS_MONEDA1 = 0;
                        }
                        double CAJA_CHICA_MONEDA1;
                        try
                        {
                            CAJA_CHICA_MONEDA1 = Double.Parse(v[1]);
                        }
                        catch
                        {
                            CAJA_CHICA_MONEDA1 = 0;
                        }

                        double TOTAL_MONEDA2;
                        try
                        {
                            TOTAL_MONEDA2 = Double.Parse(v[2]);
                        }
                        catch
                        {
                            TOTAL_MONEDA2 = 0;
                        }

                        double TOTAL_MONEDA3;
                        try
                        {
                            TOTAL_MONEDA3 = Double.Parse(v[3]);
                        }
                        catch
                        {
                            TOTAL_MONEDA3 = 0;
                        }

                        double TOTAL_MONEDA4;
                        try
                        {
                            TOTAL_MONEDA4 = Double.Parse(v[4]);
                        }
                        catch
                        {
                            TOTAL_MONEDA4 = 0;
                        }

                        // The system amount for currency 1 adds sales and petty cash; the other
                        // currencies use the server total directly. The difference is declared
                        // minus system, so a shortfall is negative: with 1500 in sales, 200 in
                        // petty cash and 1650 declared, MONTO_SISTEMA is 1700 and DIFERENCIA_CAJA
                        // is −50.
                        double MONTO_SISTEMA = VENTAS_MONEDA1 + CAJA_CHICA_MONEDA1;
                        // Unlike the server fields, the declared amounts have no fallback: an
                        // empty or non-numeric box throws out of the method here.
                        double MONTO_DECLARADO = Double.Parse(Mon_declarado.Text);
                        double DIFERENCIA_CAJA = MONTO_DECLARADO - MONTO_SISTEMA;

                        double MONTO_SISTEMA2 = TOTAL_MONEDA2;
                        double MONTO_DECLARADO2 = Double.Parse(Mon2_declarado.Text);
                        double DIFERENCIA_CAJA2 = MONTO_DECLARADO2 - MONTO_SISTEMA2;

                        double MONTO_SISTEMA3 = TOTAL_MONEDA3;
                        double MONTO_DECLARADO3 = Double.Parse(Mon3_declarado.Text);
                        double DIFERENCIA_CAJA3 = MONTO_DECLARADO3 - MONTO_SISTEMA3;

                        double MONTO_SISTEMA4 = TOTAL_MONEDA4;
                        double MONTO_DECLARADO4 = Double.Parse(Mon4_declarado.Text);
                        double DIFERENCIA_CAJA4 = MONTO_DECLARADO4 - MONTO_SISTEMA4;

                        iTextSharp.text.pdf.PdfPCell PDF_c_total_ven = new iTextSharp.text.pdf.PdfPCell();
                        // "#,##0.##" groups thousands and keeps at most two decimals, dropping
                        // trailing zeros, using the current culture's separators. In a culture
                        // with comma groups and dot decimals, 1234.5 prints as 1,234.5 and −50 as
                        // -50.
                        PDF_c_total_ven.Phrase = new iTextSharp.text.Phrase("Según sistema: " + MONTO_SISTEMA.ToString("#,##0.##")
                                                                    + "\nDeclarado: " + MONTO_DECLARADO.ToString("#,##0.##")
                                                                    + "\nDiferencia: " + DIFERENCIA_CAJA.ToString("#,##0.##"), iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        // Left-aligned white cell with the grey border; the same layout repeats
                        // for the four currencies so each cell lines up under its header.
                        PDF_c_total_ven.HorizontalAlignment = 0;
                        PDF_c_total_ven.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                        PDF_c_total_ven.BorderColor = BordeDiv;

                        iTextSharp.text.pdf.PdfPCell PDF_c_total_ven2 = new iTextSharp.text.pdf.PdfPCell();
                        PDF_c_total_ven2.Phrase = new iTextSharp.text.Phrase("Según sistema: " + MONTO_SISTEMA2.ToString("#,##0.##")
                                                                    + "\nDeclarado: " + MONTO_DECLARADO2.ToString("#,##0.##")
                                                                    + "\nDiferencia: " + DIFERENCIA_CAJA2.ToString("#,##0.##"), iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        PDF_c_total_ven2.HorizontalAlignment = 0;
                        PDF_c_total_ven2.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                        PDF_c_total_ven2.BorderColor = BordeDiv;

                        iTextSharp.text.pdf.PdfPCell PDF_c_total_ven3 = new iTextSharp.text.pdf.PdfPCell();
                        PDF_c_total_ven3.Phrase = new iTextSharp.text.Phrase("Según sistema: " + MONTO_SISTEMA3.ToString("#,##0.##")
                                                                    + "\nDeclarado: " + MONTO_DECLARADO3.ToString("#,##0.##")
                                                                    + "\nDiferencia: " + DIFERENCIA_CAJA3.ToString("#,##0.##"), iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        PDF_c_total_ven3.HorizontalAlignment = 0;
                        PDF_c_total_ven3.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                        PDF_c_total_ven3.BorderColor = BordeDiv;

                        iTextSharp.text.pdf.PdfPCell PDF_c_total_ven4 = new iTextSharp.text.pdf.PdfPCell();
                        PDF_c_total_ven4.Phrase = new iTextSharp.text.Phrase("Según sistema: " + MONTO_SISTEMA4.ToString("#,##0.##")
                                                                    + "\nDeclarado: " + MONTO_DECLARADO4.ToString("#,##0.##")
                                                                    + "\nDiferencia: " + DIFERENCIA_CAJA4.ToString("#,##0.##"), iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        PDF_c_total_ven4.HorizontalAlignment = 0;
                        PDF_c_total_ven4.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                        PDF_c_total_ven4.BorderColor = BordeDiv;

                        // Cells are appended in currency order; in a four-column table these four
                        // complete exactly one row.
                        DP_table_cl2.AddCell(PDF_c_total_ven);
                        DP_table_cl2.AddCell(PDF_c_total_ven2);
                        DP_table_cl2.AddCell(PDF_c_total_ven3);
                        DP_table_cl2.AddCell(PDF_c_total_ven4);
                    }
                }
                // The table is added even when the reply was empty, and then shows only its header
                // row.
                Doc_PDF.Add(DP_table_cl2);

                // firmas
                iTextSharp.text.pdf.PdfPTable DP_table_firma = new iTextSharp.text.pdf.PdfPTable(3);
                // Three equal columns of signature space. The cashier cell has three blank lines,
                // the dots and one label line; the supervisor and administrator cells have two
                // blank lines, the dots and two label lines. All three are five lines tall, so the
                // row stays even.
                DP_table_firma.WidthPercentage = 100;
                iTextSharp.text.pdf.PdfPCell DP_firmac = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\n\n" +
                                                         "...............................\n" +
                                                         "Firma del Cajero/a",
                                                         iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                DP_table_firma.AddCell(DP_firmac);
                iTextSharp.text.pdf.PdfPCell DP_firmac2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\n" +
                                                         "......................\n" +
                                                         "Firma y Sello\n" +
                                                         "Supervisor/a",
                                                         iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                DP_table_firma.AddCell(DP_firmac2);
                iTextSharp.text.pdf.PdfPCell DP_firmac3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\n" +
                                                         "......................\n" +
                                                         "Firma y Sello\n" +
                                                         "Administrador/a",
                                                         iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                DP_table_firma.AddCell(DP_firmac3);
                Doc_PDF.Add(DP_table_firma);
                //-------------------------------------------------------------------------

                request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/ventas_estado.php");

                // Once the PDF content is built, a second POST with the same body goes to
                // ventas_estado.php. The report is finished only when this call returns no error
                // page.
                request.Method = "POST";
                postBytes = Encoding.UTF8.GetBytes(string.Format("nu={0}", Global.USUARIO_SIST));

                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = postBytes.Length;

                requestStream = request.GetRequestStream();
                requestStream.Write(postBytes, 0, postBytes.Length);
                requestStream.Close();

                response = request.GetResponse();
                requestStream = response.GetResponseStream();
                sr = new StreamReader(requestStream);
                string DatosVentasEstado = sr.ReadToEnd();
                sr.Close();
                requestStream.Close();
                response.Close();

                string[] FilasVentasEstado = DatosVentasEstado.Split('▲');

                // The normal cursor is restored before any message box can appear below.
                Cursor = Cursors.Default;

                string DP_VErr = DatosVentasEstado.ToUpper();
                bool DP_VE = DP_VErr.Contains("<BR");
                // On an error page the reply is shown and the inputs stay enabled, so the operator
                // can try again. The unfinished document is dropped, and the using declaration
                // closes the file as the method ends.
                if (DP_VE == true)
                {
                    MessageBox.Show(DatosVentasEstado);
                }
                else
                {
                    // On success every input box and the Procesar button are disabled before the
                    // file is finished, so this form cannot start a second report while it closes.
                    Mon_declarado.Enabled = false;
                    Mon2_declarado.Enabled = false;
                    Mon3_declarado.Enabled = false;
                    Mon4_declarado.Enabled = false;
                    Mon_computo.Enabled = false;
                    Mon_resul.Enabled = false;
                    button1.Enabled = false;

                    // Order matters here. Doc_PDF.Close writes the rest of the PDF, and
                    // archivo.Close then releases the FileShare.None lock, so
                    // Global.AbrirDocumento receives a complete file it can open. The using
                    // declaration's later Dispose on the already closed stream does nothing more.
                    writer.Flush();
                    Doc_PDF.Close();
                    archivo.Close();
                    Global.AbrirDocumento(ARCHIVO_PDF);
                    Close();
                }
            }
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            // The fields are checked in screen order, and focus goes to the first empty one. Only
            // emptiness is checked here: text that is not a number was already cleared as it was
            // typed (Mon_declarado_TextChanged). Pressing Enter also lands here, because button1 is the form's
            // AcceptButton.
            if (Mon_declarado.Text == "")
            {
                Mon_declarado.Select();
            }
            else if (Mon2_declarado.Text == "")
            {
                Mon2_declarado.Select();
            }
            else if (Mon3_declarado.Text == "")
            {
                Mon3_declarado.Select();
            }
            else if (Mon4_declarado.Text == "")
            {
                Mon4_declarado.Select();
            }
            else
            {
                // The first currency's declared text is stored in shared Global state before the
                // report starts, so it is kept even if the report later stops on a server error.
                Global.mon_declarado = Mon_declarado.Text;
                reportarCajaChica();
            }
        }

        /// <summary>
        /// Builds the full closing report from four POSTs in a fixed order: cajachicarep.php for
        /// the movements table, cajachica_in_eg_rep.php for petty-cash entries and shift sales,
        /// cierre.php for the totals and the declaration, and ventas_estado.php as the final check.
        /// Each table is added as soon as it is complete, so a later failure leaves the earlier
        /// sections in an unfinished file. An error page from the first request returns at once;
        /// from a later request it skips every remaining section. Only a clean last reply closes
        /// the document, opens it and closes the form.
        /// </summary>
        private void reportarCajaChica()
        {
            // Same folder and naming as the closing report, but ending in _CAJA_CHICA.pdf, so both
            // kinds of report from the same minute get different files.
            string ARCHIVO_PDF =
                "\\DOC_PDF\\CIERRES_PDF\\" + Global.USUARIO_SIST + "_" + DateTime.Now.ToString("dd-MM-yy") + "_" + DateTime.Now.ToString("HH-mm") + "_CAJA_CHICA.pdf";
            // Same A4 page and 545-point usable width as reportarCierre; every table here is
            // locked to that width.
            var Doc_PDF = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 30, 20, 20, 20);
            // FileShare.None keeps the file locked until Doc_PDF.Close, so no other program can
            // open it while the report is built. When the report stops early (a server error),
            // using releases it as the method ends, so Procesar can be pressed again.
            using var archivo = new FileStream(ARCHIVO_PDF, FileMode.Create, FileAccess.Write, FileShare.None);
            var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(Doc_PDF, archivo);
            writer.CompressionLevel = 0;
            writer.SetFullCompression();
            
            // Open must come before the first Add. NewPage on a fresh, empty document adds no
            // blank page.
            Doc_PDF.Open();
            Doc_PDF.NewPage();

            //----Objetos
            try
            {
                // leer imagen desde archivo
                var imgLogo = iTextSharp.text.Image.GetInstance(System.IO.Path.GetFullPath("logo.png"));
                // comprimir el PDF
                imgLogo.CompressionLevel = 0;
                // As in reportarCierre, a missing or unreadable logo.png in the current directory
                // is ignored.
                Doc_PDF.Add(imgLogo);
            }
            catch (Exception)
            {
            }

            // extraer y asignar el contenido del 'Direto PDF' : 'aca está el titulo'
            iTextSharp.text.pdf.PdfContentByte PDF_CB = writer.DirectContent;
            float PDF_altura = Doc_PDF.PageSize.Top;

            // ...........................................................................
            iTextSharp.text.Paragraph Titulo = new iTextSharp.text.Paragraph();
            Titulo.Font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 12, iTextSharp.text.BaseColor.Black);
            // One leading newline instead of four, so this title sits closer to the logo than the
            // closing report's title. Alignment 2 below makes it right-aligned.
            Titulo.Add(new iTextSharp.text.Chunk("\nREPORTE DE CAJA CHICA" + "\nOPERADOR " + Global.USUARIO_SIST + ", Caja " + Global.NUM_caja + ", Fecha: " + DateTime.Now.ToString("dd/MM/yyyy") + ", Hora: " + DateTime.Now.ToString("HH:mm")));
            Titulo.Alignment = 2;
            Doc_PDF.Add(Titulo);
            // ...........................................................................

            // ...........................................................................
            iTextSharp.text.BaseColor DP_Color_Base_1 = new iTextSharp.text.BaseColor(100, 200, 200);
            iTextSharp.text.BaseColor DP_Color_Base_2 = new iTextSharp.text.BaseColor(200, 200, 200);
            // Light green background for the movement rows from cajachicarep.php.
            iTextSharp.text.BaseColor DP_Color_Base_3 = new iTextSharp.text.BaseColor(144, 238, 144);
            // BordeDiv is assigned before any data cell in this method is built; every row of
            // every table below uses it as its border colour.
            FondoDiv = new iTextSharp.text.BaseColor(180, 180, 180);
            BordeDiv = new iTextSharp.text.BaseColor(125, 125, 125);

            // DIVISOR                            
            // ---------------------------------------------------------------------------
            iTextSharp.text.pdf.PdfPTable DP_table_t = new iTextSharp.text.pdf.PdfPTable(1);
            // Thin blank spacer band: 2-point white text in a borderless full-width cell, the same
            // as in the closing report.
            DP_table_t.WidthPercentage = 100;
            iTextSharp.text.pdf.PdfPCell DP_c_detalle_1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("aaaaa", iTextSharp.text.FontFactory.GetFont("Helvetica", 2, iTextSharp.text.BaseColor.White)));
            DP_c_detalle_1.Border = 0;
            DP_table_t.AddCell(DP_c_detalle_1);
            Doc_PDF.Add(DP_table_t);
            // ---------------------------------------------------------------------------

            // DIVISOR                          
            // ---------------------------------------------------------------------------
            iTextSharp.text.pdf.PdfPTable DP_table_tt = new iTextSharp.text.pdf.PdfPTable(1);
            DP_table_tt.WidthPercentage = 100;
            // The second one-column band carries the section heading in 11-point Helvetica,
            // left-aligned and borderless.
            iTextSharp.text.pdf.PdfPCell DP_c_detalle_2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("MOVIMIENTOS DE CAJA",
                                                                 iTextSharp.text.FontFactory.GetFont("Helvetica", 11, iTextSharp.text.BaseColor.Black)));
            DP_c_detalle_2.Border = 0;
            DP_c_detalle_2.HorizontalAlignment = 0;
            DP_table_tt.AddCell(DP_c_detalle_2);
            Doc_PDF.Add(DP_table_tt);
            // ---------------------------------------------------------------------------
           

            // ---------------------------------------------------------------------------
            iTextSharp.text.pdf.PdfPTable DP_table_cl2 = new iTextSharp.text.pdf.PdfPTable(7);
            // Seven-column header: date, time, one column per currency symbol, and description.
            // Three later tables reuse this column layout, so once stacked they read as one grid.
            iTextSharp.text.Phrase DP_de = new iTextSharp.text.Phrase("Fecha", iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            iTextSharp.text.pdf.PdfPCell DP_c_DE = new iTextSharp.text.pdf.PdfPCell(DP_de);
            DP_c_DE.HorizontalAlignment = 1;
            DP_c_DE.BackgroundColor = DP_Color_Base_1;

            iTextSharp.text.Phrase DP_de2 = new iTextSharp.text.Phrase("Hora", iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            iTextSharp.text.pdf.PdfPCell DP_c_DE2 = new iTextSharp.text.pdf.PdfPCell(DP_de2);
            DP_c_DE2.HorizontalAlignment = 1;
            DP_c_DE2.BackgroundColor = DP_Color_Base_1;

            iTextSharp.text.Phrase DP_de3 = new iTextSharp.text.Phrase(Global.SIMB_, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            iTextSharp.text.pdf.PdfPCell DP_c_DE3 = new iTextSharp.text.pdf.PdfPCell(DP_de3);
            DP_c_DE3.HorizontalAlignment = 1;
            DP_c_DE3.BackgroundColor = DP_Color_Base_1;

            iTextSharp.text.Phrase DP_de4 = new iTextSharp.text.Phrase(Global.simboloMoneda2, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            iTextSharp.text.pdf.PdfPCell DP_c_DE4 = new iTextSharp.text.pdf.PdfPCell(DP_de4);
            DP_c_DE4.HorizontalAlignment = 1;
            DP_c_DE4.BackgroundColor = DP_Color_Base_1;

            iTextSharp.text.Phrase DP_de5 = new iTextSharp.text.Phrase(Global.simboloMoneda3, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            iTextSharp.text.pdf.PdfPCell DP_c_DE5 = new iTextSharp.text.pdf.PdfPCell(DP_de5);
            DP_c_DE5.HorizontalAlignment = 1;
            DP_c_DE5.BackgroundColor = DP_Color_Base_1;

            iTextSharp.text.Phrase DP_de6 = new iTextSharp.text.Phrase(Global.simboloMoneda4, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            iTextSharp.text.pdf.PdfPCell DP_c_DE6 = new iTextSharp.text.pdf.PdfPCell(DP_de6);
            DP_c_DE6.HorizontalAlignment = 1;
            DP_c_DE6.BackgroundColor = DP_Color_Base_1;

            iTextSharp.text.Phrase DP_de7 = new iTextSharp.text.Phrase("Descripción", iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            iTextSharp.text.pdf.PdfPCell DP_c_DE7 = new iTextSharp.text.pdf.PdfPCell(DP_de7);
            DP_c_DE7.HorizontalAlignment = 1;
            DP_c_DE7.BackgroundColor = DP_Color_Base_1;

            DP_table_cl2.HorizontalAlignment = 0;
            DP_table_cl2.TotalWidth = 545;
            DP_table_cl2.LockedWidth = true;
            // Relative widths that sum to 545 (55 + 40 + 4 × 55 + 230). With the total locked at
            // 545 points, each number is the column's width in points. The petty-cash, sales and
            // totals tables repeat this array, so changing one without the others misaligns the
            // columns.
            float[] DP_widths = new float[] { 55f, 40f, 55f, 55f, 55f, 55f, 230f };
            DP_table_cl2.SetWidths(DP_widths);
            DP_table_cl2.AddCell(DP_c_DE);
            DP_table_cl2.AddCell(DP_c_DE2);
            DP_table_cl2.AddCell(DP_c_DE3);
            DP_table_cl2.AddCell(DP_c_DE4);
            DP_table_cl2.AddCell(DP_c_DE5);
            DP_table_cl2.AddCell(DP_c_DE6);
            DP_table_cl2.AddCell(DP_c_DE7);

            // Componentes extraidos ...           
            string dp_u = Global.USUARIO_SIST;
            // The wait cursor covers the blocking request. It is reset right after the reply is
            // read, before the error check, so it also comes back on an error.
            Cursor = Cursors.WaitCursor;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/cajachicarep.php");
            request.Method = "POST";
            // Unlike the other requests, this body ends with the '▼' character after the operator
            // name.
            byte[] postBytes = Encoding.UTF8.GetBytes(string.Format("nu={0}▼", dp_u));
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = postBytes.Length;
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(postBytes, 0, postBytes.Length);
            requestStream.Close();
            WebResponse response = request.GetResponse();
            requestStream = response.GetResponseStream();
            StreamReader sr = new StreamReader(requestStream);           
            string DATA = sr.ReadToEnd();           
            sr.Close();
            requestStream.Close();
            response.Close();           
            string[] DP_data_caja = DATA.Split('▲'); 
            Cursor = Cursors.Default;
            // An error page ends the method before any table is added, leaving only the logo, the
            // title and the heading bands in the unfinished document.
            if (DATA.ToUpper().Contains("<BR"))
            {
                MessageBox.Show(DATA);
                return;
            }

            // An empty or whitespace-only reply leaves the movements table with only its header.
            if (DATA.Trim() != "")
            {
                // Each '↔' record is one movement. A record whose first field is empty is skipped;
                // this covers the empty piece after a trailing separator, since "A↔B↔" splits into
                // "A", "B" and "".
                foreach (string pair in DATA.Split('↔'))
                {
                    // Separador de Campos Tabla Cierre_M
                    string[] v = pair.Split('▲');

                    if (v[0] != "")
                    {
                        // Field 0 is the date and field 1 the time. Both are parsed with
                        // DateTime.Parse in the current culture and with no fallback, so a value
                        // it rejects throws out of the method. The time parses as today's date at
                        // that time, and only its HH:mm:ss is printed.
                        DateTime DP_fehax = DateTime.Parse(v[0]);
                        string DP_fe = DP_fehax.ToString("dd-MM-yyyy");
                        iTextSharp.text.pdf.PdfPCell DP_c1 = new iTextSharp.text.pdf.PdfPCell();
                        DP_c1.Phrase = new iTextSharp.text.Phrase(DP_fe,
                                       iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        DP_c1.HorizontalAlignment = 1;
                        DP_c1.BackgroundColor = DP_Color_Base_3;
                        DP_c1.BorderColor = BordeDiv;

                        DateTime DP_hax = DateTime.Parse(v[1]);
                        string DP_h = DP_hax.ToString("HH:mm:ss");
                        iTextSharp.text.pdf.PdfPCell DP_c2 = new iTextSharp.text.pdf.PdfPCell();
                        DP_c2.Phrase = new iTextSharp.text.Phrase(DP_h,
                                       iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        DP_c2.HorizontalAlignment = 1;
                        DP_c2.BackgroundColor = DP_Color_Base_3;
                        DP_c2.BorderColor = BordeDiv;

                        // Fields 2 to 5 are the amounts in the four currencies. Like the closing
                        // figures, each falls back to 0 when it is missing or not a number.
                        double sc_caja;
                        try
                        {
                            sc_caja = Double.Parse(v[2]);
                        }
                        catch
                        {
                            sc_caja = 0;
                        }
                        double sc_caja2;
                        try
                        {
                            sc_caja2 = Double.Parse(v[3]);
                        }
                        catch
                        {
                            sc_caja2 = 0;
                        }
                        double sc_caja3;
                        try
                        {
                            sc_caja3 = Double.Parse(v[4]);
                        }
                        catch
                        {
                            sc_caja3 = 0;
                        }
                        double sc_caja4;
                        try
                        {
                            sc_caja4 = Double.Parse(v[5]);
                        }
                        catch
                        {
                            sc_caja4 = 0;
                        }

                        iTextSharp.text.pdf.PdfPCell DP_c3 = new iTextSharp.text.pdf.PdfPCell();
                        // Amounts are right-aligned (HorizontalAlignment 2) and use the same
                        // "#,##0.##" format, so 2500 prints as 2,500 where the comma is the group
                        // separator.
                        DP_c3.Phrase = new iTextSharp.text.Phrase(sc_caja.ToString("#,##0.##"),
                                       iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        DP_c3.HorizontalAlignment = 2;
                        DP_c3.BackgroundColor = DP_Color_Base_3;
                        DP_c3.BorderColor = BordeDiv;

                        iTextSharp.text.pdf.PdfPCell DP_c4 = new iTextSharp.text.pdf.PdfPCell();
                        DP_c4.Phrase = new iTextSharp.text.Phrase(sc_caja2.ToString("#,##0.##"),
                                       iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        DP_c4.HorizontalAlignment = 2;
                        DP_c4.BackgroundColor = DP_Color_Base_3;
                        DP_c4.BorderColor = BordeDiv;

                        iTextSharp.text.pdf.PdfPCell DP_c5 = new iTextSharp.text.pdf.PdfPCell();
                        DP_c5.Phrase = new iTextSharp.text.Phrase(sc_caja3.ToString("#,##0.##"),
                                       iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        DP_c5.HorizontalAlignment = 2;
                        DP_c5.BackgroundColor = DP_Color_Base_3;
                        DP_c5.BorderColor = BordeDiv;

                        iTextSharp.text.pdf.PdfPCell DP_c6 = new iTextSharp.text.pdf.PdfPCell();
                        DP_c6.Phrase = new iTextSharp.text.Phrase(sc_caja4.ToString("#,##0.##"),
                                       iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        DP_c6.HorizontalAlignment = 2;
                        DP_c6.BackgroundColor = DP_Color_Base_3;
                        DP_c6.BorderColor = BordeDiv;

                        iTextSharp.text.pdf.PdfPCell DP_c7 = new iTextSharp.text.pdf.PdfPCell();
                        // Field 6 is the description, read without a guard, so every non-empty
                        // record needs all seven fields.
                        DP_c7.Phrase = new iTextSharp.text.Phrase(v[6],
                                       iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));
                        DP_c7.HorizontalAlignment = 0;
                        DP_c7.BackgroundColor = DP_Color_Base_3;
                        DP_c7.BorderColor = BordeDiv;

                        // Seven cells fill exactly one row of the seven-column table, in header
                        // order.
                        DP_table_cl2.AddCell(DP_c1);
                        DP_table_cl2.AddCell(DP_c2);
                        DP_table_cl2.AddCell(DP_c3);
                        DP_table_cl2.AddCell(DP_c4);
                        DP_table_cl2.AddCell(DP_c5);
                        DP_table_cl2.AddCell(DP_c6);
                        DP_table_cl2.AddCell(DP_c7);
                    }
                }
            }
            // Added whether or not any row was read; with no movements, only the header prints.
            Doc_PDF.Add(DP_table_cl2);

            // Totales           
            double ventas_turno1 = 0, ventas_turno2 = 0, ventas_turno3 = 0, ventas_turno4 = 0;
            // Petty-cash entries go into a separate seven-column table. Its WidthPercentage gives
            // way to the locked 545-point width set after the loop.
            iTextSharp.text.pdf.PdfPTable DP_Clp = new iTextSharp.text.pdf.PdfPTable(7);
            DP_Clp.WidthPercentage = 100;
            // Light blue background that marks petty-cash entries apart from the green movement
            // rows.
            iTextSharp.text.BaseColor cajachica_bcl = new iTextSharp.text.BaseColor(200, 230, 250);

            HttpWebRequest request_C = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/cajachica_in_eg_rep.php");
            // Third request, to cajachica_in_eg_rep.php, with the same body as the cierre.php
            // requests. Its records carry petty-cash entries and, when they have at least eight
            // fields, the shift sales per currency.
            request_C.Method = "POST";
            byte[] postBytes_C = Encoding.UTF8.GetBytes(string.Format("nu={0}", Global.USUARIO_SIST));
            request_C.ContentType = "application/x-www-form-urlencoded";
            request_C.ContentLength = postBytes_C.Length;
            Stream requestStream_C = request_C.GetRequestStream();
            requestStream_C.Write(postBytes_C, 0, postBytes_C.Length);
            requestStream_C.Close();
            WebResponse response_C = request_C.GetResponse();
            requestStream_C = response_C.GetResponseStream();
            StreamReader sr_C = new StreamReader(requestStream_C);            
            string DATA_C = sr_C.ReadToEnd();                        
            sr_C.Close();
            requestStream_C.Close();
            response_C.Close();            
            string DP_E_C = DATA_C.ToUpper();
            bool DP_C = DP_E_C.Contains("<BR");
            // An error page here skips the petty-cash table and every section after it, including
            // finishing the document. Only the sections already added stay in the unfinished file.
            if (DP_C == true)
            {
                MessageBox.Show(DATA_C);
            }
            else
            {
                if (DATA_C.Trim() != "")
                {
                    foreach (string pair_C in DATA_C.Split('↔'))
                    {
                        // Separador de Campos Tabla Cierre_M
                        string[] cajachica_v = pair_C.Split('▲');
                        // Each record overwrites ventas_turno1..4, so after the loop they hold only the
                        // last record's four amounts. These become the VENTAS EN TURNO row below. A
                        // record with no date carries only these (a shift with no petty cash).
                        if (cajachica_v.Length > 7)
                        {
                            // These four are parsed with no fallback, so a non-numeric value in
                            // fields 4 to 7 throws out of the method.
                            ventas_turno1 = Double.Parse(cajachica_v[4]);
                            ventas_turno2 = Double.Parse(cajachica_v[5]);
                            ventas_turno3 = Double.Parse(cajachica_v[6]);
                            ventas_turno4 = Double.Parse(cajachica_v[7]);
                        }

                        // An entry with a date prints one row: date, time, the amount in the first
                        // currency, 0 in the other three currency columns, and the description
                        // from field 3.
                        if (cajachica_v[0] != "")
                        {
                            DateTime cajachica_fecha = DateTime.Parse(cajachica_v[0]);
                            DateTime cajachica_hora = DateTime.Parse(cajachica_v[1]);
                            // The amount is parsed with no fallback, unlike the movement amounts
                            // above, so a non-numeric field 2 throws.
                            double cajachica_monto = Double.Parse(cajachica_v[2]);
                            string cajachica_descripcion = cajachica_v[3];

                            // INGRESOS Y EGRESOS DE CAJA CHICA...
                            iTextSharp.text.pdf.PdfPCell cajachica_cb_c0 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(cajachica_fecha.ToString("dd-MM-yyyy"),
                                                                      iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                            cajachica_cb_c0.HorizontalAlignment = 1;
                            cajachica_cb_c0.BackgroundColor = cajachica_bcl;                            
                            cajachica_cb_c0.BorderColor = BordeDiv;
                            DP_Clp.AddCell(cajachica_cb_c0);
                            
                            iTextSharp.text.pdf.PdfPCell cajachica_cb_c1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(cajachica_hora.ToString("HH:mm:ss"),
                                                                      iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                            cajachica_cb_c1.HorizontalAlignment = 1;
                            cajachica_cb_c1.BackgroundColor = cajachica_bcl;
                            cajachica_cb_c1.BorderColor = BordeDiv; 
                            DP_Clp.AddCell(cajachica_cb_c1);

                            iTextSharp.text.pdf.PdfPCell cajachica_cb_c2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(cajachica_monto.ToString("#,##0.##"),
                                                                      iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                            cajachica_cb_c2.HorizontalAlignment = 2;
                            cajachica_cb_c2.BackgroundColor = cajachica_bcl;
                            cajachica_cb_c2.BorderColor = BordeDiv;
                            DP_Clp.AddCell(cajachica_cb_c2);

                            // Petty-cash entries carry an amount only in the first currency. The
                            // literal "0" and 0 formatted with "#,##0.##" both print as 0 in the
                            // other three columns.
                            iTextSharp.text.pdf.PdfPCell cajachica_cb_c3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("0",
                                                                      iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                            cajachica_cb_c3.HorizontalAlignment = 2;
                            cajachica_cb_c3.BackgroundColor = cajachica_bcl;
                            cajachica_cb_c3.BorderColor = BordeDiv;
                            DP_Clp.AddCell(cajachica_cb_c3);

                            iTextSharp.text.pdf.PdfPCell cajachica_cb_c4 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(0.ToString("#,##0.##"),
                                                                      iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                            cajachica_cb_c4.HorizontalAlignment = 2;
                            cajachica_cb_c4.BackgroundColor = cajachica_bcl;
                            cajachica_cb_c4.BorderColor = BordeDiv;
                            DP_Clp.AddCell(cajachica_cb_c4);

                            iTextSharp.text.pdf.PdfPCell cajachica_cb_c5 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(0.ToString("#,##0.##"),
                                                                      iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                            cajachica_cb_c5.HorizontalAlignment = 2;
                            cajachica_cb_c5.BackgroundColor = cajachica_bcl;
                            cajachica_cb_c5.BorderColor = BordeDiv;
                            DP_Clp.AddCell(cajachica_cb_c5);
                            
                            iTextSharp.text.pdf.PdfPCell cajachica_cb_c6 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(cajachica_descripcion,
                                                                      iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                            cajachica_cb_c6.HorizontalAlignment = 0;
                            cajachica_cb_c6.BackgroundColor = cajachica_bcl;
                            cajachica_cb_c6.BorderColor = BordeDiv;
                            DP_Clp.AddCell(cajachica_cb_c6);
                        }
                    }
                }
                // Layout is set after the cells are added. LockedWidth, the 545-point total and
                // the shared width array keep these columns aligned with the movements table
                // above.
                DP_Clp.HorizontalAlignment = 0;
                DP_Clp.TotalWidth = 545;
                DP_Clp.LockedWidth = true;
                float[] cajachica_widths_c = new float[] { 55f, 40f, 55f, 55f, 55f, 55f, 230f };
                DP_Clp.SetWidths(cajachica_widths_c);
                Doc_PDF.Add(DP_Clp); 

                //---------------------------
                // VENTAS TURNO EN PUNTO
                //---------------------------
                iTextSharp.text.pdf.PdfPTable DP_C_Ven = new iTextSharp.text.pdf.PdfPTable(7);
                // One-row salmon table for the shift sales. Its date and time are the moment the
                // report is built, not a value from the server.
                DP_C_Ven.WidthPercentage = 100;
                iTextSharp.text.BaseColor ventas_turno_bcl = new iTextSharp.text.BaseColor(255, 160, 122);                        
                // DateTime.Now is read once, so the date cell and the time cell agree.
                DateTime DP_Ven_fehax = DateTime.Now; 
                iTextSharp.text.pdf.PdfPCell dpcv_cb_c0 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(DP_Ven_fehax.ToString("dd-MM-yyyy"),
                                                          iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                dpcv_cb_c0.HorizontalAlignment = 1;
                dpcv_cb_c0.BackgroundColor = ventas_turno_bcl;
                dpcv_cb_c0.BorderColor = BordeDiv;
                DP_C_Ven.AddCell(dpcv_cb_c0);

                iTextSharp.text.pdf.PdfPCell dpcv_cb_c1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(DP_Ven_fehax.ToString("HH:mm:ss"),
                                                              iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                dpcv_cb_c1.HorizontalAlignment = 1;
                dpcv_cb_c1.BackgroundColor = ventas_turno_bcl;
                dpcv_cb_c1.BorderColor = BordeDiv;
                DP_C_Ven.AddCell(dpcv_cb_c1);
                
                // ventas_turno1 to 4 hold fields 4 to 7 of the last record with at least eight
                // fields, or 0 when there is none. Two such records whose fields 4 to 7 are 100,
                // 0, 0, 0 and then 250, 5, 0, 0 leave this row showing 250, 5, 0, 0.
                iTextSharp.text.pdf.PdfPCell dpcv_cb_c2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(ventas_turno1.ToString("#,##0.##"),
                                                          iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                dpcv_cb_c2.HorizontalAlignment = 2;
                dpcv_cb_c2.BackgroundColor = ventas_turno_bcl;
                dpcv_cb_c2.BorderColor = BordeDiv;
                DP_C_Ven.AddCell(dpcv_cb_c2);

                iTextSharp.text.pdf.PdfPCell dpcv_cb_c3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(ventas_turno2.ToString("#,##0.##"),
                                                          iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                dpcv_cb_c3.HorizontalAlignment = 2;
                dpcv_cb_c3.BackgroundColor = ventas_turno_bcl;
                dpcv_cb_c3.BorderColor = BordeDiv;
                DP_C_Ven.AddCell(dpcv_cb_c3);

                iTextSharp.text.pdf.PdfPCell dpcv_cb_c4 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(ventas_turno3.ToString("#,##0.##"),
                                                          iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                dpcv_cb_c4.HorizontalAlignment = 2;
                dpcv_cb_c4.BackgroundColor = ventas_turno_bcl;
                dpcv_cb_c4.BorderColor = BordeDiv;
                DP_C_Ven.AddCell(dpcv_cb_c4);

                iTextSharp.text.pdf.PdfPCell dpcv_cb_c5 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(ventas_turno4.ToString("#,##0.##"),
                                                          iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                dpcv_cb_c5.HorizontalAlignment = 2;
                dpcv_cb_c5.BackgroundColor = ventas_turno_bcl;
                dpcv_cb_c5.BorderColor = BordeDiv;
                DP_C_Ven.AddCell(dpcv_cb_c5);

                iTextSharp.text.pdf.PdfPCell dpcv_cb_c6 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("VENTAS EN TURNO",
                                                          iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                dpcv_cb_c6.HorizontalAlignment = 0;
                dpcv_cb_c6.BackgroundColor = ventas_turno_bcl;
                dpcv_cb_c6.BorderColor = BordeDiv;
                DP_C_Ven.AddCell(dpcv_cb_c6);

                DP_C_Ven.HorizontalAlignment = 0;
                DP_C_Ven.TotalWidth = 545;
                DP_C_Ven.LockedWidth = true;
                float[] ventas_turno_widths_c = new float[] { 55f, 40f, 55f, 55f, 55f, 55f, 230f };
                DP_C_Ven.SetWidths(ventas_turno_widths_c);
                // This sits inside the branch for a petty-cash reply with no error page, so the
                // sales row appears only then.
                Doc_PDF.Add(DP_C_Ven);
                //---------------------------
                //---------------------------

                //---------------------------
                // TOTAL DE CAJA
                //---------------------------            
                iTextSharp.text.pdf.PdfPTable DP_C_Tc = new iTextSharp.text.pdf.PdfPTable(7);
                // Table for the totals row; its cells are built only after cierre.php replies.
                DP_C_Tc.WidthPercentage = 100;
                iTextSharp.text.BaseColor total_caja_bcl = new iTextSharp.text.BaseColor(255, 160, 122);
                DateTime DP_Tc_fehax = DateTime.Now;

                // Same request as in reportarCierre: cierre.php with nu=<operator>. Its reply
                // feeds both the totals row and the declaration table below.
                HttpWebRequest request_M = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/cierre.php");
                request_M.Method = "POST";
                byte[] postBytes_M = Encoding.UTF8.GetBytes(string.Format("nu={0}", Global.USUARIO_SIST));
                request_M.ContentType = "application/x-www-form-urlencoded";
                request_M.ContentLength = postBytes_M.Length;
                Stream requestStream_M = request_M.GetRequestStream();
                requestStream_M.Write(postBytes_M, 0, postBytes_M.Length);
                requestStream_M.Close();
                WebResponse response_M = request_M.GetResponse();
                requestStream_M = response_M.GetResponseStream();
                StreamReader sr_M = new StreamReader(requestStream_M);
                string DATA_ = sr_M.ReadToEnd();
                sr_M.Close();
                requestStream_M.Close();
                response_M.Close();
                string DP_E_M = DATA_.ToUpper();
                bool DP_M = DP_E_M.Contains("<BR");
                // An error page skips the totals, the declaration, the signatures and the final
                // check. The document stays unfinished, and the form stays open with its inputs
                // enabled.
                if (DP_M == true)
                {
                    MessageBox.Show(DATA_);
                }
                else
                {
                    // All twelve values start at 0. After an empty reply every system amount
                    // prints as zero, and so do the declared amounts and differences, since those
                    // are only read inside the loop.
                    double DP_v1 = 0, DP_v2 = 0, DP_v3 = 0, DP_v4 = 0;
                    double DP_v5 = 0, DP_v6 = 0, DP_v7 = 0, DP_v8 = 0;
                    double DP_dif1 = 0, DP_dif2 = 0, DP_dif3 = 0, DP_dif4 = 0;
                    if (DATA_.Trim() != "")
                    {
                        // Each record overwrites all twelve values, so with several records only
                        // the last is printed. Fields and fallbacks are the same as in
                        // reportarCierre.
                        foreach (string pair in DATA_.Split('↔')) // Separador de Campos Tabla Cierre_M
                        {
                            string[] v = pair.Split('▲');
                            FondoDiv = new iTextSharp.text.BaseColor(180, 180, 180);
                            BordeDiv = new iTextSharp.text.BaseColor(125, 125, 125);
                            double VENTAS_MONEDA1;
                            try
                            {
                                VENTAS_MONEDA1 = Double.Parse(v[0]);
                            }
                            catch
                            {
                                VENTAS_MONEDA1 = 0;
                            }
                            double CAJA_CHICA_MONEDA1;
                            try
                            {
                                CAJA_CHICA_MONEDA1 = Double.Parse(v[1]);
                            }
                            catch
                            {
                                CAJA_CHICA_MONEDA1 = 0;
                            }

                            double TOTAL_MONEDA2;
                            try
                            {
                                TOTAL_MONEDA2 = Double.Parse(v[2]);
                            }
                            catch
                            {
                                TOTAL_MONEDA2 = 0;
                            }

                            double TOTAL_MONEDA3;
                            try
                            {
                                TOTAL_MONEDA3 = Double.Parse(v[3]);
                            }
                            catch
                            {
                                TOTAL_MONEDA3 = 0;
                            }

                            double TOTAL_MONEDA4;
                            try
                            {
                                TOTAL_MONEDA4 = Double.Parse(v[4]);
                            }
                            catch
                            {
                                TOTAL_MONEDA4 = 0;
                            }

                            // Pairing per currency: currency 1 uses DP_v1 for system and DP_v3 for
                            // declared, currency 2 DP_v2 and DP_v4, currency 3 DP_v6 and DP_v5,
                            // currency 4 DP_v8 and DP_v7. The difference is always declared minus
                            // system, and the cells below follow this pairing. For example, system
                            // 300 and declared 280 in currency 3 give DP_dif3 = −20.
                            DP_v1 = VENTAS_MONEDA1 + CAJA_CHICA_MONEDA1;
                            // The declared boxes are parsed with no fallback; a box without a
                            // number throws out of the method.
                            DP_v3 = Double.Parse(Mon_declarado.Text);
                            DP_dif1 = DP_v3 - DP_v1;

                            DP_v2 = TOTAL_MONEDA2;
                            DP_v4 = Double.Parse(Mon2_declarado.Text);
                            DP_dif2 = DP_v4 - DP_v2;

                            DP_v6 = TOTAL_MONEDA3;
                            DP_v5 = Double.Parse(Mon3_declarado.Text);
                            DP_dif3 = DP_v5 - DP_v6;

                            DP_v8 = TOTAL_MONEDA4;
                            DP_v7 = Double.Parse(Mon4_declarado.Text);
                            DP_dif4 = DP_v7 - DP_v8;
                        }
                    }
                    // Totals row: blank white cells under date, time and description, and a light
                    // grey cell per currency.
                    iTextSharp.text.pdf.PdfPCell dpct_cb_c0 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ",
                                                       iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                    dpct_cb_c0.HorizontalAlignment = 1;
                    dpct_cb_c0.BackgroundColor = iTextSharp.text.BaseColor.White;
                    dpct_cb_c0.BorderColor = BordeDiv;
                    DP_C_Tc.AddCell(dpct_cb_c0);

                    iTextSharp.text.pdf.PdfPCell dpct_cb_c1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ",
                                                              iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                    dpct_cb_c1.HorizontalAlignment = 1;
                    dpct_cb_c1.BackgroundColor = iTextSharp.text.BaseColor.White;
                    dpct_cb_c1.BorderColor = BordeDiv;
                    DP_C_Tc.AddCell(dpct_cb_c1);

                    // Each currency cell shows "Total <symbol>" above its system amount: DP_v1,
                    // DP_v2, DP_v6 and DP_v8. For the first currency that amount is sales plus
                    // petty cash.
                    iTextSharp.text.pdf.PdfPCell dpct_cb_c2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Total " + Global.SIMB_ + " \n" + DP_v1.ToString("#,##0.##"),
                                                              iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                    dpct_cb_c2.HorizontalAlignment = 2;
                    dpct_cb_c2.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                    dpct_cb_c2.BorderColor = BordeDiv;
                    DP_C_Tc.AddCell(dpct_cb_c2);

                    iTextSharp.text.pdf.PdfPCell dpct_cb_c3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Total " + Global.simboloMoneda2 + " \n" + DP_v2.ToString("#,##0.##"),
                                                              iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                    dpct_cb_c3.HorizontalAlignment = 2;
                    dpct_cb_c3.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                    dpct_cb_c3.BorderColor = BordeDiv;
                    DP_C_Tc.AddCell(dpct_cb_c3);

                    iTextSharp.text.pdf.PdfPCell dpct_cb_c4 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Total " + Global.simboloMoneda3 + " \n" + DP_v6.ToString("#,##0.##"),
                                                              iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                    dpct_cb_c4.HorizontalAlignment = 2;
                    dpct_cb_c4.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                    dpct_cb_c4.BorderColor = BordeDiv;
                    DP_C_Tc.AddCell(dpct_cb_c4);

                    iTextSharp.text.pdf.PdfPCell dpct_cb_c5 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Total " + Global.simboloMoneda4 + " \n" + DP_v8.ToString("#,##0.##"),
                                                              iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                    dpct_cb_c5.HorizontalAlignment = 2;
                    dpct_cb_c5.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                    dpct_cb_c5.BorderColor = BordeDiv;
                    DP_C_Tc.AddCell(dpct_cb_c5);

                    iTextSharp.text.pdf.PdfPCell dpct_cb_c6 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ",
                                                              iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                    dpct_cb_c6.HorizontalAlignment = 0;
                    dpct_cb_c6.BackgroundColor = iTextSharp.text.BaseColor.White;
                    dpct_cb_c6.BorderColor = BordeDiv;
                    DP_C_Tc.AddCell(dpct_cb_c6);

                    DP_C_Tc.HorizontalAlignment = 0;
                    DP_C_Tc.TotalWidth = 545;
                    DP_C_Tc.LockedWidth = true;
                    float[] total_caja_widths_c = new float[] { 55f, 40f, 55f, 55f, 55f, 55f, 230f };
                    DP_C_Tc.SetWidths(total_caja_widths_c);
                    // Added before the declaration section, so the totals sit directly under the
                    // sales row in the shared grid.
                    Doc_PDF.Add(DP_C_Tc);
                    //---------------------------
                    //---------------------------

                    // <<>> DATOS DEL CIERRE DEL CAJERO <<>>
                    // ------------------------------------------------------------------------
                    // DIVISOR CIERRE                                   
                    iTextSharp.text.pdf.PdfPTable DP_table_cl3 = new iTextSharp.text.pdf.PdfPTable(1);
                    DP_table_cl3.WidthPercentage = 100;
                    // Thin blank spacer band that separates the grid from the declaration section.
                    iTextSharp.text.pdf.PdfPCell DP_c_detalle_3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("aaaaa", iTextSharp.text.FontFactory.GetFont("Helvetica", 2, iTextSharp.text.BaseColor.White)));
                    DP_c_detalle_3.Border = 0;
                    DP_table_cl3.AddCell(DP_c_detalle_3);
                    Doc_PDF.Add(DP_table_cl3);

                    // ------------------------------------------------------------------------
                    // 1.- TÍTULO ------------------------------------      
                    iTextSharp.text.pdf.PdfPTable DP_table_t3 = new iTextSharp.text.pdf.PdfPTable(1);
                    DP_table_t3.WidthPercentage = 100;
                    // Section heading in 11-point Helvetica, borderless and left-aligned, like the
                    // movements heading.
                    iTextSharp.text.pdf.PdfPCell DP_c_t3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("DECLARACIÓN DE OPERADOR/A DE TURNO",
                                                           iTextSharp.text.FontFactory.GetFont("Helvetica", 11, iTextSharp.text.BaseColor.Black)));
                    DP_c_t3.Border = 0;
                    DP_c_t3.HorizontalAlignment = 0;
                    DP_table_t3.AddCell(DP_c_t3);
                    Doc_PDF.Add(DP_table_t3);

                    // 3.- a.- CABECERA    

                    iTextSharp.text.pdf.PdfPTable DP_table_cl = new iTextSharp.text.pdf.PdfPTable(4);
                    // Four-column declaration header with the same denominations and teal colour
                    // as in reportarCierre, followed by one row of four summary cells.
                    iTextSharp.text.Phrase DP_de555 = new iTextSharp.text.Phrase(Global.denominacion1, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                    iTextSharp.text.pdf.PdfPCell DP_c_DE555 = new iTextSharp.text.pdf.PdfPCell(DP_de555);
                    DP_c_DE555.HorizontalAlignment = 1;
                    DP_c_DE555.BackgroundColor = DP_Color_Base_1;

                    iTextSharp.text.Phrase DP_de66 = new iTextSharp.text.Phrase(Global.denominacion2, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                    iTextSharp.text.pdf.PdfPCell DP_c_DE66 = new iTextSharp.text.pdf.PdfPCell(DP_de66);
                    DP_c_DE66.HorizontalAlignment = 1;
                    DP_c_DE66.BackgroundColor = DP_Color_Base_1;

                    iTextSharp.text.Phrase DP_de777 = new iTextSharp.text.Phrase(Global.denominacion3, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                    iTextSharp.text.pdf.PdfPCell DP_c_DE777 = new iTextSharp.text.pdf.PdfPCell(DP_de777);
                    DP_c_DE777.HorizontalAlignment = 1;
                    DP_c_DE777.BackgroundColor = DP_Color_Base_1;

                    iTextSharp.text.Phrase DP_de888 = new iTextSharp.text.Phrase(Global.denominacion4, iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
                    iTextSharp.text.pdf.PdfPCell DP_c_DE888 = new iTextSharp.text.pdf.PdfPCell(DP_de888);
                    DP_c_DE888.HorizontalAlignment = 1;
                    DP_c_DE888.BackgroundColor = DP_Color_Base_1;

                    DP_table_cl.HorizontalAlignment = 0;
                    // The locked 545-point width is split equally into four columns of about 136
                    // points each, independent of the seven-column grid above.
                    DP_table_cl.TotalWidth = 545;
                    DP_table_cl.LockedWidth = true;
                    DP_table_cl.AddCell(DP_c_DE555);
                    DP_table_cl.AddCell(DP_c_DE66);
                    DP_table_cl.AddCell(DP_c_DE777);
                    DP_table_cl.AddCell(DP_c_DE888);

                    iTextSharp.text.pdf.PdfPCell DP_c111 = new iTextSharp.text.pdf.PdfPCell();
                    // Each cell lists system, declared and difference on three lines for one
                    // currency, using the pairing set in the loop. With system 1700 and declared
                    // 1650, it prints Según sistema: 1,700, Declarado: 1,650, Diferencia: -50 in a
                    // culture with comma groups.
                    DP_c111.Phrase = new iTextSharp.text.Phrase("Según sistema: " + DP_v1.ToString("#,##0.##") + "\nDeclarado: " + DP_v3.ToString("#,##0.##") + "\nDiferencia: " + DP_dif1.ToString("#,##0.##"), iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));                                              
                    DP_c111.HorizontalAlignment = 0;
                    DP_c111.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    DP_c111.BorderColor = BordeDiv;
                    
                    iTextSharp.text.pdf.PdfPCell DP_c222 = new iTextSharp.text.pdf.PdfPCell();
                    DP_c222.Phrase = new iTextSharp.text.Phrase("Según sistema: " + DP_v2.ToString("#,##0.##") + "\nDeclarado: " + DP_v4.ToString("#,##0.##") + "\nDiferencia: " + DP_dif2.ToString("#,##0.##"), iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));                                              
                    DP_c222.HorizontalAlignment = 0;
                    DP_c222.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    DP_c222.BorderColor = BordeDiv;
                    
                    iTextSharp.text.pdf.PdfPCell DP_c333 = new iTextSharp.text.pdf.PdfPCell();
                    DP_c333.Phrase = new iTextSharp.text.Phrase("Según sistema: " + DP_v6.ToString("#,##0.##") + "\nDeclarado: " + DP_v5.ToString("#,##0.##") + "\nDiferencia: " + DP_dif3.ToString("#,##0.##"), iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));                                              
                    DP_c333.HorizontalAlignment = 0;
                    DP_c333.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    DP_c333.BorderColor = BordeDiv;
                    
                    iTextSharp.text.pdf.PdfPCell DP_c444 = new iTextSharp.text.pdf.PdfPCell();
                    DP_c444.Phrase = new iTextSharp.text.Phrase("Según sistema: " + DP_v8.ToString("#,##0.##") + "\nDeclarado: " + DP_v7.ToString("#,##0.##") + "\nDiferencia: " + DP_dif4.ToString("#,##0.##"), iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black));                                              
                    DP_c444.HorizontalAlignment = 0;
                    DP_c444.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    DP_c444.BorderColor = BordeDiv;

                    DP_table_cl.AddCell(DP_c111);
                    DP_table_cl.AddCell(DP_c222);
                    DP_table_cl.AddCell(DP_c333);
                    DP_table_cl.AddCell(DP_c444);

                    Doc_PDF.Add(DP_table_cl);

                    // 3.- b.- CUERPO
                    // 3.- c.- PIE                
                    iTextSharp.text.pdf.PdfPTable DP_table_firma = new iTextSharp.text.pdf.PdfPTable(3);
                    // Same signature row as the closing report: three equal columns, each five
                    // lines tall.
                    DP_table_firma.WidthPercentage = 100;
                    iTextSharp.text.pdf.PdfPCell DP_firmac = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\n\n" +
                                                               "...............................\n" +
                                                               "Firma del Cajero/a",
                                                               iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                    DP_table_firma.AddCell(DP_firmac);
                    iTextSharp.text.pdf.PdfPCell DP_firmac2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\n" +
                                                               "......................\n" +
                                                               "Firma y Sello\n" +
                                                               "Supervisor/a",
                                                               iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));
                    DP_table_firma.AddCell(DP_firmac2);
                    iTextSharp.text.pdf.PdfPCell DP_firmac3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\n" +
                                                               "......................\n" +
                                                               "Firma y Sello\n" +
                                                               "Administrador/a",
                                                               iTextSharp.text.FontFactory.GetFont("Helvetica", 9, iTextSharp.text.BaseColor.Black)));

                    DP_table_firma.AddCell(DP_firmac3);
                    Doc_PDF.Add(DP_table_firma);
                    //-------------------------------------------------------------------------

                    HttpWebRequest request_V = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/ventas_estado.php");
                    // Final request, to ventas_estado.php; whether its reply is an error page
                    // decides whether the report is finished.
                    request_V.Method = "POST";
                    byte[] postBytes_V = Encoding.UTF8.GetBytes(string.Format("nu={0}", Global.USUARIO_SIST));
                    request_V.ContentType = "application/x-www-form-urlencoded";
                    request_V.ContentLength = postBytes_V.Length;
                    Stream requestStream_V = request_V.GetRequestStream();
                    requestStream_V.Write(postBytes_V, 0, postBytes_V.Length);
                    requestStream_V.Close();
                    WebResponse response_V = request_V.GetResponse();
                    requestStream_V = response_V.GetResponseStream();
                    StreamReader sr_V = new StreamReader(requestStream_V);                
                    string DatosVentasEstado = sr_V.ReadToEnd();                
                    sr_V.Close();
                    requestStream_V.Close();
                    response_V.Close();                
                    string[] FilasVentasEstado = DatosVentasEstado.Split('▲');
                    Cursor = Cursors.Default;
                    string DP_VErr = DatosVentasEstado.ToUpper();
                    bool DP_VE = DP_VErr.Contains("<BR");
                    // On an error page the reply is shown and nothing is finished. The inputs stay
                    // enabled, so pressing Procesar again builds a new file (overwriting one from
                    // the same minute) and repeats all four requests.
                    if (DP_VE == true)
                    {
                        MessageBox.Show(DatosVentasEstado);
                    }
                    else
                    {
                        // On success the inputs and Procesar are disabled, so this form cannot
                        // start a second report while it closes.
                        Mon_declarado.Enabled = false;
                        Mon2_declarado.Enabled = false;
                        Mon3_declarado.Enabled = false;
                        Mon4_declarado.Enabled = false;
                        Mon_computo.Enabled = false;
                        Mon_resul.Enabled = false;
                        button1.Enabled = false;                    
                        // Doc_PDF.Close writes the remaining PDF structure and archivo.Close drops
                        // the FileShare.None lock. Both must happen before Global.AbrirDocumento,
                        // so it receives a complete file it can open.
                        writer.Flush();
                        Doc_PDF.Close();
                        archivo.Close();

                        Global.AbrirDocumento(ARCHIVO_PDF);
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every size change, including those it causes itself. It sizes the form to the
        /// white back label plus a border allowance and sets its vertical position. Label6 is 345 ×
        /// 272, so with its Top and Left at 9 the form becomes 345 + 9 + 25 = 379 wide and 272 + 9
        /// + 48 = 329 high. Setting Width and Height raises Resize again, but that pass computes
        /// the same values, so nothing changes further.
        /// </summary>
        private void Cierre_Resize(object sender, EventArgs e)
        {
            // A new Principal instance is created on each resize only to read its Height. Top is
            // half of that minus half this form's height: with a Height of 768 and this form at
            // 329, Top is 384 − 164 = 220, using integer division.
            Principal TamañoP = new Principal();
            Top = TamañoP.Height / 2 - (Height / 2);
            // Tool-window border that the operator cannot drag, so the size set below is the one
            // that stays.
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // Label6 moves from its designer position (431, −4) to the top-left corner at (9, 9),
            // since Left is copied from Top.
            Label6.Top = 9;
            Label6.Left = Label6.Top;
            Width = Label6.Width + Label6.Left + 25;
            // The form background takes Global.ColorSistema, while Label6 stays white and frames
            // the controls as a white panel.
            BackColor = Global.ColorSistema;
            Height = Label6.Height + Label6.Top + 48;
            // Manual placement replaces the designer's CenterParent, so the position is not chosen
            // by centring on the parent.
            StartPosition = FormStartPosition.Manual;
        }

        private void Mon_declarado_TextChanged(object sender, EventArgs e)
        {
            // Text that Double.Parse rejects in the current culture is cleared, which leaves the
            // field empty so button1_Click will not go on. Assigning Text inside this handler
            // raises it again with the new value, and commas become dots only after the check.
            // The four declared amounts share this handler.
            TextBox caja = (TextBox)sender;
            try
            {
                // The parsed value is thrown away; the parse only decides whether the text stays.
                // An empty box fails the parse and is set to "" again, which raises no further
                // event because the text does not change.
                double valor = Double.Parse(caja.Text);
            }
            catch
            {
                caja.Text = "";
            }
            caja.Text = caja.Text.Replace(",", ".");
        }

        /// <summary>
        /// Mon_computo and Mon_resul are hidden in the designer, and their handlers only turn
        /// commas into dots. The assignment raises TextChanged once more; that pass finds no comma,
        /// so the text is left as it is.
        /// </summary>
        private void Mon_computo_TextChanged(object sender, EventArgs e)
        {
            Mon_computo.Text = Mon_computo.Text.Replace(",", ".");
        }

        private void Mon_resul_TextChanged(object sender, EventArgs e)
        {
            // Same comma-to-dot rewrite as Mon_computo_TextChanged, for the hidden result box.
            Mon_resul.Text = Mon_resul.Text.Replace(",", ".");
        }

        private void Declarado_por_Lb_Click(object sender, EventArgs e)
        {
            // Clicking the prompt label does what Procesar does: an empty amount field gets the
            // focus, and only with all four filled is the report made.
            button1_Click(sender, e);
        }
    }
}
