/*
 * Describes one chart axis: a value range split into zones that can be compressed by a factor, the
 * pixel length and margins it maps onto, and lists of grid lines, markers and notches. SetMinMax
 * starts the zone list, AddZone splits it and keeps the total scaled length in the first zone's y,
 * and MapToLog in CDataX or CDataY turns a value into a pixel from that total and m_size. AutoGrid
 * or Grid fill AutoGridLines with steps that widen inside compressed zones, flag each line through
 * the MaskRang text, and set m_Power, the decimal exponent MakeLabel divides labels by. MapToLog
 * and AutoGrid read m_size, so SetSize and SetIndent should come first.
 */
using System;
using System.Text;
using System.Drawing;

namespace watch_player
{ /// <summary> 
  /// Data отвечает за оси
  /// </summary>
    public class CGraphData
    {
        /// <summary>
        /// Element 0 holds the start value in x and the summed scaled length of all intervals in y.
        /// Every later element holds a boundary value in x and, in y, the divisor for the interval
        /// that ends at that boundary.
        /// </summary>
        public CDPoint[] Zones = new CDPoint[0];  // границы интервалов
        public double Axis;
        public double[] Markers = new double[0]; // масштабные метки
        public double[] GridLines = new double[0]; // координаты линий сетки
        public CGridLine[] AutoGridLines = new CGridLine[0]; // координаты линий сетки
        public double[] Notches = new double[0]; // координаты рисок
        /// <summary>
        /// The drawable length: the size passed to SetSize minus both indents.
        /// </summary>
        public int m_size; // размер оси в точках
        /// <summary>
        /// X is the left indent and Y the right one; the Point is used only as a pair of ints.
        /// </summary>
        public Point m_Indent;
        /// <summary>
        /// Decimal exponent that labels are divided by, set by AutoGrid and Grid.
        /// </summary>
        public double m_Power;
        /// <summary>
        /// Comma-separated single values or "a--b" ranges whose grid lines get the mask flag; see
        /// IsMask.
        /// </summary>
        public string MaskRang;
        public bool m_Align;
        public CGraphData()
        {
            m_Indent = new Point(0, 0);
            Axis = 0;
            MaskRang = "";
            m_Power = 0;
            m_Align = false;
        }
        /// <summary>
        /// The arrays are new, so later resizing of one object's arrays does not change the
        /// other's.
        /// </summary>
        public CGraphData(CGraphData gd)
        {
            this.Zones = new CDPoint[gd.Zones.Length];
            gd.Zones.CopyTo(this.Zones, 0);
            this.Axis = gd.Axis;
            this.Markers = new double[gd.Markers.Length];
            gd.Markers.CopyTo(this.Markers, 0);
            this.GridLines = new double[gd.GridLines.Length];
            gd.GridLines.CopyTo(this.GridLines, 0);
            this.AutoGridLines = new CGridLine[gd.AutoGridLines.Length];
            gd.AutoGridLines.CopyTo(this.AutoGridLines, 0);
            this.Notches = new double[gd.Notches.Length];
            gd.Notches.CopyTo(this.Notches, 0);
            this.m_size = gd.m_size;
            this.m_Indent = gd.m_Indent;
            this.m_Power = gd.m_Power;
            this.MaskRang = gd.MaskRang;
            this.m_Align = gd.m_Align;
        }
        ~CGraphData() { }
        /// <summary>
        /// Leaves two points: (Min, Max - Min), whose y is the total length with no compression,
        /// and (Max, 1), the end of one interval with divisor 1.
        /// </summary>
        public void SetMinMax(double Min, double Max)
        {
            Array.Clear(Zones, 0, Zones.Length);
            Array.Resize(ref Zones, 0);
            Array.Resize(ref Zones, Zones.Length + 1);
            Zones[Zones.Length - 1] = new CDPoint(Min, Max - Min);
            Array.Resize(ref Zones, Zones.Length + 1);
            Zones[Zones.Length - 1] = new CDPoint(Max, 1);
        }
        /// <summary>
        /// Needs the two points from SetMinMax, because Zones[1] is read. The factor becomes the
        /// divisor of the interval that ends at the new boundary; the interval after it keeps its
        /// old divisor. Example: after SetMinMax(0, 100), AddZone(50, 2) gives (0, 75), (50, 2),
        /// (100, 1), since 50/2 + 50/1 = 75, so 0..50 takes half its share of pixels.
        /// </summary>
        public void AddZone(double zone, double factor)
        {
            if (Zones.Length == 0) return;
            short i;
            // Boundaries may run downward; this branch mirrors the upward one below with the
            // comparisons reversed.
            if (Zones[0].x > Zones[1].x)
            {
                if (zone > Zones[0].x)
                {
                    // The value lies beyond the start, so the old first point becomes an interval
                    // end with this factor and the new point becomes the start; its y is replaced
                    // by the total below.
                    Zones[0].y = factor;
                    InsertAt(ref Zones, new CDPoint(zone, 0), 0);
                }
                else
                {
                    i = 1;
                    for (; i < Zones.Length; i++)
                        if (zone > Zones[i].x)
                            break;
                    // The index is the first boundary the value does not reach; if it passes every
                    // boundary, i equals the length and the point is appended.
                    InsertAt(ref Zones, new CDPoint(zone, factor), i);
                }
            }
            else
            {
                if (zone < Zones[0].x)
                {
                    Zones[0].y = factor;
                    InsertAt(ref Zones, new CDPoint(zone, 0), 0);
                }
                else
                {
                    i = 1;
                    for (; i < Zones.Length; i++)
                        if (zone < Zones[i].x)
                            break;
                    InsertAt(ref Zones, new CDPoint(zone, factor), i);
                }
            }
            // The total is summed again from scratch, so it stays equal to the sum of length /
            // divisor over all intervals.
            Zones[0].y = 0;
            i = 1;
            for (; i < Zones.Length; i++)
            {
                Zones[0].y += (Zones[i].x - Zones[i - 1].x) / Zones[i].y;
            }
        }
        public void AddAutoGridLine(double line, bool mask)
        {
            Array.Resize(ref AutoGridLines, AutoGridLines.Length + 1);
            AutoGridLines[AutoGridLines.Length - 1] = new CGridLine(line, mask);
        }
        public void AddGridLine(double line)
        {
            Array.Resize(ref GridLines, GridLines.Length + 1);
            GridLines[GridLines.Length - 1] = line;
        }
        public void AddNotch(double notch)
        {
            Array.Resize(ref Notches, Notches.Length + 1);
            Notches[Notches.Length - 1] = notch;
        }
        public void AddMarker(double marker)
        {
            Array.Resize(ref Markers, Markers.Length + 1);
            Markers[Markers.Length - 1] = marker;
        }
        public void SetAxisPlace(double AxisPlace)
        {
            Axis = AxisPlace;
        }
        public double GetAxisPlace()
        {
            return Axis;
        }
        /// <summary>
        /// Lines start at the first multiple of the step at or past the lower end and stop before
        /// the upper end; the loop uses Math.Min and Math.Max because GetMin and GetMax return the
        /// first and last boundary, which are reversed when boundaries run downward.
        /// </summary>
        public void AutoGrid()
        {
            Array.Clear(AutoGridLines, 0, AutoGridLines.Length);
            Array.Resize(ref AutoGridLines, 0);
            if (Zones.Length < 2) return;
            double z = Math.Max(Math.Abs(GetMin()), Math.Abs(GetMax()));
            // m_Power stays 0 unless zz / 7 floors to a nonzero value, that is when the largest
            // magnitude is at least 10^4 or below 10^-3. Then it becomes floor(log10 z). Example:
            // z = 25000 gives zz = 7.40, so m_Power = 4 and MakeLabel shows 2.5.
            double zz = (z > 0) ? (Math.Log10(z) + 3) : 0;
            m_Power = (int)Math.Floor((zz) / 7.0);
            if (m_Power != 0)
                m_Power = (int)Math.Floor(zz) - 3;
            // Scaled length that 300 pixels cover; gScale turns it into a round step.
            double max_asis_step = Math.Abs(300 * Zones[0].y / this.m_size); // Целочисленный ограничитель по размеру
            if (max_asis_step == 0)
                max_asis_step = 0.5;
            double gscale_step;
            this.gScale(max_asis_step, out gscale_step);
            // Rounding up puts the first line on a multiple of the step at or just past the lower
            // end.
            double start_grid = Math.Ceiling(Math.Min(GetMin(), GetMax()) / gscale_step) * gscale_step;
            // Each step is multiplied by the divisor of the zone containing the step's midpoint,
            // so a zone compressed by 2 gets lines twice as far apart in value and about as far
            // apart in pixels.
            for (double i = start_grid; i < Math.Max(GetMin(), GetMax()); i +=
                gscale_step * Zones[GetInterval(i + (gscale_step / 2))].y)
                AddAutoGridLine(i, IsMask(i));
        }
        /// <summary>
        /// Splits the scaled length into number equal steps from the lower end without rounding.
        /// Example: range 0..100, number 4 gives lines at 0, 25, 50 and 75, with 100 left out by
        /// the strict comparison. A number of 0 leaves the list empty.
        /// </summary>
        public void Grid(int number)
        {
            Array.Clear(AutoGridLines, 0, AutoGridLines.Length);
            Array.Resize(ref AutoGridLines, 0);
            if (number == 0) return;
            if (Zones.Length < 2) return;
            double z = Math.Max(Math.Abs(GetMin()), Math.Abs(GetMax()));
            double zz = (z > 0) ? (Math.Log10(z) + 3) : 0;
            m_Power = (int)Math.Floor((zz) / 7.0);
            if (m_Power != 0)
                m_Power = (int)Math.Floor(zz) - 3;
            double max_asis_step = Math.Abs(Zones[0].y / number);
            double start_grid = Math.Min(GetMin(), GetMax());
            for (double i = start_grid; i < Math.Max(GetMin(), GetMax()); i +=
                max_asis_step * Zones[GetInterval(i + (max_asis_step / 2))].y)
                AddAutoGridLine(i, IsMask(i));
        }
        /// <summary>
        /// This parses digits with '.' only, independent of culture. Parsing stops at the first
        /// other character. An empty string gives NaN, which matches no mask value or range.
        /// </summary>
        public double StrParsetoDouble(string str)
        {
            if (str.Length == 0) return double.NaN;
            double x = 0.0;
            // z is the sign, first_sym skips a leading minus, and gpoint is the index of the
            // decimal point, or of the first non-digit when there is none.
            int z = 1; int first_sym = 0;
            bool valid = true; bool findpoint = false;
            int gpoint = 0; int last_digit = str.Length;
            if (str[0] == '-')
            {
                z = -1;
                first_sym = 1;
            }
            for (int i = first_sym; i < str.Length; i++)
            {
                if (str[i] == '.')
                {
                    gpoint = i;
                    findpoint = true;
                }
                if (last_digit == str.Length &&
                    str[i] != '.' && (str[i] < '0' || str[i] > '9'))
                    last_digit = i;
            }
            if (!findpoint)
                gpoint = last_digit;
            // Digits before gpoint get powers counting down to 10^0; digits after it start at
            // 10^-1. Example: "-12.5" gives gpm = 1, so 1*10 + 2*1 + 5*0.1 = 12.5, negated.
            int gpm = gpoint - 1 - first_sym;
            for (int i = first_sym; i < str.Length && valid; i++)
            {
                if (str[i] != '.' && (str[i] < '0' || str[i] > '9'))
                    valid = false;
                else
                {
                    if (i < gpoint)
                        x += (str[i] - '0') * Math.Pow(10.0, (gpm - i + first_sym));
                    else if (i > gpoint)
                        x += (str[i] - '0') * Math.Pow(10.0, (gpm - i + 1 + first_sym));
                }
            }
            return x * z;
        }
        /// <summary>
        /// Items are split by commas. An item with "--" is an inclusive range in either order; any
        /// other item matches when within 1e-11 of the number. Example: with "5,10--20", 5 and 15
        /// match and 7 does not. An empty mask matches nothing.
        /// </summary>
        public bool IsMask(double number)
        {
            if (MaskRang.Length == 0)
                return false;
            StringBuilder str_val = new StringBuilder("");
            char[] two_syms = { ' ', ' ' };
            char[] two_minuses = { '-', '-' };
            bool two_vals = false;
            double min_val = 0.0;
            double max_val = 0.0;
            for (int i = 0; i != MaskRang.Length; i++)
            {
                // two_syms keeps the last two characters so that a "--" pair can be found.
                two_syms[0] = two_syms[1];
                two_syms[1] = MaskRang[i];
                if (MaskRang[i] == ',')
                {
                    if (two_vals)
                    {
                        max_val = StrParsetoDouble(str_val.ToString());
                        if (min_val <= number && number <= max_val)
                            return true;
                        else if (max_val <= number && number <= min_val)
                            return true;
                    }
                    else
                    {
                        min_val = StrParsetoDouble(str_val.ToString());
                        if (Math.Abs(min_val - number) < 1.0e-11)
                            return true;
                    }
                    str_val = new StringBuilder("");
                    two_vals = false;
                }
                else if (two_syms[0] == two_minuses[0] && two_syms[1] == two_minuses[1])
                {
                    // The first minus of the pair was already appended, so the text is "10-";
                    // StrParsetoDouble stops at that minus and returns 10. A single leading minus
                    // stays part of a negative value.
                    min_val = StrParsetoDouble(str_val.ToString());
                    if (Math.Abs(min_val - number) < 1.0e-11)
                        return true;
                    str_val = new StringBuilder("");
                    two_vals = true;
                }
                else
                {
                    str_val.Append(MaskRang[i]);
                }
            }
            // The last item has no trailing comma, so it is checked here in the same way.
            if (two_vals)
            {
                max_val = StrParsetoDouble(str_val.ToString());
                if (min_val <= number && number <= max_val)
                    return true;
                else if (max_val <= number && number <= min_val)
                    return true;
            }
            else
            {
                min_val = StrParsetoDouble(str_val.ToString());
                if (Math.Abs(min_val - number) < 1.0e-11)
                    return true;
            }
            return false;
        }
        public void SetMask(string Mask)
        {
            // The mask is stored before the loop because IsMask reads MaskRang.
            MaskRang = Mask;
            // Every line's flag follows the new mask, so lines it no longer covers are shown again.
            for (int i = 0; i != AutoGridLines.Length; i++)
            {
                AutoGridLines[i].Mask = IsMask(AutoGridLines[i].GridLine);
            }
        }
        /// <summary>
        /// Scales the span into [1, 10) by its power of ten and picks a tenth of the next value in
        /// 1, 2, 2.5, 5, 10. Example: 370 gives e = 100 and 3.7, so step = 0.5 * 100 = 50.
        /// </summary>
        public void gScale(double span, out double step)
        {
            double e;
            int pow_of_ten = (int)Math.Floor(Math.Log10(span));
            if (pow_of_ten < 0)
                e = 1 / Math.Pow(10.0, -pow_of_ten);
            else
                e = Math.Pow(10.0, pow_of_ten);
            span = span / e;
            // There are only a few options for delta
            if (span < 1.0)
                step = 1.0 / 10.0;
            else if (span < 2.0)
                step = 2.0 / 10.0;
            else if (span < 2.5)
                step = 2.5 / 10.0;
            else if (span < 5.0)
                step = 5.0 / 10.0;
            else
                step = 10.0 / 10.0;
            step = step * e;
        }
        public string MakeLabel(double v)
        {
            // Divides by 10^m_Power, so with m_Power 4 the value 25000 prints as 2.5.
            double e = (m_Power < 0) ? 1 / Math.Pow(10.0, -m_Power) : Math.Pow(10.0, m_Power);
            v = v / e;
            StringBuilder str = new StringBuilder(v.ToString());
            str = new StringBuilder(str.ToString().TrimStart(null));
            // Trimming runs only when the text uses a comma as the decimal separator. Example:
            // "3,0" becomes "3" and "1,20" becomes "1,2"; text with a point is returned as it is.
            if (str.ToString().IndexOf(',') > 0)
            {
                // The text is cut before the trailing zeros. If they follow the comma directly,
                // the comma is dropped as well.
                int last_num = str.ToString().TrimEnd('0').Length;
                if (last_num - 1 == str.ToString().IndexOf(","))
                    last_num--;
                if (last_num > -1)
                    str = new StringBuilder(str.ToString(), 0, last_num, str.Length);
            }
            return str.ToString();
        }
        /// <summary>
        /// The base class maps every value to 0; CDataX and CDataY give the real mapping.
        /// </summary>
        public virtual int MapToLog(double d) { return 0; }
        /// <summary>
        /// Returns the index i whose interval runs from Zones[i - 1].x to Zones[i].x around d, for
        /// either direction. Values at or before the first interval's end give 1 and values past
        /// the last boundary give the last index. At least two points are needed.
        /// </summary>
        public int GetInterval(double d)
        {
            if ((Zones[0].x >= Zones[1].x && d >= Zones[1].x) || (Zones[0].x <= Zones[1].x && d <= Zones[1].x)) return 1;
            int i = 2;
            for (; i < Zones.Length; i++)
                if ((d >= Zones[i - 1].x && d <= Zones[i].x) || (d <= Zones[i - 1].x && d >= Zones[i].x))
                    return i;
            return i - 1;
        }
        public void SetSize(int sz)
        {
            this.m_size = sz;
            this.m_size -= m_Indent.X + m_Indent.Y;
        }
        public int GetSize()
        {
            return this.m_size;
        }
        public double GetMin()
        {
            return this.Zones[0].x;
        }
        public double GetMax()
        {
            return this.Zones[Zones.Length - 1].x;
        }
        public int GetZoneCount()
        {
            return this.Zones.Length;
        }
        public double GetZone(int index)
        {
            if (Zones.Length == 0 || index >= Zones.Length) return 0;
            return this.Zones[index].x;
        }
        /// <summary>
        /// The old indents are added back before the new ones are subtracted, so m_size stays the
        /// drawable length without another SetSize call.
        /// </summary>
        public void SetIndent(int left, int right)
        {
            this.m_size += m_Indent.X + m_Indent.Y;
            this.m_Indent.X = left;
            this.m_Indent.Y = right;
            this.m_size -= m_Indent.X + m_Indent.Y;
        }
        public void SetTextAlign(bool isright)
        {
            this.m_Align = isright;
        }
        public bool IsRight()
        {
            if (m_Align) return true;
            return false;
        }
        /// <summary>
        /// Size and indents are kept, so the axis keeps its pixel length for the next SetMinMax.
        /// </summary>
        public void Reset()
        {
            Array.Clear(this.Zones, 0, Zones.Length);
            Array.Resize(ref Zones, 0);
            Array.Clear(this.Markers, 0, Markers.Length);
            Array.Resize(ref Markers, 0);
            Array.Clear(this.GridLines, 0, GridLines.Length);
            Array.Resize(ref GridLines, 0);
            Array.Clear(this.AutoGridLines, 0, AutoGridLines.Length);
            Array.Resize(ref AutoGridLines, 0);
            Array.Clear(this.Notches, 0, Notches.Length);
            Array.Resize(ref Notches, 0);
            this.Axis = 0;
            this.MaskRang = "";
            this.m_Power = 0;
            this.m_Align = false;
        }
        /// <summary>
        /// An index equal to the old length appends; stored elements from that index up move one
        /// place to the right.
        /// </summary>
        public void InsertAt(ref CDPoint[] arr, CDPoint elem, int ind)
        {
            Array.Resize(ref arr, arr.Length + 1);
            for (int i = arr.Length - 1; i > ind; i--)
                arr[i] = arr[i - 1];
            arr[ind] = new CDPoint(elem);
        }
    };

    class CDataX : CGraphData
    {
        public CDataX() { }
        CDataX(CDataX dx) { }
        /// <summary>
        /// Adds the scaled lengths of the intervals before d's interval, then d's scaled offset
        /// inside it, and scales the result by m_size / total. Example: zones (0, 75), (50, 2),
        /// (100, 1), m_size 300, d = 75: r = 25, offset = 25, 300 / 75 * 50 = 200, plus the left
        /// indent.
        /// </summary>
        public override int MapToLog(double d)
        {
            if (Zones.Length == 0) return m_Indent.X;
            double r = 0;
            int i = 1;
            for (; i < GetInterval(d); i++) r += (Zones[i].x - Zones[i - 1].x) / Zones[i].y;
            return (int)(m_size / Zones[0].y * ((d - Zones[i - 1].x) / Zones[i].y + r) + m_Indent.X);
        }
    }
     class CDataY : CGraphData
    {
        public CDataY() { }
        public CDataY(CDataY dy) { }
        /// <summary>
        /// Same mapping as CDataX, subtracted from m_size so that larger values sit higher on the
        /// screen; with no zones every value maps to the bottom, m_size + m_Indent.Y.
        /// </summary>
        public override int MapToLog(double d)
        {
            if (Zones.Length == 0) return m_size + m_Indent.Y;
            double r = 0;
            int i = 1;
            for (; i < GetInterval(d); i++) r += (Zones[i].x - Zones[i - 1].x) / Zones[i].y;
            return (int)(m_size - m_size / Zones[0].y * ((d - Zones[i - 1].x) / Zones[i].y + r) + m_Indent.Y);
        }
    }
}
