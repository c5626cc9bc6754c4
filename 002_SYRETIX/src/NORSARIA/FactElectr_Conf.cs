/*
 * Lets the user edit the electronic-invoice settings kept in the SQLite table fact_elec_conf,
 * reached through the shared connection Global.conexion. On load the form creates the table if
 * needed, adds any columns an older database lacks, seeds a row when the table is empty, then
 * fills the controls and several Global.FE_* fields from the first row. Saving validates the
 * inputs, forces the URL to https, writes every field back with one UPDATE and mirrors the values
 * into Global before closing. Saving relies on Load having created the table and added the formato
 * and imprimir_directo columns.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SYRETIX;
using System.Data.SQLite;

namespace NORSARIA
{
    public partial class FactElectr_Conf : Form
    {
        public FactElectr_Conf()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the four text fields in order and focuses the first empty one, saving nothing in
        /// that case; only an exactly empty string counts, so a field holding spaces passes.
        /// </summary>
        private void Btn_Guardar_Click(object sender, EventArgs e)
        {
            if (Txt_ID.Text == "")
            {
                Txt_ID.Focus();
            }
            else if (Txt_ApiKey.Text == "")
            {
                Txt_ApiKey.Focus();
            }
            else if (Txt_Punto.Text == "")
            {
                Txt_Punto.Focus();
            }
            else if (Txt_URL.Text == "")
            {
                Txt_URL.Focus();
            }
            else
            {
                //verificar que el link contenga https
                try
                {
                    if (!Txt_URL.Text.StartsWith("https"))
                    {
                        //si no lo contiene que se lo agregue
                        string url = Txt_URL.Text.Trim();
                        if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                        {
                            url = url.Substring(7);
                        }
                        Txt_URL.Text = "https://" + url;
                    }
                }
                catch
                {

                }


                // The combo boxes are checked by their Text, so a typed value that is not in the
                // item list is accepted and stored as typed.
                if (com_TipoTransaccion.Text == "")
                {
                    com_TipoTransaccion.Focus();
                }
                else if (com_tipoImpuesto.Text == "")
                {
                    com_tipoImpuesto.Focus();
                }
                else
                {
                    // formato is stored as "TICKET" or "A4" and imprimir_directo as the string "1"
                    // or "0", the same forms that Load reads back.
                    string formato = (Chk_Ticket != null && Chk_Ticket.Checked) ? "TICKET" : "A4";
                    string imprimirDir = (Chk_ImprimirDirecto != null && Chk_ImprimirDirecto.Checked) ? "1" : "0";
                    // The UPDATE has no WHERE clause, so it overwrites every row; Load inserts a
                    // row only when the table is empty and reads just the first one.
                    string consulta = "UPDATE fact_elec_conf SET id_fe = @id_fe, apikey = @apikey, punto = @punto, url = @url, tipo_transac = @tipo_transac, tipo_imp = @tipo_imp, mensaje = @mensaje, formato = @formato, imprimir_directo = @imprimir_directo";
                    SQLiteCommand cmd = new SQLiteCommand(consulta, Global.conexion);
                    cmd.Parameters.AddWithValue("@id_fe", Txt_ID.Text);
                    cmd.Parameters.AddWithValue("@apikey", Txt_ApiKey.Text);
                    cmd.Parameters.AddWithValue("@punto", Txt_Punto.Text);
                    cmd.Parameters.AddWithValue("@url", Txt_URL.Text);
                    cmd.Parameters.AddWithValue("@tipo_transac", com_TipoTransaccion.Text);
                    cmd.Parameters.AddWithValue("@tipo_imp", com_tipoImpuesto.Text);
                    cmd.Parameters.AddWithValue("@mensaje", Txt_Mensaje.Text);
                    cmd.Parameters.AddWithValue("@formato", formato);
                    cmd.Parameters.AddWithValue("@imprimir_directo", imprimirDir);
                    cmd.ExecuteNonQuery();

                    // Actualizar config en memoria para que Global.FE_Formato/FE_ImprimirDirecto
                    // reflejen los cambios escritos en BD antes de cerrar el form.
                    Global.FE_TenantId = Txt_ID.Text;
                    Global.FE_ApiKey = Txt_ApiKey.Text;
                    Global.FE_Punto = Txt_Punto.Text;
                    Global.FE_URL = Txt_URL.Text;
                    Global.FE_Formato = formato;
                    Global.FE_ImprimirDirecto = (imprimirDir == "1");

                    MessageBox.Show("La Configuración se actuliazó exitosamente. \n Ahora haga clic en ''Guardar'', el sistema se cerrará, abra de nuevo para que la nueva configuración tome efecto.");
                    Close();
                }
            }
        }

        public void FactElectr_Conf_Load(object sender, EventArgs e)
        {
            //crear la tabla si son exite
            string consulta_0 = "CREATE TABLE IF NOT EXISTS fact_elec_conf (id INTEGER PRIMARY KEY, id_fe, apikey, punto, url, tipo_transac, tipo_imp, mensaje)";
            // The base table is created with only the seven original untyped columns plus id;
            // formato and imprimir_directo come from the ALTER statements below.
            SQLiteCommand cmd_0 = new SQLiteCommand(consulta_0, Global.conexion);
            cmd_0.ExecuteNonQuery();

            // Migración — agregar las columnas que falten en bases de datos viejas.
            // Cada ALTER está en su propio try/catch para que un fallo no aborte el resto
            try { new SQLiteCommand("ALTER TABLE fact_elec_conf ADD COLUMN id_fe TEXT", Global.conexion).ExecuteNonQuery(); } catch { }
            // An ALTER for a column that already exists throws and the empty catch swallows it, so
            // running these on every load leaves existing columns unchanged.
            try { new SQLiteCommand("ALTER TABLE fact_elec_conf ADD COLUMN apikey TEXT", Global.conexion).ExecuteNonQuery(); } catch { }
            try { new SQLiteCommand("ALTER TABLE fact_elec_conf ADD COLUMN punto TEXT", Global.conexion).ExecuteNonQuery(); } catch { }
            try { new SQLiteCommand("ALTER TABLE fact_elec_conf ADD COLUMN url TEXT", Global.conexion).ExecuteNonQuery(); } catch { }
            try { new SQLiteCommand("ALTER TABLE fact_elec_conf ADD COLUMN tipo_transac TEXT", Global.conexion).ExecuteNonQuery(); } catch { }
            try { new SQLiteCommand("ALTER TABLE fact_elec_conf ADD COLUMN tipo_imp TEXT", Global.conexion).ExecuteNonQuery(); } catch { }
            try { new SQLiteCommand("ALTER TABLE fact_elec_conf ADD COLUMN mensaje TEXT", Global.conexion).ExecuteNonQuery(); } catch { }
            // Rows that exist when these columns are added read the DEFAULT values 'A4' and '0',
            // so an older database comes back as A4 format with direct printing off.
            try { new SQLiteCommand("ALTER TABLE fact_elec_conf ADD COLUMN formato TEXT DEFAULT 'A4'", Global.conexion).ExecuteNonQuery(); } catch { }
            try { new SQLiteCommand("ALTER TABLE fact_elec_conf ADD COLUMN imprimir_directo TEXT DEFAULT '0'", Global.conexion).ExecuteNonQuery(); } catch { }



            //si esta tabala no tiene valores entonces registrar los valores por defecto
            string consulta = "INSERT INTO fact_elec_conf (id_fe, apikey, punto, url, tipo_transac, tipo_imp, mensaje) SELECT 'miempresasa', '1qaz2wsx-1qaz2wsx-1qaz2wsx-1qaz2wsx-1qaz2wsx', '001-001', 'https://facturador.example/','3=Mixto (Venta de mercadería y servicios)','1=IVA','Nos complace informarle que tendremos una promoción excepcional.' WHERE NOT EXISTS (SELECT 1 FROM fact_elec_conf LIMIT 1)";
            // The INSERT ... SELECT ... WHERE NOT EXISTS adds the seed row only when the table has
            // no rows; formato and imprimir_directo are left to their column defaults.
            SQLiteCommand cmd = new SQLiteCommand(consulta, Global.conexion);
            cmd.ExecuteNonQuery();

            //llenar los campos
            SQLiteDataReader reader = null;
            // LIMIT 1 without ORDER BY reads whichever row SQLite returns first.
            string consulta2 = "SELECT * FROM fact_elec_conf LIMIT 1;";
            SQLiteCommand cmd2 = new SQLiteCommand(consulta2, Global.conexion);
            reader = cmd2.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();

                // Read by name: an older table gets its missing columns appended at the end, NULL
                // in its row, which read as "".
                Txt_ID.Text = reader["id_fe"].ToString();
                Global.FE_TenantId = reader["id_fe"].ToString();

                Txt_ApiKey.Text = reader["apikey"].ToString();
                Global.FE_ApiKey = reader["apikey"].ToString();

                Txt_Punto.Text = reader["punto"].ToString();
                Global.FE_Punto = reader["punto"].ToString();

                Txt_URL.Text = reader["url"].ToString();
                Global.FE_URL = reader["url"].ToString();

                // The combo Text is set directly, so a stored value that is absent from the item
                // list still shows.
                com_TipoTransaccion.Text = reader["tipo_transac"].ToString();

                com_tipoImpuesto.Text = reader["tipo_imp"].ToString();

                Txt_Mensaje.Text = reader["mensaje"].ToString();

                //formato y imprimir_directo
                try
                {
                    // GetOrdinal throws if the column is missing, and the catch then leaves
                    // Global.FE_Formato and the checkbox unchanged; a stored "ticket" is
                    // upper-cased to "TICKET" and checks Chk_Ticket, while NULL or blank falls
                    // back to "A4".
                    int idxFormato = reader.GetOrdinal("formato");
                    string fmt = reader.IsDBNull(idxFormato) ? "A4" : reader.GetString(idxFormato);
                    Global.FE_Formato = string.IsNullOrWhiteSpace(fmt) ? "A4" : fmt.ToUpper();
                    if (Chk_Ticket != null) Chk_Ticket.Checked = (Global.FE_Formato == "TICKET");
                }
                catch { }
                try
                {
                    int idxImpr = reader.GetOrdinal("imprimir_directo");
                    // Only the exact string "1" turns direct printing on; NULL, "0" or any other
                    // value leaves it off.
                    Global.FE_ImprimirDirecto = !reader.IsDBNull(idxImpr) && reader.GetString(idxImpr) == "1";
                    if (Chk_ImprimirDirecto != null) Chk_ImprimirDirecto.Checked = Global.FE_ImprimirDirecto;
                }
                catch { }
                // punto/mensaje/apikey/url ya se cargaron arriba
            }
            reader.Close();

        }

        private void Txt_Mensaje_TextChanged(object sender, EventArgs e)
        {
            // Recomputed on every edit, replacing label8's initial "107" with the current length,
            // for example "Son 12 caracteres."; the length is only shown, not limited.
            label8.Text = "Son " + Txt_Mensaje.Text.Length + " caracteres.";
        }

        /// <summary>
        /// Fills the four connection fields with fixed values without touching the combos,
        /// checkboxes or database; nothing is stored until Btn_Guardar is clicked.
        /// </summary>
        private void btn_conf_default_Click(object sender, EventArgs e)
        {
            Txt_ID.Text = "facturador";
            Txt_ApiKey.Text = "1qaz2wsx-1qaz2wsx-1qaz2wsx-1qaz2wsx-1qaz2wsx";
            Txt_Punto.Text = "001-001";
            Txt_URL.Text = "https://facturador.example/fact_elect/";
        }
    }
}
