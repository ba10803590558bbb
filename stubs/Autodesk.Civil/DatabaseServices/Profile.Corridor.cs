// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a profile.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// A profile: grades between its PVIs, with a symmetric parabola of the PVI's curve length
    /// around each inner PVI.
    /// </summary>
    public partial class Profile : Entity
    {
        internal readonly List<ProfilePVI> PVIList = new List<ProfilePVI>();

        public string Name { get; set; }

        public ProfileType ProfileType { get; set; }

        public IEnumerable<ProfilePVI> PVIs
        {
            get { return PVIList; }
        }

        public double StartingStation
        {
            get { return PVIList.Count > 0 ? PVIList[0].Station : 0; }
        }

        public double EndingStation
        {
            get { return PVIList.Count > 0 ? PVIList[PVIList.Count - 1].Station : 0; }
        }

        /// <summary>The elevation at a station; a station outside the profile throws.</summary>
        public double ElevationAt(double station)
        {
            if (PVIList.Count == 0 || station < StartingStation - 1e-9 || station > EndingStation + 1e-9)
                throw new ArgumentOutOfRangeException("station");
            for (int i = 1; i < PVIList.Count - 1; i++)
            {
                var pvi = PVIList[i];
                double half = pvi.VerticalCurveLength / 2;
                if (half > 0 && station > pvi.Station - half && station < pvi.Station + half)
                {
                    double gIn = Grade(i - 1), gOut = Grade(i), x = station - (pvi.Station - half);
                    return pvi.Elevation - gIn * half + gIn * x + (gOut - gIn) * x * x / (2 * pvi.VerticalCurveLength);
                }
            }
            int k = 0;
            while (k < PVIList.Count - 2 && station > PVIList[k + 1].Station)
                k++;
            if (PVIList.Count == 1)
                return PVIList[0].Elevation;
            return PVIList[k].Elevation + Grade(k) * (station - PVIList[k].Station);
        }

        private double Grade(int i)
        {
            return (PVIList[i + 1].Elevation - PVIList[i].Elevation) / (PVIList[i + 1].Station - PVIList[i].Station);
        }
    }
}
