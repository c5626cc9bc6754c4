// Server stand-in: the sales book (Ventas_LV). The invoices of a date range, with the e-invoice
// data of each sale (ventas_fe: its CDC, or the stored JSON while it is pending), cancellation,
// the completion of a pending e-invoice and the detail of one invoice.
using System.Collections.Specialized;

namespace Servidor
{
    public partial class Servidor
    {
        string Esquema_LibroVentas() => @"
            CREATE TABLE IF NOT EXISTS ventas_fe (id_venta INTEGER PRIMARY KEY, cdc TEXT DEFAULT '', datos TEXT DEFAULT '');";

        /// <summary>from▼to: number▲date▲client▲RUC▲total▲condition▲CDC▲'0' when cancelled, else '1'▲pending JSON.</summary>
        string ventas_lv_lista(string[] nu) => Filas(@"SELECT v.num_fact, v.fecha, v.cliente, v.ruc, v.total, v.condicion, IFNULL(f.cdc, ''),
                CASE WHEN v.anulado = 1 THEN '0' ELSE '1' END, IFNULL(f.datos, '')
                FROM ventas v LEFT JOIN ventas_fe f ON f.id_venta = v.id
                WHERE v.comprobante = 'FACTURA' AND v.fecha BETWEEN @p0 AND @p1 ORDER BY v.id", Campo(nu, 0), Campo(nu, 1));

        /// <summary>number▼CDC▼JSON: the e-invoice data of the last sale registered with that number.</summary>
        string registrar_fe(string[] nu)
        {
            Ejecutar("INSERT OR REPLACE INTO ventas_fe (id_venta, cdc, datos) SELECT MAX(id), @p1, @p2 FROM ventas WHERE num_fact = @p0 HAVING MAX(id) IS NOT NULL",
                Campo(nu, 0), Campo(nu, 1), Campo(nu, 2));
            return "";
        }

        string cancelar_venta_lv(string[] nu)
        {
            Ejecutar("UPDATE ventas SET anulado = 1 WHERE num_fact = @p0", Campo(nu, 0));
            return "";
        }

        /// <summary>nu=pending number, real=its number from the e-invoicing service, cdc: the pending sale is completed.</summary>
        string completar_fe_pendiente(NameValueCollection formulario)
        {
            object id = Valor(@"SELECT v.id FROM ventas v JOIN ventas_fe e ON e.id_venta = v.id WHERE v.num_fact = @p0 AND e.cdc = ''
                                ORDER BY v.id DESC LIMIT 1", formulario["nu"] ?? "");
            if (id == null) return "";
            Ejecutar("UPDATE ventas SET num_fact = @p0 WHERE id = @p1", formulario["real"] ?? "", id);
            Ejecutar("UPDATE ventas_items SET num_fact = @p0 WHERE id_venta = @p1", formulario["real"] ?? "", id);
            Ejecutar("UPDATE ventas_fe SET cdc = @p0, datos = '' WHERE id_venta = @p1", formulario["cdc"] ?? "", id);
            return "";
        }

        /// <summary>number: H▲date▲time▲client▲RUC▲address▲condition, then I▲description▲code▲qty▲price▲VAT rate per line.</summary>
        string detalle_venta_fe(string[] nu)
        {
            string cabecera = Filas("SELECT 'H', fecha, hora, cliente, ruc, direccion, condicion FROM ventas WHERE num_fact = @p0 ORDER BY id DESC LIMIT 1", Campo(nu, 0));
            string lineas = Filas(@"SELECT 'I', descripcion, codigo, cantidad, precio, iva FROM ventas_items
                                    WHERE id_venta = (SELECT MAX(id) FROM ventas WHERE num_fact = @p0) ORDER BY id", Campo(nu, 0));
            return cabecera + (lineas == "" ? "" : "↔" + lineas);
        }
    }
}
