/*
 * Looks up suppliers for the product form. As the supplier combo text changes, a chosen "name|RUC"
 * entry is split into the combo and the RUC box. A second text box is capped at 100 characters.
 * The typed text is then posted to the server's supplier listing script, and the reply fills
 * DataG2 with one row per record, placed under the combo like a dropdown. The file also opens the
 * price list dialog and releases the designer components.
 */
using System;
using System.Data;
using System.IO;
using System.Media;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace SYRETIX
{
    public partial class Productos : Form
    {
        /// <summary>
        /// Runs on every text change, including the one this handler makes itself when it writes
        /// the trimmed name back into ComboBox5, so that assignment re-enters the method with the
        /// shorter text before the outer call goes on.
        /// </summary>
        private void ComboBox5_TextChanged(object sender, EventArgs e)
        {
            if (ComboBox5.Text == "")
            {
                Txt_RUC.Text = "";
                // Clearing the combo also drops the selected supplier id, so no earlier choice
                // stays attached to an empty name.
                id_prov = 0;
            }

            else
            {
                if (ComboBox5.Text.Length > 0)
                {
                    if (ComboBox5.Text.Contains("|"))
                    {
                        // Example: "ACME | 123" splits into "ACME " and " 123"; after trimming,
                        // "ACME" stays in the combo and "123" goes to Txt_RUC.
                        string[] data_nombre = ComboBox5.Text.Split('|');
                        try
                        {
                            ComboBox5.Text = data_nombre[0].Trim();
                            Txt_RUC.Text = data_nombre[1].Trim();
                        }
                        catch
                        {
                        }
                    }
                }

                string s_iva = TextBox5.Text;

                int limite = 100;
                // TextBox5 is checked here on each combo change rather than on its own edits; with
                // 120 characters typed, the warning shows and only the first 100 are kept.
                if (s_iva.Length > limite)
                {
                    MessageBox.Show("No se permite mayor a " + limite.ToString() + " dógitos", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    s_iva = s_iva.Substring(0, limite);
                    TextBox5.Text = s_iva;
                }

                if (ComboBox5.Text == "")
                {
                    DataG2.Visible = false;
                }

                else
                {
                    // Old rows are removed before each query so results for earlier text never mix
                    // with the new ones.
                    DataG2.Rows.Clear();

                    // Datos para buscar
                    string nu = ComboBox5.Text;

                    // Iniciar circulo de espera
                    this.Cursor = Cursors.WaitCursor;

                    // Comunication with server
                    var request_server = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/listar_prov.php");
                    request_server.Method = "POST";

                    // POST datos
                    byte[] post_Data = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(string.Format("{0}▼", nu)));

                    // Send about POST datos
                    request_server.ContentType = "application/x-www-form-urlencoded";
                    // The length must be the UTF-8 byte count, not the character count, because
                    // characters such as '▼' take more than one byte.
                    request_server.ContentLength = post_Data.Length;
                    string data_server;
                    try
                    {
                        Stream stream_server = request_server.GetRequestStream();
                        stream_server.Write(post_Data, 0, post_Data.Length);
                        stream_server.Close();

                        // Capturar respuesta
                        using var response_server = request_server.GetResponse();
                        stream_server = response_server.GetResponseStream();
                        var readStream_server = new StreamReader(stream_server);
                        data_server = readStream_server.ReadToEnd();
                        readStream_server.Close();
                        stream_server.Close();
                        response_server.Close();
                    }
                    catch (Exception ex)
                    {
                        (ex as WebException)?.Response?.Close();
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Detener circulo de espera
                    this.Cursor = Cursors.Default;

                    // Error al buscar
                    string data_result = data_server.ToUpper();
                    // Any reply containing "warning" in any letter case, or a server error page
                    // (an HTML line break), is shown raw instead of being parsed as results.
                    bool statusT = data_result.Contains("WARNING") || data_result.Contains("<BR");
                    if (statusT == true)
                    {
                        MessageBox.Show(data_server);
                    }

                    // Resultado de la busqueda
                    else if (data_server != "")
                    {
                        DataG2.Visible = true;

                        // Records are separated by '↔' and fields by '▲'; a piece with an empty
                        // first field, such as the one after a trailing separator, is skipped.
                        // Each row joins three fields with '|', the same shape the split above
                        // takes apart.
                        foreach (string R in data_server.Split('↔'))
                        {
                            string[] _R = R.Split('▲');
                            if (_R[0] != "")
                            {
                                DataG2.Rows.Add(_R[0].Trim() + "|" + _R[1].Trim() + "|" + _R[2].Trim());
                            }
                        }

                        DataG2.Visible = true;
                        // The grid sits one pixel below the combo at the same width; its height is
                        // half that width, so a 300 px combo gives a 150 px list.
                        DataG2.Left = ComboBox5.Left;
                        DataG2.Top = ComboBox5.Top + ComboBox5.Height + 1;
                        DataG2.Width = ComboBox5.Width;
                        DataG2.Columns[0].Width = ComboBox5.Width - 18;
                        DataG2.Height = ComboBox5.Width / 2;
                    }

                    // No hay resultado
                    else
                    {
                        DataG2.Visible = false;
                    }
                }
            }
        }

        private void btn_Lista_precio_Click(object sender, EventArgs e)
        {
            NORSARIA.Prod_Lista_Precios listap = new NORSARIA.Prod_Lista_Precios();
            // A form shown with ShowDialog is not disposed when it closes, hence the explicit
            // Dispose afterwards.
            listap.ShowDialog();
            listap.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
