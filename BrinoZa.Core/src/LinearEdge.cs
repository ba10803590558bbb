/*
 * Concrete straight edge; the constructor sets both endpoints, then computes the direction once.
 */
namespace BrinoZa.Core
{
    public class LinearEdge:EdgeCurve
    {
        #region Constructors
        public LinearEdge(UV start, UV end)
        {
            _start = start;
            _end = end;
            UpdateDirection();
        }
        #endregion Constructors
    }
}
