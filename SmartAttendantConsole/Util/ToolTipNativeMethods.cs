using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SmartAttendantConsole.Util
{
	/// <summary>
	/// The main form can be top-most, so its tooltips are raised to top-most as well; otherwise
	/// they would open behind it.
	/// </summary>
	public class ToolTipNativeMethods
	{
		private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
		private const uint SWP_NOSIZE = 0x0001;
		private const uint SWP_NOMOVE = 0x0002;
		private const uint SWP_NOACTIVATE = 0x0010;

		[DllImport("user32")]
		private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		public static void SetTopMost(ToolTip oToolTip)
		{
			// ToolTip keeps its window handle in a non-public property, which creates the window
			// when it is read. Mono's ToolTip has no such property: its tip window is created
			// top-most already, so there is nothing to change there.
			PropertyInfo oHandleProperty = typeof(ToolTip).GetProperty("Handle", BindingFlags.Instance | BindingFlags.NonPublic);
			if (oHandleProperty == null)
				return;

			IntPtr hWnd = (IntPtr)oHandleProperty.GetValue(oToolTip, null);
			SetWindowPos(hWnd, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);
		}
	}
}
