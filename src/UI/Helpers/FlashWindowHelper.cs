using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Helpers
{
    static class FlashWindowHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        //Stop flashing. The system restores the window to its original state. 
        public const uint FLASHW_STOP = 0;

        //Flash the window caption. 
        public const uint FLASHW_CAPTION = 1;

        //Flash the taskbar button. 
        public const uint FLASHW_TRAY = 2;

        //Flash both the window caption and taskbar button.
        //This is equivalent to setting the FLASHW_CAPTION | FLASHW_TRAY flags. 
        public const uint FLASHW_ALL = 3;

        //Flash continuously, until the FLASHW_STOP flag is set. 
        public const uint FLASHW_TIMER = 4;

        //Flash continuously until the window comes to the foreground. 
        public const uint FLASHW_TIMERNOFG = 12;


        //Flash the spacified Window (Form) until it recieves focus. 
        [DllImport("user32.dll")]
        static extern int FlashWindowEx(ref FLASHWINFO pwfi);
        /// <summary>
        /// Flashes the caption and the taskbar button until the form comes to the foreground.
        /// </summary>
        public static bool FlashWindowEx(Form frm)
        {
            // Reading Handle creates the window handle if it does not exist yet.
            IntPtr hWnd = frm.Handle;
            FLASHWINFO fInfo = new FLASHWINFO();

            // The API expects cbSize to equal the struct size, so it is taken from the marshalled
            // layout.
            fInfo.cbSize = Convert.ToUInt32(Marshal.SizeOf(fInfo));
            fInfo.hwnd = hWnd;
            // 3 | 12 = 15: caption and tray together, flashing until the window comes to the
            // foreground.
            fInfo.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
            fInfo.uCount = uint.MaxValue;
            // A zero timeout uses the system's default cursor blink rate.
            fInfo.dwTimeout = 0;

            // FlashWindowEx returns the window's state before the call. This method returns true
            // when that value was zero.
            return (FlashWindowEx(ref fInfo) == 0);
        }


        //Various "flash window" flags. 
        public enum flashWindowFlags
        {
            //Stop flashing.The system restores the window to its original state. 
            FLASHW_STOP = 0,
            //Flash the window caption. 
            FLASHW_CAPTION = 1,
            //Flash the taskbar button. 
            FLASHW_TRAY = 2,
            //Flash both the window caption and taskbar button.
            //This is equivalent to setting the FLASHW_CAPTION | FLASHW_TRAY flags. 
            FLASHW_ALL = 3,
            //Flash continuously, until the FLASHW_STOP flag is set. 
            FLASHW_TIMER = 4,
            //Flash continuously until the window comes to the foreground. 
            FLASHW_TIMERNOFG = 12
        }
    }
}
