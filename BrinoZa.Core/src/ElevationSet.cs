/*
 * Holds ground and roadway elevations sampled at stations and gives them at any station: ground by
 * linear interpolation, roadway by an Akima spline from MathNet.Numerics. Both elevation lists end
 * up on the ground stations; a roadway sampled at other stations is resampled onto them first. The
 * splines are built in the constructors and rebuilt after Scale, which changes the stored sample
 * lists in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.Interpolation;

namespace BrinoZa.Core
{
    public class ElevationSet
    {
        #region Fields
        /// <summary>
        /// The lists are stored as given, not copied, so the callers' lists change when Scale runs.
        /// </summary>
        protected IList<double> _positionPoints;
        protected IList<double> _groundElevationPoints;
        protected IList<double> _wayElevationPoints;

        protected CubicSpline _groundElevation;
        protected CubicSpline _wayElevation;
        #endregion Fields

        #region Constructors
        public ElevationSet(IList<double> groundPositions, IList<double> groundElevations, IList<double> wayPositions, IList<double> wayElevations)
        {
            _positionPoints = groundPositions;
            _groundElevationPoints = groundElevations;
            // This is a reference comparison. Only the very same list object skips resampling;
            // equal but separate lists are still resampled.
            if (groundPositions != wayPositions)
            {
                // Builds an Akima spline through the roadway samples and evaluates it at each
                // ground station.
                var wayElevationSetter = CubicSpline.InterpolateAkima(wayPositions, wayElevations);
                IList<double> wayElevationsUpper = new List<double>();
                for (int i = 0; i < groundPositions.Count; i++)
                {
                    wayElevationsUpper.Add(wayElevationSetter.Interpolate(groundPositions[i]));
                }
                _wayElevationPoints = wayElevationsUpper.ToArray();
            }
            else
            {
                _wayElevationPoints = wayElevations;
            }
            _wayElevation = CubicSpline.InterpolateAkima(_positionPoints, _wayElevationPoints);
            _groundElevation = CubicSpline.InterpolateAkima(_positionPoints, _groundElevationPoints);
        }

        public ElevationSet(IList<double> positions, IList<double> groundZ, IList<double> wayZ)
        {
            _positionPoints = positions;
            _groundElevationPoints = groundZ;
            _wayElevationPoints = wayZ;
            _groundElevation = CubicSpline.InterpolateAkima(_positionPoints, _groundElevationPoints);
            _wayElevation = CubicSpline.InterpolateAkima(_positionPoints, _wayElevationPoints);
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Outside the sampled stations, the ground elevation is held at the first or last value.
        /// </summary>
        public double InterpolateGround(double station)
        {
            return InterpolateGroundLinear(station);
        }

        public double InterpolateWay(double station)
        {
            return InterpolateWayAkima(station);
        }

        /// <summary>
        /// Stations and both elevations are scaled together, so a factor of 2 doubles distances and
        /// heights alike. All three lists must have the same count.
        /// </summary>
        public void Scale(double scale)
        {
            for (int i = 0; i < _positionPoints.Count; i++)
            {
                _positionPoints[i] *= scale;
                _groundElevationPoints[i] *= scale;
                _wayElevationPoints[i] *= scale;
            }
            _groundElevation = CubicSpline.InterpolateAkima(_positionPoints, _groundElevationPoints);
            _wayElevation = CubicSpline.InterpolateAkima(_positionPoints, _wayElevationPoints);
        }

        protected double InterpolateGroundAkima(double station)
        {
            return _groundElevation.Interpolate(station);
        }

        /// <summary>
        /// Expects ascending stations. Example: stations 0, 10, 20 with ground 5, 7, 4 at station
        /// 15 finds 10 &lt; 15 &lt; 20, a slope of (4 - 7) / 10 = -0.3, and a result of 7 + 5 *
        /// -0.3 = 5.5.
        /// </summary>
        protected double InterpolateGroundLinear(double station)
        {
            if (station >= _positionPoints.First() && station <= _positionPoints.Last())
            {
                int j = 1;
                int i = 0;
                for (int n = _positionPoints.Count - 1; i < n; i++)
                {
                    if (_positionPoints[i] == station)
                    {
                        return _groundElevationPoints[i];
                    }
                    if (_positionPoints[i] < station)
                    {
                        if (_positionPoints[j = i + 1] > station)
                        {
                            var curvature = (_groundElevationPoints[j] - _groundElevationPoints[i]) / (_positionPoints[j] - _positionPoints[i]);
                            return _groundElevationPoints[i] + (station - _positionPoints[i]) * curvature;
                        }
                    }
                }
                // The loop stops before the last index, so this check catches a station equal to
                // the last one.
                if (_positionPoints[i] == station)
                {
                    return _groundElevationPoints[i];
                }
            }
            else
            {
                if (station < _positionPoints.First())
                {
                    return _groundElevationPoints.First();
                }
                else
                {
                    return _groundElevationPoints.Last();
                }
            }
            // Reached only when no pair of samples brackets the station, for example with unsorted
            // stations.
            throw new ArgumentOutOfRangeException();
        }

        protected double InterpolateWayAkima(double station)
        {
            return _wayElevation.Interpolate(station);
        }
        #endregion Methods
    }
}
