// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a baseline region.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// A station range of a baseline with the assembly applied along it: at the start and then
    /// every Frequency; the end gets its own station only when a step lands on it.
    /// </summary>
    public partial class BaselineRegion
    {
        internal Baseline Baseline;
        internal Assembly Assembly;
        private List<AppliedAssembly> _applied;

        public string Name { get; set; }

        public double StartStation { get; set; }

        public double EndStation { get; set; }

        public double Frequency { get; set; }

        public ObjectId AssemblyId
        {
            get { return Assembly != null ? Assembly.ObjectId : ObjectId.Null; }
        }

        public double[] SortedStations()
        {
            var stations = new List<double>();
            if (Frequency > 0)
            {
                for (int i = 0; StartStation + i * Frequency <= EndStation + 1e-9; i++)
                    stations.Add(StartStation + i * Frequency);
            }
            else
            {
                stations.Add(StartStation);
            }
            return stations.ToArray();
        }

        /// <summary>The assembly applied at each station; none without an assembly.</summary>
        public List<AppliedAssembly> AppliedAssemblies
        {
            get
            {
                if (_applied == null)
                {
                    _applied = Assembly == null ? new List<AppliedAssembly>()
                        : SortedStations().Select(station => Assembly.Apply(station, Baseline.GradeElevation(station))).ToList();
                }
                return _applied;
            }
        }
    }
}
