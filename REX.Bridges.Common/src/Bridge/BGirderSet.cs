/*
 * Models a set of girders that span from a front support to a back support, and turns the girder's
 * type and height-shape categories into the list of dimension parameters the set offers. The
 * constructors set girder labels and default offsets. OnCreating presets a concrete,
 * non-symmetric, constant-height girder, and OnGetParameters then chooses which lazily built
 * parameter cores to yield for the current Categories. Each dimension follows one pattern: a
 * private lazy core holding a default and validations, a protected accessor returning that core
 * only while Parameters contains it, and a public double read through that accessor. Every element
 * added to the set is created as a BGirder tied to the same bridge and supports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Functions.Utils;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.MultiAspect;
using REX.Bridges.Common.Resources;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// The deserialization constructor assigns none of the lazy core fields itself, so each core is
    /// built by its getter on first access.
    /// </summary>
    [Serializable]
    public class BGirderSet : BSpannedElementSet<BGirder>
    {
        /// <summary>
        /// The base receives the two supports and the starting element count. Labels are applied
        /// first and the default offsets second.
        /// </summary>
        public BGirderSet(BSupport frontSupport, BSupport backSupport, int initialNOfElements) : base(frontSupport, backSupport, initialNOfElements)
        {
            SetParameterTexts();

            //Default values
            OffsetFromFrontSupportStation = BDefaultValue.Bridge.BGirderSet.DefaultGirderEndOffset;
            OffsetFromBackSupportStation = BDefaultValue.Bridge.BGirderSet.DefaultGirderEndOffset;
            LeftmostElementOffsetOnFrontSupport = BDefaultValue.Bridge.BGirderSet.DefaultLeftmostGirderOffset;
            RightmostElementOffsetOnFrontSupport = BDefaultValue.Bridge.BGirderSet.DefaultRightmostGirderOffset;
            LeftmostElementOffsetOnBackSupport = BDefaultValue.Bridge.BGirderSet.DefaultLeftmostGirderOffset;
            RightmostElementOffsetOnBackSupport = BDefaultValue.Bridge.BGirderSet.DefaultRightmostGirderOffset;
        }

        /// <summary>
        /// Replaces the generic element wording inherited from the base with girder wording.
        /// Reading TopHeightParameterCore here forces that core to be built during construction,
        /// before any of this class's other cores.
        /// </summary>
        private void SetParameterTexts()
        {
            FrontLeftElementOffsetParameter.Text = Resources.Strings.Bridge.BParameterName_FrontLeftGirderOffset;
            FrontRightElementOffsetParameter.Text = Resources.Strings.Bridge.BParameterName_FrontRightGirderOffset;
            FrontElementDistanceParameter.Text = Resources.Strings.Bridge.BParameterName_FrontGirderDistance;
            BackLeftElementOffsetParameter.Text = Resources.Strings.Bridge.BParameterName_BackLeftGirderOffset;
            BackRightElementOffsetParameter.Text = Resources.Strings.Bridge.BParameterName_BackRightGirderOffset;
            BackElementDistanceParameter.Text = Resources.Strings.Bridge.BParameterName_BackGirderDistance;
            BackEndOffsetParameter.Text = Resources.Strings.Bridge.BParameterName_GirderBackEndOffset;
            FrontEndOffsetParameter.Text = Resources.Strings.Bridge.BParameterName_GirderFrontEndOffset;
            // Both support-station offsets get the same name text; only their Symbol tells front
            // from back.
            OffsetFromFrontSupportStationParameter.Text = Resources.Strings.Bridge.BParameterName_BearingOffsetFromSupportCL;
            OffsetFromFrontSupportStationParameter.Symbol = Resources.Strings.BParameterSymbol.FrontBearingOffsetFromCL;
            OffsetFromBackSupportStationParameter.Text = Resources.Strings.Bridge.BParameterName_BearingOffsetFromSupportCL;
            OffsetFromBackSupportStationParameter.Symbol = Resources.Strings.BParameterSymbol.BackBearingOffsetFromCL;
            TopHeightParameterCore.Text = Resources.Strings.Bridge.BParameterName_TopFlangeHeight;
        }


        /// <summary>
        /// Runs while the set is first created, after the base hook. With Concrete, NonSymmetric
        /// and ConstantHeight in Categories, OnGetParameters yields, after the base parameters: top
        /// width, center width, top height, bottom width, bottom height, top and bottom slope
        /// heights, and the single Height. It yields no front or back heights, no middle height and
        /// no segment lengths.
        /// </summary>
        protected override void OnCreating()
        {
            base.OnCreating();
            Preset(BElementCategory.Girder.Type.Concrete,
                       BElementCategory.Girder.SymmetryType.NonSymmetric,
                       BElementCategory.Girder.HeightType.ConstantHeight
                    );
        }

        /// <summary>
        /// Rebuilds a set from serialized data through the base, then reapplies the girder labels,
        /// so a restored set carries the same texts as a newly constructed one.
        /// </summary>
        protected BGirderSet(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            SetParameterTexts();
        }
        /// <summary>
        /// Handles an add request. Setting NewObject on the AddingNewEventArgs makes the added
        /// element a BGirder built from this set's Bridge, FrontSupport and BackSupport, so each
        /// girder added this way spans the same pair of supports as the set.
        /// </summary>
        protected override void OnAddingNewElement(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new BGirder(Bridge, FrontSupport, BackSupport);
        }
        /// <summary>
        /// Name the base uses for the set. It is the same resource string that DisplayName returns.
        /// </summary>
        protected override string ElementSetName
        {
            get { return Resources.Strings.Bridge.ElementName_BGirderSet; }
        }

        /// <summary>
        /// Because the list is built with yield, the Categories checks run as the caller
        /// enumerates, not when the method is called. Base parameters come first, then the
        /// cross-section cores, then the height and length cores chosen by the girder's type and
        /// height shape.
        /// </summary>
        protected override IEnumerable<IBParameter> OnGetParameters()
        {
            foreach (var aParameter in base.OnGetParameters())
            {
                yield return aParameter;
            }

            // Top width, center width and top height are yielded for every category combination,
            // which ElementWidthParameter relies on.
            yield return TopWidthParameterCore;
            yield return CenterWidthParameterCore;
            yield return TopHeightParameterCore;
            // Bottom width and bottom height are offered for concrete girders and for steel
            // girders that are also non-symmetric. A steel girder without NonSymmetric gets
            // neither, and so does a set with neither type category.
            if ((Categories.Contains(BElementCategory.Girder.Type.Steel) && Categories.Contains(BElementCategory.Girder.SymmetryType.NonSymmetric))
                || Categories.Contains(BElementCategory.Girder.Type.Concrete))
            {
                yield return BottomWidthParameterCore;
                yield return BottomHeightParameterCore;
            }
            // Top and bottom slope heights exist only for the concrete type.
            if (Categories.Contains(BElementCategory.Girder.Type.Concrete))
            {
                yield return TopSlopeHeightParameterCore;
                yield return BottomSlopeHeightParameterCore;
            }

            // The height shape decides whether one Height or separate front and back heights
            // describe the girder. Constant height, five linear segments, two-arc and one-curve
            // shapes use the single Height. Every other case falls to the else branch, including a
            // set with no height-shape category.
            if (Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight)
                || Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments)
                || Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam)
                || Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
            {
                yield return HeightParameterCore;
            }
            else
            {
                // Front and back heights both start at DefaultHeight, the same default as the
                // single Height. The three-segment and one-linear-segment shapes land here.
                yield return FrontHeightParameterCore;
                yield return BackHeightParameterCore;
            }

            // A middle height is added for every shape except constant height and one linear
            // segment. The two-arc, one-curve, three-segment and five-segment shapes all get it,
            // while one linear segment has only front and back heights plus lengths.
            if (!Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight)
                && !Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
            {
                yield return MiddleHeightParameterCore;
            }

            // Any non-constant shape gets front and back lengths, which are read back as
            // FrontCHLength and BackCHLength.
            if (!Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
            {
                yield return FrontLengthParameterCore;
                yield return BackLengthParameterCore;
            }

            // Only the three-segment shape has separate front and back first-segment lengths.
            // Traced in full, it yields front and back heights, middle height, front and back
            // lengths, then these two segment lengths, which is seven height and length
            // parameters.
            if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
            {
                yield return FrontLengthSegment1ParameterCore;
                yield return BackLengthSegment1ParameterCore;
            }

            // The two-arc shape adds one shared first-segment length to Height, middle height and
            // the front and back lengths.
            if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
            {
                yield return LengthSegment1ParameterCore;
            }

            // The five-segment shape adds two segment lengths and Height1 to Height, middle height
            // and the front and back lengths, which is also seven height and length parameters.
            if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
            {
                yield return LengthSegment1ParameterCore;
                yield return LengthSegment2ParameterCore;
                yield return Height1ParameterCore;
            }
        }

        /// <summary>
        /// Returns a fresh BParameter on each call, keyed NGirders in the Dimensions group. Unlike
        /// the dimension cores, it is not cached here, and this method gives it no default value
        /// and no validation.
        /// </summary>
        protected override BParameter<IBNumber> GetNOfElementsParameterCore()
        {
            return new BParameter<IBNumber>(
                this,
                "NGirders",
                Resources.Strings.BParameterSymbol.NGirders,
                "Dimensions");
        }

        #region Girder Height

        /// <summary>
        /// Backing field for the lazy core. It stays null until HeightParameterCore is first read.
        /// </summary>
        private BParameter<IBLength> _HeightParameterCore = null;
        /// <summary>
        /// On first access, builds the core with this set as owner, the key, the symbol and the
        /// Dimensions group, then gives it a default value. Later reads return the same instance.
        /// Every other dimension core in the class follows this pattern.
        /// </summary>
        private BParameter<IBLength> HeightParameterCore
        {
            get
            {
                if (_HeightParameterCore == null)
                {
                    _HeightParameterCore = new BParameter<IBLength>(this,
                                                                    "Height",
                                                                    Resources.Strings.BParameterSymbol.GirderHeight,
                                                                    "Dimensions");
                    _HeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultHeight;
                    // Positive and MaxLengthValue are each bound to this core. Both are attached
                    // inside the null check, so repeated reads do not add duplicate validators.
                    _HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_HeightParameterCore));
                    _HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_HeightParameterCore));
                }

                return _HeightParameterCore;
            }
        }
        /// <summary>
        /// Gate for outside reads. It returns the core only while Parameters contains it, otherwise
        /// BParameter Empty. Even a gated miss builds the core, because the Contains test reads
        /// HeightParameterCore.
        /// </summary>
        protected BParameter<IBLength> HeightParameter
        {
            get { return Parameters.Contains(HeightParameterCore) ? HeightParameterCore : BParameter<IBLength>.Empty; }
        }
        /// <summary>
        /// Reads through the gate, so for shapes that use front and back heights this returns
        /// Empty's value, not the stored core value.
        /// </summary>
        public double Height
        {
            get { return HeightParameter.Value; }
        }

        #endregion

        #region Upper Width and Height of I Beam Cross Section

        /// <summary>
        /// Top flange height core. It is the only core of this class built during construction,
        /// because SetParameterTexts sets its Text.
        /// </summary>
        private BParameter<IBLength> _TopHeightParameterCore = null;
        private BParameter<IBLength> TopHeightParameterCore
        {
            get
            {
                if (_TopHeightParameterCore == null)
                {
                    _TopHeightParameterCore = new BParameter<IBLength>(this,
                                                                       "TopHeight",
                                                                       Resources.Strings.BParameterSymbol.GirderTopHeight,
                                                                       "Dimensions");
                    _TopHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultTopHeight;
                    _TopHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_TopHeightParameterCore));
                    _TopHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_TopHeightParameterCore));
                }

                return _TopHeightParameterCore;
            }
        }
        /// <summary>
        /// Same gate as the other accessors. TopHeightParameterCore is yielded for every category,
        /// so this returns the core whenever Parameters reflects that list.
        /// </summary>
        protected BParameter<IBLength> TopHeightParameter
        {
            get { return Parameters.Contains(TopHeightParameterCore) ? TopHeightParameterCore : BParameter<IBLength>.Empty; }
        }
        /// <summary>
        /// The TopHeight parameter is exposed under the public name TopFlangeHeight.
        /// </summary>
        public double TopFlangeHeight
        {
            get { return TopHeightParameter.Value; }
        }

        /// <summary>
        /// Top slope height core, offered only for concrete girders. Otherwise TopSlopeHeight reads
        /// Empty.
        /// </summary>
        private BParameter<IBLength> _TopSlopeHeightParameterCore = null;
        private BParameter<IBLength> TopSlopeHeightParameterCore
        {
            get
            {
                if (_TopSlopeHeightParameterCore == null)
                {
                    _TopSlopeHeightParameterCore = new BParameter<IBLength>(this,
                                                                            "TopSlopeHeight",
                                                                            Resources.Strings.BParameterSymbol.GirderTopSlopeHeight,
                                                                            "Dimensions");
                    _TopSlopeHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultTopSlopeHeight;
                    _TopSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_TopSlopeHeightParameterCore));
                    _TopSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_TopSlopeHeightParameterCore));
                }

                return _TopSlopeHeightParameterCore;
            }
        }
        protected BParameter<IBLength> TopSlopeHeightParameter
        {
            get { return Parameters.Contains(TopSlopeHeightParameterCore) ? TopSlopeHeightParameterCore : BParameter<IBLength>.Empty; }
        }
        public double TopSlopeHeight
        {
            get { return TopSlopeHeightParameter.Value; }
        }

        #endregion

        #region Lower Width and Height of I Beam Cross Section

        /// <summary>
        /// Bottom slope height core. Like the top slope, it is offered only for concrete girders.
        /// </summary>
        private BParameter<IBLength> _BottomSlopeHeightParameterCore = null;
        private BParameter<IBLength> BottomSlopeHeightParameterCore
        {
            get
            {
                if (_BottomSlopeHeightParameterCore == null)
                {
                    _BottomSlopeHeightParameterCore = new BParameter<IBLength>(this,
                                                                               "BottomSlopeHeight",
                                                                               Resources.Strings.BParameterSymbol.GirderBottomSlopeHeight,
                                                                               "Dimensions");
                    _BottomSlopeHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultBottomSlopeHeight;
                    _BottomSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BottomSlopeHeightParameterCore));
                    _BottomSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BottomSlopeHeightParameterCore));
                }

                return _BottomSlopeHeightParameterCore;
            }
        }
        protected BParameter<IBLength> BottomSlopeHeightParameter
        {
            get { return Parameters.Contains(BottomSlopeHeightParameterCore) ? BottomSlopeHeightParameterCore : BParameter<IBLength>.Empty; }
        }
        public double BottomSlopeHeight
        {
            get { return BottomSlopeHeightParameter.Value; }
        }

        /// <summary>
        /// Bottom flange height core, offered for concrete and for non-symmetric steel girders, and
        /// exposed as BottomFlangeHeight.
        /// </summary>
        private BParameter<IBLength> _BottomHeightParameterCore = null;
        private BParameter<IBLength> BottomHeightParameterCore
        {
            get
            {
                if (_BottomHeightParameterCore == null)
                {
                    _BottomHeightParameterCore = new BParameter<IBLength>(this,
                                                                          "BottomHeight",
                                                                          Resources.Strings.BParameterSymbol.GirderBottomHeight,
                                                                          "Dimensions");
                    _BottomHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultBottomHeight;
                    _BottomHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BottomHeightParameterCore));
                    _BottomHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BottomHeightParameterCore));
                }

                return _BottomHeightParameterCore;
            }
        }
        protected BParameter<IBLength> BottomHeightParameter
        {
            get { return Parameters.Contains(BottomHeightParameterCore) ? BottomHeightParameterCore : BParameter<IBLength>.Empty; }
        }
        public double BottomFlangeHeight
        {
            get { return BottomHeightParameter.Value; }
        }

        #endregion

        #region Upper Width and Height of I Beam Cross Section

        /// <summary>
        /// Top width core. Through its gated accessor it also serves as the set's
        /// ElementWidthParameter.
        /// </summary>
        private BParameter<IBLength> _TopWidthParameterCore = null;
        private BParameter<IBLength> TopWidthParameterCore
        {
            get
            {
                if (_TopWidthParameterCore == null)
                {
                    _TopWidthParameterCore = new BParameter<IBLength>(this,
                                                                      "TopWidth",
                                                                      Resources.Strings.BParameterSymbol.GirderTopWidth,
                                                                      "Dimensions");
                    _TopWidthParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultTopWidth;
                    _TopWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_TopWidthParameterCore));
                    _TopWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_TopWidthParameterCore));
                }

                return _TopWidthParameterCore;
            }
        }
        protected BParameter<IBLength> TopWidthParameter
        {
            get { return Parameters.Contains(TopWidthParameterCore) ? TopWidthParameterCore : BParameter<IBLength>.Empty; }
        }
        public double TopWidth
        {
            get { return TopWidthParameter.Value; }
        }

        #endregion

        #region Middle Width and Height of I Beam Cross Section

        private BParameter<IBLength> _CenterWidthParameterCore = null;
        private BParameter<IBLength> CenterWidthParameterCore
        {
            get
            {
                if (_CenterWidthParameterCore == null)
                {
                    _CenterWidthParameterCore = new BParameter<IBLength>(this,
                                                                        "CenterWidth",
                                                                        Resources.Strings.BParameterSymbol.GirderCenterWidth,
                                                                        "Dimensions");
                    _CenterWidthParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultCenterWidth;
                    _CenterWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_CenterWidthParameterCore));
                    _CenterWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_CenterWidthParameterCore));
                }

                return _CenterWidthParameterCore;
            }
        }
        protected BParameter<IBLength> CenterWidthParameter
        {
            get { return Parameters.Contains(CenterWidthParameterCore) ? CenterWidthParameterCore : BParameter<IBLength>.Empty; }
        }
        /// <summary>
        /// The CenterWidth parameter is exposed under the name WebWidth.
        /// </summary>
        public double WebWidth
        {
            get { return CenterWidthParameter.Value; }
        }

        #endregion

        #region Lower Width and Height of I Beam Cross Section

        /// <summary>
        /// Bottom width core, offered under the same condition as the bottom flange height.
        /// </summary>
        private BParameter<IBLength> _BottomWidthParameterCore = null;
        private BParameter<IBLength> BottomWidthParameterCore
        {
            get
            {
                if (_BottomWidthParameterCore == null)
                {
                    _BottomWidthParameterCore = new BParameter<IBLength>(this,
                                                                        "BottomWidth",
                                                                        Resources.Strings.BParameterSymbol.GirderBottomWidth,
                                                                        "Dimensions");
                    _BottomWidthParameterCore.Value = BDefaultValue.Bridge.BGirder.DefautlBottomWidth;
                    _BottomWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BottomWidthParameterCore));
                    _BottomWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BottomWidthParameterCore));
                }

                return _BottomWidthParameterCore;
            }
        }
        protected BParameter<IBLength> BottomWidthParameter
        {
            get { return Parameters.Contains(BottomWidthParameterCore) ? BottomWidthParameterCore : BParameter<IBLength>.Empty; }
        }
        public double BottomWidth
        {
            get { return BottomWidthParameter.Value; }
        }
        #endregion

        #region Concrete PSC-I Beam

        /// <summary>
        /// Front height core, used only by shapes outside the single-Height list.
        /// </summary>
        private BParameter<IBLength> _FrontHeightParameterCore = null;
        private BParameter<IBLength> FrontHeightParameterCore
        {
            get
            {
                if (_FrontHeightParameterCore == null)
                {
                    _FrontHeightParameterCore = new BParameter<IBLength>(this,
                                                                         "GirderFrontHeight",
                                                                         Resources.Strings.BParameterSymbol.GirderFrontHeight,
                                                                         "Dimensions");
                    // This core and every shape core after it set RevitXml to true before
                    // assigning the default. The cross-section cores above do not set it.
                    _FrontHeightParameterCore.RevitXml = true;
                    _FrontHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultHeight;
                    _FrontHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_FrontHeightParameterCore));
                    _FrontHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_FrontHeightParameterCore));
                }

                return _FrontHeightParameterCore;
            }
        }
        protected BParameter<IBLength> FrontHeightParameter
        {
            get { return Parameters.Contains(FrontHeightParameterCore) ? FrontHeightParameterCore : BParameter<IBLength>.Empty; }
        }
        public double FrontHeight
        {
            get { return FrontHeightParameter.Value; }
        }

        /// <summary>
        /// Back height core, mirroring the front one with the same DefaultHeight default.
        /// </summary>
        private BParameter<IBLength> _BackHeightParameterCore = null;
        private BParameter<IBLength> BackHeightParameterCore
        {
            get
            {
                if (_BackHeightParameterCore == null)
                {
                    _BackHeightParameterCore = new BParameter<IBLength>(this,
                                                                        "GirderBackHeight",
                                                                        Resources.Strings.BParameterSymbol.GirderBackHeight,
                                                                        "Dimensions");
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
            get { return Parameters.Contains(BackHeightParameterCore) ? BackHeightParameterCore : BParameter<IBLength>.Empty; }
        }
        public double BackHeight
        {
            get { return BackHeightParameter.Value; }
        }

        /// <summary>
        /// Back length core, offered for every non-constant shape and starting at DefaultLength.
        /// </summary>
        private BParameter<IBLength> _BackLengthParameterCore = null;
        private BParameter<IBLength> BackLengthParameterCore
        {
            get
            {
                if (_BackLengthParameterCore == null)
                {
                    _BackLengthParameterCore = new BParameter<IBLength>(this,
                                                                        "GirderBackLength",
                                                                        Resources.Strings.BParameterSymbol.GirderBackLength,
                                                                        "Dimensions");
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
            get { return Parameters.Contains(BackLengthParameterCore) ? BackLengthParameterCore : BParameter<IBLength>.Empty; }
        }
        /// <summary>
        /// The public name BackCHLength reads the GirderBackLength parameter.
        /// </summary>
        public double BackCHLength
        {
            get { return BackLengthParameter.Value; }
        }

        /// <summary>
        /// Front length core, paired with the back length and sharing its DefaultLength default.
        /// </summary>
        private BParameter<IBLength> _FrontLengthParameterCore = null;
        private BParameter<IBLength> FrontLengthParameterCore
        {
            get
            {
                if (_FrontLengthParameterCore == null)
                {
                    _FrontLengthParameterCore = new BParameter<IBLength>(this,
                                                                         "GirderFrontLength",
                                                                         Resources.Strings.BParameterSymbol.GirderFrontLength,
                                                                         "Dimensions");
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
            get { return Parameters.Contains(FrontLengthParameterCore) ? FrontLengthParameterCore : BParameter<IBLength>.Empty; }
        }
        /// <summary>
        /// The public name FrontCHLength reads the GirderFrontLength parameter.
        /// </summary>
        public double FrontCHLength
        {
            get { return FrontLengthParameter.Value; }
        }

        /// <summary>
        /// Middle height core, starting at DefaultMiddleHeight. It is offered unless the shape is
        /// constant height or one linear segment.
        /// </summary>
        private BParameter<IBLength> _MiddleHeightParameterCore = null;
        private BParameter<IBLength> MiddleHeightParameterCore
        {
            get
            {
                if (_MiddleHeightParameterCore == null)
                {
                    _MiddleHeightParameterCore = new BParameter<IBLength>(this,
                                                                          "MiddleHeight",
                                                                          Resources.Strings.BParameterSymbol.GirderMiddleHeight,
                                                                          "Dimensions");
                    _MiddleHeightParameterCore.RevitXml = true;
                    _MiddleHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultMiddleHeight;
                    _MiddleHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_MiddleHeightParameterCore));
                    _MiddleHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_MiddleHeightParameterCore));
                }

                return _MiddleHeightParameterCore;
            }
        }
        protected BParameter<IBLength> MiddleHeightParameter
        {
            get { return Parameters.Contains(MiddleHeightParameterCore) ? MiddleHeightParameterCore : BParameter<IBLength>.Empty; }
        }
        public double MiddleHeight
        {
            get { return MiddleHeightParameter.Value; }
        }

        /// <summary>
        /// Height1 core, offered only for the five-segment shape.
        /// </summary>
        private BParameter<IBLength> _Height1ParameterCore = null;
        private BParameter<IBLength> Height1ParameterCore
        {
            get
            {
                if (_Height1ParameterCore == null)
                {
                    _Height1ParameterCore = new BParameter<IBLength>(this,
                                                                     "GirderHeight1",
                                                                     Resources.Strings.BParameterSymbol.GirderHeight1,
                                                                     "Dimensions");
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
            get { return Parameters.Contains(Height1ParameterCore) ? Height1ParameterCore : BParameter<IBLength>.Empty; }
        }
        /// <summary>
        /// Unlike the read-only dimensions above, this one and the segment lengths have setters.
        /// </summary>
        public double Height1
        {
            get { return Height1Parameter.Value; }
            // Writes through the gated accessor. While Height1 is not in Parameters, the value
            // goes to BParameter Empty and the core keeps its old value.
            set { Height1Parameter.Value = value; }
        }

        /// <summary>
        /// Front first-segment length core, used by the three-segment shape only and starting at
        /// DefaultLengthSegment1.
        /// </summary>
        private BParameter<IBLength> _FrontLengthSegment1ParameterCore = null;
        private BParameter<IBLength> FrontLengthSegment1ParameterCore
        {
            get
            {
                if (_FrontLengthSegment1ParameterCore == null)
                {
                    _FrontLengthSegment1ParameterCore = new BParameter<IBLength>(this,
                                                                                 "GirderFrontLengthSegment1",
                                                                                 Resources.Strings.BParameterSymbol.GirderFrontLengthSegment1,
                                                                                 "Dimensions");
                    _FrontLengthSegment1ParameterCore.RevitXml = true;
                    _FrontLengthSegment1ParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultLengthSegment1;
                    _FrontLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_FrontLengthSegment1ParameterCore));
                    _FrontLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_FrontLengthSegment1ParameterCore));
                }

                return _FrontLengthSegment1ParameterCore;
            }
        }
        protected BParameter<IBLength> FrontLengthSegment1Parameter
        {
            get { return Parameters.Contains(FrontLengthSegment1ParameterCore) ? FrontLengthSegment1ParameterCore : BParameter<IBLength>.Empty; }
        }
        /// <summary>
        /// As with Height1, writes reach the core only while the three-segment shape has it in
        /// Parameters.
        /// </summary>
        public double FrontLengthSegment1
        {
            get { return FrontLengthSegment1Parameter.Value; }
            set { FrontLengthSegment1Parameter.Value = value; }
        }

        /// <summary>
        /// Back first-segment length core, with the same default and condition as the front one.
        /// </summary>
        private BParameter<IBLength> _BackLengthSegment1ParameterCore = null;
        private BParameter<IBLength> BackLengthSegment1ParameterCore
        {
            get
            {
                if (_BackLengthSegment1ParameterCore == null)
                {
                    _BackLengthSegment1ParameterCore = new BParameter<IBLength>(this,
                                                                                "GirderBackLengthSegment1",
                                                                                Resources.Strings.BParameterSymbol.GirderBackLengthSegment1,
                                                                                "Dimensions");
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
            get { return Parameters.Contains(BackLengthSegment1ParameterCore) ? BackLengthSegment1ParameterCore : BParameter<IBLength>.Empty; }
        }
        public double BackLengthSegment1
        {
            get { return BackLengthSegment1Parameter.Value; }
            set { BackLengthSegment1Parameter.Value = value; }
        }

        /// <summary>
        /// Shared first-segment length core, used by both the two-arc and the five-segment shapes.
        /// It starts at DefaultLengthSegment1 like the front and back variants.
        /// </summary>
        private BParameter<IBLength> _LengthSegment1ParameterCore = null;
        private BParameter<IBLength> LengthSegment1ParameterCore
        {
            get
            {
                if (_LengthSegment1ParameterCore == null)
                {
                    _LengthSegment1ParameterCore = new BParameter<IBLength>(this,
                                                                            "GirderLengthSegment1",
                                                                            Resources.Strings.BParameterSymbol.GirderLengthSegment1,
                                                                            "Dimensions");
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
            get { return Parameters.Contains(LengthSegment1ParameterCore) ? LengthSegment1ParameterCore : BParameter<IBLength>.Empty; }
        }
        /// <summary>
        /// Writes reach the core only while a two-arc or five-segment shape has it in Parameters;
        /// otherwise they go to Empty.
        /// </summary>
        public double LengthSegment1
        {
            get { return LengthSegment1Parameter.Value; }
            set { LengthSegment1Parameter.Value = value; }
        }

        /// <summary>
        /// Second segment length core, used by the five-segment shape only and starting at
        /// DefaultLengthSegment2.
        /// </summary>
        private BParameter<IBLength> _LengthSegment2ParameterCore = null;
        private BParameter<IBLength> LengthSegment2ParameterCore
        {
            get
            {
                if (_LengthSegment2ParameterCore == null)
                {
                    _LengthSegment2ParameterCore = new BParameter<IBLength>(this,
                                                                            "GirderLengthSegment2",
                                                                            Resources.Strings.BParameterSymbol.GirderLengthSegment2,
                                                                            "Dimensions");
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
            get { return Parameters.Contains(LengthSegment2ParameterCore) ? LengthSegment2ParameterCore : BParameter<IBLength>.Empty; }
        }
        public double LengthSegment2
        {
            get { return LengthSegment2Parameter.Value; }
            set { LengthSegment2Parameter.Value = value; }
        }

        #endregion

        /// <summary>
        /// The width reported for each element is the girder's top width.
        /// </summary>
        public override IBParameter ElementWidthParameter
        {
            // Returned through the gate rather than the core, so the result is Empty whenever
            // Parameters lacks the top width.
            get { return TopWidthParameter; }
        }

        /// <summary>
        /// Uses the same resource string as ElementSetName, so the set is displayed under its
        /// element-set name.
        /// </summary>
        public override string DisplayName
        {
            get { return Resources.Strings.Bridge.ElementName_BGirderSet; }
        }
    }
}
