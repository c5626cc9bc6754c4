/*
 * Shows the invoices of a sales book for a date range in a grid and lets the user filter them,
 * open an invoice's PDF, cancel an active invoice, resend a pending one, and export the rows to a
 * PDF report. Load reads the FE credentials if they are missing, builds the columns and then fills
 * the rows from a delimited-text reply of the local server. The Estado column decides which
 * actions a row allows. The hidden Cdc and DatosFe columns carry what the cancel and resend
 * requests send. Cancel and resend first post to the FE server and then report the result to the
 * local server, and the static _reenviando flag keeps resends to one at a time across all open
 * windows.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using PdfFont = iTextSharp.text.Font;
using PdfRectangle = iTextSharp.text.Rectangle;

namespace SYRETIX
{
    /// <summary>
    /// Borderless, maximized form for one period. Every action works on the grid rows, so a row's
    /// Estado, Cdc and DatosFe cells change in place and are not reloaded from the server.
    /// </summary>
    public class Ventas_LV : System.Windows.Forms.Form
    {
        /// <summary>
        /// Start of the period, kept as given. It is never parsed here; it is only shown in the
        /// period label and sent to the server.
        /// </summary>
        readonly string _desde;
        /// <summary>
        /// End of the period, handled the same way as _desde.
        /// </summary>
        readonly string _hasta;

        System.Windows.Forms.DataGridView dataGridView1;
        System.Windows.Forms.Button btnCerrar;
        System.Windows.Forms.Button btnPDF;
        System.Windows.Forms.Label lbl_titulo;
        System.Windows.Forms.Label lbl_periodo;
        System.Windows.Forms.TextBox txtFiltro;
        System.Windows.Forms.Label lbl_filtro;
        // Set while a Reenviar waits for the FE server, in any sales-book window.
        static bool _reenviando;
        private System.ComponentModel.IContainer components = null;

        public Ventas_LV(string desde, string hasta)
        {
            InitializeComponent();
            _desde = desde;
            _hasta = hasta;
        }

        /// <summary>
        /// The order matters: the credentials come first, then the columns, then the rows.
        /// CargarDatos adds values by position into the columns that ConfigurarGrilla creates, so
        /// the data can't be loaded before the columns exist.
        /// </summary>
        private void Ventas_LV_Load(object sender, EventArgs e)
        {
            // Ensure FE credentials (tenant, api key, URL) are loaded before
            // the PDF and cancellation actions need them.
            if (string.IsNullOrEmpty(SYRETIX.Global.FE_ApiKey))
            {
                // The configuration form's Load handler is called directly, with null sender and
                // args, only to fill the global FE settings; the form is never shown. Any error is
                // swallowed, so the window still opens and FE_ApiKey may stay empty.
                try { new NORSARIA.FactElectr_Conf().FactElectr_Conf_Load(null, null); }
                catch { }
            }

            BackColor = SYRETIX.Global.ColorSistema;
            lbl_periodo.BackColor = SYRETIX.Global.ColorSistema;
            lbl_periodo.ForeColor = Color.White;

            lbl_titulo.Text  = "Facturas registradas en Libro de Ventas";
            lbl_periodo.Text = "Período: " + _desde + "  al  " + _hasta;

            ConfigurarGrilla();
            CargarDatos();
            dataGridView1.CellClick += dataGridView1_CellClick;
            // A double-click on a data row opens the detail dialog for its invoice number, or for
            // "" when the cell is empty. Header double-clicks (RowIndex -1) are ignored. A
            // double-click also raises CellClick first, so on a row with a CDC the PDF is opened
            // as well.
            dataGridView1.CellDoubleClick += (s, ev) => { if (ev.RowIndex >= 0) using (var detalle = new FacturaDetalleForm(dataGridView1.Rows[ev.RowIndex].Cells["NumFact"].Value?.ToString() ?? "")) detalle.ShowDialog(this); };
        }

        /// <summary>
        /// The top-bar controls are placed from the right edge. At a width of 920, Cerrar goes to
        /// 895, PDF to 770 and the filter box to 450, and the label ends 5 px before the box. These
        /// are the designer's positions.
        /// </summary>
        private void Ventas_LV_Resize(object sender, EventArgs e)
        {
            lbl_titulo.Width = Width;
            btnCerrar.Left    = Width - btnCerrar.Width;
            btnPDF.Left       = Width - btnPDF.Width - 10;
            txtFiltro.Left    = btnPDF.Left - txtFiltro.Width - 10;
            lbl_filtro.Left   = txtFiltro.Left - lbl_filtro.Width - 5;
        }

        // Open the SIFEN PDF in the browser. Triggered by a cell
        // click on any grid row except the action buttons (Cancelar/Reenviar).
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header cell (RowIndex -1) has no row to read.
            if (e.RowIndex < 0) return;
            string colName = dataGridView1.Columns[e.ColumnIndex].Name;
            if (colName == "Cancelar" || colName == "Reenviar") return;   // those clicks belong to their own handlers

            string cdc     = dataGridView1.Rows[e.RowIndex].Cells["Cdc"].Value?.ToString() ?? "";
            string numFact = dataGridView1.Rows[e.RowIndex].Cells["NumFact"].Value?.ToString() ?? "";

            // Without a CDC there is nothing to ask the PDF endpoint for.
            if (string.IsNullOrEmpty(cdc))
            {
                MessageBox.Show(this,
                    "Esta factura no tiene CDC registrado, no se puede mostrar el PDF.",
                    "Sin CDC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                string root = Global.FE_URL;
                int last = root.LastIndexOf('/');
                string verPdfBase = last > 0
                    ? root.Substring(0, last + 1) + "ver_pdf.php"
                    : root.TrimEnd('/') + "/ver_pdf.php";

                // The tenant and the CDC are escaped, so spaces or '&' in them can't break the
                // query string.
                string pdfUrl = verPdfBase + "?tenant=" + Uri.EscapeDataString(Global.FE_TenantId)
                                           + "&cdc="    + Uri.EscapeDataString(cdc)
                                           + "&raw=1";
                Global.AbrirDocumento(pdfUrl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "No se pudo abrir el PDF:\n" + ex.Message,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The order in which columns are added is the order the positional Rows.Add call in
        /// CargarDatos relies on: Fecha, NumFact, Cliente, RUC, Total, Condicion, Estado, Cdc,
        /// Cancelar, Reenviar, DatosFe, which is 11 values. Every other method looks cells up by
        /// name.
        /// </summary>
        private void ConfigurarGrilla()
        {
            // Clearing first means a second call rebuilds the columns instead of appending a
            // duplicate set.
            dataGridView1.Columns.Clear();
            dataGridView1.AutoGenerateColumns = false;

            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Fecha", HeaderText = "Fecha", Width = 105, ReadOnly = true
            });
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "NumFact", HeaderText = "N° Factura", Width = 145, ReadOnly = true
            });
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Cliente", HeaderText = "Cliente", Width = 260, ReadOnly = true
            });
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "RUC", HeaderText = "RUC", Width = 130, ReadOnly = true
            });
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Total", HeaderText = "Total", Width = 120, ReadOnly = true,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight }
            });
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Condicion", HeaderText = "Condición", Width = 110, ReadOnly = true
            });
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Estado", HeaderText = "Estado", Width = 100, ReadOnly = true
            });
            // Hidden column to store CDC (required for SIFEN cancellation)
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Cdc", HeaderText = "", ReadOnly = true, Visible = false
            });

            // UseColumnTextForButtonValue makes every button read "Cancelar" whatever the cell
            // value is, which is why CargarDatos passes null for it.
            var colCancelar = new DataGridViewButtonColumn
            {
                Name = "Cancelar",
                HeaderText = "",
                Text = "Cancelar",
                UseColumnTextForButtonValue = true,
                Width = 90,
                FlatStyle = FlatStyle.Flat
            };
            dataGridView1.Columns.Add(colCancelar);

            // Every row gets this button at first. CargarDatos then swaps it for a text cell on
            // every row that is not Pendiente, so only pending rows show it.
            var colReenviar = new DataGridViewButtonColumn
            {
                Name = "Reenviar",
                HeaderText = "",
                Text = "Reenviar",
                UseColumnTextForButtonValue = true,
                Width = 90,
                FlatStyle = FlatStyle.Flat
            };
            dataGridView1.Columns.Add(colReenviar);

            // Hidden column: raw FE JSON for pending invoices (used by Reenviar)
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "DatosFe", HeaderText = "", ReadOnly = true, Visible = false
            });

            // With no placeholder row, the IsNewRow checks in the filter and the export never skip
            // anything.
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.SelectionMode     = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.BackgroundColor   = Color.White;
            dataGridView1.BorderStyle       = BorderStyle.None;
        }

        /// <summary>
        /// The period is posted and a reply is parsed in which rows are split by '↔' and columns by
        /// '▲'. Column 0 is the number, 1 the date, 2 the client, 3 the RUC, 4 the total and 5 the
        /// condition. Columns 6 to 8 (CDC, cancelled flag, FE JSON) may be missing.
        /// </summary>
        private void CargarDatos()
        {
            // The rows are cleared first, so calling this again reloads instead of duplicating
            // rows.
            dataGridView1.Rows.Clear();
            Cursor = Cursors.WaitCursor;
            try
            {
                HttpWebRequest rq = (HttpWebRequest)WebRequest.Create("http://" + SYRETIX.Global._host + "/norsaria/ventas_lv_lista.php");
                rq.Method = "POST";
                // Both dates follow the nu= key, each closed by '▼'. They are not URL-escaped.
                byte[] ba = Encoding.UTF8.GetBytes(string.Format("nu={0}▼{1}▼", _desde, _hasta));
                rq.ContentType = "application/x-www-form-urlencoded";
                rq.ContentLength = ba.Length;
                Stream st = rq.GetRequestStream(); st.Write(ba, 0, ba.Length); st.Close();
                using WebResponse resp = rq.GetResponse();
                st = resp.GetResponseStream();
                StreamReader reader = new StreamReader(st);
                string respuesta = reader.ReadToEnd();
                reader.Close(); st.Close(); resp.Close();

                // A blank reply leaves the grid empty. The finally block still restores the
                // cursor.
                if (respuesta.Trim() == "")
                {
                    MessageBox.Show("No hay facturas registradas en el Libro de Ventas para el período seleccionado.",
                        "Sin datos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                foreach (string row in respuesta.Trim().Split('↔'))
                {
                    if (row.Trim() == "") continue;
                    string[] cols = row.Trim().Split('▲');
                    // A row with fewer than six fields is dropped silently, because the first six
                    // are all read below.
                    if (cols.Length < 6) continue;

                    double total;
                    // The total is read in invariant format, and if parsing fails it stays 0. It
                    // is then shown without decimals, grouped by the current culture; for example,
                    // "1500000.75" is shown as "1,500,001" under en-US.
                    double.TryParse(cols[4], System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out total);

                    string cdc       = cols.Length > 6 ? cols[6].Trim() : "";
                    // A missing flag defaults to "1", so only an explicit "0" marks a row
                    // Cancelado. Otherwise an empty CDC gives Pendiente; for example, flag "1"
                    // with CDC "" is Pendiente, and flag "1" with a CDC is Activo.
                    string anulado   = cols.Length > 7 ? cols[7].Trim() : "1";
                    string datosFe   = cols.Length > 8 ? cols[8].Trim() : "";
                    string estado    = anulado == "0" ? "Cancelado" :
                                       (string.IsNullOrEmpty(cdc) ? "Pendiente" : "Activo");

                    // The values are in grid-column order: the date (field 1) goes into Fecha and
                    // the number (field 0) into NumFact. The two nulls fill the Cancelar and
                    // Reenviar button cells.
                    int idx = dataGridView1.Rows.Add(cols[1], cols[0], cols[2], cols[3],
                                                     string.Format("{0:#,##0}", total), cols[5], estado, cdc,
                                                     null, null, datosFe);

                    if (estado == "Cancelado")
                    {
                        dataGridView1.Rows[idx].DefaultCellStyle.ForeColor = Color.Gray;
                        dataGridView1.Rows[idx].DefaultCellStyle.Font = new System.Drawing.Font(dataGridView1.Font, FontStyle.Italic);
                        // Replacing the button cell with a text cell hides Reenviar on cancelled
                        // rows. Their Cancelar button stays, but the click handler returns early
                        // for them.
                        dataGridView1.Rows[idx].Cells["Reenviar"] = new DataGridViewTextBoxCell();
                    }
                    else if (estado == "Pendiente")
                    {
                        dataGridView1.Rows[idx].DefaultCellStyle.ForeColor = Color.DarkOrange;
                        dataGridView1.Rows[idx].DefaultCellStyle.Font = new System.Drawing.Font(dataGridView1.Font, FontStyle.Bold);
                    }
                    else
                    {
                        // Active rows lose the Reenviar button the same way, because they already
                        // have a CDC.
                        dataGridView1.Rows[idx].Cells["Reenviar"] = new DataGridViewTextBoxCell();
                    }
                }

                // No row starts out selected or current, so nothing is highlighted until the user
                // clicks.
                dataGridView1.ClearSelection();
                dataGridView1.CurrentCell = null;
            }
            catch (Exception ex)
            {
                // Network or parsing errors end up here. Any rows added before the error stay in
                // the grid.
                MessageBox.Show("Error al cargar datos:\n" + ex.Message,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// This is an async void event handler, so the row values are read before any await and
        /// errors are handled inside. Cancel runs synchronously on the UI thread, while resend
        /// yields during its HTTP call.
        /// </summary>
        private async void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            string colName = dataGridView1.Columns[e.ColumnIndex].Name;
            if (colName != "Cancelar" && colName != "Reenviar") return;

            string numFact    = dataGridView1.Rows[e.RowIndex].Cells["NumFact"].Value?.ToString();
            string cliente    = dataGridView1.Rows[e.RowIndex].Cells["Cliente"].Value?.ToString();
            string cdc        = dataGridView1.Rows[e.RowIndex].Cells["Cdc"].Value?.ToString();
            string estadoActual = dataGridView1.Rows[e.RowIndex].Cells["Estado"].Value?.ToString();

            if (colName == "Reenviar")
            {
                // Text cells also raise CellContentClick, so rows whose Reenviar button was
                // replaced by a text cell still reach this point. This check limits resending to
                // Pendiente rows, and to one at a time, so a second click while the first waits
                // does not post the same JSON again.
                if (estadoActual != "Pendiente" || _reenviando) return;
                // The hidden DatosFe cell holds the JSON that CargarDatos stored for pending rows.
                string datosFe = dataGridView1.Rows[e.RowIndex].Cells["DatosFe"].Value?.ToString() ?? "";
                // ReenviarFE sets _reenviando before its first await, so a click that arrives
                // while this call waits already sees the flag.
                await ReenviarFE(e.RowIndex, numFact, datosFe);
                return;
            }

            // --- Cancel flow ---
            if (estadoActual == "Cancelado" || estadoActual == "Pendiente") return;
            // Only rows that are not Cancelado or Pendiente get here, and cancellation needs their
            // CDC.
            if (string.IsNullOrEmpty(cdc))
            {
                MessageBox.Show(
                    "Esta factura no tiene CDC registrado y no puede cancelarse electrónicamente.\n\n" +
                    "Si fue emitida antes de esta actualización, contacte al soporte.",
                    "Sin CDC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string motivo = "";
            // A small modal dialog is built in code to ask for the reason. The using block
            // disposes it, together with its controls, once the text has been read.
            using (var dlg = new Form())
            {
                dlg.Text = "Motivo de Cancelación";
                dlg.Width = 480; dlg.Height = 175;
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.MaximizeBox = false; dlg.MinimizeBox = false;
                var lbl  = new Label { Text = "Factura N° " + numFact + " — " + cliente +
                               "\n\nMotivo de cancelación (mínimo 5 caracteres):", Left = 10, Top = 10, Width = 445, Height = 48 };
                var txt  = new TextBox { Left = 10, Top = 62, Width = 445 };
                var btnOk = new Button { Text = "Cancelar factura", Left = 245, Top = 98, Width = 120, DialogResult = DialogResult.OK };
                var btnNo = new Button { Text = "Volver", Left = 375, Top = 98, Width = 75, DialogResult = DialogResult.Cancel };
                dlg.Controls.AddRange(new Control[] { lbl, txt, btnOk, btnNo });
                dlg.AcceptButton = btnOk; dlg.CancelButton = btnNo;

                // Closing the dialog or pressing Volver returns without any request being sent.
                if (dlg.ShowDialog() != DialogResult.OK) return;
                // The reason is trimmed before it is checked. For example, "  abc  " has 3
                // characters left and is rejected.
                if (txt.Text.Trim().Length < 5)
                {
                    MessageBox.Show("El motivo debe tener al menos 5 caracteres.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                motivo = txt.Text.Trim();
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                // --- SIFEN cancellation directly ---
                string urlBase = SYRETIX.Global.FE_URL;
                // Same URL derivation as the PDF link: the last segment of FE_URL is replaced,
                // here with cancelar_api.php.
                int posUltSlash = urlBase.LastIndexOf('/');
                string urlCancel = posUltSlash > 0 ? urlBase.Substring(0, posUltSlash + 1) + "cancelar_api.php" : urlBase.TrimEnd('/') + "/cancelar_api.php";

                System.Net.HttpWebRequest rq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(urlCancel);
                rq.Method = "POST";
                // The API key, tenant, CDC and reason are each URL-escaped, because the reason is
                // free text typed by the user.
                string postData = "apiKey=" + Uri.EscapeDataString(SYRETIX.Global.FE_ApiKey)
                                + "&tenantId=" + Uri.EscapeDataString(SYRETIX.Global.FE_TenantId)
                                + "&cdc=" + Uri.EscapeDataString(cdc)
                                + "&motivo=" + Uri.EscapeDataString(motivo);
                byte[] ba = System.Text.Encoding.UTF8.GetBytes(postData);
                rq.ContentType = "application/x-www-form-urlencoded";
                rq.ContentLength = ba.Length;
                System.IO.Stream st = rq.GetRequestStream(); st.Write(ba, 0, ba.Length); st.Close();
                using System.Net.WebResponse resp = rq.GetResponse();
                System.IO.Stream rs = resp.GetResponseStream();
                System.IO.StreamReader reader = new System.IO.StreamReader(rs, System.Text.Encoding.UTF8);
                string resultado = reader.ReadToEnd();
                reader.Close(); rs.Close(); resp.Close();

                // Parse JSON response
                System.Text.RegularExpressions.Match mStatus = System.Text.RegularExpressions.Regex.Match(resultado, "\"(?:status|estado)\"\\s*:\\s*\"(\\w+)\"");
                // The first "status" or "estado" key whose value is a quoted word is taken and
                // lowercased. For example, {"estado":"OK"} gives "ok". A numeric value or one with
                // spaces gives "", which leads to the error branch.
                string status = mStatus.Success ? mStatus.Groups[1].Value.ToLower() : "";
                
                if (status == "ok" || status == "success")
                {
                    // Also update local DB. SIFEN has already cancelled it, so a failure here is
                    // shown and the row is still marked Cancelado.
                    try
                    {
                        // The local server is told by invoice number, posted as nu= followed by
                        // '▼', in the same format as the list request.
                        System.Net.HttpWebRequest rqLocal = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(
                            "http://" + SYRETIX.Global._host + "/norsaria/cancelar_venta_lv.php");
                        rqLocal.Method = "POST";
                        byte[] baLocal = System.Text.Encoding.UTF8.GetBytes(string.Format("nu={0}▼", numFact));
                        rqLocal.ContentType = "application/x-www-form-urlencoded";
                        rqLocal.ContentLength = baLocal.Length;
                        System.IO.Stream stLocal = rqLocal.GetRequestStream(); stLocal.Write(baLocal, 0, baLocal.Length); stLocal.Close();
                        // The reply is only closed. Its body is never read, so only transport or
                        // HTTP errors reach the catch.
                        rqLocal.GetResponse().Close();
                    }
                    catch (Exception exLocal)
                    {
                        MessageBox.Show("La factura fue cancelada en SIFEN, pero no se pudo marcar cancelada en el servidor local:\n" + exLocal.Message,
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The row is restyled in place like a cancelled row from CargarDatos. Its
                    // Reenviar cell is already text, because only active rows can be cancelled.
                    dataGridView1.Rows[e.RowIndex].Cells["Estado"].Value = "Cancelado";
                    var cancelledRow = dataGridView1.Rows[e.RowIndex];
                    cancelledRow.DefaultCellStyle.ForeColor = Color.Gray;
                    cancelledRow.DefaultCellStyle.Font = new System.Drawing.Font(dataGridView1.Font, FontStyle.Italic);
                    MessageBox.Show("Factura N° " + numFact + " cancelada exitosamente en SIFEN.",
                        "CANCELADO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The "message" or "mensaje" value is shown when present. Otherwise the whole
                    // raw reply is shown.
                    System.Text.RegularExpressions.Match mMsg = System.Text.RegularExpressions.Regex.Match(resultado, "\"(?:message|mensaje)\"\\s*:\\s*\"([^\"]+)\"");
                    string msg = mMsg.Success ? mMsg.Groups[1].Value : resultado;
                    MessageBox.Show("No se pudo cancelar en SIFEN:\n\n" + msg,
                        "Error SIFEN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Network failures end up here. HttpWebRequest.GetResponse throws WebException for
                // 4xx and 5xx statuses, so those replies never reach the status parsing above.
                MessageBox.Show("Error al cancelar:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Posts the stored FE JSON unchanged to Global.FE_URL, with a 30 second timeout. On success the row becomes
        /// Activo, with the number and CDC from the response.
        /// </summary>
        private async System.Threading.Tasks.Task ReenviarFE(int rowIndex, string pendingNumFact, string datosFe)
        {
            // An empty payload returns before the flag and the cursor are set, so the finally
            // block has nothing to undo.
            if (string.IsNullOrEmpty(datosFe))
            {
                MessageBox.Show("No hay datos FE almacenados para esta factura.\nNo es posible reenviar.",
                    "Sin datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Cursor = Cursors.WaitCursor;
            // The flag is static, so a resend in one sales-book window blocks resends in every
            // other one until this call ends.
            _reenviando = true;
            // The row object is kept rather than its index, because the index is looked up again
            // after the awaits.
            DataGridViewRow fila = dataGridView1.Rows[rowIndex];
            try
            {
                // A new HttpClient is made per resend and disposed at the end, and its 30 second
                // timeout covers the whole post.
                using (var httpClient = new System.Net.Http.HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(30);
                    var contenido = new System.Net.Http.StringContent(datosFe, System.Text.Encoding.UTF8, "application/json");
                    // The JSON goes to FE_URL itself, not to a sibling endpoint as with the PDF
                    // and cancel requests.
                    System.Net.Http.HttpResponseMessage response = await httpClient.PostAsync(SYRETIX.Global.FE_URL, contenido);

                    // A non-2xx status returns here, and the finally block still clears the flag
                    // and the cursor.
                    if (!response.IsSuccessStatusCode)
                    {
                        MessageBox.Show("Error HTTP al reenviar la factura. Intente nuevamente.",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    string resultado = await response.Content.ReadAsStringAsync();

                    // Success is recognised only by the literal text "Estado: success" in the
                    // reply, not by parsing JSON.
                    if (!resultado.Contains("Estado: success"))
                    {
                        MessageBox.Show("El servidor FE rechazó la factura:\n\n" + resultado,
                            "ERROR FE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Parse real NUM and CDC from server response
                    string realNumFact = pendingNumFact;
                    // The server's number takes the place of the last part of the pending number.
                    // For example, "001-002-0000123" with "NUM: 456" gives "001-002-0000456". A
                    // number with no '-' is kept as it was.
                    var matchNum = System.Text.RegularExpressions.Regex.Match(resultado, @"NUM:\s*(\d+)");
                    if (matchNum.Success)
                    {
                        string[] partes = pendingNumFact.Split('-');
                        if (partes.Length >= 2)
                            realNumFact = partes[0] + "-" + partes[1] + "-" + int.Parse(matchNum.Groups[1].Value).ToString("0000000");
                    }

                    string newCdc = "";
                    // The CDC may arrive split by spaces. 44 to 50 digit-or-space characters are
                    // taken and the whitespace is removed. If nothing matches, newCdc stays "",
                    // and the row still becomes Activo with an empty Cdc cell.
                    var matchCDC = System.Text.RegularExpressions.Regex.Match(resultado, @"CDC:\s*([\d\s]{44,50})");
                    if (matchCDC.Success)
                        newCdc = System.Text.RegularExpressions.Regex.Replace(matchCDC.Groups[1].Value.Trim(), @"\s+", "");

                    // Update local DB with the real NUM and CDC
                    CompletarFePendiente(pendingNumFact, realNumFact, newCdc);

                    // Update grid row, where it is now: a sort while waiting may have moved it
                    rowIndex = fila.Index;
                    dataGridView1.Rows[rowIndex].Cells["NumFact"].Value  = realNumFact;
                    dataGridView1.Rows[rowIndex].Cells["Cdc"].Value      = newCdc;
                    dataGridView1.Rows[rowIndex].Cells["Estado"].Value   = "Activo";
                    // DatosFe is emptied and the button is replaced, because the row is no longer
                    // pending and must not be resent.
                    dataGridView1.Rows[rowIndex].Cells["DatosFe"].Value  = "";
                    dataGridView1.Rows[rowIndex].Cells["Reenviar"]       = new DataGridViewTextBoxCell();
                    // The pending style (dark orange, bold) is undone back to the grid's default
                    // look.
                    dataGridView1.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Black;
                    dataGridView1.Rows[rowIndex].DefaultCellStyle.Font      = dataGridView1.Font;

                    MessageBox.Show("Factura enviada exitosamente a SIFEN.\nNúmero: " + realNumFact,
                        "FE REGISTRADA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // This also catches the cancellation exception that HttpClient throws when the 30
                // second timeout runs out.
                MessageBox.Show("Error al reenviar:\n" + ex.Message,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
                // The flag is cleared on every path that set it: success, rejection, HTTP error or
                // exception.
                _reenviando = false;
            }
        }

        /// <summary>
        /// Reports the final number and CDC of a pending invoice once sent (Reenviar, Ventas.EnviarDatos), keyed by its old
        /// number. An error is shown, as the server then keeps the invoice pending with its JSON
        /// while SIFEN already has it. The grid still shows the new values, and a later reload
        /// shows whatever the server kept.
        /// </summary>
        internal static void CompletarFePendiente(string pendingNum, string realNum, string cdc)
        {
            // Unlike the other local posts, the values here are URL-escaped. The server finds the
            // invoice by pendingNum and stores realNum and cdc. When the server number was not
            // found, pendingNum and realNum are equal.
            try
            {
                System.Net.HttpWebRequest rq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(
                    "http://" + SYRETIX.Global._host + "/norsaria/completar_fe_pendiente.php");
                rq.Method = "POST";
                byte[] ba = System.Text.Encoding.UTF8.GetBytes(
                    "nu="   + Uri.EscapeDataString(pendingNum) +
                    "&real=" + Uri.EscapeDataString(realNum) +
                    "&cdc="  + Uri.EscapeDataString(cdc));
                rq.ContentType = "application/x-www-form-urlencoded";
                rq.ContentLength = ba.Length;
                System.IO.Stream st = rq.GetRequestStream(); st.Write(ba, 0, ba.Length); st.Close();
                // Only the response is closed, and its body is ignored. GetResponse throws for
                // error statuses, so those are reported by the catch below.
                rq.GetResponse().Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("La factura " + realNum + " quedó registrada en SIFEN, pero no se pudo actualizar en el servidor local:\n" + ex.Message,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each keystroke shows only the rows whose client, RUC, number or CDC contains the typed
        /// text, compared in upper case. For example, "80012" matches the RUC "80012345-6". An
        /// empty filter shows every row again.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            string filtro = (txtFiltro.Text ?? "").Trim().ToUpper();

            // Limpiar celda activa para que la fila oculta nunca reciba foco
            try { dataGridView1.CurrentCell = null; } catch { }

            foreach (DataGridViewRow fila in dataGridView1.Rows)
            {
                if (fila.IsNewRow) continue;

                if (filtro.Length == 0)
                {
                    fila.Visible = true;
                    continue;
                }

                string cliente = (fila.Cells["Cliente"].Value?.ToString() ?? "").ToUpper();
                string ruc     = (fila.Cells["RUC"].Value?.ToString()     ?? "").ToUpper();
                string num     = (fila.Cells["NumFact"].Value?.ToString() ?? "").ToUpper();
                string cdc     = (fila.Cells["Cdc"].Value?.ToString()     ?? "").ToUpper();

                fila.Visible = cliente.Contains(filtro) || ruc.Contains(filtro)
                            || num.Contains(filtro)     || cdc.Contains(filtro);
            }
        }

        /// <summary>
        /// The export reads every loaded row, so rows hidden by the filter are exported too.
        /// </summary>
        private void btnPDF_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show(this, "No hay datos para exportar.", "Sin datos",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The file name is stamped to the second. FileMode.Create overwrites a file with the
            // same name, so two exports in the same second share one file.
            string rutaPdf = Path.Combine(Path.GetTempPath(),
                "LibroVentas_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf");
            try
            {
                Cursor = Cursors.WaitCursor;
                GenerarPdfLibroVentas(rutaPdf);
                Global.AbrirDocumento(rutaPdf);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "No se pudo generar el PDF:\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void GenerarPdfLibroVentas(string rutaPdf)
        {
            // Palette
            BaseColor cTextoOscuro   = new BaseColor( 33,  37,  41);
            BaseColor cTextoSuave    = new BaseColor(108, 117, 125);
            BaseColor cHeaderBg      = new BaseColor( 52,  73,  94);
            BaseColor cHeaderTxt     = BaseColor.White;
            BaseColor cRowAlt        = new BaseColor(248, 249, 250);
            BaseColor cBorde         = new BaseColor(222, 226, 230);
            BaseColor cTotalNeg      = new BaseColor(220,  53,  69);
            BaseColor cTotalPos      = new BaseColor( 40, 167,  69);
            BaseColor cTotalPend     = new BaseColor(255, 152,   0);

            // Fonts
            PdfFont fTitulo     = FontFactory.GetFont(FontFactory.HELVETICA, 18, PdfFont.BOLD,   cTextoOscuro);
            PdfFont fEmpresa    = FontFactory.GetFont(FontFactory.HELVETICA, 10, PdfFont.NORMAL, cTextoSuave);
            PdfFont fHeaderCol  = FontFactory.GetFont(FontFactory.HELVETICA,  9, PdfFont.BOLD,   cHeaderTxt);
            PdfFont fCelda      = FontFactory.GetFont(FontFactory.HELVETICA,  9, PdfFont.NORMAL, cTextoOscuro);
            PdfFont fCeldaBold  = FontFactory.GetFont(FontFactory.HELVETICA,  9, PdfFont.BOLD,   cTextoOscuro);
            PdfFont fPie        = FontFactory.GetFont(FontFactory.HELVETICA,  8, PdfFont.NORMAL, cTextoSuave);
            PdfFont fTotalGrande= FontFactory.GetFont(FontFactory.HELVETICA, 11, PdfFont.BOLD,   cTextoOscuro);

            // doc.Close runs inside the using block, so the PDF is finished before the FileStream
            // is disposed.
            using (var stream = new FileStream(rutaPdf, FileMode.Create))
            {
                // Landscape A4, with 25 pt left and right margins and 30 pt top and bottom
                // margins.
                var doc    = new Document(PageSize.A4.Rotate(), 25f, 25f, 30f, 30f);
                var writer = PdfWriter.GetInstance(doc, stream);
                doc.Open();

                // ---- Encabezado ----
                var headerTbl = new PdfPTable(2) { WidthPercentage = 100 };
                headerTbl.SetWidths(new float[] { 70f, 30f });

                var cellLeft = new PdfPCell { Border = PdfRectangle.NO_BORDER };
                cellLeft.AddElement(new Paragraph(SYRETIX.Global.Razon_EMPRESA ?? "", fTitulo));
                cellLeft.AddElement(new Paragraph(SYRETIX.Global.Direc_EMPRESA ?? "", fEmpresa));
                headerTbl.AddCell(cellLeft);

                var cellRight = new PdfPCell { Border = PdfRectangle.NO_BORDER, HorizontalAlignment = Element.ALIGN_RIGHT };
                cellRight.AddElement(new Paragraph("FACTURAS EMITIDAS",
                    FontFactory.GetFont(FontFactory.HELVETICA, 14, PdfFont.BOLD, cHeaderBg)) { Alignment = Element.ALIGN_RIGHT });
                cellRight.AddElement(new Paragraph(lbl_periodo.Text, fEmpresa) { Alignment = Element.ALIGN_RIGHT });
                cellRight.AddElement(new Paragraph("Emitido: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"), fEmpresa) { Alignment = Element.ALIGN_RIGHT });
                headerTbl.AddCell(cellRight);

                doc.Add(headerTbl);
                doc.Add(new LineSeparator(1f, 100f, cHeaderBg, Element.ALIGN_CENTER, -2));
                doc.Add(new Paragraph(" ") { SpacingAfter = 8f });

                // ---- Tabla ----
                string[] cols = { "Fecha", "N° Factura", "Cliente", "RUC/CI", "Total", "Condición", "Estado" };
                // Each alignment applies to the column with the same index in cols, and is looked
                // up as align[j] for every data cell.
                int[]    align = { Element.ALIGN_CENTER, Element.ALIGN_CENTER, Element.ALIGN_LEFT,
                                   Element.ALIGN_CENTER, Element.ALIGN_RIGHT, Element.ALIGN_CENTER,
                                   Element.ALIGN_CENTER };

                var tabla = new PdfPTable(cols.Length) { WidthPercentage = 100 };
                // The relative widths add up to 100. HeaderRows = 1 repeats the heading row on
                // every page the table spans.
                tabla.SetWidths(new float[] { 9f, 14f, 28f, 13f, 13f, 11f, 12f });
                tabla.HeaderRows = 1;

                foreach (string c in cols)
                {
                    var cell = new PdfPCell(new Phrase(c, fHeaderCol))
                    {
                        BackgroundColor   = cHeaderBg,
                        HorizontalAlignment = Element.ALIGN_CENTER,
                        VerticalAlignment = Element.ALIGN_MIDDLE,
                        Padding           = 6f,
                        BorderColor       = cHeaderBg
                    };
                    tabla.AddCell(cell);
                }

                // The counts and the total are gathered in the same pass that builds the table
                // rows, and are used in the summary block below.
                double totalActivas = 0;
                int    activas = 0, canceladas = 0, pendientes = 0, filas = 0;

                foreach (DataGridViewRow fila in dataGridView1.Rows)
                {
                    if (fila.IsNewRow) continue;

                    // par is computed before the increment, so the first row (filas 0) is white
                    // and the second is shaded, and so on alternately.
                    bool par = (filas % 2 == 1);
                    filas++;

                    string fecha    = fila.Cells["Fecha"].Value?.ToString()    ?? "";
                    string numFact  = fila.Cells["NumFact"].Value?.ToString()  ?? "";
                    string cliente  = fila.Cells["Cliente"].Value?.ToString()  ?? "";
                    string ruc      = fila.Cells["RUC"].Value?.ToString()      ?? "";
                    string total    = fila.Cells["Total"].Value?.ToString()    ?? "0";
                    string cond     = fila.Cells["Condicion"].Value?.ToString()?? "";
                    string estado   = fila.Cells["Estado"].Value?.ToString()   ?? "";

                    double tDouble = 0;
                    // The grid holds the formatted text, so '.' and ',' are stripped before
                    // parsing. For example, "1,500,000" becomes 1500000; "1.500.000" becomes the
                    // same value.
                    double.TryParse(total.Replace(".", "").Replace(",", ""),
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out tDouble);

                    // Any state other than Cancelado or Pendiente, Activo included, counts as
                    // active and adds to the total.
                    if (estado == "Cancelado") canceladas++;
                    else if (estado == "Pendiente") pendientes++;
                    else { activas++; totalActivas += tDouble; }

                    string[] valores = { fecha, numFact, cliente, ruc, total, cond, estado };
                    for (int j = 0; j < valores.Length; j++)
                    {
                        var colorTxt = cTextoOscuro;
                        var fuente   = fCelda;
                        // Column 6 is Estado, in bold and colored by state. Column 4 is Total, in
                        // bold.
                        if (j == 6)
                        {
                            if (estado == "Cancelado") colorTxt = cTotalNeg;
                            else if (estado == "Activo") colorTxt = cTotalPos;
                            else if (estado == "Pendiente") colorTxt = cTotalPend;
                            fuente = FontFactory.GetFont(FontFactory.HELVETICA, 9, PdfFont.BOLD, colorTxt);
                        }
                        else if (j == 4)
                        {
                            fuente = fCeldaBold;
                        }

                        var cell = new PdfPCell(new Phrase(valores[j], fuente))
                        {
                            HorizontalAlignment = align[j],
                            VerticalAlignment  = Element.ALIGN_MIDDLE,
                            Padding            = 5f,
                            BackgroundColor    = par ? cRowAlt : BaseColor.White,
                            BorderColor        = cBorde,
                            BorderWidth        = 0.5f
                        };
                        tabla.AddCell(cell);
                    }
                }

                doc.Add(tabla);

                // ---- Totales ----
                doc.Add(new Paragraph(" ") { SpacingAfter = 6f });

                // A half-width table aligned right holds label and value pairs. The lambda adds
                // one of these pairs as two borderless cells.
                var tTot = new PdfPTable(2) { WidthPercentage = 50, HorizontalAlignment = Element.ALIGN_RIGHT };
                tTot.SetWidths(new float[] { 60f, 40f });

                Action<string, string, PdfFont> agregarTotal = (lbl, val, font) =>
                {
                    tTot.AddCell(new PdfPCell(new Phrase(lbl, font)) { Border = PdfRectangle.NO_BORDER, HorizontalAlignment = Element.ALIGN_LEFT, Padding = 4f });
                    tTot.AddCell(new PdfPCell(new Phrase(val, font)) { Border = PdfRectangle.NO_BORDER, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 4f });
                };

                agregarTotal("Facturas activas:", activas.ToString(), fCelda);
                // The pending and cancelled lines appear only when their count is above zero. The
                // active count always appears.
                if (pendientes > 0) agregarTotal("Pendientes:", pendientes.ToString(), fCelda);
                if (canceladas > 0) agregarTotal("Canceladas:", canceladas.ToString(), fCelda);
                // The total adds up active rows only, grouped without decimals, followed by the
                // currency symbol from Global.
                agregarTotal("TOTAL FACTURADO:", string.Format("{0:#,##0}", totalActivas) + "  " + SYRETIX.Global.SIMB_, fTotalGrande);

                doc.Add(tTot);

                doc.Add(new Paragraph(" "));
                doc.Add(new LineSeparator(0.5f, 100f, cBorde, Element.ALIGN_CENTER, -2));
                doc.Add(new Paragraph("Generado por NORSARIA - Sistema de Gestión   |   " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), fPie) { Alignment = Element.ALIGN_CENTER, SpacingBefore = 4f });

                // Closing the document writes the final PDF structure to the stream that is still
                // open.
                doc.Close();
            }
        }

        /// <summary>
        /// Disposes the designer container, if there is one, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays the controls out on a 920x600 base and wires CellContentClick here. CellClick and
        /// CellDoubleClick are wired in Load. The form has no border and opens maximized, so the
        /// red X button is its only visible way to close.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnCerrar     = new System.Windows.Forms.Button();
            this.btnPDF        = new System.Windows.Forms.Button();
            this.lbl_titulo    = new System.Windows.Forms.Label();
            this.lbl_periodo   = new System.Windows.Forms.Label();
            this.txtFiltro     = new System.Windows.Forms.TextBox();
            this.lbl_filtro    = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.lbl_titulo.Anchor    = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_titulo.BackColor = System.Drawing.Color.Gray;
            this.lbl_titulo.ForeColor = System.Drawing.Color.White;
            this.lbl_titulo.Location  = new System.Drawing.Point(0, 0);
            this.lbl_titulo.Name      = "lbl_titulo";
            this.lbl_titulo.Size      = new System.Drawing.Size(920, 28);
            this.lbl_titulo.TabIndex  = 0;
            this.lbl_titulo.Text      = "Facturas registradas en Libro de Ventas";
            this.lbl_titulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnCerrar.Anchor             = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.BackColor          = System.Drawing.Color.Gray;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle          = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font               = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCerrar.ForeColor          = System.Drawing.Color.Red;
            this.btnCerrar.Location           = new System.Drawing.Point(895, 0);
            this.btnCerrar.Name               = "btnCerrar";
            this.btnCerrar.Size               = new System.Drawing.Size(25, 28);
            this.btnCerrar.TabIndex           = 1;
            this.btnCerrar.Text               = "X";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click             += new System.EventHandler(this.btnCerrar_Click);

            this.btnPDF.Anchor      = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPDF.BackColor   = System.Drawing.Color.FromArgb(220, 53, 69);
            this.btnPDF.FlatAppearance.BorderSize = 0;
            this.btnPDF.FlatStyle   = System.Windows.Forms.FlatStyle.Flat;
            this.btnPDF.Font        = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.btnPDF.ForeColor   = System.Drawing.Color.White;
            this.btnPDF.Location    = new System.Drawing.Point(770, 30);
            this.btnPDF.Name        = "btnPDF";
            this.btnPDF.Size        = new System.Drawing.Size(140, 26);
            this.btnPDF.TabIndex    = 4;
            this.btnPDF.Text        = "📄  Exportar PDF";
            this.btnPDF.UseVisualStyleBackColor = false;
            this.btnPDF.Cursor      = System.Windows.Forms.Cursors.Hand;
            this.btnPDF.Click      += new System.EventHandler(this.btnPDF_Click);

            this.lbl_periodo.Location = new System.Drawing.Point(5, 32);
            this.lbl_periodo.Name     = "lbl_periodo";
            this.lbl_periodo.Size     = new System.Drawing.Size(600, 22);
            this.lbl_periodo.TabIndex = 2;
            this.lbl_periodo.Text     = "Período:";

            // Lupa / filtro — debajo del título, a la derecha del período
            this.lbl_filtro.Anchor    = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_filtro.AutoSize  = true;
            this.lbl_filtro.Font      = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_filtro.ForeColor = System.Drawing.Color.White;
            this.lbl_filtro.Location  = new System.Drawing.Point(370, 35);
            this.lbl_filtro.Name      = "lbl_filtro";
            this.lbl_filtro.Text      = "🔍 Filtrar:";

            this.txtFiltro.Anchor    = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFiltro.Font      = new System.Drawing.Font("Arial", 10F);
            this.txtFiltro.Location  = new System.Drawing.Point(450, 31);
            this.txtFiltro.Name      = "txtFiltro";
            this.txtFiltro.Size      = new System.Drawing.Size(310, 25);
            this.txtFiltro.TabIndex  = 5;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);

            this.dataGridView1.Anchor           = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.Location        = new System.Drawing.Point(0, 57);
            this.dataGridView1.Name            = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.Size            = new System.Drawing.Size(920, 543);
            this.dataGridView1.TabIndex        = 3;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize          = new System.Drawing.Size(920, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.lbl_filtro);
            this.Controls.Add(this.btnPDF);
            this.Controls.Add(this.lbl_periodo);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.lbl_titulo);
            this.Font             = new System.Drawing.Font("Arial", 12F);
            this.FormBorderStyle  = System.Windows.Forms.FormBorderStyle.None;
            this.Name             = "Ventas_LV";
            this.Text             = "Facturas - Libro de Ventas";
            this.WindowState      = System.Windows.Forms.FormWindowState.Maximized;
            this.Load            += new System.EventHandler(this.Ventas_LV_Load);
            this.Resize          += new System.EventHandler(this.Ventas_LV_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
