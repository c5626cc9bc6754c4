/*
 * Lists prices for the section typed in Txt_Seccion. Listar runs when the form loads and on each
 * Buscar click, including Enter through AcceptButton. It sends the trimmed section followed by '▼'
 * to lista_precios.php through Ventas.Enviar. The reply holds rows separated by '↔', each with
 * seven '▲'-separated fields in column order, and Precio formats the three price fields.
 */
using SYRETIX;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORSARIA
{
    /// <summary>
    /// Price list ("L. Precios" on the products screen): the three sale prices and the quantities
    /// from which prices 2 and 3 apply, of one section or of all products (lista_precios.php).
    /// </summary>
    public class Prod_Lista_Precios : Form
    {
        internal TextBox Txt_Seccion = new TextBox { Location = new Point(80, 10), Width = 250 };
        internal Button Btn_Buscar = new Button { Location = new Point(340, 8), Size = new Size(90, 26), Text = "Buscar" };
        internal DataGridView DataG1 = new DataGridView { Location = new Point(10, 45), Size = new Size(860, 400), AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false };

        public Prod_Lista_Precios()
        {
            Text = "Lista de Precios";
            ClientSize = new Size(880, 455);
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("Arial", 10F);
            Controls.Add(new Label { Location = new Point(10, 13), AutoSize = true, Text = "Sección" });
            foreach (string c in new[] { "CÓDIGO", "DESCRIPCIÓN", "PRECIO 1", "PRECIO 2", "A PARTIR DE", "PRECIO 3", "A PARTIR DE" })
                DataG1.Columns.Add(c, c);
            DataG1.Columns[1].Width = 280;
            Controls.AddRange(new Control[] { Txt_Seccion, Btn_Buscar, DataG1 });
            AcceptButton = Btn_Buscar;
            Btn_Buscar.Click += (s, e) => Listar();
            Load += (s, e) => Listar();
        }

        internal void Listar()
        {
            string respuesta = Ventas.Enviar("lista_precios.php", Txt_Seccion.Text.Trim() + "▼");
            // A reply containing "<BR" in any letter case is treated as an error message. It is
            // shown as is, and the grid keeps its previous rows.
            if (respuesta.ToUpper().Contains("<BR")) { MessageBox.Show(respuesta); return; }
            DataG1.Rows.Clear();
            foreach (string fila in respuesta.Split('↔'))
            {
                string[] c = fila.Split('▲');
                // Skips empty pieces, such as the one after a trailing '↔' or an empty reply. A
                // non-empty piece with fewer than seven fields throws IndexOutOfRangeException.
                if (c[0] == "") continue;
                DataG1.Rows.Add(c[0], c[1], Precio(c[2]), Precio(c[3]), c[4], Precio(c[5]), c[6]);
            }
        }

        /// <summary>
        /// double.Parse follows the current culture. The format groups thousands and keeps at most
        /// two decimals: with '.' as decimal separator, "1234.5" shows as 1,234.5 and "1000" as
        /// 1,000.
        /// </summary>
        static string Precio(string v) => string.Format("{0:#,##0.##}", double.Parse(v));
    }
}
