/*
 * Declares a blank form whose constructor only runs its designer setup.
 */
using System.Windows.Forms;
using RJControls;
using System.Data.SQLite;
using SYRETIX;
using System.Net.Http;

namespace NORSARIA
{
	public partial class precio_solo : Form
	{
		public precio_solo()
		{
			InitializeComponent();

		}
	}
}
