/*
 * Defines a bridge girder whose editable dimensions and Revit family file both depend on three
 * category choices: material, symmetry and height type. Each dimension is a BParameter created
 * lazily by a Core property and guarded by a membership check, so the gated accessors reach the
 * real parameter only while the Parameters collection holds it. GetParameters builds the girder's
 * list by testing the categories in a fixed order, and the nested Revit class runs a similar set
 * of tests to pick a default family path. Category changes are forwarded as bridge data only by
 * the first element of a group, and the end heights are read directly from the front and back
 * parameters.
 */
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Girder spanning between a front and a back support. Its parameter list is not fixed:
    /// GetParameters picks the dimensions from the girder's categories (material, symmetry, height
    /// type), and the nested Revit class picks the family file from the same categories.
    /// </summary>
    [Serializable]
    public class BGirdersTypeViewNEW : BSpannedElement
    {
        /// <summary>
        /// Backing field for MiddleHeightParameterCore. It is null until that getter first runs,
        /// and it is declared apart from the seventeen fields below.
        /// </summary>
        BParameter<IBLength> _MiddleHeightParameterCore;

        /// <summary>
        /// Backing fields for the remaining dimensions. Each is filled on first access by its Core
        /// property, and the shown code never resets one to null afterwards.
        /// </summary>
        BParameter<IBLength> _HeightParameterCore, _TopHeightParameterCore, _TopSlopeHeightParameterCore,
            _BottomSlopeHeightParameterCore, _BottomHeightParameterCore, _TopWidthParameterCore,
            _CenterWidthParameterCore, _BottomWidthParameterCore, _FrontHeightParameterCore,
            _BackHeightParameterCore, _BackLengthParameterCore, _FrontLengthParameterCore,
            _Height1ParameterCore, _FrontLengthSegment1ParameterCore, _BackLengthSegment1ParameterCore,
            _LengthSegment1ParameterCore, _LengthSegment2ParameterCore;

        /// <summary>
        /// The front and back supports go to the BSpannedElement base unchanged. The only
        /// girder-specific step here is applying the labels.
        /// </summary>
        public BGirdersTypeViewNEW(BBridge b, BSupport frontSupport, BSupport backSupport) :
            base(b, frontSupport, backSupport)
        {
            // Labels are not stored, so both the normal and the deserialization constructors must
            // apply them.
            SetParameterTexts();
        }

        /// <summary>
        /// The base creation logic runs first, and the girder presets are applied after it. A
        /// girder built through the deserialization constructor does not pass through this method's
        /// presets in the shown code.
        /// </summary>
        protected override void OnCreating()
        {
            base.OnCreating();

            // New girders start as concrete, non-symmetric and constant height. These presets
            // decide which parameters GetParameters yields first.
            Preset(BElementCategory.BElement.Type.Girder,
                BElementCategory.Girder.Type.Concrete,
                BElementCategory.Girder.SymmetryType.NonSymmetric,
                BElementCategory.Girder.HeightType.ConstantHeight);
            // Marks each preset category type as visible, so all three choices can be shown.
            PresetVisibleTypes(BElementCategory.Girder.Type.Concrete.ElementCategoryType);
            PresetVisibleTypes(BElementCategory.Girder.SymmetryType.NonSymmetric.ElementCategoryType);
            PresetVisibleTypes(BElementCategory.Girder.HeightType.ConstantHeight.ElementCategoryType);

        }

        /// <summary>
        /// Hands info and context to the base constructor unchanged. Only the labels are handled in
        /// this class.
        /// </summary>
        protected BGirdersTypeViewNEW(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Deserialization does not run the other constructor, so the labels are applied again
            // here.
            SetParameterTexts();
        }

        /// <summary>
        /// The top height label set here is replaced by GetParameters on its next enumeration,
        /// according to the symmetry type.
        /// </summary>
        private void SetParameterTexts()
        {
            _TopHeightParameterCore.Text = Strings.Bridge.BParameterName_TopFlangeHeight;
            // The Height label is set only here, because GetParameters never reassigns
            // HeightParameterCore.Text. This is therefore the wording shown for the overall height
            // under every symmetry type.
            HeightParameterCore.Text = Strings.Bridge.BParameterName_GirderHeight;
        }



        /// <summary>
        /// Created lazily on first access. It starts from the default value and must stay positive
        /// and within the maximum length. The same pattern repeats for every dimension below.
        /// </summary>
        BParameter<IBLength> MiddleHeightParameterCore
        {
            get
            {
                // The null test makes creation happen once. Later calls return the same instance,
                // so the default value and the two validation functions are attached only one time
                // per girder.
                if (_MiddleHeightParameterCore == null)
                {
                    // nameof gives the key "MiddleHeight". Other parameters use literal keys, some
                    // with a "Girder" prefix. Renaming the property changes this key.
                    _MiddleHeightParameterCore = new BParameter<IBLength>(this, nameof(MiddleHeight), Strings.BParameterSymbol.GirderMiddleHeight, "Dimensions");
                    // Marked RevitXml, as are the front/back and segment parameters. Height,
                    // TopHeight, the slope heights and the widths are not marked.
                    _MiddleHeightParameterCore.RevitXml = true;
                    // The default value is assigned before any validation function is attached.
                    // The two checks added next therefore did not exist when this starting value
                    // was set.
                    _MiddleHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultMiddleHeight;
                    _MiddleHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_MiddleHeightParameterCore));
                    _MiddleHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_MiddleHeightParameterCore));
                }
                // Returns the cached instance. The RevitXml flag and the validations set above
                // stay with it for the life of the girder.
                return _MiddleHeightParameterCore;
            }
        }

        /// <summary>
        /// Gate on membership. When the current categories do not list this parameter, callers get
        /// BParameter.Empty instead of the real one. Reads and writes through MiddleHeight then go
        /// to Empty, and the stored value stays untouched.
        /// </summary>
        protected BParameter<IBLength> MiddleHeightParameter
        {
            get
            {
                // The Core getter runs before the membership test, so the parameter object exists
                // after this line whether or not Empty is returned.
                if (!Parameters.Contains(MiddleHeightParameterCore)) return BParameter<IBLength>.Empty;
                return MiddleHeightParameterCore;
            }
        }

        /// <summary>
        /// Both accessors pass through the gate on every call. A value set while the parameter is
        /// listed is read back later. A value set while it is not listed goes to Empty, and the
        /// stored middle height keeps its old value.
        /// </summary>
        public double MiddleHeight
        {
            get { return MiddleHeightParameter.Value; }
            set { MiddleHeightParameter.Value = value; }
        }

        BParameter<IBLength> HeightParameterCore
        {
            get
            {
                // Same lazy pattern as MiddleHeight. Unlike the front/back and segment parameters,
                // it is not marked RevitXml.
                if (_HeightParameterCore == null)
                {
                    // The key is the plain "Height", with no "Girder" prefix. GetParameters lists
                    // it for constant height, five linear segments, two arc beam and one curve
                    // beam, and lists FrontHeight and BackHeight instead for the other height
                    // types.
                    _HeightParameterCore = new BParameter<IBLength>(this, "Height", Strings.BParameterSymbol.GirderHeight, "Dimensions");
                    _HeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultHeight;
                    _HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_HeightParameterCore));
                    _HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_HeightParameterCore));
                }
                return _HeightParameterCore;
            }
        }

        /// <summary>
        /// Height and the flange dimensions have no public double property in this class. Only this
        /// protected gate and the private Core property reach them.
        /// </summary>
        protected BParameter<IBLength> HeightParameter
        {
            get
            {
                if (!Parameters.Contains(HeightParameterCore)) return BParameter<IBLength>.Empty;
                return HeightParameterCore;
            }
        }

        BParameter<IBLength> TopHeightParameterCore
        {
            get
            {
                if (_TopHeightParameterCore == null)
                {
                    // TopHeight is yielded for every category combination in GetParameters. Only
                    // its Text changes, between the symmetric flange wording and the plain top
                    // flange wording.
                    _TopHeightParameterCore = new BParameter<IBLength>(this, "TopHeight", Strings.BParameterSymbol.GirderTopHeight, "Dimensions");
                    _TopHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultTopHeight;
                    _TopHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_TopHeightParameterCore));
                    _TopHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_TopHeightParameterCore));
                }
                return _TopHeightParameterCore;
            }
        }

        protected BParameter<IBLength> TopHeightParameter
        {
            get
            {
                // The test always succeeds once the girder's list includes TopHeight. When that
                // holds, this gate behaves like a plain pass-through to the Core property.
                if (!Parameters.Contains(TopHeightParameterCore)) return BParameter<IBLength>.Empty;
                return TopHeightParameterCore;
            }
        }

        BParameter<IBLength> TopSlopeHeightParameterCore
        {
            get
            {
                if (_TopSlopeHeightParameterCore == null)
                {
                    // Listed only for concrete girders, and always together with
                    // BottomSlopeHeight, so the two slope heights appear and disappear as a pair.
                    _TopSlopeHeightParameterCore = new BParameter<IBLength>(this, "TopSlopeHeight", Strings.BParameterSymbol.GirderTopSlopeHeight, "Dimensions");
                    _TopSlopeHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultTopSlopeHeight;
                    _TopSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_TopSlopeHeightParameterCore));
                    _TopSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_TopSlopeHeightParameterCore));
                }
                return _TopSlopeHeightParameterCore;
            }
        }

        protected BParameter<IBLength> TopSlopeHeightParameter
        {
            get
            {
                // For a steel girder this returns Empty, because GetParameters never yields the
                // slope heights without the concrete material.
                if (!Parameters.Contains(TopSlopeHeightParameterCore)) return BParameter<IBLength>.Empty;
                return TopSlopeHeightParameterCore;
            }
        }

        BParameter<IBLength> BottomSlopeHeightParameterCore
        {
            get
            {
                if (_BottomSlopeHeightParameterCore == null)
                {
                    // Twin of TopSlopeHeight, with its own default value and the same positive and
                    // maximum-length checks.
                    _BottomSlopeHeightParameterCore = new BParameter<IBLength>(this, "BottomSlopeHeight", Strings.BParameterSymbol.GirderBottomSlopeHeight, "Dimensions");
                    _BottomSlopeHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultBottomSlopeHeight;
                    _BottomSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BottomSlopeHeightParameterCore));
                    _BottomSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BottomSlopeHeightParameterCore));
                }
                return _BottomSlopeHeightParameterCore;
            }
        }

        protected BParameter<IBLength> BottomSlopeHeightParameter
        {
            get
            {
                if (!Parameters.Contains(BottomSlopeHeightParameterCore)) return BParameter<IBLength>.Empty;
                return BottomSlopeHeightParameterCore;
            }
        }

        BParameter<IBLength> BottomHeightParameterCore
        {
            get
            {
                if (_BottomHeightParameterCore == null)
                {
                    // Listed for concrete girders and for non-symmetric steel girders. A symmetric
                    // steel girder has neither bottom height nor bottom width in its list.
                    _BottomHeightParameterCore = new BParameter<IBLength>(this, "BottomHeight", Strings.BParameterSymbol.GirderBottomHeight, "Dimensions");
                    _BottomHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultBottomHeight;
                    _BottomHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BottomHeightParameterCore));
                    _BottomHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BottomHeightParameterCore));
                }
                return _BottomHeightParameterCore;
            }
        }

        protected BParameter<IBLength> BottomHeightParameter
        {
            get
            {
                // Under symmetric steel this gate returns Empty, so any read through it gives
                // Empty's value rather than the stored bottom height.
                if (!Parameters.Contains(BottomHeightParameterCore)) return BParameter<IBLength>.Empty;
                return BottomHeightParameterCore;
            }
        }

        BParameter<IBLength> TopWidthParameterCore
        {
            get
            {
                if (_TopWidthParameterCore == null)
                {
                    // TopWidth is yielded unconditionally and is the first of the girder's own
                    // entries after the base parameters. Its label also changes with symmetry in
                    // GetParameters.
                    _TopWidthParameterCore = new BParameter<IBLength>(this, "TopWidth", Strings.BParameterSymbol.GirderTopWidth, "Dimensions");
                    _TopWidthParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultTopWidth;
                    _TopWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_TopWidthParameterCore));
                    _TopWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_TopWidthParameterCore));
                }
                return _TopWidthParameterCore;
            }
        }

        protected BParameter<IBLength> TopWidthParameter
        {
            get
            {
                if (!Parameters.Contains(TopWidthParameterCore)) return BParameter<IBLength>.Empty;
                return TopWidthParameterCore;
            }
        }

        BParameter<IBLength> CenterWidthParameterCore
        {
            get
            {
                if (_CenterWidthParameterCore == null)
                {
                    // CenterWidth is also yielded for every category combination, directly after
                    // TopWidth.
                    _CenterWidthParameterCore = new BParameter<IBLength>(this, "CenterWidth", Strings.BParameterSymbol.GirderCenterWidth, "Dimensions");
                    _CenterWidthParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultCenterWidth;
                    _CenterWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_CenterWidthParameterCore));
                    _CenterWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_CenterWidthParameterCore));
                }
                return _CenterWidthParameterCore;
            }
        }

        protected BParameter<IBLength> CenterWidthParameter
        {
            get
            {
                if (!Parameters.Contains(CenterWidthParameterCore)) return BParameter<IBLength>.Empty;
                return CenterWidthParameterCore;
            }
        }

        BParameter<IBLength> BottomWidthParameterCore
        {
            get
            {
                if (_BottomWidthParameterCore == null)
                {
                    // Yielded under the same condition as BottomHeight: concrete, or steel that is
                    // non-symmetric.
                    _BottomWidthParameterCore = new BParameter<IBLength>(this, "BottomWidth", Strings.BParameterSymbol.GirderBottomWidth, "Dimensions");
                    _BottomWidthParameterCore.Value = BDefaultValue.Bridge.BGirder.DefautlBottomWidth;
                    _BottomWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BottomWidthParameterCore));
                    _BottomWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BottomWidthParameterCore));
                }
                return _BottomWidthParameterCore;
            }
        }

        protected BParameter<IBLength> BottomWidthParameter
        {
            get
            {
                if (!Parameters.Contains(BottomWidthParameterCore)) return BParameter<IBLength>.Empty;
                return BottomWidthParameterCore;
            }
        }

        BParameter<IBLength> FrontHeightParameterCore
        {
            get
            {
                if (_FrontHeightParameterCore == null)
                {
                    // The key "GirderFrontHeight" carries the "Girder" prefix, unlike Height. This
                    // parameter is listed for height types outside the Height group, such as one
                    // linear segment, two lines, three linear segments and two arcs.
                    _FrontHeightParameterCore = new BParameter<IBLength>(this, "GirderFrontHeight", Strings.BParameterSymbol.GirderFrontHeight, "Dimensions");
                    _FrontHeightParameterCore.RevitXml = true;
                    // Front and back heights both start from the constant-height default. A girder
                    // switched to a variable height type therefore begins with equal end heights.
                    _FrontHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultHeight;
                    _FrontHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_FrontHeightParameterCore));
                    _FrontHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_FrontHeightParameterCore));
                }
                return _FrontHeightParameterCore;
            }
        }


        protected BParameter<IBLength> FrontHeightParameter
        {
            get
            {
                // GetFrontHeight bypasses this gate. Code reading the front height through this
                // property can therefore see Empty while GetFrontHeight still returns the stored
                // value.
                if (!Parameters.Contains(FrontHeightParameterCore)) return BParameter<IBLength>.Empty;
                return FrontHeightParameterCore;
            }
        }


        BParameter<IBLength> BackHeightParameterCore
        {
            get
            {
                if (_BackHeightParameterCore == null)
                {
                    // Back-end twin of FrontHeight. It is yielded directly after it under the same
                    // condition and starts from the same DefaultHeight.
                    _BackHeightParameterCore = new BParameter<IBLength>(this, "GirderBackHeight", Strings.BParameterSymbol.GirderBackHeight, "Dimensions");
                    _BackHeightParameterCore.RevitXml = true;
                    _BackHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultHeight;
                    _BackHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BackHeightParameterCore));
                    _BackHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BackHeightParameterCore));
                }
                return _BackHeightParameterCore;
            }
        }


        protected BParameter<IBLength> BackHeightParameter
        {
            get
            {
                if (!Parameters.Contains(BackHeightParameterCore)) return BParameter<IBLength>.Empty;
                return BackHeightParameterCore;
            }
        }


        BParameter<IBLength> BackLengthParameterCore
        {
            get
            {
                if (_BackLengthParameterCore == null)
                {
                    // The front and back lengths both start at DefaultLength. They are yielded for
                    // every height type except constant height.
                    _BackLengthParameterCore = new BParameter<IBLength>(this, "GirderBackLength", Strings.BParameterSymbol.GirderBackLength, "Dimensions");
                    _BackLengthParameterCore.RevitXml = true;
                    _BackLengthParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultLength;
                    _BackLengthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BackLengthParameterCore));
                    _BackLengthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BackLengthParameterCore));
                }
                return _BackLengthParameterCore;
            }
        }


        protected BParameter<IBLength> BackLengthParameter
        {
            get
            {
                if (!Parameters.Contains(BackLengthParameterCore)) return BParameter<IBLength>.Empty;
                return BackLengthParameterCore;
            }
        }


        BParameter<IBLength> FrontLengthParameterCore
        {
            get
            {
                if (_FrontLengthParameterCore == null)
                {
                    // Paired with BackLength in GetParameters. For a constant-height girder
                    // neither one is listed, so both gates return Empty.
                    _FrontLengthParameterCore = new BParameter<IBLength>(this, "GirderFrontLength", Strings.BParameterSymbol.GirderFrontLength, "Dimensions");
                    _FrontLengthParameterCore.RevitXml = true;
                    _FrontLengthParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultLength;
                    _FrontLengthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_FrontLengthParameterCore));
                    _FrontLengthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_FrontLengthParameterCore));
                }
                return _FrontLengthParameterCore;
            }
        }


        protected BParameter<IBLength> FrontLengthParameter
        {
            get
            {
                if (!Parameters.Contains(FrontLengthParameterCore)) return BParameter<IBLength>.Empty;
                return FrontLengthParameterCore;
            }
        }

        BParameter<IBLength> Height1ParameterCore
        {
            get
            {
                if (_Height1ParameterCore == null)
                {
                    // Height1 is yielded only for five linear segments, as the last entry of the
                    // list.
                    _Height1ParameterCore = new BParameter<IBLength>(this, "GirderHeight1", Strings.BParameterSymbol.GirderHeight1, "Dimensions");
                    _Height1ParameterCore.RevitXml = true;
                    _Height1ParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultHeight1;
                    _Height1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_Height1ParameterCore));
                    _Height1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_Height1ParameterCore));
                }
                return _Height1ParameterCore;
            }
        }


        protected BParameter<IBLength> Height1Parameter
        {
            get
            {
                if (!Parameters.Contains(Height1ParameterCore)) return BParameter<IBLength>.Empty;
                return Height1ParameterCore;
            }
        }

        public double Height1
        {
            // Outside five linear segments this property reads and writes Empty, and the stored
            // Height1 keeps its value until that height type is chosen again.
            get { return Height1Parameter.Value; }
            set { Height1Parameter.Value = value; }
        }

        BParameter<IBLength> FrontLengthSegment1ParameterCore
        {
            get
            {
                if (_FrontLengthSegment1ParameterCore == null)
                {
                    // Yielded only for three linear segments, together with BackLengthSegment1.
                    // Both start from DefaultLengthSegment1.
                    _FrontLengthSegment1ParameterCore = new BParameter<IBLength>(this, "GirderFrontLengthSegment1", Strings.BParameterSymbol.GirderFrontLengthSegment1, "Dimensions");
                    _FrontLengthSegment1ParameterCore.RevitXml = true;
                    // The front, back and single segment-1 lengths all start from
                    // DefaultLengthSegment1.
                    _FrontLengthSegment1ParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultLengthSegment1;
                    _FrontLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_FrontLengthSegment1ParameterCore));
                    _FrontLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_FrontLengthSegment1ParameterCore));
                }
                return _FrontLengthSegment1ParameterCore;
            }
        }


        protected BParameter<IBLength> FrontLengthSegment1Parameter
        {
            get
            {
                if (!Parameters.Contains(FrontLengthSegment1ParameterCore)) return BParameter<IBLength>.Empty;
                return FrontLengthSegment1ParameterCore;
            }
        }

        public double FrontLengthSegment1
        {
            // Reaches the real value only under three linear segments. Under any other height type
            // the call goes to Empty.
            get { return FrontLengthSegment1Parameter.Value; }
            set { FrontLengthSegment1Parameter.Value = value; }
        }

        BParameter<IBLength> BackLengthSegment1ParameterCore
        {
            get
            {
                if (_BackLengthSegment1ParameterCore == null)
                {
                    // Back-end twin of FrontLengthSegment1, with the same default value and the
                    // same checks.
                    _BackLengthSegment1ParameterCore = new BParameter<IBLength>(this, "GirderBackLengthSegment1", Strings.BParameterSymbol.GirderBackLengthSegment1, "Dimensions");
                    _BackLengthSegment1ParameterCore.RevitXml = true;
                    _BackLengthSegment1ParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultLengthSegment1;
                    _BackLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BackLengthSegment1ParameterCore));
                    _BackLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BackLengthSegment1ParameterCore));
                }
                return _BackLengthSegment1ParameterCore;
            }
        }


        protected BParameter<IBLength> BackLengthSegment1Parameter
        {
            get
            {
                if (!Parameters.Contains(BackLengthSegment1ParameterCore)) return BParameter<IBLength>.Empty;
                return BackLengthSegment1ParameterCore;
            }
        }

        public double BackLengthSegment1
        {
            // Like FrontLengthSegment1, this property is live only while three linear segments is
            // the height type.
            get { return BackLengthSegment1Parameter.Value; }
            set { BackLengthSegment1Parameter.Value = value; }
        }
        BParameter<IBLength> LengthSegment1ParameterCore
        {
            get
            {
                if (_LengthSegment1ParameterCore == null)
                {
                    // Yielded for two arc beam and for five linear segments, so this one parameter
                    // object serves both height types.
                    _LengthSegment1ParameterCore = new BParameter<IBLength>(this, "GirderLengthSegment1", Strings.BParameterSymbol.GirderLengthSegment1, "Dimensions");
                    _LengthSegment1ParameterCore.RevitXml = true;
                    _LengthSegment1ParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultLengthSegment1;
                    _LengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_LengthSegment1ParameterCore));
                    _LengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_LengthSegment1ParameterCore));
                }
                return _LengthSegment1ParameterCore;
            }
        }


        protected BParameter<IBLength> LengthSegment1Parameter
        {
            get
            {
                if (!Parameters.Contains(LengthSegment1ParameterCore)) return BParameter<IBLength>.Empty;
                return LengthSegment1ParameterCore;
            }
        }

        public double LengthSegment1
        {
            // Because two height types list this parameter, the value survives a switch between
            // them and is read back unchanged.
            get { return LengthSegment1Parameter.Value; }
            set { LengthSegment1Parameter.Value = value; }
        }

        BParameter<IBLength> LengthSegment2ParameterCore
        {
            get
            {
                if (_LengthSegment2ParameterCore == null)
                {
                    // Yielded only for five linear segments. It starts from DefaultLengthSegment2,
                    // the only parameter here that uses that default.
                    _LengthSegment2ParameterCore = new BParameter<IBLength>(this, "GirderLengthSegment2", Strings.BParameterSymbol.GirderLengthSegment2, "Dimensions");
                    _LengthSegment2ParameterCore.RevitXml = true;
                    _LengthSegment2ParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultLengthSegment2;
                    _LengthSegment2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_LengthSegment2ParameterCore));
                    _LengthSegment2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_LengthSegment2ParameterCore));
                }
                return _LengthSegment2ParameterCore;
            }
        }


        protected BParameter<IBLength> LengthSegment2Parameter
        {
            get
            {
                if (!Parameters.Contains(LengthSegment2ParameterCore)) return BParameter<IBLength>.Empty;
                return LengthSegment2ParameterCore;
            }
        }

        public double LengthSegment2
        {
            // Outside five linear segments, reads and writes go to Empty, as with Height1.
            get { return LengthSegment2Parameter.Value; }
            set { LengthSegment2Parameter.Value = value; }
        }
        /// <summary>
        /// Passes the change to the base unchanged. No girder-specific reaction to a parameter
        /// change happens in this class.
        /// </summary>
        public override void NotifyParameterChanged(IBParameter parameter)
        {
            base.NotifyParameterChanged(parameter);
        }
        /// <summary>
        /// Categories drive both GetParameters and UpdateDefaultFamilyPaths, so a category change
        /// is what alters the parameter list and the chosen family path.
        /// </summary>
        protected override void BElementCategoryChangedInternal(ListChangedEventArgs args)
        {
            base.BElementCategoryChangedInternal(args);
            // Only the first element of a group forwards the changed category as bridge data. This
            // relies on EnableBElementWithFirstMechanism returning true.
            if (AsIBElementWithFirst.IsFirst) OnDBridgeDataChanged(Categories[args.NewIndex]);
        }

        /// <summary>
        /// Only defers to the base. A family name change has no girder-specific effect here.
        /// </summary>
        protected override void OnFamilyNameChanged()
        {
            base.OnFamilyNameChanged();
        }

        /// <summary>
        /// Only defers to the base, like OnFamilyNameChanged.
        /// </summary>
        protected override void OnFamilyTypeNameChanged()
        {
            base.OnFamilyTypeNameChanged();
        }

        /// <summary>
        /// Category-driven parameter list. This is an iterator, so the labels below are reassigned
        /// each time the sequence is enumerated, not when the method is called. Every yielded entry
        /// is a Core property, so enumerating also creates each listed parameter with its default
        /// value on first use.
        /// </summary>
        public override IEnumerable<IBParameter> GetParameters()
        {
            // Base parameters come first, so the girder's own dimensions always follow them in the
            // sequence.
            foreach (var c in base.GetParameters())
                yield return c;



            // Labels must be set before the parameters are yielded, so consumers see the wording
            // that matches the current symmetry type.
            if (Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
            {
                // The Text is set on the shared Core instance. The label stays as set until the
                // next enumeration, even if the symmetry changes in between.
                TopHeightParameterCore.Text = Strings.Bridge.BParameterName_Girder_TopFlangeHeight1_Symmetric;
                TopWidthParameterCore.Text = Strings.Bridge.BParameterName_Girder_TopFlangeWidth1_Symmetric;
            }
            else
            {
                TopHeightParameterCore.Text = Strings.Bridge.BParameterName_TopFlangeHeight;
                TopWidthParameterCore.Text = Strings.Bridge.BParameterName_TopWidth;
            }

            // Example with the presets from OnCreating (concrete, non-symmetric, constant height).
            // After the base entries come TopWidth, CenterWidth, BottomWidth, TopHeight,
            // TopSlopeHeight, BottomSlopeHeight, BottomHeight and Height, eight in all, with
            // nothing from the middle, length or segment groups.
            yield return TopWidthParameterCore;
            yield return CenterWidthParameterCore;
            // && binds tighter than ||, so this reads (Steel and NonSymmetric) or Concrete. Bottom
            // width is left out only for symmetric steel girders.
            if (Categories.Contains(BElementCategory.Girder.Type.Steel) && Categories.Contains(BElementCategory.Girder.SymmetryType.NonSymmetric) ||
                Categories.Contains(BElementCategory.Girder.Type.Concrete))
                yield return BottomWidthParameterCore;

            // TopHeight follows the width group for every combination, so the widths always come
            // before the heights in the list.
            yield return TopHeightParameterCore;
            // Top and bottom slope heights apply only to concrete girders.
            if (Categories.Contains(BElementCategory.Girder.Type.Concrete))
                yield return TopSlopeHeightParameterCore;

            if (Categories.Contains(BElementCategory.Girder.Type.Concrete))
                yield return BottomSlopeHeightParameterCore;

            // Same grouping as the bottom width: bottom height exists for non-symmetric steel and
            // for any concrete girder.
            if (Categories.Contains(BElementCategory.Girder.Type.Steel) && Categories.Contains(BElementCategory.Girder.SymmetryType.NonSymmetric) ||
                Categories.Contains(BElementCategory.Girder.Type.Concrete))
                yield return BottomHeightParameterCore;



            // These height types use one overall Height. All other height types use separate front
            // and back heights instead.
            if (Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight) ||
                Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments) ||
                Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam) ||
                Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
                yield return HeightParameterCore;
            else
            {
                // Example: symmetric steel with three linear segments yields TopWidth,
                // CenterWidth, TopHeight, FrontHeight, BackHeight, MiddleHeight, FrontLength,
                // BackLength, FrontLengthSegment1 and BackLengthSegment1, ten entries after the
                // base ones.
                yield return FrontHeightParameterCore;
                yield return BackHeightParameterCore;

            }
            
            // Middle height is listed for every height type except constant height and one linear
            // segment.
            if (!Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight) && !Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
                yield return MiddleHeightParameterCore;

            // Every non-constant height type gets front and back lengths, in addition to any
            // segment lengths listed below.
            if (!Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
            {
                // One linear segment therefore gets FrontHeight, BackHeight, FrontLength and
                // BackLength, but no MiddleHeight. Two lines and two arcs get the same entries
                // plus MiddleHeight, and no segment lengths.
                yield return FrontLengthParameterCore;
                yield return BackLengthParameterCore;
            }
            if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
            {
                // Only three linear segments adds a separate segment length at each end. The other
                // segmented types use the undivided LengthSegment1 and LengthSegment2.
                yield return FrontLengthSegment1ParameterCore;
                yield return BackLengthSegment1ParameterCore;
            }
            
            if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
            {
                // Example: two arc beam yields Height, MiddleHeight, FrontLength, BackLength and
                // LengthSegment1 after the flange entries.
                yield return LengthSegment1ParameterCore;
            }
            
            // Five linear segments reuses LengthSegment1, which two arc beam also uses. The two
            // types share one stored value, and a change made under one type carries over to the
            // other.
            if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
            {
                yield return LengthSegment1ParameterCore;
                yield return LengthSegment2ParameterCore;
                // Example: non-symmetric steel with five linear segments yields TopWidth,
                // CenterWidth, BottomWidth, TopHeight, BottomHeight, Height, MiddleHeight,
                // FrontLength, BackLength, LengthSegment1, LengthSegment2 and Height1, twelve
                // entries after the base ones.
                yield return Height1ParameterCore;
            }
        }

        /// <summary>
        /// Turns on the first-element mechanism that BElementCategoryChangedInternal checks.
        /// </summary>
        public override bool EnableBElementWithFirstMechanism => true;

        /// <summary>
        /// Supplies the Revit-side counterpart for this girder, built around this element so it can
        /// read the element's categories.
        /// </summary>
        protected override IBElementRevit NewRevit()
        {
            return new BGirdersTypeViewRevit(this);
        }

        /// <summary>
        /// Revit-side counterpart that chooses the default family file from the element's
        /// categories. The paths are read into fields once, when this object is constructed.
        /// </summary>
        protected class BGirdersTypeViewRevit : BElementRevit<BGirdersTypeViewNEW>
        {
            /// <summary>
            /// The fields form three constant-height entries followed by symmetric and
            /// non-symmetric pairs for seven variable height types. UpdateDefaultFamilyPaths only
            /// assigns one of these to DefaultBothCore.
            /// </summary>
            BDefaultPathRevit _familyFilesSteelSymmetric = BDefaultPathsRevit.Girder.SteelSymmetric;
            BDefaultPathRevit _familyFilesSteelNonSymmetric = BDefaultPathsRevit.Girder.SteelNonSymmetric;
            BDefaultPathRevit _familyFilesConcreteNonSymmetric = BDefaultPathsRevit.Girder.ConcreteNonSymmetric;
            BDefaultPathRevit _familyFilesSteelSymmetricVariableHeight_OneLinearSegment = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_OneLinearSegment;
            BDefaultPathRevit _familyFilesSteelNonSymmetricVariableHeight_OneLinearSegment = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_OneLinearSegment;
            BDefaultPathRevit _familyFilesSteelSymmetricVariableHeight_TwoLines = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_TwoLines;
            BDefaultPathRevit _familyFilesSteelNonSymmetricVariableHeight_TwoLines = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_TwoLines;
            BDefaultPathRevit _familyFilesSteelSymmetricVariableHeight_ThreeLinearSegments = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_ThreeLinearSegments;
            BDefaultPathRevit _familyFilesSteelNonSymmetricVariableHeight_ThreeLinearSegments = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_ThreeLinearSegments;
            BDefaultPathRevit _familyFilesSteelSymmetricVariableHeight_FiveLinearSegments = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_FiveLinearSegments;
            BDefaultPathRevit _familyFilesSteelNonSymmetricVariableHeight_FiveLinearSegments = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_FiveLinearSegments;
            BDefaultPathRevit _familyFilesSteelSymmetricVariableHeight_TwoArcs = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_TwoArcs;
            BDefaultPathRevit _familyFilesSteelNonSymmetricVariableHeight_TwoArcs = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_TwoArcs;
            BDefaultPathRevit _familyFilesSteelSymmetricVariableHeight_TwoArcBeam = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_TwoArcBeam;
            BDefaultPathRevit _familyFilesSteelNonSymmetricVariableHeight_TwoArcBeam = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_TwoArcBeam;
            BDefaultPathRevit _familyFilesSteelSymmetricVariableHeight_OneCurveBeam = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_OneCurveBeam;
            BDefaultPathRevit _familyFilesSteelNonSymmetricVariableHeight_OneCurveBeam = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_OneCurveBeam;
            
            /// <summary>
            /// Passes the girder to the base constructor. No path is chosen here; the choice
            /// happens only in UpdateDefaultFamilyPaths.
            /// </summary>
            public BGirdersTypeViewRevit(BGirdersTypeViewNEW bearings) : base(bearings) { }

            /// <summary>
            /// Constant height: concrete always uses the non-symmetric concrete file, whatever the
            /// symmetry setting, and steel chooses by symmetry. Any other height type chooses a
            /// file by symmetry and height type.
            /// </summary>
            protected override void UpdateDefaultFamilyPaths()
            {
                // Example: steel, symmetric, constant height assigns SteelSymmetric. Concrete
                // under either symmetry assigns ConcreteNonSymmetric. A constant-height girder
                // that is neither concrete nor steel leaves DefaultBothCore unchanged.
                if (Element.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
                {
                    if (Element.Categories.Contains(BElementCategory.Girder.Type.Concrete))
                    {
                        DefaultBothCore = _familyFilesConcreteNonSymmetric;
                    }
                    else if (Element.Categories.Contains(BElementCategory.Girder.Type.Steel))
                    {
                        // Any symmetry other than Symmetric, including no symmetry category at
                        // all, falls to the non-symmetric steel file.
                        if (Element.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
                        {
                            DefaultBothCore = _familyFilesSteelSymmetric;
                        }
                        else
                        {
                            DefaultBothCore = _familyFilesSteelNonSymmetric;
                        }
                    }
                }
                else
                {
                    // The checks below are independent ifs, not else-ifs. If several height types
                    // were present, the last match in this order would win. If none matches,
                    // DefaultBothCore keeps its previous value.
                    if (Element.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
                    {
                        // Example: symmetric with two arcs matches only the TwoArcs test, so
                        // DefaultBothCore becomes the SteelSymmetricVariableHeight_TwoArcs entry.
                        if(Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
                         {
                            DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_OneLinearSegment;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines))
                        {
                            DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_TwoLines;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
                        {
                            DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_ThreeLinearSegments;
                        }
                        // The five linear segments test comes after three linear segments, so if
                        // both categories were present, the five-segment path would be the one
                        // kept.
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
                        {
                            DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_FiveLinearSegments;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs))
                        {
                            DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_TwoArcs;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
                        {
                            DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_TwoArcBeam;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
                        {
                            DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_OneCurveBeam;
                        }
                    }
                    else
                    {
                        // Non-symmetric counterpart with the same order: when several height types
                        // match, the last one wins.
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
                        {
                            // Example: non-symmetric with one linear segment assigns
                            // SteelNonSymmetricVariableHeight_OneLinearSegment. This branch is
                            // also taken when no symmetry category is present.
                            DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_OneLinearSegment;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines))
                        {
                            DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_TwoLines;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
                        {
                            DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_ThreeLinearSegments;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
                        {
                            DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_FiveLinearSegments;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs))
                        {
                            DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_TwoArcs;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
                        {
                            DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_TwoArcBeam;
                        }
                        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
                        {
                            DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_OneCurveBeam;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Reads the Core property, not the gated FrontHeightParameter, so the stored front height
        /// is returned whichever height type is active. For a new girder that value starts at
        /// DefaultHeight.
        /// </summary>
        protected override double GetFrontHeight()
        {
            return FrontHeightParameterCore.Value;
        }

        /// <summary>
        /// Mirror of GetFrontHeight for the back end. It also bypasses the membership gate and
        /// starts at DefaultHeight for a new girder.
        /// </summary>
        protected override double GetBackHeight()
        {
            return BackHeightParameterCore.Value;
        }
    }
}
