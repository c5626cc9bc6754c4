/*
 * Handlers of the Productos form that build a PDF of products expiring up to a chosen date, fill a
 * shared lookup grid with section and subsection names, derive sale prices from markups, and drive
 * the purchases panel. Each server call posts one form field "nu" to a script under Global._host.
 * Its value is URL-encoded text fields, each ending in ▼. The reply is read back as rows split by
 * ↔, with fields split by ▲. The report takes the section from ComboBox1 through Global.secc and
 * sums subtotals into Global.Total_Rep_Prod, which it resets first. ComboBox1 and ComboBox2 share
 * DataG2 and each moves it under itself when it has rows, while the invoice number is reshaped to
 * 3-3-7 dashed digits in three places before it is used.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Net;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using System.IO.Ports;
using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Data.OleDb;

namespace SYRETIX
{
    public partial class Productos : System.Windows.Forms.Form
    {

        /// <summary>
        /// Builds the expiry report in this order: open the PDF, add the logo and title, build a
        /// seven column header, fetch rows for one section or for all, add each row while summing
        /// subtotals, then write the total and the table and open the file. Vence.Text is split on
        /// '/' and its third part is read, so a text with fewer than three parts throws before any
        /// row is added.
        /// </summary>
        private void label25_Click_1(object sender, EventArgs e)
        {
            // The busy label is hidden again on every path that returns normally.
            mensaje_lab.Visible = true;
            Global.secc = ComboBox1.Text;
            // Reset because the row loop adds to this total; without it a second report would
            // include the sum of the first one.
            Global.Total_Rep_Prod = 0;

            // A path starting with a backslash is resolved from the root of the current drive.
            // FileMode.Create overwrites the previous report, and FileShare.None makes the
            // FileStream constructor throw while another process still holds the file open.
            string outputFileName = "\\DOC_PDF\\REPORTE.pdf";

            // A4 page with margins of 30 points left, 20 right, 20 top and 20 bottom.
            iTextSharp.text.Document doc = new iTextSharp.text.Document(PageSize.A4, 30f, 20f, 20f, 20f);
            FileStream archivo = new FileStream(outputFileName, FileMode.Create, FileAccess.Write, FileShare.None);
            PdfWriter writer = PdfWriter.GetInstance(doc, archivo);
            writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();
            doc.Open();
            doc.NewPage();

            // The logo is optional: if logo.png cannot be loaded from the current directory, the
            // exception is swallowed and the report goes on without it.
            try
            {
                iTextSharp.text.Image logoinsti = iTextSharp.text.Image.GetInstance(Path.GetFullPath("logo.png"));
                logoinsti.CompressionLevel = 0;
                doc.Add(logoinsti);

            }
            catch (Exception)
            {
            }

            PdfContentByte cb = writer.DirectContent;
            float posInicioY = doc.PageSize.Top;

            Paragraph title = new Paragraph();
            title.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 10, iTextSharp.text.BaseColor.Black);
            // An empty ComboBox1 text means all products; any other text selects the per-section
            // report, both here and in the server call below.
            if (Global.secc != "")
            {
                title.Add(new Chunk("REPORTE DE PRODUCTOS POR SECCIÓN QUE VENCEN HASTA EL " + Vence.Text + ".\nGenerado por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString()));
            }
            else
            {
                title.Add(new Chunk("REPORTE DE TODOS LOS PRODUCTOS QUE VENCEN HASTA EL " + Vence.Text + "\nGenerado por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString()));
            }
            title.Alignment = Element.ALIGN_LEFT;
            doc.Add(title);
            Paragraph Cod = new Paragraph();
            Cod.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            Cod.Add(new Chunk("CÓDIGO"));

            Paragraph Stock = new Paragraph();
            Stock.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            Stock.Add(new Chunk("STOCK"));

            Paragraph Desc = new Paragraph();
            Desc.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            Desc.Add(new Chunk("DESCRIPCION"));

            Paragraph Prov = new Paragraph();
            Prov.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            Prov.Add(new Chunk("PROVEEDOR"));

            Paragraph VenceCol = new Paragraph();
            VenceCol.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
            VenceCol.Add(new Chunk("VENCE"));

            // The two money headers are built as PdfPCell so they can be right aligned like their
            // values. The other five headers are plain paragraphs that take the DefaultCell
            // colours of the table.
            Phrase TituloPCompra = new Phrase("P. COMPRA", FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            PdfPCell Pcell2 = new PdfPCell(TituloPCompra);
            Pcell2.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
            Pcell2.BackgroundColor = new iTextSharp.text.BaseColor(224, 255, 255);

            Phrase TituloSubtotal = new Phrase("SUBTOTAL", FontFactory.GetFont(FontFactory.DefaultEncoding, 9, iTextSharp.text.BaseColor.Black));
            PdfPCell CeldaSubtotal = new PdfPCell(TituloSubtotal);
            CeldaSubtotal.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
            CeldaSubtotal.BackgroundColor = new iTextSharp.text.BaseColor(224, 255, 255);

            // The relative widths sum to 544 and are scaled to the locked 545 point total.
            // HorizontalAlignment 0 puts the table at the left margin.
            PdfPTable tabla_productos = new PdfPTable(7);
            tabla_productos.HorizontalAlignment = 0;
            tabla_productos.TotalWidth = 545;
            tabla_productos.LockedWidth = true;
            float[] anchos = new float[7] { 72f, 35f, 207f, 70f, 50f, 55f, 55f };
            tabla_productos.SetWidths(anchos);

            // DefaultCell settings apply only to cells added as phrases after they are set. So the
            // header gets this light cyan, and the data rows get white from the switch below.
            tabla_productos.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(224, 255, 255); // Color de fondo para el encabezado
            tabla_productos.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(0, 0, 0); // Color del borde

            tabla_productos.AddCell(Cod);
            tabla_productos.AddCell(Stock);
            tabla_productos.AddCell(Desc);
            tabla_productos.AddCell(Prov);
            tabla_productos.AddCell(VenceCol);
            tabla_productos.AddCell(Pcell2);
            tabla_productos.AddCell(CeldaSubtotal);

            tabla_productos.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255); // Color de fondo para las filas de datos
            string datosDesdePhp = "";

            if (Global.secc != "")
            {
                string secc = Global.secc;
                string dato1Secc = secc;

                // Reverses the three '/' parts of the picker text, so day/month/year becomes
                // year-month-day for the server.
                string fechaNueva = Vence.Text;
                string[] fechaOriginal = fechaNueva.Split('/');
                string v_selec = fechaOriginal[2] + "-" + fechaOriginal[1] + "-" + fechaOriginal[0];

                HttpWebRequest requestSecc = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/rep_prod_vence_x_secc.php");
                requestSecc.Method = "POST";
                // The body carries the section and then the date, each followed by ▼. UrlEncode
                // escapes the separators and any spaces, so the body stays one form field.
                byte[] byteArraySecc = Encoding.UTF8.GetBytes("nu=" + WebUtility.UrlEncode($"{dato1Secc}▼{v_selec}▼"));
                requestSecc.ContentType = "application/x-www-form-urlencoded";
                requestSecc.ContentLength = byteArraySecc.Length;

                Stream streamSecc = requestSecc.GetRequestStream();
                streamSecc.Write(byteArraySecc, 0, byteArraySecc.Length);
                streamSecc.Close();

                // Obtiene la respuesta del servidor
                WebResponse responseSecc = requestSecc.GetResponse();
                streamSecc = responseSecc.GetResponseStream();
                StreamReader readerSecc = new StreamReader(streamSecc);
                datosDesdePhp = readerSecc.ReadToEnd();

                // Cierra el lector de respuesta y el stream
                readerSecc.Close();
                streamSecc.Close();
                responseSecc.Close();

                // Only the first field is tested here; the whole text is parsed into rows further
                // down.
                string[] partesSecc = datosDesdePhp.Split('▲');

                // A first ▲ field longer than 100 characters is taken as a server error text and
                // shown as it is, and the report stops.
                if (partesSecc[0].Length > 100)
                {
                    MessageBox.Show(datosDesdePhp);
                    doc.Close();
                    archivo.Close();
                    mensaje_lab.Visible = false;
                    return;
                }
            }
            else
            {
                string[] fechaOriginalTodo = Vence.Text.Split('/');
                string v_selecTodo = fechaOriginalTodo[2] + "-" + fechaOriginalTodo[1] + "-" + fechaOriginalTodo[0];

                // Same exchange as the section branch, but against the all-products script and
                // sending only the date.
                HttpWebRequest requestTodo = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/rep_prod_vence_x_todo.php");
                requestTodo.Method = "POST";
                byte[] byteArrayTodo = Encoding.UTF8.GetBytes("nu=" + WebUtility.UrlEncode($"{v_selecTodo}▼"));
                requestTodo.ContentType = "application/x-www-form-urlencoded";
                requestTodo.ContentLength = byteArrayTodo.Length;

                Stream streamTodo = requestTodo.GetRequestStream();
                streamTodo.Write(byteArrayTodo, 0, byteArrayTodo.Length);
                streamTodo.Close();

                // Obtiene la respuesta del servidor
                WebResponse responseTodo = requestTodo.GetResponse();
                streamTodo = responseTodo.GetResponseStream();
                StreamReader readerTodo = new StreamReader(streamTodo);
                datosDesdePhp = readerTodo.ReadToEnd();

                // Cierra el lector de respuesta y el stream
                readerTodo.Close();
                streamTodo.Close();
                responseTodo.Close();

                string[] partesTodo = datosDesdePhp.Split('▲');

                // Same length test as in the section branch; here the application is also told to
                // exit after the message.
                if (partesTodo[0].Length > 100)
                {
                    MessageBox.Show(datosDesdePhp);
                    doc.Close();
                    archivo.Close();
                    mensaje_lab.Visible = false;
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                mensaje_lab.Visible = false;
            }

            // Rows are split by ↔ and fields by ▲: 0 code, 1 stock, 2 description, 3 provider, 4
            // purchase price, 5 subtotal, 6 expiry as year-month-day. A row with an empty first
            // field, such as the one after a trailing ↔, is skipped.
            if (datosDesdePhp != "")
            {
                string[] lines = datosDesdePhp.Split('↔');
                foreach (string line in lines)
                {
                    string[] columns = line.Split('▲');
                    if (columns[0] != "")
                    {
                        Paragraph CodProd = new Paragraph();
                        CodProd.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
                        CodProd.Add(new Chunk(columns[0]));

                        Paragraph StockProd = new Paragraph();
                        StockProd.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
                        // Stock is parsed and printed again with grouping and at most two decimals
                        // in the current culture. For example, in an English culture 1234.5
                        // becomes 1,234.5 and 3.0 becomes 3. A stock that does not parse throws
                        // and ends the report.
                        StockProd.Add(new Chunk(double.Parse(columns[1]).ToString("#,##0.##")));

                        Paragraph DescProd = new Paragraph();
                        DescProd.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
                        DescProd.Add(new Chunk(columns[2]));

                        Paragraph CodProvProd = new Paragraph();
                        CodProvProd.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
                        CodProvProd.Add(new Chunk(columns[3]));
                        // Reverses the year-month-day parts of field 6 into day-month-year; a date
                        // without two dashes throws.
                        string[] partesFecha = columns[6].Split('-');
                        string VenceProd = $"{partesFecha[2]}-{partesFecha[1]}-{partesFecha[0]}";
                        Paragraph VenceP = new Paragraph();
                        VenceP.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black);
                        VenceP.Add(new Chunk(VenceProd));
                        double PrecioComp = 0;
                        double Subtotal = 0;

                        // If the price or the subtotal fails to parse, both are set to 0 and the
                        // row still prints.
                        try
                        {
                            PrecioComp = double.Parse(columns[4]);
                            Subtotal = double.Parse(columns[5]);

                        }
                        catch
                        {
                            PrecioComp = 0;
                            Subtotal = 0;

                        }
                        // Money cells are right aligned with light gray borders and use the same
                        // #,##0.## format as the total.
                        Phrase PCompraProd = new Phrase(string.Format("{0:#,##0.##}", PrecioComp), FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black));
                        PdfPCell P = new PdfPCell(PCompraProd);
                        P.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                        P.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                        P.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                        Phrase SubtotalProd = new Phrase(string.Format("{0:#,##0.##}", Subtotal), FontFactory.GetFont(FontFactory.DefaultEncoding, 9, BaseColor.Black));
                        PdfPCell Pcell = new PdfPCell(SubtotalProd);
                        Pcell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                        Pcell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                        Pcell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                        // Switches the DefaultCell border to light gray so the five phrase cells
                        // of a data row match the two money cells; the header was already added
                        // with black borders.
                        tabla_productos.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                        tabla_productos.AddCell(CodProd);
                        tabla_productos.AddCell(StockProd);
                        tabla_productos.AddCell(DescProd);
                        tabla_productos.AddCell(CodProvProd);
                        tabla_productos.AddCell(VenceP);
                        tabla_productos.AddCell(P);
                        tabla_productos.AddCell(Pcell);
                        // Parses columns[5] again outside the try block, so a bad subtotal that
                        // was shown as 0 above throws here.
                        Global.Total_Rep_Prod += double.Parse(columns[5]);
                    }
                }
            }
            // The total is added before the table, so it appears above the product list.
            Paragraph Total = new Paragraph();
            Total.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 14, BaseColor.Blue);
            Total.Add(new Chunk("Valor Total " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", Global.Total_Rep_Prod)));
            Total.Alignment = Element.ALIGN_RIGHT;
            doc.Add(Total);
            // A dot in 2 point type adds a small gap between the total and the table.
            Paragraph ene = new Paragraph();
            ene.Font = FontFactory.GetFont(FontFactory.DefaultEncoding, 2, BaseColor.Black);
            ene.Add(new Chunk("."));
            ene.Alignment = Element.ALIGN_LEFT;
            doc.Add(ene);
            doc.Add(tabla_productos);
            // The document is closed before the file is opened, because iTextSharp writes the end
            // of the PDF on Close.
            writer.Flush();
            doc.Close();
            archivo.Close(); // the port leaves the stream open
            mensaje_lab.Visible = false;
            // Opens the finished file through Global.AbrirDocumento, using the same path the
            // stream wrote to.
            Global.AbrirDocumento(outputFileName);

        }

        /// <summary>
        /// On hover the label takes a button look by copying the colours of Button2; MouseLeave
        /// puts back the plain label.
        /// </summary>
        private void label25_MouseMove_1(object sender, MouseEventArgs e)
        {
            label25.Text = "Reportar >";
            label25.BackColor = Button2.BackColor;
            label25.ForeColor = Button2.ForeColor;
            label25.TextAlign = ContentAlignment.MiddleCenter;
        }

        private void label25_MouseLeave_1(object sender, EventArgs e)
        {
            label25.Text = "Vence >";
            label25.BackColor = Color.White;
            label25.ForeColor = Color.Black;
            label25.TextAlign = ContentAlignment.MiddleRight;
        }

        private void Btn_Cerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PDC1_CheckedChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Limpiar runs both when the button is checked and when it is unchecked. Only checking
        /// makes Enter trigger Button1, sets TextBox7 to 0 and moves focus to textBox9.
        /// </summary>
        private void RadioButton1_CheckedChanged_1(object sender, EventArgs e)
        {
            Limpiar();
            if (RadioButton1.Checked)
            {
                AcceptButton = Button1;
                TextBox7.Text = "0";
                textBox9.Select();
            }
        }

        private void No_Buscar_CheckedChanged(object sender, EventArgs e)
        {


        }

        private void ComboBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Caps the section text at 30 characters and lists matching section names from the server
        /// in DataG2 under the combo. It runs on each text change, and each change makes one
        /// synchronous HTTP round trip on the UI thread.
        /// </summary>
        private void ComboBox1_TextChanged(object sender, EventArgs e)
        {
            // Assigning the cut text raises TextChanged again; that nested call skips this warning
            // because the text is now 30 characters long.
            if (ComboBox1.Text.Length > 30)
            {
                MessageBox.Show("No se permite texto mayor a 30 dógitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ComboBox1.Text = ComboBox1.Text.Substring(0, 30);
                // Moves the caret to the end of the cut text so typing continues there.
                ComboBox1.SelectionStart = ComboBox1.Text.Length + 1;
            }
            if (ComboBox1.Text == "")
            {
                DataG2.Visible = false;
            }
            else
            {
                // Old matches are cleared before each lookup so the grid only holds results for
                // the current text.
                this.DataG2.Rows.Clear();
                string valor = ComboBox1.Text;
                this.Cursor = Cursors.WaitCursor;
                // Crea una solicitud HTTP POST
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/listar_seccion.php");
                request.Method = "POST";

                // Convierte los datos a bytes
                byte[] byteArray = Encoding.UTF8.GetBytes("nu=" + WebUtility.UrlEncode($"{valor}▼"));
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = byteArray.Length;

                string datosDesdePhp;
                try
                {
                    // Envía los datos
                    Stream dataStream = request.GetRequestStream();
                    dataStream.Write(byteArray, 0, byteArray.Length);
                    dataStream.Close();

                    // Obtiene la respuesta del servidor
                    WebResponse response = request.GetResponse();
                    dataStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    datosDesdePhp = reader.ReadToEnd();

                    // Cierra el lector de respuesta y el stream
                    reader.Close();
                    dataStream.Close();
                    response.Close();
                }
                catch (Exception ex)
                {
                    // When the request fails, the cursor is restored and the grid is left with no
                    // rows, since they were cleared above.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                string[] parts = datosDesdePhp.Split('▲');

                this.Cursor = Cursors.Default;

                // A reply containing "<br" in any letter case is taken as server error text and
                // shown instead of being listed.
                string upperStr = datosDesdePhp.ToUpper();
                bool containsBR = upperStr.Contains("<BR");

                if (containsBR)
                {
                    MessageBox.Show(datosDesdePhp);
                }
                else
                {
                    if (datosDesdePhp != "")
                    {
                        this.DataG2.Visible = true;

                        // Only the first ▲ field of each ↔ row is listed; rows whose first field
                        // is empty are skipped.
                        string[] lines = datosDesdePhp.Split('↔');

                        foreach (string line in lines)
                        {
                            string[] columns = line.Split('▲');

                            // Rellena las celdas del DataGridView con los datos correspondientes
                            if (columns[0] != "")
                            {
                                DataG2.Rows.Add(new object[] { columns[0] });
                            }
                        }
                        this.DataG2.Visible = true;

                        // Places the grid directly under the combo like a dropdown: one pixel
                        // below it and as wide as it, with the column 18 pixels narrower. The
                        // height is half the combo width, so a combo 200 pixels wide gives a grid
                        // 100 pixels tall.
                        this.DataG2.Left = ComboBox1.Left;
                        this.DataG2.Top = ComboBox1.Top + ComboBox1.Height + 1;
                        this.DataG2.Width = ComboBox1.Width;
                        DataG2.Columns[0].Width = ComboBox1.Width - 18;
                        DataG2.Height = ComboBox1.Width / 2;
                    }
                    else
                    {
                        DataG2.Visible = false;
                    }
                }
            }
        }
        private void ComboBox2_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the same 30 character cap and lookup as ComboBox1_TextChanged, but for
        /// subsection names. It places the shared DataG2 under ComboBox2.
        /// </summary>
        private void ComboBox2_TextChanged(object sender, EventArgs e)
        {
            string texto = ComboBox2.Text;
            int limiteDeTexto = 30; // Límite de texto deseado

            // Verificar si el texto ingresado supera el límite
            if (texto.Length > limiteDeTexto)
            {
                MessageBox.Show("No se permite texto mayor a " + limiteDeTexto + " dógitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Eliminar el exceso de texto
                texto = texto.Substring(0, limiteDeTexto);
                ComboBox2.Text = texto;
            }
            if (ComboBox2.Text == "")
            {
                DataG2.Visible = false;
            }
            else
            {
                this.DataG2.Rows.Clear();
                string valor = ComboBox2.Text;
                this.Cursor = Cursors.WaitCursor;
                // Crea una solicitud HTTP POST
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/listar_sub_secc.php");
                request.Method = "POST";

                // Convierte los datos a bytes
                byte[] byteArray = Encoding.UTF8.GetBytes("nu=" + WebUtility.UrlEncode($"{valor}▼"));
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = byteArray.Length;

                string datosDesdePhp;
                try
                {
                    // Envía los datos
                    Stream dataStream = request.GetRequestStream();
                    dataStream.Write(byteArray, 0, byteArray.Length);
                    dataStream.Close();

                    // Obtiene la respuesta del servidor
                    WebResponse response = request.GetResponse();
                    dataStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    datosDesdePhp = reader.ReadToEnd();

                    // Cierra el lector de respuesta y el stream
                    reader.Close();
                    dataStream.Close();
                    response.Close();
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                string[] parts = datosDesdePhp.Split('▲');
                this.Cursor = Cursors.Default;

                string upperStr = datosDesdePhp.ToUpper();
                bool containsBR = upperStr.Contains("<BR");
                if (containsBR)
                {
                    MessageBox.Show(datosDesdePhp);
                }
                else
                {
                    if (datosDesdePhp != "")
                    {
                        this.DataG2.Visible = true;

                        string[] lines = datosDesdePhp.Split('↔');

                        foreach (string line in lines)
                        {
                            string[] columns = line.Split('▲');

                            // Rellena las celdas del DataGridView con los datos correspondientes
                            if (columns[0] != "")
                            {
                                DataG2.Rows.Add(new object[] { columns[0] });
                            }
                        }
                        this.DataG2.Visible = true;

                        this.DataG2.Left = ComboBox2.Left;
                        this.DataG2.Top = ComboBox2.Top + ComboBox2.Height + 1;
                        this.DataG2.Width = ComboBox2.Width;
                        DataG2.Columns[0].Width = ComboBox2.Width - 18;
                        DataG2.Height = ComboBox2.Width / 2;
                    }
                    else
                    {
                        DataG2.Visible = false;
                    }
                }
            }
        }

        private void ComboBox4_SelectedIndexChanged_1(object sender, EventArgs e)
        {


        }

        private void ComboBox3_SelectedIndexChanged_1(object sender, EventArgs e)
        {


        }

        private void Apartir2_TextChanged(object sender, EventArgs e)
        {

        }

        private void Apartir3_TextChanged(object sender, EventArgs e)
        {

        }


        private void Vence_ValueChanged(object sender, EventArgs e)
        {
        }

        private void Ruta_img_TextChanged(object sender, EventArgs e)
        {

        }


        private void Rec3_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Sale price = purchase × (1 + Rec2/100), and margin = purchase × Rec2/100. For example,
        /// purchase 1000 with Rec2 20 gives price 1200 and margin 200. Input that does not parse,
        /// such as a lone "-" or ".", leaves the price as it was.
        /// </summary>
        private void Rec2_Leave(object sender, EventArgs e)
        {
            // A markup of exactly "0" copies the purchase price straight into the sale price. If
            // both fields are filled, the formula below then computes it again.
            if (Rec2.Text == "0")
            {
                Precio2.Text = txtPrecioComp.Text;
            }
            // Both texts must be non-empty. The single & evaluates both sides, which changes
            // nothing here because neither side has side effects.
            if ((Rec2.Text.Length > 0) & (txtPrecioComp.Text.Length > 0))
            {
                try
                {
                    // label16 is only updated when parsing succeeds, the same as Precio2.
                    double PrecioVa = double.Parse(txtPrecioComp.Text) + ((double.Parse(txtPrecioComp.Text) * double.Parse(Rec2.Text)) / 100);
                    double M = double.Parse(txtPrecioComp.Text) * (double.Parse(Rec2.Text) / 100);
                    Precio2.Text = string.Format("{0:0.##}", PrecioVa);
                    label16.Text = "Margen " + string.Format("{0:#,##0.##}", M);
                }
                catch (Exception)
                {

                }
            }
            // A zero result is shown as an empty field. For example, purchase 1000 with Rec2 at
            // -100 gives 0, and Precio2 is cleared.
            if (Precio2.Text == "0")
            {
                Precio2.Text = "";
            }
        }

        /// <summary>
        /// Works backwards from a typed sale price to a markup percentage: (price − purchase) /
        /// purchase × 100. For example, price 1200 with purchase 1000 gives 20, shown with up to
        /// seven decimals.
        /// </summary>
        private void Precio3_Leave_1(object sender, EventArgs e)
        {
            // A "0" sale price is cleared first; it then fails the length check, so Rec3 keeps its
            // old value.
            if (Precio3.Text == "0")
            {
                Precio3.Text = "";
            }
            // Rec3 must already hold text to be computed again; an empty Rec3 stays empty.
            if ((Rec3.Text.Length > 0) & (Precio3.Text.Length > 0) & (txtPrecioComp.Text.Length > 0))
            {
                try
                {
                    double resta = double.Parse(Precio3.Text) - double.Parse(txtPrecioComp.Text);
                    double resultado2 = (resta / double.Parse(txtPrecioComp.Text)) * 100;
                    Rec3.Text = string.Format("{0:0.#######}", resultado2);
                }
                catch (Exception)
                {

                }
            }
        }


        /// <summary>
        /// Toggles the purchases panel. When the panel is open, the click first tidies the invoice
        /// number and opens the compras_reg dialog filled with provider, invoice and timbrado. It
        /// then closes the panel and clears the three option boxes. When the panel is closed, the
        /// click only opens it.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (panel_Compras.Visible == true)
            {
                if (Txt_FactNum.Text.Length > 0)
                {
                    // Text already in the 3-3-7 dashed form is left alone. Otherwise the first 13
                    // characters are cut into 3, 3 and 7 and joined with dashes, so 0011234567890
                    // becomes 001-123-4567890 and any characters after the thirteenth are dropped.
                    // Text shorter than 13 characters makes Substring throw, and the empty catch
                    // leaves it unchanged.
                    string pattern = @"^\d{3}-\d{3}-\d{7}$";
                    string input = Txt_FactNum.Text;
                    try
                    {
                        if (!Regex.IsMatch(input, pattern))
                        {
                            string x1 = Txt_FactNum.Text.Substring(0, 3);
                            string x2 = Txt_FactNum.Text.Substring(3, 3);
                            string x3 = Txt_FactNum.Text.Substring(6, 7);

                            Txt_FactNum.Text = string.Format("{0:D3}-{1:D3}-{2:D7}", x1, x2, x3);

                        }
                    }
                    catch
                    {
                    }
                }
                NORSARIA.compras_reg rep = new NORSARIA.compras_reg();
                if (ComboBox5.Text.Length > 0)
                {
                    // The provider field gets the name and the RUC joined by " | ", but only when
                    // a provider name is given.
                    rep.com_prov.Text = ComboBox5.Text.Trim() + " | " + Txt_RUC.Text.Trim();
                }
                rep.Txt_Fact.Text = Txt_FactNum.Text.Trim();
                rep.Txt_Timbrado.Text = Txt_timbrado.Text.Trim();
                // ShowDialog blocks until the dialog closes. The panel stays visible meanwhile, so
                // the next if hides it.
                rep.ShowDialog();
                rep.Dispose();
            }
            // Tested after the dialog; the if/else if pair flips visibility exactly once per
            // click.
            if (panel_Compras.Visible == true)
            {
                panel_Compras.Visible = false;
                Btn_compras.Text = "Compras";
                chec_ElimComp.Checked = false;
                chec_ModComp.Checked = false;
                chec_Compras.Checked = false;
            }
            else if (panel_Compras.Visible == false)
            {
                panel_Compras.Visible = true;
                Btn_compras.Text = "Ver Compras";
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clicking the panel background clears all three purchase options.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {

            chec_ElimComp.Checked = false;
            chec_ModComp.Checked = false;
            chec_Compras.Checked = false;
        }

        private void Txt_FactNum_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the same 3-3-7 reshaping as the purchases button when the field loses focus;
        /// empty text is left alone.
        /// </summary>
        private void Txt_FactNum_Leave(object sender, EventArgs e)
        {
            if (Txt_FactNum.Text.Length > 0)
            {

                string pattern = @"^\d{3}-\d{3}-\d{7}$";
                string input = Txt_FactNum.Text;
                try
                {
                    if (!Regex.IsMatch(input, pattern))
                    {
                        string x1 = Txt_FactNum.Text.Substring(0, 3);
                        string x2 = Txt_FactNum.Text.Substring(3, 3);
                        string x3 = Txt_FactNum.Text.Substring(6, 7);

                        Txt_FactNum.Text = string.Format("{0:D3}-{1:D3}-{2:D7}", x1, x2, x3);

                    }
                }
                catch
                {
                }
            }
        }

        private void Txt_timbrado_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaving the timbrado field while the panel is hidden calls the purchases button handler.
        /// With the panel hidden, that handler only shows the panel, and the user is then asked to
        /// pick an option.
        /// </summary>
        private void Txt_timbrado_Leave(object sender, EventArgs e)
        {

            if (!panel_Compras.Visible)
            {
                button8_Click(null, null);
                MessageBox.Show("Marque una opción para continuar o presione el botón ''Compras'' para ver reporte.");
            }
        }

        /// <summary>
        /// Deletes a whole purchase record on the server after checking provider, RUC, invoice and
        /// timbrado in that order, with each failure focusing its own field. The invoice number is
        /// reshaped before the timbrado check, so the reshaped text stays even when that check
        /// fails.
        /// </summary>
        private void Btn_EminaComp_Click_1(object sender, EventArgs e)
        {
            if (ComboBox5.Text == "")
            {
                MessageBox.Show("Indique un proveedor para continuar.");
                ComboBox5.Focus();
            }
            else if (Txt_RUC.Text == "")
            {
                MessageBox.Show("Indique el RUC del Cliente para continuar.");
                Txt_RUC.Focus();
            }
            else if (Txt_FactNum.Text == "")
            {
                MessageBox.Show("Escriba un Número de Factura para continuar.");
                Txt_FactNum.Focus();
            }
            else
            {
                string pattern = @"^\d{3}-\d{3}-\d{7}$";
                string input = Txt_FactNum.Text;

                try
                {
                    if (!Regex.IsMatch(input, pattern))
                    {
                        string x1 = Txt_FactNum.Text.Substring(0, 3);
                        string x2 = Txt_FactNum.Text.Substring(3, 3);
                        string x3 = Txt_FactNum.Text.Substring(6, 7);

                        Txt_FactNum.Text = string.Format("{0:D3}-{1:D3}-{2:D7}", x1, x2, x3);
                    }
                }
                catch
                {
                }
                if (Txt_timbrado.Text == "")
                {
                    MessageBox.Show("Escriba un Número de Timbrado para continuar.");
                    Txt_timbrado.Focus();
                }
                else
                {
                    // The options are cleared before the confirmation, so answering No also leaves
                    // them unchecked.
                    chec_ElimComp.Checked = false;
                    chec_ModComp.Checked = false;
                    chec_Compras.Checked = false;

                    DialogResult resultado = MessageBox.Show("¿Confirma que realmente desea eliminar todo el registro de esta compra?", "¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resultado == DialogResult.No)
                        return;

                    // Fields are sent in this order: empty, the fixed value 4, provider, RUC,
                    // invoice, timbrado and textBox9. Each is followed by ▼, and all except the
                    // first two are trimmed.
                    string dato1 = "";
                    string dato2 = "4";

                    this.Cursor = Cursors.WaitCursor;

                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/delete_productos.php");
                    request.Method = "POST";
                    byte[] byteArray = Encoding.UTF8.GetBytes("nu=" + WebUtility.UrlEncode($"{dato1}▼{dato2}▼{ComboBox5.Text.Trim()}▼{Txt_RUC.Text.Trim()}▼{Txt_FactNum.Text.Trim()}▼{Txt_timbrado.Text.Trim()}▼{textBox9.Text.Trim()}▼"));
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = byteArray.Length;

                    Stream dataStream = request.GetRequestStream();
                    dataStream.Write(byteArray, 0, byteArray.Length);
                    dataStream.Close();

                    WebResponse response = request.GetResponse();
                    dataStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    string datosDesdePhp = reader.ReadToEnd();

                    reader.Close();
                    dataStream.Close();
                    response.Close();

                    string[] parts = datosDesdePhp.Split('▲');
                    // The reply text from the server is the only result shown to the user.
                    this.Cursor = Cursors.Default;

                    MessageBox.Show(datosDesdePhp);
                }
            }
        }

        /// <summary>
        /// The three purchase options work as a choice of one: checking one unchecks the other two.
        /// Those unchecks raise their own handlers, which do nothing because their boxes are now
        /// unchecked.
        /// </summary>
        private void chec_Compras_CheckedChanged(object sender, EventArgs e)
        {
            if (chec_Compras.Checked)
            {
                chec_ModComp.Checked = false;
                chec_ElimComp.Checked = false;
            }
        }

        private void chec_ModComp_CheckedChanged_1(object sender, EventArgs e)
        {
            if (chec_ModComp.Checked)
            {
                chec_Compras.Checked = false;
                chec_ElimComp.Checked = false;
            }
        }

        private void chec_ElimComp_CheckedChanged_1(object sender, EventArgs e)
        {
            if (chec_ElimComp.Checked)
            {
                chec_ModComp.Checked = false;
                chec_Compras.Checked = false;
            }
        }

        private void ComboBox5_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the provider form modally and disposes it once it closes.
        /// </summary>
        private void Label14_Click(object sender, EventArgs e)
        {
            NORSARIA.Proveedor v = new NORSARIA.Proveedor();
            v.ShowDialog();
            v.Dispose();
        }
    }
}
