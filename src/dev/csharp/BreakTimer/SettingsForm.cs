/*
 * Edits the settings shared with the main form. The constructor copies current values into the
 * boxes. OK converts and assigns the three times, then the checkboxes, saves, has the main form
 * apply them and closes. If a value fails to convert or is refused, the form reloads the saved
 * file, shows a message and stays open. Restart restarts the work countdown at once, without
 * saving the edits.
 */
using System;
using System.Windows.Forms;

namespace BreakTimer
{
	public partial class SettingsForm : Form
	{
		#region Data

		private readonly MainForm _mainForm;
		private readonly SettingsManager _sm;

		#endregion

		#region Construction

		public SettingsForm(MainForm mainForm)
		{
			InitializeComponent();
			_mainForm = mainForm;
			_sm = mainForm.SettingsManager;

			workTimeTextBox.Text = _sm.WorkTime.ToString();
			breakTimeTextBox.Text = _sm.BreakTime.ToString();
			postponeTimeTextBox.Text = _sm.PostponeTime.ToString();
			allowPostponeCheckBox.Checked = _sm.AllowPostpone;
			postponeOnceCheckBox.Checked = _sm.PostponeOnlyOnce;
		}

		#endregion

		#region Events

		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				_sm.WorkTime = Convert.ToInt32(workTimeTextBox.Text);
				_sm.BreakTime = Convert.ToInt32(breakTimeTextBox.Text);
				_sm.PostponeTime = Convert.ToInt32(postponeTimeTextBox.Text);
			}
			catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
			{
				// уже принятые значения возвращаем из сохраненного файла
				_sm.Load();
				MessageBox.Show("Время задается целым числом минут, не меньше 1");
				return;
			}

			_sm.AllowPostpone = allowPostponeCheckBox.Checked;
			_sm.PostponeOnlyOnce = postponeOnceCheckBox.Checked;
			_sm.Save();
			// Called after Save so the main form picks up the new values, such as hiding the
			// postpone button.
			_mainForm.UpdateSettings();
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void restartButton_Click(object sender, EventArgs e)
		{
			_mainForm.RestartTimer();
		}

		#endregion

	} // class SettingsForm
} // namespace
