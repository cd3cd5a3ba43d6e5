// Stand-in for UnityEngine.Application: this runs as a Linux player, in the language of the
// machine's UI culture.
using System.Globalization;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static int targetFrameRate = 60;

		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
				case "en":
					return SystemLanguage.English;
				case "ja":
					return SystemLanguage.Japanese;
				case "zh":
					return SystemLanguage.ChineseSimplified;
				}
				return SystemLanguage.Unknown;
			}
		}

		public static void Quit()
		{
			// Only sets Host's flag, which Program's input loop checks; Unity's Quit closes the
			// player.
			Host.quitCalled = true;
		}

		public static void RegisterLogCallback(LogCallback handler)
		{
			Host.logCallback = handler;
		}
	}
}
