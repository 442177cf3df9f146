using System;
using System.Drawing;
using System.Windows.Forms;

namespace watch_player {
    /// <summary>
    /// Draws the display's frame into the clock window's picture box: 120 columns on the X axis
    /// and 16 rows on the Y axis, a dark dot for every place and a lit dot for every set bit.
    /// </summary>
    class Graph {
        //!Оси: X столбцы 0..120, Y строки 0..16
        CDataX DataX = new CDataX();
        CDataY DataY = new CDataY();
        PictureBox Box;

        Color Background = Color.Black;
        Brush DarkDot = new SolidBrush(Color.FromArgb(40, 40, 40));
        Brush LitDot = new SolidBrush(Color.Red);

        delegate void UpdatePictureBox();

        public void GraphInitFFT(PictureBox box) {
            Box = box;
            DataX.SetSize(box.Width);
            DataX.SetMinMax(0, 120);
            DataX.Grid(120);
            DataY.SetSize(box.Height);
            DataY.SetMinMax(0, 16);
            DataY.Grid(16);
        }

        public void Draw(Graphics g) {
            g.Clear(Background);
            //Тёмная точка на каждом пересечении линий сетки осей
            foreach (CGridLine column in DataX.AutoGridLines)
                foreach (CGridLine row in DataY.AutoGridLines)
                    Dot(g, DarkDot, (int)column.GridLine, (int)row.GridLine);
        }

        public void ClearGraph() {
            using (Graphics g = Graphics.FromImage(Box.Image))
                g.Clear(Background);
        }

        /// <summary>
        /// A lit dot for every set bit: column = index, bit 15 the top row, bit 0 the bottom.
        /// </summary>
        public void FastDraw(int[] vram, Graphics g) {
            for (int column = 0; column < 120; column++)
                for (int bit = 0; bit < 16; bit++)
                    if ((vram[column] >> bit & 1) != 0)
                        Dot(g, LitDot, column, bit);
        }

        public void UpdatePictureBoxThread() {
            if (Box.InvokeRequired) {
                Box.Invoke(new UpdatePictureBox(UpdatePictureBoxThread));
            } else {
                Box.Invalidate();
            }
        }

        //Точка места (column, bit): ячейка между линиями сетки осей, с зазором в 1 пиксел
        void Dot(Graphics g, Brush brush, int column, int bit) {
            int x = DataX.MapToLog(column);
            int y = DataY.MapToLog(bit + 1);
            int w = DataX.MapToLog(column + 1) - x - 1;
            int h = DataY.MapToLog(bit) - y - 1;
            g.FillEllipse(brush, x, y, Math.Max(w, 1), Math.Max(h, 1));
        }
    }
}
