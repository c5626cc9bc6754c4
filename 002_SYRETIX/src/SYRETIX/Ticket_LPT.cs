/*
 * Closes a sale and prints its ticket. It reads this register's invoice counter from SQLite and
 * posts the user to the server's crear_ticket.php, which answers with the sale lines: lines are
 * split on '↔' and fields on '▲'. The lines are laid out in fixed-width columns chosen by the
 * printer settings in Global, and the text is saved under C:\TICKET. It is then sent either to a
 * named port through AbrirPuerto or, on the USB setting, through Ventas.PrintTicket or the shell's
 * print verb. Finally the server deducts stock, the counter goes up by one, the sale is recorded,
 * the temporary lines are deleted and the main screen is refreshed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.SQLite;
using Microsoft.Win32.SafeHandles;

namespace SYRETIX
{
    /// <summary>
    /// Stateless holder of the ticket routine: every input and every setting is read from the
    /// static Global fields, and the result is written back to Global.NUM_FACT, Global.T_Construido
    /// and Global.altura.
    /// </summary>
    public static class Ticket_LPT
    {
        /// <summary>
        /// Native CreateFile, reached only through AbrirPuerto when not running on Mono;
        /// SetLastError keeps the Win32 error available to Marshal.GetLastWin32Error after a failed
        /// open.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern SafeFileHandle CreateFile(string lpFileName, FileAccess dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, FileMode dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        // On Windows the port ("LPT1:", "COM1:") opens through kernel32's CreateFile (FileStream
        // refuses device names). Mono has no kernel32: there the port name is opened as the file in
        // the working folder that stands for the printer, and each ticket goes at its end, as a
        // printer takes one after another. Mono's FileStream over the handle does not close it (the
        // handle goes with the garbage), so the file stays open to readers.
        internal static SafeFileHandle AbrirPuerto(string lpFileName, FileAccess dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, FileMode dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile)
        {
            // Type.GetType("Mono.Runtime") is non-null only under the Mono runtime, so this branch
            // is the Windows/.NET path.
            if (Type.GetType("Mono.Runtime") == null)
                return CreateFile(lpFileName, dwDesiredAccess, dwShareMode, lpSecurityAttributes, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile);
            // Append mode puts each write after whatever the file already holds, and
            // FileShare.ReadWrite lets other processes read or write the file while it is open
            // here.
            FileStream puerto = new FileStream(lpFileName, FileMode.Append, dwDesiredAccess, FileShare.ReadWrite);
            // The stream's finalizer is suppressed so that collecting puerto does not close the
            // handle returned below.
            GC.SuppressFinalize(puerto);
            return puerto.SafeFileHandle;
        }

        /// <summary>
        /// Closes the current sale. It reads this register's next invoice number, fetches the sale
        /// lines, builds the ticket text, writes it to a file and prints it. Then it asks the server
        /// to deduct stock, advances the counter, records the sale and clears the temporary
        /// lines. It returns true only when a write to a port-named printer was attempted on an
        /// opened handle. On the USB path it returns false even when printing ran.
        /// </summary>
        public static bool Print(Ventas venta)
        {
            // Only its enletras method is used, to build the line that spells the total in words.
            NumLet nl = new NumLet();

            // A null establishment number becomes "0" so int.Parse below does not throw; a
            // non-numeric string still throws.
            if (Global.num_esta == null) { Global.num_esta = "0"; }

            // The establishment number is parsed so it can be zero-padded to three digits in the
            // invoice number.
            int establecimiento = int.Parse(Global.num_esta);

            SQLiteDataReader DRx = null;
            // The table name carries the register number, so register "2" reads CONFIG2; each
            // register keeps its own counter.
            string SQLx = "SELECT NUM_FACT FROM CONFIG" + Global.NUM_caja + ";";

            SQLiteCommand CMD = new SQLiteCommand(SQLx, Global.conexion);
            DRx = CMD.ExecuteReader();
            // With no row, Global.NUM_FACT keeps whatever value it held before, and that value
            // names the ticket file.
            if (DRx.HasRows)
            {
                DRx.Read();
                int PNUM = DRx.GetInt32(0);
                // Example: establishment 1, register "002" and counter 45 give "001-002-0000045";
                // the register part is inserted as stored, not padded.
                Global.NUM_FACT = String.Format("{0:000}", establecimiento) + "-" + Global.NUM_caja + "-" + String.Format("{0:0000000}", PNUM);
            }
            DRx.Close();
            // Stays false and is returned only on the warning exit; the normal exit returns
            // puertoAbierto.
            bool resultado = false;
            // The server uses the user name to return the pending lines of this sale; the reply
            // body is the whole line list.
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/crear_ticket.php");
            webrequest.Method = "POST";
            // The value is inserted as it is, without URL encoding.
            byte[] bytes1 = Encoding.UTF8.GetBytes(String.Format("nu={0}", Global.USUARIO_SIST));
            webrequest.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must be set before GetRequestStream and must match the byte count
            // written.
            webrequest.ContentLength = bytes1.Length;
            Stream os = webrequest.GetRequestStream();
            os.Write(bytes1, 0, bytes1.Length);
            os.Close();
            // GetResponse throws WebException on an error status; it is not caught here, so Print
            // stops before anything is printed or changed.
            WebResponse webresponse = webrequest.GetResponse();
            os = webresponse.GetResponseStream();
            StreamReader sr = new StreamReader(os);
            string response = sr.ReadToEnd();
            sr.Close();
            os.Close();
            webresponse.Close();
            // The uppercased copy is used only for the warning test; parsing below uses the
            // original reply.
            string response1 = response.ToUpper();
            // Any "WARNING" in the reply, in any case, stops here and returns false. Nothing is
            // printed, deducted, counted or recorded.
            bool hayAdvertencia = response1.Contains("WARNING");
            if (hayAdvertencia)
            {
                MessageBox.Show(response);
                return resultado;
            }
            string VENDEDORx = "";
            if (response != "")
            {
                // The seller name is field index 5 of the first line, so a first line with fewer
                // than six '▲' fields throws here.
                string[] result = response.Split('↔');
                string[] res0 = result[0].Split('▲');
                VENDEDORx = res0[5];
            }
            // Set to true when either copy gets a valid port handle; this is the value Print
            // returns.
            bool puertoAbierto = false;

            // Printed as day-month-year, then the time in 24-hour format.
            DateTime fechas = DateTime.Now;
            string Recibo = fechas.ToString("dd-MM-yyyy, HH:mm:ss");
            string VOU18 = "";
            // Company header block, framed by "." lines. autoimp 1 (invoice) adds "DE" before the
            // business name, plus the TIMBRADO and validity lines.
            if (Global.autoimp == 1)
            {
                VOU18 = ".\n" + Global._nom_empresa + "\nDE " + Global.Razon_EMPRESA + "\nRUC " + Global.Ruc_EMPRESA + "\nTIMBRADO " + Global.Timb_EMPRESA + "\nVALIDO DESDE " + Global.validez + "\n" + Global.Direc_EMPRESA + "\nTEL. " + Global.Tel_EMPRESA + "\n.";
            }
            else
            {
                VOU18 = ".\n" + Global._nom_empresa + "\n" + Global.Razon_EMPRESA + "\nRUC " + Global.Ruc_EMPRESA + "\n" + Global.Direc_EMPRESA + "\nTEL. " + Global.Tel_EMPRESA + "\n.";
            }
            string VOU;
            // Four header layouts. Port and 80 mm USB use a 40-column rule, and 58 mm USB uses 29
            // columns. autoimp 1 heads an invoice (FACTURA) with an IVA column, and autoimp 0
            // heads an order (PEDIDO).
            if (Global.Puerto_Ticket != "USB")
            {

                if (Global.autoimp == 0)
                {
                    VOU = "FECHA: " + Recibo + "\nCONDICION DE VENTA: " + Global.Condicion + "\nCLIENTE: " + Global.RazonS + "\nRUC: " + Global.RUC + "\nPEDIDO N.:" + Global.NUM_FACT + "\nVENDEDOR:" + VENDEDORx + "\nCAJA " + Global.NUM_caja + " " + Global.USUARIO_SIST +
                        "\n----------------------------------------" +
                        "\nCANT |ARTICULOS Y/O SER| PRECIO|   MONTO" +
                        "\n";
                }
                else
                {
                    VOU = "CONDICION DE VENTA: " + Global.Condicion + "\nFACTURA No.:" + Global.NUM_FACT + "\nCLIENTE: " + Global.RazonS + "\nRUC: " + Global.RUC + "\nFECHA: " + Recibo + "\nVENDEDOR:" + VENDEDORx + "\nCAJA " + Global.NUM_caja + " " + Global.USUARIO_SIST +
                        "\n----------------------------------------" +
                        "\nARTICULOS     |IVA|CANT | PRECIO|  MONTO" +
                        "\n";
                }
            }
            else
            {
                if (Global.autoimp == 0)
                {
                    if (Global.Imp58mm == 0)
                    {
                        VOU = "FECHA: " + Recibo + "\nCONDICION DE VENTA: " + Global.Condicion + "\nCLIENTE: " + Global.RazonS + "\nRUC: " + Global.RUC + "\nPEDIDO No.:" + Global.NUM_FACT + "\nVENDEDOR:" + VENDEDORx + "\nCAJA " + Global.NUM_caja + " " + Global.USUARIO_SIST + "" +
                            "\n----------------------------------------" +
                            "\nCANT |ARTICULOS Y/O SER| PRECIO|   MONTO" +
                            "\n";
                    }
                    else
                    {
                        // On 58 mm order tickets the company block goes at the top, because the 58
                        // mm footer below does not repeat it.
                        VOU = VOU18 + "\nFECHA: " + Recibo + "\nCONDICION DE VENTA: " + Global.Condicion + "\nCLIENTE: " + Global.RazonS + "\nRUC: " + Global.RUC + "\nPEDIDO No.:" + Global.NUM_FACT + "\nVENDEDOR:" + VENDEDORx + "\nCAJA " + Global.NUM_caja + " " + Global.USUARIO_SIST + "" +
                            "\n-----------------------------" +
                            "\nCANT |ARTICUL| PRECIO|  MONTO" +
                            "\n";
                    }

                }
                else
                {
                    VOU = "CONDICION DE VENTA: " + Global.Condicion + "\nFACTURA No.:" + Global.NUM_FACT + "\nCLIENTE: " + Global.RazonS + "\nRUC: " + Global.RUC + "\nFECHA: " + Recibo + "\nVENDEDOR:" + VENDEDORx + "\nCAJA " + Global.NUM_caja + " " + Global.USUARIO_SIST +
                        "\n----------------------------------------" +
                        "\nARTICULOS     |IVA|CANT | PRECIO|  MONTO" +
                        "\n";
                }

            }

            // Per-rate sums of line amounts; they are only filled, and only printed, when autoimp
            // is 1.
            double sub5 = 0;
            double sub10 = 0;
            double subesenta = 0;
            double totalx = 0;
            string simbolom = "";
            string EntregaMim = "";
            string Vueltomim = "";
            // An empty reply leaves totalx at 0 and simbolom empty, so the total line then reads 0
            // with no symbol.
            if (response != "")
            {
                string[] result = response.Split('↔');
                foreach (string item in result)
                {
                    // A trailing '↔' in the reply leaves an empty last segment, which is skipped
                    // here.
                    if (item == "")
                        continue;
                    // Fields as used here: [0] quantity, [1] description, [2] unit price, [3] line
                    // amount, [4] tax rate; fewer than five fields throws.
                    string[] item2 = item.Split('▲');
                    // Text columns are right-padded and then cut with Substring. For example,
                    // quantity "3" becomes "3" plus four spaces, and a 30-character description
                    // keeps its first 17, 7 or 14 characters.
                    string x1 = item2[0] + "     ";
                    string x2 = item2[1].ToUpper() + "                   ";
                    // Numbers are left-padded and later cut to their last 7 or 8 characters. With
                    // "0.##", 12.50 prints as "12.5", and a value wider than the column loses its
                    // leading digits.
                    string x3 = "       " + string.Format("{0:0.##}", float.Parse(item2[2]));
                    string x4 = "        " + string.Format("{0:0.##}", float.Parse(item2[3]));
                    // The totals come from Global strings, not from the lines, so they are
                    // recomputed identically on every pass; float.Parse and double.Parse follow
                    // the current culture.
                    totalx = double.Parse(Global.Totalx);
                    simbolom = Global.SIMB_;
                    EntregaMim = double.Parse(Global.Entregax).ToString("#,##0.##");
                    Vueltomim = double.Parse(Global.Vueltox).ToString("#,##0.##");

                    // impFactEn 2, 3 or 4 prints prices in that alternate currency, using its rate
                    // and "Multiplicar" or "Dividir". For example, an amount of 100000 divided by
                    // a rate of 7000 prints "14.29". Any other value or operation keeps the base
                    // currency.
                    if (Global.impFactEn == 2)
                    {

                        if (Global.operacion2 == "Multiplicar")
                        {
                            x3 = "       " + string.Format("{0:0.##}", float.Parse(item2[2]) * Global.valorMoneda2);
                            x4 = "        " + string.Format("{0:0.##}", float.Parse(item2[3]) * Global.valorMoneda2);
                            totalx = double.Parse(Global.Totalx) * Global.valorMoneda2;
                            simbolom = Global.simboloMoneda2;
                            EntregaMim = (double.Parse(Global.Entregax) * Global.valorMoneda2).ToString("#,##0.##");
                            Vueltomim = (double.Parse(Global.Vueltox) * Global.valorMoneda2).ToString("#,##0.##");

                        }
                        // Same conversion as above but dividing; the same pair of branches repeats
                        // for currencies 3 and 4.
                        if (Global.operacion2 == "Dividir")
                        {
                            x3 = "       " + string.Format("{0:0.##}", float.Parse(item2[2]) / Global.valorMoneda2);
                            x4 = "        " + string.Format("{0:0.##}", float.Parse(item2[3]) / Global.valorMoneda2);
                            totalx = double.Parse(Global.Totalx) / Global.valorMoneda2;
                            simbolom = Global.simboloMoneda2;
                            EntregaMim = (double.Parse(Global.Entregax) / Global.valorMoneda2).ToString("#,##0.##");
                            Vueltomim = (double.Parse(Global.Vueltox) / Global.valorMoneda2).ToString("#,##0.##");
                        }
                    }
                    if (Global.impFactEn == 3)
                    {

                        if (Global.operacion3 == "Multiplicar")
                        {
                            x3 = "       " + string.Format("{0:0.##}", float.Parse(item2[2]) * Global.valorMoneda3);
                            x4 = "        " + string.Format("{0:0.##}", float.Parse(item2[3]) * Global.valorMoneda3);
                            totalx = double.Parse(Global.Totalx) * Global.valorMoneda3;
                            simbolom = Global.simboloMoneda3;
                            EntregaMim = (double.Parse(Global.Entregax) * Global.valorMoneda3).ToString("#,##0.##");
                            Vueltomim = (double.Parse(Global.Vueltox) * Global.valorMoneda3).ToString("#,##0.##");

                        }
                        if (Global.operacion3 == "Dividir")
                        {
                            x3 = "       " + string.Format("{0:0.##}", float.Parse(item2[2]) / Global.valorMoneda3);
                            x4 = "        " + string.Format("{0:0.##}", float.Parse(item2[3]) / Global.valorMoneda3);
                            totalx = double.Parse(Global.Totalx) / Global.valorMoneda3;
                            simbolom = Global.simboloMoneda3;
                            EntregaMim = (double.Parse(Global.Entregax) / Global.valorMoneda3).ToString("#,##0.##");
                            Vueltomim = (double.Parse(Global.Vueltox) / Global.valorMoneda3).ToString("#,##0.##");
                        }
                    }
                    if (Global.impFactEn == 4)
                    {

                        if (Global.operacion4 == "Multiplicar")
                        {
                            x3 = "       " + string.Format("{0:0.##}", float.Parse(item2[2]) * Global.valorMoneda4);
                            x4 = "        " + string.Format("{0:0.##}", float.Parse(item2[3]) * Global.valorMoneda4);
                            totalx = double.Parse(Global.Totalx) * Global.valorMoneda4;
                            simbolom = Global.simboloMoneda4;
                            EntregaMim = (double.Parse(Global.Entregax) * Global.valorMoneda4).ToString("#,##0.##");
                            Vueltomim = (double.Parse(Global.Vueltox) * Global.valorMoneda4).ToString("#,##0.##");

                        }
                        if (Global.operacion4 == "Dividir")
                        {
                            x3 = "       " + string.Format("{0:0.##}", float.Parse(item2[2]) / Global.valorMoneda4);
                            x4 = "        " + string.Format("{0:0.##}", float.Parse(item2[3]) / Global.valorMoneda4);
                            totalx = double.Parse(Global.Totalx) / Global.valorMoneda4;
                            simbolom = Global.simboloMoneda4;
                            EntregaMim = (double.Parse(Global.Entregax) / Global.valorMoneda4).ToString("#,##0.##");
                            Vueltomim = (double.Parse(Global.Vueltox) / Global.valorMoneda4).ToString("#,##0.##");
                        }
                    }
                    // The rate is shown with two digits and a percent sign: "5" becomes "05%" and
                    // "10" becomes "10%", so the column is 3 characters wide.
                    string x5 = string.Format("{0:00}", float.Parse(item2[4])) + "%";


                    // Order line widths are 5+1+17+1+7+1+8 = 40 at 80 mm and 5+1+7+1+7+1+7 = 29 at
                    // 58 mm, matching each header rule.
                    if (Global.Imp58mm == 0)
                    {
                        if (Global.autoimp == 0)
                        {
                            VOU += x1.Substring(0, 5) + "|" + x2.Substring(0, 17) + "|" + x3.Substring(x3.Length - 7, 7) + "|" + x4.Substring(x4.Length - 8, 8) + "\n";
                        }
                    }
                    else
                    {
                        if (Global.autoimp == 0)
                        {
                            VOU += x1.Substring(0, 5) + "|" + x2.Substring(0, 7) + "|" + x3.Substring(x3.Length - 7, 7) + "|" + x4.Substring(x4.Length - 7, 7) + "\n";
                        }
                    }
                    // Invoice lines are 14+1+3+1+5+1+7+1+7 = 40 columns whatever the paper width.
                    if (Global.autoimp == 1)
                    {
                        VOU += x2.Substring(0, 14) + "|" + x5 + "|" + x1.Substring(0, 5) + "|" + x3.Substring(x3.Length - 7, 7) + "|" + x4.Substring(x4.Length - 7, 7) + "\n";
                        // Rates are matched as exact strings "0", "5" and "10", so another
                        // spelling such as "10.0" adds to no subtotal; the unconverted base amount
                        // of field 3 is summed.
                        if (item2[4] == "0")
                        {
                            subesenta += double.Parse(item2[3]);
                        }
                        if (item2[4] == "5")
                        {
                            sub5 += double.Parse(item2[3]);
                        }
                        if (item2[4] == "10")
                        {
                            sub10 += double.Parse(item2[3]);
                        }
                    }
                    // Grows by 12 for each line printed; it is reset to 0 only at the end of the
                    // USB path.
                    Global.altura = Global.altura + 12;
                }
            }

            if (Global.autoimp == 1)
            {
                // Prices include the tax, so the tax share of a 5% amount is amount/21 and of a
                // 10% amount is amount/11. For example, 105 gives 5 and 110 gives 10.
                double iva5 = sub5 / 21;
                double iva10 = sub10 / 11;
                // Subtotals use the default number format, while the tax figures are rounded to at
                // most two decimals.
                VOU += "----------------------------------------\nSUBTOTAL EXENTO: " + subesenta.ToString() + "\nSUBTOTAL 5%: " + sub5.ToString() + "\nSUBTOTAL 10%: " + sub10.ToString() + "\n----------------------------------------\nLIQUIDACION DEL IVA 5%: " + string.Format("{0:0.##}", iva5) + "\nLIQUIDACION DEL IVA 10%: " + string.Format("{0:0.##}", iva10) + "\nTOTAL DEL IVA: " + string.Format("{0:0.##}", (iva5 + iva10)) + "\n";
            }
            // The cents spelled out come from the total in the currency printed, as the amount.
            string strTotalf = totalx.ToString("0.00");
            string rslt = "";
            if (Global.impFactEn == 2)
            {
                if (Global.operacion2 == "Multiplicar")
                {
                    strTotalf = totalx.ToString("0.00");
                }
                if (Global.operacion2 == "Dividir")
                {
                    strTotalf = totalx.ToString("0.00");
                }
            }
            // Cents are spelled only when nonzero: 14.29 spells "29" into rslt, while 100 formats
            // as "100.00" and leaves rslt empty.
            if (strTotalf.Substring(strTotalf.Length - 2, 2) != "00") { rslt = nl.enletras(strTotalf.Substring(strTotalf.Length - 2, 2)); }
            string texto_let = "SON " + simbolom + " " + nl.enletras(totalx.ToString("0.##")) + " " + rslt;
            if (Global.impFactEn == 2)
            {
                if (Global.operacion2 == "Multiplicar")
                {
                    texto_let = "SON " + Global.simboloMoneda2 + " " + nl.enletras(totalx.ToString("0.##")) + " " + rslt;
                }
                if (Global.operacion2 == "Dividir")
                {
                    texto_let = "SON " + Global.simboloMoneda2 + " " + nl.enletras(totalx.ToString("0.##")) + " " + rslt;
                }
            }
            string texto_let1 = "";
            // A words line longer than 40 characters is broken once at column 40; the remainder is
            // not wrapped again even when longer.
            if (texto_let.Length > 40) { texto_let1 = texto_let.Substring(0, 40) + "\n" + texto_let.Substring(40, texto_let.Length - 40); }
            else
            {
                // When no break is needed, the same sentence as texto_let is rebuilt here.
                texto_let1 = "SON " + simbolom + " " + nl.enletras(totalx.ToString("0.##")) + " " + rslt;
                if (Global.impFactEn == 2)
                {
                    if (Global.operacion2 == "Multiplicar")
                    {
                        texto_let1 = "SON " + Global.simboloMoneda2 + " " + nl.enletras(totalx.ToString("0.##")) + " " + rslt;
                    }
                    if (Global.operacion2 == "Dividir")
                    {
                        texto_let1 = "SON " + Global.simboloMoneda2 + " " + nl.enletras(totalx.ToString("0.##")) + " " + rslt;
                    }
                }
            }
            string VOU1;
            // Footers: port tickets add six blank lines and then a company block. On 80 mm USB,
            // con_corte 0 puts the header block after the "." feed lines, and any other value puts
            // it before the body. The 58 mm ticket adds no company block, since its header already
            // has one.
            if (Global.Puerto_Ticket != "USB")
            {
                VOU1 = VOU + "----------------------------------------" +
                    "\n" + texto_let1 +
                    "\nTOTAL " + simbolom + ": " + totalx.ToString() +
                    "\nENTREGA " + simbolom + ": " + String.Format("{0:#,##0.##}", EntregaMim) +
                    "\nVUELTO " + simbolom + ": " + Vueltomim +
                    "\n" + Global.mJE_ + "\n\n\n\n\n\n" + Global._nom_empresa + "\nDE " + Global.Razon_EMPRESA + "\nRUC: " + Global.Ruc_EMPRESA + "\n" + Global.Direc_EMPRESA + "\nTEL. " + Global.Tel_EMPRESA + "\n";
            }
            else
            {
                if (Global.Imp58mm == 0)
                {
                    if (Global.con_corte == 0)
                    {
                        VOU1 = VOU + "----------------------------------------" +
                            "\n" + texto_let1 +
                            "\nTOTAL " + simbolom + ": " + totalx.ToString("0.##") +
                            "\nENTREGA " + simbolom + ": " + String.Format("{0:#,##0}", float.Parse(EntregaMim)) +
                            "\nVUELTO " + simbolom + ": " + Vueltomim +
                            "\n" + Global.mJE_ + "\n.\n.\n.\n.\n.\n.\n" + VOU18;
                    }
                    else
                    {
                        VOU1 = VOU18 + "\n" + VOU + "----------------------------------------" +
                            "\n" + texto_let1 +
                            "\nTOTAL " + simbolom + ": " + totalx.ToString("0.##") +
                            "\nENTREGA " + simbolom + ": " + String.Format("{0:#,##0}", EntregaMim) +
                            "\nVUELTO " + simbolom + ": " + Vueltomim +
                            "\n" + Global.mJE_ + "\n.\n.\n.\n.\n.\n.\n";
                    }
                }
                else
                {
                    VOU1 = VOU + "-----------------------------" +
                        "\n" + texto_let1 +
                        "\nTOTAL " + simbolom + ": " + totalx.ToString() +
                        "\nENTREGA " + simbolom + ": " + String.Format("{0:#,##0.##}", float.Parse(EntregaMim)) +
                        "\nVUELTO " + simbolom + ": " + Vueltomim +
                        "\n-----------------------------" +
                        "\n" + Global.mJE_ + "\n.\n.";
                }
            }

            // The ticket file is written before any printing. A missing C:\TICKET folder makes
            // StreamWriter throw, and then no stock is deducted and the counter does not advance.
            if (Global.Puerto_Ticket != "USB")
            {

                string rutaTicket = "C:\\\\TICKET\\" + Global.NUM_FACT + ".txt";
                StreamWriter FileWriter = new StreamWriter(rutaTicket);
                FileWriter.WriteLine(VOU1);
                FileWriter.Close();
                // Kept for Reimprimir, as on the USB path.
                Global.T_Construido = VOU1;

                // A nonzero no_imp_ticket keeps the saved file and skips printing, while stock,
                // counter and sale record still go ahead below.
                if (Global.no_imp_ticket == 0)
                {
                    try
                    {
                        byte[] content = new byte[VOU1.Length];

                        // ASCII encoding turns each non-ASCII character, such as accented letters,
                        // into '?'.
                        content = Encoding.ASCII.GetBytes(VOU1);

                        // The port name gets ":" appended, as in "LPT1:". Share mode 0 asks for
                        // exclusive access. A failed open returns an invalid handle rather than
                        // throwing, so puertoAbierto stays false.
                        SafeFileHandle handle = AbrirPuerto(Global.Puerto_Ticket + ":",
                            FileAccess.Write, 0, IntPtr.Zero, FileMode.OpenOrCreate, 0, IntPtr.Zero);
                        // Closing fso also ends the stream's use of the handle, so a second copy
                        // must open the port again.
                        if (!handle.IsInvalid)
                        {
                            puertoAbierto = true;
                            FileStream fso = new FileStream(handle, FileAccess.ReadWrite);
                            fso.Write(content, 0, content.Length);
                            fso.Close();
                        }

                    }
                    catch (Exception ex)
                    {

                        string mensaje = ex.Message;
                    }
                    // The second copy waits for the operator to dismiss the message box, then
                    // reopens the port and writes the same bytes.
                    if (Global.imp_2veces == 1)
                    {
                        MessageBox.Show("Preparado para imprimir la segunda copia.");
                        try
                        {
                            byte[] content = new byte[VOU1.Length];

                            content = Encoding.ASCII.GetBytes(VOU1);

                            SafeFileHandle handle = AbrirPuerto(Global.Puerto_Ticket + ":",
                                FileAccess.Write, 0, IntPtr.Zero, FileMode.OpenOrCreate, 0, IntPtr.Zero);
                            if (!handle.IsInvalid)
                            {

                                puertoAbierto = true;
                                FileStream fso = new FileStream(handle, FileAccess.ReadWrite);
                                fso.Write(content, 0, content.Length);
                                fso.Close();
                            }

                        }
                        catch (Exception ex)
                        {
                            string mensaje = ex.Message;
                        }
                    }
                }
            }
            else
            {
                // Same file and the same Global.T_Construido as on the port path.
                string rutaTicket = "C:\\\\TICKET\\" + Global.NUM_FACT + ".txt";
                StreamWriter FileWriter = new StreamWriter(rutaTicket);
                FileWriter.WriteLine(VOU1);
                FileWriter.Close();
                Global.T_Construido = VOU1;
                // BlocNota 0 prints through a new Ventas object's PrintTicket, not the venta
                // argument; any other value hands the saved file to the shell.
                if (Global.BlocNota == 0)
                {
                    if (Global.no_imp_ticket == 0)
                    {
                        SYRETIX.Ventas v = new SYRETIX.Ventas();
                        v.PrintTicket();
                        if (Global.imp_2veces == 1)
                        {
                            MessageBox.Show("Presione ENTER para la segunda impresión.");
                            v.PrintTicket();
                        }
                    }
                }
                else
                {
                    if (Global.no_imp_ticket == 0)
                    {
                        // The "print" verb asks the shell to print the .txt with the program
                        // registered for that file type; Verb takes effect only when
                        // UseShellExecute is true.
                        ProcessStartInfo info = new ProcessStartInfo();
                        info.Verb = "print";
                        info.FileName = rutaTicket;
                        info.CreateNoWindow = true;
                        info.WindowStyle = ProcessWindowStyle.Hidden;

                        Process p = new Process();
                        p.StartInfo = info;
                        p.Start();

                        try
                        {
                            // WaitForInputIdle throws when the started process has no message loop
                            // or has already exited; that case is ignored.
                            p.WaitForInputIdle();
                        }
                        catch
                        {

                        }
                        // A fixed three-second pause follows each copy before the next prompt or
                        // the stock call.
                        System.Threading.Thread.Sleep(3000);
                        if (Global.imp_2veces == 1)
                        {
                            MessageBox.Show("Preparado para imprimir otra copia.");

                            info = new ProcessStartInfo();
                            info.Verb = "print";
                            info.FileName = rutaTicket;
                            info.CreateNoWindow = true;
                            info.WindowStyle = ProcessWindowStyle.Hidden;

                            p = new Process();
                            p.StartInfo = info;
                            p.Start();

                            // As for the first copy, a process without a message loop is
                            // ignored.
                            try { p.WaitForInputIdle(); } catch { }
                            System.Threading.Thread.Sleep(3000);
                        }
                    }
                }
                // Resets the line height counter that each printed line raised by 12.
                Global.altura = 0;
            }
            // The stock goes down only after printing, so a ticket stopped above leaves it as it
            // was for the next try.
            HttpWebRequest webrequestF = (HttpWebRequest)WebRequest.Create("http://" + Global._host + "/norsaria/descontar_stock.php");
            webrequestF.Method = "POST";
            // Body is the user and establishment joined by '▼', for example "nu=USER▼0".
            byte[] bytes = Encoding.UTF8.GetBytes(String.Format("nu={0}▼{1}", Global.USUARIO_SIST, Global.num_esta));
            webrequestF.ContentType = "application/x-www-form-urlencoded";
            webrequestF.ContentLength = bytes.Length;
            os = webrequestF.GetRequestStream();
            os.Write(bytes, 0, bytes.Length);
            os.Close();
            WebResponse webresponseF = webrequestF.GetResponse();
            os = webresponseF.GetResponseStream();
            sr = new StreamReader(os);
            response = sr.ReadToEnd();
            sr.Close();
            os.Close();
            webresponseF.Close();
            string[] RES1 = response.Split('▲');
            // Only a first field longer than 100 characters is shown to the user; any other reply
            // is taken as done.
            if (RES1[0].Length > 100) { MessageBox.Show(response); }
            // The statement has no WHERE clause, so it raises NUM_FACT in every row of this
            // register's table; the next Print reads the next number.
            string SQLxx2 = "UPDATE CONFIG" + Global.NUM_caja + " SET NUM_FACT=NUM_FACT+1;";
            SQLiteCommand SQ2 = new SQLiteCommand(SQLxx2, Global.conexion);
            SQ2.ExecuteNonQuery();

            // Order after printing: deduct the stock, advance the counter, record the sale, clear
            // the temporary lines, then refresh the main screen.
            venta.RegistrarVenta();
            venta.BorraTemporal();
            // A new Principal instance runs Boton4_Click with null sender and arguments.
            Principal p1 = new Principal();
            p1.Boton4_Click(null, null);
            // False on the USB path and when neither port open produced a valid handle.
            return puertoAbierto;
        }
    }
}
