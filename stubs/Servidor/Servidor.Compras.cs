// Server stand-in: the products screen's calls (create, edit, delete, suggestions, transfer,
// reports, price list), suppliers (proveedores) and the purchase register (compras).
using System;
using System.Data.SQLite;
using System.Globalization;

namespace Servidor
{
    public partial class Servidor
    {
        string Esquema_Compras() => @"
            CREATE TABLE IF NOT EXISTS proveedores (id INTEGER PRIMARY KEY, nombre TEXT UNIQUE, ruc TEXT DEFAULT '');
            CREATE TABLE IF NOT EXISTS compras (id INTEGER PRIMARY KEY, prov TEXT, ruc TEXT, factura TEXT, timbrado TEXT, codigo TEXT,
                descripcion TEXT, cant REAL DEFAULT 0, compra REAL DEFAULT 0, usuario TEXT DEFAULT '', fecha TEXT DEFAULT (date('now')));
            CREATE TABLE IF NOT EXISTS stock_establecimiento (establecimiento TEXT, codigo TEXT, stock REAL DEFAULT 0,
                PRIMARY KEY (establecimiento, codigo));";

        static double Num(string texto) => double.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out double n) ? n : 0;

        /// <summary>28 fields (see Productos.Button1_Click_1); the supplier must be registered.</summary>
        string insert_productos(string[] nu) => GuardarProducto(nu, null);

        /// <summary>The id, then the 28 fields of insert_productos.</summary>
        string update_productos(string[] nu) => GuardarProducto(nu, Campo(nu, 0));

        string GuardarProducto(string[] todo, string id)
        {
            string[] nu = id == null ? todo : System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(todo, 1));
            string cod = Campo(nu, 0), prov = Campo(nu, 5).Split('|')[0].Trim(), ruc = Campo(nu, 23), fact = Campo(nu, 24), tim = Campo(nu, 25), avance = Campo(nu, 26);
            if (Valor("SELECT 1 FROM productos WHERE codigo=@p0 AND id<>@p1", cod, id ?? "") != null)
                return "WARNING: el código " + cod + " ya está registrado.";
            // The supplier by the id picked from the list (the last field), else by its name.
            object idProv = Valor("SELECT id FROM proveedores WHERE id=@p0", Campo(nu, 27)) ?? Valor("SELECT id FROM proveedores WHERE nombre=@p0 COLLATE MAYUSCULAS", prov);
            if (id == null && idProv == null)
                return "Este proveedor no existe. Regístrelo primero con su RUC.";
            double cant = Num(Campo(nu, 6)), baja = Num(Campo(nu, 7));
            string[] linea = { prov, ruc, fact, tim, cod };
            object enCompra = Valor("SELECT cant FROM compras WHERE prov=@p0 COLLATE MAYUSCULAS AND ruc=@p1 AND factura=@p2 AND timbrado=@p3 AND codigo=@p4", linea);
            if (avance == "1" && enCompra != null)
                return "Este artículo ya existe en el Registro de Compras de la factura " + fact + ".";
            if (avance == "2" && enCompra == null)
                return "WARNING: este artículo no está en el Registro de Compras de la factura " + fact + ".";
            object[] valores = { Campo(nu, 1), cod, Num(Campo(nu, 2)), Campo(nu, 3), Num(Campo(nu, 4)), Campo(nu, 5), cant - baja - (avance == "2" ? Convert.ToDouble(enCompra) : 0),
                baja, Campo(nu, 8), Campo(nu, 9), Campo(nu, 10), Campo(nu, 11), (int)Num(Campo(nu, 12)), Campo(nu, 13), Campo(nu, 14), Campo(nu, 15),
                Num(Campo(nu, 16)), Num(Campo(nu, 17)), Num(Campo(nu, 18)), Num(Campo(nu, 19)), Campo(nu, 20), idProv ?? 0, id };
            if (id == null)
                Ejecutar(@"INSERT INTO productos (descripcion, codigo, compra, rec1, venta1, proveedor, stock, baja, otro, seccion, sub_seccion, marca, iva,
                           vigente, rec2, rec3, venta2, venta3, a_partir2, a_partir3, vence, id_prov) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7,
                           @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21)", valores);
            else
                Ejecutar(@"UPDATE productos SET descripcion=@p0, codigo=@p1, compra=@p2, rec1=@p3, venta1=@p4, proveedor=@p5, stock=stock+@p6, baja=@p7,
                           otro=@p8, seccion=@p9, sub_seccion=@p10, marca=@p11, iva=@p12, vigente=@p13, rec2=@p14, rec3=@p15, venta2=@p16, venta3=@p17,
                           a_partir2=@p18, a_partir3=@p19, vence=@p20, id_prov=CASE WHEN @p21=0 THEN id_prov ELSE @p21 END WHERE id=@p22", valores);
            if (avance == "1")
                Ejecutar("INSERT INTO compras (prov, ruc, factura, timbrado, codigo, descripcion, cant, compra, usuario) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                    prov, ruc, fact, tim, cod, Campo(nu, 1), cant, Num(Campo(nu, 2)), Campo(nu, 22));
            if (avance == "2")
                Ejecutar("UPDATE compras SET cant=@p5, compra=@p6, descripcion=@p7 WHERE prov=@p0 COLLATE MAYUSCULAS AND ruc=@p1 AND factura=@p2 AND timbrado=@p3 AND codigo=@p4",
                    prov, ruc, fact, tim, cod, cant, Num(Campo(nu, 2)), Campo(nu, 1));
            return (id == null ? "Producto registrado." : "Producto modificado.") + (avance == "0" ? "" : " Registro de Compras actualizado.");
        }

        /// <summary>id▼op▼proveedor▼RUC▼factura▼timbrado▼código: op 1 the product, 3 its line in the purchase, 4 the whole purchase.</summary>
        string delete_productos(string[] nu)
        {
            string op = Campo(nu, 1);
            if (op == "1")
                Ejecutar("DELETE FROM productos WHERE id=@p0", Campo(nu, 0));
            else
                Ejecutar("DELETE FROM compras WHERE prov=@p0 COLLATE MAYUSCULAS AND ruc=@p1 AND factura=@p2 AND timbrado=@p3 AND (@p5='4' OR codigo=@p4)",
                    Campo(nu, 2), Campo(nu, 3), Campo(nu, 4), Campo(nu, 5), Campo(nu, 6), op);
            long eliminados = (long)Valor("SELECT changes()");
            if (eliminados == 0) return "WARNING: no se encontró lo que desea eliminar.";
            return op == "1" ? "Producto eliminado." : op == "3" ? "Artículo eliminado del Registro de Compras." : "Compra eliminada: " + eliminados + " artículos.";
        }

        string Sugerir(string columna, string[] nu) =>
            Filas("SELECT DISTINCT " + columna + " FROM productos WHERE " + columna + " LIKE @p0 || '%' AND " + columna + "<>'' ORDER BY 1 LIMIT 30", Campo(nu, 0));
        string listar_seccion(string[] nu) => Sugerir("seccion", nu);
        string listar_sub_secc(string[] nu) => Sugerir("sub_seccion", nu);
        string listar_marca(string[] nu) => Sugerir("marca", nu);
        string listar_otro(string[] nu) => Sugerir("otro", nu);

        string listar_prov(string[] nu) => Filas("SELECT nombre, ruc, id FROM proveedores WHERE nombre LIKE @p0 || '%' ORDER BY nombre", Campo(nu, 0));

        /// <summary>Supplier names compare without regard to case, accented letters too (SQLite's NOCASE folds A-Z only).</summary>
        [SQLiteFunction(Name = "MAYUSCULAS", FuncType = FunctionType.Collation)]
        class Mayusculas : SQLiteFunction
        {
            public override int Compare(string a, string b) => string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }

        string proveedor_registrar(string[] nu)
        {
            if (Campo(nu, 0) == "") return "WARNING: escriba el nombre del proveedor.";
            if (Valor("SELECT 1 FROM proveedores WHERE nombre=@p0 COLLATE MAYUSCULAS", Campo(nu, 0)) != null) return "WARNING: este proveedor ya está registrado.";
            Ejecutar("INSERT INTO proveedores (nombre, ruc) VALUES (@p0, @p1)", Campo(nu, 0), Campo(nu, 1));
            return "Proveedor registrado.";
        }

        string proveedor_editar(string[] nu)
        {
            Ejecutar("UPDATE proveedores SET nombre=@p1, ruc=@p2 WHERE id=@p0", Campo(nu, 0), Campo(nu, 1), Campo(nu, 2));
            Ejecutar("UPDATE productos SET proveedor=@p1 || ' | ' || @p2 WHERE id_prov=@p0", Campo(nu, 0), Campo(nu, 1), Campo(nu, 2));
            return "Proveedor modificado.";
        }

        string proveedor_eliminar(string[] nu)
        {
            Ejecutar("DELETE FROM proveedores WHERE id=@p0", Campo(nu, 0));
            return "se eliminó.";
        }

        /// <summary>establecimiento▼cantidad▼código: the stock moves from this one to that establishment.</summary>
        string transferencia(string[] nu)
        {
            string est = Campo(nu, 0), cod = Campo(nu, 2);
            double cant = Num(Campo(nu, 1));
            object stock = Valor("SELECT stock FROM productos WHERE codigo=@p0", cod);
            if (stock == null || Convert.ToDouble(stock) < cant)
                return "<br /><b>Warning</b>: transferencia.php: el artículo " + cod + " no está registrado o su stock no alcanza para transferir " + cant + " al establecimiento " + est + ".";
            Ejecutar("UPDATE productos SET stock=stock-@p1 WHERE codigo=@p0", cod, cant);
            Ejecutar(@"INSERT INTO stock_establecimiento (establecimiento, codigo, stock) VALUES (@p0, @p1, @p2)
                       ON CONFLICT (establecimiento, codigo) DO UPDATE SET stock=stock+@p2", est, cod, cant);
            return "";
        }

        const string Reporte = "SELECT codigo, stock, descripcion, proveedor, compra, stock*compra, vence FROM productos ";
        string rep_prod_x_secc(string[] nu) => Filas(Reporte + "WHERE seccion=@p0 ORDER BY descripcion", Campo(nu, 0));
        string rep_prod_x_todo(string[] nu) => Filas(Reporte + "ORDER BY seccion, descripcion");
        string rep_prod_vence_x_secc(string[] nu) => Filas(Reporte + "WHERE seccion=@p0 AND vence<=@p1 ORDER BY vence", Campo(nu, 0), Campo(nu, 1));
        string rep_prod_vence_x_todo(string[] nu) => Filas(Reporte + "WHERE vence<=@p0 ORDER BY vence", Campo(nu, 0));

        /// <summary>proveedor▼RUC▼factura▼timbrado▼ (empty matches any) → código▲descripción▲cant▲compra▲subtotal▲fecha.</summary>
        string listar_compras(string[] nu) => Filas(@"SELECT codigo, descripcion, cant, compra, cant*compra, fecha FROM compras
                WHERE (@p0='' OR prov=@p0 COLLATE MAYUSCULAS) AND (@p1='' OR ruc=@p1) AND (@p2='' OR factura=@p2) AND (@p3='' OR timbrado=@p3) ORDER BY id",
            Campo(nu, 0), Campo(nu, 1), Campo(nu, 2), Campo(nu, 3));

        string lista_precios(string[] nu) => Filas(@"SELECT codigo, descripcion, venta1, venta2, a_partir2, venta3, a_partir3 FROM productos
                WHERE @p0='' OR seccion=@p0 ORDER BY descripcion", Campo(nu, 0));

        /// <summary>The product fields the local purchase list (Compras) reads.</summary>
        string listar_productos(string[] nu) => Filas("SELECT id, descripcion, codigo, compra, proveedor, iva FROM productos");
    }
}
