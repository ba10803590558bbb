using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge.StringExtraction
{
    /// <summary>
    /// Base of the string extraction of one element: the element names its strings and gives
    /// their points at a cross section; a string is the line of those points over the element's
    /// cross sections.
    /// </summary>
    public abstract class SupportsStringsBElement<T> : BExtensionChildObject<T>, ISupportsStringsBElement where T : BSpannedElement
    {
        protected SupportsStringsBElement(T element)
            : base(element)
        {
        }

        public virtual T Element
        {
            get { return Parent; }
        }

        public abstract IList<string> StringNames();

        public abstract IDictionary<string, BXyz> GetPointsAtCrossSection(BCrossSection cs);

        /// <summary>
        /// The points of the string at each of the element's cross sections.
        /// </summary>
        public virtual IList<BXyz> GetStringPoints(string name)
        {
            CheckStringName(name);

            var points = new List<BXyz>();
            foreach (BCrossSection crossSection in Element.CrossSections)
            {
                BXyz point;
                if (GetPointsAtCrossSection(crossSection).TryGetValue(name, out point))
                {
                    points.Add(point);
                }
            }
            return points;
        }

        /// <summary>
        /// Whether the element gives its own profile curves (GetProfileCurves).
        /// </summary>
        public virtual bool SupportsSpecialProfiles
        {
            get { return false; }
        }

        public virtual IList<BCurve> GetProfileCurves(string name)
        {
            BException.ThrowNotSupportedException("GetProfileCurves", "Strings", GetType());
            return null;
        }

        /// <summary>
        /// Throws when the element has no string of that name.
        /// </summary>
        protected virtual void CheckStringName(string name)
        {
            if (!StringNames().Contains(name))
            {
                BException.ThrowArgumentExceptionValueNotSupported(name, GetType());
            }
        }

        #region IBElementContext

        public virtual REXInterfaceType Context
        {
            get { return REXInterfaceType.Civil3D; }
        }

        public virtual bool CanInitialize()
        {
            return true;
        }

        public virtual bool CanInitialize(SerializationInfo info, StreamingContext context)
        {
            return true;
        }

        /// <summary>
        /// The strings are made by the extension that extracts them; nothing to create here.
        /// </summary>
        public virtual bool Create()
        {
            return true;
        }

        public virtual void Refresh()
        {
        }

        public virtual bool Update()
        {
            return true;
        }

        #endregion
    }
}
