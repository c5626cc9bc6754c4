using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace SYRETIX
{
	// Members of the sales screen that the other parts call and nobody wrote: the counters and
	// amounts they keep, the sale record, the clearing of the temporary list and the USB printing.
	public partial class Ventas : Form
	{
		static int items;
		// 1 when the client came from the RUC lookup.
		internal static int VieneDeRUC;
		int CliRegistrado;
		// Dragging the borderless form by Barra_sup, as in Principal.
		int m, mx, my;
		// timer2 ticks, for the online-sales count every 30.
		int i;
		// The amount handed over, and what the Faltante dialog takes in each currency.
		double entregaVal;
		public double faltanteVal1, faltanteVal2, faltanteVal3, faltanteVal4;
		// What is still owed in each currency, shown by the Faltante dialog.
		public string faltante1, faltante2, faltante3, faltante4;
		// The currencies' operation and rate are those Principal loads into Global.
		string operacion2 => Global.operacion2;
		string operacion3 => Global.operacion3;
		string operacion4 => Global.operacion4;
		double valorMoneda2 => Global.valorMoneda2;
		double valorMoneda3 => Global.valorMoneda3;
		double valorMoneda4 => Global.valorMoneda4;

		static SafeFileHandle CreateFile(string lpFileName, FileAccess dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, FileMode dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile)
			=> Ticket_LPT.AbrirPuerto(lpFileName, dwDesiredAccess, dwShareMode, lpSecurityAttributes, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile);

		private void Ventas_Load(object sender, EventArgs e)
		{
			BackColor = Global.ColorSistema;
			ForeColor = Color.White;
			lab_total2.Text = "Total " + Global.simboloMoneda2;
			lab_total3.Text = "Total " + Global.simboloMoneda3;
			lab_total4.Text = "Total " + Global.simboloMoneda4;
			VUELTO_TITULO_label.Text = "Vuelto " + Global.SIMB_;
			Barra_sup.MouseDown += (s, a) => { m = 1; mx = a.X; my = a.Y; };
			Barra_sup.MouseMove += (s, a) => { if (m == 1) SetDesktopLocation(MousePosition.X - mx, MousePosition.Y - my); };
			CargarVendedores();
			cuenta_espera();
			MostrarGridVenta();
		}

		/// <summary>Sends a server request in the form's usual way and returns the reply.</summary>
		internal static string Enviar(string php, string nu)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/" + php);
			request.Method = "POST";
			byte[] byteArray = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(nu));
			request.ContentType = "application/x-www-form-urlencoded";
			request.ContentLength = byteArray.Length;
			using (Stream newStream = request.GetRequestStream())
				newStream.Write(byteArray, 0, byteArray.Length);
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				return reader.ReadToEnd();
		}

		/// <summary>
		/// Records the closed sale: the server turns this user's temporary lines into a sale with
		/// the header below. Only Global state is used.
		/// </summary>
		public void RegistrarVenta()
		{
			string respuest = Enviar("registrar_venta.php", string.Join("▼", Global.USUARIO_SIST, DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("HH:mm:ss"),
				Global.RazonS, Global.RUC, Global.DIRECCION_F, Global.NUM_FACT, Global.Condicion, Global.NUM_caja, Global.ID_cliente, Global.ID_vendedor,
				Global.Vendedor, Global.Totalx, Global.Entregax, Global.Vueltox, Global.Facturar ? "FACTURA" : "TICKET"));
			if (respuest.Length > 100) { MessageBox.Show(respuest); }
		}

		/// <summary>Deletes this user's temporary lines on the server.</summary>
		public void BorraTemporal()
		{
			string respuest = Enviar("borrar_temporal.php", Global.USUARIO_SIST);
			if (respuest.Length > 100) { MessageBox.Show(respuest); }
		}

		/// <summary>
		/// Prints Global.T_Construido on the default printer through Notepad's print switch
		/// (notepad.exe /p), and waits for it to end.
		/// </summary>
		public void PrintTicket()
		{
			string archivo = Path.Combine(Path.GetTempPath(), "ticket_" + Global.USUARIO_SIST + ".txt");
			File.WriteAllText(archivo, Global.T_Construido);
			using (Process impresion = Process.Start(new ProcessStartInfo("notepad.exe", "/p \"" + archivo + "\"") { CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden }))
				impresion.WaitForExit(30000);
		}

		/// <summary>Prints again the last ticket, on the ticket port or through PrintTicket.</summary>
		void imprimirTicket2()
		{
			if (string.IsNullOrEmpty(Global.T_Construido))
			{
				MessageBox.Show("No hay ticket para reimprimir.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (Global.Puerto_Ticket != "USB")
			{
				byte[] texto = Encoding.ASCII.GetBytes(Global.T_Construido);
				SafeFileHandle hPort = CreateFile(Global.Puerto_Ticket + ":", FileAccess.Write, 0, IntPtr.Zero, FileMode.OpenOrCreate, 0, IntPtr.Zero);
				if (!hPort.IsInvalid)
				{
					FileStream fs = new FileStream(hPort, FileAccess.ReadWrite);
					fs.Write(texto, 0, texto.Length);
					fs.Close();
				}
				return;
			}
			PrintTicket();
		}

		/// <summary>
		/// A number typed after clicking a line of the list becomes that line's price. With a
		/// product loaded (its description shown) the Enter lists the product instead.
		/// </summary>
		void CambiarPrecioTemp()
		{
			if (TextBox2.Text != "") { return; }
			if (Global.US_MODIFICA_PRECIO == 0)
			{
				MessageBox.Show("No tiene permiso para modificar precios.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				TextBox1.Text = "";
				ID_LABEL.Text = "";
				return;
			}
			string respuest = Enviar("cambiar_precio_temp.php", string.Format("{0}▼{1}▼{2}", ID_LABEL.Text, TextBox1.Text, Global.USUARIO_SIST));
			if (respuest.Length > 100) { MessageBox.Show(respuest); }
			Limpiar();
			MostrarGridVenta();
			Sumar();
		}

		/// <summary>Before the screen closes: an open list stays on the server for the next time.</summary>
		void Cierre_Pendiente()
		{
			if (DataG1.Rows.Count > 0)
				MessageBox.Show("La lista quedó pendiente; aparecerá al volver a Ventas.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		void Devolver_color_Bot()
		{
			Btn_Devolucion.BackColor = Global.ColorSistema;
		}

		/// <summary>The sale summary by chat, as the reports send theirs.</summary>
		void EnviarWhats()
		{
			Principal principal = new Principal();
			principal.EnviarWhatsApp(Global.ID_WhatsApp, "*VENTA* " + Global.SIMB_ + " " + TOTAL_label.Text + " (" + items_Label.Text + ")\nCliente: " + RAZON_TBox.Text
				+ "\n\n*_" + Global.Nom_EMPRESA + "_*\nCaja " + Global.NUM_caja + ": " + Global.USUARIO_SIST, Global.Tel_WhatsApp);
		}
	}
}
