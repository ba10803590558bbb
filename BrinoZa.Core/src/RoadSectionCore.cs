/*
 * Keeps the left and right side vectors of a road cross section and derives from them a unit
 * leading direction and the perpendicular to it. Both derived values are recomputed whenever
 * either side is set, but only once both sides are non-null. GetProjection re-expresses the two
 * sides against a chain of edge curves and returns left offset, alignment point and right offset
 * as a tuple.
 */
using System;

using System.Collections.Generic;

using System.Linq;




namespace BrinoZa.Core

{
	public class RoadSectionCore

	{

		#region Left hand

		protected UV _left;

		public UV Left

		{

			get { return _left; }

			set

			{

				_left = value;

				UpdateLeading();

			}

		}

		#endregion



		#region

		protected UV _right;

		public UV Right

		{

			get { return _right; }

			set

			{

				_right = value;

				UpdateLeading();

			}

		}

		#endregion



		#region Leading direction

		protected UV _leading;

		public UV Leading

		{

			get { return _leading; }

		}

		#endregion



		#region

		protected UV _tangent;

		public UV Tangent

		{

			get { return _tangent; }

		}

		#endregion



		public Tuple<UV, UV, UV> GetProjection(IEnumerable<EdgeCurve> line)

		{

			if (line == null)

			{

				// With no curve chain, the side vectors come back unchanged, around a zero
				// alignment point.
				return new Tuple<UV, UV, UV>(Left, new UV(), Right);

			}



			UV align = line.GetPointOnCurve(0);



			LinearEdge right = new LinearEdge(align, line.Last().End);

			LinearEdge left = new LinearEdge(align, line.First().Start);



			UV pLeft = right.GetPointBaseOnU(Left.U);

			UV pRight = left.GetPointBaseOnU(Right.U);



			if (align == null)

			{

				throw new ApplicationException("Core GetProjection fail");

			}



			if (pLeft == null)

			{

				// When the straight chord has no point at that U, the point is taken from the
				// curve in the chain closest to that U.
				pLeft = line.GetClosestCurve(Left.U).GetPointBaseOnU(Left.U);

			}



			if (pRight == null)

			{

				pRight = line.GetClosestCurve(Right.U).GetPointBaseOnU(Right.U);

			}



			return new Tuple<UV, UV, UV>(pLeft - align, align, pRight - align);

		}



		private void UpdateLeading()

		{

			if (_left != null && _right != null)

			{

				// Leading is the normalised sum of the sides: Left (-3, 0) plus Right (4, 0) gives
				// (1, 0), so Leading is (1, 0) and Tangent, rotated a quarter turn
				// counter-clockwise, is (0, 1).
				_leading = _left + _right;

				_leading = _leading.Normalize();

				_tangent = _leading.LeftTangent();

			}

		}



		public void Scale(double scale)

		{

		}

	}

}
