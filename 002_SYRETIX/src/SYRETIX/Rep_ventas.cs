/*
 * A window built entirely in code collects a date range, an optional operator and one of eight
 * report kinds. Both buttons run Opciones first and then create a report object, so each report
 * reads the choices that were just copied into Global rather than the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYRETIX
{
    /// <summary>
    /// Reportes de ventas: the user picks the date range, the operator (empty = all) and what the
    /// report lists; the choices go to the Global flags that pdf_Report and pdf_Report_V_X_Prod read.
    /// </summary>
    public class Rep_ventas : Form
    {
        /// <summary>
        /// The Short format shows only the date, but Value still carries a time; Opciones keeps
        /// only the date part.
        /// </summary>
        internal DateTimePicker Desde = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(110, 12), Width = 130 };
        internal DateTimePicker Hasta = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(110, 42), Width = 130 };
        internal TextBox Operador = new TextBox { Location = new Point(110, 72), Width = 130 };
        /// <summary>
        /// All eight radio buttons are added straight to the form, so they form one group and only
        /// one is checked at a time; Contado is the one checked at start.
        /// </summary>
        internal RadioButton Contado = new RadioButton { Text = "Ventas contado", Checked = true };
        internal RadioButton Credito = new RadioButton { Text = "Ventas crédito" };
        internal RadioButton Ambos = new RadioButton { Text = "Ventas contado y crédito" };
        internal RadioButton Incluir_IN_EG = new RadioButton { Text = "Contado, incluidos ingresos y egresos" };
        internal RadioButton Ambos_Incl_IN_EG = new RadioButton { Text = "Contado y crédito, incluidos ingresos y egresos" };
        internal RadioButton Ingresos = new RadioButton { Text = "Ingresos (cobros y otros)" };
        internal RadioButton Egresos = new RadioButton { Text = "Egresos (pagos y otros)" };
        internal RadioButton Ing_Egr_Ambos = new RadioButton { Text = "Ingresos y egresos" };
        /// <summary>
        /// Both buttons sit at y 372, below the last radio button at 332.
        /// </summary>
        internal Button Generar = new Button { Text = "Reporte de ventas", Location = new Point(12, 372), Size = new Size(170, 30) };
        internal Button Por_producto = new Button { Text = "Ventas por producto", Location = new Point(192, 372), Size = new Size(170, 30) };

        public Rep_ventas()
        {
            Text = "REPORTES DE VENTAS";
            ClientSize = new Size(376, 414);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Global.ColorSistema;
            Controls.Add(new Label { Text = "Desde", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Hasta", Location = new Point(12, 45), AutoSize = true });
            Controls.Add(new Label { Text = "Operador", Location = new Point(12, 75), AutoSize = true });
            Controls.Add(new Label { Text = "(vacío: todos)", Location = new Point(248, 75), AutoSize = true });
            Controls.AddRange(new Control[] { Desde, Hasta, Operador, Generar, Por_producto });
            // The options are 32 pixels apart from y 108: Contado at 108, Credito at 140, and
            // Ing_Egr_Ambos, the eighth, at 332.
            int y = 108;
            foreach (RadioButton op in new[] { Contado, Credito, Ambos, Incluir_IN_EG, Ambos_Incl_IN_EG, Ingresos, Egresos, Ing_Egr_Ambos })
            {
                op.Location = new Point(12, y);
                op.AutoSize = true;
                Controls.Add(op);
                y += 32;
            }
            Generar.Click += Generar_Click;
            Por_producto.Click += Por_producto_Click;
        }

        /// <summary>The range as the server takes it (yyyy-MM-dd) and the report flags.</summary>
        void Opciones()
        {
            // No check is made that Desde comes before Hasta; both are sent as they stand.
            Global.fecha_desdex = Desde.Value.ToString("yyyy-MM-dd");
            Global.fecha_hastax = Hasta.Value.ToString("yyyy-MM-dd");
            // Surrounding spaces are removed, so a box holding only spaces is sent as empty.
            Global.operadorRp = Operador.Text.Trim();
            Global.Op_Contado = Contado.Checked;
            Global.Op_Credito = Credito.Checked;
            Global.Op_Ambos = Ambos.Checked;
            Global.Op_Incluir_IN_EG = Incluir_IN_EG.Checked;
            Global.OP_Ambos_Incl_IN_EG = Ambos_Incl_IN_EG.Checked;
            Global.NoVenta_Op_Ingresos = Ingresos.Checked;
            Global.NoVenta_Op_Egresos = Egresos.Checked;
            Global.NoVenta_Op_Ing_Egr_Ambos = Ing_Egr_Ambos.Checked;
            // TotalRp is reset before each report, so every report starts its total from zero.
            Global.TotalRp = 0;
        }

        void Generar_Click(object sender, EventArgs e)
        {
            Opciones();
            // Each click creates a new report object.
            new pdf_Report().Mostrar_Report_pdf();
        }

        void Por_producto_Click(object sender, EventArgs e)
        {
            Opciones();
            new pdf_Report_V_X_Prod().Mostrar_ReportPRO_pdf();
        }
    }
}
