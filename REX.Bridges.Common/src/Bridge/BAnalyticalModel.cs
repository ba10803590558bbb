using System.Collections.Generic;

using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Bridge.Analytical;
using REX.Bridges.Common.Collections;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// A bridge element analytical model.
    /// This model is intended to be used as a bridge element analytical model facade.
    /// </summary>
    public class BAnalyticalModel :
        BExtensionChildObject<BElement>
    {
        #region Private fields

        /// <summary>
        /// Curves list.
        /// </summary>
        private readonly IList<BAnalyticalCurve> _Curves;
        /// <summary>
        /// Outline list.
        /// </summary>
        private readonly IList<BAnalyticalCurve> _Outline;
        /// <summary>
        /// Points list.
        /// </summary>
        private readonly IList<BAnalyticalPoint> _Points;

        #endregion

        #region Constructor

        /// <summary>
        /// Basic constructor.
        /// </summary>
        /// <param name="element">Bridge element.</param>
        /// <param name="curves">Curves list.</param>
        /// <param name="outline">Outline list.</param>
        /// <param name="points">Points list.</param>
        public BAnalyticalModel(BElement element, IEnumerable<BAnalyticalCurve> curves, IEnumerable<BAnalyticalCurve> outline, IEnumerable<BAnalyticalPoint> points) :
            base(element)
        {
            // A null argument leaves the matching list null rather than empty, so every reader of
            // Curves, Outline or Points must check for null, as Exists and ToString do.
            if (curves != null)
            {
                // An argument that is already a BReadOnlyCollection is kept as it is; any other
                // sequence is wrapped in a read-only collection.
                _Curves = curves as BReadOnlyCollection<BAnalyticalCurve> ??
                    new BReadOnlyCollection<BAnalyticalCurve>((object)points as List<BAnalyticalCurve> ?? new List<BAnalyticalCurve>(curves));
            }
            if (outline != null)
            {
                _Outline = outline as BReadOnlyCollection<BAnalyticalCurve> ??
                    new BReadOnlyCollection<BAnalyticalCurve>((object)points as List<BAnalyticalCurve> ?? new List<BAnalyticalCurve>(outline));
            }
            if (points != null)
            {
                // A List argument is wrapped without copying, so later changes to that list
                // through other references show through Points; any other sequence is copied
                // first.
                _Points = points as BReadOnlyCollection<BAnalyticalPoint> ??
                    new BReadOnlyCollection<BAnalyticalPoint>(points as List<BAnalyticalPoint> ?? new List<BAnalyticalPoint>(points));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets string representation of this entity.
        /// </summary>
        /// <returns>String representation of this entity.</returns>
        public override string ToString()
        {
            // Only curves and points are listed; an element with no curves and no points gives
            // just its name.
            string str = Element.Name;

            if (Curves != null && Curves.Count > 0)
            {
                str += System.Environment.NewLine + "---Curves---" + System.Environment.NewLine + Curves.ToString();
            }

            if (Points != null && Points.Count > 0)
            {
                str += System.Environment.NewLine + "---Points---" + System.Environment.NewLine + Points.ToString();
            }

            return str;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets bridge element.
        /// </summary>
        public BElement Element
        {
            // The parent is passed to the base constructor, so this yields null only if that
            // parent is not a BElement.
            get { return ExtensionParentObject as BElement; }
        }

        /// <summary>
        /// Gets a value indicating whether this Analytical model exists.
        /// </summary>
        public virtual bool Exists
        {
            // Both null and empty lists count as absent, so a model built with empty curves and
            // points reports false. Outline is not checked, so outline curves alone never make the
            // model exist.
            get { return (Curves != null && Curves.Count > 0 || Points != null && Points.Count > 0); }
        }

        /// <summary>
        /// Gets a list contains all curves.
        /// </summary>
        public IList<BAnalyticalCurve> Curves
        {
            get { return _Curves; }
        }

        /// <summary>
        /// Gets outline list.
        /// </summary>
        public IList<BAnalyticalCurve> Outline
        {
            get { return _Outline; }
        }

        /// <summary>
        /// Gets a list contains all points.
        /// </summary>
        public IList<BAnalyticalPoint> Points
        {
            get { return _Points; }
        }

        #endregion
    }
}
