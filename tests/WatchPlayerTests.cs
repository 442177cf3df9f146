/*
 * Tests the settings file, the display frames, the spectrum code and the graph axes. Settings
 * tests each run in a fresh temporary directory made current, where the settings file is read and
 * written. Frame tests count or compare the dots of 120 columns of 16 bits; spectrum tests feed
 * sines of known period.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using watch_player;
using Xunit;

// Settings live in the current directory, which the settings tests change.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class SettingsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string before = Directory.GetCurrentDirectory();

        public SettingsTests()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
        }

        public void Dispose()
        {
            // The old directory is made current again before the temporary one is deleted, so the
            // directory being deleted is not the current one.
            Directory.SetCurrentDirectory(before);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Missing_file_gives_defaults_written_and_a_round_trip_keeps_them()
        {
            // No WatchNastr.xml exists in the fresh directory, so ReadNastr must fall back to
            // defaults, Regim 2 and port COM1, and write them to the file.
            var nast = new Nast();
            var data = nast.ReadNastr();
            Assert.Equal(2, data.Regim);
            Assert.Equal("COM1", data.COM_port);
            Assert.True(File.Exists("WatchNastr.xml"));

            data.Regim = 4; data.RegimAnaliz = 1; data.RegimClock = 1; data.f_pit = true; data.COM_port = "/dev/pts/7"; data.mnojj = 2.5;
            nast.WriteNastr(data);
            Assert.Equal(data, nast.ReadNastr());
        }

        [Fact]
        public void Corrupt_file_is_replaced_by_defaults()
        {
            // Truncated XML: reading must not fail but give defaults and rewrite the file with
            // them.
            File.WriteAllText("WatchNastr.xml", "<Nastroiki><Regim>x");
            var data = new Nast().ReadNastr();
            Assert.Equal(2, data.Regim);
            Assert.Equal(1.0, data.mnojj);
            Assert.Contains("<COM_port>COM1</COM_port>", File.ReadAllText("WatchNastr.xml"));
        }
    }

    public class FrameTests
    {
        static int Lit(int[] vram) => vram.Sum(c => Convert.ToString(c, 2).Count(b => b == '1'));

        static int[] Clock(bool dots, int style)
        {
            // Filled with every dot set, so any column Clock_Analog leaves alone would show up as
            // lit.
            var vram = Enumerable.Repeat(0xFFFF, 120).ToArray();
            ClockFunc.Clock_Analog(vram, dots, style);
            return vram;
        }

        [Fact]
        public void Clock_draws_a_dial_in_the_middle_and_its_options_add_dots()
        {
            var plain = Clock(false, 0);
            // The dial is centred at column 59.5 with radius 7.5, so its dots land in columns 52
            // to 67; the other 104 columns must be dark, and the 16 dial columns OR-ed together
            // must light all 16 rows.
            Assert.All(plain.Take(52).Concat(plain.Skip(68)), c => Assert.Equal(0, c));
            Assert.Equal(0xFFFF, plain.Skip(52).Take(16).Aggregate(0, (a, c) => a | c));
            Assert.True(Lit(Clock(true, 0)) > Lit(plain));

            // The second hand can lie on the minute hand for a moment: try again a second later.
            var seconds = Clock(false, 1);
            if (seconds.SequenceEqual(Clock(false, 0)))
            {
                Thread.Sleep(1100);
                seconds = Clock(false, 1);
                plain = Clock(false, 0);
            }
            Assert.NotEqual(plain, seconds);
        }

        [Fact]
        public void Text_has_the_command_bytes_and_scrolls_in_after_60_blank_columns()
        {
            var font = new Font_watch();
            var cmd = new byte[4];
            // StrToByte writes one byte per character, the ASCII codes of V, R, A and M.
            font.StrToByte("VRAM", cmd);
            Assert.Equal(new byte[] { 0x56, 0x52, 0x41, 0x4D }, cmd);

            var columns = Enumerable.Repeat((byte)0xFF, 400).ToArray();
            font.GetTextToVRAM("ЖI", ref columns);
            Assert.All(columns.Take(60), c => Assert.Equal(0, c));
            Assert.All(columns.Skip(60).Take(5), c => Assert.NotEqual(0, c));
            Assert.Equal(0, columns[65]);
            Assert.NotEqual(0, columns[68]);
            Assert.All(columns.Skip(72).Take(2 * 6 + 180 - 72), c => Assert.Equal(0, c));
        }

        [Fact]
        public void Graph_lights_the_dot_of_a_set_bit_where_the_axes_place_it()
        {
            var box = new PictureBox { Size = new Size(480, 64) };
            var image = new Bitmap(480, 64);
            box.Image = image;
            var graph = new Graph();
            graph.GraphInitFFT(box);
            var vram = new int[120];
            // Bit 15 of column 5 is the top dot of the sixth column; column 6 and the rest stay
            // dark.
            vram[5] = 1 << 15;
            using (var g = Graphics.FromImage(image))
            {
                graph.Draw(g);
                graph.FastDraw(vram, g);
            }
            // Axes matching the box and display, to find the pixels of column 5 and the top row;
            // the +1 moves one pixel into the cell.
            var x = new CDataX(); x.SetSize(480); x.SetMinMax(0, 120);
            var y = new CDataY(); y.SetSize(64); y.SetMinMax(0, 16);
            // The middle of the cell of column 5, top row, and of column 6, top row.
            Color lit = image.GetPixel(x.MapToLog(5) + 1, y.MapToLog(16) + 1);
            Color dark = image.GetPixel(x.MapToLog(6) + 1, y.MapToLog(16) + 1);
            Assert.True(lit.R > 200, lit.ToString());
            Assert.True(dark.R < 100, dark.ToString());
        }
    }

    public class SpectrumTests
    {
        static short[] Sine(double period, double amplitude, int n) =>
            Enumerable.Range(0, n).Select(i => (short)(amplitude * Math.Sin(2 * Math.PI * i / period))).ToArray();

        [Fact]
        public void DFT_band_of_the_tone_is_the_largest()
        {
            // Band 7 correlates 64 samples at period 16.
            var bands = new DFT().doDFT(Sine(16, 8000, 1024), 1);
            Assert.Equal(7, Array.IndexOf(bands, bands.Max()));
        }

        [Fact]
        public void DFT_dB_floor_is_200_and_smoothing_averages_the_last_3_frames()
        {
            var dft = new DFT();
            // The results fit 10000·log10(v/200) floored at 0: 2000 gives 10000, 20000 gives
            // 20000, and 0 or 200 give 0.
            Assert.Equal(new double[] { 0, 0, 20000, 10000 }, dft.doDFTdB(new[] { 0, 200, 20000, 2000.0 }));

            dft.Middle_init(1);
            // The first three frames come back as 0; then (2+3+4)/3 = 3 and (3+4+5)/3 = 4.
            foreach (var v in new[] { 1.0, 2, 3 })
                Assert.Equal(0, dft.Middle_window_lf(new[] { v })[0]);
            Assert.Equal(3, dft.Middle_window_lf(new[] { 4.0 })[0]);
            Assert.Equal(4, dft.Middle_window_lf(new[] { 5.0 })[0]);
        }

        [Fact]
        public void FFT_sine_at_bin_8_of_64_peaks_at_bin_8()
        {
            // A period of 64 / 8 = 8 samples puts 8 whole cycles in the 64 samples, so bin 8 holds
            // the peak.
            var bins = FFT.doFFT(Sine(64 / 8.0, 10000, 64), 64);
            Assert.Equal(8, Array.IndexOf(bins, bins.Max()));
        }
    }

    public class AxisTests
    {
        [Fact]
        public void Zones_scale_the_length_and_MapToLog_places_values_by_it()
        {
            var x = new CDataX();
            x.SetSize(300);
            x.SetMinMax(0, 100);
            x.AddZone(50, 2);
            // AddZone(50, 2) records 75 as the zone's y; on this 300-pixel axis 50 lands at pixel
            // 100 and 75 at 200.
            Assert.Equal(75, x.Zones[0].y);
            Assert.Equal(200, x.MapToLog(75));
            Assert.Equal(100, x.MapToLog(50));

            var y = new CDataY();
            y.SetSize(64);
            y.SetMinMax(0, 16);
            // The y axis is flipped: 0 maps to the bottom pixel 64 and 16 to the top pixel 0.
            Assert.Equal(64, y.MapToLog(0));
            Assert.Equal(0, y.MapToLog(16));
        }

        [Fact]
        public void Grid_step_snaps_to_1_2_2_5_or_5_of_the_decade()
        {
            var x = new CDataX();
            double step;
            // 37.5 snaps to 5 and 0.12 to 0.02; the second compare allows rounding at 10 places.
            x.gScale(37.5, out step); Assert.Equal(5, step);
            x.gScale(0.12, out step); Assert.Equal(0.02, step, 10);
            x.SetSize(600);
            x.SetMinMax(0, 100);
            x.AutoGrid();
            Assert.Equal(Enumerable.Range(0, 10).Select(i => i * 10.0), x.AutoGridLines.Select(l => l.GridLine));

            // A lower end between two steps: the first line is the next step inside the axis.
            x.SetMinMax(7.5, 100);
            x.AutoGrid();
            Assert.Equal(10, x.AutoGridLines[0].GridLine);
        }

        [Fact]
        public void Mask_takes_single_values_and_ranges_in_either_order()
        {
            var x = new CDataX { MaskRang = "5,30--20,-7" };
            // "30--20" covers 20 to 30 written high end first, as 25 in and 31 and 6 out show;
            // "-7" is a single negative value.
            Assert.True(x.IsMask(5));
            Assert.True(x.IsMask(25));
            Assert.True(x.IsMask(-7));
            Assert.False(x.IsMask(31));
            Assert.False(x.IsMask(6));

            // An empty last entry matches nothing.
            x.MaskRang = "5,";
            Assert.True(x.IsMask(5));
            Assert.False(x.IsMask(0));
            x.MaskRang = "20--";
            Assert.True(x.IsMask(20));
            Assert.False(x.IsMask(25));
        }

        [Fact]
        public void Label_keeps_the_digits_after_the_comma_and_drops_trailing_zeros()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // ru-RU writes the comma as decimal separator; finally restores the thread's culture
            // for later tests.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            try
            {
                var x = new CDataX();
                Assert.Equal("1,05", x.MakeLabel(1.05));
                Assert.Equal("0,05", x.MakeLabel(0.05));
                Assert.Equal("20", x.MakeLabel(20));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
