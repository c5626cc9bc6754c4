// Server stand-in: the sales screen. The open sale of each user (temporal), the registered sales
// (ventas, one row per sale, and ventas_items, one per line, with the unit cost at the time, for the
// cash closing, the reports and the sellers' commissions), the stock in productos, the clients
// (clientes, looked up by RUC or by name) and the money taken or given in currencies 2-4 (divisas).
using System;
using System.Globalization;
using System.IO;

namespace Servidor
{
    public partial class Servidor
    {
        string Esquema_Ventas() => @"
            CREATE TABLE IF NOT EXISTS temporal (id INTEGER PRIMARY KEY, usuario TEXT, codigo TEXT, descripcion TEXT, cantidad REAL,
                precio REAL, costo REAL DEFAULT 0, iva INTEGER DEFAULT 10, vendedor TEXT DEFAULT 'NINGUNO', id_vendedor INTEGER DEFAULT 0);
            CREATE TABLE IF NOT EXISTS ventas (id INTEGER PRIMARY KEY, num_fact TEXT, fecha TEXT, hora TEXT, usuario TEXT, caja TEXT,
                cliente TEXT, ruc TEXT, direccion TEXT, id_cliente INTEGER, id_vendedor INTEGER, vendedor TEXT, condicion TEXT,
                comprobante TEXT, total REAL, entrega REAL, vuelto REAL, anulado INTEGER DEFAULT 0);
            CREATE TABLE IF NOT EXISTS ventas_items (id INTEGER PRIMARY KEY, id_venta INTEGER, num_fact TEXT, fecha TEXT, codigo TEXT,
                descripcion TEXT, cantidad REAL, precio REAL, costo REAL, iva INTEGER, total REAL, id_vendedor INTEGER);
            CREATE TABLE IF NOT EXISTS clientes (id INTEGER PRIMARY KEY, nombre TEXT, ruc TEXT UNIQUE, direccion TEXT DEFAULT '',
                telefono TEXT DEFAULT '', email TEXT DEFAULT '', tipo_contr TEXT DEFAULT '', gobierno TEXT DEFAULT 'NO');
            CREATE TABLE IF NOT EXISTS divisas (id INTEGER PRIMARY KEY, moneda INTEGER, usuario TEXT, monto REAL, monto_moneda REAL,
                fecha TEXT, hora TEXT, tipo TEXT);";

        /// <summary>Numbers as the program writes them: '.' decimals, ',' groups.</summary>
        static double Numero(string texto) =>
            double.TryParse((texto ?? "").Replace(",", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double n) ? n : 0;

        const string Lineas = "SELECT id, codigo, cantidad, descripcion, precio, cantidad*precio, iva, vendedor, id_vendedor FROM temporal WHERE usuario=@p0 ORDER BY id";

        /// <summary>A new line's seller and seller id: the user who lists it (@p0), when that user is a registered seller.</summary>
        const string VendedorDeLinea = "IFNULL((SELECT nombre FROM vendedores WHERE nombre=@p0), 'NINGUNO'), IFNULL((SELECT id FROM vendedores WHERE nombre=@p0), 0)";

        /// <summary>Products whose description contains the text: 25 fields, [4] price 1, [23] price 2, [24] price 3.</summary>
        string consultar_precios(string[] nu) => Campo(nu, 0) == "" ? "" : Filas(@"SELECT id, descripcion, codigo, compra, venta1, stock, proveedor,
                seccion, sub_seccion, marca, otro, vence, compra, iva, rec1, rec2, rec3, a_partir2, a_partir3, baja, id_prov, stock, venta1, venta2, venta3
                FROM productos WHERE descripcion LIKE @p0 ORDER BY descripcion LIMIT 50", "%" + Campo(nu, 0) + "%");

        /// <summary>
        /// code▼qty▼user▼price: adds the quantity to the user's line of that code and price, or a new
        /// line. A code with a leading '-' takes the quantity off the user's line of that code, and
        /// the line goes when nothing is left.
        /// </summary>
        string temporal_update_o_insert(string[] nu)
        {
            string codigo = Campo(nu, 0), usuario = Campo(nu, 2);
            double cantidad = Numero(Campo(nu, 1)), precio = Numero(Campo(nu, 3));
            if (codigo.StartsWith("-"))
            {
                Ejecutar("UPDATE temporal SET cantidad=cantidad-@p0 WHERE usuario=@p1 AND codigo=@p2", cantidad, usuario, codigo.TrimStart('-'));
                Ejecutar("DELETE FROM temporal WHERE usuario=@p0 AND cantidad<=0", usuario);
                return "";
            }
            object id = Valor("SELECT id FROM temporal WHERE usuario=@p0 AND codigo=@p1 AND precio=@p2", usuario, codigo, precio);
            if (id != null)
                Ejecutar("UPDATE temporal SET cantidad=cantidad+@p0 WHERE id=@p1", cantidad, id);
            else if (Valor("SELECT id FROM productos WHERE codigo=@p0", codigo) == null)
                return "ERROR: el producto " + codigo + " no está registrado; no se agregó a la lista de la venta en curso del usuario " + usuario + ".";
            else
                Ejecutar(@"INSERT INTO temporal (usuario, codigo, descripcion, cantidad, precio, costo, iva, vendedor, id_vendedor)
                           SELECT @p0, codigo, descripcion, @p1, @p2, compra, iva, " + VendedorDeLinea + " FROM productos WHERE codigo=@p3", usuario, cantidad, precio, codigo);
            return "";
        }

        /// <summary>code▼qty▼user▼price▼description: a line sold by price (or a discount), with no product behind it.</summary>
        string vender_x_precio(string[] nu)
        {
            Ejecutar("INSERT INTO temporal (usuario, codigo, descripcion, cantidad, precio, vendedor, id_vendedor) SELECT @p0, @p1, @p2, @p3, @p4, " + VendedorDeLinea,
                Campo(nu, 2), Campo(nu, 0), Campo(nu, 4), Numero(Campo(nu, 1)), Numero(Campo(nu, 3)));
            return "";
        }

        /// <summary>Quantity-tier prices: a line reaching a product's "from" quantity 2 or 3 takes price 2 or 3.</summary>
        string precios_menores(string[] nu)
        {
            Ejecutar(@"UPDATE temporal SET precio = (SELECT CASE WHEN p.a_partir3 > 0 AND temporal.cantidad >= p.a_partir3 AND p.venta3 > 0 THEN p.venta3
                           WHEN p.a_partir2 > 0 AND temporal.cantidad >= p.a_partir2 AND p.venta2 > 0 THEN p.venta2 ELSE temporal.precio END
                       FROM productos p WHERE p.codigo = temporal.codigo)
                       WHERE usuario=@p0 AND codigo IN (SELECT codigo FROM productos)", Campo(nu, 0));
            return "";
        }

        string cambiar_precio_temp(string[] nu)
        {
            Ejecutar("UPDATE temporal SET precio=@p0 WHERE id=@p1 AND usuario=@p2", Numero(Campo(nu, 1)), Campo(nu, 0), Campo(nu, 2));
            return "";
        }

        string mostrar_en_ventas(string[] nu) => Filas(Lineas, Campo(nu, 0));

        string sumar(string[] nu) => Convert.ToString(Valor("SELECT IFNULL(SUM(cantidad*precio), 0) FROM temporal WHERE usuario=@p0", Campo(nu, 0)), CultureInfo.InvariantCulture);

        string consulta_temporal(string[] nu) => Valor("SELECT COUNT(*) FROM temporal WHERE usuario=@p0", Campo(nu, 0)).ToString() == "0" ? "" : "SI";

        /// <summary>user▼establishment: the user's lines leave the stock.</summary>
        string descontar_stock(string[] nu)
        {
            Ejecutar(@"UPDATE productos SET stock = stock - (SELECT SUM(cantidad) FROM temporal WHERE usuario=@p0 AND temporal.codigo=productos.codigo)
                       WHERE codigo IN (SELECT codigo FROM temporal WHERE usuario=@p0)", Campo(nu, 0));
            return "";
        }

        /// <summary>The ticket lines: qty▲description▲unit price▲line total▲VAT rate▲seller.</summary>
        string crear_ticket(string[] nu) => Filas("SELECT cantidad, descripcion, precio, cantidad*precio, iva, vendedor FROM temporal WHERE usuario=@p0 ORDER BY id", Campo(nu, 0));

        /// <summary>
        /// user▼date▼time▼client▼RUC▼address▼number▼condition▼register▼client id▼seller id▼seller▼total▼handed▼change▼TICKET|FACTURA:
        /// the user's open list becomes a sale.
        /// </summary>
        string registrar_venta(string[] nu)
        {
            string usuario = Campo(nu, 0);
            Ejecutar(@"INSERT INTO ventas (usuario, fecha, hora, cliente, ruc, direccion, num_fact, condicion, caja, id_cliente, id_vendedor, vendedor, total,
                           entrega, vuelto, comprobante)
                       VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11,
                           (SELECT IFNULL(SUM(cantidad*precio), 0) FROM temporal WHERE usuario=@p0), @p12, @p13, @p14)",
                usuario, Campo(nu, 1), Campo(nu, 2), Campo(nu, 3), Campo(nu, 4), Campo(nu, 5), Campo(nu, 6), Campo(nu, 7), Campo(nu, 8),
                (int)Numero(Campo(nu, 9)), (int)Numero(Campo(nu, 10)), Campo(nu, 11), Numero(Campo(nu, 13)), Numero(Campo(nu, 14)), Campo(nu, 15));
            Ejecutar(@"INSERT INTO ventas_items (id_venta, num_fact, fecha, codigo, descripcion, cantidad, precio, costo, iva, total, id_vendedor)
                       SELECT @p4, @p1, @p2, codigo, descripcion, cantidad, precio, costo, iva, cantidad*precio, @p3
                       FROM temporal WHERE usuario=@p0 ORDER BY id", usuario, Campo(nu, 6), Campo(nu, 1), (int)Numero(Campo(nu, 10)), Valor("SELECT last_insert_rowid()"));
            return "";
        }

        string borrar_temporal(string[] nu)
        {
            Ejecutar("DELETE FROM temporal WHERE usuario=@p0", Campo(nu, 0));
            return "";
        }

        /// <summary>name▲RUC▲address▲phone▲email▲taxpayer type▲client code▲government; empty when unknown.</summary>
        string buscar_por_ruc(string[] nu) => Campo(nu, 0) == "" ? "" :
            Filas("SELECT nombre, ruc, direccion, telefono, email, tipo_contr, id, gobierno FROM clientes WHERE ruc=@p0", Campo(nu, 0));

        /// <summary>The clients whose name starts with the text: name▲RUC▲address▲phone▲id.</summary>
        string buscar_por_nombre(string[] nu) => Campo(nu, 0) == "" ? "" :
            Filas("SELECT nombre, ruc, direccion, telefono, id FROM clientes WHERE nombre LIKE @p0 || '%' ORDER BY nombre", Campo(nu, 0));

        /// <summary>The server's folder (the product images live under it).</summary>
        string direcc(string[] nu) => Path.GetDirectoryName(Path.GetFullPath(bd.FileName)).Replace('\\', '/');

        string vendedores_consultar(string[] nu) => Filas("SELECT id, nombre FROM vendedores WHERE nombre LIKE @p0 || '%' ORDER BY nombre", Campo(nu, 0));

        string divisas_registrar2(string[] nu) => Divisas(2, nu);
        string divisas_registrar3(string[] nu) => Divisas(3, nu);
        string divisas_registrar4(string[] nu) => Divisas(4, nu);

        /// <summary>user▼main-currency amount▼amount in the currency▼date▼time▼faltante|vuelto.</summary>
        string Divisas(int moneda, string[] nu)
        {
            Ejecutar("INSERT INTO divisas (moneda, usuario, monto, monto_moneda, fecha, hora, tipo) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                moneda, Campo(nu, 0), Numero(Campo(nu, 1)), Numero(Campo(nu, 2)), Campo(nu, 3), Campo(nu, 4), Campo(nu, 5));
            return "";
        }
    }
}
