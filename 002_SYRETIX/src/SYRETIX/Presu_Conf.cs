/*
 * Loads and saves the budget settings, a city and a body text, through POST requests to
 * presu_config.php on Global._host, using the form's two text boxes for editing. On Load it asks
 * for the stored values, splits the reply on '▲', and copies the first two pieces into the text
 * boxes and into Global.PresuCiudad and Global.PresuText. Closing the form by any means runs
 * Presu_Conf_FormClosed, which posts both fields back and shows the server's reply. The button
 * only calls Close, so saving is tied to closing rather than to the button.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Net.Mail;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Net;

namespace SYRETIX
{
    public partial class Presu_Conf : Form
    {
        public Presu_Conf()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saving happens in Presu_Conf_FormClosed, which Close raises.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void Presu_Conf_Load(object sender, EventArgs e)
        {
            // The read request sends "nu=▼", an empty value before the separator, while the save
            // request below puts the city and the text on either side of it.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/presu_config.php");
            request.Method = "POST";
            byte[] postBytes = Encoding.UTF8.GetBytes(String.Format("nu={0}▼", ""));

            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength is the UTF-8 byte count, not the character count: '▼' takes three
            // bytes, so "nu=▼" is 4 characters but 6 bytes.
            request.ContentLength = postBytes.Length;
            string result;
            try
            {
                Stream requestStream = request.GetRequestStream();

                // Now send the form data. 
                requestStream.Write(postBytes, 0, postBytes.Length);
                requestStream.Close();

                using WebResponse response = request.GetResponse();
                requestStream = response.GetResponseStream();

                // Open the stream using a StreamReader for easy access.
                StreamReader reader = new StreamReader(requestStream);
                // Read the content fully up to the end.
                result = reader.ReadToEnd();

                // Clean up the streams.
                reader.Close();
                requestStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                // On any failure the message is shown and the method returns, so the text boxes
                // keep their designer defaults.
                MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Split always yields at least one piece, so values[0] exists even for an empty reply;
            // any pieces after the second are ignored.
            string[] values = result.Split('▲'); // ciudad; texto
            // A first piece longer than 100 characters is not taken as a city; the whole reply is
            // shown raw and nothing is loaded.
            if (values[0].Length > 100)
            {
                MessageBox.Show(result);
            }
            else
            {
                // A blank reply, or a short one without '▲', keeps the designer defaults.
                if (result.Trim() != "" && values.Length > 1)
                {
                     Txt_ciudad.Text = values[0];
                     // These Global values are set only by a successful load; the save path below
                     // does not update them.
                     Global.PresuCiudad = values[0];

                    Txt_Cuerpo.Text = values[1];
                    Global.PresuText = values[1];
                }// fin inner
            }  // fin inner
        }

        private void Presu_Conf_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Presu_Conf_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/presu_config.php");
            request.Method = "POST";
            // Both values are trimmed and URL-encoded, so a '▼' typed into either box is sent as a
            // percent escape and can't be confused with the raw separator between them.
            byte[] postBytes = Encoding.UTF8.GetBytes(String.Format("nu={0}▼{1}", WebUtility.UrlEncode(Txt_ciudad.Text.Trim()), WebUtility.UrlEncode(Txt_Cuerpo.Text.Trim())));

            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = postBytes.Length;
            string result;
            try
            {
                Stream requestStream = request.GetRequestStream();

                // Now send the form data. 
                requestStream.Write(postBytes, 0, postBytes.Length);
                requestStream.Close();

                using WebResponse response = request.GetResponse();
                requestStream = response.GetResponseStream();

                // Open the stream using a StreamReader for easy access.
                StreamReader reader = new StreamReader(requestStream);
                // Read the content fully up to the end.
                result = reader.ReadToEnd();

                // Clean up the streams.
                reader.Close();
                requestStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                // The wait cursor set at the start is reset on both paths before a message box
                // appears.
                this.Cursor = Cursors.Default;
                MessageBox.Show("El servidor no responde.\n" + ex.Message, "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string[] values = result.Split('▲');
            this.Cursor = Cursors.Default;
            // The reply is shown as it comes; no part of it is checked.
            MessageBox.Show(result);
            Close();
        }
    }
}
