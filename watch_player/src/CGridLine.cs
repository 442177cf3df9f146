/*
 * Pairs a double GridLine value with a bool Mask flag; the default and one-argument constructors
 * leave Mask false, and the copy constructor copies both fields.
 */
namespace watch_player
{
    public class CGridLine
    {
        public CGridLine()
        {
        }
        public CGridLine(double GrdLn, bool Msk)
        {
            Mask = Msk;
            GridLine = GrdLn;
        }
        public CGridLine(double GrdLn)
        {
            Mask = false;
            GridLine = GrdLn;
        }
        public CGridLine(CGridLine ta)
        {
            Mask = ta.Mask;
            GridLine = ta.GridLine;

        }
        ~CGridLine()
        {
        }
        public bool Mask;
        public double GridLine;
    }
}
