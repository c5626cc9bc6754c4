// Server stand-in: the sellers (the users of the table vendedores, whose clave is the access key)
// and the sales report by seller, from the sales that the sales screen registers.
namespace Servidor
{
    public partial class Servidor
    {
        const string ClaveRepetida = "...Esta clave ya pertenece a otro vendedor.";

        /// <summary>id → nombre▲documento▲teléfono▲dirección▲clave▲comisión.</summary>
        string vendedores_mostrar(string[] nu) =>
            Filas("SELECT nombre, documento, telefono, direccion, clave, comision FROM vendedores WHERE id=@p0", Campo(nu, 0));

        /// <summary>clave▼nombre▼comisión▼documento▼teléfono▼dirección. A reply starting "...Est" keeps the form.</summary>
        string vendedores_insert(string[] nu)
        {
            if (Valor("SELECT COUNT(*) FROM vendedores WHERE clave=@p0", Campo(nu, 0)).ToString() != "0") return ClaveRepetida;
            Ejecutar("INSERT INTO vendedores (clave, nombre, comision, documento, telefono, direccion) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                Campo(nu, 0), Campo(nu, 1), Campo(nu, 2), Campo(nu, 3), Campo(nu, 4), Campo(nu, 5));
            return "Vendedor registrado correctamente.";
        }

        /// <summary>clave▼nombre▼comisión▼documento▼teléfono▼dirección▼id.</summary>
        string vendedores_update(string[] nu)
        {
            if (Valor("SELECT COUNT(*) FROM vendedores WHERE clave=@p0 AND id<>@p1", Campo(nu, 0), Campo(nu, 6)).ToString() != "0") return ClaveRepetida;
            Ejecutar("UPDATE vendedores SET clave=@p0, nombre=@p1, comision=@p2, documento=@p3, telefono=@p4, direccion=@p5 WHERE id=@p6",
                Campo(nu, 0), Campo(nu, 1), Campo(nu, 2), Campo(nu, 3), Campo(nu, 4), Campo(nu, 5), Campo(nu, 6));
            return "Vendedor modificado correctamente.";
        }

        string vendedores_delete(string[] nu)
        {
            Ejecutar("DELETE FROM vendedores WHERE id=@p0", Campo(nu, 0));
            return "Vendedor eliminado.";
        }

        /// <summary>desde▼hasta▼id_vendedor → comprobante▲fecha▲hora▲descripción▲precio▲usuario▲cantidad▲cliente▲costo.</summary>
        string vendedores_reportar(string[] nu) =>
            Filas(@"SELECT v.num_fact, v.fecha, v.hora, i.descripcion, i.precio, v.usuario, i.cantidad, v.cliente, i.costo
                    FROM ventas_items i JOIN ventas v ON v.id = i.id_venta
                    WHERE v.anulado = 0 AND v.fecha BETWEEN @p0 AND @p1 AND i.id_vendedor=@p2 ORDER BY v.fecha, v.hora", Campo(nu, 0), Campo(nu, 1), Campo(nu, 2));
    }
}
