/*
 * Lays out a one-page promissory note as an A4 PDF from values already stored in Global, writes it
 * under \DOC_PDF\PAGARES_PDF\ and passes the path to Global.AbrirDocumento. PagareMostrarPDF opens
 * an iTextSharp Document and PdfWriter over a FileStream. It then adds, in order, an optional
 * logo, a centred title, a three-column header table, a one-cell body table with the amount in
 * figures and words, and a two-column signature table for debtor and co-debtor. Each of the three
 * tables is locked to 545 points wide. The Global fields must be set before the call.
 */
using System;
using System.IO;
using System.Data.SQLite;
using System.Diagnostics;
using System.Runtime.InteropServices;
// PDF -->
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser; // esta libreria es para poder parsear html a PDF

namespace SYRETIX
{
    public class pagarePDF
    {
        /// <summary>
        /// Always returns null; the useful result is the file written and opened. Exceptions
        /// outside the logo step are not caught here and reach the caller, though the using
        /// declaration still disposes the file stream.
        /// </summary>
        public object PagareMostrarPDF()
        {
            // Variable Locales
            string archivo = @"\DOC_PDF\PAGARES_PDF\" + string.Join("_", Global.AquienP.Split(Path.GetInvalidFileNameChars())) + '_' + DateTime.Now.ToString("dd-MM-yy") + '_' + DateTime.Now.ToString("HH-mm") + "_REPORTE.pdf";

            // A4 is 595 points wide, so with 30 on the left and 20 on the right the content width
            // is 595 − 30 − 20 = 545, the width each table below locks to.
            Document doc = new Document(PageSize.A4, 30f, 20f, 20f, 20f);
            // The name follows the pattern <AquienP>_dd-MM-yy_HH-mm_REPORTE.pdf, the characters of
            // AquienP that a file name can't hold replaced by '_'. Two notes for the
            // same person in the same minute map to the same file, and FileMode.Create overwrites
            // the earlier one.
            using FileStream fs = new FileStream(archivo, FileMode.Create, FileAccess.Write, FileShare.None);
            // las 4 últimas cifras son: izquiera, derecha, superior, inferior

            PdfWriter writer = PdfWriter.GetInstance(doc, fs);
            writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();

            // Content can be added only after Open.
            doc.Open();
            doc.NewPage();

            // The logo is looked up as logo.png in the process's current directory; if it is
            // missing or unreadable the exception is swallowed and the note is built without it.
            try
            {
                iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(Path.GetFullPath("logo.png"));
                logo.CompressionLevel = 0;
                doc.Add(logo);
            }
            catch (Exception) { }

            PdfContentByte cb = writer.DirectContent;

            float PageTop = doc.PageSize.Top;  //  tamaño maximo de la hoja

            Paragraph parrafo = new Paragraph();
            parrafo.Font = FontFactory.GetFont("Times", 18, iTextSharp.text.BaseColor.Black);
            parrafo.Alignment = Element.ALIGN_CENTER;
            parrafo.Add(new Chunk("PAGARÉ\n\n_"));
            doc.Add(parrafo);

            // Two rows of three cells: the labels Vencimiento, PAGARÉ and a blank on the first
            // row, then Fecha_VP, the Num1P/Num2P pair and the city with the date on the second.
            // Cells fill left to right, so each row needs exactly three AddCell calls in this
            // order.
            PdfPTable Cabecera = new PdfPTable(3);

            Phrase p0 = new Phrase("Vencimiento", FontFactory.GetFont("Times-Roman", 12, BaseColor.Black));
            PdfPCell r0 = new PdfPCell(p0);
            r0.HorizontalAlignment = Element.ALIGN_LEFT;
            // A white background and white border on a white page hide the grid while keeping cell
            // padding; these header cells keep the default border width, hidden only by its
            // colour.
            r0.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r0.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);

            Phrase p1 = new Phrase("PAGARÉ", FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r1 = new PdfPCell(p1);
            r1.HorizontalAlignment = Element.ALIGN_CENTER;
			r1.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r1.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);

            Phrase p2 = new Phrase(" ", FontFactory.GetFont("Times-Roman", 12, BaseColor.Black));
            PdfPCell r2 = new PdfPCell(p2);
            r2.HorizontalAlignment = Element.ALIGN_RIGHT;
            r2.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r2.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);

            Cabecera.HorizontalAlignment = Element.ALIGN_LEFT;
            Cabecera.TotalWidth = 545f;
            Cabecera.LockedWidth = true;
            // SetWidths takes relative weights; 70 + 80 + 395 = 545, so with the locked total
            // width they map one to one onto points.
            float[] widths = new float[] { 70, 80, 395 };  // ancho de las columnas a usar
            Cabecera.SetWidths(widths);

            Cabecera.AddCell(r0);
            Cabecera.AddCell(r1);
            Cabecera.AddCell(r2);

            Phrase p3 = new Phrase(Global.Fecha_VP, FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r3 = new PdfPCell(p3);
            r3.HorizontalAlignment = Element.ALIGN_LEFT;
            r3.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r3.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);

            // The two numbers are joined with a slash, e.g. 3 and 12 print as 3/12.
            Phrase p4 = new Phrase((Global.Num1P).ToString() + '/' + (Global.Num2P).ToString(), FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r4 = new PdfPCell(p4);
            r4.HorizontalAlignment = Element.ALIGN_CENTER;
            r4.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r4.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);

            Phrase p5 = new Phrase(Global.CiudadP + ", " + Global.FechaP + "\n_", FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r5 = new PdfPCell(p5);
            r5.HorizontalAlignment = Element.ALIGN_RIGHT;
            r5.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r5.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);

            Cabecera.AddCell(r3);
            Cabecera.AddCell(r4);
            Cabecera.AddCell(r5);
            doc.Add(Cabecera);

            // A single 545-point column holds the whole body in one justified cell, so the text
            // wraps across the full content width.
            PdfPTable TablaDet = new PdfPTable(1);
            NumLet numLet = new NumLet();   // Intanciar la clase para convertir el monto a letreo
            // The words are produced from the same MontoP value printed in figures; they are
            // trimmed and placed in parentheses after the figure.
            string letras = numLet.enletras(Global.MontoP);

            // SimP is placed directly before MontoP with no space, and AquienP is upper-cased, so
            // AquienP must not be null here or in the file name. Text_Pagare follows the amount
            // clause on a new line.
            Phrase p7 = new Phrase("\nMonto: " + Global.SimP + Global.MontoP + "\n\nEl día " + Global.FechaVLP + ", pagaré al Señor/a " + Global.AquienP.ToUpper() + ", titular de la cédula de identidad N° " + Global.CI_AquienP + ", en su domicilio sin protesto y solidariamente, la cantidad de " + Global.SimP + Global.MontoP + ". (" + letras.Trim() + ").\n" + Global.Text_Pagare + "\n_", FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r7 = new PdfPCell(p7);
            r7.HorizontalAlignment = Element.ALIGN_JUSTIFIED;
            r7.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r7.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r7.BorderWidth = 0f;

            TablaDet.HorizontalAlignment = Element.ALIGN_LEFT;
            TablaDet.TotalWidth = 545f;
            TablaDet.LockedWidth = true;
            float[] widths2 = new float[] { 545 };  // ancho de las columnas a usar
            TablaDet.SetWidths(widths2);

            TablaDet.AddCell(r7);
            doc.Add(TablaDet);

            // Twelve cells in two columns give six rows, filled left then right: signature line,
            // name, C.I., domicile, phone and role label. The left column is the debtor and the
            // right the co-debtor, so the cells must be added in that alternating order.
            PdfPTable Pie = new PdfPTable(2);

            // The four leading newlines leave space above the line for a handwritten signature.
            Phrase p8 = new Phrase("\n\n\n\n________________________________", FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r8 = new PdfPCell(p8);
            r8.HorizontalAlignment = Element.ALIGN_CENTER;
            r8.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r8.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r8.BorderWidth = 0f;

            Phrase p9 = new Phrase("\n\n\n\n________________________________", FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r9 = new PdfPCell(p9);
            r9.HorizontalAlignment = Element.ALIGN_CENTER;
            r9.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r9.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r9.BorderWidth = 0f;

            // DeuP, Co_DeuP, Dom_DeuP and Dom_CodP are upper-cased and so must not be null. The
            // C.I. and phone fields are only concatenated and print empty when null.
            Phrase p10 = new Phrase(Global.DeuP.ToUpper(), FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r10 = new PdfPCell(p10);
            r10.HorizontalAlignment = Element.ALIGN_CENTER;
            r10.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r10.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r10.BorderWidth = 0f;

            Phrase p11 = new Phrase(Global.Co_DeuP.ToUpper(), FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r11 = new PdfPCell(p11);
            r11.HorizontalAlignment = Element.ALIGN_CENTER;
            r11.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r11.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r11.BorderWidth = 0f;

            Phrase p12 = new Phrase("C.I. N°" + Global.CI_DeuP, FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r12 = new PdfPCell(p12);
            r12.HorizontalAlignment = Element.ALIGN_CENTER;
            r12.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r12.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r12.BorderWidth = 0f;

            Phrase p13 = new Phrase("C.I. N°" + Global.CI_CoDeuP, FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r13 = new PdfPCell(p13);
            r13.HorizontalAlignment = Element.ALIGN_CENTER;
            r13.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r13.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r13.BorderWidth = 0f;

            Phrase p14 = new Phrase("Domicilio: " + Global.Dom_DeuP.ToUpper(), FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r14 = new PdfPCell(p14);
            r14.HorizontalAlignment = Element.ALIGN_CENTER;
            r14.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r14.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r14.BorderWidth = 0f;

            Phrase p15 = new Phrase("Domicilio: " + Global.Dom_CodP.ToUpper(), FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r15 = new PdfPCell(p15);
            r15.HorizontalAlignment = Element.ALIGN_CENTER;
            r15.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r15.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r15.BorderWidth = 0f;

            Phrase p16 = new Phrase("Tel: " + Global.Cel_DeuP, FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r16 = new PdfPCell(p16);
            r16.HorizontalAlignment = Element.ALIGN_CENTER;
            r16.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r16.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r16.BorderWidth = 0f;

            Phrase p17 = new Phrase("Tel: " + Global.Cel_CoDeuP, FontFactory.GetFont("Times", 12, BaseColor.Black));
            PdfPCell r17 = new PdfPCell(p17);
            r17.HorizontalAlignment = Element.ALIGN_CENTER;
            r17.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r17.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r17.BorderWidth = 0f;

            // The role labels use a bold Courier font, unlike the Times text around them, and form
            // the last row under each column.
            Phrase p18 = new Phrase("DEUDOR", FontFactory.GetFont("Courier-Bold", 12, BaseColor.Black));
            PdfPCell r18 = new PdfPCell(p18);
            r18.HorizontalAlignment = Element.ALIGN_CENTER;
            r18.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r18.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r18.BorderWidth = 0f;

            Phrase p19 = new Phrase("CO-DEUDOR", FontFactory.GetFont("Courier-Bold", 12, BaseColor.Black));
            PdfPCell r19 = new PdfPCell(p19);
            r19.HorizontalAlignment = Element.ALIGN_CENTER;
            r19.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);  // Definiendo el color de fondo del reporte
            r19.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            r19.BorderWidth = 0f;

            Pie.HorizontalAlignment = Element.ALIGN_LEFT;
            Pie.TotalWidth = 545f;
            Pie.LockedWidth = true;
            // Two equal halves, 272.5 + 272.5 = 545, keep the debtor and co-debtor blocks the same
            // width.
            float[] widths3 = new float[] { 272.5f, 272.5f };  // ancho de las columnas a usar
            Pie.SetWidths(widths3);

            Pie.AddCell(r8);
            Pie.AddCell(r9);
            Pie.AddCell(r10);
            Pie.AddCell(r11);
            Pie.AddCell(r12);
            Pie.AddCell(r13);
            Pie.AddCell(r14);
            Pie.AddCell(r15);
            Pie.AddCell(r16);
            Pie.AddCell(r17);
            Pie.AddCell(r18);
            Pie.AddCell(r19);

            doc.Add(Pie);

            // The document is closed and the stream released before AbrirDocumento, because the
            // writer completes the file only on Close, and the FileShare.None handle would
            // otherwise keep other readers out.
            writer.Flush();
            doc.Close();
            fs.Close();
            Global.AbrirDocumento(archivo);
            return null;

        }  // fin pagare
    }
}
