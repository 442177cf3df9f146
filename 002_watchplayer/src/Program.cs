using System;
using System.Windows.Forms;

namespace watch_player {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new Form1());
        }
    }
}
