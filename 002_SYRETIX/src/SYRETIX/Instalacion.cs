/*
 * A borderless setup form takes a phone number, a name and a comment, checks them, then sends
 * three WhatsApp messages through a new Principal instance and closes itself. Comenzar_Click is
 * the one handler here that sends anything. When it fixes or rejects the phone number, it returns
 * early so the user can press again. The text box handlers only swap the hint text and color of
 * label2. Btn_noRecibido moves panel1 and relabels the send button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;

namespace SYRETIX
{
    public partial class Instalacion : Form
    {
        public Instalacion()
        {
            InitializeComponent();
        }

        private void Instalacion_Load(object sender, EventArgs e)
        {

        }

        private void Comenzar_Click(object sender, EventArgs e)
        {
            try
            {
                if (Txt_Tel.Texts.Length > 0)
                {
                    // A value that is not a whole number, or one that overflows a long, throws
                    // here. The catch then clears the box, so the empty check below puts focus
                    // back on it.
                    long I = long.Parse(Txt_Tel.Texts);
                    if ((Txt_Tel.Texts.Substring(0, 1) == "0") == true)
                    {
                        MessageBox.Show("Escriba números entero, no debe anteponer cero. Ejemplo: 595980000000");
                        // The leading zero becomes the country prefix, e.g. "0981123456" turns
                        // into "595981123456", and the user must press again to send.
                        Txt_Tel.Texts = "595" + Txt_Tel.Texts.Substring(1, Txt_Tel.Texts.Length - 1);
                        return;
                    }
                    if ((Txt_Tel.Texts.Substring(0, 1) == "+") == true)
                    {
                        MessageBox.Show("Escriba números entero, no debe anteponer +. Ejemplo: 595980000000");
                        // Only the plus goes: "+595981123456" becomes "595981123456".
                        Txt_Tel.Texts = Txt_Tel.Texts.Substring(1, Txt_Tel.Texts.Length - 1);
                        return;
                    }
                    // Only numbers shorter than 12 characters are rejected, so "595981" stops here
                    // while a 13-digit number passes.
                    if (Txt_Tel.Texts.Length < 12)
                    {
                        MessageBox.Show("La cantidad de dígitos deben ser 12. Ej.: 595980000000");
                        return;
                    }

                }

            }
            catch
            {
                Txt_Tel.Texts = "";
            }
            // The fields are checked in order: phone, name, comment. Focus goes to the first empty
            // one, so the comment box must be filled too.
            if (Txt_Tel.Texts == "")
            {
                Txt_Tel.Select();
                return;
            }
            if (Txt_nombre.Texts == "")
            {
                Txt_nombre.Select();
                return;
            }
            if (Txt_empresa.Texts == "")
            {
                Txt_empresa.Select();
                return;
            }
            // Set after the checks, which send the user back with the normal cursor.
            Cursor = Cursors.WaitCursor;
            Principal interfaz = new Principal();
            // ToString("000") pads the register number to three digits, e.g. "7" becomes "007".
            // This message and the next one carry the full details to two fixed numbers.
            interfaz.EnviarWhatsApp("ID_INFOSEG", "El *NORSARIA* Caja " + double.Parse(Global.NUM_caja).ToString("000") + " Fue instalado con 10 días de licencia.\n*Serie de Pc:*\n" + Global.serie + "\n*Nombre:* " + Txt_nombre.Texts + "\n*Teléf.:* " + Txt_Tel.Texts + "\n*Comentario:* " + Txt_empresa.Texts, "595900000001");
            interfaz.EnviarWhatsApp("ID_INFOSEG", "El *NORSARIA* Caja " + double.Parse(Global.NUM_caja).ToString("000") + " Fue instalado con 10 días de licencia.\n*Serie de Pc:*\n" + Global.serie + "\n*Nombre:* " + Txt_nombre.Texts + "\n*Teléf.:* " + Txt_Tel.Texts + "\n*Comentario:* " + Txt_empresa.Texts, "595900000002");
            // The third message is a thank-you sent to the user's own number, trimmed of
            // surrounding spaces.
            interfaz.EnviarWhatsApp("ID_INFOSEG", "El *NORSARIA* Caja " + double.Parse(Global.NUM_caja).ToString("000") + " Fue instalado con 10 días de licencia.\n*Serie de Pc:*\n" + Global.serie + "\n\n*Muchas Gracias* por instalar nuestro sistema.\nSi necesita asesoría o realizar algunas consultas, estamos atentos en el 595900000001", Txt_Tel.Texts.Trim());
            //Salir
            Close();
            Cursor = Cursors.Default;
        }
    
        private void Btn_noRecibido_Click(object sender, EventArgs e)
        {
            // Moves panel1 from its designer x of 376 to 321. The main button is renamed so that
            // pressing it runs the same validation and sends all three messages again.
            panel1.Left = 321;
            Comenzar.Text = "Volver a Enviar";
        }

        /// <summary>
        /// Runs on every edit of the phone box and switches label2 to a red format hint.
        /// </summary>
        private void Txt_Tel__TextChanged(object sender, EventArgs e)
        {
            label2.Text = "Ingrese el número de teléfono, sin espacio, con el código país, ej.: 595980000000";
            label2.ForeColor = Color.Red;
        }

        private void Txt_Tel_MouseClick(object sender, MouseEventArgs e)
        {
            label2.Text = "Ingrese el número de teléfono, ej.: 595980000000";
            label2.ForeColor = Color.Red;
        }

        /// <summary>
        /// Leaving a text box restores the neutral send prompt in DarkSlateBlue. The other two
        /// Leave handlers do the same.
        /// </summary>
        private void Txt_Tel_Leave(object sender, EventArgs e)
        {
            label2.Text = "Por favor envíe el mensaje para continuar con la instalación.";
            label2.ForeColor = Color.DarkSlateBlue;
        }

        private void Txt_nombre__TextChanged(object sender, EventArgs e)
        {
            label2.Text = "Ingrese su Nombre y Apellido";
            label2.ForeColor = Color.Red;
        }

        private void Txt_nombre_Click(object sender, EventArgs e)
        {
            label2.Text = "Ingrese su Nombre y Apellido";
            label2.ForeColor = Color.Red;
        }

        private void Txt_nombre_Leave(object sender, EventArgs e)
        {
            label2.Text = "Por favor envíe el mensaje para continuar con la instalación.";
            label2.ForeColor = Color.DarkSlateBlue;
        }

        private void Txt_empresa__TextChanged(object sender, EventArgs e)
        {
            label2.Text = "Escriba su comentario...";
            label2.ForeColor = Color.Red;
        }

        private void Txt_empresa_Click(object sender, EventArgs e)
        {
            label2.Text = "Escriba su comentario...";
            label2.ForeColor = Color.Red;
        }

        private void Txt_empresa_Leave(object sender, EventArgs e)
        {
            label2.Text = "Por favor envíe el mensaje para continuar con la instalación.";
            label2.ForeColor = Color.DarkSlateBlue;
        }
    }
}
