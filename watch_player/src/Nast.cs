/*
 * Saves and loads the Nastroiki settings as XML in WatchNastr.xml, a path relative to the working
 * directory. ReadNastr falls back to fixed defaults (Regim 2, COM1, mnojj 1) when the file is
 * missing or cannot be deserialized, and writes those defaults back so the next read finds a valid
 * file.
 */
using System.IO;
using System.Xml.Serialization;


namespace watch_player {
    public class Nast {

        public void WriteNastr(Nastroiki data) {
            // FileMode.Create replaces any existing file.
            using (Stream s = new FileStream("WatchNastr.xml", FileMode.Create)) {
                XmlSerializer serializer = new XmlSerializer(typeof(Nastroiki));
                serializer.Serialize(s, data);
            }
        }
        public Nastroiki ReadNastr() {
            Nastroiki data;
            data = default(Nastroiki);
            if (File.Exists("WatchNastr.xml")) {
                // Only deserialization is guarded; an error opening the file itself goes up to the
                // caller.
                using (Stream s = new FileStream("WatchNastr.xml", FileMode.Open)) {
                    XmlSerializer serializer = new XmlSerializer(typeof(Nastroiki));
                    try {
                        data = (Nastroiki)serializer.Deserialize(s);
                    } catch {
                        data.Regim = 2;
                        data.RegimAnaliz = 0;
                        data.RegimClock = 0;
                        data.f_pit = false;
                        data.COM_port = "COM1";
                        data.mnojj = 1;
                        // The read stream is closed first, or WriteNastr cannot recreate the file.
                        s.Dispose();
                        WriteNastr(data);
                    }
                }
            } else {
                data.Regim = 2;
                data.RegimAnaliz = 0;
                data.RegimClock = 0;
                data.f_pit = false;
                data.COM_port = "COM1";
                data.mnojj = 1;
                WriteNastr(data);
            }
            return data;
        }
    }  

        
        
}
