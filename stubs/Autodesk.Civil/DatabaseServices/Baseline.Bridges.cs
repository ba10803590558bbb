// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the assembly applied at a station.
using System;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Baseline
    {
        /// <summary>The assembly applied at the station (within a millimetre), null when none is.</summary>
        public AppliedAssembly GetAppliedAssemblyAtStation(double station)
        {
            return BaselineRegions.SelectMany(r => r.AppliedAssemblies).FirstOrDefault(a => Math.Abs(a.Station - station) < 1e-3);
        }
    }
}
