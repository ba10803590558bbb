// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): lofted and boolean solids. No solid modeller stands behind them: a loft keeps its cross sections, guides, path and options, a boolean operation keeps the operation and the other solid.
using System;
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Solid3d
    {
        private readonly List<Tuple<BooleanOperationType, Solid3d>> _booleanOperations = new List<Tuple<BooleanOperationType, Solid3d>>();

        public Solid3d()
        {
        }

        public IList<Entity> LoftCrossSections { get; private set; }

        public IList<Entity> LoftGuides { get; private set; }

        public Entity LoftPath { get; private set; }

        public LoftOptions LoftOptions { get; private set; }

        /// <summary>The operations applied to this solid, in order.</summary>
        public IList<Tuple<BooleanOperationType, Solid3d>> BooleanOperations
        {
            get { return _booleanOperations; }
        }

        public void CreateLoftedSolid(Entity[] crossSectionCurves, Entity[] guideCurves, Entity pathCurve, LoftOptions options)
        {
            LoftCrossSections = crossSectionCurves.ToList();
            LoftGuides = guideCurves.ToList();
            LoftPath = pathCurve;
            LoftOptions = options;
        }

        public void CreateLoftedSolid(LoftProfile[] crossSections, LoftProfile[] guides, LoftProfile pathProfile, LoftOptions options)
        {
            CreateLoftedSolid(crossSections.Select(p => p.Entity).ToArray(), guides.Select(p => p.Entity).ToArray(),
                pathProfile != null ? pathProfile.Entity : null, options);
        }

        public void BooleanOperation(BooleanOperationType operation, Solid3d solid)
        {
            _booleanOperations.Add(Tuple.Create(operation, solid));
        }
    }
}
