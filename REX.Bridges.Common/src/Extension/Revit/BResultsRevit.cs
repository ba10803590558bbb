/*
 * Holds the Revit elements, built-in categories and views tied to an extension, each in its own
 * list. No property has a setter, so callers fill the lists in place.
 */
using Autodesk.Revit.DB;
using RoadDataModel;
using RoadDataModel.Serialization;
using System.Collections.Generic;

namespace REX.Bridges.Common.Extension.Revit
{
    public class BResultsRevit
        : BExtensionObject
    {
        #region Constructor

        /// <summary>
        /// Only passes the extension to the BExtensionObject base. The three backing lists stay
        /// null until their property is first read.
        /// </summary>
        public BResultsRevit(BExtension extension)
            : base(extension)
        {
        }

        #endregion

        #region Properties

        //Elements to visualize
        private List<Element> _Elements;
        public virtual List<Element> Elements
        {
            get
            {
                // The first read creates an empty list and later reads return that same instance,
                // so the getter never returns null. Categories and Views follow the same pattern.
                if (_Elements == null)
                {
                    _Elements = new List<Element>();
                }
                return _Elements;
            }
        }

        private List<BuiltInCategory> _Categories;
        public virtual List<BuiltInCategory> Categories
        {
            get
            {
                if (_Categories == null)
                {
                    _Categories = new List<BuiltInCategory>();
                }
                return _Categories;
            }
        }

        private List<View> _Views;
        public virtual List<View> Views
        {
            get
            {
                if (_Views == null)
                {
                    _Views = new List<View>();
                }
                return _Views;
            }
        }
        #endregion
    }
}
