/*
 * Writes a tenth of a second of constant stereo frames to a temporary file, points
 * WATCHPLAYER_LINEIN at it, and checks that every frame CaptureSound reads is split into its left
 * and right sample.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using watch_player;
using Xunit;

namespace Tests
{
    // Runs on the winmm stand-in (stubs/bin/libwinmm.so on LD_LIBRARY_PATH, as the README's test
    // command sets it).
    public class CaptureSoundTests
    {
        [Fact]
        public void Line_in_channels_come_back_as_1024_left_and_1024_right_samples()
        {
            string file = Path.GetTempFileName();
            // 44100 / 10 frames of 4 bytes: 4410 frames, 17640 bytes; six reads of 1024 take 6144
            // frames, more than the file holds, so the asserts also cover reading past its end.
            var frames = new byte[44100 / 10 * 4];
            for (int i = 0; i < frames.Length; i += 4)
            {
                BitConverter.GetBytes((short)1234).CopyTo(frames, i);
                BitConverter.GetBytes((short)-4321).CopyTo(frames, i + 2);
            }
            File.WriteAllBytes(file, frames);
            Environment.SetEnvironmentVariable("WATCHPLAYER_LINEIN", file);
            try
            {
                // A device that fails to open leaves Read returning zeros, which the asserts
                // reject.
                var capture = new CaptureSound(new Form());
                capture.Start();
                for (int read = 0; read < 6; read++)
                {
                    short[] left, right;
                    capture.Read(out left, out right);
                    Assert.Equal(Enumerable.Repeat((short)1234, 1024), left);
                    Assert.Equal(Enumerable.Repeat((short)-4321, 1024), right);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("WATCHPLAYER_LINEIN", null);
                File.Delete(file);
            }
        }
    }
}
