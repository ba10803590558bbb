using System;
using System.Drawing;

namespace RoadDataModel.Common
{
    /// <summary>
    /// Вычисление значений кривой Эрмита
    /// </summary>
    public static class Hermite
    {
        /// <summary>
        /// Интерполяция по оси X или Y
        /// </summary>
        /// <param name="percent">положение между точками, чье значение равно 1, является точкой, через которую проходит кривая, ассоциированная с тангенциалью</param>
        /// <param name="value1">значение, которое будет интерполировано (то же, что ассоциировано с тангенциалью tangent1)</param>
        /// <param name="value2">значение, которое будет интерполировано (то же, что ассоциировано с тангенциалью tangent2)</param>
        /// <param name="tangent1">тангенциаль первой кривой</param>
        /// <param name="tangent2">тангенциаль второй кривой</param>
        /// <returns>интерполируемое значение</returns>
        public static double GetValue(double percent, double value1, double value2, double tangent1, double tangent2)
        {
            //* P(t) = h1(t)*p1 + h2(t)*p2 + h3(t)*t1 + h4(t)*t2
            double t3 = percent * percent * percent;
            double t2 = percent * percent;
            double h1 = 2 * t3 - 3 * t2 + 1;
            double h2 = -2 * t3 + 3 * t2;
            double h3 = t3 - 2 * t2 + percent;
            double h4 = t3 - t2;
            return h1 * value1 + h2 * value2 + h3 * tangent1 + h4 * tangent2;
        }

        /// <summary>
        /// Интерполяция по оси X, Y и Z
        /// </summary>
        /// <param name="percent">положение между точками, чье значение равно 1, является точкой, через которую проходит кривая, ассоциированная С тангенциалью</param>
        /// <param name="point1">точка, значение которой будет интерполировано (то же, что ассоциировано с тангенциалью tangent1)</param>
        /// <param name="point2">точка, значение которой будет интерполировано (то же, что ассоциировано с тангенциалью tangent2)</param>
        /// <param name="tangent1">тангенциаль первой кривой</param>
        /// <param name="tangent2">тангенциаль второй кривой</param>
        /// <returns>интерполируемое значение</returns>
        public static SpaceXYZ GetValue(double percent, SpaceXYZ point1, SpaceXYZ point2, SpaceXYZ tangent1, SpaceXYZ tangent2)
        {
            // Null Z is treated as 0, so the result always carries a Z.
            var x = GetValue(percent, point1.X, point2.X, tangent1.X, tangent2.X);
            var y = GetValue(percent, point1.Y, point2.Y, tangent1.Y, tangent2.Y);
            var z = GetValue(percent, point1.Z ?? 0, point2.Z ?? 0, tangent1.Z ?? 0, tangent2.Z ?? 0);
            return new SpaceXYZ(x, y, z);
        }

        /// <summary>
        /// Интерполяция по оси X и Y
        /// </summary>
        /// <param name="percent">положение между точками, чье значение равно 1, является точкой, через которую проходит кривая, ассоциированная С тангенциалью</param>
        /// <param name="point1">точка, значение которой будет интерполировано (то же, что ассоциировано с тангенциалью tangent12)</param>
        /// <param name="point2">точка, значение которой будет интерполировано (то же, что ассоциировано с тангенциалью tangent21)</param>
        /// <param name="tangent12">тангенциаль первой кривой</param>
        /// <param name="tangent21">тангенциаль второй кривой</param>
        /// <returns>интерполируемое значение</returns>
        public static PointF GetValue(double percent, PointF point1, PointF point2, PointF tangent12, PointF tangent21)
        {
            // The result is narrowed to float.
            var x = GetValue(percent, point1.X, point2.X, tangent12.X, tangent21.X);
            var y = GetValue(percent, point1.Y, point2.Y, tangent12.Y, tangent21.Y);
            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// Вычисление входящей тангенциали в общем виде
        /// </summary>
        /// <param name="tension">напряжение - (0..1) - больше - натяжение больше</param>
        /// <param name="continuity">непрерывность - (-1..1)</param>
        /// <param name="bias">смещение - (-1..1)</param>
        /// <param name="value0">координата предыдущей точки</param>
        /// <param name="value1">координата первой точки исходящей кривой - стыковочная с входящей</param>
        /// <param name="value2">координата последней точки исходящей кривой</param>
        /// <returns>входящая тангенциаль</returns>
        public static double GetIncomingTangent(double tension, double continuity, double bias, double value0, double value1, double value2)
        {
            // Kochanek–Bartels incoming tangent. With tension, continuity and bias all 0 it is
            // (value2 - value0)/2, the Catmull–Rom tangent. Tension 1 gives 0.
            var t1 = (1 - tension) * (1 - continuity) * (1 + bias) / 2 * (value1 - value0);
            var t2 = (1 - tension) * (1 + continuity) * (1 - bias) / 2 * (value2 - value1);
            return t1 + t2;
        }

        /// <summary>
        /// Вычисление входящей тангенциали в общем виде
        /// </summary>
        /// <param name="tension">напряжение - (0..1) - больше - натяжение больше</param>
        /// <param name="continuity">непрерывность - (-1..1)</param>
        /// <param name="bias">смещение - (-1..1)</param>
        /// <param name="point0">координата предыдущей точки</param>
        /// <param name="point1">координата первой точки исходящей кривой - стыковочная с входящей</param>
        /// <param name="point2">координата последней точки исходящей кривой</param>
        /// <returns>входящая тангенциаль</returns>
        public static SpaceXYZ GetIncomingTangent(double tension, double continuity, double bias, SpaceXYZ point0, SpaceXYZ point1, SpaceXYZ point2)
        {
            var x = GetIncomingTangent(tension, continuity, bias, point0.X, point1.X, point2.X);
            var y = GetIncomingTangent(tension, continuity, bias, point0.Y, point1.Y, point2.Y);
            var z = GetIncomingTangent(tension, continuity, bias, point0.Z ?? 0, point1.Z ?? 0, point2.Z ?? 0);
            return new SpaceXYZ(x, y, z);
        }

        /// <summary>
        /// Вычисление входящей тангенциали в общем виде
        /// </summary>
        /// <param name="tension">напряжение - (0..1) - больше - натяжение больше</param>
        /// <param name="continuity">непрерывность - (-1..1)</param>
        /// <param name="bias">смещение - (-1..1)</param>
        /// <param name="point0">координата предыдущей точки</param>
        /// <param name="point1">координата первой точки исходящей кривой - стыковочная с входящей</param>
        /// <param name="point2">координата последней точки исходящей кривой</param>
        /// <returns>входящая тангенциаль</returns>
        public static PointF GetIncomingTangent(double tension, double continuity, double bias, PointF point0, PointF point1, PointF point2)
        {
            var x = GetIncomingTangent(tension, continuity, bias, point0.X, point1.X, point2.X);
            var y = GetIncomingTangent(tension, continuity, bias, point0.Y, point1.Y, point2.Y);
            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// Вычисление исходящей тангенциали в общем виде
        /// </summary>
        /// <param name="tension">напряжение - (0..1) - больше - натяжение больше</param>
        /// <param name="continuity">непрерывность - (-1..1)</param>
        /// <param name="bias">смещение - (-1..1)</param>
        /// <param name="value0">координата предыдущей точки - стыковочная</param>
        /// <param name="value1">координата первой точки исходящей кривой - стыковочная с входящей</param>
        /// <param name="value2">координата последней точки исходящей кривой</param>
        /// <returns>исходящая тангенциаль</returns>
        public static double GetOutgoingTangent(double tension, double continuity, double bias, double value0, double value1, double value2)
        {
            // Outgoing variant: the continuity sign is swapped relative to the incoming tangent,
            // so the two differ only when continuity ≠ 0.
            var t1 = (1 - tension) * (1 + continuity) * (1 + bias) / 2 * (value1 - value0);
            var t2 = (1 - tension) * (1 - continuity) * (1 - bias) / 2 * (value2 - value1);
            return t1 + t2;
        }

        /// <summary>
        /// Вычисление исходящей тангенциали в общем виде
        /// </summary>
        /// <param name="tension">напряжение - (0..1) - больше - натяжение больше</param>
        /// <param name="continuity">непрерывность - (-1..1)</param>
        /// <param name="bias">смещение - (-1..1)</param>
        /// <param name="point0">координата предыдущей точки - стыковочная</param>
        /// <param name="point1">координата первой точки исходящей кривой - стыковочная с входящей</param>
        /// <param name="point2">координата последней точки исходящей кривой</param>
        /// <returns>исходящая тангенциаль</returns>
        public static SpaceXYZ GetOutgoingTangent(double tension, double continuity, double bias, SpaceXYZ point0, SpaceXYZ point1, SpaceXYZ point2)
        {
            var x = GetOutgoingTangent(tension, continuity, bias, point0.X, point1.X, point2.X);
            var y = GetOutgoingTangent(tension, continuity, bias, point0.Y, point1.Y, point2.Y);
            var z = GetOutgoingTangent(tension, continuity, bias, point0.Z ?? 0, point1.Z ?? 0, point2.Z ?? 0);
            return new SpaceXYZ(x, y, z);
        }

        /// <summary>
        /// Вычисление исходящей тангенциали в общем виде
        /// </summary>
        /// <param name="tension">напряжение - (0..1) - больше - натяжение больше</param>
        /// <param name="continuity">непрерывность - (-1..1)</param>
        /// <param name="bias">смещение - (-1..1)</param>
        /// <param name="point0">координата предыдущей точки - стыковочная</param>
        /// <param name="point1">координата первой точки исходящей кривой - стыковочная с входящей</param>
        /// <param name="point2">координата последней точки исходящей кривой</param>
        /// <returns>исходящая тангенциаль</returns>
        public static PointF GetOutgoingTangent(double tension, double continuity, double bias, PointF point0, PointF point1, PointF point2)
        {
            var x = GetOutgoingTangent(tension, continuity, bias, point0.X, point1.X, point2.X);
            var y = GetOutgoingTangent(tension, continuity, bias, point0.Y, point1.Y, point2.Y);
            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// Вычисление тангенциали при непрерывности C1 с параболическим дальним концом
        /// </summary>
        /// <param name="value0">координата предыдущей точки</param>
        /// <param name="value2">координата следующей точки</param>
        /// <returns>тангенциаль</returns>
        public static double GetTangent(double value0, double value2)
        {
            // The chord scaled by 5/6. Example: value0 = 0, value2 = 12 gives 10.
            return (value2 - value0) * 5 / 6;
        }

        /// <summary>
        /// Вычисление тангенциали при непрерывности C1 с параболическим дальним концом
        /// </summary>
        /// <param name="point0">координата предыдущей точки</param>
        /// <param name="point2">координата следующей точки</param>
        /// <returns>тангенциаль</returns>
        public static SpaceXYZ GetTangent(SpaceXYZ point0, SpaceXYZ point2)
        {
            var x = GetTangent(point0.X, point2.X);
            var y = GetTangent(point0.Y, point2.Y);
            var z = GetTangent(point0.Z ?? 0, point2.Z ?? 0);
            return new SpaceXYZ(x, y, z);
        }

        /// <summary>
        /// Вычисление тангенциали при непрерывности C1 с параболическим дальним концом
        /// </summary>
        /// <param name="point0">координата предыдущей точки</param>
        /// <param name="point2">координата следующей точки</param>
        /// <returns>тангенциаль</returns>
        public static PointF GetTangent(PointF point0, PointF point2)
        {
            var x = GetTangent(point0.X, point2.X);
            var y = GetTangent(point0.Y, point2.Y);
            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// Вычисление координаты следующей точки
        /// </summary>
        /// <param name="point0">координата предыдущей точки</param>
        /// <param name="point1">координата базовой точки</param>
        /// <param name="point2">координата последней точки</param>
        /// <returns>координата следующей точки</returns>
        public static SpaceXYZ GetNext(SpaceXYZ point0, SpaceXYZ point1, SpaceXYZ point2)
        {
            // Extrapolates a point past point1 by rotating the chord point2 - point0 by the turn
            // between the two segments. AngleXY and AngleLZ are taken from the previous and next
            // segments.
            var pT = GeomUtility.SubXYZ(point1, point0);
            var nX = GeomUtility.SubXYZ(point2, point1);
            var dX = GeomUtility.SubXYZ(point2, point0);
            var dl = GeomUtility.AngleXY(pT, nX);
            var db = GeomUtility.AngleLZ(pT, nX);
            var dS = GeomUtility.RotateXYZ(dX, dl, db, 0);
            var pN = GeomUtility.AddXYZ(point1, dS);
            return pN;
        }

        /// <summary>
        /// Вычисление координаты следующей точки
        /// </summary>
        /// <param name="point0">координата предыдущей точки</param>
        /// <param name="point1">координата базовой точки</param>
        /// <param name="point2">координата последней точки</param>
        /// <returns>координата следующей точки</returns>
        public static PointF GetNext(PointF point0, PointF point1, PointF point2)
        {
	        // Planar version: gamma is the turn from segment 0→1 to segment 1→2. The chord 0→2 is
	        // rotated by gamma and added to point1. Collinear points (0,0), (10,0), (20,0) give
	        // (30,0).
	        var vector = PointF.Subtract(point1, new SizeF(point0));
            var vector2 = PointF.Subtract(point2, new SizeF(point1));
            var point = PointF.Subtract(point2, new SizeF(point0));
            var alpha = Math.Atan2(vector2.Y, vector2.X);
            var beta = Math.Atan2(vector.Y, vector.X);
            var gamma = alpha - beta;
            var cos = Math.Cos(gamma);
            var sin = Math.Sin(gamma);
            var x = point.X*cos - point.Y*sin;
            var y = point.X*sin + point.Y*cos;
            var shag = new PointF((float)x, (float)y);
            return PointF.Add(point1, new SizeF(shag));
        }

        /// <summary>
        /// Вычисление координаты следующей точки
        /// </summary>
        /// <param name="station0">станция предыдущей точки</param>
        /// <param name="value0">координата предыдущей точки</param>
        /// <param name="station1">станция базовой точки</param>
        /// <param name="value1">координата базовой точки</param>
        /// <param name="station2">станция последней точки</param>
        /// <param name="value2">координата последней точки</param>
        /// <returns>координата следующей точки</returns>
        public static double GetNext(double station0, double value0, double station1, double value1, double station2, double value2)
        {
            // Stations and values pass through float, which holds about seven significant digits,
            // so large stations lose precision.
            var point0 = new PointF((float)station0, (float)value0);
            var point1 = new PointF((float)station1, (float)value1);
            var point2 = new PointF((float)station2, (float)value2);
            return GetNext(point0, point1, point2).Y;
        }

        /// <summary>
        /// Вычисление координаты предыдущей точки
        /// </summary>
        /// <param name="point0">координата предыдущей точки</param>
        /// <param name="point1">координата базовой точки</param>
        /// <param name="point2">координата последней точки</param>
        /// <returns>координата предыдущей точки</returns>
        public static SpaceXYZ GetPrevious(SpaceXYZ point0, SpaceXYZ point1, SpaceXYZ point2)
        {
            // Mirrors GetNext by reversing the order, extrapolating before point2's side.
            return GetNext(point2, point1, point0);
        }

        /// <summary>
        /// Вычисление координаты предыдущей точки
        /// </summary>
        /// <param name="point0">координата предыдущей точки</param>
        /// <param name="point1">координата базовой точки</param>
        /// <param name="point2">координата последней точки</param>
        /// <returns>координата предыдущей точки</returns>
        public static PointF GetPrevious(PointF point0, PointF point1, PointF point2)
        {
            return GetNext(point2, point1, point0);
        }

        /// <summary>
        /// Вычисление координаты предыдущей точки
        /// </summary>
        /// <param name="station0">станция предыдущей точки</param>
        /// <param name="value0">координата предыдущей точки</param>
        /// <param name="station1">станция базовой точки</param>
        /// <param name="value1">координата базовой точки</param>
        /// <param name="station2">станция последней точки</param>
        /// <param name="value2">координата последней точки</param>
        /// <returns>координата предыдущей точки</returns>
        public static double GetPrevious(double station0, double value0, double station1, double value1, double station2, double value2)
        {
            return GetNext(station2, value2, station1, value1, station0, value0);
        }

        /// <summary>
        /// Вычисление координаты точки
        /// </summary>
        /// <param name="station">станция точки</param>
        /// <param name="station0">станция предыдущей точки</param>
        /// <param name="value0">координата предыдущей точки</param>
        /// <param name="station1">станция базовой точки</param>
        /// <param name="value1">координата базовой точки</param>
        /// <param name="station2">станция последней точки</param>
        /// <param name="value2">координата последней точки</param>
        /// <param name="station3">станция следующей точки</param>
        /// <param name="value3">координата следующей точки</param>
        /// <returns>координата точки</returns>
        public static double GetValue(double station, double station0, double value0,
                                      double station1, double value1,
                                      double station2, double value2,
                                      double station3, double value3)
        {
            // Hermite segment between station1 and station2; station0 and station3 only shape the
            // tangents. station1 == station2 divides by zero. Only the value (Y) is returned.
            var point0 = new PointF((float)station0, (float)value0);
            var point1 = new PointF((float)station1, (float)value1);
            var point2 = new PointF((float)station2, (float)value2);
            var point3 = new PointF((float)station3, (float)value3);
            // percent is 0 at station1 and 1 at station2; stations outside that range extrapolate
            // the cubic.
            var percent = (station - station1) / (station2 - station1);
            // The tangents include the station span, so the X of the result is also
            // Hermite-interpolated but discarded.
            var point11 = GetTangent(point0, point2);
            var point22 = GetTangent(point1, point3);
            return GetValue(percent, point1, point2, point11, point22).Y;
        }

        /// <summary>
        /// Вычисление координаты точки, считая, что station1 лежит между station0 и station2
        /// </summary>
        /// <param name="station">станция точки</param>
        /// <param name="station0">станция предыдущей точки</param>
        /// <param name="value0">координата предыдущей точки</param>
        /// <param name="station1">станция базовой точки</param>
        /// <param name="value1">координата базовой точки</param>
        /// <param name="station2">станция последней точки</param>
        /// <param name="value2">координата последней точки</param>
        /// <returns>координата точки</returns>
        public static double GetValue(double station, double station0, double value0,
                                      double station1, double value1,
                                      double station2, double value2)
        {
            var point0 = new PointF((float)station0, (float)value0);
            var point1 = new PointF((float)station1, (float)value1);
            var point2 = new PointF((float)station2, (float)value2);
            PointF point11;
            double percent;
            // At or before station1 the window shifts left to [station0, station1]. A fourth point
            // before station0 is synthesized by GetPrevious.
            if (station <= station1)
            {
                point11 = point2;
                point2 = point1;
                point1 = point0;
                point0 = GetPrevious(point1, point2, point11);
                percent = (station - station0) / (station1 - station0);
            }
            else
            {
                // After station1 the window is [station1, station2], and a point beyond station2
                // is synthesized by GetNext.
                point11 = GetNext(point0, point1, point2);
                percent = (station - station1) / (station2 - station1);
            }
            var point00 = GetTangent(point0, point2);
            var point22 = GetTangent(point1, point11);
            return GetValue(percent, point1, point2, point00, point22).Y;
        }
    }
}
