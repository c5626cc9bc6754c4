// Server stand-in: the sales documents. The lines of an invoice or quote (factura_pdf, at most
// Limite per document; the rest wait in temporal_resto until fact_consult_temp hands them back for
// the next document), returns (devolucion), sales on hold (espera: the lines stay in temporal under
// the key ESPERA-<id>) and online orders (pedidos_en_linea, filled by the web shop, not here).
using System;

namespace Servidor
{
    public partial class Servidor
    {
        string Esquema_Documentos() => @"
            CREATE TABLE IF NOT EXISTS temporal_resto (id INTEGER PRIMARY KEY, usuario TEXT, codigo TEXT, descripcion TEXT, cantidad REAL,
                precio REAL, costo REAL, iva INTEGER, vendedor TEXT, id_vendedor INTEGER, factura INTEGER);
            CREATE TABLE IF NOT EXISTS espera (id INTEGER PRIMARY KEY, usuario TEXT, cliente TEXT, ruc TEXT, direccion TEXT, id_cliente TEXT,
                fecha TEXT, hora TEXT);
            CREATE TABLE IF NOT EXISTS pedidos_en_linea (id INTEGER PRIMARY KEY, cliente TEXT, ruc TEXT, direccion TEXT DEFAULT '',
                telefono TEXT DEFAULT '', cargado INTEGER DEFAULT 0);
            CREATE TABLE IF NOT EXISTS pedidos_en_linea_items (id INTEGER PRIMARY KEY, id_pedido INTEGER, codigo TEXT, cantidad REAL, precio REAL);";

        const string Columnas = "usuario, codigo, descripcion, cantidad, precio, costo, iva, vendedor, id_vendedor";

        /// <summary>
        /// user▼True|False (invoice)▼Limite: id▲code▲qty▲description▲VAT rate▲unit price of the first
        /// Limite lines; the others are set aside for the next document.
        /// </summary>
        string factura_pdf(string[] nu)
        {
            string usuario = Campo(nu, 0);
            int limite = (int)Numero(Campo(nu, 2));
            Ejecutar(@"INSERT INTO temporal_resto (" + Columnas + @", factura) SELECT " + Columnas + @", @p1 FROM temporal
                       WHERE usuario=@p0 AND id NOT IN (SELECT id FROM temporal WHERE usuario=@p0 ORDER BY id LIMIT @p2) ORDER BY id",
                usuario, Campo(nu, 1) == "True" ? 1 : 0, limite);
            Ejecutar("DELETE FROM temporal WHERE usuario=@p0 AND id NOT IN (SELECT id FROM temporal WHERE usuario=@p0 ORDER BY id LIMIT @p1)", usuario, limite);
            return Filas("SELECT id, codigo, cantidad, descripcion, iva, precio FROM temporal WHERE usuario=@p0 ORDER BY id", usuario);
        }

        /// <summary>
        /// user: "SI" when lines were set aside, which come back to the open list. The program
        /// takes an invoice's stock on its first document only, so these leave the stock here.
        /// </summary>
        string fact_consult_temp(string[] nu)
        {
            string usuario = Campo(nu, 0);
            if (Valor("SELECT COUNT(*) FROM temporal_resto WHERE usuario=@p0", usuario).ToString() == "0")
                return "NO";
            Ejecutar(@"UPDATE productos SET stock = stock - (SELECT SUM(cantidad) FROM temporal_resto r WHERE r.usuario=@p0 AND r.factura=1 AND r.codigo=productos.codigo)
                       WHERE codigo IN (SELECT codigo FROM temporal_resto WHERE usuario=@p0 AND factura=1)", usuario);
            Ejecutar("INSERT INTO temporal (" + Columnas + ") SELECT " + Columnas + " FROM temporal_resto WHERE usuario=@p0 ORDER BY id", usuario);
            Ejecutar("DELETE FROM temporal_resto WHERE usuario=@p0", usuario);
            return "SI";
        }

        /// <summary>
        /// user▼date▼time▼client▼RUC▼address▼invoice▼condition▼register: the open list comes back to
        /// the stock and is kept as a sale with negative quantities.
        /// </summary>
        string devolucion(string[] nu)
        {
            string usuario = Campo(nu, 0);
            Ejecutar(@"UPDATE productos SET stock = stock + (SELECT SUM(cantidad) FROM temporal WHERE usuario=@p0 AND temporal.codigo=productos.codigo)
                       WHERE codigo IN (SELECT codigo FROM temporal WHERE usuario=@p0)", usuario);
            Ejecutar(@"INSERT INTO ventas (usuario, fecha, hora, cliente, ruc, direccion, num_fact, condicion, caja, comprobante, total, entrega, vuelto)
                       VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, 'DEVOLUCION', -(SELECT IFNULL(SUM(cantidad*precio), 0) FROM temporal WHERE usuario=@p0), 0, 0)",
                usuario, Campo(nu, 1), Campo(nu, 2), Campo(nu, 3), Campo(nu, 4), Campo(nu, 5), Campo(nu, 6), Campo(nu, 7), Campo(nu, 8));
            Ejecutar(@"INSERT INTO ventas_items (id_venta, num_fact, fecha, codigo, descripcion, cantidad, precio, costo, iva, total, id_vendedor)
                       SELECT @p3, @p1, @p2, codigo, descripcion, -cantidad, precio, costo, iva, -cantidad*precio, id_vendedor
                       FROM temporal WHERE usuario=@p0 ORDER BY id", usuario, Campo(nu, 6), Campo(nu, 1), Valor("SELECT last_insert_rowid()"));
            Ejecutar("DELETE FROM temporal WHERE usuario=@p0", usuario);
            return "";
        }

        string cuenta_espera(string[] nu) => Valor("SELECT COUNT(*) FROM espera").ToString();

        /// <summary>user▼client▼RUC▼address▼client id▼date▼time: the open list goes on hold.</summary>
        string poner_en_espera(string[] nu)
        {
            Ejecutar("INSERT INTO espera (usuario, cliente, ruc, direccion, id_cliente, fecha, hora) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                Campo(nu, 0), Campo(nu, 1), Campo(nu, 2), Campo(nu, 3), Campo(nu, 4), Campo(nu, 5), Campo(nu, 6));
            Ejecutar("UPDATE temporal SET usuario='ESPERA-' || last_insert_rowid() WHERE usuario=@p0", Campo(nu, 0));
            return "";
        }

        /// <summary>The sales on hold: client▲RUC▲date time▲(phone)▲id.</summary>
        string lista_espera(string[] nu) => Filas("SELECT cliente, ruc, fecha || ' ' || hora, '', id FROM espera ORDER BY id");

        /// <summary>id▼user: the held sale's lines join the user's list; client▲RUC▲address▲client id.</summary>
        string recuperar_espera(string[] nu)
        {
            string datos = Filas("SELECT cliente, ruc, direccion, id_cliente FROM espera WHERE id=@p0", Campo(nu, 0));
            Ejecutar("UPDATE temporal SET usuario=@p1 WHERE usuario='ESPERA-' || @p0", Campo(nu, 0), Campo(nu, 1));
            Ejecutar("DELETE FROM espera WHERE id=@p0", Campo(nu, 0));
            return datos;
        }

        /// <summary>The online orders not yet taken: client▲order▲RUC▲phone▲address.</summary>
        string cuenta_en_linea(string[] nu) => Filas("SELECT cliente, id, ruc, telefono, direccion FROM pedidos_en_linea WHERE cargado=0 ORDER BY id");

        /// <summary>order▼user: the order's lines join the user's list.</summary>
        string venta_en_linea(string[] nu)
        {
            Ejecutar(@"INSERT INTO temporal (usuario, codigo, descripcion, cantidad, precio, costo, iva)
                       SELECT @p1, i.codigo, p.descripcion, i.cantidad, i.precio, p.compra, p.iva FROM pedidos_en_linea_items i
                       JOIN productos p ON p.codigo=i.codigo WHERE i.id_pedido=@p0 ORDER BY i.id", Campo(nu, 0), Campo(nu, 1));
            Ejecutar("UPDATE pedidos_en_linea SET cargado=1 WHERE id=@p0", Campo(nu, 0));
            return Filas("SELECT cliente, ruc, direccion, telefono FROM pedidos_en_linea WHERE id=@p0", Campo(nu, 0));
        }
    }
}
