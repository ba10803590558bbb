/*
 * Rescales road geometry and applies one transformation to every part of a road model. Each
 * TransformByScale builds a chain that shifts the model centre to the origin, scales, then shifts
 * back by the scaled centre, so with centre (10,0,0) and scale 2 a point at (11,0,0) goes to
 * (1,0,0), (2,0,0), then (22,0,0). The RoadPart overload then passes that chain to Transform,
 * which walks sections, profiles and the project centre point. Null lists and points are skipped.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using CorridorModel;
using RoadDataModel.Common;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Curves.Vertical;
using RoadDataModel.Road;
using GeometryTransformations = RoadDataModel.Common.GeometryTransformations;
using CrossSection = RoadDataModel.Road.CrossSection;

namespace REX.DBridgeContinuousGirders.Main
{
	public static class RoadPartSourceTransformations
	{
		public static void TransformByScale(Model model, double scale, int targetUnit)
		{
			CorridorModel.Point3D point = model.GeometricCenter;
			// The shift steps are added only when the centre is off the origin.
			bool hasTranslation = point.LengthSquared3D != 0;
			CorridorModel.GeometryTransformations trns = new CorridorModel.GeometryTransformations();

			if (hasTranslation)
			{
				trns.Translation(-point.X, -point.Y, -point.Z);
			}

			trns.Scale(scale);
			point *= scale;

			if (hasTranslation)
			{
				trns.Translation(point.X, point.Y, point.Z);
			}

			foreach (var corridor in model.Alignments.CoreCollection)
			{
				corridor.Transform(trns);
			}

			// The target unit is stored on the first unit entry after all corridors have been
			// transformed.
			model.Units.units[0].AcadDiameterUnit = targetUnit;
		}

		public static void Transform(RoadPart road, GeometryTransformations trans)
		{
			// преобразовать поперечные сечения
			Transform(road.GetSections(), trans);
			Transform(road.FullCrossSections, trans);
			Transform(road.CrossSections, trans);

			// преобразовать профили ОСИ
			Transform(road.VerticalProfile, trans); // продольный профиль ОСИ
			Transform(road.TopologyProfile, trans); // топологическая линия
			Transform(road.HorizontalProfile, trans); // план ОСИ

			// преобразовать опорную точку и положения независимых элементов
			Transform(road.ProjectCenterPoint, trans.Matrix);
			// Start, length and end are distances along the road, so they are multiplied by the
			// scale factor rather than moved by the matrix.
			road.Start *= trans.ScaleFactor;
			road.Length *= trans.ScaleFactor;
			road.End *= trans.ScaleFactor;
		}

		public static GeometryTransformations TransformByScale(RoadPart road, double scale)
		{
			// A missing centre or a missing Z counts as zero, so an absent centre gives a plain
			// scale.
			TemporaryXYZ point = road.CenterPointCoordinates ?? new TemporaryXYZ();
			point.Z = point.Z ?? 0;
			bool hasTranslation = point.X != 0 || point.Y != 0 || point.Z != 0;
			GeometryTransformations trns = new GeometryTransformations();

			if (hasTranslation)
			{
				trns.Translation(-point.X, -point.Y, -point.Z.Value);
			}

			trns.Scale(scale);

			if (hasTranslation)
			{
				point.X *= scale;
				point.Y *= scale;
				point.Z *= scale;

				trns.Translation(point.X, point.Y, point.Z.Value);
			}

			Transform(road, trns);
			return trns;
		}

		public static void Transform(List<IHorizontalElement> profile, GeometryTransformations trans)
		{
			if (profile != null)
			{
				foreach (var elem in profile)
				{
					elem.Transform(trans);
				}
			}
		}

		public static void Transform(IList<CrossSection> sections, GeometryTransformations trans)
		{
			if (sections != null)
			{
				foreach (var cs in sections)
				{
					cs.Transform(trans);
				}
			}
		}

		public static void Transform(List<IVerticalElement> profile, GeometryTransformations trans)
		{
			if (profile != null)
			{
				foreach (var elem in profile)
				{
					elem.Transform(trans);
				}
			}
		}

		/// <summary>
		/// Uses the row-vector convention, with offsets in the last row; a null Z counts as 0, and
		/// an identity matrix leaves the point untouched.
		/// </summary>
		public static void Transform(SpaceXYZ point, Matrix3D matrix)
		{
			if (point != null && !matrix.IsIdentity)
			{
				double x = point.X;
				double y = point.Y;
				double z = point.Z ?? 0;
				point.X = x*matrix.M11 + y*matrix.M21 + z*matrix.M31 + matrix.OffsetX;
				point.Y = x*matrix.M12 + y*matrix.M22 + z*matrix.M32 + matrix.OffsetY;
				point.Z = x*matrix.M13 + y*matrix.M23 + z*matrix.M33 + matrix.OffsetZ;

				// For a projective matrix, each coordinate is divided by the homogeneous w.
				if (!matrix.IsAffine)
				{
					var w = x*matrix.M14 + y*matrix.M24 + z*matrix.M34 + matrix.M44;
					point.X /= w;
					point.Y /= w;
					point.Z /= w;
				}
			}
		}
	}
}
