/*
 * Checks the budget settings screen against the test server. Values typed into its city and text
 * boxes come back through Global after the form is closed and a new one is opened. With the host
 * pointed at an unreachable port, the screen reports the failure both when it opens and when it
 * closes.
 */
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    public class PresupuestoTests
    {
        /// <summary>
        /// The empty city must survive the round trip just as a real name does.
        /// </summary>
        [Theory]
        [InlineData("San Lorenzo")]
        [InlineData("")]
        public void LaCiudadYElTextoDelPresupuestoQuedanEnElServidor(string ciudad)
        {
            // The server prefix without its first seven characters and its trailing slash, the
            // host:port form that _host takes elsewhere in these tests.
            Global._host = Arnes.Servidor.Prefijo.Substring(7).TrimEnd('/');
            Arnes arnes = new Arnes();
            arnes.Operar(() =>
            {
                Presu_Conf conf = new Presu_Conf();
                conf.Show();
                ((TextBox)Arnes.Campo(conf, "Txt_ciudad")).Text = ciudad;
                ((RichTextBox)Arnes.Campo(conf, "Txt_Cuerpo")).Text = "Precios con IVA incluido & válidos por 15 días.";
                // Closing the form stores the values, and the new form reads them back into
                // Global.
                conf.Close();
                new Presu_Conf().Show();
            });
            Assert.Equal(ciudad, Global.PresuCiudad);
            Assert.Equal("Precios con IVA incluido & válidos por 15 días.", Global.PresuText);
            // Exactly one message: the save confirmation and nothing else.
            Assert.Equal(new[] { "Se guardó la configuración del presupuesto." }, arnes.Mensajes);
        }

        [Fact]
        public void SinServidorLaConfiguracionDelPresupuestoLoDiceAlAbrirYAlCerrar()
        {
            // Nothing answers on port 1 of the loopback, as the asserted failures show.
            Global._host = "127.0.0.1:1";
            Arnes arnes = new Arnes();
            try
            {
                arnes.Operar(() =>
                {
                    Presu_Conf conf = new Presu_Conf();
                    conf.Show();
                    conf.Close();
                });
            }
            finally { Global._host = Arnes.Servidor.Prefijo.Substring(7).TrimEnd('/'); }
            // Two failures, one when opening and one when closing.
            Assert.Equal(2, arnes.Mensajes.FindAll(m => m.StartsWith("El servidor no responde.")).Count);
        }
    }
}
