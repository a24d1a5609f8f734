// Stand-in for InterFaithCore.frmInterfaith, the main window of a separately installed add-on that
// can't be had here: a plain form that says what it stands for.
using System.Windows.Forms;

namespace InterFaithCore
{
	public class frmInterfaith : Form
	{
		public frmInterfaith()
		{
			Text = "InterFaith";
			Controls.Add(new Label { Text = "The InterFaith add-on (stand-in).", Dock = DockStyle.Fill });
		}
	}
}
