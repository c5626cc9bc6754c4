/*
 * Holds the program's shared state as public static fields: license and company data, the current
 * sale and client, currency settings, report filters and totals, user permissions, till settings,
 * server and electronic invoice settings, and UI colors. Because every field is public and static,
 * any code in the program can read or overwrite it, and the last value written is what the next
 * reader sees; nothing here copies or resets them. Fields without an initializer start at null,
 * zero, false or the default struct value. Those with one get their value when the class is first
 * initialized, which is also when the two SQLite connections are created, though not opened. One
 * helper opens a document in the desktop's viewer.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace SYRETIX
{
    static class Global
    {
        // Variables Globales Licencia Gestion
        public static string ubicacion;
        public static string beta;
        public static string Clave_Ing;
        public static string Usuario_Ing;
        public static string Evento_Ing;
        public static string Nom_EMPRESA;
        public static string Razon_EMPRESA;
        public static string Direc_EMPRESA;
        public static string Ruc_EMPRESA;
        public static string Tel_EMPRESA;
        public static string Timb_EMPRESA;
        public static string Num_est_EMPRESA;
        public static string Puerto_Ticket;
        public static string Balanza_K;
        public static string Balanza_U;
        public static string tipo_emp;
        public static string razon_s_p_jur;
        public static string ruc_p_jur;
        public static int autoimp;
        public static string validez;
        public static string version;
        public static string version_rev;
        public static string nom_emp_lic;
        public static string serie;
        public static string serie_online;
        /// <summary>
        /// A DateTime left unassigned is DateTime.MinValue, so code that compares against it before
        /// the license is read sees the earliest possible date.
        /// </summary>
        public static DateTime fecha_Lic;
        public static string DrAutosLic;
        public static string OpticaLic;
        public static string SerieServ;
        public static string LVentas_Lic;
        public static string ftp_archivo;
        public static string ID_WhatsApp;
        public static string Tel_WhatsApp;
        public static string Text;
        public static string _unidad_bkp;
        public static string Text_Pagare;

        public static int ID_cliente;
        public static double SALDO_CLI;
        /// <summary>
        /// Several fields are declared on this line and the next three; like the rest, each string
        /// starts as null until assigned.
        /// </summary>
        public static string AquienP; public static string CI_AquienP; public static string FechaP; public static string Fecha_VP; public static string FechaVLP;
        public static string DeuP; public static string CI_DeuP; public static string Cel_DeuP; public static string Dom_DeuP;
        public static string Co_DeuP; public static string CI_CoDeuP; public static string Cel_CoDeuP; public static string Dom_CodP;
        public static string SimP; public static string MontoP; public static int Num1P;
        public static int Num2P;
        public static string CiudadP;
        public static string COND;
        public static string NUM_FACT;
        public static string TipoDocCliente;
        public static string SIMB_;
        //Moneda 2
        public static string simboloMoneda2;
        //Moneda 3
        public static string simboloMoneda3;
        //Moneda 4
        public static string simboloMoneda4;

        public static string denominacion1;
        public static string denominacion2;
        public static string denominacion3;
        public static string denominacion4;

        /// <summary>
        /// The exchange values start at zero until assigned, so any multiplication by one of them
        /// gives zero before it is set.
        /// </summary>
        public static double valorMoneda2;
        public static double valorMoneda3;
        public static double valorMoneda4;

        public static string operacion2;
        public static string operacion3;
        public static string operacion4;

        //ref_deta_ventas
        public static bool Presupuestar;
        public static bool Facturar;
        public static bool FCredito;
        public static bool CPagare;
        public static string num_esta;
        public static string mJE_;
        /// <summary>
        /// Sale totals accumulate in doubles starting at zero; nothing in this class resets them
        /// between sales.
        /// </summary>
        public static double SumExe;
        public static double Sum5;
        public static double Sum10;
        public static double TotalNum;
        public static double Total_iva5;
        public static double Total_iva10;
        public static double Total_Iva;

        public static string mon_declarado;
        public static string mon_computo;
        public static string mon_resultado;

        //usado por varios

        ///////Informe y presupuesto///////
        public static int presu;
        public static string PresuText;
        public static string PresuCiudad;
        //enviar_informe_acuse
        public static string nombre;
        public static string concepto;
        public static string monto;
        public static string monto2;
        public static string monto3;
        public static string monto4;
        public static string comprobante;

        /////RP
        public static string fecha_desdex;
        public static string fecha_hastax;
        public static double TotalCompra;
        public static double TotalVenta;
        public static double TotalMargen;
        public static string operadorRp;
        public static bool OP_Ambos_Incl_IN_EG;

        /////RV 

        public static string lote1;
        public static string lote2;
        public static string articulo;

        /////REG DE PAGO

        public static double valorPago;
        public static string Totalx;
        public static string Entregax;
        public static string Vueltox;
        public static string Condicion;
        public static string T_Construido;
        public static int altura;
        public static string VersionWEB;

        public static double ventaNormal;
        public static int espera;
        public static int esperaImprime;
        public static int venta_enLinea;
        public static string Num_Pedido;

        public static string Vendedor;

        public static string DOC;
        public static double ComiVen;
        /// <summary>
        /// TotalComi is a float, unlike the double fields around it, and keeps only about seven
        /// significant digits: 123456789 stored here reads back as 123456792.
        /// </summary>
        public static float TotalComi;

        /// <summary>
        /// An unassigned Color is the default struct value, equal to Color.Empty, so these colors
        /// hold nothing until they are set.
        /// </summary>
        public static System.Drawing.Color ColorSistema;
        public static System.Drawing.Color ColorMouseMuve;
        public static System.Drawing.Color ColorFondo;
        public static System.Drawing.Color ColorFuente;

        /// <summary>
        /// secc starts as null, not "". The product report only compares it with "", so null takes
        /// the section path; the all-products report needs it set to the empty string.
        /// </summary>
        public static string secc;
        /// <summary>
        /// The product report adds each row's subtotal here and never zeroes it, so the printed
        /// total includes whatever the field held before the call.
        /// </summary>
        public static double Total_Rep_Prod;
        public static int ventas_Wid;
        public static int ventas_hei;
        public static int Venta_Hab;
        public static string ruta_img;

        public static int Lv = 0;

        ///////CONFIGURACIONES DE CAJA
        public static int BlocNota = 0;
        public static int Imp58mm = 0;
        public static int FacturarSiempre = 0;
        public static int EnviarWhVentas = 1;
        public static int ConVendedor = 0;
        public static int ConSuc = 0;
        public static int con_corte = 0;
        public static int trib_iva = 0;
        public static int trib_ire = 0;
        public static int trib_rsp = 0;
        public static int vientoFuerte = 1;
        /// <summary>
        /// Set once at class initialization from the date at that moment, formatted as year, month,
        /// day, so later days give larger numbers. The eight digits fit an Int32. The value does
        /// not change if the program runs past midnight.
        /// </summary>
        public static int fechahoy = Int32.Parse(DateTime.Now.ToString("yyyyMMdd"));
        public static string Boton10 = "";

        ///////////////////////
        //Informacion de Empresa?
        //Para Escribir al Server
        public static string _host = "";
        public static string _host_serv = "";
        public static string _usuario = "";
        public static string _base = "";
        public static string _pass = "";
        public static string _port = "";
        public static string _nom_empresa = "";
        /// <summary>
        /// The data source is a relative file name, so it resolves against the process's current
        /// directory at the moment the connection is opened.
        /// </summary>
        public static SQLiteConnection conexion = new SQLiteConnection("Data Source = ecvlocal.norsaria");
        /// <summary>
        /// This connection uses an absolute path, so it always points at the same file whatever the
        /// current directory.
        /// </summary>
        public static SQLiteConnection ser = new SQLiteConnection("Data Source = c:\\norsaria000\\ecvbd.norsaria");
        public static string USUARIO_SIST = "";
        public static string USUARIO_RANGO = "";
        public static string USUARIO_DOC = "";

        /// <summary>
        /// Per-user permissions start at 0 until the signed-in user's values are loaded into them.
        /// </summary>
        public static int US_VEN_X_PRECIO = 0;
        public static int US_MODIFICA_PRECIO = 0;
        public static int US_REGISTRA = 0;
        public static int US_REPORTEVER = 0;
        public static int US_CONFIGURA = 0;
        public static int US_REG_COMP = 0;
        public static int chec1 = 0;
        public static int chec2 = 0;
        public static int i = 0;
        ///para configurar plan de cuentas
        public static int viene_de = 0;

        //////////cobrar y pagar/////////

        /// <summary>
        /// variables para control de cobro
        /// </summary>
        public static int cobra_o_no = 0;
        public static int impFactEn = 0;

        //compra
        public static string L_CompraProv = "";
        public static string L_CompraRUC = "";

        //codigo de producto
        public static string CodigoProd = "";
        //Vantas a credito o contado
        public static bool VCredito = false;
        public static bool Con_Pagare = false;
        public static string NUM_caja = "";

        public static string Condi = "";
        //Informacion de Cliente
        public static string RazonS = "X";
        /// <summary>
        /// The client's name, RUC, address and phone default to "X" rather than empty, so a sale
        /// with no client chosen still prints a placeholder.
        /// </summary>
        public static string RUC = "X";
        public static int CONTADOR_F = 1;
        public static string DIRECCION_F = "X";
        public static string Tel_Cliente = "X";

        //para Imprimri o no Ticket de ventas
        public static int no_imp_ticket = 0;
        public static string FACTURA_TIPO = "";
        public static int Limite = 1000;
        public static int RegistrarLV = 0;
        public static int NomClienteObli = 0;
        public static string Objeto = "";
        public static string NumEscri = "";
        public static string Protocolo = "";
        public static string SeccEscri = "";

        //factura electronica
        public static string Contri = "";
        public static string FE_Contribuyente = "";
        public static string FE_Razon = "";
        public static string FE_Ruc = "";
        public static string FE_Direccion = "";
        public static string FE_email = "";
        public static string FE_TipoContr = "";
        public static string FE_CodCliente = "";
        // Para Facturación Electrónica de Paraguay v150
        public static string FE_URL = "";
        public static string FE_TenantId = "";
        public static string FE_ApiKey = "";
        public static string FE_Punto  = "";
        public static string FE_EntidadGobierno = "NO";
        public static string FE_Formato = "A4";
        public static bool  FE_ImprimirDirecto = false;
        public static int  Mostrar_venta_enLinea  = 0;

        public static int imp_2veces = 0;

        public static int in_o_egr = 0;

        //Variables para reportes
        public static double TotalRp = 0;

        public static bool Op_Contado = false;
        public static bool Op_Credito = false;
        public static bool Op_Ambos = false;
        public static bool Op_Incluir_IN_EG = false;


        //Para Opciones 517
        public static bool NoVenta_Op_Ingresos = false;
        public static bool NoVenta_Op_Egresos = false;
        public static bool NoVenta_Op_Ing_Egr_Ambos = false;
        public static bool NoVenta_Op_Ing_Egr_Ninguno = false;

        //ID_vendedor
        public static bool Cobrar = true;
        public static int ID_vendedor = 0;
        public static int comision_sobre = 0;

        public static int habilitado = 0;

        public static string si = "";

        /// <summary>
        /// CerrarVenta starts true, unlike most flags here.
        /// </summary>
        public static bool CerrarVenta = true;

        /// <summary>
        /// Opens a document with the desktop's viewer. Mono's shell start does not reach the viewer,
        /// so there the document goes to xdg-open, the desktop's opener.
        /// </summary>
        public static void AbrirDocumento(string archivo)
        {
            // Type.GetType returns null unless the Mono runtime type exists, so other runtimes
            // hand the path straight to the shell. Under Mono the path is wrapped in quotes so
            // that a path with spaces reaches xdg-open as one argument.
            if (Type.GetType("Mono.Runtime") == null)
                System.Diagnostics.Process.Start(archivo);
            else
                System.Diagnostics.Process.Start("xdg-open", "\"" + archivo + "\"");
        }
    }
    /// <summary>
    /// Conexion has only an empty constructor and holds no state.
    /// </summary>
    public class Conexion
    {
        public Conexion() { }
    }
}
