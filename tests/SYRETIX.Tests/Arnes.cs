using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SYRETIX.Tests
{
    /// <summary>
    /// Test harness. The build folder of the tests is the install folder /NORSARIA901 (a link laid
    /// by probar.sh); each test works in a fresh current folder against the server stand-in on
    /// 127.0.0.1:8887, and message boxes are answered as a user would and kept in Mensajes.
    /// </summary>
    public class Arnes : MarshalByRefObject
    {
        public static readonly string Instalacion = Environment.GetEnvironmentVariable("NORSARIA_INSTALACION") ?? "/NORSARIA901";
        public static readonly string Puerto = Environment.GetEnvironmentVariable("NORSARIA_PUERTO") ?? "8887";
        static Servidor.Servidor servidor;
        public readonly List<string> Mensajes = new List<string>();

        public static Servidor.Servidor Servidor
        {
            get
            {
                if (servidor == null)
                    servidor = new Servidor.Servidor("127.0.0.1:" + Puerto, Path.Combine(Path.GetTempPath(), "servidor-pruebas-" + Guid.NewGuid() + ".norsaria"));
                return servidor;
            }
        }

        /// <summary>A new current folder: a new install's local files start empty.</summary>
        public static string CarpetaNueva()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "norsaria-" + Guid.NewGuid());
            Directory.CreateDirectory(carpeta);
            Environment.CurrentDirectory = carpeta;
            foreach (string archivo in new[] { "servidor.inf", "unidad_bkp.inf", "version.inf" })
                File.Delete(Instalacion + "\\" + archivo);
            return carpeta;
        }

        /// <summary>
        /// Runs accion on a UI thread while a second thread answers each message box with its
        /// first button and, every 150 ms, has the UI thread call responder for each other form.
        /// </summary>
        public void Operar(Action accion, Action<Form> responder = null)
        {
            bool terminado = false;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try { accion(); }
                catch (Exception ex) { error = ex; }
                terminado = true;
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            while (!terminado)
            {
                Thread.Sleep(150);
                Form[] abiertos;
                try { abiertos = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)); }
                catch { continue; }
                foreach (Form f in abiertos)
                {
                    if (f == null || !f.IsHandleCreated || f.IsDisposed) continue;
                    try
                    {
                        FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (texto != null)
                            f.Invoke((Action)(() => { if (f.Visible) { Mensajes.Add((string)texto.GetValue(f)); Llamar(((Button[])Campo(f, "buttons"))[0], "OnClick", EventArgs.Empty); } }));
                        else if (responder != null)
                            f.BeginInvoke((Action)(() => responder(f)));
                    }
                    catch (ObjectDisposedException) { }
                    catch (InvalidOperationException) { }
                }
            }
            if (error != null) throw new Exception("Falló en el hilo de la interfaz", error);
        }

        public static object Campo(object objeto, string nombre) =>
            objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(objeto);

        public static void Llamar(object objeto, string metodo, params object[] argumentos) =>
            objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(objeto, argumentos);
    }
}
