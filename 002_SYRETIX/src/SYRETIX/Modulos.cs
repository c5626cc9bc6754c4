using System.Windows.Forms;

namespace SYRETIX
{
    // The optional modules that the main window's tenth label names (boton10_text). They are not
    // part of this repository; only the types the main window declares are here.
    public class DrAutos : Form
    {
    }

    public class Optica : Form
    {
    }
}
