/*
 * Models a bearing group made of two one-bent groups at the same support, one front and one back,
 * and keeps both in step with the outer group. NotifyParameterChanged copies the outer group's
 * geometry, count and offset parameters into both children, and the back bent takes the negated
 * offset from the support station. Family and type names reach the children through the change
 * hooks. The children are serialized as a two-item list, front first. The accessors expose each
 * child's left, right and center bearing and pedestal sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.REX.Foundation;
using REX.Bridges.Common.BridgeDataModel.Export;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Bridge.Validation;
using DataModel = REX.Bridges.Common.BridgeDataModel;

using System.Runtime.Serialization;
using System.Security.Permissions;

namespace REX.Bridges.Common.Bridge
{
    [Serializable()]
    public class BTwoBentBearingGroup : BOneBentBearingGroup
    {
        /// <summary>
        /// Both constructors assign these only after the base constructor returns, so any virtual
        /// call made earlier sees them as null.
        /// </summary>
        BOneBentBearingGroup _frontBearingGroup;
        BOneBentBearingGroup _backBearingGroup;

        /// <summary>
        /// Field initializers run before the base constructor, so this is false throughout base
        /// construction, and NotifyParameterChanged stops before it reaches the still-missing
        /// children.
        /// </summary>
        bool _initialized = false;

        public BTwoBentBearingGroup(BBridge bridge, BSupport support, double offsetFromSupportStation,
            BElementSetCount bearingSetCountPerBent)
            : base(bridge, support, bearingSetCountPerBent)
        {
            _frontBearingGroup = new BOneBentBearingGroup(bridge, support, bearingSetCountPerBent);
            _backBearingGroup = new BOneBentBearingGroup(bridge, support, bearingSetCountPerBent);

            // IsFront is the only setting that tells the two otherwise identically built children
            // apart.
            _frontBearingGroup.IsFront = true;
            _backBearingGroup.IsFront = false;

            // Turned on before OffsetFromSupportStation is assigned below, so the _initialized
            // check cannot stop that value from being forwarded.
            _initialized = true;

            // Both children start with this group's family and type names.
            _frontBearingGroup.FamilyName = FamilyName;
            _backBearingGroup.FamilyName = FamilyName;

            _frontBearingGroup.FamilyTypeName = FamilyTypeName;
            _backBearingGroup.FamilyTypeName = FamilyTypeName;

            OffsetFromSupportStation = offsetFromSupportStation;

            // Makes the offset from the support station visible under the BearingSet group; the
            // two bents are placed with this offset and its negation.
            GetParameterByBridgeName("OnSupportElement_OffsetFromSupportStation").Visible = true;
            GetParameterByBridgeName("OnSupportElement_OffsetFromSupportStation").GroupName = "BearingSet";
        }

        /// <summary>
        /// Rebuilds the children from the list that GetObjectData writes under "BearingGroups".
        /// Index 0 is the front child and index 1 the back, so both methods must keep this order.
        /// </summary>
        protected BTwoBentBearingGroup(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            List<BOneBentBearingGroup> l = new List<BOneBentBearingGroup>();
            BEx.Deserialize(info, context, "BearingGroups", l);

            _frontBearingGroup = l[0];
            _backBearingGroup = l[1];

            _initialized = true;
        }

        public BOneBentBearingGroup FrontBearingGroup
		{
			get { return _frontBearingGroup; }
		}
			
		public BOneBentBearingGroup BackBearingGroup
		{
			get { return _backBearingGroup; }
		}

        public BBearingSet2 FrontLeftBearingSet
        {
            get { return _frontBearingGroup.LeftBearingSet; }
        }
        public BBearingSet2 FrontRightBearingSet
        {
            get { return _frontBearingGroup.RightBearingSet; }
        }

        public BBearingSet2 FrontCenterBearingSet
        {
            get { return _frontBearingGroup.CenterBearingSet; }
        }

        public BBearingPedestalSet FrontLeftBearingPedestalSet
        {
            get { return _frontBearingGroup.LeftBearingPedestalSet; }
        }

        public BBearingPedestalSet FrontRightBearingPedestalSet
        {
            get { return _frontBearingGroup.RightBearingPedestalSet; }
        }

        public BBearingPedestalSet FrontCenterBearingPedestalSet
        {
            get { return _frontBearingGroup.CenterBearingPedestalSet; }
        }

        public BBearingSet2 BackLeftBearingSet
        {
            get { return _backBearingGroup.LeftBearingSet; }
        }
        public BBearingSet2 BackRightBearingSet
        {
            get { return _backBearingGroup.RightBearingSet; }
        }

        public BBearingSet2 BackCenterBearingSet
        {
            get { return _backBearingGroup.CenterBearingSet; }
        }

        public BBearingPedestalSet BackLeftBearingPedestalSet
        {
            get { return _backBearingGroup.LeftBearingPedestalSet; }
        }

        public BBearingPedestalSet BackRightBearingPedestalSet
        {
            get { return _backBearingGroup.RightBearingPedestalSet; }
        }

        public BBearingPedestalSet BackCenterBearingPedestalSet
        {
            get { return _backBearingGroup.CenterBearingPedestalSet; }
        }

        /// <summary>
        /// Reads only the front child, which relies on both children holding the same count; the
        /// setter writes both to keep them equal.
        /// </summary>
        public BElementSetCount BearingSetCount
        {
            get
            {
                return _frontBearingGroup.BearingSetCount;
            }
            set
            {
                _frontBearingGroup.BearingSetCount = value;
                _backBearingGroup.BearingSetCount = value;
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            List<BOneBentBearingGroup> l = new List<BOneBentBearingGroup>();
            l.Add(_frontBearingGroup);
            l.Add(_backBearingGroup);

            BEx.Serialize(info, context, "BearingGroups", l);
        }

        /// <summary>
        /// True when element is any of the six bearing or pedestal sets of either child.
        /// </summary>
        public override bool Contains(IBOnSupportElementSet element)
        {
            if (FrontLeftBearingSet == element || FrontRightBearingSet == element ||
                FrontLeftBearingPedestalSet == element || FrontRightBearingPedestalSet == element ||
                BackLeftBearingSet == element || BackRightBearingSet == element ||
                BackLeftBearingPedestalSet == element || BackRightBearingPedestalSet == element ||
                BackCenterBearingPedestalSet == element || BackCenterBearingSet == element ||
                FrontCenterBearingPedestalSet == element || FrontCenterBearingSet == element)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The null check covers a call made before the children exist. The children are updated
        /// first, then the base hook runs.
        /// </summary>
        protected override void OnFamilyNameChanged()
        {
            if (_frontBearingGroup != null)
            {
                _frontBearingGroup.FamilyName = FamilyName;
                _backBearingGroup.FamilyName = FamilyName;
            }

            base.OnFamilyNameChanged();
        }

        /// <summary>
        /// A null type name is not forwarded, so the children keep their previous type name.
        /// </summary>
        protected override void OnFamilyTypeNameChanged()
        {
            if (FamilyTypeName != null)
            {
                if (_frontBearingGroup != null)
                {
                    _frontBearingGroup.FamilyTypeName = FamilyTypeName;
                    _backBearingGroup.FamilyTypeName = FamilyTypeName;
                }
            }

            base.OnFamilyTypeNameChanged();
        }

        /// <summary>
        /// Yields only the two children, front first, then back.
        /// </summary>
        public override IEnumerable<BElement> GetElements()
        {
            yield return _frontBearingGroup;
            yield return _backBearingGroup;
        }

        /// <summary>
        /// Forwards a change to both children by matching BridgeName and copying this group's
        /// current value. The base handler runs first. Nothing is forwarded while Initializing is
        /// true or before _initialized is set, and names not listed here reach no child.
        /// </summary>
        public override void NotifyParameterChanged(IBParameter parameter)
        {
            base.NotifyParameterChanged(parameter);

            if (this.Initializing == true)
            {
                return;
            }

            if (_initialized == false)
            {
                return;
            }

            if (parameter.BridgeName == "Bearings_BearingPedestalWidth")
            {
                _frontBearingGroup.BearingPedestalWidth = this.BearingPedestalWidth;
                _backBearingGroup.BearingPedestalWidth = this.BearingPedestalWidth;
            }

            if (parameter.BridgeName == "Bearings_MinBearingPedestalHeight")
            {
                _frontBearingGroup.BearingPedestalMinHeight = this.BearingPedestalMinHeight;
                _backBearingGroup.BearingPedestalMinHeight = this.BearingPedestalMinHeight;
            }

            // The Depth parameters map onto the Thickness properties.
            if (parameter.BridgeName == "Bearings_BearingPedestalDepth1")
            {
                _frontBearingGroup.BearingPedestalThickness1 = this.BearingPedestalThickness1;
                _backBearingGroup.BearingPedestalThickness1 = this.BearingPedestalThickness1;
            }

            if (parameter.BridgeName == "Bearings_BearingPedestalDepth2")
            {
                _frontBearingGroup.BearingPedestalThickness2 = this.BearingPedestalThickness2;
                _backBearingGroup.BearingPedestalThickness2 = this.BearingPedestalThickness2;
            }

            if (parameter.BridgeName == "Bearings_BearingHeight")
            {
                _frontBearingGroup.BearingHeight = this.BearingHeight;
                _backBearingGroup.BearingHeight = this.BearingHeight;
            }

            if (parameter.BridgeName == "Bearings_BearingDepth")
            {
                _frontBearingGroup.BearingThickness = this.BearingThickness;
                _backBearingGroup.BearingThickness = this.BearingThickness;
            }

            if (parameter.BridgeName == "Bearings_BearingWidth")
            {
                _frontBearingGroup.BearingWidth = this.BearingWidth;
                _backBearingGroup.BearingWidth = this.BearingWidth;
            }

            // The first and second bearing counts and insets are forwarded separately, matching
            // the two groups placed along a cross section.
            if (parameter.BridgeName == "Bearings_NBearings1")
            {
                _frontBearingGroup.NBearings1 = this.NBearings1;
                _backBearingGroup.NBearings1 = this.NBearings1;
            }

            if (parameter.BridgeName == "Bearings_LeftmostBearingOffset1")
            {
                _frontBearingGroup.LeftmostBearingOffset1 = this.LeftmostBearingOffset1;
                _backBearingGroup.LeftmostBearingOffset1 = this.LeftmostBearingOffset1;
            }

            if (parameter.BridgeName == "Bearings_RightmostBearingOffset1")
            {
                _frontBearingGroup.RightmostBearingOffset1 = this.RightmostBearingOffset1;
                _backBearingGroup.RightmostBearingOffset1 = this.RightmostBearingOffset1;
            }

            if (parameter.BridgeName == "Bearings_NBearings2")
            {
                _frontBearingGroup.NBearings2 = this.NBearings2;
                _backBearingGroup.NBearings2 = this.NBearings2;
            }

            if (parameter.BridgeName == "Bearings_LeftmostBearingOffset2")
            {
                _frontBearingGroup.LeftmostBearingOffset2 = this.LeftmostBearingOffset2;
                _backBearingGroup.LeftmostBearingOffset2 = this.LeftmostBearingOffset2;
            }

            if (parameter.BridgeName == "Bearings_RightmostBearingOffset2")
            {
                _frontBearingGroup.RightmostBearingOffset2 = this.RightmostBearingOffset2;
                _backBearingGroup.RightmostBearingOffset2 = this.RightmostBearingOffset2;
            }

            // The back bent gets the negated value, so an offset of 0.6 gives 0.6 at the front and
            // -0.6 at the back.
            if (parameter.BridgeName == "OnSupportElement_OffsetFromSupportStation")
            {
                _frontBearingGroup.OffsetFromSupportStation = this.OffsetFromSupportStation;
                _backBearingGroup.OffsetFromSupportStation = -this.OffsetFromSupportStation;
            }
        }

        /// <summary>
        /// The base implementation is not called; only the two children are changed, front first.
        /// </summary>
        public override void ConcatBearingSets()
        {
            _frontBearingGroup.ConcatBearingSets();
            _backBearingGroup.ConcatBearingSets();
        }

        public override void DivideBearingSets()
        {
            _frontBearingGroup.DivideBearingSets();
            _backBearingGroup.DivideBearingSets();
        }

        /// <summary>
        /// Each read builds a new validator around this group.
        /// </summary>
        public override BElementValidator2 Validator
        {
            get
            {
                return new BElementValidator2(this);
            }
        }

    }
}
