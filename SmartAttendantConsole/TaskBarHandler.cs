/*
 * Asks the Windows shell, through SHAppBarMessage in shell32, which screen edge the taskbar sits
 * on, how thick it is and whether it hides itself. GetTaskBarInfo sends two queries in turn, one
 * for position and one for state, and maps the shell's codes onto this class's enums and an
 * auto-hide flag.
 */
using System;
using System.Runtime.InteropServices;

namespace SmartAttendantConsole
{
	public class TaskBarHandler
	{
		private enum ABMsg : int
		{
			ABM_NEW = 0,
			ABM_REMOVE = 0x00000001,
			ABM_QUERYPOS = 0x00000002,
			ABM_SETPOS = 0x00000003,
			ABM_GETSTATE = 0x00000004,
			ABM_GETTASKBARPOS = 0x00000005,
			ABM_ACTIVATE = 0x00000006,
			ABM_GETAUTOHIDEBAR = 0x00000007,
			ABM_SETAUTOHIDEBAR = 0x00000008,
			ABM_WINDOWPOSCHANGED = 0x00000009,
			ABM_SETSTATE = 0x0000000A,
		}

		public enum ABEdge : int
		{
			ABE_LEFT = 0,
			ABE_TOP = 1,
			ABE_RIGHT = 2,
			ABE_BOTTOM = 3,
		}

		public enum ABState : int
		{
			ABS_MANUAL = 0,
			ABS_AUTOHIDE = 1,
			ABS_ALWAYSONTOP = 2,		
			ABS_AUTOHIDEANDONTOP = 3,
		}

		/// <summary>
		/// The numbering here differs from ABEdge (Bottom is 0 here but 3 there), so convert
		/// between them through the switch, not by casting.
		/// </summary>
		public enum TaskBarEdge : int
		{
			Bottom = 0,
			Top = 1, 
			Left = 2,
			Right = 3
		}

		private struct APPBARDATA
		{
			public int cbSize; 
			public IntPtr hWnd;
			public int uCallbackMessage; 
			public int uEdge; 
			public RECT rc;
			public IntPtr lParam; 
		}
		[StructLayout(LayoutKind.Sequential)]
		private struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[DllImport("SHELL32", CallingConvention = CallingConvention.StdCall)]
		private static extern uint SHAppBarMessage(int dwMessage, ref APPBARDATA pData);

		public void GetTaskBarInfo(out TaskBarEdge taskBarEdge, out int height, out bool autoHide)
		{
			APPBARDATA abd;
			uint state;

			abd = new APPBARDATA();
			abd.cbSize = Marshal.SizeOf(typeof(APPBARDATA));
			// The caller gets these defaults if the shell reports an edge outside the four cases
			// below.
			height = 0;
			taskBarEdge = TaskBarEdge.Bottom;
			autoHide = false;

			// 작업표시줄의 위치에 따라 높이를 얻어온다.
			SHAppBarMessage((int)ABMsg.ABM_GETTASKBARPOS, ref abd);
			// For the bottom and side edges the thickness is the distance between opposite sides
			// of the rectangle (for example, top 1040 and bottom 1080 give 40); for the top edge,
			// rc.bottom alone is used.
			switch (abd.uEdge)
			{
				case (int)ABEdge.ABE_BOTTOM:
				{
					taskBarEdge = TaskBarEdge.Bottom;
					height = abd.rc.bottom - abd.rc.top;
					break;
				}

				case (int)ABEdge.ABE_TOP:
				{
					taskBarEdge = TaskBarEdge.Top;
					height = abd.rc.bottom;
					break;
				}

				case (int)ABEdge.ABE_LEFT:
				{
					taskBarEdge = TaskBarEdge.Left;
					height = abd.rc.right - abd.rc.left;
					break;
				}

				case (int)ABEdge.ABE_RIGHT:
				{
					taskBarEdge = TaskBarEdge.Right;
					height = abd.rc.right - abd.rc.left;
					break;
				}
			}

			// 자동숨김모드 여부를 구한다.
			abd = new APPBARDATA();
			state = SHAppBarMessage((int)ABMsg.ABM_GETSTATE, ref abd);
			// The state is a pair of flags, 1 for auto-hide and 2 for always-on-top, so only 1 and
			// 3 set autoHide.
			switch (state)
			{
				case (int)ABState.ABS_ALWAYSONTOP:
				{
					autoHide = false;
					break;
				}

				case (int)ABState.ABS_AUTOHIDE:
				{
					autoHide = true;
					break;
				}

				case (int)ABState.ABS_AUTOHIDEANDONTOP:
				{
					autoHide = true;
					break;
				}

				case (int)ABState.ABS_MANUAL:
				{
					autoHide = false;
					break;
				}
			}
		}
	}
}
