// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a corridor.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class Corridor : Entity
    {
        public Corridor()
        {
            Baselines = new List<Baseline>();
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public ObjectId CodeSetStyleId { get; internal set; }

        /// <summary>
        /// A plain List here, unlike Civil 3D's BaselineCollection.
        /// </summary>
        public List<Baseline> Baselines { get; private set; }
    }
}
