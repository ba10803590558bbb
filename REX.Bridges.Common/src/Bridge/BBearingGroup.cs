using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Class defining a collection of bridge bearings.
    /// </summary>
    public abstract class BBearingGroup : BOnSupportElement
    {
        #region Initialization

        /// <summary>
        /// Gets true if the group contains the given element.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public abstract bool Contains(IBOnSupportElementSet element);

        /// <summary>
        /// Constructor for the bearings.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="support"></param>
        /// <param name="offsetFromSupportStation"></param>
        public BBearingGroup(BBridge b, BSupport support, double offsetFromSupportStation)
            : base(b, support, offsetFromSupportStation)
        { }

        /// <summary>
        /// Constructor for serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public BBearingGroup(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// Method called when there is a change in the property of the support that has this bearing group.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnSupportPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnSupportPropertyChanged(sender, e);
            // The group name includes the support name, so a station change on the support raises
            // a name change here.
            if (e.PropertyName == "Station")
            {
                OnNameChanged();
            }
        }
        #endregion

        #region BElement members

        #region Name and index

        /// <summary>
        /// Gets the name of the bearings.
        /// </summary>
        public override string Name
        {
            get
            {
                // While deserializing, Support is not read and only the generic bearings word is
                // returned. Otherwise the form is "<support name>, <bearings word>".
                if (!Deserializing)
                    return Support.Name + ", " + Strings.Bridge.ElementName_BBearings;
                else
                    return Strings.Bridge.ElementName_BBearings;
            }
        }
        #endregion

        #region Factory

        /// <summary>
        /// Enables the first-element mechanism.
        /// </summary>
        public override bool EnableBElementWithFirstMechanism
        {
            get
            {
                // The first-element mechanism is always enabled for bearing groups.
                return true;
            }
        }
        /// <summary>
        /// Creates the revit member associated with this element.
        /// </summary>
        /// <returns></returns>
        protected override IBElementRevit NewRevit()
        {
            return new BBearingGroupRevit(this);
        }

        #endregion

        #endregion

        #region BBearingGroupRevit

        /// <summary>
        /// Implementation of the revit side for BBearingGroup.
        /// </summary>
        protected class BBearingGroupRevit : BElementRevit<BBearingGroup>
        {
            /// <summary>
            /// Files directory.
            /// </summary>
            BDefaultPathRevit _familyFilesDirectory = BDefaultPathsRevit.Bearing;
            /// <summary>
            /// Constructor for the revit implementation for BBearingGroup.
            /// </summary>
            /// <param name="bearings"></param>
            public BBearingGroupRevit(BBearingGroup bearings)
                : base(bearings)
            {

            }
            /// <summary>
            /// Updates the path where the Revit families for this element are stored.
            /// </summary>
            protected override void UpdateDefaultFamilyPaths()
            {
                // Both family paths point at the bearing directory, the same one used by single
                // bearings.
                DefaultBothCore = _familyFilesDirectory;

            }
            /// <summary>
            /// Refreshes the bearings from revit.
            /// </summary>
            public override void RefreshFromFamily()
            {
                // Refreshing from the family is skipped while the group is initializing.
                if (!Element.Initializing)
                {
                    base.RefreshFromFamily();
                }
            }
        }

        #endregion
    }
}
