/*
 * Tests the program's first and later starts and the phone clean-up in the Instalacion form.
 * Arranque.Ejecutar runs SYRETIX.Tests.exe under mono with the access keys as arguments and waits
 * for it. Its Main makes a new AppDomain at the startup folder, creates an Arranque there and
 * calls Iniciar. Iniciar runs SYRETIX.exe's Main under Arnes, fills Instalacion once and types the
 * keys into Principal. The results return through the cross-domain proxy and are printed one per
 * line, and Ejecutar parses that output into a new Arranque. Both processes use the current
 * folder, so what the first start writes there is read by the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    public class InicioTests
    {
        [Fact]
        public void InstalacionNuevaDaPruebaYLaClaveUnoAbreElMenu()
        {
            Arnes.CarpetaNueva();
            // Counted before the start, so the three notices are checked as a difference.
            long avisos = (long)Arnes.Servidor.Valor("SELECT count(*) FROM whatsapp");
            // The first start in an empty folder shows Instalacion and asks to be run again, so
            // the menu stays closed even though key 1 is passed.
            Arranque primera = Arranque.Ejecutar("1");
            Assert.Contains(primera.Mensajes, m => m.Contains("LA CLAVE DE ACCESO ES ''1''"));
            Assert.Contains(primera.Mensajes, m => m.Contains("POR FAVOR EJECUTE DE NUEVO"));
            Assert.True(primera.InstalacionMostrada);
            Assert.False(primera.Menu);
            // Instalacion's three notices reach the gateway at the services host the first start set.
            Assert.Equal(avisos + 3, (long)Arnes.Servidor.Valor("SELECT count(*) FROM whatsapp"));

            Arranque segunda = Arranque.Ejecutar("1");
            Assert.True(segunda.Menu, string.Join(" | ", segunda.Mensajes));
            // A good key on a later start shows no message at all.
            Assert.Empty(segunda.Mensajes);
        }

        [Fact]
        public void LaClaveBuenaTrasUnaEquivocadaAbreElMenu()
        {
            Arnes.CarpetaNueva();
            Arranque.Ejecutar("1");
            // Key 7 is refused with one message, then key 1 opens the menu within the same start.
            Arranque otra = Arranque.Ejecutar("7", "1");
            Assert.True(otra.Menu);
            Assert.Equal(new[] { "Clave de acceso incorrecta." }, otra.Mensajes);
        }

        [Fact]
        public void UnTelefonoConMasQuedaConUnSoloCodigoDePais()
        {
            string telefono = null;
            new Arnes().Operar(() =>
            {
                Instalacion f = new Instalacion();
                object caja = Arnes.Campo(f, "Txt_Tel");
                // Txt_Tel's text is written and read through its Texts property by reflection.
                caja.GetType().GetProperty("Texts").SetValue(caja, "+595981123456");
                Arnes.Llamar(f, "Comenzar_Click", null, EventArgs.Empty);
                telefono = (string)caja.GetType().GetProperty("Texts").GetValue(caja);
            });
            // The leading + is dropped and the digits stay as typed.
            Assert.Equal("595981123456", telefono);
        }
    }

    /// <summary>
    /// A start of the program: SYRETIX.Tests.exe, run from the install folder, runs SYRETIX.exe's
    /// own Main in a domain of its own, fills in the Instalacion form and types the access keys in
    /// the main window, then prints what it saw.
    /// </summary>
    public class Arranque : MarshalByRefObject
    {
        /// <summary>
        /// Plain fields filled in the child domain and read through the proxy after Iniciar
        /// returns.
        /// </summary>
        public List<string> Mensajes = new List<string>();
        public bool InstalacionMostrada;
        public bool Menu;

        public static Arranque Ejecutar(params string[] claves)
        {
            _ = Arnes.Servidor;
            // The keys are passed as space-separated arguments, so each key must not contain a
            // space.
            var inicio = new ProcessStartInfo("mono", Arnes.Instalacion + "/SYRETIX.Tests.exe " + string.Join(" ", claves))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Environment.CurrentDirectory
            };
            Arranque arranque = new Arranque();
            using (Process proceso = Process.Start(inicio))
            {
                // Output is read asynchronously before waiting, so the child cannot block on a
                // full pipe. After 120000 ms it is killed, and whatever it printed is still
                // parsed.
                var salida = proceso.StandardOutput.ReadToEndAsync();
                if (!proceso.WaitForExit(120000)) proceso.Kill();
                foreach (string linea in salida.Result.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // INSTALACION and MENU set flags; any other line is a message whose line
                    // breaks Main encoded as U+2028.
                    if (linea == "INSTALACION") arranque.InstalacionMostrada = true;
                    else if (linea == "MENU") arranque.Menu = true;
                    else arranque.Mensajes.Add(linea.Replace("\u2028", "\n"));
                }
            }
            return arranque;
        }

        static void Main(string[] args)
        {
            // ApplicationBase at the startup folder makes the new domain resolve SYRETIX.exe and
            // its references from there.
            AppDomain dominio = AppDomain.CreateDomain("SYRETIX", null, new AppDomainSetup { ApplicationBase = Application.StartupPath });
            // Arranque derives from MarshalByRefObject, so this is a proxy and Iniciar runs inside
            // the new domain.
            Arranque arranque = (Arranque)dominio.CreateInstanceFromAndUnwrap(typeof(Arranque).Assembly.Location, typeof(Arranque).FullName);
            arranque.Iniciar(args);
            if (arranque.InstalacionMostrada) Console.WriteLine("INSTALACION");
            if (arranque.Menu) Console.WriteLine("MENU");
            // Each message goes out as one line: each \n inside it becomes U+2028, which Ejecutar
            // turns back.
            foreach (string mensaje in arranque.Mensajes) Console.WriteLine(mensaje.Replace("\n", "\u2028"));
            // Environment.Exit ends the process even if threads started by SYRETIX.exe are still
            // running.
            Environment.Exit(0);
        }

        public void Iniciar(string[] claves)
        {
            bool escrita = false;
            Arnes arnes = new Arnes();
            // ThrowException makes an exception in a form handler propagate instead of going to
            // the WinForms error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            // The callback is handed forms by Arnes; Instalacion is filled and submitted only the
            // first time it appears.
            arnes.Operar(() => AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Application.StartupPath, "SYRETIX.exe")), f =>
            {
                if (f.GetType().Name == "Instalacion" && !InstalacionMostrada)
                {
                    InstalacionMostrada = true;
                    foreach (var campo in new[] { ("Txt_Tel", "595981123456"), ("Txt_nombre", "Ana Pérez"), ("Txt_empresa", "Prueba") })
                        Arnes.Campo(f, campo.Item1).GetType().GetProperty("Texts").SetValue(Arnes.Campo(f, campo.Item1), campo.Item2);
                    Arnes.Llamar(f, "Comenzar_Click", null, EventArgs.Empty);
                }
                else if (f.GetType().Name == "Principal" && f.Visible && !escrita && Application.OpenForms.Count == 1)
                {
                    escrita = true;
                    // Each key is typed into the box as a user types it, a later one after the
                    // refusal of the one before.
                    Control caja = ((Control)Arnes.Campo(f, "TextBox1")).Controls[0];
                    foreach (string clave in claves)
                    {
                        caja.Focus();
                        caja.Text = clave;
                        Arnes.Llamar(f, "Comenzar_Click", null, EventArgs.Empty);
                    }
                    // Boton4 being visible is what counts as the menu having opened.
                    Menu = ((Label)Arnes.Campo(f, "Boton4")).Visible;
                    // Close is queued with BeginInvoke, so it runs after this callback returns.
                    f.BeginInvoke((Action)f.Close);
                }
            });
            // Messages collected by Arnes replace the list, so Main can print them.
            Mensajes = arnes.Mensajes;
        }
    }
}
