// Server stand-in: the city and text of the quote (presu_config.php). Two empty fields (what the
// form sends on load) ask for them; otherwise the two fields are kept.
namespace Servidor
{
    public partial class Servidor
    {
        string Esquema_Presupuesto() => "CREATE TABLE IF NOT EXISTS presu_config (id INTEGER PRIMARY KEY CHECK (id = 1), ciudad TEXT, texto TEXT);";

        string presu_config(string[] nu)
        {
            if (Campo(nu, 0) == "" && Campo(nu, 1) == "")
                return Filas("SELECT ciudad, texto FROM presu_config");
            Ejecutar("INSERT OR REPLACE INTO presu_config (id, ciudad, texto) VALUES (1, @p0, @p1)", Campo(nu, 0), Campo(nu, 1));
            return "Se guardó la configuración del presupuesto.";
        }
    }
}
