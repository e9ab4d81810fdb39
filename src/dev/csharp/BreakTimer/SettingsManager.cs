/*
 * Holds the work, break and postpone settings, in minutes and flags, in an XML file beside the
 * executable. Save writes them back. One instance is created lazily and reads the file in its
 * constructor; any read or parse failure restores the defaults and shows a message. Static
 * properties build the paths of the settings file, icons, background image and about page from the
 * executable's folder. Setters reject times below one minute, and that exception inside Load also
 * leads to the default fallback.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace BreakTimer
{
	class SettingsManager
	{
		public const string VERSION = "0.0.1 testing";

		#region File const

		private const string cBackgroundImageFile = "wallpaper.jpg";
		private const string cSettingsFile = "settings.xml";
		private const string cAboutPage = "ReadMe.htm";
		private const string cWhiteIconFile = "WhiteIcon.ico";
		private const string cGreenIconFile = "GreenIcon.ico";
		private const string cYellowIconFile = "YellowIcon.ico";
		private const string cRedIconFile = "RedIcon.ico";

		#endregion

		#region XML Node names

		private const string StrRootName = "breaktimer";
		private const string StrWork = "work";
		private const string StrBreak = "break";
		private const string StrPostpone = "postpone";
		private const string StrTime = "time";
		private const string StrAllow = "allow";
		private const string StrOnce = "once";

		#endregion

		public static readonly string ExeFolderPath;
		private static SettingsManager instance;

		#region Field

		private int workTime;
		private int breakTime;
		private bool allowPostpone;
		private bool postponeOnce;
		private int postponeTime;

		#endregion

		static SettingsManager()
		{
			// Keeps everything up to and including the last backslash, so file names can be
			// appended directly; for example, C:\Apps\BreakTimer.exe gives C:\Apps\.
			ExeFolderPath = Application.ExecutablePath;
			ExeFolderPath = ExeFolderPath.Substring(0, ExeFolderPath.LastIndexOf('\\') + 1);
		}

		#region File names

		public static string BackgroundImageFile
		{
			get { return ExeFolderPath + cBackgroundImageFile; }
		}

		public static string SettingsFile
		{
			get { return ExeFolderPath + cSettingsFile; }
		}

		public static string AboutPageFile
		{
			get { return ExeFolderPath + cAboutPage; }
		}

		public static string WhiteIconFile
		{
			get { return ExeFolderPath + cWhiteIconFile; }
		}

		public static string GreenIconFile
		{
			get { return ExeFolderPath + cGreenIconFile; }
		}

		public static string YellowIconFile
		{
			get { return ExeFolderPath + cYellowIconFile; }
		}

		public static string RedIconFile
		{
			get { return ExeFolderPath + cRedIconFile; }
		}

		#endregion

		/// <summary>
		/// Created on first access without locking; its constructor loads the settings file.
		/// </summary>
		public static SettingsManager Instance
		{
			get
			{
				if (instance == null)
					instance = new SettingsManager();
				return instance;
			}
		}

		private SettingsManager()
		{
			Load();
		}

		/// <summary>
		/// 60 minutes of work, a 5-minute break, one postpone of 2 minutes.
		/// </summary>
		public void SetDefaultValues()
		{
			workTime = 60;
			breakTime = 5;
			allowPostpone = true;
			postponeOnce = true;
			postponeTime = 2;
		}

		#region Properties

		/// <summary>
		/// In minutes; Counter.Remains multiplies by 60.
		/// </summary>
		public int WorkTime
		{
			get { return workTime; }
			set { if (value < 1) throw new ArgumentException(); workTime = value; }
		}

		public int BreakTime
		{
			get { return breakTime; }
			set { if (value < 1) throw new ArgumentException(); breakTime = value; }
		}

		public bool AllowPostpone
		{ 
			get { return allowPostpone; }
			set { allowPostpone = value; }
		}

		public bool PostponeOnlyOnce
		{
			get { return postponeOnce; }
			set { postponeOnce = value; }
		}

		public int PostponeTime
		{
			get { return postponeTime; }
			set { if (value < 1) throw new ArgumentException(); postponeTime = value; }
		}

		#endregion

		#region Load/Save

		public void Load()
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// External resources such as DTDs are not fetched while the file is parsed.
				doc.XmlResolver = null;
				doc.Load(SettingsFile);

				XmlNode root = doc.DocumentElement;
				// Unknown element names are skipped, and absent elements leave their field
				// unchanged. A missing attribute on a known element makes the Value access throw,
				// which falls into the catch.
				foreach (XmlNode node in root.ChildNodes)
				{
					switch (node.Name)
					{
						case StrWork:
							WorkTime = Convert.ToInt32(node.Attributes[StrTime].Value);
							break;

						case StrBreak:
							BreakTime = Convert.ToInt32(node.Attributes[StrTime].Value);
							break;

						case StrPostpone:
							// Convert.ToBoolean accepts "True" and "False" in any case, matching
							// what Save writes with bool.ToString().
							AllowPostpone = Convert.ToBoolean(node.Attributes[StrAllow].Value);
							PostponeOnlyOnce = Convert.ToBoolean(node.Attributes[StrOnce].Value);
							PostponeTime = Convert.ToInt32(node.Attributes[StrTime].Value);
							break;
					}
				}
			} // try
			catch
			{
				// если проблемы с чтением файла, то
				// восстанавливаем настройки по умолчанию
				SetDefaultValues();
				MessageBox.Show("Ошибка чтения файла настроек. Восстановлены" +
					" настройки по умолчанию");
			}
		} // Load()

		/// <summary>
		/// Rebuilds the whole file from the current fields in the layout Load reads. Errors from
		/// doc.Save are not caught here and reach the caller.
		/// </summary>
		public void Save()
		{
			XmlDocument doc = new XmlDocument();

			// основной корневой элемент
			XmlNode main = doc.CreateElement(StrRootName);
			doc.AppendChild(main);

			// элемент "work"
			XmlElement elem = doc.CreateElement(StrWork);
			elem.SetAttribute(StrTime, workTime.ToString());
			main.AppendChild(elem);

			// элемент "break"
			elem = doc.CreateElement(StrBreak);
			elem.SetAttribute(StrTime, breakTime.ToString());
			main.AppendChild(elem);

			// элемент "postpone"
			elem = doc.CreateElement(StrPostpone);
			elem.SetAttribute(StrAllow, allowPostpone.ToString());
			elem.SetAttribute(StrOnce, postponeOnce.ToString());
			elem.SetAttribute(StrTime, postponeTime.ToString());
			main.AppendChild(elem);

			doc.Save(SettingsFile);
		} // Save()

		#endregion

	} // class SettingsManager
} // namespace
