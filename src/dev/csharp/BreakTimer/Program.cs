using System;
using System.Windows.Forms;

namespace BreakTimer
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(CreateMainForm());
		}

		// Application.Run показывает главную форму после Load:
		// прячем ее при первом показе, программа ждет в трее
		internal static MainForm CreateMainForm()
		{
			MainForm mainForm = new MainForm();
			mainForm.Shown += delegate { mainForm.Hide(); };
			// под Mono оконный менеджер может показать окно уже после Hide:
			// тогда прячем его так же, как TriggerWork
			mainForm.Activated += delegate
			{
				// A visible form was shown on purpose, for example for a break, and is left alone.
				// Only a window that should stay hidden is hidden again.
				if (mainForm.Visible)
					return;
				mainForm.Show();
				mainForm.WindowState = FormWindowState.Minimized;
				mainForm.Hide();
			};
			return mainForm;
		}
	} // class Program
} // namespace
