using System;
using System.Windows.Forms;

namespace watch_player {
    /// <summary>
    /// The icon in the notification area: the clock window's menu on a right click, the settings
    /// window on a double click. It shows the clock window.
    /// </summary>
    class TrayIcon {
        public NotifyIcon trayIcon;
        Form1 form;

        public TrayIcon(Form1 form, Clock_watch clock) {
            this.form = form;
            trayIcon = new NotifyIcon();
            trayIcon.Icon = watch_player.Properties.Resources.CLOCK06;
            trayIcon.Text = "watch_player";
            trayIcon.ContextMenuStrip = clock.contextMenuStrip1;
            trayIcon.DoubleClick += new EventHandler(trayIcon_DoubleClick);
            trayIcon.Visible = true;
            clock.Show();
        }

        private void trayIcon_DoubleClick(object sender, EventArgs e) {
            form.Show();
            form.Activate();
        }
    }
}
