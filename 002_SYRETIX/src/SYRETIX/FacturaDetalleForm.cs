/*
 * Shows the full detail of one invoice, identified by the number given to the constructor. The
 * constructor builds the layout first and then loads the data, because loading writes into the
 * labels and grid that the layout creates. Loading sends the invoice number in a form-encoded HTTP
 * POST to a PHP endpoint on Global._host and reads a delimited text reply. Header records fill the
 * customer and date labels, and item records become grid rows. Item rows are also summed into
 * per-rate taxable, VAT and exempt totals. Any failure during the request or parsing ends in an
 * error message box, leaving whatever was already filled in.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace SYRETIX
{
    // ══════════════════════════════════════════════════════════════
    // DIÁLOGO: Ver detalle de una factura
    // ══════════════════════════════════════════════════════════════
    internal class FacturaDetalleForm : Form
    {
        /// <summary>
        /// Sent as the "nu" form field and shown in the window title and the header label.
        /// </summary>
        private readonly string _numFact;

        // ── Controles ──
        private Label lblNumFact, lblFecha, lblHora, lblCliente, lblRucCli, lblDirCli, lblCond;
        private DataGridView dgv;
        private Label lblGrav5, lblIva5, lblGrav10, lblIva10, lblExento, lblTotal;

        /// <summary>
        /// The data is loaded synchronously here, so construction does not return until the HTTP
        /// call finishes or fails.
        /// </summary>
        public FacturaDetalleForm(string numFact)
        {
            _numFact = numFact;
            Text = "Detalle \u2014 Factura N\u00b0 " + numFact;
            Size = new Size(820, 620);
            MinimumSize = new Size(650, 500);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false; MaximizeBox = true;
            BackColor = Color.White;
            FormBorderStyle = FormBorderStyle.Sizable;
            BuildUI();
            CargarDatos();
        }

        private void BuildUI()
        {
            // ── Cabecera ──
            var panelHeader = new Panel { Dock = DockStyle.Top, Height = 90, BackColor = Global.ColorSistema };
            var lblRazonHdr = new Label { Text = Global.Razon_EMPRESA, Font = new Font("Arial", 13, FontStyle.Bold), ForeColor = Color.White, Left = 12, Top = 8, Width = 440, Height = 26, AutoSize = false };
            var lblRucHdr = new Label { Text = "RUC: " + Global.Ruc_EMPRESA, Font = new Font("Arial", 9), ForeColor = Color.White, Left = 12, Top = 36, Width = 440, AutoSize = false };
            var lblDirHdr = new Label { Text = Global.Direc_EMPRESA, Font = new Font("Arial", 9), ForeColor = Color.White, Left = 12, Top = 54, Width = 440, AutoSize = false };
            var lblTelHdr = new Label { Text = "Tel: " + Global.Tel_EMPRESA, Font = new Font("Arial", 9), ForeColor = Color.White, Left = 12, Top = 72, Width = 300, AutoSize = false };

            // Docked right inside the header, so the number, date and time sit against the right
            // edge. The company labels, placed at Left=12, occupy the remaining left side.
            var panelFactInfo = new Panel { Dock = DockStyle.Right, Width = 260, BackColor = Global.ColorSistema };
            lblNumFact = new Label { Font = new Font("Arial", 11, FontStyle.Bold), ForeColor = Color.Yellow, TextAlign = ContentAlignment.MiddleRight, Left = 5, Top = 10, Width = 250, Height = 26, AutoSize = false };
            lblFecha = new Label { Font = new Font("Arial", 9), ForeColor = Color.White, TextAlign = ContentAlignment.MiddleRight, Left = 5, Top = 40, Width = 250, Height = 20, AutoSize = false };
            lblHora = new Label { Font = new Font("Arial", 9), ForeColor = Color.White, TextAlign = ContentAlignment.MiddleRight, Left = 5, Top = 62, Width = 250, Height = 20, AutoSize = false };
            panelFactInfo.Controls.AddRange(new Control[] { lblNumFact, lblFecha, lblHora });
            panelHeader.Controls.AddRange(new Control[] { panelFactInfo, lblRazonHdr, lblRucHdr, lblDirHdr, lblTelHdr });

            // ── Sección Cliente ──
            var panelCliente = new Panel { Dock = DockStyle.Top, Height = 62, Width = ClientSize.Width, BackColor = Color.FromArgb(235, 244, 255), Padding = new Padding(0) };
            // The starting width of 820 matches the form's width, and the left-right anchor
            // stretches this 2 px bar when the form is resized.
            var barraCliente = new Label { AutoSize = false, Height = 2, Left = 0, Top = 0, BackColor = Global.ColorSistema, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Width = 820 };
            lblCliente = new Label { Font = new Font("Arial", 10, FontStyle.Bold), Left = 12, Top = 8, Width = 560, Height = 22, AutoSize = false };
            lblRucCli = new Label { Font = new Font("Arial", 9), Left = 12, Top = 34, Width = 200, Height = 20, AutoSize = false };
            lblDirCli = new Label { Font = new Font("Arial", 9), ForeColor = Color.DimGray, Left = 220, Top = 34, Width = 360, Height = 20, AutoSize = false };
            // Anchored top-right so the condition text follows the right edge as the form grows.
            lblCond = new Label { Font = new Font("Arial", 9, FontStyle.Bold), ForeColor = Color.Navy, TextAlign = ContentAlignment.MiddleRight, Anchor = AnchorStyles.Top | AnchorStyles.Right, Left = 660, Top = 34, Width = 140, Height = 20, AutoSize = false };
            panelCliente.Controls.AddRange(new Control[] { barraCliente, lblCliente, lblRucCli, lblDirCli, lblCond });

            // ── Grilla de ítems ──
            dgv = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal,
                GridColor = Color.FromArgb(220, 220, 220),
                AlternatingRowsDefaultCellStyle = { BackColor = Color.FromArgb(248, 250, 255) }
            };
            // Rows are added by position in CargarDatos, so the order of these six columns must
            // match the argument order passed to dgv.Rows.Add there.
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Codigo", HeaderText = "Código", Width = 90, ReadOnly = true });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Desc", HeaderText = "Descripción", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Cant", HeaderText = "Cant.", Width = 68, ReadOnly = true, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight } });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Precio", HeaderText = "Precio Unit.", Width = 110, ReadOnly = true, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight } });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Iva", HeaderText = "IVA", Width = 55, ReadOnly = true, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter } });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "TotalL", HeaderText = "Total", Width = 115, ReadOnly = true, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight } });
            dgv.ColumnHeadersHeight = 30;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Global.ColorSistema;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);
            dgv.EnableHeadersVisualStyles = false;

            // ── Panel totales (fila debajo de la grilla) ──
            var pnlTot = new Panel { Dock = DockStyle.Bottom, Height = 148, Width = ClientSize.Width, BackColor = Color.White };
            // Separador encima
            var barraTot = new Label { AutoSize = false, Left = 0, Top = 0, Height = 2, BackColor = Color.FromArgb(200, 200, 200), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Width = 820 };

            // Helper para crear fila de total
            lblGrav5 = new Label(); lblIva5 = new Label(); lblGrav10 = new Label();
            lblIva10 = new Label(); lblExento = new Label(); lblTotal = new Label();

            // Places a caption at x=510 and its value label at x=664 on the same y. Both are
            // anchored bottom-right, so the totals column tracks the panel's right edge. The value
            // labels already exist as fields, which lets CargarDatos set their text later.
            Action<string, Label, int, bool> addRow = (titulo, valLbl, y, bold) =>
            {
                var fFnt = bold ? new Font("Arial", 10, FontStyle.Bold) : new Font("Arial", 9);
                var t = new Label
                {
                    Text = titulo,
                    Font = fFnt,
                    TextAlign = ContentAlignment.MiddleRight,
                    Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                    Left = 510,
                    Top = y,
                    Width = 150,
                    Height = 22,
                    AutoSize = false
                };
                valLbl.Font = fFnt;
                valLbl.TextAlign = ContentAlignment.MiddleRight;
                valLbl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                valLbl.Left = 664;
                valLbl.Top = y;
                valLbl.Width = 140;
                valLbl.Height = 22;
                valLbl.AutoSize = false;
                pnlTot.Controls.Add(t);
                pnlTot.Controls.Add(valLbl);
            };

            // Rows are spaced 22 px apart (10, 32, 54, 76, 98), which matches the label height, so
            // the rows touch without overlapping.
            addRow("Gravado 5%:", lblGrav5, 10, false);
            addRow("IVA 5%:", lblIva5, 32, false);
            addRow("Gravado 10%:", lblGrav10, 54, false);
            addRow("IVA 10%:", lblIva10, 76, false);
            addRow("Exento:", lblExento, 98, false);

            // Barra separadora antes de TOTAL
            var barraTotal = new Label { AutoSize = false, Left = 510, Top = 122, Height = 2, Width = 294, BackColor = Color.DimGray, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            // TOTAL sits just below the separator drawn at y=122 and uses the bold font through
            // the bold flag.
            addRow("TOTAL:", lblTotal, 128, true);
            lblTotal.ForeColor = Color.Navy;

            // Botón cerrar
            var btnCerrar = new Button { Text = "Cerrar", Font = new Font("Arial", 9), Left = 12, Top = 105, Width = 90, Height = 30, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            btnCerrar.Click += (s, e) => Close();

            // The two separators and the button are added directly rather than through addRow,
            // because they are not caption/value pairs.
            pnlTot.Controls.AddRange(new Control[] { barraTot, barraTotal, btnCerrar });

            // Docked controls are laid out from the last added to the first added. The header
            // therefore takes the top edge, the client section goes below it, the totals panel
            // takes the bottom, and the grid fills what remains.
            Controls.Add(dgv);
            Controls.Add(pnlTot);
            Controls.Add(panelCliente);
            Controls.Add(panelHeader);
        }

        private void CargarDatos()
        {
            try
            {
                var req = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/detalle_venta_fe.php");
                req.Method = "POST";
                // EscapeDataString keeps characters such as '&', '=' or spaces in the invoice
                // number from breaking the form field.
                var post = Encoding.UTF8.GetBytes("nu=" + Uri.EscapeDataString(_numFact));
                req.ContentType = "application/x-www-form-urlencoded";
                // HttpWebRequest needs the length set before the request stream is opened and
                // written.
                req.ContentLength = post.Length;
                // The body is fully written and the stream closed before GetResponse is called.
                using var stream = req.GetRequestStream(); stream.Write(post, 0, post.Length); stream.Close();
                using var resp = req.GetResponse();
                using var resStream = resp.GetResponseStream();
                using var reader = new StreamReader(resStream, Encoding.UTF8);
                string result = reader.ReadToEnd();
                reader.Close(); resStream.Close(); resp.Close();

                // Running sums filled by the item records below and shown in the totals panel
                // after the loop.
                double gra5 = 0, gra10 = 0, exe = 0, iva5 = 0, iva10 = 0;
                foreach (var linea in result.Trim().Split('\u2194'))
                {
                    // Skips empty pieces, for example those produced by a separator at the end of
                    // the reply.
                    if (linea.Trim() == "") continue;
                    var f = linea.Trim().Split('\u25b2');
                    // Records whose tag is neither H nor I, or that have too few fields for their
                    // type, fall through both branches and are ignored.
                    if (f.Length < 2) continue;
                    if (f[0] == "H" && f.Length >= 7)
                    {
                        // The number comes from _numFact, not from the reply. Fields 1–6 are date,
                        // time, customer, RUC, address and condition.
                        lblNumFact.Text = "Factura N\u00b0 " + _numFact;
                        lblFecha.Text = "Fecha: " + f[1];
                        lblHora.Text = "Hora:  " + f[2];
                        lblCliente.Text = "Cliente: " + f[3];
                        lblRucCli.Text = "RUC: " + f[4];
                        lblDirCli.Text = f[5];
                        lblCond.Text = f[6];
                    }
                    else if (f[0] == "I" && f.Length >= 6)
                    {
                        // The invariant culture expects '.' as the decimal mark. A failed parse
                        // leaves 0, so an unreadable quantity or price gives a line total of 0,
                        // and an unreadable rate is treated as exempt.
                        double.TryParse(f[3], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double cant);
                        double.TryParse(f[4], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double precio);
                        double.TryParse(f[5], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double tasa);
                        // The line total is computed here from quantity × price rather than read
                        // from the reply.
                        double totalLinea = cant * precio;
                        // Field 2 goes into the Código column and field 1 into Descripción.
                        // Amounts are shown without decimals, and a rate of 0 is displayed as
                        // "Exento".
                        dgv.Rows.Add(f[2], f[1], cant.ToString("N0"),
                            string.Format("{0:#,##0}", precio),
                            tasa == 0 ? "Exento" : tasa.ToString("0") + "%",
                            string.Format("{0:#,##0}", totalLinea));

                        // Prices include VAT, so the tax is extracted as total × rate / (100 +
                        // rate). For example, 110,000 at 10% gives 10,000 of VAT, and 105,000 at
                        // 5% gives 5,000. The gravado sums keep the tax-inclusive amount. Any rate
                        // other than exactly 5 or 10, such as 0 or an unparsed value, counts as
                        // exempt.
                        if (tasa == 5) { gra5 += totalLinea; iva5 += totalLinea * 5 / 105; }
                        else if (tasa == 10) { gra10 += totalLinea; iva10 += totalLinea * 10 / 110; }
                        else exe += totalLinea;
                    }
                }

                // Formatting with #,##0 rounds to whole units, so displayed VAT may differ by one
                // from a manual sum of the grid rows.
                lblGrav5.Text = string.Format("{0:#,##0}", gra5);
                lblIva5.Text = string.Format("{0:#,##0}", iva5);
                lblGrav10.Text = string.Format("{0:#,##0}", gra10);
                lblIva10.Text = string.Format("{0:#,##0}", iva10);
                lblExento.Text = string.Format("{0:#,##0}", exe);
                // VAT is not added again because gra5 and gra10 already include it.
                lblTotal.Text = string.Format("{0:#,##0}", gra5 + gra10 + exe);
                // Clears the initial highlight and current cell so that no row appears selected
                // when the dialog opens.
                dgv.ClearSelection();
                if (dgv.Rows.Count > 0) dgv.CurrentCell = null;
            }
            catch (Exception ex)
            {
                // Covers network, HTTP and parsing failures alike. Labels or rows filled before
                // the exception stay on screen, and the totals stay blank.
                MessageBox.Show("Error al cargar detalle:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
