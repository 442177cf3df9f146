/*
 * Computes magnitude spectra from 16-bit samples with an in-place radix-2 FFT, and adds bin
 * picking, a Hamming window and a peak-relative dB scale. The output of doFFT can feed
 * doFFT_Only14 and doFFTdB, and none of the methods keep state between calls.
 */
using System;


namespace watch_player
{
    class FFT
    {
        /// <summary>
        /// nn must be a power of two no larger than dIn.Length. The data array is indexed from 1
        /// with slot 0 unused, as the loops below assume.
        /// </summary>
        public static double[] doFFT(Int16[] dIn, Int32 nn)
        {
            Int32 i, j, n, m, mmax, istep;
            double wtemp, wr, wpr, wpi, wi, theta;
            double tempr, tempi;
            
            double[] data = new double[nn * 2 + 1];

            Int32 isign1 = -1;
            for (i = 0; i < nn; i++)
            {
                data[i * 2 + 0] = 0;
                // Each sample is stored in the real slot of its 1-based pair; the imaginary slots
                // and slot 0 stay 0.
                data[i * 2 + 1] = dIn[i];
            }
            n = nn << 1;
            // Bit-reversal pass: j tracks the bit-reversed index of i, and each pair is swapped
            // once, when j > i.
            j = 1;
            for (i = 1; i < n; i += 2)
            {
                if (j > i)
                {
                    tempr = data[i];
                    data[i] = data[j];
                    data[j] = tempr;
                    tempr = data[i + 1];
                    data[i + 1] = data[j + 1];
                    data[j + 1] = tempr;
                }
                m = n >> 1;
                while (m >= 2 && j > m)
                {
                    j -= m;
                    m >>= 1;
                }
                j += m;
            }
            // Each butterfly pass doubles the span mmax. wpr equals cos(theta) - 1, so the
            // recurrence rotates the twiddle factor w by theta at each step instead of calling Sin
            // and Cos every time.
            mmax = 2;
            while (n > mmax)
            {
                istep = 2 * mmax;
                theta = 2 * Math.PI / (isign1 * mmax);
                wtemp = Math.Sin(0.5 * theta);
                wpr = -2.0 * wtemp * wtemp;
                wpi = Math.Sin(theta);
                wr = 1.0;
                wi = 0.0;
                for (m = 1; m < mmax; m += 2)
                {
                    for (i = m; i < n; i += istep)
                    {
                        j = i + mmax;
                        tempr = wr * data[j + 0] - wi * data[j + 1];
                        tempi = wr * data[j + 1] + wi * data[j + 0];
                        data[j] = data[i] - tempr;
                        data[j + 1] = data[i + 1] - tempi;
                        data[i] = data[i] + tempr;
                        data[i + 1] = data[i + 1] + tempi;
                    }
                    wtemp = wr;
                    wr = wtemp * wpr - wi * wpi + wr;
                    wi = wi * wpr + wtemp * wpi + wi;
                }
                mmax = istep;
            }
            
            // Only the lower half of the bins is returned; magnitudes are read from the 1-based
            // pairs that the transform wrote and scaled down by 100.
            double[] dOut = new double[nn/2];
            for (i = 0; i < nn/2; i++)
            {
                 dOut[i] = Math.Sqrt(data[i * 2 + 1] * data[i * 2 + 1] + data[i * 2 + 2] * data[i * 2 + 2])/100;
            }
            data = null;
            return dOut;
        }

        /// <summary>
        /// Standard Hamming weights with N - 1 in the denominator, so both ends get 0.08. N = 1
        /// divides zero by zero and gives NaN, and dIn needs at least N values.
        /// </summary>
        public double[] hamming(double[] dIn, int N)
        {
            double[] w = new double[N];
            double[] dOut = new double[N];
            for (int k = 0; k < N; k++) w[k] = 0.54 - 0.46 * Math.Cos(2 * Math.PI * k / (N - 1));
            for (int k = 0; k < N; k++) dOut[k] = dIn[k] * w[k];
            w = null;
            return dOut;
        }

        /// <summary>
        /// Takes every second bin from 2 to 28, so the input needs at least 29 values.
        /// </summary>
        public static double[] doFFT_Only14(double[] dOut)
        {
            
            double[] dOut14 = new double[14];
            
            dOut14[0] = dOut[2];
            dOut14[1] = dOut[4];
            dOut14[2] = dOut[6];
            dOut14[3] = dOut[8];
            dOut14[4] = dOut[10];
            dOut14[5] = dOut[12];
            dOut14[6] = dOut[14];
            dOut14[7] = dOut[16];
            dOut14[8] = dOut[18];
            dOut14[9] = dOut[20];
            dOut14[10] = dOut[22];
            dOut14[11] = dOut[24];
            dOut14[12] = dOut[26];
            dOut14[13] = dOut[28];
            return dOut14;
        }
        /// <summary>
        /// Scales each bin against the largest one: the peak maps to 0 and a bin at half the peak
        /// to about 1204. A zero bin gives positive infinity, an all-zero input gives NaN, and an
        /// empty array throws at dOut[0].
        /// </summary>
        public static double[] doFFTdB(double[] dOut)
        {
            double[] dOutdB = new double[dOut.Length];
            double maxx = dOut[0];
            for (int i = 0; i < dOut.Length; i++) if (dOut[i] > maxx) maxx = dOut[i];
            
            for (int i = 0; i < dOut.Length; i++) dOutdB[i] = 200 * (-20 * (Math.Log10(dOut[i] / maxx)));
            return dOutdB;
        }


    }
}
