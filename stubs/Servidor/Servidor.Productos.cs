// Server stand-in: the product table, shared by the products screen and the sales screen, the
// lookup by code (consultar_prod_x_cod.php) and the product pictures (norsaria/imagenes/<code>.jpg).
using System.IO;
using System.Net;

namespace Servidor
{
    public partial class Servidor
    {
        string Esquema_Productos() => @"
            CREATE TABLE IF NOT EXISTS productos (id INTEGER PRIMARY KEY, descripcion TEXT, codigo TEXT UNIQUE, compra REAL DEFAULT 0,
                rec1 TEXT DEFAULT '0', venta1 REAL DEFAULT 0, proveedor TEXT DEFAULT '', stock REAL DEFAULT 0, baja REAL DEFAULT 0,
                otro TEXT DEFAULT '', seccion TEXT DEFAULT '', sub_seccion TEXT DEFAULT '', marca TEXT DEFAULT '', iva INTEGER DEFAULT 10,
                vigente TEXT DEFAULT '0', rec2 TEXT DEFAULT '0', rec3 TEXT DEFAULT '0', venta2 REAL DEFAULT 0, venta3 REAL DEFAULT 0,
                a_partir2 REAL DEFAULT 0, a_partir3 REAL DEFAULT 0, vence TEXT DEFAULT '2100-12-30', id_prov INTEGER DEFAULT 0);";

        /// <summary>
        /// One record of 22 fields in the order of the product table; empty when the code is unknown.
        /// A code with a leading '-' (taking an item off the sale) gives its product with the '-' kept.
        /// </summary>
        string consultar_prod_x_cod(string[] nu) => Filas(@"SELECT id, descripcion, CASE WHEN @p0 LIKE '-%' THEN '-' ELSE '' END || codigo, compra, rec1, venta1, proveedor, stock, baja, otro, seccion,
                sub_seccion, marca, iva, vigente, rec2, rec3, venta2, venta3, a_partir2, a_partir3, vence FROM productos WHERE codigo=ltrim(@p0, '-')", Campo(nu, 0));

        /// <summary>The pictures' folder: Productos names it direcc.php's folder + /norsaria/imagenes.</summary>
        string Imagenes => direcc(null) + "/norsaria/imagenes";

        /// <summary>
        /// GET norsaria/imagenes/&lt;file&gt;: the file Productos saved as its folder + "\" + code + ".jpg" (under Mono the
        /// "\" stays part of the file name); 404 when there is none.
        /// </summary>
        void Imagen(HttpListenerContext contexto)
        {
            try
            {
                byte[] datos = File.ReadAllBytes(Imagenes + "\\" + Path.GetFileName(contexto.Request.Url.LocalPath));
                contexto.Response.ContentType = "image/jpeg";
                contexto.Response.OutputStream.Write(datos, 0, datos.Length);
            }
            catch (IOException)
            {
                contexto.Response.StatusCode = 404;
            }
            contexto.Response.Close();
        }
    }
}
