using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using REX.Bridges.Common.Bridge.Analytical;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Extension.Analytical;
using REX.Bridges.Common.Bridge.Interfaces.Analytical;
using REX.Bridges.Common.Bridge.Interfaces;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Abstract class that adds the possibility of having linked bearings to a base support.
    /// </summary>
    public abstract class BSupportWithBearings : BSupport
    {
        #region Variables

        /// <summary>
        /// Bearings of the support.
        /// </summary>
        BBearings m_bearings;

        /// <summary>
        /// Create Bearings for the support.
        /// </summary>
        bool _createBearings;

        #endregion
        #region Initialization

        /// <summary>
        /// Constructor without existing parent support.
        /// </summary>
        /// <param name="bridge"></param>
        /// <param name="createBearings">True if you want a bearings component.</param>
        public BSupportWithBearings(BBridge bridge, bool createBearings) : base(bridge)
        {
            // Only the flag is stored here; the bearings object is created on first call to
            // GetBearings, and this flag alone decides whether one can exist.
            _createBearings = createBearings;
        }

        /// <summary>
        /// Constructor for deserialize.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public BSupportWithBearings(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Creation method in case of being deserialized.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected override void OnCreating(SerializationInfo info, StreamingContext context)
        {
            base.OnCreating(info, context);
            StreamingContext b = NewStreamingContext();
            
            // Only data with deserialized version 0 carries the flag and the bearings in this
            // support's own entries. For other versions the flag keeps its default of false.
            if(Bridge.DeserializedVersion == 0)
            {
                _createBearings = info.GetBoolean("CreateBearings");

                if (_createBearings)
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    // Version 0 bearings are read through the obsolete path, using the new
                    // streaming context b rather than the incoming one.
                    m_bearings = (BBearings)BEx.Deserialize(info, b, "Bearings");
#pragma warning restore CS0618 // Type or member is obsolete
                }
            }
        }
        /// <summary>
        /// Drops the bearings read from an older file version after deserialization.
        /// </summary>
        /// <param name="sourceVersion"></param>
        /// <param name="destinationVersion"></param>
        public void DoDeserializationCleanup(BBridgeVersionInfo sourceVersion, BBridgeVersionInfo destinationVersion)
        {
            // Applies only when going from version 0 to Version201302. The bearings read in
            // OnCreating are discarded and the flag cleared, so GetBearings returns null from then
            // on.
            if(sourceVersion == 0 && destinationVersion == BBridgeVersionInfo.Version201302)
            {
                m_bearings = null;
                _createBearings = false;
            }
        }

        #endregion
        #region IBElementWithBearings Members
        /// <summary>
        /// Gets true if the support has Bearings.
        /// </summary>
        protected bool CreateBearings => _createBearings;

        /// <summary>
        /// Method activated when a parameter changes.
        /// </summary>
        /// <param name="parameter"></param>
        public override void NotifyParameterChanged(IBParameter parameter)
        {
            base.NotifyParameterChanged(parameter);

            // Changes made during initialization do not rename the bearings.
            if (Initializing) return;

            // Only a station change triggers the rename, and only when bearings are enabled, so
            // GetBearings is not null here.
            if (parameter.BridgeName == "Station" && _createBearings)
            {
                (GetBearings() as BBearings).OnNameChangedExternal();
            }
        }
        /// <summary>
        /// Gets the bearings of the support.
        /// </summary>
        /// <returns></returns>
        public BBearings GetBearings()
        {
            // Returns null when bearings are disabled, so callers must check the result. Otherwise
            // one instance is created on first request and reused.
            if (!_createBearings) return null;

            if (m_bearings == null)
                m_bearings = new BBearings(this);
            return m_bearings;
        }

        #endregion

        #region ISerializable Members
        /// <summary>
        /// Returns the object when it is serialized.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        #endregion

        #region Other Members

        /// <summary>
        /// Gets the elements of the support with bearings.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<BElement> GetElements()
        {
            foreach (BElement e in base.GetElements())
                yield return e;

            // Enumerating this creates the bearings object if it does not exist yet.
            if (_createBearings)
            {
                yield return GetBearings();
            }
        }
        /// <summary>
        /// Method activated when a category change.
        /// </summary>
        /// <param name="args"></param>
        protected override void BElementCategoryChangedInternal(ListChangedEventArgs args)
        {
            base.BElementCategoryChangedInternal(args);
            // The base handler runs even during initialization; the bearing updates below do not.
            if (Initializing) return;

            // Bearing geometry is updated and refreshed only when the changed category is of the
            // no-slope type.
            IBElementCategoryType type = BElementCategory.Slope.Sub.NoSlope.ElementCategoryType;

            if(Categories[args.NewIndex].ElementCategoryType.Equals(type))
            {
                if(_createBearings)
                {
                    GetBearings().Update(Categories[args.NewIndex]);
                    GetBearings().RefreshBearings();
                }
            }
            // Only the first element in the with-first mechanism forwards the category to
            // OnDBridgeDataChanged.
            if(AsIBElementWithFirst.IsFirst)
            {
                OnDBridgeDataChanged(Categories[args.NewIndex]);
            }
            if (_createBearings)
            {
                // Parameter values are re-read after every category change, whatever its type.
                GetBearings().ReadParameterValues();
            }
        }
        #endregion
    }
}
