using System;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SYRETIX
{
	// The electronic invoice (SIFEN) of a closed sale, sent to the e-invoicing service at Global.FE_URL.
	public partial class Ventas
	{
		/// <summary>
		/// Registers the invoiced sale as pending, under a provisional number on the FE point of
		/// sale, with its invoice data (JSON) kept for the sales book's Reenviar; then posts that
		/// JSON to Global.FE_URL and, on "Estado: success", completes the sale with the service's
		/// NUM and CDC as Ventas_LV.ReenviarFE does. When the service cannot be reached or rejects
		/// it, the sale stays pending. The screen is reset at the end (button1_Click leaves it).
		/// </summary>
		async void EnviarDatos()
		{
			string pendiente = Global.FE_Punto + "-" + DateTime.Now.ToString("yyMMddHHmmss");
			Global.NUM_FACT = pendiente;
			Enviar("descontar_stock.php", Global.USUARIO_SIST + "▼" + Global.num_esta);
			StringBuilder itemsJson = new StringBuilder();
			double total = 0;
			// Lines as for the ticket: qty▲description▲unit price▲line total▲VAT rate▲seller.
			foreach (string fila in Enviar("crear_ticket.php", Global.USUARIO_SIST).Split(new[] { '↔' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] c = fila.Split('▲');
				total += double.Parse(c[3], CultureInfo.InvariantCulture);
				itemsJson.Append((itemsJson.Length > 0 ? "," : "") + "{\"descripcion\":" + CadenaJson(c[1]) + ",\"cantidad\":" + c[0] + ",\"precio\":" + c[2] + ",\"iva\":" + c[4] + "}");
			}
			string datos = "{\"tenantId\":" + CadenaJson(Global.FE_TenantId) + ",\"apiKey\":" + CadenaJson(Global.FE_ApiKey) + ",\"punto\":" + CadenaJson(Global.FE_Punto)
				+ ",\"formato\":" + CadenaJson(Global.FE_Formato) + ",\"cliente\":{\"razon\":" + CadenaJson(Global.RazonS) + ",\"ruc\":" + CadenaJson(Global.RUC)
				+ ",\"contribuyente\":" + CadenaJson(Global.FE_Contribuyente) + ",\"direccion\":" + CadenaJson(Global.FE_Direccion) + ",\"email\":" + CadenaJson(Global.FE_email)
				+ ",\"tipoContribuyente\":" + CadenaJson(Global.FE_TipoContr) + ",\"codigo\":" + CadenaJson(Global.FE_CodCliente) + ",\"entidadGobierno\":" + CadenaJson(Global.FE_EntidadGobierno)
				+ "},\"condicion\":" + CadenaJson(Global.Condicion) + ",\"items\":[" + itemsJson + "],\"total\":" + total.ToString(CultureInfo.InvariantCulture) + "}";
			RegistrarVenta();
			Enviar("registrar_fe.php", pendiente + "▼▼" + datos);
			BorraTemporal();

			string mensaje;
			try
			{
				using (HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
				{
					HttpResponseMessage respuesta = await cliente.PostAsync(Global.FE_URL, new StringContent(datos, Encoding.UTF8, "application/json"));
					string resultado = await respuesta.Content.ReadAsStringAsync();
					Match num = Regex.Match(resultado, @"NUM:\s*(\d+)");
					Match cdc = Regex.Match(resultado, @"CDC:\s*([\d\s]{44,50})");
					if (!respuesta.IsSuccessStatusCode || !resultado.Contains("Estado: success") || !num.Success)
					{
						mensaje = "El servidor FE rechazó la factura; quedó pendiente en el Libro de ventas:\n\n" + resultado;
					}
					else
					{
						string[] partes = pendiente.Split('-');
						string real = partes[0] + "-" + partes[1] + "-" + int.Parse(num.Groups[1].Value).ToString("0000000");
						Ventas_LV.CompletarFePendiente(pendiente, real, cdc.Success ? Regex.Replace(cdc.Groups[1].Value.Trim(), @"\s+", "") : "");
						mensaje = "Factura enviada exitosamente a SIFEN.\nNúmero: " + real;
					}
				}
			}
			catch (Exception ex)
			{
				mensaje = "No se pudo enviar la factura electrónica; quedó pendiente. Reenvíela desde el Libro de ventas.\n\n" + (ex.InnerException ?? ex).Message;
			}
			label14.Visible = false;
			cancelar();
			MessageBox.Show(mensaje, "FACTURA ELECTRÓNICA", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>A JSON string.</summary>
		static string CadenaJson(string texto)
		{
			StringBuilder j = new StringBuilder("\"");
			foreach (char ch in texto ?? "")
				j.Append(ch == '"' || ch == '\\' ? "\\" + ch : ch < ' ' ? "\\u" + ((int)ch).ToString("x4") : ch.ToString());
			return j.Append('"').ToString();
		}
	}
}
