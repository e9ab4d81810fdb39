/*
 * Shows the program version and loads the local about page, whose path is made absolute for the
 * Uri; the close button closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BreakTimer
{
	public partial class AboutForm : Form
	{
		public AboutForm()
		{
			InitializeComponent();
			versionLabel.Text = "BreakTimer, версия " + SettingsManager.VERSION;
			webBrowser.Url = new Uri(Path.GetFullPath(SettingsManager.AboutPageFile));
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	} // class AboutForm
} // namespace
