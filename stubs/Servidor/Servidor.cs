// Stand-in for the program's server (http://<host>/norsaria/<name>.php), which is not in this
// repository. Each call is a method named after its .php file in one of the partial files beside
// this one; it receives the fields of the form value `nu` (joined by ▼) and returns the reply text
// (records joined by ↔, fields by ▲). The data lives in its own SQLite file.
using System;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;

namespace Servidor
{
    public partial class Servidor : IDisposable
    {
        readonly HttpListener escucha = new HttpListener();
        public readonly SQLiteConnection bd;
        public string Prefijo { get; }

        public Servidor(string host, string archivoBd)
        {
            bd = new SQLiteConnection("Data Source=" + archivoBd);
            bd.Open();
            foreach (MethodInfo metodo in GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
                if (metodo.Name.StartsWith("Esquema_"))
                    Ejecutar((string)metodo.Invoke(this, null));
            Directory.CreateDirectory(Imagenes);
            Prefijo = "http://" + host + "/";
            escucha.Prefixes.Add(Prefijo);
            if (host.StartsWith("127.0.0.1:"))
                escucha.Prefixes.Add(Prefijo.Replace("127.0.0.1", "localhost"));
            escucha.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        static void Main(string[] args)
        {
            string host = args.Length > 0 ? args[0] : "127.0.0.1:8887";
            string archivo = args.Length > 1 ? args[1] : "servidor.norsaria";
            using (new Servidor(host, archivo))
            {
                Console.WriteLine("Servidor en http://" + host + "/norsaria/ (datos: " + archivo + ")");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        void Atender()
        {
            while (escucha.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = escucha.GetContext(); }
                catch { return; }
                if (contexto.Request.Url.AbsolutePath.StartsWith("/norsaria/imagenes/"))
                {
                    Imagen(contexto);
                    continue;
                }
                string respuesta;
                try
                {
                    string cuerpo = new StreamReader(contexto.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    var formulario = HttpUtility.ParseQueryString(cuerpo, Encoding.UTF8);
                    string nombre = Path.GetFileNameWithoutExtension(contexto.Request.Url.AbsolutePath);
                    string carpeta = contexto.Request.Url.Segments.Length > 1 ? contexto.Request.Url.Segments[1].Trim('/') : "";
                    MethodInfo metodo = GetType().GetMethod(carpeta == "norsaria" ? nombre : carpeta + "_" + nombre, BindingFlags.NonPublic | BindingFlags.Instance);
                    if (metodo == null)
                    {
                        contexto.Response.StatusCode = 404;
                        respuesta = "<br /><b>Warning</b>: " + contexto.Request.Url.AbsolutePath + " no existe";
                    }
                    else
                    {
                        object[] parametros = metodo.GetParameters()[0].ParameterType == typeof(string[])
                            ? new object[] { (formulario["nu"] ?? "").Split('▼') }
                            : new object[] { formulario };
                        lock (bd) respuesta = (string)metodo.Invoke(this, parametros);
                    }
                }
                catch (Exception ex)
                {
                    // As PHP prints an uncaught exception: the message, then the script it came from.
                    string script = contexto.Request.Url.AbsolutePath;
                    respuesta = "<br />\n<b>Fatal error</b>:  Uncaught Exception: " + (ex.InnerException ?? ex).Message
                        + " in " + script + "\nStack trace:\n#0 {main}\n  thrown in <b>" + script + "</b><br />";
                }
                byte[] datos = Encoding.UTF8.GetBytes(respuesta ?? "");
                contexto.Response.ContentType = "text/html; charset=UTF-8";
                contexto.Response.ContentLength64 = datos.Length;
                contexto.Response.OutputStream.Write(datos, 0, datos.Length);
                contexto.Response.Close();
            }
        }

        public void Dispose()
        {
            escucha.Close();
            bd.Close();
        }

        // ---- helpers for the calls ----

        public void Ejecutar(string sql, params object[] valores)
        {
            using (SQLiteCommand cmd = Comando(sql, valores)) cmd.ExecuteNonQuery();
        }

        public object Valor(string sql, params object[] valores)
        {
            using (SQLiteCommand cmd = Comando(sql, valores)) return cmd.ExecuteScalar();
        }

        /// <summary>Rows as records joined by ↔, fields by ▲.</summary>
        public string Filas(string sql, params object[] valores)
        {
            StringBuilder texto = new StringBuilder();
            using (SQLiteCommand cmd = Comando(sql, valores))
            using (SQLiteDataReader lector = cmd.ExecuteReader())
                while (lector.Read())
                {
                    if (texto.Length > 0) texto.Append('↔');
                    for (int c = 0; c < lector.FieldCount; c++)
                    {
                        if (c > 0) texto.Append('▲');
                        texto.Append(Convert.ToString(lector.GetValue(c), System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            return texto.ToString();
        }

        SQLiteCommand Comando(string sql, object[] valores)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, bd);
            for (int i = 0; i < valores.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, valores[i]);
            return cmd;
        }

        public static string Campo(string[] nu, int i) => i < nu.Length ? nu[i].Trim() : "";
    }
}
