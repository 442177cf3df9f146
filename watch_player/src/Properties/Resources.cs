using System.Drawing;
using System.IO;
using System.Reflection;

namespace watch_player.Properties {
    /// <summary>
    /// The program's pictures, embedded in the exe from the Resources folder.
    /// </summary>
    internal static class Resources {
        static Stream Open(string name) {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
        }

        internal static Bitmap back_clock {
            get { return new Bitmap(Open("back_clock.png")); }
        }

        internal static Icon CLOCK06 {
            get { using (Stream s = Open("CLOCK06.ico")) return new Icon(s); }
        }
    }
}
