// Server stand-in: registering the four currencies (Monedas). monedas_recuperar (Servidor.Inicio.cs)
// returns the newest row of the table monedas, id and the 14 fields in this order.
namespace Servidor
{
    public partial class Servidor
    {
        /// <summary>sym1▼desc1▼sym2▼desc2▼op2▼val2▼sym3▼desc3▼op3▼val3▼sym4▼desc4▼op4▼val4▼ → a new row.</summary>
        string monedas_registrar(string[] nu)
        {
            object[] valores = new object[14];
            for (int i = 0; i < 14; i++) valores[i] = Campo(nu, i);
            Ejecutar(@"INSERT INTO monedas (simbolo1, desc1, simbolo2, desc2, op2, valor2, simbolo3, desc3, op3, valor3, simbolo4, desc4, op4, valor4)
                       VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)", valores);
            return "Monedas registradas correctamente.";
        }
    }
}
