using System;

namespace watch_player {
    /// <summary>
    /// The clock frame of the display: 120 columns of 16 dots, bit 15 the top row.
    /// </summary>
    static class ClockFunc {
        //!Центр циферблата: середина 120 столбцов и 16 строк
        const double CenterX = 59.5, CenterY = 7.5;
        //!Радиус обода
        const double Rim = 7.5;

        /// <summary>
        /// Writes the whole frame for the current time: the dial's rim and the hour and minute
        /// hands; regimClock 1 adds the second hand, f_pit the twelve hour dots.
        /// </summary>
        public static void Clock_Analog(int[] vram, bool f_pit, int regimClock) {
            DateTime now = DateTime.Now;
            for (int i = 0; i < vram.Length; i++)
                vram[i] = 0;

            //Обод
            for (int a = 0; a < 360; a += 3)
                Dot(vram, a, Rim);
            //Точки-часы
            if (f_pit)
                for (int h = 0; h < 12; h++)
                    Dot(vram, h * 30, Rim - 2);
            //Стрелки: часовая, минутная и в виде 2 секундная
            Hand(vram, (now.Hour % 12 + now.Minute / 60.0) * 30, 3.5);
            Hand(vram, (now.Minute + now.Second / 60.0) * 6, 5.5);
            if (regimClock == 1)
                Hand(vram, now.Second * 6, 6.5);
        }

        //Линия из центра под углом degrees (от 12 часов по часовой стрелке)
        static void Hand(int[] vram, double degrees, double length) {
            for (double r = 0; r <= length; r += 0.5)
                Dot(vram, degrees, r);
        }

        static void Dot(int[] vram, double degrees, double radius) {
            double a = degrees * Math.PI / 180;
            int x = (int)Math.Floor(CenterX + radius * Math.Sin(a) + 0.5);
            int y = (int)Math.Floor(CenterY - radius * Math.Cos(a) + 0.5);
            if (x < 0 || x >= vram.Length || y < 0 || y > 15) return;
            vram[x] |= 1 << (15 - y);
        }
    }
}
