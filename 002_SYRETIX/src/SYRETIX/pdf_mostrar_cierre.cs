/*
 * Builds a one-page A4 cash closing report as a PDF, saves it under a timestamped name and opens
 * it with Global.AbrirDocumento. The title and the three amounts are read from Global, so those
 * values must be set before this is called.
 */
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

namespace SYRETIX
{
    public class pdf_mostrar_cierre
    {
        public object Mostrar_Cierre_pdf()
        {
            string fecha = DateTime.Today.ToString("dd-MM-yy");
            // The name holds only the date and the hour and minute, so a second closing in the
            // same minute reuses the name and FileMode.Create overwrites the first file.
            string ruta = "\\DOC_PDF\\CIERRES_PDF\\" + DateTime.Now.ToString("dd-MM-yy") + "_" + DateTime.Now.ToString("HH-mm") + "_CIERRE.pdf";
            Document doc = new Document(PageSize.A4, 30, 20, 20, 20);

            FileStream archivo = new FileStream(ruta, FileMode.Create, FileAccess.Write, FileShare.None);
            PdfWriter writer = PdfWriter.GetInstance(doc, archivo);
            writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();
            doc.Open();
            doc.NewPage();
            float bordeSuperior = doc.PageSize.Top;

            try
            {
                // If logo.png is missing or unreadable, the exception is swallowed and the report
                // is built without a logo.
                Image logo = Image.GetInstance(System.IO.Path.GetFullPath("logo.png"));
                logo.CompressionLevel = PdfStream.NO_COMPRESSION;
                doc.Add(logo);
            }
            catch (Exception) { }

            PdfContentByte pdfContentByte = writer.DirectContent;
            Paragraph linea = new Paragraph();
            linea.Font = FontFactory.GetFont(FontFactory.TIMES, 18, BaseColor.Black);
            linea.Add(new Chunk("CIERRE DE CAJA - " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString()));
            doc.Add(linea);
            doc.Add(new Paragraph(" "));

            pdfContentByte.SetColorFill(BaseColor.Black);
            // A one-column table, so each AddCell becomes its own full-width row.
            PdfPTable tabla1 = new PdfPTable(1);
            tabla1.WidthPercentage = 100;
            tabla1.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(128, 128, 128);
            tabla1.AddCell("Monto declarado: " + Global.SIMB_ + " " + Global.mon_declarado);
            tabla1.AddCell("Monto según Computo: " + Global.SIMB_ + " " + Global.mon_computo);
            tabla1.AddCell("Resultado del Cierre: " + Global.SIMB_ + " " + Global.mon_resultado);
            tabla1.AddCell(" ");
            tabla1.AddCell("Firma de Operador/a responsable:");
            doc.Add(tabla1);

            writer.Flush();
            // The document is closed before the stream, and both are closed before the file is
            // opened.
            doc.Close();
            archivo.Close();
            Global.AbrirDocumento(ruta);
            return null;
        }


    }
}
