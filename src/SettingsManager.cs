using System;
using System.IO;
using System.Xml.Serialization;

namespace OrbitGraph
{
	/// <summary>
	/// The sizes and the drawing colour kept from one run to the next. The start values are those
	/// that the panes' init sets.
	/// </summary>
	public class Settings
	{
		public int r1 = 50;
		public int r2 = 40;
		public int p = 45;
		public int drawColorH = 0;
		public int drawColorS = 100;
		public int drawColorB = 50;
	}

	/// <summary>
	/// Reads the settings when the program starts and writes them when it closes, as XML in the
	/// program's folder under the user's application data, beside the picks.
	/// </summary>
	public class SettingsManager
	{
		public static Settings settings = new Settings();

		public static string dataPath(string fileName)
		{
			return Path.Combine(Path.Combine(Environment.GetFolderPath(
				Environment.SpecialFolder.ApplicationData), "OrbitGraph"), fileName);
		}

		/// <summary>
		/// A missing or unreadable file gives the start values.
		/// </summary>
		public static void load()
		{
			try
			{
				using (FileStream fs = new FileStream(dataPath("settings.xml"), FileMode.Open, FileAccess.Read))
				{
					settings = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(fs);
				}
			}
			catch (Exception)
			{
				settings = new Settings();
			}
		}

		public static void save()
		{
			write(dataPath("settings.xml"), typeof(Settings), settings);
		}

		internal static void write(string path, Type type, object data)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				new XmlSerializer(type).Serialize(fs, data);
			}
		}
	}
}
