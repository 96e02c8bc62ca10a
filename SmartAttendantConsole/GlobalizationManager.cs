using System;
using System.Globalization;
using System.Threading;

namespace SmartAttendantConsole
{
	/// <summary>
	/// Holds the culture every text of the console is read with. InitInstance goes back to the
	/// culture the program started with, and SetCultureInfo applies the language chosen in the
	/// settings. The thread's UI culture follows, so the forms' own resources use the same language.
	/// </summary>
	public class GlobalizationManager
	{
		// Static initializers run on the first use, at the start of Main, so this is the
		// culture of the system before any language was chosen.
		private static CultureInfo m_oDefaultCultureInfo = Thread.CurrentThread.CurrentUICulture;
		private static CultureInfo m_oCultureInfo = m_oDefaultCultureInfo;

		public static void InitInstance()
		{
			m_oCultureInfo = m_oDefaultCultureInfo;
			Thread.CurrentThread.CurrentUICulture = m_oCultureInfo;
		}

		/// <summary>
		/// sCultureName is a culture name such as "en-US" or "ko-KR".
		/// </summary>
		public static void SetCultureInfo(string sCultureName)
		{
			m_oCultureInfo = new CultureInfo(sCultureName);
			Thread.CurrentThread.CurrentUICulture = m_oCultureInfo;
		}

		public static CultureInfo GetCultureInfo()
		{
			return m_oCultureInfo;
		}
	}
}
