/*
 * Handles picking a product from the description grid, and the Modificar and Eliminar buttons that
 * send the loaded product to the server. Until No_Buscar is ticked and ID_Label holds an id,
 * Modificar only calls BuscarConsultarValidar for the typed code. After that it validates the
 * fields and posts them as one ▼-joined string through Ventas.Enviar. Both buttons show the server
 * reply and clear the form unless the reply contains "WARNING" in any letter case.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace SYRETIX
{
    public partial class Productos : Form
    {
        private void Productos_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picks a product from the description search: its code (column 1) goes to textBox9 and
        /// the product is loaded by code.
        /// </summary>
        private void DataG1_Click(object sender, EventArgs e)
        {
            // Takes the code from column 1 of the current row. A null cell value throws on
            // ToString.
            textBox9.Text = DataG1.CurrentRow.Cells[1].Value.ToString();
            BuscarConsultarValidar();
        }

        /// <summary>
        /// Modificar. Until a product is loaded (No_Buscar off) it loads the one of the typed code;
        /// then it sends the changes to update_productos.php: the id, then the fields of
        /// insert_productos.php. "Reg. Compra" also records the purchase, "Mod. Artículo" replaces
        /// the article in the registered purchase.
        /// </summary>
        private void Button4_Click_1(object sender, EventArgs e)
        {
            // An open DataG2 list is handed to AccionDataG2 and hidden before any field is read.
            if (DataG2.Visible) { AccionDataG2(); DataG2.Visible = false; }
            if (!RadioButton2.Checked)
            {
                MessageBox.Show("Marque la opción Consultar o Modificar.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!No_Buscar.Checked || ID_Label.Text == "")
            {
                if (textBox9.Text == "") { textBox9.Select(); return; }
                Llenar_cero();
                BuscarConsultarValidar();
                return;
            }
            if (textBox9.Text == "") { textBox9.Select(); return; }
            if (TextBox1.Text == "") { TextBox1.Select(); return; }
            // Only the exact strings 0, 00, 5, 05 and 10 pass, so values like " 10" or "5.0" are
            // rejected.
            if (TextBox5.Text != "10" && TextBox5.Text != "0" && TextBox5.Text != "00" && TextBox5.Text != "5" && TextBox5.Text != "05")
            { MessageBox.Show("Valor de IVA no es correcto. Debe ser 0, 05, o 10"); TextBox5.Select(); return; }
            // A lone "." is treated as empty, because it holds no digits.
            if (txtPrecioComp.Text == "" || txtPrecioComp.Text == ".") { txtPrecioComp.Select(); return; }
            if (txtVenta1.Text == "" || txtVenta1.Text == ".") { txtVenta1.Select(); return; }
            // Blank TextBox2 and TextBox7 are sent as "0" rather than as empty fields.
            if (TextBox2.Text == "") TextBox2.Text = "0";
            if (TextBox7.Text == "") TextBox7.Text = "0";

            // If both boxes are ticked, Reg. Compra wins and gives "1", Mod. Artículo gives "2",
            // and neither gives "0".
            string controlavance = chec_Compras.Checked ? "1" : chec_ModComp.Checked ? "2" : "0";
            // Supplier, invoice and timbrado are required only when a purchase is recorded or
            // modified.
            if (controlavance != "0")
            {
                if (ComboBox5.Text == "" || Txt_RUC.Text == "") { MessageBox.Show("Seleccione un proveedor."); ComboBox5.Focus(); return; }
                if (Txt_FactNum.Text == "") { MessageBox.Show("Escriba el número de la factura para esta compra."); Txt_FactNum.Focus(); return; }
                if (Txt_timbrado.Text == "") { MessageBox.Show("Escriba el timbrado de la factura para esta compra."); Txt_timbrado.Focus(); return; }
            }
            Reemplazar();

            string prov = ComboBox5.Text + " | " + Txt_RUC.Text;
            // Field order must match update_productos.php. TextBox2 is sent twice, as the 8th and
            // 23rd fields, the supplier goes as "name | RUC", and id_prov comes last.
            string respuesta = Ventas.Enviar("update_productos.php",
                $"{ID_Label.Text}▼{textBox9.Text}▼{TextBox1.Text}▼{txtPrecioComp.Text}▼{textRec1.Text}▼{txtVenta1.Text}▼{prov}▼{TextBox2.Text}▼{TextBox7.Text}▼" +
                $"{ComboBox3.Text}▼{ComboBox1.Text}▼{ComboBox2.Text}▼{ComboBox4.Text}▼{TextBox5.Text}▼{(PDC1.Checked ? "1" : "0")}▼{Rec2.Text}▼{Rec3.Text}▼" +
                $"{Precio2.Text}▼{Precio3.Text}▼{Apartir2.Text}▼{Apartir3.Text}▼{Vence.Value:yyyy-MM-dd}▼{TextBox2.Text}▼{Global.USUARIO_SIST}▼" +
                $"{Txt_RUC.Text.Trim()}▼{Txt_FactNum.Text.Trim()}▼{Txt_timbrado.Text.Trim()}▼{controlavance}▼{id_prov}");
            MessageBox.Show(respuesta);
            // On a warning the form keeps its values, so the user can correct them and retry.
            if (!respuesta.ToUpper().Contains("WARNING"))
            {
                Limpiar();
                textBox9.Select();
            }
        }

        /// <summary>
        /// Eliminar: deletes the loaded product (op "1" of delete_productos.php) or, with
        /// "Elim. Artículo" ticked, only its line in the registered purchase (op "3").
        /// </summary>
        private void Button3_Click_1(object sender, EventArgs e)
        {
            // Deleting needs the RadioButton2 mode and a loaded id in ID_Label.
            if (!RadioButton2.Checked || ID_Label.Text == "")
            {
                MessageBox.Show("Busque primero el artículo que desea eliminar.");
                textBox9.Select();
                return;
            }
            // With Elim. Artículo ticked only the purchase line goes ("3"), otherwise the product
            // itself ("1").
            string op = chec_ElimComp.Checked ? "3" : "1";
            if (MessageBox.Show(op == "3" ? "¿Confirma que desea eliminar este artículo del registro de esta compra?" : "¿Confirma que realmente desea eliminar?",
                "¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // Fields are id, op, supplier, RUC, invoice, timbrado and code, each ending in ▼.
            string respuesta = Ventas.Enviar("delete_productos.php",
                $"{ID_Label.Text}▼{op}▼{ComboBox5.Text.Trim()}▼{Txt_RUC.Text.Trim()}▼{Txt_FactNum.Text.Trim()}▼{Txt_timbrado.Text.Trim()}▼{textBox9.Text.Trim()}▼");
            MessageBox.Show(respuesta);
            if (!respuesta.ToUpper().Contains("WARNING"))
            {
                Limpiar();
                textBox9.Select();
            }
        }

    }
}
