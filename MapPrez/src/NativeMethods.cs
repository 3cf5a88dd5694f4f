using System;
using System.Runtime.InteropServices;

namespace MapPrez
{
    /// <summary>
    /// Views of LicenseManagment (its ViewMode) that are opened from outside the form.
    /// </summary>
    public class ViewModeState
    {
        /// <summary>
        /// The register view (2): a dropped key file opens it with the file's path in the key file box.
        /// </summary>
        public const int CheckExisting1 = 2;
    }

    /// <summary>
    /// The user32 functions NativeMethods_EnumWindows calls to find PowerPoint's file drop dialog.
    /// </summary>
    public class NativeMethods
    {
        public delegate bool CallBackPtr(int hwnd, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool EnumChildWindows(IntPtr hWndParent, CallBackPtr lpEnumFunc, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr hWnd, string lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, string lpClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
    }
}
