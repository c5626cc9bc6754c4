/*
 * Writes a money-receipt PDF named after Global.comprobante and hands its path to
 * Global.AbrirDocumento. All content comes from Global fields: the number, four amounts with their
 * currency symbols, the company name, the concept and the signer's name. The current date and time
 * are added when the PDF is written, so those fields must be set before Mostrar_reciboE_pdf is
 * called.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.SQLite;

namespace SYRETIX
{
    public class pdf_mostrar_reciboE
    {
        public Object Mostrar_reciboE_pdf()
        {
            string comp = Global.comprobante;
            
            // With a leading backslash and no drive, the path resolves from the current drive's
            // root. FileMode.Create overwrites an earlier receipt with the same number.
            string Ruta = "\\DOC_PDF\\RECIBOS_PDF\\EGRESOS\\" + comp + "_RECIBOS.pdf";
            Document doc = new Document(PageSize.A4, 30, 20, 20, 20);
            using FileStream archivo = new FileStream(Ruta, FileMode.Create, FileAccess.Write, FileShare.None);
            PdfWriter writer = PdfWriter.GetInstance(doc, archivo);
            writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();
            doc.Open();
            doc.NewPage();
            //motrar imagen del encabezado
            try
            {
                // If logo.png is missing or unreadable, the empty catch lets the receipt go on
                // without a header image.
                iTextSharp.text.Image cabecera = iTextSharp.text.Image.GetInstance(System.IO.Path.GetFullPath("logo.png"));
                cabecera.CompressionLevel = 0;
                doc.Add(cabecera);
            }
            catch (Exception)
            {
            }
            //Direct Content
            PdfContentByte pdfContentByte = writer.DirectContent;

            //parrafo de titulo principal
            Paragraph p1 = new Paragraph();
            p1.Font = FontFactory.GetFont(FontFactory.TIMES, 18, BaseColor.Black);
            p1.Add(new Chunk("* RECIBO DE DINERO * "));
            doc.Add(p1);
            doc.Add(new Paragraph(" "));

            pdfContentByte.SetColorFill(BaseColor.Black);
            pdfContentByte.SetFontAndSize(BaseFont.CreateFont("arial.ttf", "Identity-H", true), 12);


            NumLet a = new NumLet();
            //variables que usara el metodo
            string tex = a.enletras(Global.monto);
            string tex2 = a.enletras(Global.monto2);
            string tex3 = a.enletras(Global.monto3);
            string tex4 = a.enletras(Global.monto4);

            //crear tabla
            PdfPTable tablaC = new PdfPTable(1);
            // With one column, each AddCell below becomes its own full-width row, in the order
            // added.
            tablaC.WidthPercentage = 100;
            tablaC.DefaultCell.BorderColor = new BaseColor(128, 128, 128);
            //agregar celdas
            tablaC.AddCell("Número " + comp);
            tablaC.AddCell("Fecha " + System.DateTime.Now.ToString());
            // Each amount is parsed with double.Parse and shown with up to two decimals: "1500.5"
            // gives "1,500.5" in a culture with comma groups and point decimals. An amount that
            // does not parse throws.
            tablaC.AddCell("Son " + Global.SIMB_ + " " + String.Format("{0:#,##0.##}", double.Parse(Global.monto)) + (".- | ") + Global.simboloMoneda2 + " " + String.Format("{0:#,##0.##}", double.Parse(Global.monto2))+ (".- | ")  + Global.simboloMoneda3 + " " + String.Format("{0:#,##0.##}", double.Parse(Global.monto3))+ (".- | ") + Global.simboloMoneda4 + " " + String.Format("{0:#,##0.##}", double.Parse(Global.monto4)) + (".-"));
            tablaC.AddCell("Recibí de " + Global._nom_empresa);
            tablaC.AddCell("La cantidad de " + Global.SIMB_ + " " + tex + (".- | ") + Global.simboloMoneda2 + " " + tex2+ (".- | ") + Global.simboloMoneda3 + " " + tex3+ (".- | ") + Global.simboloMoneda4 + " " + tex4 + (".-"));
            tablaC.AddCell("En concepto de " + Global.concepto + ".");
            tablaC.AddCell(" ");
            tablaC.AddCell("Firma " + Global.nombre.ToUpper());

            doc.Add(tablaC);

            // The document and file are closed before the path is passed on, so the whole file is
            // written by then.
            writer.Flush();
            doc.Close();
            archivo.Close();
            Global.AbrirDocumento(Ruta);
            return null;
        }
    }
}
