// Server stand-in: the calls of the start (users and access key, product refresh, currencies),
// and the messaging gateway at the services host (POST /whatsapp/enviar.php), which keeps every
// message in the table whatsapp.
using System.Collections.Specialized;

namespace Servidor
{
    public partial class Servidor
    {
        string Esquema_Inicio() => @"
            CREATE TABLE IF NOT EXISTS vendedores (id INTEGER PRIMARY KEY, clave TEXT UNIQUE, nombre TEXT, comision REAL DEFAULT 0,
                documento TEXT DEFAULT '', telefono TEXT DEFAULT '', direccion TEXT DEFAULT '', rango TEXT DEFAULT 'VENDEDOR',
                ven_x_precio INTEGER DEFAULT 0, modifica_precio INTEGER DEFAULT 0, registra INTEGER DEFAULT 0,
                reporte_ver INTEGER DEFAULT 0, configura INTEGER DEFAULT 0, reg_comp INTEGER DEFAULT 0);
            CREATE TABLE IF NOT EXISTS monedas (id INTEGER PRIMARY KEY, simbolo1 TEXT, desc1 TEXT, simbolo2 TEXT, desc2 TEXT, op2 TEXT, valor2 TEXT,
                simbolo3 TEXT, desc3 TEXT, op3 TEXT, valor3 TEXT, simbolo4 TEXT, desc4 TEXT, op4 TEXT, valor4 TEXT);
            CREATE TABLE IF NOT EXISTS whatsapp (id INTEGER PRIMARY KEY, instancia TEXT, mensaje TEXT, telefono TEXT, fecha TEXT DEFAULT CURRENT_TIMESTAMP);";

        /// <summary>The first start: the users table with the administrator, whose key is "1".</summary>
        string crear_tabla_usuarios(string[] nu)
        {
            Ejecutar(@"INSERT OR IGNORE INTO vendedores (clave, nombre, rango, ven_x_precio, modifica_precio, registra, reporte_ver, configura, reg_comp)
                       VALUES ('1', 'ADMINISTRADOR', 'ADMINISTRADOR', 1, 1, 1, 1, 1, 1)");
            return "";
        }

        /// <summary>Access key → name▲rank▲document▲six permissions; empty for an unknown key.</summary>
        string acceso(string[] nu) => Filas(@"SELECT nombre, rango, documento, ven_x_precio, modifica_precio, registra, reporte_ver, configura, reg_comp
                                              FROM vendedores WHERE clave=@p0", Campo(nu, 0));

        /// <summary>Nothing to bring up to date on a single server; success is an empty reply.</summary>
        string actualizar_productos(string[] nu) => "";

        string monedas_recuperar(string[] nu) => Filas("SELECT * FROM monedas ORDER BY id DESC LIMIT 1");

        string whatsapp_enviar(NameValueCollection formulario)
        {
            Ejecutar("INSERT INTO whatsapp (instancia, mensaje, telefono) VALUES (@p0, @p1, @p2)", formulario["id"], formulario["mensaje"], formulario["telefono"]);
            return "{\"status\":\"sent\"}";
        }
    }
}
