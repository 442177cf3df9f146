using System;
using System.Windows.Forms;

namespace watch_player {
    static class Program {
        [STAThread]
        static void Main() {
            Form1 form = new Form1();
            // Set before the handle exists: Mono recreates the window when OnLoad sets it, and the
            // first window stays mapped.
            form.ShowInTaskbar = false;
            // Form1's OnLoad hides it, but Mono shows the main form after OnLoad: hide it once the
            // message loop runs (where OnLoad has hidden it already, this changes nothing).
            EventHandler hide = null;
            hide = delegate { Application.Idle -= hide; form.Hide(); };
            Application.Idle += hide;
            Application.Run(form);
        }
    }
}
