using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;
namespace SYRETIX.Tests
{
    public class ZPantallaTmp
    {
        [Fact]
        public void Mostrar()
        {
            new ProductosTests();
            string que = Environment.GetEnvironmentVariable("PANTALLA") ?? "";
            new Arnes().Operar(() =>
            {
                var f = (Productos)typeof(ProductosTests).GetMethod("Abrir", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
                f.WindowState = FormWindowState.Maximized;
                if (que.Contains("compras")) Arnes.Llamar(f, "button8_Click", null, EventArgs.Empty);
                var fin = DateTime.Now.AddSeconds(12);
                while (DateTime.Now < fin) { Application.DoEvents(); Thread.Sleep(50); }
                f.Close();
            });
        }
    }
}
