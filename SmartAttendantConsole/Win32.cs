using System;
using System.Runtime.InteropServices;

namespace SmartAttendantConsole
{
	/// <summary>
	/// Windows API calls used to set the PC clock to the server time after the login and to bring
	/// the copy of the console that is already running to the front.
	/// </summary>
	public class Win32
	{
		public const int SW_SHOWNORMAL = 1;
		public const int SW_RESTORE = 9;

		/// <summary>
		/// Same layout as the Win32 SYSTEMTIME structure. SetLocalTime ignores DayOfWeek.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct SystemTime
		{
			public ushort Year;
			public ushort Month;
			public ushort DayOfWeek;
			public ushort Day;
			public ushort Hour;
			public ushort Minute;
			public ushort Second;
			public ushort Milliseconds;
		}

		[DllImport("kernel32")]
		public static extern bool SetLocalTime(ref SystemTime lpSystemTime);

		[DllImport("user32")]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		[DllImport("user32")]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
		[DllImport("user32")]
		public static extern bool BringWindowToTop(IntPtr hWnd);
		[DllImport("user32")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
	}
}
