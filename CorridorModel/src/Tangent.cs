/*
 * Tangent is a ParaCurve subtype with no members of its own.
 */
using System;

namespace CorridorModel
{
	[Serializable()]
	public class Tangent : ParaCurve
	{
		public Tangent() : base() { }
	}
}
