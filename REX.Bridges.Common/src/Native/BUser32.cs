using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace REX.Bridges.Common.Native
{
    /// <summary>
    /// Pauses and resumes the painting of a control (user32 WM_SETREDRAW). Where user32 is not
    /// there, painting simply goes on.
    /// </summary>
    public static class BUser32
    {
        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr handle, int message, IntPtr wParam, IntPtr lParam);

        public static void BeginUpdate(Control control)
        {
            SetRedraw(control, false);
        }

        public static void EndUpdate(Control control)
        {
            SetRedraw(control, true);
        }

        private static void SetRedraw(Control control, bool redraw)
        {
            try
            {
                SendMessage(control.Handle, WM_SETREDRAW, new IntPtr(redraw ? 1 : 0), IntPtr.Zero);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
