// Server stand-in: money received (ingresar.php), kept in the table ingresos with the register,
// the user, the day and the hour.
namespace Servidor
{
    public partial class Servidor
    {
        string Esquema_Ingresos() => @"
            CREATE TABLE IF NOT EXISTS ingresos (id INTEGER PRIMARY KEY, caja TEXT, usuario TEXT, concepto TEXT, monto REAL, nombre TEXT,
                comprobante TEXT, tipo INTEGER, monto2 REAL, monto3 REAL, monto4 REAL,
                fecha TEXT DEFAULT (date('now','localtime')), hora TEXT DEFAULT (time('now','localtime')));";

        /// <summary>caja▼usuario▼concepto▼monto▼nombre▼comprobante▼tipo (0 caja chica, 1 contable)▼monto2▼monto3▼monto4▼concepto.</summary>
        string ingresar(string[] nu)
        {
            Ejecutar(@"INSERT INTO ingresos (caja, usuario, concepto, monto, nombre, comprobante, tipo, monto2, monto3, monto4)
                       VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                Campo(nu, 0), Campo(nu, 1), Campo(nu, 2), Campo(nu, 3), Campo(nu, 4), Campo(nu, 5), Campo(nu, 6), Campo(nu, 7), Campo(nu, 8), Campo(nu, 9));
            return "Ingreso registrado correctamente.";
        }
    }
}
