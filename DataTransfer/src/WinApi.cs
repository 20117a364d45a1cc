using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DataTransfer
{
    public class WinApi
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct LV_ITEM
        {
            public int mask;
            public int iItem;
            public int iSubItem;
            public int state;
            public int stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public IntPtr lParam;
        }

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref LV_ITEM lParam);

        [DllImport("user32.dll")]
        private static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        /// <summary>
        /// Milliseconds since the system started, wrapping at 2^32 like the Win32 call.
        /// </summary>
        public static uint GetTickCount()
        {
            return (uint)Environment.TickCount;
        }

        /// <summary>
        /// Disables a control at window level without greying it, so that its clicks land on its
        /// parent. Where user32 is missing (Mono), the control hands its clicks and mouse entries
        /// on to its parent instead.
        /// </summary>
        public static void SetControlEnabled(Control c, bool enabled)
        {
            try
            {
                EnableWindow(c.Handle, enabled);
            }
            catch (Exception)
            {
                if (enabled) return;
                MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo onMouseEnter = typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance);
                c.Click += (s, e) => onClick.Invoke(c.Parent, new object[] { e });
                c.MouseEnter += (s, e) => onMouseEnter.Invoke(c.Parent, new object[] { e });
            }
        }
    }
}
