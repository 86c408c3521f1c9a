// Stand-in for Unity's Application: the system language from the OS culture, level loading at the
// end of the frame, and the folder for saved data.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		internal static string s_loadedLevelName = string.Empty;

		// The first word of the culture's English name, as Unity names the language.
		public static SystemLanguage systemLanguage
		{
			get
			{
				SystemLanguage lang;
				string name = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
				return Enum.TryParse(name, out lang) ? lang : SystemLanguage.Unknown;
			}
		}

		public static string loadedLevelName
		{
			get { return s_loadedLevelName; }
		}

		// Created when asked for, as Unity has it ready.
		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "unity-standin-data")).FullName; }
		}

		public static void LoadLevel(string name)
		{
			EngineHost.s_pendingLevel = name;
		}
	}
}
