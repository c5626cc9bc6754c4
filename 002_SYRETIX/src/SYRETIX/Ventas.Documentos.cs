using System;
using System.Windows.Forms;

namespace SYRETIX
{
	// The sale options that lead to the documents (credit, pagaré), the client list, the sales on
	// hold and the online orders.
	public partial class Ventas
	{
		private void checCred_o_Cont_CheckedChanged(object sender, EventArgs e)
		{
			Global.FCredito = checCred_o_Cont.Checked;
			TextBox1.Select();
		}

		private void checCon_pag_CheckedChanged(object sender, EventArgs e)
		{
			Global.CPagare = checCon_pag.Checked;
			TextBox1.Select();
		}

		/// <summary>
		/// Espera: with a list open it goes on hold (the seller's terminal hands it so to the
		/// cashier); with none, the sales on hold are listed in DataG3, and the one picked there
		/// (Listar_Click calls back with Global.espera at 1) comes back to this user's list.
		/// </summary>
		void button3_Click(object sender, EventArgs e)
		{
			string respuest;
			if (Global.espera == 1)
			{
				respuest = Enviar("recuperar_espera.php", DataG3.CurrentRow.Cells[4].Value + "▼" + Global.USUARIO_SIST);
				if (respuest.Length > 100) { MessageBox.Show(respuest); return; }
				string[] campo = (respuest + "▲▲▲").Split('▲');
				Global.DIRECCION_F = campo[2];
				ID_CLIENTE_LB.Text = campo[3];
				Global.espera = 0;
				MostrarGridVenta();
			}
			else if (DataG1.Rows.Count > 0)
			{
				respuest = Enviar("poner_en_espera.php", string.Join("▼", Global.USUARIO_SIST, RAZON_TBox.Text, RUC_TBox.Text, Global.DIRECCION_F,
					ID_CLIENTE_LB.Text, DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("HH:mm:ss")));
				if (respuest.Length > 100) { MessageBox.Show(respuest); return; }
				// With esperaimprime set, the held list is printed for the cashier, as the last ticket.
				if (Global.esperaImprime == 1)
				{
					string texto = "EN ESPERA\nFECHA: " + DateTime.Now.ToString("dd-MM-yyyy, HH:mm:ss") + "\nCLIENTE: " + RAZON_TBox.Text + "\nCAJA " + Global.NUM_caja + " "
						+ Global.USUARIO_SIST + "\n----------------------------------------\n";
					foreach (DataGridViewRow fila in DataG1.Rows)
						texto += fila.Cells[2].Value + " | " + fila.Cells[3].Value + " | " + fila.Cells[5].Value + "\n";
					Global.T_Construido = texto + "----------------------------------------\nTOTAL " + Global.SIMB_ + ": " + TOTAL_label.Text + "\n";
					imprimirTicket2();
				}
				cancelar();
				MostrarGridVenta();
			}
			else
			{
				respuest = Enviar("lista_espera.php", "");
				if (respuest.ToUpper().Contains("<BR")) { MessageBox.Show(respuest); return; }
				if (respuest.Trim() == "")
				{
					MessageBox.Show("No hay ventas en espera.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				MostrarLista(respuest);
				Global.espera = 1;
			}
			cuenta_espera();
		}

		/// <summary>
		/// Online orders: with no order chosen they are listed in DataG3 (name, RUC, order number);
		/// the one picked there (Listar_Click sets Global.Num_Pedido) comes to this user's list.
		/// </summary>
		void Venta_lineaClick()
		{
			if (string.IsNullOrEmpty(Global.Num_Pedido))
			{
				string lista = "";
				foreach (string fila in Enviar("cuenta_en_linea.php", "").Trim().Split('↔'))
				{
					string[] campo = (fila + "▲▲▲▲").Split('▲');
					if (campo[0] != "") { lista += campo[0] + "▲" + campo[2] + "▲" + campo[1] + "▲" + campo[3] + "▲" + campo[4] + "↔"; }
				}
				if (lista == "")
				{
					MessageBox.Show("No hay ventas en línea.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				MostrarLista(lista);
				Global.venta_enLinea = 1;
				return;
			}
			string respuest = Enviar("venta_en_linea.php", Global.Num_Pedido + "▼" + Global.USUARIO_SIST);
			if (respuest.ToUpper().Contains("<BR")) { MessageBox.Show(respuest); return; }
			string[] pedido = (respuest + "▲▲▲").Split('▲');
			Global.DIRECCION_F = pedido[2];
			Global.Cel_DeuP = pedido[3];
			Global.venta_enLinea = 0;
			Global.Num_Pedido = "";
			MostrarGridVenta();
			cuenta_en_linea();
		}

		/// <summary>Enter on the list picks its current row, as Listar does, instead of moving down.</summary>
		private void DataG3_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) { e.IsInputKey = true; }
		}

		private void DataG3_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				Listar_Click(Listar, e);
			}
		}

		/// <summary>
		/// A name typed in the client box lists the registered clients whose name starts with it
		/// in DataG3 (name, RUC, address, phone, id), the focus staying in the box; ENTER (Listar)
		/// picks the current one, which gives the sale its client id. Not while NO_buscar is
		/// checked, nor when the name is written by code.
		/// </summary>
		private void RAZON_TBox_TextChanged(object sender, EventArgs e)
		{
			if (!RAZON_TBox.Focused || NO_buscar.Checked || RAZON_TBox.Text.Trim() == "") { return; }
			string lista = Enviar("buscar_por_nombre.php", RAZON_TBox.Text.Trim());
			if (lista.Trim() == "") { DataG3.Visible = false; return; }
			MostrarLista(lista, false);
		}

		/// <summary>Shows rows of five fields (↔ and ▲) in DataG3 for Enter to pick one; elegir moves the focus there.</summary>
		void MostrarLista(string filas, bool elegir = true)
		{
			DataG3.Rows.Clear();
			foreach (string fila in filas.Trim().Split('↔'))
			{
				if (fila.Trim() == "") { continue; }
				string[] c = (fila + "▲▲▲▲").Split('▲');
				DataG3.Rows.Add(c[0], c[1], c[2], c[3], c[4]);
			}
			DataG3.Visible = true;
			DataG3.CurrentCell = DataG3.Rows[0].Cells[0];
			if (elegir) { DataG3.Select(); }
		}
	}
}
