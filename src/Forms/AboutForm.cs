/*
 * About dialog whose read-only text box opens any clicked link through the system shell.
 */
using System.Windows.Forms;

namespace GtaToFps.Forms
{
	public partial class AboutForm : Form
	{
		public AboutForm()
		{
			InitializeComponent();
		}

		private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
		{
            System.Diagnostics.Process.Start(e.LinkText);
		}
	}
}
