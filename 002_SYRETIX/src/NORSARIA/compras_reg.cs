/*
 * Lists recorded purchases. Listar splits the supplier box on '|' into name and RUC, then sends
 * them with the invoice and the timbrado, each trimmed and followed by '▼', to listar_compras.php
 * through Ventas.Enviar. It fills the grid from '↔'-separated rows of six '▲'-separated fields and
 * sums the subtotal field into Lb_Total. Listar runs on load and on each Buscar click. The three
 * filter boxes are public, and whatever they hold when the form loads becomes the first query.
 */
using SYRETIX;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORSARIA
{
    /// <summary>
    /// Purchase register ("Ver Compras" on the products screen): the articles recorded for the
    /// supplier "NAME | RUC", invoice and timbrado given, from listar_compras.php, with the total.
    /// </summary>
    public class compras_reg : Form
    {
        public TextBox com_prov = new TextBox { Location = new Point(10, 30), Width = 330 };
        public TextBox Txt_Fact = new TextBox { Location = new Point(350, 30), Width = 150 };
        public TextBox Txt_Timbrado = new TextBox { Location = new Point(510, 30), Width = 110 };
        internal Button Btn_Buscar = new Button { Location = new Point(630, 28), Size = new Size(90, 26), Text = "Buscar" };
        internal DataGridView DataG1 = new DataGridView { Location = new Point(10, 65), Size = new Size(760, 330), AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false };
        internal Label Lb_Total = new Label { Location = new Point(10, 405), Size = new Size(760, 24), TextAlign = ContentAlignment.MiddleRight };

        public compras_reg()
        {
            Text = "Registro de Compras";
            ClientSize = new Size(780, 440);
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("Arial", 10F);
            Controls.Add(new Label { Location = new Point(10, 8), AutoSize = true, Text = "Proveedor | RUC" });
            Controls.Add(new Label { Location = new Point(350, 8), AutoSize = true, Text = "Factura" });
            Controls.Add(new Label { Location = new Point(510, 8), AutoSize = true, Text = "Timbrado" });
            foreach (string c in new[] { "CÓDIGO", "DESCRIPCIÓN", "CANT.", "P. COMPRA", "SUBTOTAL", "FECHA" })
                DataG1.Columns.Add(c, c);
            DataG1.Columns[1].Width = 280;
            Controls.AddRange(new Control[] { com_prov, Txt_Fact, Txt_Timbrado, Btn_Buscar, DataG1, Lb_Total });
            Btn_Buscar.Click += (s, e) => Listar();
            Load += (s, e) => Listar();
        }

        internal void Listar()
        {
            // The appended '|' guarantees prov[1] exists. "NAME" gives ["NAME", ""], which sends
            // an empty RUC. "NAME | 123" gives ["NAME ", " 123", ""], and the extra piece is
            // ignored.
            string[] prov = (com_prov.Text + "|").Split('|');
            string respuesta = Ventas.Enviar("listar_compras.php", $"{prov[0].Trim()}▼{prov[1].Trim()}▼{Txt_Fact.Text.Trim()}▼{Txt_Timbrado.Text.Trim()}▼");
            // A reply containing "<BR" in any letter case is shown as a message, and the grid and
            // total keep their previous values.
            if (respuesta.ToUpper().Contains("<BR")) { MessageBox.Show(respuesta); return; }
            DataG1.Rows.Clear();
            // Reset for each query; it adds the raw subtotal field c[4], not the formatted text
            // shown in the grid.
            double total = 0;
            foreach (string fila in respuesta.Split('↔'))
            {
                string[] c = fila.Split('▲');
                // Skips empty pieces such as the one after a trailing '↔'. A non-empty row with
                // fewer than six fields throws IndexOutOfRangeException.
                if (c[0] == "") continue;
                DataG1.Rows.Add(c[0], c[1], c[2], string.Format("{0:#,##0.##}", double.Parse(c[3])), string.Format("{0:#,##0.##}", double.Parse(c[4])), c[5]);
                total += double.Parse(c[4]);
            }
            // With AllowUserToAddRows off, Rows.Count is exactly the rows added. Example:
            // subtotals "1500" and "250.5" give "2 ítems. Total " followed by Global.SIMB_ and
            // 1,750.5, when '.' is the decimal separator.
            Lb_Total.Text = DataG1.Rows.Count + " ítems. Total " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", total);
        }
    }
}
