/*
 * Runs a work/break cycle driven by a one-second timer: each tick advances a minute:second
 * counter, and the current state decides which limit from the shared settings it is compared with.
 * During work, time counts toward WorkTime while the tray icon moves from green to yellow to red;
 * at the limit the form is maximized on top as a break screen. The break counts toward BreakTime,
 * then hides the form, waits on a ReadyForm dialog and starts work again. Postponing hides the
 * break screen for PostponeTime minutes with a blinking red icon, then the break returns. Each
 * transition stops the counter, switches state and then resets the counter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BreakTimer
{
	public partial class MainForm : Form
	{
		#region Consts

		/// <summary>
		/// These limits are compared with the whole minutes left: with 3 and 1, the icon is yellow
		/// while 1 or 2 minutes remain and red below 1 minute.
		/// </summary>
		private const int YellowMinutes = 3; // желтый с ... минут до перерыва
		private const int RedMinutes = 1; // красный с ... минут до перерыва

		#endregion

		#region Nested

		/// <summary>
		/// Ready is held only while TriggerWork waits on the ReadyForm dialog; timer_Tick has no
		/// case for it, and the counter is stopped meanwhile.
		/// </summary>
		enum States
		{
			Work,
			Break,
			Postponed,
			Ready,
		}

		/// <summary>
		/// Red and RedBlink both set the red icon; for RedBlink, timer_Tick then swaps red and
		/// white each second.
		/// </summary>
		enum EIconState
		{
			White,
			Green,
			Yellow,
			Red,
			RedBlink,
		}

		// Задает временной интервал
		private class Counter
		{
			/// <summary>
			/// Stays in 0..59, because Inc carries a full 60 into _minutes.
			/// </summary>
			private int _seconds;
			private int _minutes;
			/// <summary>
			/// While set, Inc does nothing; Reset clears it.
			/// </summary>
			private bool _stopped;

			public void Reset()
			{
				_seconds = 0;
				_minutes = 0;
				_stopped = false;
			}

			/// <summary>
			/// For example, at 0:59 the next call gives 1:00.
			/// </summary>
			public void Inc()
			{
				if (_stopped)
					return;

				_seconds++;
				if (_seconds == 60)
				{
					_seconds = 0;
					_minutes++;
				}
			}

			public int Seconds
			{
				get { return _seconds; }
			}

			public int Minutes
			{
				get { return _minutes; }
			}

			public int TotalSeconds
			{
				get { return _minutes * 60 + _seconds; }
			}

			/// <summary>
			/// Time left until toMinutes minutes after the last Reset. For example, toMinutes 2 and
			/// TotalSeconds 75 give s = 45, so min 0, sec 45 and true. At or past the limit, both
			/// outputs are 0 and the result is false.
			/// </summary>
			public bool Remains(int toMinutes, out int sec, out int min)
			{
				int s = toMinutes * 60 - TotalSeconds;
				if (s <= 0)
				{
					sec = min = 0;
					return false;
				}

				min = s / 60;
				sec = s % 60;
				return true;
			}

			/// <summary>
			/// Same check, with the parts joined back into seconds, so totalSeconds is toMinutes*60
			/// - TotalSeconds, or 0 when the limit is reached.
			/// </summary>
			public bool Remains(int toMinutes, out int totalSeconds)
			{
				int min, sec;
				bool ret = Remains(toMinutes, out sec, out min);
				totalSeconds = sec + (min * 60);
				return ret;
			}

			/// <summary>
			/// Stop(false) resumes counting without clearing the elapsed time.
			/// </summary>
			public void Stop(bool stop = true)
			{
				_stopped = stop;
			}

			public bool Stopped
			{
				get { return _stopped; }
			}
		}

		#endregion

		#region Data

		private readonly Icon _whiteIcon = new Icon(SettingsManager.WhiteIconFile);
		private readonly Icon _redIcon = new Icon(SettingsManager.RedIconFile);
		private readonly Icon _yellowIcon = new Icon(SettingsManager.YellowIconFile);
		private readonly Icon _greenIcon = new Icon(SettingsManager.GreenIconFile);

		/// <summary>
		/// The shared settings instance is read on every tick, so changed times apply to the
		/// running period.
		/// </summary>
		private readonly SettingsManager _sm = SettingsManager.Instance;
		private readonly Counter _counter = new Counter();

		private States _state;
		private EIconState _iconState;
		/// <summary>
		/// Counts postpones since the current work period began; TriggerWork sets it back to zero.
		/// </summary>
		private int _postponesCount = 0;

		#endregion

		#region Construction

		public MainForm()
		{
			InitializeComponent();
		}

		#endregion

		/// <summary>
		/// Takes seconds before minutes. The label is AutoSize, so its width already fits the new
		/// text when it is centred within the form's size.
		/// </summary>
		public void SetRemainsBreakTime(int seconds, int minutes)
		{
			// время в инфо-лейбле
			infoLabel.Text = "Перерыв: осталось " + minutes + ":" + (seconds < 10 ? "0" : String.Empty) + seconds;

			// расположение инфо-лейбла
			int w = Size.Width;
			int h = Size.Height;
			int lw = infoLabel.Size.Width;
			int lh = infoLabel.Size.Height;
			int x = w / 2 - lw / 2;
			int y = h / 2 - lh / 2;
			infoLabel.Location = new Point(x, y);
		}

		/// <summary>
		/// Seconds are zero-padded; for example, seconds 7 and minutes 12 give "12:07".
		/// </summary>
		public void SetRemainsWorkTime(int seconds, int minutes)
		{
			trayIcon.Text = "Осталось до перерыва: " + minutes + ":" +
				(seconds < 10 ? "0" : String.Empty) + seconds;
		}

		/// <summary>
		/// A missing or unreadable image leaves the form with no background.
		/// </summary>
		public void LoadBackgroundImage()
		{
			try
			{
				if (!System.IO.File.Exists(SettingsManager.BackgroundImageFile))
				{
					BackgroundImage = null;
					return;
				}

				BackgroundImage = Image.FromFile(SettingsManager.BackgroundImageFile);
			}
			catch
			{
				BackgroundImage = null;
			}

		}

		/// <summary>
		/// Applies changed postpone settings to the current state. A running postpone turns
		/// straight into the break if postponing is now off. On the break screen, the button is
		/// shown or hidden by the same rule TriggerBreak uses.
		/// </summary>
		public void UpdateSettings()
		{
			// остались ли еще доступны отложения, если кнопка отложения уже нарисована
			if (State == States.Postponed)
			{
				if (!_sm.AllowPostpone)
				{
					TriggerBreak(); return;
				}
			}
			else
				if (State == States.Break)
				{
					bool p = _sm.AllowPostpone
						&& (_postponesCount == 0 || !_sm.PostponeOnlyOnce);
					SetPostponeButtonEnabled(p);
				}
		}

		public void RestartTimer()
		{
			TriggerWork(true);
		}

		#region Properties

		/// <summary>
		/// Read and written under a lock on the form, as IconState is.
		/// </summary>
		private States State
		{
			get
			{
				lock (this) { return _state; }
			}
			set
			{
				lock (this) { _state = value; }
			}
		}

		private EIconState IconState
		{
			get
			{
				lock (this) { return _iconState; }
			}
			// Sets the tray icon and the stored state together; RedBlink starts from the red icon.
			set
			{
				lock (this)
				{
					switch (value)
					{
						case EIconState.White: trayIcon.Icon = _whiteIcon; break;
						case EIconState.Green: trayIcon.Icon = _greenIcon; break;
						case EIconState.Yellow: trayIcon.Icon = _yellowIcon; break;
						case EIconState.Red:
						case EIconState.RedBlink:
							trayIcon.Icon = _redIcon; break;
					}
					_iconState = value;
				}
			}
		}

		internal SettingsManager SettingsManager
		{
			get { return _sm; }
		}

		#endregion

		#region Events

		/// <summary>
		/// Passes init true, so no ReadyForm dialog appears at startup.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			LoadBackgroundImage();
			State = States.Work;
			trayIcon.Visible = true;
			TriggerWork(true);
		}

		private void postponeButton_Click(object sender, EventArgs e)
		{
			TriggerPostpone();
		}

		/// <summary>
		/// The blink is handled before the stopped check, so it continues while the counter is
		/// paused.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			// мигание иконки в трее
			if (IconState == EIconState.RedBlink)
				trayIcon.Icon = trayIcon.Icon == _redIcon ? _whiteIcon : _redIcon;

			if (_counter.Stopped)
				return;

			// основной обработчик для тика
			_counter.Inc();
			int leftMin, leftSec;
			switch (State)
			{
				// идет работа
				case States.Work:
					if (!_counter.Remains(_sm.WorkTime, out leftSec, out leftMin))
					{
						TriggerBreak();
						break;
					}

					// отображение инфо-лейблов
					SetRemainsWorkTime(leftSec, leftMin);

					// Example with WorkTime 60: at 57:30 elapsed, leftMin is 2, so the icon turns
					// yellow. At 59:01, leftMin is 0, so the balloon shows once, since the icon is
					// then already Red.
					if (IconState != EIconState.Yellow && leftMin >= RedMinutes && leftMin < YellowMinutes)
						IconState = EIconState.Yellow;
					else
						if (IconState != EIconState.Red && leftMin < RedMinutes)
						{
							trayIcon.ShowBalloonTip(30,
								"Предупреждение",
								"Осталось менее " + RedMinutes + " минут до перерыва",
								ToolTipIcon.Info);

							IconState = EIconState.Red;
						}

					// Brings back green whenever 3 or more minutes remain, for example after
					// WorkTime grows during a period.
					if (leftMin >= YellowMinutes)
						IconState = EIconState.Green;

					break;

				// пользователь нажал кнопку "отложить"
				case States.Postponed:
					// время истекло или отложение запрещено в настройках
					if (!_sm.AllowPostpone
						|| !_counter.Remains(_sm.PostponeTime, out leftSec, out leftMin))
					{
						TriggerBreak();
						break;
					}
					SetRemainsWorkTime(leftSec, leftMin);
					break;

				// идет перерыв
				case States.Break:
					// When BreakTime is reached, TriggerWork blocks in ShowDialog until the
					// ReadyForm closes.
					if (!_counter.Remains(_sm.BreakTime, out leftSec, out leftMin))
					{
						TriggerWork();
						break;
					}
					SetRemainsBreakTime(leftSec, leftMin);
					break;

			} // switch state
		} // timer_Tick

		#endregion

		#region Helpers

		/// <summary>
		/// Visible and Enabled always change together.
		/// </summary>
		private void SetPostponeButtonEnabled(bool value)
		{
			postponeButton.Visible = value;
			postponeButton.Enabled = value;
		}

		/// <summary>
		/// Covers the screen (maximized, activated, TopMost). The postpone button is offered only
		/// if postponing is allowed and either none was used in this period or PostponeOnlyOnce is
		/// off. The label starts at BreakTime:00.
		/// </summary>
		private void TriggerBreak()
		{
			_counter.Stop(true);
			State = States.Break;
			IconState = EIconState.White;
			_counter.Reset();
			SetPostponeButtonEnabled(_sm.AllowPostpone
				&& (_postponesCount == 0 || !_sm.PostponeOnlyOnce));
			WindowState = FormWindowState.Maximized;
			Show();
			Activate();
			TopMost = true;
			SetRemainsBreakTime(0, _sm.BreakTime);
		}

		/// <summary>
		/// The tray menu is detached while the form is hidden and ReadyForm is open, and restored
		/// at the end. The counter stays stopped during the modal wait, so that wait is not
		/// counted.
		/// </summary>
		private void TriggerWork(bool init = false)
		{
			_counter.Stop(true);
			ContextMenuStrip c = trayIcon.ContextMenuStrip;
			trayIcon.ContextMenuStrip = null;

			State = States.Ready;
			TopMost = false;
			WindowState = FormWindowState.Minimized;
			Hide();
			trayIcon.Text = String.Empty;

			if (!init)
			{
				ReadyForm rf = new ReadyForm();
				rf.ShowDialog();
			}

			_counter.Reset();
			SetRemainsWorkTime(0, _sm.WorkTime);
			IconState = EIconState.Green;
			State = States.Work;
			trayIcon.ContextMenuStrip = c;
			// Zeroed here, so each new work period allows a postpone again.
			_postponesCount = 0;
		}

		/// <summary>
		/// The tooltip starts at PostponeTime:00. The count rises, so the next break offers the
		/// button again only if PostponeOnlyOnce is off.
		/// </summary>
		private void TriggerPostpone()
		{
			_counter.Stop(true);
			SetRemainsWorkTime(0, _sm.PostponeTime);
			State = States.Postponed;
			IconState = EIconState.RedBlink;
			_counter.Reset();

			TopMost = false;
			WindowState = FormWindowState.Minimized;
			Hide();
			_postponesCount++;
		}

		#endregion

		#region System Tray Menu

		/// <summary>
		/// Opens a new modeless window on each click.
		/// </summary>
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutForm aboutForm = new AboutForm();
			aboutForm.Show();
		}

		private void takeABreakNowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TriggerBreak();
		}

		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SettingsForm settingsForm = new SettingsForm(this);
			settingsForm.Show();
		}

		#endregion

		/// <summary>
		/// Cancels closing by the user, by Task Manager or for no stated reason; other reasons,
		/// such as Windows shutdown, still close the form.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			switch (e.CloseReason)
			{
				case CloseReason.None:
				case CloseReason.UserClosing:
				case CloseReason.TaskManagerClosing:
					e.Cancel = true;
					break;
			}
		}

	} // class MainForm
} // namespace
