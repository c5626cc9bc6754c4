/*
 * Builds an A4 PDF income receipt from the shared Global fields, saves it and opens it. The
 * receipt number names the file, an optional logo and a title head the page, and a one-column
 * grey-bordered table follows with the number, print date, four amounts in figures and in words,
 * payer, concept and signer. All Global fields read here must be set before the call, and null is
 * returned once the file is written and opened.
 */
using System;

namespace SYRETIX
{
    public class pdf_mostrar_reciboI
    {
        public object Mostrar_reciboI_pdf()
        {

            string com_ = SYRETIX.Global.comprobante;
            // The path is rooted at the current drive, so the INGRESOS folder must already exist
            // there, and FileMode.Create overwrites any earlier receipt with the same number.
            string nombrearchivo_ = @"\DOC_PDF\RECIBOS_PDF\INGRESOS\" + com_ + "_RECIBO" + ".pdf";


            // Margins are 30 points on the left and 20 on the right, top and bottom.
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 30, 20, 20, 20);
            using System.IO.FileStream archivo = new System.IO.FileStream(nombrearchivo_, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
            iTextSharp.text.pdf.PdfWriter wri = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, archivo);

            // Level 9 is the strongest compression, and full compression also packs the PDF's
            // internal object tables.
            wri.CompressionLevel = 9;
            wri.SetFullCompression();

            doc.Open();
            doc.NewPage();

            // The logo is read from logo.png in the working directory, and any failure is
            // swallowed so the receipt is still produced without it.
            try
            {
                ////LOGO 
                iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(System.IO.Path.GetFullPath("logo.png"));
                logo.CompressionLevel = 0; 
                doc.Add(logo);

            }
            catch (Exception)
            {
            }

            iTextSharp.text.pdf.PdfContentByte canvas = wri.DirectContent;
            float top = doc.PageSize.Top;

            //TITULO------------------------------------------------
            iTextSharp.text.Paragraph titular = new iTextSharp.text.Paragraph
            {
                Font = iTextSharp.text.FontFactory.GetFont("Times", 18, iTextSharp.text.BaseColor.Black)
            };

            titular.Add(new iTextSharp.text.Chunk("* RECIBO DE DINERO * "));
            doc.Add(titular);



            // A single-space paragraph leaves one blank line between the title and the table.
            iTextSharp.text.Paragraph cuerpo = new iTextSharp.text.Paragraph(" ");
            doc.Add(cuerpo);

            //aki poblado -------------------------------------------------------------

            canvas.SetColorFill(iTextSharp.text.BaseColor.Black);
            canvas.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont("arial.ttf", iTextSharp.text.pdf.BaseFont.IDENTITY_H, true), 12);


            // The four worded amounts keep the same order as the figures: monto pairs with SIMB_
            // and monto2 to monto4 with simboloMoneda2 to simboloMoneda4.
            var NumLet = new SYRETIX.NumLet();
            var letras1 = NumLet.enletras(SYRETIX.Global.monto);
            var letras2 = NumLet.enletras(SYRETIX.Global.monto2);
            var letras3 = NumLet.enletras(SYRETIX.Global.monto3);
            var letras4 = NumLet.enletras(SYRETIX.Global.monto4);




            iTextSharp.text.pdf.PdfPTable tc_ = new iTextSharp.text.pdf.PdfPTable(1);
            tc_.WidthPercentage = 100;
            tc_.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(128, 128, 128); // Gris en RGB


            tc_.AddCell("Número " + com_);
            // The date is the moment of printing, formatted by the current culture.
            tc_.AddCell("Fecha " + DateTime.Now.ToString());
            
            // Each amount is parsed with double.Parse under the current culture, so an empty or
            // non-numeric monto throws here, after the file is already open; using releases it.
            // "#,##0.##" drops zero decimals: 1500 prints as 1,500 and 1500.5 as 1,500.5.
            tc_.AddCell("Son " + SYRETIX.Global.SIMB_+ " "+ double.Parse(SYRETIX.Global.monto).ToString("#,##0.##") + ".- | "+ SYRETIX.Global.simboloMoneda2 + " " + double.Parse(SYRETIX.Global.monto2).ToString("#,##0.##") + ".- | " + SYRETIX.Global.simboloMoneda3 + " " + double.Parse(SYRETIX.Global.monto3).ToString("#,##0.##") + ".- | " + SYRETIX.Global.simboloMoneda4 + " " + double.Parse(SYRETIX.Global.monto4).ToString("#,##0.##") + ".-");

            tc_.AddCell("Recibí de " + SYRETIX.Global.nombre.ToUpper());

            tc_.AddCell("La cantidad de " + SYRETIX.Global.SIMB_ + " " + letras1 + ".- | " + SYRETIX.Global.simboloMoneda2 + " " + letras2 + ".- | " + SYRETIX.Global.simboloMoneda3 + " " + letras3 + ".- | "+SYRETIX.Global.simboloMoneda4+" "+ letras4 + ".-");
            tc_.AddCell("En concepto de " + SYRETIX.Global.concepto.ToUpper() + ".");
            // The blank row leaves room for the handwritten signature.
            tc_.AddCell(" ");
            tc_.AddCell("Firma del/la responsable de  " + SYRETIX.Global._nom_empresa + " (" + SYRETIX.Global.USUARIO_SIST.ToUpper() + ")");



            // Agrega la tabla al documento
            doc.Add(tc_);
            wri.Flush();
            // Closing the document writes the PDF's closing structures, so it must come before the
            // file is opened for viewing.
            doc.Close();
            archivo.Close();

            Global.AbrirDocumento(nombrearchivo_);



            return null;
        }
    }
}
