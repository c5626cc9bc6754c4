using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SYRETIX
{
	/// <summary>
	/// The invoice on the pre-printed double A4 form: the original on the upper half of the sheet
	/// and the duplicate on the lower one, with at most Global.Limite lines (16 or 12) each. Like
	/// FacturaGrandeEscri, it settles stock, the invoice counter and the sale record, and makes one
	/// more invoice while the server still holds lines of the sale.
	/// </summary>
	public class PdfClass
	{
		public void Facturar(Ventas ventas)
		{
			ventas.GeneraNumFactura();
			string path = "\\DOC_PDF\\FACTURAS_PDF\\" + Global.NUM_FACT + "_" + Global.RazonS + "_.pdf";
			string respuest = Ventas.Enviar("factura_pdf.php", string.Format("{0}▼{1}▼{2}▼", Global.USUARIO_SIST, Global.Facturar, Global.Limite));
			if (respuest.ToUpper().Contains("<BR"))
			{
				MessageBox.Show(respuest, "ERROR DE SERVIDOR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Each line: quantity, description, unit price and its amount in the column of its VAT
			// rate (0, 5 or 10).
			string lineas = "";
			double exenta = 0, iva5 = 0, iva10 = 0;
			foreach (string fila in respuest.Trim().Split('↔'))
			{
				if (fila.Length < 3) { continue; }
				string[] campo = fila.Trim().Split('▲');
				double cantidad = double.Parse(campo[2]);
				double precio = double.Parse(campo[5]);
				double tasa = double.Parse(campo[4]);
				double monto = cantidad * precio;
				if (tasa == 0) { exenta += monto; }
				if (tasa == 5) { iva5 += monto; }
				if (tasa == 10) { iva10 += monto; }
				lineas += Columna(cantidad.ToString("0.##"), 6, false) + " " + Columna(campo[3], 40, false) + Columna(precio.ToString("#,##0"), 11, true)
					+ Columna(tasa == 0 ? monto.ToString("#,##0") : "", 11, true) + Columna(tasa == 5 ? monto.ToString("#,##0") : "", 11, true)
					+ Columna(tasa == 10 ? monto.ToString("#,##0") : "", 11, true) + "\n";
			}
			double total = exenta + iva5 + iva10;
			NumLet numLet = new NumLet();
			string letras = numLet.enletras(total.ToString("#,##0"));
			string centavos = total.ToString("0.00");
			if (!centavos.EndsWith("00")) { letras = letras + " " + numLet.enletras(centavos.Substring(centavos.Length - 2, 2)); }

			FileStream archivo = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
			Document document = new Document(PageSize.A4, 30f, 20f, 20f, 20f);
			PdfWriter pdfWriter = PdfWriter.GetInstance(document, archivo);
			pdfWriter.CompressionLevel = 9;
			pdfWriter.SetFullCompression();
			document.Open();
			document.NewPage();
			PdfContentByte cb = pdfWriter.DirectContent;
			BaseFont arial = BaseFont.CreateFont("arial.ttf", "Identity-H", true);
			BaseFont lucon = BaseFont.CreateFont("lucon.ttf", "Identity-H", true);
			// The rows share the 192 pt of the items box: 12 pt apart for 16 items, 16 for 12.
			float paso = 192f / Global.Limite;
			string[] copias = { "ORIGINAL: CLIENTE", "DUPLICADO: ARCHIVO TRIBUTARIO" };
			for (int c = 0; c < 2; c++)
			{
				float top = document.PageSize.Top - c * document.PageSize.Height / 2f;
				cb.BeginText();
				cb.SetColorFill(BaseColor.Black);
				cb.SetFontAndSize(arial, 10f);
				cb.ShowTextAligned(2, "N° " + Global.NUM_FACT, 560f, top - 85f, 0f);
				cb.ShowTextAligned(0, "Fecha: " + DateTime.Today.ToString("dd-MMM-yyyy") + "        Condición de venta: " + Global.Condi, 40f, top - 100f, 0f);
				cb.ShowTextAligned(0, "Razón Social: " + Global.RazonS + "        RUC: " + Global.RUC + "        Teléfono: " + Global.Tel_Cliente, 40f, top - 113f, 0f);
				cb.ShowTextAligned(0, "Dirección: " + Global.DIRECCION_F, 40f, top - 126f, 0f);
				cb.SetColorFill(BaseColor.Blue);
				cb.SetFontAndSize(lucon, 8f);
				cb.ShowTextAligned(0, "CANT.  " + Columna("ARTÍCULOS Y/O SERVICIOS", 40, false) + "  PRECIO U.     EXENTA     IVA 5%    IVA 10%", 40f, top - 142f, 0f);
				cb.SetColorFill(BaseColor.Black);
				float y = top - 155f;
				foreach (string linea in lineas.TrimEnd('\n').Split('\n'))
				{
					cb.ShowTextAligned(0, linea, 40f, y, 0f);
					y -= paso;
				}
				cb.ShowTextAligned(0, Columna("SUBTOTALES:", 58, false) + Columna(exenta.ToString("#,##0"), 11, true) + Columna(iva5.ToString("#,##0"), 11, true)
					+ Columna(iva10.ToString("#,##0"), 11, true), 40f, top - 350f, 0f);
				cb.ShowTextAligned(0, "LIQUIDACIÓN DEL IVA:  IVA 5%: " + (iva5 / 21.0).ToString("#,##0") + " | IVA 10%: " + (iva10 / 11.0).ToString("#,##0")
					+ " | TOTAL DEL IVA: " + (iva5 / 21.0 + iva10 / 11.0).ToString("#,##0"), 40f, top - 376f, 0f);
				cb.SetFontAndSize(arial, 9f);
				cb.ShowTextAligned(0, "TOTAL A PAGAR: " + Global.SIMB_ + " " + total.ToString("#,##0.##") + "   Son " + Global.SIMB_ + " " + letras, 40f, top - 363f, 0f);
				cb.SetFontAndSize(arial, 7f);
				cb.ShowTextAligned(0, copias[c] + "   " + (Global.mJE_ ?? ""), 40f, top - 392f, 0f);
				cb.EndText();
			}
			pdfWriter.Flush();
			document.Close();
			archivo.Close();
			Global.AbrirDocumento(path);
			// Only the first invoice of a sale takes its stock; the server takes that of the lines
			// it hands back for the next ones.
			if (Global.CONTADOR_F == 1)
			{
				respuest = Ventas.Enviar("descontar_stock.php", Global.USUARIO_SIST + "▼" + Global.num_esta);
				if (respuest.Split('▲')[0].Length > 100) { MessageBox.Show(respuest); }
			}
			SQLiteCommand sQLiteCommand = new SQLiteCommand("UPDATE CONFIG" + Global.NUM_caja + " SET NUM_FACT=NUM_FACT+1;", Global.conexion);
			sQLiteCommand.ExecuteNonQuery();
			ventas.RegistrarVenta();
			ventas.BorraTemporal();
			respuest = Ventas.Enviar("fact_consult_temp.php", Global.USUARIO_SIST);
			if (respuest.Split('▲')[0].Length > 100) { MessageBox.Show(respuest); }
			if (respuest.Split('▲')[0] == "SI")
			{
				Global.CONTADOR_F++;
				Facturar(ventas);
			}
			else
			{
				Global.CONTADOR_F = 1;
			}
		}

		/// <summary>Pads or cuts a text to a column of the monospaced font, right-aligned when derecha.</summary>
		static string Columna(string texto, int ancho, bool derecha)
		{
			texto = texto.Length > ancho ? texto.Substring(0, ancho) : texto;
			return derecha ? texto.PadLeft(ancho) : texto.PadRight(ancho);
		}
	}
}
