/*
 * Abstract straight segment between two UV points, with the direction vector kept in step with the
 * endpoints through the property setters. Points are found by a factor along that vector: 0 at
 * Start and 1 at End. The U, V and projection lookups each turn a coordinate into such a factor
 * and then call GetPoint.
 */
namespace BrinoZa.Core
{
    using System;

    public abstract class EdgeCurve
    {
        #region Fields
        /// <summary>
        /// _dir is End minus Start, and _normalizerDir is its unit vector. Only UpdateDirection
        /// refreshes them, so code that sets _start or _end directly must call it afterwards.
        /// </summary>
        protected UV _start, _end, _dir, _normalizerDir;
        #endregion Fields

        #region Properties
        public UV Start
        {
            get { return _start; }
            protected set
            {
                _start = value;
                UpdateDirection();
            }
        }

        public UV End
        {
            get { return _end; }
            protected set
            {
                _end = value;
                UpdateDirection();
            }
        }

        public bool DUSignum { get { return _dir.U > 0; } }

        public bool DVSignum { get { return _dir.V > 0; } }

        public virtual double Length { get { return (Start - End).Length; } }
        #endregion Properties

        #region Methods
        /// <summary>
        /// A negative factor gives null. Factors above 1 are not capped, so points past End are
        /// returned.
        /// </summary>
        public UV GetPoint(double factor)
        {
            return factor >= 0 ? _start + _dir * factor : null;
        }

        public UV GetPointUnrestricted(double factor)
        {
            return _start + _dir * factor;
        }

        /// <summary>
        /// Example: Start U 0, End U 10 and u 5 give factor 0.5, the midpoint. Equal start and end
        /// U values make the divisor zero.
        /// </summary>
        public UV GetPointBaseOnU(double u, bool restricted = true)
        {
            var factor = (u - _start.U) / (_end.U - _start.U);
            return restricted ? GetPoint(factor) : GetPointUnrestricted(factor);
        }
        public UV GetPointBaseOnV(double v)
        {
            var factor = (v - _start.V) / (_end.V - _start.V);
            return GetPoint(factor);
        }

        /// <summary>
        /// Projects both endpoints and source onto direction, and takes the source's fraction
        /// between the two projected endpoints.
        /// </summary>
        public UV GetPointInDirection(UV source, UV direction)
        {
            var v1 = _start.CastOnVector(direction);
            var v2 = _end.CastOnVector(direction);
            var v = (source.CastOnVector(direction) - v1) / (v2 - v1);
            return GetPoint(v);
        }

        /// <summary>
        /// For a zero-length edge, _normalizerDir keeps its previous value.
        /// </summary>
        protected void UpdateDirection()
        {
            _dir = _end - _start;
            if (_dir.Length > 0)
            {
                _normalizerDir = _dir.Normalize();
            }
        }

        /// <summary>
        /// Goes through the setters, so the direction is recomputed after each endpoint changes.
        /// </summary>
        public void Scale(double scale)
        {
            Start *= scale;
            End *= scale;
        }
        #endregion Methods
    }
}
