/*
 * Drives the real MainForm through its tray menu, buttons and tick handler to check the work,
 * warning, break and postpone cycle and the settings and about dialogs. Each test builds a fresh
 * form with Program.CreateMainForm and disables its timer. After that, time moves only when Tick
 * calls the private timer_Tick through reflection. All tests share the SettingsManager singleton
 * and its file, so parallel runs are off and Dispose writes back the file text captured at
 * construction.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BreakTimer.Tests
{
	// MainForm, как его собирает Program; таймер стоит, тики идут из теста
	public class MainFormTests : IDisposable
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Shared singleton that tests change freely; the constructor reloads it from the restored
		/// file so no values leak between tests.
		/// </summary>
		private readonly SettingsManager _sm = SettingsManager.Instance;
		private readonly string _savedSettings = File.ReadAllText(SettingsManager.SettingsFile);
		private readonly MainForm _form;

		public MainFormTests()
		{
			_sm.Load();
			_form = Program.CreateMainForm();
			// Disabled before Show so wall-clock time never moves the countdowns; 60:00 turning
			// into 59:59 after one Tick shows one call equals one second.
			Field<Timer>("timer").Enabled = false;
			// Show raises Shown, whose handler from CreateMainForm hides the form again, so every
			// test starts in the tray.
			_form.Show();
		}

		public void Dispose()
		{
			// ToList copies first, since disposing a form removes it from OpenForms while it is
			// being walked.
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != _form).ToList())
				f.Dispose();
			Tray.Visible = false;
			_form.Dispose();
			File.WriteAllText(SettingsManager.SettingsFile, _savedSettings);
		}

		#region Helpers

		private T Field<T>(string name)
		{
			return (T)typeof(MainForm).GetField(name, Private).GetValue(_form);
		}

		private void Tick(int times = 1)
		{
			for (int i = 0; i < times; i++)
				typeof(MainForm).GetMethod("timer_Tick", Private).Invoke(_form, new object[] { null, EventArgs.Empty });
		}

		private NotifyIcon Tray { get { return Field<NotifyIcon>("trayIcon"); } }
		private string InfoText { get { return Field<Label>("infoLabel").Text; } }
		private Button PostponeButton { get { return Field<Button>("postponeButton"); } }
		private Icon TrayIcon(string colour) { return Field<Icon>("_" + colour + "Icon"); }
		/// <summary>
		/// Index 0 starts a break now, 1 opens settings and 2 opens about, as the tests below use
		/// them.
		/// </summary>
		private void ClickMenu(int item) { Tray.ContextMenuStrip.Items[item].PerformClick(); }
		private static T OpenForm<T>() where T : Form { return Application.OpenForms.OfType<T>().Single(); }

		// форма спрятана, иконка зеленая, отсчет работы идет с начала
		private void AssertWorkCountsFromStart()
		{
			Assert.False(_form.Visible);
			Assert.Same(TrayIcon("green"), Tray.Icon);
			Assert.Equal("Осталось до перерыва: 60:00", Tray.Text);
			Tick();
			Assert.Equal("Осталось до перерыва: 59:59", Tray.Text);
		}

		// модальное окно ждет пользователя: отвечаем ему из его же цикла сообщений
		private static void WhenOpens(string formType, Action<Form> answer)
		{
			// A modal dialog blocks the call that opens it, so this must be armed before that
			// call. The WinForms timer keeps ticking inside the dialog's message loop and polls
			// every 50 ms for a visible form with that type name.
			Timer t = new Timer { Interval = 50 };
			t.Tick += delegate
			{
				Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == formType && x.Visible);
				if (f == null)
					return;
				t.Dispose();
				answer(f);
			};
			t.Start();
		}

		#endregion

		#region Scenarios

		[Fact]
		public void StartsHiddenInTrayCountingWorkTimeOfSettingsFile()
		{
			Assert.True(Tray.Visible);
			AssertWorkCountsFromStart();
		}

		[Fact]
		public void WarnsYellowThenRedWithBalloonThenStartsBreak()
		{
			bool balloon = false;
			Tray.BalloonTipShown += delegate { balloon = true; };
			// 4 minutes is 240 ticks: green after 60, yellow from tick 61, red with the balloon by
			// tick 181 leaving 0:59, and the break starts on tick 240 at 5:00.
			_sm.WorkTime = 4;
			Tick(60);
			Assert.Same(TrayIcon("green"), Tray.Icon);
			Tick();
			Assert.Same(TrayIcon("yellow"), Tray.Icon);
			Tick(120);
			Assert.Same(TrayIcon("red"), Tray.Icon);
			Assert.True(balloon);
			Assert.Equal("Осталось до перерыва: 0:59", Tray.Text);
			Tick(58);
			Assert.False(_form.Visible);
			Tick();
			Assert.True(_form.Visible);
			Assert.Equal("Перерыв: осталось 5:00", InfoText);
		}

		[Fact]
		public void BreakNowFromMenuCoversScreenWithWallpaperAndCountsDown()
		{
			// A 4x4 JPEG is enough for LoadBackgroundImage; the file is deleted in finally so the
			// later reload and other tests find none.
			using (Bitmap b = new Bitmap(4, 4))
				b.Save(SettingsManager.BackgroundImageFile, System.Drawing.Imaging.ImageFormat.Jpeg);
			try
			{
				_form.LoadBackgroundImage();
			}
			finally
			{
				File.Delete(SettingsManager.BackgroundImageFile);
			}
			ClickMenu(0);

			Assert.True(_form.Visible);
			Assert.NotNull(_form.BackgroundImage);
			Assert.True(PostponeButton.Visible);
			Assert.Same(TrayIcon("white"), Tray.Icon);
			Assert.Equal("Перерыв: осталось 5:00", InfoText);
			Tick();
			Assert.Equal("Перерыв: осталось 4:59", InfoText);

			_form.LoadBackgroundImage();
			Assert.Null(_form.BackgroundImage);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void PostponeBlinksRedThenBreakComesBackOfferingPostponeUnlessOnce(bool once)
		{
			// One tick leaves 1:59, so the postpone lasts 120 ticks while the tray alternates red
			// and white; 1+1+117 ticks keep the form hidden and tick 120 brings the break back.
			_sm.PostponeOnlyOnce = once;
			ClickMenu(0);
			PostponeButton.PerformClick();

			Assert.False(_form.Visible);
			Assert.Same(TrayIcon("red"), Tray.Icon);
			Tick();
			Assert.Same(TrayIcon("white"), Tray.Icon);
			Assert.Equal("Осталось до перерыва: 1:59", Tray.Text);
			Tick();
			Assert.Same(TrayIcon("red"), Tray.Icon);
			Tick(117);
			Assert.False(_form.Visible);
			Tick();
			Assert.True(_form.Visible);
			Assert.Equal(!once, PostponeButton.Visible);
		}

		[Fact]
		public void EndOfBreakAsksReadyThenWorkCountsFromStart()
		{
			bool asked = false;
			ClickMenu(0);
			Tick(299);
			Assert.True(_form.Visible);

			// Armed before the last of the 300 break ticks, since that tick opens ReadyForm
			// modally and returns only once it is answered.
			WhenOpens("ReadyForm", f => { asked = true; f.AcceptButton.PerformClick(); });
			Tick();

			Assert.True(asked);
			AssertWorkCountsFromStart();
		}

		[Fact]
		public void SettingsFromMenuAreSavedAndApplied()
		{
			ClickMenu(0);
			// Settings open without blocking, so the form can be fetched right after the click;
			// the break started first shows the postpone button, so its hiding proves the new
			// values were applied.
			ClickMenu(1);
			SettingsForm settings = OpenForm<SettingsForm>();
			Assert.Equal("60", settings.Controls["workTimeTextBox"].Text);
			Assert.True(((CheckBox)settings.Controls["allowPostponeCheckBox"]).Checked);

			settings.Controls["workTimeTextBox"].Text = "7";
			((CheckBox)settings.Controls["allowPostponeCheckBox"]).Checked = false;
			settings.AcceptButton.PerformClick();

			Assert.True(settings.IsDisposed);
			Assert.False(PostponeButton.Visible);
			// Resetting to defaults before Load proves the values come from the saved file, not
			// from memory.
			_sm.SetDefaultValues();
			_sm.Load();
			Assert.Equal(7, _sm.WorkTime);
			Assert.False(_sm.AllowPostpone);

			ClickMenu(1);
			((Button)OpenForm<SettingsForm>().Controls["restartButton"]).PerformClick();
			Assert.False(_form.Visible);
			Assert.Equal("Осталось до перерыва: 7:00", Tray.Text);
		}

		[Theory]
		[InlineData("0")]
		[InlineData("")]
		public void SettingsRefuseValueWithMessageAndKeepFormOpen(string postponeTime)
		{
			bool told = false;
			ClickMenu(1);
			SettingsForm settings = OpenForm<SettingsForm>();
			settings.Controls["workTimeTextBox"].Text = "7";
			settings.Controls["breakTimeTextBox"].Text = "9";
			// Work and break are assigned before postpone fails, so the checks for 60 and 5 show
			// the reload undid them; an empty box fails to parse, and 0 parses but is still
			// refused.
			settings.Controls["postponeTimeTextBox"].Text = postponeTime;

			WhenOpens("MessageBoxForm", f => { told = true; f.Close(); });
			settings.AcceptButton.PerformClick();

			Assert.True(told);
			Assert.True(settings.Visible);
			Assert.Equal(60, _sm.WorkTime);
			Assert.Equal(5, _sm.BreakTime);
			Assert.Equal(_savedSettings, File.ReadAllText(SettingsManager.SettingsFile));
		}

		[Fact]
		public void AboutFromMenuShowsVersionAndPageThenCloses()
		{
			ClickMenu(2);
			AboutForm about = OpenForm<AboutForm>();

			Assert.Equal("BreakTimer, версия 0.0.1 testing", about.Controls["versionLabel"].Text);
			((Button)about.Controls["closeButton"]).PerformClick();
			Assert.True(about.IsDisposed);
			Assert.True(Tray.Visible);
		}

		#endregion

		#region Rules

		[Fact]
		public void TurningPostponeOffDuringPostponeStartsBreak()
		{
			ClickMenu(0);
			PostponeButton.PerformClick();
			_sm.AllowPostpone = false;
			// Postponing, then disallowing postpone and applying the settings, must start the
			// break at once without the postpone button.
			_form.UpdateSettings();

			Assert.True(_form.Visible);
			Assert.False(PostponeButton.Visible);
		}

		[Theory]
		[InlineData(null)]
		[InlineData("<breaktimer><work time=\"x\" /></breaktimer>")]
		[InlineData("<breaktimer><work")]
		public void LoadFallsBackToDefaultsWithMessage(string content)
		{
			// Covers a missing file, a bad attribute value and truncated XML; non-default values
			// are set first so that the check for defaults means something.
			bool told = false;
			if (content == null)
				File.Delete(SettingsManager.SettingsFile);
			else
				File.WriteAllText(SettingsManager.SettingsFile, content);
			_sm.WorkTime = 9;
			_sm.AllowPostpone = false;

			WhenOpens("MessageBoxForm", f => { told = true; f.Close(); });
			_sm.Load();

			Assert.True(told);
			Assert.Equal(60, _sm.WorkTime);
			Assert.True(_sm.AllowPostpone);
		}

		#endregion
	}
}
