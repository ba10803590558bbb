/*
 * A mutable 2D vector or point, with U across and V as height, serialized as U and V XML
 * attributes. The operators, Normalize and the tangent methods return new instances and leave
 * their operands as they were. BasisU and BasisV are single shared static instances created once
 * by the static constructor.
 */
using System;


using System.Xml.Serialization;



namespace BrinoZa.Core

{
	[XmlType("UV")]

	public class UV

	{

		#region define properties

		private static UV basisU;

		private static UV basisV;

		private double _u;

		private double _v;

		#endregion



		static UV()

		{

			basisU = new UV(1, 0);

			basisV = new UV(0, 1);

		}



		[XmlAttribute]

		public double U

		{

			get

			{

				return _u;

			}

			set

			{

				_u = value;

			}

		}



		[XmlAttribute]

		public double V

		{

			get

			{

				return _v;

			}

			set

			{

				_v = value;

			}

		}

		[XmlIgnore]

		public static UV BasisU

		{

			get

			{

				return basisU;

			}

		}



		[XmlIgnore]

		public static UV BasisV

		{

			get

			{

				return basisV;

			}

		}



		#region Ctor

		public UV() :

			this(0, 0)

		{

		}



		public UV(double u, double v)

		{

			_u = u;

			_v = v;

		}

		#endregion



		/// <summary>
		/// Works on a copy. A zero-length vector comes back as a zero copy instead of being divided
		/// by zero. Example: (3, 4) has length 5 and becomes (0.6, 0.8).
		/// </summary>
		public UV Normalize()

		{

			UV value = new UV(U, V);

			var len = value.Length;

			if (len > 0)

			{

				if (value.U != 0)

				{

					value.U /= len;

				}

				if (value.V != 0)

				{

					value.V /= len;

				}

			}

			return value;

		}



		[XmlIgnore]

		public double Length

		{

			get

			{

				return Math.Sqrt(DotProduct(this));

			}

		}



		public double DotProduct(UV other)

		{

			return _u * other._u + _v * other._v;

		}



		/// <summary>
		/// Gives the U change along this direction for a given V change. It returns 0 when V is 0.
		/// </summary>
		public double GetDeltaU(double deltaV)

		{

			if(V!=0)

			{

				return U / V * deltaV;

			}

			return 0;

		}

		/// <summary>
		/// Gives the V change along this direction for a given U change, using the V/U slope, so
		/// the vector's length does not matter. Example: (2, -0.04) with deltaU -0.4 gives 0.008.
		/// It returns 0 when U is 0.
		/// </summary>
		public double GetDeltaV(double deltaU)

		{
			if(U!=0)
			{
				return V / U * deltaU;
			}

			return 0;

		}

		/// <summary>
		/// Rotates a quarter turn counter-clockwise and normalises: (1, 0) becomes (0, 1).
		/// </summary>
		public UV LeftTangent()

		{

			return new UV(-_v, _u).Normalize();

		}



		/// <summary>
		/// Rotates a quarter turn clockwise and normalises: (1, 0) becomes (0, -1).
		/// </summary>
		public UV RightTangent()

		{

			return new UV(_v, -_u).Normalize();

		}



		/// <summary>
		/// This equals the projected length only when normalVector has unit length.
		/// </summary>
		public double CastOnVector(UV normalVector)

		{

			return DotProduct(normalVector);

		}



		#region Overloaded operators

		public static UV operator +(UV x, UV y)

		{

			return new UV(x.U + y.U, x.V + y.V);

		}



		public static UV operator -(UV x, UV y)

		{

			return new UV(x.U - y.U, x.V - y.V);

		}



		/// <summary>
		/// Only the vector-times-scalar order is defined, so a scalar must be written on the right.
		/// </summary>
		public static UV operator *(UV x, double scalar)

		{

			return new UV(x.U * scalar, x.V * scalar);

		}



		#endregion



		public override string ToString()

		{

			return string.Format("[{0}    {1}]", _u, _v);

		}

	}

}
