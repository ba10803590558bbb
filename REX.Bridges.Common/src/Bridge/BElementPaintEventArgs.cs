/*
 * Carries what an element paint handler needs: a drawing size, the two corner points of the area
 * and a color, all fixed at construction and read-only afterwards.
 */
using System;

namespace REX.Bridges.Common.Bridge
{
    public class BElementPaintEventArgs : EventArgs
    {
        readonly BXyz _BottomRight;
        readonly System.Drawing.Color _Color;
        readonly System.Drawing.Size _Size;		
		readonly BXyz _TopLeft;

        /// <summary>
        /// Arguments are stored as given, with no check that the corners are ordered or match the
        /// size.
        /// </summary>
        public BElementPaintEventArgs(System.Drawing.Size size, BXyz topLeft, BXyz bottomRight, System.Drawing.Color color)
        {
            _BottomRight = bottomRight;
            _Color = color;
            _Size = size;
            _TopLeft = topLeft;
        }

        public BXyz BottomRight
        {
            get { return _BottomRight; }
        }		
		
		public System.Drawing.Color Color
		{
			get { return _Color; }
		}
		
		public System.Drawing.Size Size
		{
			get { return _Size; }
		}

        public BXyz TopLeft
        {
            get { return _TopLeft; }
        }
    }
}
