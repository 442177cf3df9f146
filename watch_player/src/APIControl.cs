using System;
using System.Runtime.InteropServices;
using System.Text;

namespace watch_player {
    /// <summary>
    /// The user32 calls of Form1 and FormsThread: finding the player's window, reading its title,
    /// and dragging the borderless settings window.
    /// </summary>
    static class APIControl {
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        public static extern int GetWindowText(IntPtr hwnd, StringBuilder text, int max);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hwnd, int msg, int wParam, int lParam);
    }
}
