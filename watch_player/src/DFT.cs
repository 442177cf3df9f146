/*
 * Turns a block of 16-bit samples into band levels by correlating it with single-period sines and
 * cosines, and adds a dB-like rescale, a Hamming-style window and two separate three-frame moving
 * averages. doDFT runs doOneDFT once per band. The lf and rf averages keep per-band history in
 * fields, so Middle_init must run first with a count no smaller than any array later passed in,
 * and calling it again clears that history.
 */
using System;

namespace watch_player {
    class DFT {
        public DFT() {
            for (int i = 0; i < 14; i++) middle[i] = new double[Middle_SZ];
            for (int i = 0; i < 14; i++) middleAll[i] = 1500;
        }
        private double[][] Middle_lf;
        private short[] Middle_lf_count;
        private double[] Middle_lf_tek;

        private double[][] Middle_rf;
        private short[] Middle_rf_count;
        private double[] Middle_rf_tek;

        private int Middle_SZ = 10;
        private double[][] middle = new double[14][];
        private double[] middleAll = new double[14];

        private int countMiddle = 0;
        private int COUNT_Middle = 3;

        /// <summary>
        /// dIn needs at least 1024 samples. Integer divisions round down: for example, band 6 uses
        /// 1024/16 = 64 samples and a period of 1024/46 = 22. Only slots 0 to 12 are written, so
        /// dOut[13] stays 0. In most bands N divided by the divisor is 12.8 (1024/80, 64/5), which
        /// scales shorter sums up to the level of the longest one.
        /// </summary>
        public double[] doDFT(Int16[] dIn, double mnojj) {
            double[] dOut = new double[14];

            dOut[0] = doOneDFT(dIn, 1024 / 1, 1024 / 1) * 1 * mnojj / 80 / 16;
            dOut[1] = doOneDFT(dIn, 1024 / 1, 1024 / 2) * 1 * mnojj / 80 / 16;
            dOut[2] = doOneDFT(dIn, 1024 / 1, 1024 / 4) * 1 * mnojj / 80 / 16;
            dOut[3] = doOneDFT(dIn, 1024 / 2, 1024 / 8) * 1 * mnojj / 40 / 16;
            dOut[4] = doOneDFT(dIn, 1024 / 4, 1024 / 16) * 1 * mnojj / 20 / 16;
            dOut[5] = doOneDFT(dIn, 1024 / 8, 1024 / 32) * 1 * mnojj / 10 / 16;
            dOut[6] = doOneDFT(dIn, 1024 / 16, 1024 / 46) * 1 * mnojj / 5 / 16;
            dOut[7] = doOneDFT(dIn, 1024 / 16, 1024 / 64) * 1 * mnojj / 5 / 16;
            dOut[8] = doOneDFT(dIn, 1024 / 21, 1024 / 85) * 1 * mnojj / 5 / 16;
            dOut[9] = doOneDFT(dIn, 1024 / 32, 1024 / 128) * 1 * mnojj / 2.5 / 16;
            dOut[10] = doOneDFT(dIn, 1024 / 42, 1024 / 170) * 1 * mnojj / 2.5 / 16;
            dOut[11] = doOneDFT(dIn, 1024 / 64, 1024 / 256) * 1 * mnojj / 1.25 / 16;
            dOut[12] = doOneDFT(dIn, 1024 / 128, 1024 / 341) * 1 * mnojj / 0.625 / 16;

            return dOut;
        }
        /// <summary>
        /// The outer loop runs once, so the result is the magnitude of a single correlation over
        /// dIn[0..N-1], and a sine with a period of n samples gives a large sum.
        /// </summary>
        private static double doOneDFT(Int16[] dIn, double N, double n) {
            double tmp, sum_re, sum_im;
            double abs = 0; double avg = 0;
            Int32 Nsht = 0;
            
            for (int i = 0; i < 1; i++) {
                sum_re = sum_im = 0;
                for (int k = 0; k < N; k++) {
                    tmp = dIn[k + Nsht];
                    sum_re = sum_re + tmp * Math.Cos(2 * Math.PI * k / (n)); // Сумма произведений сигнала на рамку эл.корзины
                    sum_im = sum_im + tmp * Math.Sin(2 * Math.PI * k / (n));
                }
                Nsht += 128;
                abs = Math.Sqrt(sum_re * sum_re + sum_im * sum_im); // находим амплитуду гармоники
                if (abs > avg) avg = abs;
            }
            return avg;
        }
        /// <summary>
        /// Above 200 the result is 500*(40 + 20*log10(x/20000)). So 2000 gives 10000, 20000 gives
        /// 20000, and values just above 200 give nearly 0, which means the cut to 0 at 200 has no
        /// jump.
        /// </summary>
        public double[] doDFTdB(double[] dOut) {
            double[] dOutGr = new double[dOut.Length];
            int i;
            for (i = 0; i < dOut.Length; i++) {
                if (dOut[i] > 200) dOutGr[i] = 500 * (40 - 20 * (Math.Log10(20000 / dOut[i])));
                else dOutGr[i] = 0;
            }
            return dOutGr;
        }
        /// <summary>
        /// Weights run from 0.07672 at i = 0 up to 1 near the middle, so the product never exceeds
        /// the sample and the cast to Int16 only truncates the fraction.
        /// </summary>
        public Int16[] Hemming_window(Int16[] dOut) {
            Int16[] dOutGr = new Int16[dOut.Length];
            double x1;
            Int16 x;

            for (int i = 0; i < dOut.Length; i++) {
                x = dOut[i];
                x1 = x * (0.53836 - 0.46164 * Math.Cos(2 * Math.PI * i / dOut.Length));
                dOutGr[i] = (Int16)x1;
            }
            return dOutGr;
        }
        /// <summary>
        /// Allocates three history rows per side, plus fresh zeroed counters and outputs of length
        /// count.
        /// </summary>
        public void Middle_init(int count) {
            Middle_lf = new double[COUNT_Middle][];
            Middle_rf = new double[COUNT_Middle][];
            for (int i = 0; i < COUNT_Middle; i++) {
                Middle_lf[i] = new double[count];
                Middle_lf_count = new Int16[count];
                Middle_lf_tek = new double[count];
                Middle_rf[i] = new double[count];
                Middle_rf_tek = new double[count];
                Middle_rf_count = new Int16[count];
            }
        }
        /// <summary>
        /// For each band, the first three calls only store values and return the output unchanged;
        /// later calls shift out the oldest value and write the mean of the last three. For
        /// example, inputs 3, 6, 9, 12 return 0, 0, 0, then 9. The returned array is the shared
        /// field itself, so later calls overwrite it.
        /// </summary>
        public double[] Middle_window_lf(double[] dOut) {
            int index = 0;
            double sum;
            for (int i = 0; i < dOut.Length; i++) {
                if (Middle_lf_count[i] < COUNT_Middle) {
                    index = Middle_lf_count[i];
                    Middle_lf[index][i] = dOut[i];
                    Middle_lf_count[i]++;
                } else {
                    for (int j = 0; j < COUNT_Middle - 1; j++)
                        Middle_lf[j][i] = Middle_lf[j + 1][i];
                    Middle_lf[COUNT_Middle - 1][i] = dOut[i];
                    sum = 0;
                    for (int j = 0; j < COUNT_Middle; j++)
                        sum += Middle_lf[j][i];
                    Middle_lf_tek[i] = sum / COUNT_Middle;
                }
            }
            return Middle_lf_tek;
        }
        /// <summary>
        /// Same as Middle_window_lf, but with its own history and output.
        /// </summary>
        public double[] Middle_window_rf(double[] dOut) {
            int index = 0;
            double sum;
            for (int i = 0; i < dOut.Length; i++) {
                if (Middle_rf_count[i] < COUNT_Middle) {
                    index = Middle_rf_count[i];
                    Middle_rf[index][i] = dOut[i];
                    Middle_rf_count[i]++;
                } else {
                    for (int j = 0; j < COUNT_Middle - 1; j++)
                        Middle_rf[j][i] = Middle_rf[j + 1][i];
                    Middle_rf[COUNT_Middle - 1][i] = dOut[i];
                    sum = 0;
                    for (int j = 0; j < COUNT_Middle; j++)
                        sum += Middle_rf[j][i];
                    Middle_rf_tek[i] = sum / COUNT_Middle;
                }
            }
            return Middle_rf_tek;
        }
    }
}
