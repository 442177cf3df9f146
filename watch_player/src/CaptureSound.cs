using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace watch_player {
    /// <summary>
    /// Line-in capture through winmm's waveIn: 44100 Hz, 16 bit, stereo, into a few buffers of
    /// 1024 frames that the device fills in turn.
    /// </summary>
    class CaptureSound {
        const int WAVE_MAPPER = -1;
        const int CALLBACK_NULL = 0;
        const int WAVE_FORMAT_PCM = 1;
        const int WHDR_DONE = 1;
        const int SampleRate = 44100;
        //!Кадров (пар левый-правый) в буфере: DFT читает 1024
        const int Frames = 1024;
        const int BufferBytes = Frames * 4;
        const int BufferCount = 4;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct WAVEFORMATEX {
            public short wFormatTag;
            public short nChannels;
            public int nSamplesPerSec;
            public int nAvgBytesPerSec;
            public short nBlockAlign;
            public short wBitsPerSample;
            public short cbSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct WAVEHDR {
            public IntPtr lpData;
            public int dwBufferLength;
            public int dwBytesRecorded;
            public IntPtr dwUser;
            public int dwFlags;
            public int dwLoops;
            public IntPtr lpNext;
            public IntPtr reserved;
        }

        [DllImport("winmm.dll")]
        static extern int waveInOpen(out IntPtr phwi, int uDeviceID, ref WAVEFORMATEX pwfx, IntPtr dwCallback, IntPtr dwInstance, int fdwOpen);
        [DllImport("winmm.dll")]
        static extern int waveInPrepareHeader(IntPtr hwi, IntPtr pwh, int cbwh);
        [DllImport("winmm.dll")]
        static extern int waveInAddBuffer(IntPtr hwi, IntPtr pwh, int cbwh);
        [DllImport("winmm.dll")]
        static extern int waveInStart(IntPtr hwi);

        IntPtr device = IntPtr.Zero;
        //!Заголовки и данные буферов в неуправляемой памяти: устройство пишет в них само
        IntPtr[] headers = new IntPtr[BufferCount];
        int next = 0;
        static readonly int HeaderSize = Marshal.SizeOf(typeof(WAVEHDR));
        static readonly int FlagsOffset = (int)Marshal.OffsetOf(typeof(WAVEHDR), "dwFlags");
        static readonly int RecordedOffset = (int)Marshal.OffsetOf(typeof(WAVEHDR), "dwBytesRecorded");

        /// <summary>
        /// Opens the default input device. It is made on the form's thread before its message
        /// loop runs, so a device that can't be opened is told there, in a message box owned by
        /// the form, as the port is; Read then gives silence.
        /// </summary>
        public CaptureSound(Form form) {
            WAVEFORMATEX format = new WAVEFORMATEX();
            format.wFormatTag = WAVE_FORMAT_PCM;
            format.nChannels = 2;
            format.nSamplesPerSec = SampleRate;
            format.wBitsPerSample = 16;
            format.nBlockAlign = 4;
            format.nAvgBytesPerSec = SampleRate * 4;
            format.cbSize = 0;
            if (waveInOpen(out device, WAVE_MAPPER, ref format, IntPtr.Zero, IntPtr.Zero, CALLBACK_NULL) != 0) {
                device = IntPtr.Zero;
                MessageBox.Show(form, "Не могу открыть линейный вход");
            }
        }

        /// <summary>
        /// Hands the opened device its buffers and starts it.
        /// </summary>
        public void Start() {
            if (device == IntPtr.Zero) return;
            for (int i = 0; i < BufferCount; i++) {
                WAVEHDR header = new WAVEHDR();
                header.lpData = Marshal.AllocHGlobal(BufferBytes);
                header.dwBufferLength = BufferBytes;
                headers[i] = Marshal.AllocHGlobal(HeaderSize);
                Marshal.StructureToPtr(header, headers[i], false);
                waveInPrepareHeader(device, headers[i], HeaderSize);
                waveInAddBuffer(device, headers[i], HeaderSize);
            }
            waveInStart(device);
        }

        /// <summary>
        /// Waits for the next buffer in turn, splits its frames into left and right samples and
        /// gives the buffer back to the device.
        /// </summary>
        public void Read(out short[] left, out short[] right) {
            left = new short[Frames];
            right = new short[Frames];
            if (device == IntPtr.Zero) {
                //Нет устройства: тишина в темпе буферов
                Thread.Sleep(Frames * 1000 / SampleRate);
                return;
            }
            IntPtr header = headers[next];
            while ((Marshal.ReadInt32(header, FlagsOffset) & WHDR_DONE) == 0)
                Thread.Sleep(2);
            int frames = Math.Min(Frames, Marshal.ReadInt32(header, RecordedOffset) / 4);
            short[] data = new short[frames * 2];
            Marshal.Copy(Marshal.ReadIntPtr(header), data, 0, frames * 2);
            for (int i = 0; i < frames; i++) {
                left[i] = data[2 * i];
                right[i] = data[2 * i + 1];
            }
            waveInAddBuffer(device, header, HeaderSize);
            next = (next + 1) % BufferCount;
        }
    }
}
