/*
 * Lets worker threads update WinForms labels and progress bars. When a method is called off the
 * control's UI thread, it wraps itself in a delegate and re-enters through Control.Invoke, which
 * waits until the UI thread has run it. UpdateText relies on a label registered earlier with
 * AddLabel1.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace watch_player {
    class FormsThread {
        ProgressBar ProgressBar1Thread;
        delegate void progressBarThread(ProgressBar ProgressBarTek, int pos);

        Label Label1Thread;
        delegate void UpdateTextThread(IntPtr hwnd);
        delegate void UpdateTextFFTThread(Label label, string txt);

        delegate void UpdateLabelThread(Label label, string txt);

        public void AddProgressBar1(ProgressBar ProgressBar1) {
            ProgressBar1Thread = ProgressBar1;
        }
        public void AddLabel1(Label Label1) {
            Label1Thread = Label1;
        }
        /// <summary>
        /// Passes hwnd and a StringBuilder of capacity 255 to APIControl.GetWindowText, then shows
        /// whatever the builder holds on the registered label.
        /// </summary>
        public void UpdateText(IntPtr hwnd) {
            if (Label1Thread.InvokeRequired) {
                UpdateTextThread d = new UpdateTextThread(UpdateText);
                Label1Thread.Invoke(d, new object[] { hwnd });
            } else {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(255);
                APIControl.GetWindowText(hwnd, sb, 255);
                Label1Thread.Text = sb.ToString();
            }
        }
        public void UpdateTextFFT(Label label, string txt) {
            if (label.InvokeRequired) {
                UpdateTextFFTThread d = new UpdateTextFFTThread(UpdateTextFFT);
                label.Invoke(d, new object[] { label, txt });
            } else {
                label.Text = txt;
            }
        }
        public void UpdateLabel(Label label, string txt) {
            if (label.InvokeRequired) {
                UpdateLabelThread d = new UpdateLabelThread(UpdateLabel);
                label.Invoke(d, new object[] { label, txt });
            } else {
                label.Text = txt;
            }
        }
        /// <summary>
        /// Only positions strictly between 0 and Maximum are applied; for example, with Maximum
        /// 100, a pos of 0 or 100 leaves the bar as it was.
        /// </summary>
        public void progressBarUpdate(ProgressBar ProgressBarTek, int pos) {
            if (ProgressBarTek.InvokeRequired) {
                progressBarThread d = new progressBarThread(progressBarUpdate);
                ProgressBarTek.Invoke(d, new object[] { ProgressBarTek, pos });
            } else {
                if (pos > 0 & pos < ProgressBarTek.Maximum) ProgressBarTek.Value = Math.Abs(pos);
            }
        }
    }
}
