/*
 * Scans the open windows for a PowerPoint dialog (window class "#32770"), then searches that
 * dialog's child windows for one whose text names an ".mpkey" file. When it finds one, it closes
 * the dialog and opens the license form on that file. A single callback serves both levels: an
 * lParam of 0 marks the top-level pass, and a nonzero lParam carries the dialog's handle during
 * the child pass. The delegates are kept in static fields so they stay referenced while native
 * code calls back into them.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace MapPrez
{
    public class NativeMethods_EnumWindows
    {
        private const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// Holds the delegate for the top-level pass; child_callBackPtr holds the one for the
        /// nested child pass.
        /// </summary>
        private static NativeMethods.CallBackPtr callBackPtr;
        private static NativeMethods.CallBackPtr child_callBackPtr;

        public static void DoEnumWindows()
        {

            callBackPtr = new NativeMethods.CallBackPtr(MyEnumWindowsCallBack);
            // The parent handle is 0 and lParam is 0, so the callback runs its top-level branch.
            NativeMethods.EnumChildWindows(new IntPtr(0), callBackPtr, 0);

        }

        private static bool MyEnumWindowsCallBack(int hwnd, int lParam)
        {
            // Each buffer holds 10000 chars, which is the size passed as the maximum, so IndexOf
            // searches the whole buffer, including any unused trailing '\0' characters.
            string lpText = new string('\0', 10000);
            NativeMethods.GetWindowText(new IntPtr(hwnd), lpText, 10000);
            string lpClassName = new string('\0', 10000);
            NativeMethods.GetClassName(new IntPtr(hwnd), lpClassName, 10000);
            if (lParam == 0)
            {
                if (lpText.IndexOf("Microsoft PowerPoint") != -1 && lpClassName.IndexOf("#32770") != -1)
                {
                    // we found a dialog box who's title and class match the string values we're looking for

                    child_callBackPtr = new NativeMethods.CallBackPtr(MyEnumWindowsCallBack);
                    // Passes the dialog handle as lParam, so the child callbacks know which window
                    // to close.
                    NativeMethods.EnumChildWindows(new IntPtr(hwnd), child_callBackPtr, hwnd);

                    // Returning false stops the top-level enumeration after the first matching
                    // dialog.
                    return false;
                }
            }
            else
            {
                // The extension check ignores case; the class name must still contain "MSOUNISTAT"
                // exactly.
                if (lpText.ToLower().IndexOf(".mpkey") != -1 && lpClassName.IndexOf("MSOUNISTAT") != -1) //chek it is Filedrop
                {
                    // PostMessage queues WM_CLOSE to the dialog and returns without waiting for it
                    // to close.
                    NativeMethods.PostMessage(new IntPtr(lParam), WM_CLOSE, 0, 0);
                    //get file name
                    for (int ii = lpText.ToLower().IndexOf(".mpkey"), i = 0; i < ii; i++)
                    {
                        // Tries every start position before the extension and stops at the first
                        // substring that names an existing file. For example, in "Open C:\a.mpkey"
                        // ii is 9, and i = 5 yields Substring(5, 10) = "C:\a.mpkey".
                        string file = lpText.Substring(i, ii - i + 6);
                        if (File.Exists(file))
                        {
                            bool ShowForm = false;
                            // If no form is open, a new one is shown. If the open form has no file
                            // or a different file, it is closed and replaced. If it already shows
                            // this file, nothing happens.
                            if (LicenseManagment.LastOpenedLicenseManagmentForm == null)
                            {
                                ShowForm = true;
                            }
                            else if (string.IsNullOrEmpty(LicenseManagment.LastOpenedLicenseManagmentForm.PreDefinedLicenseKeyFileName) || LicenseManagment.LastOpenedLicenseManagmentForm.PreDefinedLicenseKeyFileName != file)
                            {

                                LicenseManagment.LastOpenedLicenseManagmentForm.Close();
                                LicenseManagment.LastOpenedLicenseManagmentForm = null;
                                ShowForm = true;
                            }

                            if (ShowForm)
                            {

                                // ShowDialog blocks inside the callback until the user closes the
                                // form.
                                new LicenseManagment() { PreDefinedLicenseKeyFileName = file, ViewMode = ViewModeState.CheckExisting1 }.ShowDialog();
                            }
                            break;
                        }
                    }

                    // Returning false ends the child enumeration once a matching child is found,
                    // even if no file exists.
                    return false;
                }
            }
            return true;
        }
    }
}
