// Server stand-in: the cash closing and the sales reports. A user's shift is what he sold, took in
// (ingresos) and exchanged (divisas) since his last closing; ventas_estado.php closes it by keeping
// the last ids in cierres_turno. Every total is summed from ventas, ingresos and divisas.
using System.Collections.Generic;

namespace Servidor
{
    public partial class Servidor
    {
        string Esquema_Cierre() => @"
            CREATE TABLE IF NOT EXISTS cierres_turno (id INTEGER PRIMARY KEY, usuario TEXT, fecha TEXT, hora TEXT,
                ultima_venta INTEGER, ultimo_ingreso INTEGER, ultima_divisa INTEGER);";

        /// <summary>Rows of the given table in the open shift of user @p0.</summary>
        static string Turno(string tabla, string ultimo) =>
            " FROM " + tabla + " WHERE usuario=@p0 AND id > IFNULL((SELECT MAX(" + ultimo + ") FROM cierres_turno WHERE usuario=@p0), 0)";

        static readonly string VentasTurno = Turno("ventas", "ultima_venta") + " AND anulado=0 AND condicion<>'CREDITO'";
        static readonly string CajaChicaTurno = Turno("ingresos", "ultimo_ingreso") + " AND tipo=0";
        static readonly string DivisasTurno = Turno("divisas", "ultima_divisa");

        /// <summary>
        /// Cash sales of the shift per currency: main-currency totals plus the exchanges, then currencies 2-4, whose
        /// numbers come as the values @p2-@p4 (the calls pass user, 1, 2, 3, 4).
        /// </summary>
        static string VentasMoneda(int moneda) => moneda == 1 ? "(SELECT IFNULL(SUM(total), 0)" + VentasTurno + ") + (SELECT IFNULL(SUM(monto), 0)" + DivisasTurno + ")"
            : "(SELECT IFNULL(SUM(monto_moneda), 0)" + DivisasTurno + " AND moneda=@p" + moneda + ")";
        static readonly string VentasMonedas = VentasMoneda(1) + ", " + VentasMoneda(2) + ", " + VentasMoneda(3) + ", " + VentasMoneda(4);
        static string CajaChica(string monto) => "(SELECT IFNULL(SUM(" + monto + "), 0)" + CajaChicaTurno + ")";

        /// <summary>user: one record, sales of currency 1 ▲ petty cash of currency 1 ▲ currency 2 ▲ 3 ▲ 4 (no trailing separator).</summary>
        string cierre(string[] nu) => Filas("SELECT " + VentasMoneda(1) + ", " + CajaChica("monto") + ", " + VentasMoneda(2) + " + " + CajaChica("monto2")
            + ", " + VentasMoneda(3) + " + " + CajaChica("monto3") + ", " + VentasMoneda(4) + " + " + CajaChica("monto4"), Campo(nu, 0), 1, 2, 3, 4);

        /// <summary>user▼: the shift's cash sales and exchanges: date▲time▲amount 1▲2▲3▲4▲description.</summary>
        string cajachicarep(string[] nu) => Filas(@"SELECT fecha, hora, total, 0, 0, 0, 'Venta ' || comprobante || ' ' || num_fact || ' - ' || cliente AS d" + VentasTurno
            + " UNION ALL SELECT fecha, hora, monto, CASE moneda WHEN 2 THEN monto_moneda ELSE 0 END, CASE moneda WHEN 3 THEN monto_moneda ELSE 0 END,"
            + " CASE moneda WHEN 4 THEN monto_moneda ELSE 0 END, 'Divisa ' || moneda || ' (' || tipo || ')'" + DivisasTurno + " ORDER BY 1, 2", Campo(nu, 0));

        /// <summary>
        /// user: the shift's petty-cash entries, date▲time▲amount▲concept, each followed by the shift's sales in the 4
        /// currencies; a last record with no date carries the sales alone.
        /// </summary>
        string cajachica_in_eg_rep(string[] nu) => Filas("SELECT * FROM (SELECT fecha, hora, monto, concepto, " + VentasMonedas
            + CajaChicaTurno + " UNION ALL SELECT '', '', '', '', " + VentasMonedas + ") ORDER BY fecha = '', fecha, hora", Campo(nu, 0), 1, 2, 3, 4);

        /// <summary>user: closes his shift.</summary>
        string ventas_estado(string[] nu)
        {
            Ejecutar(@"INSERT INTO cierres_turno (usuario, fecha, hora, ultima_venta, ultimo_ingreso, ultima_divisa) VALUES (@p0, date('now','localtime'),
                       time('now','localtime'), (SELECT IFNULL(MAX(id), 0) FROM ventas), (SELECT IFNULL(MAX(id), 0) FROM ingresos), (SELECT IFNULL(MAX(id), 0) FROM divisas))", Campo(nu, 0));
            return "Turno cerrado";
        }

        /// <summary>
        /// from▼to▼contado▼credito▼ambos▼contado+in/eg▼ambos+in/eg▼ingresos▼egresos▼ing/egr▼operator (empty: all):
        /// date▲time▲register▲document▲client▲amount▲operator. There is no expense table here, so egresos list nothing.
        /// </summary>
        string reporte_venta(string[] nu)
        {
            bool Op(int i) => Campo(nu, i) == "True";
            var condiciones = new List<string>();
            if (Op(2) || Op(5) || Op(4) || Op(6)) condiciones.Add("'CONTADO'");
            if (Op(3) || Op(4) || Op(6)) condiciones.Add("'CREDITO'");
            var partes = new List<string>();
            const string Filtro = " WHERE fecha BETWEEN @p0 AND @p1 AND (@p2='' OR usuario=@p2)";
            if (condiciones.Count > 0)
                partes.Add("SELECT fecha, hora, caja, comprobante || ' ' || num_fact, cliente, total, usuario FROM ventas" + Filtro
                    + " AND anulado=0 AND condicion IN (" + string.Join(",", condiciones) + ")");
            if (Op(5) || Op(6) || Op(7) || Op(9))
                partes.Add("SELECT fecha, hora, caja, 'INGRESO ' || comprobante, nombre || ' - ' || concepto, monto, usuario FROM ingresos" + Filtro);
            return partes.Count == 0 ? "" : Filas(string.Join(" UNION ALL ", partes) + " ORDER BY 1, 2", Campo(nu, 0), Campo(nu, 1), Campo(nu, 10));
        }

        /// <summary>from▼to: per product, code▲quantity▲description▲total cost▲total sale.</summary>
        string reporte_venta_x_prod(string[] nu) => Filas(@"SELECT i.codigo, SUM(i.cantidad), i.descripcion, SUM(i.cantidad*i.costo), SUM(i.total)
            FROM ventas_items i JOIN ventas v ON v.id=i.id_venta WHERE v.anulado=0 AND v.fecha BETWEEN @p0 AND @p1
            GROUP BY i.codigo, i.descripcion ORDER BY i.descripcion", Campo(nu, 0), Campo(nu, 1));
    }
}
