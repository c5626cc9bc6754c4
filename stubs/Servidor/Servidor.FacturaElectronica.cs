// Stand-in for the e-invoicing service (SIFEN facturador, outside; the program reaches it at
// Global.FE_URL): its own listener, e.g. https://127.0.0.1:8888/fact_elect/, keeping every invoice in
// the table fe_facturas of the server's data. Routes: POST index.php (the invoice as JSON; replies
// "Estado: success", "NUM: n" and "CDC: " 44 digits), GET ver_pdf.php?tenant=&cdc= (the invoice's
// PDF) and POST cancelar_api.php (apiKey, tenantId, cdc, motivo; JSON reply). The server starts it
// when NORSARIA_FE names its address (host:port; "http://" before it for plain HTTP).
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace Servidor
{
    public partial class Servidor
    {
        public ServicioFE FE;

        string Esquema_FacturaElectronica()
        {
            string direccion = Environment.GetEnvironmentVariable("NORSARIA_FE");
            if (!string.IsNullOrEmpty(direccion) && FE == null)
                FE = new ServicioFE(this, direccion.Contains("://") ? direccion : "https://" + direccion);
            return @"CREATE TABLE IF NOT EXISTS fe_facturas (id INTEGER PRIMARY KEY, tenant TEXT, punto TEXT, num INTEGER, cdc TEXT, json TEXT,
                estado TEXT DEFAULT 'aprobado', motivo TEXT DEFAULT '', fecha TEXT DEFAULT CURRENT_TIMESTAMP);";
        }
    }

    public class ServicioFE : IDisposable
    {
        readonly HttpListener escucha = new HttpListener();
        readonly Servidor servidor;
        public readonly string Url;

        /// <summary>base: e.g. "https://127.0.0.1:8888"; the invoices are posted to base + "/fact_elect/index.php".</summary>
        public ServicioFE(Servidor servidor, string base_)
        {
            this.servidor = servidor;
            Url = base_.TrimEnd('/') + "/fact_elect/index.php";
            if (base_.StartsWith("https://"))
                Certificado(new Uri(base_).Port);
            escucha.Prefixes.Add(base_.TrimEnd('/') + "/fact_elect/");
            escucha.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        /// <summary>
        /// HTTPS: Mono's HttpListener takes the port's certificate and key from
        /// ~/.config/.mono/httplistener/PORT.cer and .pvk; made once with openssl (self-signed, for
        /// 127.0.0.1 and localhost) and trusted by Mono's clients through cert-sync --user. Made again
        /// while a part of the key is shorter than its field: Mono hands it on with a leading zero
        /// byte that the TLS handshake refuses.
        /// </summary>
        static void Certificado(int puerto)
        {
            string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "httplistener");
            string nombre = Path.Combine(carpeta, puerto.ToString());
            Directory.CreateDirectory(carpeta);
            while (!File.Exists(nombre + ".cer") || !ClaveCompleta(nombre + ".pvk"))
            {
                Correr("openssl", "req -x509 -newkey rsa:2048 -nodes -days 3650 -subj \"/O=NORSARIA FE " + puerto + "/CN=127.0.0.1\" -addext"
                    + " \"subjectAltName=IP:127.0.0.1,DNS:127.0.0.1,DNS:localhost\" -keyout \"" + nombre + ".key\" -out \"" + nombre + ".pem\"");
                Correr("openssl", "rsa -in \"" + nombre + ".key\" -outform PVK -pvk-none -out \"" + nombre + ".pvk\"");
                Correr("openssl", "x509 -in \"" + nombre + ".pem\" -outform DER -out \"" + nombre + ".cer\"");
            }
            Correr("cert-sync", "--user \"" + nombre + ".pem\"");
        }

        /// <summary>PVK: 24-byte header, 20-byte key header, then n, p, q, dp, dq, iq and d, little-endian.</summary>
        static bool ClaveCompleta(string pvk)
        {
            byte[] bytes = File.Exists(pvk) ? File.ReadAllBytes(pvk) : new byte[0];
            int pos = 44;
            foreach (int largo in new[] { 256, 128, 128, 128, 128, 128, 256 })
                if ((pos += largo) > bytes.Length || bytes[pos - 1] == 0) return false;
            return true;
        }

        static void Correr(string programa, string argumentos)
        {
            using (System.Diagnostics.Process proceso = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(programa, argumentos)
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                proceso.StandardOutput.ReadToEnd();
                proceso.StandardError.ReadToEnd();
                proceso.WaitForExit();
            }
        }

        void Atender()
        {
            while (escucha.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = escucha.GetContext(); }
                catch { return; }
                byte[] datos;
                string tipo = "text/plain; charset=UTF-8";
                try
                {
                    string cuerpo = new StreamReader(contexto.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string ruta = Path.GetFileName(contexto.Request.Url.AbsolutePath);
                    string respuesta;
                    lock (servidor.bd)
                    {
                        if (ruta == "ver_pdf.php")
                        {
                            object json = servidor.Valor("SELECT json FROM fe_facturas WHERE cdc = @p0 AND tenant = @p1", contexto.Request.QueryString["cdc"] ?? "", contexto.Request.QueryString["tenant"] ?? "");
                            if (json == null) { contexto.Response.StatusCode = 404; respuesta = "No existe"; }
                            else
                            {
                                datos = Pdf(servidor.Filas("SELECT 'FACTURA ELECTRONICA', punto || '-' || substr('0000000' || num, -7), 'CDC: ' || cdc, 'Estado: ' || estado FROM fe_facturas WHERE cdc = @p0", contexto.Request.QueryString["cdc"]).Split('▲'), (string)json);
                                tipo = "application/pdf";
                                respuesta = null;
                                goto responder;
                            }
                        }
                        else if (ruta == "cancelar_api.php") respuesta = Cancelar(HttpUtility.ParseQueryString(cuerpo, Encoding.UTF8));
                        else if (ruta == "index.php" || ruta == "") respuesta = Recibir(cuerpo);
                        else { contexto.Response.StatusCode = 404; respuesta = "No existe"; }
                    }
                    datos = Encoding.UTF8.GetBytes(respuesta);
                }
                catch (Exception ex) { contexto.Response.StatusCode = 500; datos = Encoding.UTF8.GetBytes("Estado: error\n" + ex.Message); }
            responder:
                contexto.Response.ContentType = tipo;
                contexto.Response.ContentLength64 = datos.Length;
                contexto.Response.OutputStream.Write(datos, 0, datos.Length);
                contexto.Response.Close();
            }
        }

        static string Texto(string json, string clave)
        {
            Match coincidencia = Regex.Match(json, "\"" + clave + "\"\\s*:\\s*(?:\"((?:[^\"\\\\]|\\\\.)*)\"|([-0-9.]+))");
            return coincidencia.Success ? Regex.Unescape(coincidencia.Groups[1].Value) + coincidencia.Groups[2].Value : "";
        }

        /// <summary>An invoice: numbered per tenant and point of sale, with a CDC of 44 digits.</summary>
        string Recibir(string json)
        {
            string tenant = Texto(json, "tenantId"), punto = Texto(json, "punto");
            if (tenant == "" || Texto(json, "apiKey") == "" || !json.Contains("\"items\""))
                return "Estado: error\nMensaje: faltan tenantId, apiKey o items";
            long num = (long)servidor.Valor("SELECT IFNULL(MAX(num), 0) + 1 FROM fe_facturas WHERE tenant = @p0 AND punto = @p1", tenant, punto);
            // The CDC has the right length only: "01", the point's digits padded to six, the
            // number in seven digits, the local time, nine random digits, then zeros, cut to 44.
            // None of it is a check digit, unlike a SIFEN CDC, whose last digit checks the other
            // 43. For example, point "001-002" and number 5 give "01", "001002", "0000005", 14
            // time digits and 9 random digits, which is 38 digits, and then six zeros. A point
            // with more than six digits is not shortened, so the padding and part of the tail are
            // cut off instead.
            string cdc = "01" + Regex.Replace(punto, "\\D", "").PadLeft(6, '0') + num.ToString("0000000") + DateTime.Now.ToString("yyyyMMddHHmmss")
                + new Random().Next(100000000, 999999999) + "0000000000";
            cdc = cdc.Substring(0, 44);
            servidor.Ejecutar("INSERT INTO fe_facturas (tenant, punto, num, cdc, json) VALUES (@p0, @p1, @p2, @p3, @p4)", tenant, punto, num, cdc, json);
            return "Estado: success\nNUM: " + num + "\nCDC: " + cdc + "\n";
        }

        string Cancelar(System.Collections.Specialized.NameValueCollection formulario)
        {
            object estado = servidor.Valor("SELECT estado FROM fe_facturas WHERE cdc = @p0 AND tenant = @p1", formulario["cdc"] ?? "", formulario["tenantId"] ?? "");
            if (estado == null || (formulario["apiKey"] ?? "") == "")
                return "{\"status\":\"error\",\"message\":\"CDC inexistente para este contribuyente\"}";
            if ((string)estado == "cancelado")
                return "{\"status\":\"error\",\"message\":\"El documento ya fue cancelado\"}";
            servidor.Ejecutar("UPDATE fe_facturas SET estado = 'cancelado', motivo = @p0 WHERE cdc = @p1", formulario["motivo"] ?? "", formulario["cdc"]);
            return "{\"status\":\"success\",\"message\":\"Documento cancelado\"}";
        }

        /// <summary>A one-page PDF with the lines given and the invoice's items (Helvetica, WinAnsi).</summary>
        static byte[] Pdf(string[] cabecera, string json)
        {
            StringBuilder contenido = new StringBuilder("BT /F1 11 Tf 50 790 Td 15 TL\n");
            Action<string> linea = x => contenido.Append("(" + x.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
            foreach (string x in cabecera) linea(x);
            linea("Cliente: " + Texto(json, "razon") + "  RUC: " + Texto(json, "ruc"));
            foreach (Match m in Regex.Matches(json, "\\{[^{}]*\"descripcion\"[^{}]*\\}"))
                linea(Texto(m.Value, "cantidad") + " x " + Texto(m.Value, "descripcion") + "  " + Texto(m.Value, "precio") + "  IVA " + Texto(m.Value, "iva") + "%");
            linea("TOTAL: " + Texto(json, "total"));
            contenido.Append("ET");
            Encoding latin = Encoding.GetEncoding(28591);
            string[] objetos = {
                "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                "<< /Length " + latin.GetByteCount(contenido.ToString()) + " >>\nstream\n" + contenido + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            MemoryStream pdf = new MemoryStream();
            Action<string> escribir = x => { byte[] b = latin.GetBytes(x); pdf.Write(b, 0, b.Length); };
            escribir("%PDF-1.4\n");
            long[] pos = new long[objetos.Length];
            for (int i = 0; i < objetos.Length; i++) { pos[i] = pdf.Position; escribir((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n"); }
            long xref = pdf.Position;
            escribir("xref\n0 " + (objetos.Length + 1) + "\n0000000000 65535 f \n");
            foreach (long p in pos) escribir(p.ToString("0000000000", CultureInfo.InvariantCulture) + " 00000 n \n");
            escribir("trailer\n<< /Size " + (objetos.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }

        public void Dispose() => escucha.Close();
    }
}
