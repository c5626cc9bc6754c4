/*
 * Saves and looks up products through a server script over HTTP. The save handler pads the code
 * and checks that it is not already taken. It then normalizes and validates each field, checks the
 * supplier and invoice data when a purchase is being recorded, and posts everything as one
 * separator-joined string, reacting to the text reply. The lookup uses the same endpoint: in new
 * mode it rejects taken codes, and in modify mode it fills the form from fixed positions in the
 * reply and reapplies edit permissions. Global.L_CompraProv and Global.L_CompraRUC are set once a
 * supplier is confirmed. They then bind later saves to that supplier and stop lookups from
 * overwriting it, while Limpiar keeps the supplier fields whenever a purchase checkbox is ticked.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RJControls;

namespace SYRETIX
{
    public partial class Productos : Form
    {
        /// <summary>
        /// Save handler. Code padding and the duplicate lookup run before any other field is
        /// touched, so the server sees the padded code. Each check stops at the first failing field
        /// and selects it, so the user corrects it and presses again. Both HTTP calls are
        /// synchronous and block the form until the reply arrives.
        /// </summary>
        private void Button1_Click_1(object sender, EventArgs e)
        {
            // A visible DataG2 is handed to AccionDataG2 and hidden before validation begins.
            if (DataG2.Visible) { AccionDataG2(); DataG2.Visible = false; }

            if (!RadioButton1.Checked && !RadioButton2.Checked)
            {
                MessageBox.Show("Marque una opción de lo que desea hacer; Registrar Nuevo o Modificar Registro", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox9.Select(); return;
            }
            if (textBox9.Text == "") { textBox9.Select(); return; }

            // Short codes are left-padded to seven characters, for example "123" becomes
            // "0000123", so the lookup and the insert use the same padded form.
            Llenar_cero();

            string nu = textBox9.Text;
            var req = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/consultar_prod_x_cod.php");
            req.Method = "POST";
            // The body is a single form field nu holding the code plus a trailing field separator;
            // it is URL-escaped because the separator is not ASCII.
            byte[] bytes = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString($"{nu}▼"));
            req.ContentType = "application/x-www-form-urlencoded";
            req.ContentLength = bytes.Length;
            using (var s = req.GetRequestStream()) s.Write(bytes, 0, bytes.Length);

            string resp;
            using (var res = (HttpWebResponse)req.GetResponse())
            using (var sr = new StreamReader(res.GetResponseStream())) resp = sr.ReadToEnd();

            string[] texto = resp.Split('▲');
            // A first reply field longer than 100 characters is treated as server message text
            // rather than data and shown whole.
            if (texto[0].Length > 100) { MessageBox.Show(resp); return; }

            // The IsNullOrEmpty test short-circuits before texto[2] is read, since an empty reply
            // splits into one empty element; a filled third field (the stored code) means the code
            // exists, and texto[1] carries the product name.
            if (!string.IsNullOrEmpty(resp) && !string.IsNullOrEmpty(texto[2]))
            {
                MessageBox.Show("Este Código ya está registrado y pertenece al producto " + texto[1]);
                textBox9.Select(); return;
            }

            // Validaciones
            if (TextBox1.Text == "") { TextBox1.Select(); return; }
            // The &, ', ; and backslash characters are rewritten to y, backtick and comma before
            // the character check, so they never cause a rejection; anything outside letters,
            // digits, the listed punctuation and Spanish accented letters is refused.
            TextBox1.Text = TextBox1.Text.Replace("&", "y").Replace("'", "`").Replace(";", ",").Replace(@"\", ",");
            if (Regex.IsMatch(TextBox1.Text, @"[^a-zA-Z0-9-/_() .,+:%áéíóúÁÉÍÓÚñÑ`]"))
            { MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); TextBox1.Select(); return; }

            // Same rewrite-then-reject pattern; unlike the description, combo fields do not allow
            // +, : or %.
            if (ComboBox1.Text == "") { ComboBox1.Select(); return; }
            ComboBox1.Text = ComboBox1.Text.Replace("&", "y").Replace("'", "`").Replace(";", ",").Replace(@"\", ",");
            if (Regex.IsMatch(ComboBox1.Text, @"[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
            { MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); ComboBox1.Select(); return; }

            if (ComboBox2.Text == "") { ComboBox2.Select(); return; }
            ComboBox2.Text = ComboBox2.Text.Replace("&", "y").Replace("'", "`").Replace(";", ",").Replace(@"\", ",");
            if (Regex.IsMatch(ComboBox2.Text, @"[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
            { MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); ComboBox2.Select(); return; }

            if (ComboBox4.Text == "") { ComboBox4.Select(); return; }
            ComboBox4.Text = ComboBox4.Text.Replace("&", "y").Replace("'", "`").Replace(";", ",").Replace(@"\", ",");
            if (Regex.IsMatch(ComboBox4.Text, @"[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
            { MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); ComboBox4.Select(); return; }

            if (ComboBox3.Text == "") { ComboBox3.Select(); return; }
            ComboBox3.Text = ComboBox3.Text.Replace("&", "y").Replace("'", "`").Replace(";", ",").Replace(@"\", ",");
            if (Regex.IsMatch(ComboBox3.Text, @"[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
            { MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); ComboBox3.Select(); return; }

            if (TextBox2.Text == "") { TextBox2.Select(); return; }
            TextBox2.Text = TextBox2.Text.Replace("&", "y").Replace("'", "`").Replace(";", ",").Replace(@"\", ",");
            if (Regex.IsMatch(TextBox2.Text, @"[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
            { MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); TextBox2.Select(); return; }

            if (TextBox5.Text == "") { TextBox5.Select(); return; }
            // IVA must be exactly one of these five texts, so "5.0" or " 5" fail; trimming only
            // happens later in Reemplazar.
            if (TextBox5.Text != "10" && TextBox5.Text != "0" && TextBox5.Text != "00" && TextBox5.Text != "5" && TextBox5.Text != "05")
            { MessageBox.Show("Valor de IVA no es correcto. Debe ser 0, 05, o 10"); TextBox5.Select(); return; }

            // A lone "." counts as empty for price fields.
            if (txtPrecioComp.Text == "" || txtPrecioComp.Text == ".") { txtPrecioComp.Select(); return; }
            if (textRec1.Text == "" || textRec1.Text == ".") { textRec1.Select(); return; }
            if (txtVenta1.Text == "" || txtVenta1.Text == ".") { txtVenta1.Select(); return; }

            // With Global.version above 1, the user must fill tiers 2 and 3; otherwise both tiers
            // copy tier 1 prices, with thresholds 100 and 200.
            if (int.Parse(Global.version.ToString()) > 1)
            {
                if (Rec2.Text == "" || Rec2.Text == ".") { Rec2.Select(); return; }
                if (Precio2.Text == "" || Precio2.Text == ".") { Precio2.Select(); return; }
                if (Apartir2.Text == "" || Apartir2.Text == ".") { Apartir2.Select(); return; }
                if (Rec3.Text == "" || Rec3.Text == ".") { Rec3.Select(); return; }
                if (Precio3.Text == "" || Precio3.Text == ".") { Precio3.Select(); return; }
                if (Apartir3.Text == "" || Apartir3.Text == ".") { Apartir3.Select(); return; }
            }
            else
            {
                Rec2.Text = textRec1.Text;
                Precio2.Text = txtVenta1.Text;
                Rec3.Text = textRec1.Text;
                Precio3.Text = txtVenta1.Text;
                Apartir2.Text = "100";
                Apartir3.Text = "200";
            }

            // An empty supplier matches no disallowed character, so checking the pattern before
            // emptiness gives the same outcome as the other fields.
            ComboBox5.Text = ComboBox5.Text.Replace("&", "y").Replace("'", "`").Replace(";", ",").Replace(@"\", ",");
            if (Regex.IsMatch(ComboBox5.Text, @"[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
            { MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); ComboBox5.Select(); return; }
            if (ComboBox5.Text == "") { ComboBox5.Select(); return; }

            // Trimming and uppercasing happen after validation, so the values sent are uppercase;
            // fields already rewritten above have no apostrophes left for its ´ replacement.
            Reemplazar();

            string venderCantUno;
            if (PDC1.Checked) venderCantUno = "1"; else venderCantUno = "0";

            // 31/12/2100 is the default Limpiar sets, so an untouched date triggers a
            // confirmation; the confirmed value is moved to 30/12/2100, so the next press does not
            // ask again.
            if (Vence.Text == "31/12/2100")
            {
                DialogResult confirmaVence = MessageBox.Show("¿Confirma que el vencimiento es correcto?", "¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (confirmaVence == DialogResult.No) { Vence.Select(); return; }
                Vence.Text = "30/12/2100";
            }

            // Stays "0" unless every purchase check below passes; it is sent near the end of the
            // request.
            string controlavance = "0";

            // Validaciones de Compras si el check está marcado
            if (chec_Compras.Checked)
            {
                if (ComboBox5.Text == "") { MessageBox.Show("Seleccione un proveedor."); ComboBox5.Focus(); return; }
                if (Txt_RUC.Text == "") { MessageBox.Show("Escriba un RUC para este proveedor."); Txt_RUC.Focus(); return; }

                // Once a supplier and RUC are confirmed, every later product in the same purchase
                // must match them exactly after trimming.
                if (Global.L_CompraProv != "" && Global.L_CompraProv != ComboBox5.Text.Trim())
                { MessageBox.Show("El registro de Compras no puede continuar con este Proveedor. Cambie a " + Global.L_CompraProv); return; }
                if (Global.L_CompraRUC != "" && Global.L_CompraRUC != Txt_RUC.Text.Trim())
                { MessageBox.Show("El registro de Compras no puede continuar con este RUC del Proveedor. Cambie a " + Global.L_CompraRUC); return; }

                // A RUC shorter than six characters opens the supplier dialog prefilled with name,
                // RUC and id_prov, then clears both fields and aborts, so the supplier must be
                // chosen again.
                if (Txt_RUC.Text.Length < 6)
                {
                    MessageBox.Show("Verifique si el RUC para este proveedor es correcto.");
                    var frmProv = new NORSARIA.Proveedor();
                    frmProv.Com_proveedor.Text = ComboBox5.Text.Trim();
                    frmProv.Txt_RUC.Text = Txt_RUC.Text.Trim();
                    frmProv.label_id.Text = id_prov.ToString();
                    frmProv.ShowDialog();
                    frmProv.Dispose();
                    ComboBox5.Text = ""; Txt_RUC.Text = "";
                    return;
                }

                // The pattern needs digits, a hyphen and one final digit: "123456-9" passes and
                // "1234569" fails. Because vecesRUC becomes 1, only the first nonconforming
                // attempt is stopped.
                if (!Regex.IsMatch(Txt_RUC.Text, @"^\d+-\d$") && vecesRUC == 0)
                {
                    MessageBox.Show("Verifique el formato del RUC. Debe ser ''123456-9''");
                    Txt_RUC.Focus();
                    vecesRUC = 1;
                    var frmProv = new NORSARIA.Proveedor();
                    frmProv.Com_proveedor.Text = ComboBox5.Text.Trim();
                    frmProv.Txt_RUC.Text = Txt_RUC.Text.Trim();
                    frmProv.label_id.Text = id_prov.ToString();
                    frmProv.ShowDialog();
                    frmProv.Dispose();
                    ComboBox5.Text = ""; Txt_RUC.Text = "";
                    return;
                }

                // Asked once. A yes stores the pair in the Global purchase fields, which lock
                // later saves and keep lookups from replacing ComboBox5.
                if (vecesPROV_RUC == 0)
                {
                    DialogResult confirmaProv = MessageBox.Show("¿Confirma que PROVEEDOR y RUC son correctos?", "¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmaProv == DialogResult.No) return;
                    Global.L_CompraProv = ComboBox5.Text.Trim();
                    Global.L_CompraRUC = Txt_RUC.Text.Trim();
                    vecesPROV_RUC = 1;
                }

                if (Txt_FactNum.Text == "") { MessageBox.Show("Escriba el número de la factura para esta compra."); Txt_FactNum.Focus(); return; }
                string establecimiento = Txt_FactNum.Text.PadRight(13).Substring(0, 3);
                string puntoExpedicion = Txt_FactNum.Text.PadRight(13).Substring(3, 3);
                string numeroFactura = Txt_FactNum.Text.PadRight(13).Substring(6, 7);

                if (Txt_timbrado.Text == "") { MessageBox.Show("Escriba el timbrado de la factura para esta compra."); Txt_timbrado.Focus(); return; }

                controlavance = "1";
            }

            // A RUC is required even outside purchase mode because the supplier is sent as "name |
            // RUC".
            if (Txt_RUC.Text == "") { Txt_RUC.Focus(); return; }

            // Converts the dd/mm/yyyy picker text to yyyy-mm-dd, for example "30/12/2100" becomes
            // "2100-12-30".
            string[] a = Vence.Text.Split('/');
            string vence = a[2] + "-" + a[1] + "-" + a[0];
            string cod = textBox9.Text;
            string nom = TextBox1.Text;
            string preComp = txtPrecioComp.Text;
            string rec1 = textRec1.Text;
            string venta1 = txtVenta1.Text;
            string prov = ComboBox5.Text + " | " + Txt_RUC.Text;
            string cantIngreso = TextBox2.Text;
            string baja = TextBox7.Text;
            string estante = ComboBox3.Text;
            string seccion = ComboBox1.Text;
            string subSeccion = ComboBox2.Text;
            string marca = ComboBox4.Text;
            string piva = TextBox5.Text;
            string vigente = venderCantUno;
            string rec2 = Rec2.Text;
            string rec3 = Rec3.Text;
            string preVenta2 = Precio2.Text;
            string preVenta3 = Precio3.Text;
            string cant2 = Apartir2.Text;
            string cant3 = Apartir3.Text;

            Cursor = Cursors.WaitCursor;
            string rucCompra = Txt_RUC.Text.Trim();
            string factCompra = Txt_FactNum.Text.Trim();
            string timCompra = Txt_timbrado.Text.Trim();
            // Parsed with the current culture, so the decimal separator follows the machine
            // settings.
            float compraCant = float.Parse(TextBox2.Text);

            var req2 = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/insert_productos.php");
            req2.Method = "POST";
            // The 28 values are joined by position with no names: code first, then prices, the
            // quantity tiers, date, quantity, user, purchase data and id_prov last. Changing their
            // order or count changes what each position means to the receiver. This order differs
            // from the lookup reply's order.
            byte[] b = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(
                $"{cod}▼{nom}▼{preComp}▼{rec1}▼{venta1}▼{prov}▼{cantIngreso}▼{baja}▼{estante}▼{seccion}▼{subSeccion}▼{marca}▼" +
                $"{piva}▼{vigente}▼{rec2}▼{rec3}▼{preVenta2}▼{preVenta3}▼{cant2}▼{cant3}▼{vence}▼{compraCant}▼{Global.USUARIO_SIST}▼{rucCompra}▼" +
                $"{factCompra}▼{timCompra}▼{controlavance}▼{id_prov}"));
            req2.ContentType = "application/x-www-form-urlencoded";
            req2.ContentLength = b.Length;
            using (var s = req2.GetRequestStream()) s.Write(b, 0, b.Length);

            string respuesta;
            using (var res = (HttpWebResponse)req2.GetResponse())
            using (var sr = new StreamReader(res.GetResponseStream())) respuesta = sr.ReadToEnd();

            Cursor = Cursors.Default;

            // The reply is classified by its text. Any "WARNING" (any case) is shown and the form
            // is left intact. "Este proveedor no existe" opens the supplier dialog and clears the
            // supplier. Anything else is shown as the result.
            if (respuesta.ToUpper().Contains("WARNING"))
            { MessageBox.Show(respuesta); return; }
            else if (respuesta.Contains("Este proveedor no existe"))
            {
                MessageBox.Show(respuesta);
                var frmProv = new NORSARIA.Proveedor();
                frmProv.Com_proveedor.Text = ComboBox5.Text.Trim();
                frmProv.Txt_RUC.Text = Txt_RUC.Text;
                frmProv.ShowDialog();
                frmProv.Dispose();
                ComboBox5.Text = ""; Txt_RUC.Text = "";
                ComboBox5.Focus();
                return;
            }
            else
            {
                MessageBox.Show(respuesta);
                // If the product is already in this purchase the form is kept; otherwise it is
                // cleared, switched to new mode, and the code field takes focus for the next item.
                if (respuesta.Contains("Este artículo ya existe en el Registro de Compras"))
                {
                    MessageBox.Show(respuesta);
                }
                else
                {
                    Limpiar();
                    RadioButton1.Checked = true;
                    textBox9.Select();
                }
            }
        }

        /// <summary>
        /// Trims, uppercases and swaps ' for ´ in the listed fields, then places the caret after
        /// the text in each field, including three fields it does not modify.
        /// </summary>
        public void Reemplazar()
        {
            textBox9.Text = textBox9.Text.Trim().ToUpper().Replace("'", "´");
            TextBox1.Text = TextBox1.Text.Trim().ToUpper().Replace("'", "´");
            TextBox2.Text = TextBox2.Text.Trim().ToUpper().Replace("'", "´");
            TextBox3.Text = TextBox3.Text.Trim().ToUpper().Replace("'", "´");
            txtPrecioComp.Text = txtPrecioComp.Text.Trim().ToUpper().Replace("'", "´");
            TextBox5.Text = TextBox5.Text.Trim().ToUpper().Replace("'", "´");
            ComboBox1.Text = ComboBox1.Text.Trim().ToUpper().Replace("'", "´");
            ComboBox2.Text = ComboBox2.Text.Trim().ToUpper().Replace("'", "´");
            ComboBox3.Text = ComboBox3.Text.Trim().ToUpper().Replace("'", "´");
            ComboBox4.Text = ComboBox4.Text.Trim().ToUpper().Replace("'", "´");
            ComboBox5.Text = ComboBox5.Text.Trim().ToUpper().Replace("'", "´");

            textBox9.SelectionStart = textBox9.Text.Length + 1;
            TextBox1.SelectionStart = TextBox1.Text.Length + 1;
            TextBox2.SelectionStart = TextBox2.Text.Length + 1;
            TextBox3.SelectionStart = TextBox3.Text.Length + 1;
            txtPrecioComp.SelectionStart = txtPrecioComp.Text.Length + 1;
            TextBox5.SelectionStart = TextBox5.Text.Length + 1;
            txtVenta1.SelectionStart = txtVenta1.Text.Length + 1;
            TextBox7.SelectionStart = TextBox7.Text.Length + 1;
            textRec1.SelectionStart = textRec1.Text.Length + 1;
            ComboBox1.SelectionStart = ComboBox1.Text.Length + 1;
            ComboBox2.SelectionStart = ComboBox2.Text.Length + 1;
            ComboBox3.SelectionStart = ComboBox3.Text.Length + 1;
            ComboBox4.SelectionStart = ComboBox4.Text.Length + 1;
            ComboBox5.SelectionStart = ComboBox5.Text.Length + 1;
        }

        /// <summary>
        /// Resets the form for a new entry; the date default of 31/12/2100 is what the save
        /// handler's confirmation checks for.
        /// </summary>
        public void Limpiar()
        {
            textBox9.Text = "";
            TextBox1.Text = "";
            TextBox2.Text = "";
            TextBox3.Text = "";
            txtPrecioComp.Text = "";
            TextBox5.Text = "";
            txtVenta1.Text = "";
            TextBox7.Text = "";
            textRec1.Text = "";
            ComboBox1.Text = "";
            ComboBox2.Text = "";
            ComboBox3.Text = "";
            ComboBox4.Text = "";
            label16.Text = "";
            Rec2.Text = ""; Rec3.Text = "";
            Precio2.Text = ""; Precio3.Text = "";
            Apartir2.Text = ""; Apartir3.Text = "";
            ID_Label.Text = "";
            DataG1.Visible = false; DataG2.Visible = false;
            PDC1.Checked = true;
            No_Buscar.Checked = false;
            Vence.Text = "31/12/2100";
            TextBox1.Select();
            Image anterior = pictureBox1.Image;
            // Loads the placeholder from the working directory; the previous image is disposed
            // unless it is one of the PictureBox's own error or initial images, which the control
            // keeps using.
            pictureBox1.Image = Image.FromFile("imagen.png");
            if (anterior != pictureBox1.ErrorImage && anterior != pictureBox1.InitialImage) anterior?.Dispose();

            // Mientras haya una compra en curso se conservan los datos del proveedor
            if (!chec_Compras.Checked && !chec_ModComp.Checked && !chec_ElimComp.Checked)
            {
                // Global.L_CompraProv and L_CompraRUC are not reset here, so the supplier lock
                // from a confirmed purchase persists after clearing.
                Txt_RUC.Text = "";
                Txt_FactNum.Text = "";
                Txt_timbrado.Text = "";
                ComboBox5.Text = "";
                chec_ElimComp.Checked = false;
                chec_ModComp.Checked = false;
                chec_Compras.Checked = false;
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Assigning Text here raises TextChanged again when the rewrite changed something; in the
        /// nested call the replacements find nothing and the text is unchanged.
        /// </summary>
        private void textBox9_TextChanged_1(object sender, EventArgs e)
        {
            textBox9.Text = textBox9.Text.Replace("&", "y").Replace("'", "`").Replace(";", ",").Replace(@"\", ",");
            textBox9.SelectionStart = textBox9.Text.Length + 1;
            if (Regex.IsMatch(textBox9.Text, @"[^a-zA-Z0-9-/_() .,áéíóúÁÉÍÓÚñÑ`]"))
            { MessageBox.Show("En el campo escrito existe caracter especial no admitido. Reemplace y vuelva a presionar ENTER.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); textBox9.Select(); return; }

            // Codes are capped at 15 characters by truncation, with a warning.
            if (textBox9.Text.Length > 15)
            {
                MessageBox.Show("No se permite código mayor a 15 dógitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textBox9.Text = textBox9.Text.Substring(0, 15);
                textBox9.SelectionStart = textBox9.Text.Length + 1;
            }

            // Warns on every change while neither mode is selected.
            if (!RadioButton1.Checked && !RadioButton2.Checked)
            {
                MessageBox.Show("Seleccione una opción de lo que desea hacer; ''Registrar nuevo'' o ''Modificar Registro''", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Lookup by code. In either mode a code longer than seven characters is copied into the
        /// description unless No_Buscar is ticked. In new mode any non-empty reply means the code
        /// is taken and the field is cleared. In modify mode the reply fills the form by position:
        /// 0 id, 1 name, 2 code, 3 to 5 prices, 6 supplier, 7 and 9 to 13 the other fields, 14
        /// flag, 15 to 20 tiers, and 21 the date. Position 8 is not read.
        /// </summary>
        private void BuscarConsultarValidar()
        {
            if (RadioButton1.Checked || RadioButton2.Checked)
            {
                if (textBox9.Text.Length > 7 && !No_Buscar.Checked)
                {
                    TextBox1.Text = textBox9.Text;
                }
            }

            string cod = textBox9.Text;
            var req = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/consultar_prod_x_cod.php");
            req.Method = "POST";
            byte[] b = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString($"{cod}▼"));
            req.ContentType = "application/x-www-form-urlencoded";
            req.ContentLength = b.Length;
            using (var s = req.GetRequestStream()) s.Write(b, 0, b.Length);

            string resp;
            using (var res = (HttpWebResponse)req.GetResponse())
            using (var sr = new StreamReader(res.GetResponseStream())) resp = sr.ReadToEnd();

            string[] texto = resp.Split('▲');
            if (texto[0].Length > 100) { MessageBox.Show(resp); return; }

            if (RadioButton1.Checked && !string.IsNullOrEmpty(resp))
            {
                MessageBox.Show("Este código ya está registrado para el producto " + texto[1], "¡ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textBox9.Text = ""; textBox9.Select(); return;
            }

            if (RadioButton2.Checked && !No_Buscar.Checked)
            {
                if (!string.IsNullOrEmpty(resp))
                {
                    ID_Label.Text = texto[0];
                    TextBox1.Text = texto[1];
                    // COD_TEMP keeps the code as loaded, separate from textBox9, which the user
                    // may edit.
                    textBox9.Text = texto[2]; COD_TEMP.Text = texto[2];
                    txtPrecioComp.Text = texto[3]; textRec1.Text = texto[4]; txtVenta1.Text = texto[5];
                    TextBox3.Text = texto[7]; ComboBox3.Text = texto[9]; ComboBox1.Text = texto[10];
                    ComboBox2.Text = texto[11]; ComboBox4.Text = texto[12]; TextBox5.Text = texto[13];

                    // IMPORTANTE: si hay una compra pendiente del proveedor, NO pisar el proveedor seleccionado
                    if (string.IsNullOrEmpty(Global.L_CompraProv))
                        ComboBox5.Text = texto[6];

                    // "0" unticks PDC1; any other value ticks it.
                    PDC1.Checked = (texto[14] == "0") ? false : true;

                    Rec2.Text = texto[15]; Rec3.Text = texto[16];
                    Precio2.Text = texto[17]; Precio3.Text = texto[18];
                    Apartir2.Text = texto[19]; Apartir3.Text = texto[20];
                    Vence.Value = DateTime.Parse(texto[21]); // Mono's DateTimePicker.Text takes only its own format
                    DataG1.Visible = false; DataG2.Visible = false;

                    // No_Buscar marks the form as filled, so later lookups skip refilling and the
                    // code-to-description copy; Limpiar resets it.
                    No_Buscar.Checked = true; textBox9.Select();
                    // The margin is sale price minus purchase price, shown with thousands grouping
                    // and up to two decimals: 15000 and 12000.5 give "Margen 2,999.5" under an
                    // invariant-style culture.
                    label16.Text = "Margen " + string.Format("{0:#,##0.##}", (double.Parse(txtVenta1.Text) - double.Parse(txtPrecioComp.Text)));
                    No_Buscar.Checked = true;

                    // **Aplica permisos**
                    AplicarPermisosEdicion(true);
                }

                // A tier price of "0" falls back to the sale price; this runs in modify mode even
                // when the reply was empty.
                if (Precio2.Text == "0") Precio2.Text = txtVenta1.Text;
                if (Precio3.Text == "0") Precio3.Text = txtVenta1.Text;
                // The product image is fetched from the server by the current code.
                pictureBox1.ImageLocation = "http://" + Global._host + "/norsaria/imagenes/" + textBox9.Text + ".jpg";
            }
        }

        private void RadioButton2_CheckedChanged_1(object sender, EventArgs e)
        {
            // Runs on both checking and unchecking, so any mode switch clears the form first.
            Limpiar();

            if (RadioButton2.Checked)
            {
                // In modify mode, Enter triggers Button4.
                this.AcceptButton = this.Button4;
                Label8.Visible = true;
                TextBox1.Select();

                // En modo "Modificar Registro", partimos habilitados
                AplicarPermisosEdicion(false);
            }
            else
            {
                Label8.Visible = false;
            }
        }
        private void Llenar_cero()
        {
            // Only codes of one to six characters are padded; an empty code stays empty, so the
            // loop cannot run forever, and seven or more characters are left as they are.
            if (textBox9.Text.Length < 7 && textBox9.Text.Length > 0)
            {
                while (textBox9.Text.Length != 7)
                    textBox9.Text = "0" + textBox9.Text;
            }
        }

        // Aplica permisos del usuario al cuadro abierto
        private void AplicarPermisosEdicion(bool conDatos = false)
        {
            // Si es "solo lectura por costos", bloqueamos edición de precios/IVA/proveedor,
            // pero permitimos cambiar código/descripción para cuando falte costo.
            bool soloLecturaCostos = Global.US_REG_COMP == 2 && Global.USUARIO_RANGO != "Administrador";

            // Campos que SIEMPRE quedan editables:
            TextBox1.ReadOnly = false;      // Descripción
            textBox9.ReadOnly = false;      // Código

            // Campos sensibles a costos
            txtPrecioComp.ReadOnly = soloLecturaCostos;   // Precio de compra
            // Each of these follows soloLecturaCostos, which is true only when US_REG_COMP equals
            // 2 and USUARIO_RANGO is not exactly "Administrador"; in every other case the fields
            // become editable again, so calling this method again undoes an earlier lock.
            textRec1.ReadOnly = soloLecturaCostos;        // Precio c/Rec
            txtVenta1.ReadOnly = soloLecturaCostos;       // Precio de venta
            TextBox3.ReadOnly = soloLecturaCostos;

            // Combos/IVA/Proveedor
            ComboBox3.Enabled = !soloLecturaCostos;
            ComboBox1.Enabled = !soloLecturaCostos;
            ComboBox2.Enabled = !soloLecturaCostos;
            ComboBox4.Enabled = !soloLecturaCostos;
            TextBox5.ReadOnly = soloLecturaCostos;        // IVA
            ComboBox5.Enabled = !soloLecturaCostos;       // Proveedor

            // Precios por cantidad
            Rec2.ReadOnly = soloLecturaCostos; Rec3.ReadOnly = soloLecturaCostos;
            Precio2.ReadOnly = soloLecturaCostos; Precio3.ReadOnly = soloLecturaCostos;
            Apartir2.ReadOnly = soloLecturaCostos; Apartir3.ReadOnly = soloLecturaCostos;

            // Fecha vencimiento / RUC / factura / timbrado
            Vence.Enabled = !soloLecturaCostos;
            // The purchase fields are locked along with the prices, so a restricted user cannot
            // record purchase data through this form.
            Txt_RUC.ReadOnly = soloLecturaCostos;
            Txt_FactNum.ReadOnly = soloLecturaCostos;
            Txt_timbrado.ReadOnly = soloLecturaCostos;
            PDC1.Enabled = !soloLecturaCostos;

            // The quantity field stays editable for every user, like the code and description.
            TextBox2.ReadOnly = false;
        }
    }
}
