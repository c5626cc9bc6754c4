using System;

namespace SYRETIX
{
    /// <summary>
    /// Writes an amount in Spanish words, in capitals, for tickets, invoices and receipts:
    /// "1,250" gives "MIL DOSCIENTOS CINCUENTA". Group commas are ignored and only the whole part
    /// is written; the callers write the cents apart.
    /// </summary>
    public class NumLet
    {
        static readonly string[] unidades = { "CERO", "UN", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE", "DIEZ",
            "ONCE", "DOCE", "TRECE", "CATORCE", "QUINCE", "DIECISEIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE", "VEINTE",
            "VEINTIUN", "VEINTIDOS", "VEINTITRES", "VEINTICUATRO", "VEINTICINCO", "VEINTISEIS", "VEINTISIETE", "VEINTIOCHO", "VEINTINUEVE" };
        static readonly string[] decenas = { "", "", "", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA" };
        static readonly string[] centenas = { "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS", "SEISCIENTOS", "SETECIENTOS", "OCHOCIENTOS", "NOVECIENTOS" };

        public string enletras(string num)
        {
            string entero = num.Replace(",", "").Trim().Split('.')[0];
            return Letras(entero == "" ? 0 : long.Parse(entero));
        }

        static string Letras(long n)
        {
            if (n < 30) return unidades[n];
            if (n < 100) return decenas[n / 10] + (n % 10 > 0 ? " Y " + unidades[n % 10] : "");
            if (n == 100) return "CIEN";
            if (n < 1000) return centenas[n / 100] + (n % 100 > 0 ? " " + Letras(n % 100) : "");
            if (n < 1000000) return (n / 1000 == 1 ? "MIL" : Letras(n / 1000) + " MIL") + (n % 1000 > 0 ? " " + Letras(n % 1000) : "");
            if (n < 1000000000000) return (n / 1000000 == 1 ? "UN MILLON" : Letras(n / 1000000) + " MILLONES") + (n % 1000000 > 0 ? " " + Letras(n % 1000000) : "");
            return (n / 1000000000000 == 1 ? "UN BILLON" : Letras(n / 1000000000000) + " BILLONES") + (n % 1000000000000 > 0 ? " " + Letras(n % 1000000000000) : "");
        }
    }
}
