using System;
using System.Runtime.InteropServices;

namespace SmartAttendantConsole
{
    /// <summary>
    /// SystemMenuHandler Class, all methodes are Public static
    /// for enableing/disableing and changing of the
    /// Windowstyle-menu (public SystemMenu: rightclick in Topleftcorner)
    /// </summary>
    public class SystemMenuHandler
    {

        #region  Var, Constd, DLL Import, and Construct

        // DLL Imports these methodes are User32 for
        // communication with windows-osystem
        [DllImport("user32.Dll")]
        public static extern IntPtr RemoveMenu(int hMenu, int nPosition, int wFlags);
        [DllImport("User32.Dll")]
        public static extern IntPtr GetSystemMenu(int hWnd, bool bRevert);
        [DllImport("User32.Dll")]
        public static extern IntPtr GetMenuItemCount(int hMenu);
        [DllImport("User32.Dll")]
        public static extern IntPtr DrawMenuBar(int hwnd);

        // Var, Constants etc. for Win32-messagesystem (communication with Windows)
        public const int WM_SYSCOMMAND = 0x112;
        public const int MF_SEPARATOR = 0x800;
        public const int MF_STRING = 0x0;
        public const int IDM_ABOUT = 1000;
        public const int BYPOSITION = 0x400;

        /// <summary>
        /// Makes nPosition a zero-based index, not a command ID.
        /// </summary>
        const int MF_BYPOSITION = 0x400;
        const int MF_REMOVE = 0x1000;
        const int MF_DISABLED = 0x2;


         /// <summary>
         /// SystemMenuHandler: Construct a new WindowsSystemMenuMaker
         /// </summary>
        public SystemMenuHandler()
        {
        }

        #endregion

        #region Static methods for diabling/enabeling of SystemMenu

         /// <summary>
         /// SystemMenuHandler: Disable the Close button (in the TopRight Corner)
         /// of the indicated Window and in the Windows SystemMenu (rightclick on toplocorner)
         /// </summary>
         /// <param name="hWnd"></param>
        public static void DisableCloseButton(int hWnd)
        {

            // Passing false returns the window's own copy of the menu, so removals stay on this
            // window until the menu is reverted.
            IntPtr hMenu = GetSystemMenu(hWnd, false);
            // Entries are addressed from the end. With 7 entries, close is at 6 and its separator
            // at 5.
            IntPtr nr = GetMenuItemCount(hMenu.ToInt32());

            // delete the close button 
            RemoveMenu(hMenu.ToInt32(), nr.ToInt32() - 1, MF_BYPOSITION | MF_DISABLED);
            // delete the separator
            RemoveMenu(hMenu.ToInt32(), nr.ToInt32() - 2, MF_BYPOSITION | MF_DISABLED);
            DrawMenuBar(hWnd);
        }


         /// <summary>
         /// SystemMenuHandler: Disable the Maximize button (in the Window border)
         /// </summary>
         /// <param name="hWnd"></param>
        public static void DisableMaximizeButton(int hWnd)
        {

            IntPtr hMenu = GetSystemMenu(hWnd, false);
            IntPtr nr = GetMenuItemCount(hMenu.ToInt32());

            // delete the Maximize button 
            RemoveMenu(hMenu.ToInt32(), nr.ToInt32() - 3, MF_BYPOSITION | MF_DISABLED);
            DrawMenuBar(hWnd);
        }


         /// <summary>
         /// SystemMenuHandler: Disable the Maximize, Restore and Move entries of the SystemMenu
         /// </summary>
         /// <param name="hWnd"></param>
        public static void DisableMaximizeAndMoveButton(int hWnd)
        {

            IntPtr hMenu = GetSystemMenu(hWnd, false);
            IntPtr nr = GetMenuItemCount(hMenu.ToInt32());

            // delete the Maximize button 
            RemoveMenu(hMenu.ToInt32(), 1, MF_BYPOSITION | MF_DISABLED);
            // delete the restore button 
            RemoveMenu(hMenu.ToInt32(), 1, MF_BYPOSITION | MF_DISABLED);
            // delete the separator button 
            RemoveMenu(hMenu.ToInt32(), 2, MF_BYPOSITION | MF_DISABLED);
            DrawMenuBar(hWnd);
        }




        #endregion

    }
}
