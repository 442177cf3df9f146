/*
 * A mutable 2D point whose two public double fields start at zero, take given values, or are
 * copied from another point.
 */
namespace watch_player
{
    public class CDPoint
    {
        public CDPoint()
        {
            x = 0;
            y = 0;
        }
        ~CDPoint()
        {
        }
        public CDPoint(double xx, double yy)
        {
            x = xx;
            y = yy;
        }
        public CDPoint(CDPoint pt)
        {
            x = pt.x;
            y = pt.y;
        }
        public double x;
        public double y;
    }
}
