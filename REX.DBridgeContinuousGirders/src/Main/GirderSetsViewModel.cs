namespace REX.DBridgeContinuousGirders.Main
{
    using CommonConverters;
    using BrinoZa.Civil3D;
    using BrinoZa.Core;
    using DBridge.Revit;
    using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
    using UIStrings = REX.DBridgeContinuousGirders.Resources.Strings.Texts;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// ViewModel for 'Span' part in 'Curved Bridge' creation menu. Once upon a time there was a class 'SpanViewModel':
    /// for constant cross section and 'SpanFawViewModel': for for fewise constant one.
    /// </summary>
    public class GirderSetsViewModel : SpanViewModel
    {
        /// <summary>
        /// Descriptor of the previous support of the span
        /// </summary>
        protected SupportDescriptor _startDescriptor;

        /// <summary>
        /// Descriptor of the next support of the span
        /// </summary>
        protected SupportDescriptor _endDescriptor;

        /// <summary>
        /// Span node in the bridge substructure
        /// </summary>
        protected SubStructureDescriptor.SpanNode _spanNode;

        /// <summary>
        /// Deck part of the bridge
        /// </summary>
        protected DeckShapeViewModel _deck;

        /// <summary>
        /// Images indexed by the 'Spacing' type: 0 for spacing given at the span, 1 for spacing
        /// calculated from side offsets. The order must match the types built in Init.
        /// </summary>
        protected static Collection<BitmapImage> _girderSetsTypes =
            new Collection<BitmapImage>(new BitmapImage[]
            {
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_Spacing_Spans_Image),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_Spacing_Side_Image)
            });

        /// <summary>
        /// Images indexed by the 'Symmetry' type. Entries 0 to 4 belong to span spacing and entries
        /// 5 and 6 to side spacing. OnTypeChange and the Update methods switch on these positions,
        /// so the order must not change.
        /// </summary>
        protected static Collection<BitmapImage> _girderSetsSymmetry =
            new Collection<BitmapImage>(new BitmapImage[]
            {
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_Symmetry_Full_Image),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_Symmetry_ConstantLeft_Image),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_Symmetry_VariableLeft_Image),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_Symmetry_ConstantRight_Image),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_Symmetry_VariableRight_Image),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_Symmetry_Constant_Image),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_Symmetry_Variable_Image)
            });
        /// <summary>
        /// Pairs of images, span spacing then calculated spacing, for a single, first, middle and
        /// last span. SelectImage picks one as Spacing.SelectedIndex plus 0, 2, 4 or 6.
        /// </summary>
        protected static Collection<BitmapImage> _girderSetsImages =
            new Collection<BitmapImage>(new BitmapImage[]
            {
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_SpanSingle_Image_Single),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_CalculatedSingle_Image_Single),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_SpanFirst_Image_Single),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_CalculatedFirst_Image_Single),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_SpanMid_Image_Single),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_CalculatedMid_Image_Single),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_SpanLast_Image_Single),
                BridgePartViewModel.GetBitmapImage(UIStrings.CurvedBridge_GirderSets_CalculatedLast_Image_Single)
            });

        /// <summary>
        /// Property for number of girders
        /// </summary>
        public ParameterIntViewModel N
        {
            // Parameter positions in group 0 are fixed. ParameterReference.Param values elsewhere
            // (1 = S, 2 = LDS, 3 = RDS, 6 = LDE, 7 = RDE) rely on this order.
            get { return _parameterGroups[0].Parameters[0] as ParameterIntViewModel; }
        }

        /// <summary>
        /// Property for girder spacing
        /// </summary>
        public ParameterRangedViewModel S
        {
            get { return _parameterGroups[0].Parameters[1] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for left outer girder offset - when canting ius given, at the left end of the span
        /// </summary>
        public ParameterRangedViewModel LDS
        {
            get { return _parameterGroups[0].Parameters[2] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for right outer girder offset - when canting ius given, at the left end of the span
        /// </summary>
        public ParameterRangedViewModel RDS
        {
            get { return _parameterGroups[0].Parameters[3] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for girder spacing - when canting ius given, at the left end of the span
        /// </summary>
        public ParameterRangedViewModel SDS
        {
            get { return _parameterGroups[0].Parameters[4] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for deck total width - when canting ius given, at the left end of the span
        /// </summary>
        internal ParameterRangedViewModel WDS
        {
            // Total width at the start support. It is created read-only and filled in by
            // UpdateRangesStart and SetDefaultValues.
            get { return _parameterGroups[0].Parameters[5] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for left outer girder offset - when canting ius given, at the right end of the span
        /// </summary>
        public ParameterRangedViewModel LDE
        {
            get { return _parameterGroups[0].Parameters[6] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for right outer girder offset - when canting ius given, at the right end of the span
        /// </summary>
        public ParameterRangedViewModel RDE
        {
            get { return _parameterGroups[0].Parameters[7] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for girder spacing - when canting ius given, at the right end of the span
        /// </summary>
        public ParameterRangedViewModel SDE
        {
            get { return _parameterGroups[0].Parameters[8] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for deck total width - when canting ius given, at the right end of the span
        /// </summary>
        internal ParameterRangedViewModel WDE
        {
            // Total width at the end support. It is created read-only and filled in by
            // UpdateRangesEnd and SetDefaultValues.
            get { return _parameterGroups[0].Parameters[9] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for left girder offset from defined
        /// </summary>
        public ParameterRangedViewModel DS
        {
            // Group 1 holds only the two end offsets. Their upper limits are set from the
            // abutments in UpdateLayoutDependentParameters.
            get { return _parameterGroups[1].Parameters[0] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for right girder offset from defined
        /// </summary>
        public ParameterRangedViewModel DE
        {
            get { return _parameterGroups[1].Parameters[1] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Property for group of parameters relevant to all girders in span
        /// </summary>
        public ParameterGroupViewModel Common
        {
            get { return _parameterGroups[0]; }
        }

        /// <summary>
        /// Property for group of parameters relevant to first and last girders in span
        /// </summary>
        public ParameterGroupViewModel Offsets
        {
            get { return _parameterGroups[1]; }
        }

        /// <summary>
        /// Property for type of girders spacing
        /// </summary>
        public TypesViewModel Spacing
        {
            get { return _types[0]; }
        }

        /// <summary>
        /// Property for type of girders distances symmetry
        /// </summary>
        public TypesViewModel Symmetry
        {
            get { return _types[1]; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GirderSetsViewModel"/> class.
        /// </summary>
        public GirderSetsViewModel()
        {
        }
        /// <summary>
        /// Initializes object after creation - set units, parameters for each group of properties, types and possible images
        /// </summary>
        /// <param name="parent">From right: Bridge part view model</param>
        /// <param name="lengthUnit">Long distance unit used in dialogue</param>
        public override void Init(BridgePartsViewModel parent, string lengthUnit)
        {
            // The base call must run first, because it prepares _types, _parameterGroups and
            // _imagesList, which are appended to below.
            base.Init(parent, lengthUnit);
            _name = UIStrings.CurvedBridge_GirderSets;
            // _types[0] becomes Spacing and _types[1] becomes Symmetry. The order of these two Add
            // calls sets which property reads which list.
            _types.Add(new TypesViewModel(
                 this,
                 UIStrings.CurvedBridge_GirderSets_GirderSpacing,
                 new TypeViewModel[] {
                    new TypeViewModel(_girderSetsTypes[0],UIStrings.CurvedBridge_GirderSets_GivenAtSpan),
                    new TypeViewModel(_girderSetsTypes[1],UIStrings.CurvedBridge_GirderSets_CalculatedBySideOffsets)
                })
                { Reference = new TypeReference { Type = ReferenceType.First } });
            // The last two symmetry types start hidden. OnTypeChange shows them only when spacing
            // is calculated from side offsets.
            _types.Add(new TypesViewModel(
                this,
                UIStrings.CurvedBridge_GirderSets_SymmetryType,
                new TypeViewModel[] {
                    new TypeViewModel(_girderSetsSymmetry[0], UIStrings.CurvedBridge_GirderSets_FullSymetry),
                    new TypeViewModel(_girderSetsSymmetry[1], UIStrings.CurvedBridge_GirderSets_ConstantSideOffsetsLeft),
                    new TypeViewModel(_girderSetsSymmetry[2], UIStrings.CurvedBridge_GirderSets_VariableSideOffsetsLeft),
                    new TypeViewModel(_girderSetsSymmetry[3], UIStrings.CurvedBridge_GirderSets_ConstantSideOffsetsRight),
                    new TypeViewModel(_girderSetsSymmetry[4], UIStrings.CurvedBridge_GirderSets_VariableSideOffsetsRight),
                    new TypeViewModel(_girderSetsSymmetry[5], UIStrings.CurvedBridge_GirderSets_ConstantSideOffsets){Visible=false},
                    new TypeViewModel(_girderSetsSymmetry[6], UIStrings.CurvedBridge_GirderSets_VariableSideOffsets){Visible=false}
                })
                { Reference = new TypeReference { Type = ReferenceType.First, Param = 1 } });

            // Metric and imperial branches build the same parameters in the same order. Only the
            // units and defaults differ, so any change must be made in both.
            if (UnitSystemConverter.MetricUnits.Contains(lengthUnit))
            {
                _parameterGroups.Add(new ParameterGroupViewModel(
                     UIStrings.CurvedBridge_GirderSets_General, new ParameterViewModel[] {
                        new ParameterIntViewModel(this,UIStrings.CurvedBridge_GirderSets_NumberOfGirders,"n", 4,1,int.MaxValue, true, false, UpdateN)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.First, Group=0, Param=0 } },
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_GirderSpacing,"s","cm", 250,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateS)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.First, Group=0,Param=1 } },
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetLeftStart,"ls","cm", 100,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateLD_Start),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetRightStart,"rs","cm", 100,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateRD_Start),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_SpacingAtSupportStart,"ss","cm",300,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateSD_Start),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_TotalWidthStart,"ws","cm", 500,PropertyValidation.DoubleNonZero,double.PositiveInfinity, false, false),

                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetLeftEnd,"le","cm", 100,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateLD_End),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetRightEnd,"re","cm", 100,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateRD_End),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_SpacingAtSupportEnd,"se","cm",300,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateSD_End),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_TotalWidthEnd,"we","cm",500,PropertyValidation.DoubleNonZero,double.PositiveInfinity, false, false)
                    }, true));
                _parameterGroups.Add(new ParameterGroupViewModel(
                    UIStrings.CurvedBridge_GirderSets_GirderOffset,
                    new ParameterViewModel[]
                    {
                       new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetStart,"ds","cm", 50, 0,double.PositiveInfinity, true, true,UpdateDS_DE),
                       new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetEnd,"de","cm", 50, 0,double.PositiveInfinity, true, true,UpdateDS_DE)
                    }, true));
            }
            else
            {
                // Imperial defaults in feet. They are kept in the same positions as the metric
                // list, because the properties read them by index.
                _parameterGroups.Add(new ParameterGroupViewModel(
                     UIStrings.CurvedBridge_GirderSets_General, new ParameterViewModel[] {
                        new ParameterIntViewModel(this,UIStrings.CurvedBridge_GirderSets_NumberOfGirders,"n", 4,1,int.MaxValue, true, false, UpdateN)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.First, Group=0, Param=0 } },
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_GirderSpacing,"s","ft", 6, PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateS)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.First, Group=0,Param=1 } },
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetLeftStart,"ls","ft", 3,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateLD_Start),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetRightStart,"rs","ft", 3,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateRD_Start),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_SpacingAtSupportStart,"ss","ft",10,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateSD_Start),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_TotalWidthStart,"ws","ft", 10,PropertyValidation.DoubleNonZero,double.PositiveInfinity, false, false),

                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetLeftEnd,"le","ft", 3,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateLD_End),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetRightEnd,"re","ft", 3,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateRD_End),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_SpacingAtSupportEnd,"se","ft",10,PropertyValidation.DoubleNonZero,double.PositiveInfinity, true, false, UpdateSD_End),
                        new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_TotalWidthEnd,"we","ft",10,PropertyValidation.DoubleNonZero,double.PositiveInfinity, false, false)
                    }, true));

                _parameterGroups.Add(new ParameterGroupViewModel(
                    UIStrings.CurvedBridge_GirderSets_GirderOffset,
                    new ParameterViewModel[] {
                       new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetStart,"ds","ft", 1.25,0,double.PositiveInfinity, true, true, UpdateDS_DE),
                       new ParameterRangedViewModel(this,UIStrings.CurvedBridge_GirderSets_OffsetEnd,"de","ft", 1.25,0,double.PositiveInfinity, true, true, UpdateDS_DE)
                    }, true));
            }
            // Starts with the single-span image. SelectImage replaces it once the span's position
            // is known.
            _imagesList.Add(new ImagesViewModel(parent, new[] { _girderSetsImages[0] }));
            CopyVisibleDefault=false;
            // Unit conversion must be set before any ValueInner is read or written. Otherwise
            // stored and displayed values would disagree.
            SetUnits(UnitType.Length, _lengthUnit);
            // Defaults to spacing calculated from side offsets. _complete is still false here, so
            // OnTypeChange does not reconfigure parameters yet.
            Spacing.SelectedType = Spacing.Types[1];
            // From here on, OnTypeChange, UpdateAuto and the dependent updates actually act.
            // Before this, they return without doing anything.
            _complete=true;
        }

        /// <summary>
        /// Sets visibility/editability of parameters - depend from bridge part position in bridge - what is necessary or not
        /// </summary>
        /// <param name="values">Visibility/editability of parameters: [front;rear]</param>
        public override void SetParametersVisibility(bool[] values)
        {
            // values[0] means this part is the front (start) of the edited range and values[1]
            // means it is the rear (end). Both flags are read below.
            base.SetParametersVisibility(values);
            if (values.Length > 0)
            {
                // Only the front part may change spacing and symmetry types. Other spans take
                // these types from the first one.
                foreach (TypesViewModel set in _types) set.Enabled = values[0];
                if (_parameterGroups.Count > 0)
                {
                    if (_parameterGroups.Count > 1 && values.Length > 1)
                    {
                        ParameterGroupViewModel offsets = Offsets;
                        if (offsets != null)
                        {
                            // The offset group is shown if either end offset is visible. DS
                            // belongs to the front end and DE to the rear end.
                            offsets.Visible = values[0] || values[1];
                            if (offsets.Parameters.Count > 1)
                            {
                                DS.Visible = values[0];
                                DE.Visible = values[1];
                            }
                        }
                    }
                    // Girder count and spacing are editable only on the front part. Later spans
                    // get them through SourceParameter references to the first part.
                    N.Enabled = S.Enabled = values[0];
                }
                // values[1] is read here without the length check above. Callers therefore pass at
                // least two flags whenever the array is not empty.
                SelectImage(values[0], values[1]);
                // Passing null reapplies the current spacing and symmetry setup for the new
                // visibility.
                OnTypeChange(null);
            }
        }

        /// <summary>
        /// Selects image of the girder type on the panel with parameters
        /// </summary>
        /// <param name="first">indicates whether the selected part of the bridge is first</param>
        /// <param name="last">indicates whether the selected part of the bridge is last</param>
        protected void SelectImage(bool first, bool last)
        {
            // A uniform definition, or a part that is both first and last, uses the single-span
            // image pair.
            if (this.UniformDefinition||(first&&last))
                _imagesList[0].Images[0] = _girderSetsImages[this.Spacing.SelectedIndex];
            else
                if (first) _imagesList[0].Images[0] = _girderSetsImages[this.Spacing.SelectedIndex + 2];
                else
                    if (last) _imagesList[0].Images[0] = _girderSetsImages[this.Spacing.SelectedIndex + 6];
                    else _imagesList[0].Images[0] = _girderSetsImages[this.Spacing.SelectedIndex + 4];
        }

        /// <summary>
        /// Method is executed when the selected span dimension type changed
        /// </summary>
        /// <param name="types">Relevant type object type (not used)</param>
        /// <returns>True on success, false when an error occurred</returns>
        public override bool OnTypeChange(TypesViewModel types)
        {
            // Any exception during reconfiguration is turned into a false return. Settings changed
            // before the failure stay in effect.
            try
            {
                // Does nothing until Init has finished, or when spacing types are disabled on
                // non-front parts.
                if (_complete && this.Spacing.Enabled)
                {
                    switch ( Spacing.SelectedIndex)
                    {//girder spacing type
                        case 0:
                            {//spans
                                TypeViewModel
                                      fullSymetry = Symmetry.Types[0], constantLeft = Symmetry.Types[1],
                                    variableLeft = Symmetry.Types[2], constantRight = Symmetry.Types[3],
                                    variableRight = Symmetry.Types[4], constant = Symmetry.Types[5],
                                    variable = Symmetry.Types[6];
                                // Span spacing offers only the five symmetry types from 0 to 4.
                                constant.Visible = variable.Visible = false;
                                constantLeft.Visible = constantRight.Visible =
                                    variableLeft.Visible = variableRight.Visible = fullSymetry.Visible = true;
                                // Position is taken from the parent list, so reordering parts
                                // needs this to run again to refresh the image.
                                SelectImage(this == _parent.Parts.First(), this == _parent.Parts.Last());
                                // A side-spacing symmetry (5 or 6) left over from before is
                                // replaced by full symmetry, so the switch below always matches a
                                // visible type.
                                if (Symmetry.SelectedIndex > 4) Symmetry.SelectedType = Symmetry.Types[0];

                                switch (Symmetry.SelectedIndex)
                                {//girder offsets
                                    case 0://full symetry
                                        SetSpanFullSymetry();
                                        break;
                                    case 1://constant left
                                        SetSpanConstantOffsetsLeft();
                                        break;
                                    case 2://variable left
                                        SetSpanVariableOffsetsLeft();
                                        break;
                                    case 3://constant right
                                        SetSpanConstantOffsetsRight();
                                        break;
                                    case 4://variable right
                                        SetSpanVariableOffsetsRight();
                                        break;
                                    // Cases 5 and 6 cannot occur after the reset above. They are
                                    // kept as switch arms only.
                                    case 5://constant
                                        SetSpanConstantOffsets();
                                        break;
                                    case 6://variable 
                                        SetSpanVariableOffsets();
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        case 1://side offset
                            {
                                TypeViewModel
                                      fullSymetry = Symmetry.Types[0], constantLeft = Symmetry.Types[1],
                                    variableLeft = Symmetry.Types[2], constantRight = Symmetry.Types[3],
                                    variableRight = Symmetry.Types[4],
                                    constant = Symmetry.Types[5],
                                    variable = Symmetry.Types[6];
                                // Side spacing offers only the constant and variable types, 5 and
                                // 6.
                                constant.Visible = true;
                                variable.Visible = true;
                                constantLeft.Visible = constantRight.Visible =
                                    variableLeft.Visible = variableRight.Visible = fullSymetry.Visible = false;
                                SelectImage(this == _parent.Parts.First(), this == _parent.Parts.Last());
                                // Any span-spacing symmetry is replaced by constant side offsets
                                // (type 5).
                                if (Symmetry.SelectedIndex <= 4) Symmetry.SelectedType = Symmetry.Types[5];

                                switch (Symmetry.SelectedIndex)
                                {//girder offsets
                                    case 5://constant
                                        SetSideConstantOffsets();
                                        break;
                                    case 6://variable 
                                        SetSideVariableOffsets();
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Configure dialogue to full symmetry of the part of the bridge
        /// </summary>
        private void SetSpanFullSymetry()
        {
            // Full symmetry: the user gives n and s, and both side offsets are derived as equal
            // halves of the remaining width.
            N.Enabled = true;
            S.Enabled = true;
            S.Visible = true;
            if (_activeStart)
            {
                LDS.Enabled = false;
                RDS.Enabled = false;
                // UpdateSD_Start also refreshes the ranges and splits the offsets. UpdateS_Start
                // then propagates the spacing to dependent menus.
                UpdateSD_Start();
                UpdateS_Start();
            }
            if (_activeEnd)
            {
                LDE.Enabled = false;
                RDE.Enabled = false;
                UpdateSD_End();
                UpdateS_End();
            }
            // The loop starts at 1 because part 0 is the source that later spans reference. Each
            // later span's start offsets come from the previous span's end offsets (Param 6 and
            // 7).
            for (int i = 1; i < this._parent.Parts.Count; i++)
            {
                // The cast has no null check, so every part in this list is expected to be a
                // GirderSetsViewModel.
                GirderSetsViewModel girderSets = this.Parent.Parts[i] as GirderSetsViewModel;
                girderSets.LDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 6 };
                girderSets.RDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 7 };
                if (girderSets._activeEnd)
                {
                    // End offsets of later spans are marked Auto, so they are recomputed by
                    // UpdateAuto instead of being edited.
                    girderSets.LDE.SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 2 };
                    girderSets.RDE.SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 3 };
                    girderSets.LDE.Enabled = girderSets.LDE.DefaultEnabled = false;
                    girderSets.RDE.Enabled = girderSets.RDE.DefaultEnabled = false;
                }
                girderSets.S.Visible = true;
                girderSets.CopyVisibleDefault = false;
            }
        }

        /// <summary>
        /// Configure dialogue to constant side offsets of the part of the bridge
        /// </summary>
        private void SetSpanConstantOffsets()
        {
            // Constant offsets: spacing is derived, so S is shown but locked, while the start
            // offsets are editable.
            N.Enabled = true;
            S.Enabled = false;
            S.Visible = true;
            if (_activeStart)
            {
                LDS.Enabled = true;
                RDS.Enabled = true;
                UpdateSD_Start();
                UpdateLD_Start();
            }
            if (_activeEnd)
            {
                LDE.Enabled = false;
                RDE.Enabled = false;
                UpdateSD_End();
                UpdateLD_End();
            }
            // Constant means that the end offsets equal the start offsets.
            LDE.ValueInner = LDS.ValueInner;
            RDE.ValueInner = RDS.ValueInner;
            for (int i = 1; i < this._parent.Parts.Count; i++)
            {
                GirderSetsViewModel girderSets = this.Parent.Parts[i] as GirderSetsViewModel;
                girderSets.S.SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 1 };
                girderSets.LDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 6 };
                girderSets.RDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 7 };
                girderSets.S.Visible = true;
                if (girderSets._activeEnd)
                {
                    // ReferenceType.This ties each end offset to the same span's start offset
                    // (Param 2 and 3).
                    girderSets.LDE.SourceParameter = new ParameterReference { Type = ReferenceType.This, Group = 0, Param = 2 };
                    girderSets.RDE.SourceParameter = new ParameterReference { Type = ReferenceType.This, Group = 0, Param = 3 };
                    girderSets.LDE.Enabled = girderSets.LDE.DefaultEnabled = false;
                    girderSets.RDE.Enabled = girderSets.RDE.DefaultEnabled = false;
                }
                girderSets.S.Visible = true;
                girderSets.CopyVisibleDefault = false;
            }
        }

        /// <summary>
        /// Configure dialogue to variable side offsets of the part of the bridge
        /// </summary>
        private void SetSpanVariableOffsets()
        {
            // Variable offsets: all four side offsets are editable and S is derived.
            N.Enabled = true;
            S.Enabled = false;
            S.Visible = true;
            if (_activeStart)
            {
                LDS.Enabled = true;
                RDS.Enabled = true;
                UpdateSD_Start();
                UpdateLD_Start();
            }
            if (_activeEnd)
            {
                LDE.Enabled = true;
                RDE.Enabled = true;
                UpdateSD_End();
                UpdateLD_End();
            }
            for (int i = 1; i < this._parent.Parts.Count; i++)
            {
                GirderSetsViewModel girderSets = this.Parent.Parts[i] as GirderSetsViewModel;
                girderSets.S.SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 1 };
                girderSets.LDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 6 };
                girderSets.RDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 7 };
                if (girderSets._activeEnd)
                {
                    // ReferenceType.None leaves later spans' end offsets free, so they keep their
                    // own user values.
                    girderSets.LDE.SourceParameter = new ParameterReference { Type = ReferenceType.None, Group = 0, Param = 2 };
                    girderSets.RDE.SourceParameter = new ParameterReference { Type = ReferenceType.None, Group = 0, Param = 3 };
                    girderSets.LDE.Enabled = girderSets.LDE.DefaultEnabled = true;
                    girderSets.RDE.Enabled = girderSets.RDE.DefaultEnabled = true;
                }
                girderSets.S.Visible = true;
                // CopyVisibleDefault is true only in the variable modes, where later spans carry
                // their own editable end values.
                girderSets.CopyVisibleDefault = true;
            }
        }

        /// <summary>
        /// Configure dialogue to constant left symmetry of the part of the bridge
        /// </summary>
        private void SetSpanConstantOffsetsLeft()
        {
            // Constant left: the user sets the left offset and spacing, and the right offset
            // absorbs the remaining width.
            N.Enabled = true;
            S.Enabled = true;
            S.Visible = true;
            if (_activeStart)
            {
                LDS.Enabled = true;
                RDS.Enabled = false;
                UpdateSD_Start();
                UpdateS_Start();
            }
            if (_activeEnd)
            {
                LDE.Enabled = false;
                RDE.Enabled = false;
                UpdateSD_End();
                UpdateS_End();
            }
            // In constant modes, the end-left offset is copied from the start-left offset.
            LDE.ValueInner = LDS.ValueInner;
            for (int i = 1; i < this._parent.Parts.Count; i++)
            {
                GirderSetsViewModel girderSets = this.Parent.Parts[i] as GirderSetsViewModel;
                // Spacing of every later span follows the first span (ReferenceType.First, Param
                // 1).
                girderSets.S.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 1 };
                girderSets.LDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 6 };
                girderSets.RDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 7 };
                if (girderSets._activeEnd)
                {
                    girderSets.LDE.SourceParameter = new ParameterReference { Type = ReferenceType.This, Group = 0, Param = 2 };
                    // The right end offset is Auto, recomputed from width minus spacing and the
                    // left offset.
                    girderSets.RDE.SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 3 };
                    girderSets.LDE.Enabled = girderSets.LDE.DefaultEnabled = false;
                    girderSets.RDE.Enabled = girderSets.RDE.DefaultEnabled = false;
                }
                girderSets.S.Visible = true;
                girderSets.CopyVisibleDefault = false;
            }
        }

        /// <summary>
        /// Configure dialogue to variable left symmetry of the part of the bridge
        /// </summary>
        private void SetSpanVariableOffsetsLeft()
        {
            // Variable left: left offsets are editable at both ends, and the right ones are
            // derived.
            N.Enabled = true;
            S.Enabled = true;
            S.Visible = true;
            if (_activeStart)
            {
                LDS.Enabled = true;
                RDS.Enabled = false;
                UpdateSD_Start();
                UpdateS_Start();
            }
            if (_activeEnd)
            {
                LDE.Enabled = true;
                RDE.Enabled = false;
                UpdateSD_End();
                UpdateS_End();
            }
            for (int i = 1; i < this._parent.Parts.Count; i++)
            {
                GirderSetsViewModel girderSets = this.Parent.Parts[i] as GirderSetsViewModel;
                girderSets.S.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 1 };
                girderSets.LDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 6 };
                girderSets.RDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 7 };
                if (girderSets._activeEnd)
                {
                    girderSets.LDE.SourceParameter = new ParameterReference { Type = ReferenceType.None, Group = 0, Param = 2 };
                    girderSets.RDE.SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 3 };
                    girderSets.LDE.Enabled = girderSets.LDE.DefaultEnabled = true;
                    girderSets.RDE.Enabled = girderSets.RDE.DefaultEnabled = false;
                }
                girderSets.S.Visible = true;
                girderSets.CopyVisibleDefault = true;
            }
        }

        /// <summary>
        /// Configure dialogue to constant right symmetry of the part of the bridge
        /// </summary>
        private void SetSpanConstantOffsetsRight()
        {
            // Constant right mirrors constant left: the user gives the right offset, and the left
            // one is derived.
            N.Enabled = true;
            S.Enabled = true;
            S.Visible = true;
            if (_activeStart)
            {
                LDS.Enabled = false;
                RDS.Enabled = true;
                UpdateSD_Start();
                UpdateS_Start();
            }
            if (_activeEnd)
            {
                LDE.Enabled = false;
                RDE.Enabled = false;
                UpdateSD_End();
                UpdateS_End();
            }
            // Only the right offset is copied to the end, because the left one is recomputed.
            RDE.ValueInner = RDS.ValueInner;
            for (int i = 1; i < this._parent.Parts.Count; i++)
            {
                GirderSetsViewModel girderSets = this.Parent.Parts[i] as GirderSetsViewModel;
                girderSets.S.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 1 };
                girderSets.LDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 6 };
                girderSets.RDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 7 };
                if (girderSets._activeEnd)
                {
                    girderSets.LDE.SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 2 };
                    girderSets.RDE.SourceParameter = new ParameterReference { Type = ReferenceType.This, Group = 0, Param = 3 };
                    girderSets.RDE.Enabled = girderSets.RDE.DefaultEnabled = false;
                    girderSets.LDE.Enabled = girderSets.LDE.DefaultEnabled = false;
                }
                girderSets.S.Visible = true;
                girderSets.CopyVisibleDefault = false;
            }
        }

        /// <summary>
        /// Configure dialogue to variable right symmetry of the part of the bridge
        /// </summary>
        private void SetSpanVariableOffsetsRight()
        {
            // Variable right: right offsets are editable at both ends, and the left ones are
            // derived.
            N.Enabled = true;
            S.Enabled = true;
            S.Visible = true;
            if (_activeStart)
            {
                LDS.Enabled = false;
                RDS.Enabled = true;
                UpdateSD_Start();
                UpdateS_Start();
            }
            if (_activeEnd)
            {
                LDE.Enabled = false;
                RDE.Enabled = true;
                UpdateSD_End();
                UpdateS_End();
            }
            for (int i = 1; i < this._parent.Parts.Count; i++)
            {
                GirderSetsViewModel girderSets = this.Parent.Parts[i] as GirderSetsViewModel;
                girderSets.S.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 1 };
                girderSets.LDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 6 };
                girderSets.RDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 7 };
                if (girderSets._activeEnd)
                {
                    girderSets.LDE.SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 2 };
                    girderSets.RDE.SourceParameter = new ParameterReference { Type = ReferenceType.None, Group = 0, Param = 3 };
                    girderSets.RDE.Enabled = girderSets.RDE.DefaultEnabled = true;
                    girderSets.LDE.Enabled = girderSets.LDE.DefaultEnabled = false;
                }
                girderSets.S.Visible = true;
                girderSets.CopyVisibleDefault = true;
            }
        }

        /// <summary>
        /// Configure dialogue to constant side offsets
        /// </summary>
        private void SetSideConstantOffsets()
        {
            // Constant side offsets with calculated spacing: S is hidden, because the spacing at
            // the support comes from width, offsets and n.
            N.Enabled = true;
            S.Enabled = false;
            S.Visible = false;
            if (_activeStart)
            {
                LDS.Enabled = true;
                RDS.Enabled = true;
            }
            if (_activeEnd)
            {
                LDE.Enabled = false;
                RDE.Enabled = false;
            }
            // UpdateN recomputes the ranges and the support spacing before the start offsets are
            // copied to the end.
            UpdateN();
            LDE.ValueInner = LDS.ValueInner;
            RDE.ValueInner = RDS.ValueInner;
            for (int i = 1; i < this._parent.Parts.Count; i++)
            {
                GirderSetsViewModel girderSets = this.Parent.Parts[i] as GirderSetsViewModel;
                girderSets.S.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 1 };
                // With constant side offsets, every later span copies the offsets of the first
                // span, not of the previous one.
                girderSets.LDS.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 2 };
                girderSets.RDS.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 3 };
                if (girderSets._activeEnd)
                {
                    girderSets.LDE.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 6 };
                    girderSets.RDE.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 7 };
                    girderSets.LDE.Enabled = girderSets.LDE.DefaultEnabled = false;
                    girderSets.RDE.Enabled = girderSets.RDE.DefaultEnabled = false;
                }
                girderSets.S.Visible = false;
                girderSets.CopyVisibleDefault = false;
            }
        }

        /// <summary>
        /// Configure dialogue to variable side offsets
        /// </summary>
        private void SetSideVariableOffsets()
        {
            // Variable side offsets: all offsets are editable, and the support spacing is
            // recalculated at each end.
            N.Enabled = true;
            S.Enabled = false;
            S.Visible = false;
            if (_activeStart)
            {
                LDS.Enabled = true;
                RDS.Enabled = true;
                UpdateGirderSpacingSideStart();
            }
            if (_activeEnd)
            {
                LDE.Enabled = true;
                RDE.Enabled = true;
                UpdateGirderSpacingSideEnd();
            }
            for (int i = 1; i < this._parent.Parts.Count; i++)
            {
                GirderSetsViewModel girderSets = this.Parent.Parts[i] as GirderSetsViewModel;
                girderSets.S.SourceParameter = new ParameterReference { Type = ReferenceType.First, Group = 0, Param = 1 };
                // Only in this mode are later spans' start offsets re-enabled. In other modes
                // their earlier enabled state stays.
                if (girderSets._activeStart)
                {
                    girderSets.LDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 6 };
                    girderSets.RDS.SourceParameter = new ParameterReference { Type = ReferenceType.Previous, Group = 0, Param = 7 };
                    girderSets.LDS.Enabled = girderSets.LDS.DefaultEnabled = true;
                    girderSets.RDS.Enabled = girderSets.RDS.DefaultEnabled = true;
                }
                if (girderSets._activeEnd)
                {
                    girderSets.LDE.SourceParameter = new ParameterReference { Type = ReferenceType.None, Group = 0, Param = 2 };
                    girderSets.RDE.SourceParameter = new ParameterReference { Type = ReferenceType.None, Group = 0, Param = 3 };
                    girderSets.LDE.Enabled = girderSets.LDE.DefaultEnabled = true;
                    girderSets.RDE.Enabled = girderSets.RDE.DefaultEnabled = true;
                }
                girderSets.S.Visible = false;
                girderSets.CopyVisibleDefault = true;
            }
        }

        /// <summary>
        /// Metod is called after changing the previous section parameters to update dependent parameters
        /// </summary>
        public override void UpdateParentDependentParameters()
        {
            // The base update runs first so inherited values are current before spacing and
            // offsets are derived from them.
            base.UpdateParentDependentParameters();
            if (_complete)
                switch (Spacing.SelectedIndex)
                {
                    case 0://girder spacing-spans                     
                        // The support spacing is derived from s first, because the side offset
                        // formulas below read SDS and SDE.
                        UpdateGirderSpacingSpanStart();//first update spacing parallel
                        switch (Symmetry.SelectedIndex)
                        {
                            case 0://Symmetry-Full
                                if (_activeStart) UpdateSideSpacingsStart();
                                if (_activeEnd) UpdateSideSpacingsEnd();
                                break;
                            case 1://Symmetry-Left
                            case 2:
                                if (_activeStart) UpdateLeftSpacingStart();
                                if (_activeEnd) UpdateLeftSpacingEnd();
                                break;
                            case 3:// Symmetry - Right
                            case 4:
                                if (_activeStart) UpdateRightSpacingStart();
                                if (_activeEnd) UpdateRightSpacingEnd();
                                break;
                            case 5://Symmetry all
                            case 6:
                                // Symmetry 5 and 6 under span spacing recompute s from the width
                                // and offsets instead of the offsets from s.
                                if (_activeStart) UpdateGirderSpacingSpanLR_Start();
                                if (_activeEnd) UpdateGirderSpacingSpanLR_End();
                                break;
                            default:
                                break;
                        }
                        break;
                    case 1://girder spacing in sides
                        if (_activeStart) UpdateGirderSpacingSideStart();
                        if (_activeEnd) UpdateGirderSpacingSideEnd();
                        break;
                    default:
                        break;
                }
        }
        /// <summary>
        /// Metod is called after changing the previous or next part of the bridge layout parameters to update parameters
        /// </summary>
        public override void UpdateLayoutDependentParameters(BridgePartViewModel part)
        {
            // Ranges depend on the deck and pier widths, which are refreshed by the base call and
            // the neighbouring part.
            base.UpdateLayoutDependentParameters(part);
            if (_complete)
            {
                if (_activeStart) UpdateRangesStart();
                if (_activeEnd) UpdateRangesEnd();
                AbutmentShapeViewModel abatment = part as AbutmentShapeViewModel;
                // If the changed part is not an abutment, the first abutment is looked up by menu
                // name. First would throw if the abutment menu were absent.
                if (abatment == null) abatment = Parent.Parent.Parts.FirstOrDefault(
                    item => item.MenuName == UIStrings.Menu_Abutments).Parts.FirstOrDefault() as AbutmentShapeViewModel;
                if (abatment != null)
                {
                    // DS is limited by the first abutment's TB value and DE by the last abutment's
                    // TB value.
                    DS.MaxValueInner = (abatment.Parent.Parts.FirstOrDefault() as AbutmentShapeViewModel).TB.ValueInner;
                    DE.MaxValueInner = (abatment.Parent.Parts.LastOrDefault() as AbutmentShapeViewModel).TB.ValueInner;
                }
            }
        }

        /// <summary>
        /// Update the range of allowable values for each parameter in the starting part of the bridge
        /// </summary>
        public void UpdateRangesStart()
        {
            // The deck is looked up once and cached. A missing deck menu makes First throw, and a
            // missing deck part skips the update.
            if (_deck == null) _deck = Parent.Parent.Parts.First(
                item => item.MenuName == UIStrings.Menu_Decks).Parts.FirstOrDefault() as DeckShapeViewModel;
            if (_deck != null)
            {
                // W is the deck W value. It is the minimum spacing, and half of it is the minimum
                // side offset.
                double W = _deck.W.ValueInner, min = W * 0.5;
                // Width at the support: pier length plus the deck BL and BR values divided by
                // cos(bent angle). Example: a length of 900, BL + BR of 100 and an angle of 0 give
                // 1000.
                WDS.ValueInner = StartPier.LengthTotal + (_deck.BL.ValueInner + _deck.BR.ValueInner) / Math.Cos(StartPier.PierNode.Bent.Angle);
                S.MinValueInner = W;
                // Largest spacing that still leaves room: (width − W) / (n − 1). Example: (1000 −
                // 40) / 3 = 320. With n = 1 the double divisor is zero, so the result is infinity,
                // or NaN when the numerator is also zero.
                S.MaxValueInner = (WDS.ValueInner - W) / (N.Value - 1);
                SDS.MinValueInner = W;
                SDS.MaxValueInner = (WDS.ValueInner - W) / (N.Value - 1);
                LDS.MinValueInner = min;
                RDS.MinValueInner = min;
                double maxOffset = MaxOffsetsStart;
                // Each offset's maximum is the free width less the other offset. A disabled
                // partner counts only its minimum, because it will be recomputed.
                RDS.MaxValueInner = maxOffset - (LDS.Enabled ? LDS.ValueInner : min);
                LDS.MaxValueInner = maxOffset - (RDS.Enabled ? RDS.ValueInner : min);
                // Most girders that fit: 1 + floor((width − W) / max(spacing, W)). Example: 1 +
                // (int)(960 / 300) = 4.
                N.MaxValue = 1 + (int)((WDS.ValueInner - W) / Math.Max(SDS.ValueInner, W));
            }
        }

        /// <summary>
        /// Update the range of allowable values for each parameter in the ending part of the bridge
        /// </summary>
        public void UpdateRangesEnd()
        {
            if (_deck == null) _deck = Parent.Parent.Parts.First(
               item => item.MenuName == UIStrings.Menu_Decks).Parts.FirstOrDefault() as DeckShapeViewModel;
            if (_deck != null)
            {
                double W = _deck.W.ValueInner, min = W * 0.5;
                // The same width rule applies at the end support, using the end pier and its bent
                // angle.
                WDE.ValueInner = EndPier.LengthTotal + (_deck.BL.ValueInner + _deck.BR.ValueInner) / Math.Cos(EndPier.PierNode.Bent.Angle);
                S.MinValueInner = W;
                // S is shared by both ends, so when both are active the end limits overwrite the
                // limits set by UpdateRangesStart.
                S.MaxValueInner = (WDE.ValueInner - W) / (N.Value - 1);
                SDE.MinValueInner = W;
                SDE.MaxValueInner = (WDE.ValueInner - W) / (N.Value - 1);
                LDE.MinValueInner = min;
                RDE.MinValueInner = min;
                double maxOffset = MaxOffsetsEnd;
                RDE.MaxValueInner = maxOffset - (LDE.Enabled ? LDE.ValueInner : min);
                LDE.MaxValueInner = maxOffset - (RDE.Enabled ? RDE.ValueInner : min);
                // With both ends active, the girder-count limit of the end support is the one that
                // stays.
                N.MaxValue = 1 + (int)((WDE.ValueInner - W) / Math.Max(SDE.ValueInner, W));
            }
        }

        /// <summary>
        /// Update outer offsets of extreme girders
        /// </summary>
        private void UpdateDS_DE()
        {
            // Changing the end offsets only affects bearings, which are found by menu name.
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Bearings).UpdateLayoutDependentParameters(this);//and update next part of the bridge
        }

        /// <summary>
        /// Update bridge output values stored in 'All' part and save spacing values from the edited part of the bridge
        /// together with other layout parameters
        /// </summary>
        private void UpdateS()
        {
            // Start then end. Each call also refreshes the deck and girder type menus.
            UpdateS_Start();
            UpdateS_End();
        }
        /// <summary>
        /// Update bridge output values stored in 'All' part and save spacing values from the edited start of the part of the bridge
        /// together with other layout parameters
        /// </summary>
        private void UpdateS_Start()
        {
            // Support spacing follows s only in span spacing mode. In side mode it is computed
            // from the offsets.
            if (this.Spacing.SelectedIndex == 0)
                UpdateGirderSpacingSpanStart();
            // Values are pulled from source references before the dependent menus read them.
            _parent.UpdateValuesFromSource();
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Decks).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_GirderType).UpdateLayoutDependentParameters(this);//and update next part of the bridge
        }

        /// <summary>
        /// Update bridge output values stored in 'All' part and save spacing values from the edited end  of the part of the bridge
        /// together with other layout parameters
        /// </summary>
        private void UpdateS_End()
        {
            if (this.Spacing.SelectedIndex == 0)
                UpdateGirderSpacingSpanEnd();
            _parent.UpdateValuesFromSource();
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Decks).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_GirderType).UpdateLayoutDependentParameters(this);//and update next part of the bridge
        }

        /// <summary>
        /// Method is executed after changing 'Girders Number' parameter - updates left outer girder offset and spacing
        /// and adjustes parameters of next parts of the bridge
        /// </summary>
        private void UpdateN()
        {
            // Each active end recomputes its ranges first, because the offset and spacing formulas
            // below use the new n.
            if (_activeStart)
            {
                UpdateRangesStart();
                // Symmetry 1 and 2 take the left branch and everything else above 0 the right one.
                // In span mode 5 also goes right.
                if (Spacing.SelectedIndex == 1) UpdateGirderSpacingSideStart();
                else
                if (Symmetry.SelectedIndex == 0) UpdateSideSpacingsStart();
                else
                    if (Symmetry.SelectedIndex < 3) UpdateN_LD_Start();
                    else UpdateN_RD_Start();
                // With one girder there is no spacing, so both the support spacing and s are
                // hidden.
                SDS.Visible = N.Value > 1;
                if (Spacing.SelectedIndex == 0)
                    S.Visible = N.Value > 1;
            }
            if (_activeEnd)
            {
                UpdateRangesEnd();
                if (Spacing.SelectedIndex == 1) UpdateGirderSpacingSideEnd();
                else
                if (Symmetry.SelectedIndex == 0) UpdateSideSpacingsEnd();
                else
                    if (Symmetry.SelectedIndex < 3) UpdateN_LD_End();
                    else UpdateN_RD_End();
                SDE.Visible = N.Value > 1;
                if (Spacing.SelectedIndex == 0)
                    S.Visible = N.Value > 1;
            }
            // Only the first span drives the girder type and pier menus, because later spans take
            // n from it.
            if (_parent.Parts.IndexOf(this) == 0)
            {
                _parent.UpdateValuesFromSource();
                Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_GirderType).UpdateLayoutDependentParameters(this);//and update next part of the bridge
                Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Piers).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            }
        }


        /// <summary>
        /// Method is executed after changing 'Left Outer Offset' parameter - sets symmetric offset when when symmetric settings,
        /// updates right outer girder offset and spacing and adjustes parameters of next parts of the bridge
        /// </summary>
        private void UpdateLD_Start()
        {
            // Types 5 and 6: the offsets are given, so the spacing is recomputed. Type 5 also
            // keeps the end-left offset equal to the start-left offset.
            if (Symmetry.SelectedIndex > 4)
            {
                if (Symmetry.SelectedIndex == 5) LDE.ValueInner = LDS.ValueInner;
                if (Spacing.SelectedIndex == 1) UpdateGirderSpacingSideStart();
                else UpdateGirderSpacingSpanLR_Start();
            }
            else
                if (Symmetry.SelectedIndex < 3)
                {
                    // Full, constant left and variable left react to a left offset change. In the
                    // right-given modes the left offset is derived and not an input.
                    UpdateRangesStart();
                    // Full symmetry only refreshes ranges, because its offsets are rebalanced
                    // elsewhere.
                    if (Symmetry.SelectedIndex > 0)
                    {
                        if (Symmetry.SelectedIndex == 1) LDE.ValueInner = LDS.ValueInner;
                        UpdateN_LD_Start();
                    }
                }
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Piers).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Abutments).UpdateLayoutDependentParameters(this);//and update next part of the bridge
        }

        /// <summary>
        /// Method is executed after changing 'Left Outer Offset' parameter at the end of the span - 
        /// updates right outer girder offset and spacing and adjustes parameters of next parts of the bridge
        /// </summary>
        private void UpdateLD_End()
        {
            // Same as UpdateLD_Start for the end, without copying to the other end.
            if (Symmetry.SelectedIndex > 4)
            {
                if (Spacing.SelectedIndex == 1) UpdateGirderSpacingSideEnd();
                else UpdateGirderSpacingSpanLR_End();
            }
            else
                if (Symmetry.SelectedIndex < 3)
                {
                    UpdateRangesEnd();
                    if (Symmetry.SelectedIndex > 0) UpdateN_LD_End();
                }
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Piers).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Abutments).UpdateLayoutDependentParameters(this);//and update next part of the bridge
        }





        /// <summary>
        /// Method is executed after changing 'Right Outer Offset' parameter - sets symmetric offset when when symmetric settings,
        /// updates left outer girder offset and spacing and adjustes parameters of next parts of the bridge
        /// </summary>
        private void UpdateRD_Start()
        {
            // Right counterpart of UpdateLD_Start. Types 3 and 4 derive the left offset from the
            // right one.
            if (Symmetry.SelectedIndex > 4)
            {
                if (Symmetry.SelectedIndex == 5) RDE.ValueInner = RDS.ValueInner;
                if (Spacing.SelectedIndex == 1) UpdateGirderSpacingSideStart();
                else UpdateGirderSpacingSpanLR_Start();
            }
            else
                if (Symmetry.SelectedIndex > 2) 
                {
                    UpdateRangesStart();
                    // Constant right keeps the end-right offset equal to the start-right offset.
                    if (Symmetry.SelectedIndex == 3) RDE.ValueInner = RDS.ValueInner;
                    UpdateN_RD_Start();
                }
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Piers).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Abutments).UpdateLayoutDependentParameters(this);//and update next part of the bridge
        }

        /// <summary>
        /// Method is executed after changing 'Right Outer Offset' parameter at the end of the span -
        /// updates left outer girder offset and spacing and adjustes parameters of next parts of the bridge
        /// </summary>
        private void UpdateRD_End()
        {
            // End-right changes also refresh the deck and girder type menus in addition to piers
            // and abutments.
            if (Symmetry.SelectedIndex > 4)
            {
                if (Spacing.SelectedIndex == 1) UpdateGirderSpacingSideEnd();
                else UpdateGirderSpacingSpanLR_End();
            }
            else
                if (Symmetry.SelectedIndex > 2)
                {
                    UpdateRangesEnd();
                    UpdateN_RD_End();
                }
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Decks).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_GirderType).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Piers).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Abutments).UpdateLayoutDependentParameters(this);//and update next part of the bridge
        }





        /// <summary>
        /// Method is executed after changing 'Support Spacing' parameter - sets symmetric spacing when when symmetric settings,
        /// updates spacing in support issues and adjustes parameters of next parts of the bridge
        /// </summary>
        private void UpdateSD_Start()
        {
            // The ranges are refreshed before offsets are split, because MaxOffsetsStart uses the
            // new SDS.
            UpdateRangesStart();
            // Full symmetry halves the free width. In span mode, left-given types derive the right
            // offset and right-given types derive the left one.
            if (Symmetry.SelectedIndex == 0) UpdateSideSpacingsStart();
            else
                if (Spacing.SelectedIndex == 0)
                    if (Symmetry.SelectedIndex < 3) UpdateRightSpacingStart();
                    else UpdateLeftSpacingStart();

            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Decks).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_GirderType).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Piers).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Bearings).UpdateLayoutDependentParameters(this);//and update next part of the bridge
        }

        /// <summary>
        /// Method is executed after changing 'Support Spacing' parameter - sets symmetric spacing when when symmetric settings,
        /// updates spacing in support issues and adjustes parameters of next parts of the bridge
        /// </summary>
        private void UpdateSD_End()
        {
            UpdateRangesEnd();
            if (Symmetry.SelectedIndex == 0) UpdateSideSpacingsEnd();
            else
                if (Spacing.SelectedIndex == 0)
                    if (Symmetry.SelectedIndex < 3) UpdateRightSpacingEnd();
                    else UpdateLeftSpacingEnd();
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Piers).UpdateLayoutDependentParameters(this);//and update next part of the bridge
            Parent.Parent.Parts.First(item => item.MenuName == UIStrings.Menu_Bearings).UpdateLayoutDependentParameters(this);//and update next part of the bridge
        }

        /// <summary>
        /// Update right and left outer girder offsets/spacings after changing 'Girders Number' parameter 
        /// when left spacing are given
        /// </summary>
        private void UpdateN_LD_Start()
        {
            // Span mode keeps the left offset and derives the right one. Side mode recomputes the
            // spacing instead.
            if (Spacing.SelectedIndex == 0) UpdateRightSpacingStart();
            else UpdateGirderSpacingSideStart();
        }

        /// <summary>
        /// Update right and left outer girder offsets/spacings parameter after changing 'Girders Number' parameter 
        /// when left spacing are given
        /// </summary>
        private void UpdateN_LD_End()
        {
            if (Spacing.SelectedIndex == 0) UpdateRightSpacingEnd();
            else UpdateGirderSpacingSideEnd();
        }

        /// <summary>
        /// Update right and left outer girder offsets/spacings after changing 'Girders Number' parameter 
        /// when right spacing are given
        /// </summary>
        private void UpdateN_RD_Start()
        {
            // Span mode keeps the right offset and derives the left one. Side mode recomputes the
            // spacing instead.
            if (Spacing.SelectedIndex == 0) UpdateLeftSpacingStart();
            else UpdateGirderSpacingSideStart();
        }
        /// <summary>
        /// Update right and left outer girder offsets/spacings parameter after changing 'Girders Number' parameter 
        /// when right spacing are given
        /// </summary>
        private void UpdateN_RD_End()
        {
            if (Spacing.SelectedIndex == 0) UpdateLeftSpacingEnd();
            else UpdateGirderSpacingSideEnd();
        }

        /// <summary>
        /// Update girder spacing at support after changing 'Girder Spacing' parameter when girder spacing is given
        /// </summary>
        private void UpdateGirderSpacingSpanStart()
        {
            // Spacing along the skewed support: s / cos(bent angle). Example: 250 at an angle of 0
            // stays 250, and at π/3 radians it becomes 500.
            SDS.ValueInner = S.ValueInner / Math.Cos(StartPier.PierNode.Bent.Angle);
        }
        /// <summary>
        /// Update girder spacing at support after changing 'Girder Spacing' parameter when girder spacing is given
        /// </summary>
        private void UpdateGirderSpacingSpanEnd()
        {
            SDE.ValueInner = S.ValueInner / Math.Cos(EndPier.PierNode.Bent.Angle);
        }

        /// <summary>
        /// Update parameter girder spacing at support after changing other parameters from group 'Sides spacings'
        /// </summary>
        private void UpdateGirderSpacingSideStart()
        {
            // (width − left − right) / (cos(angle) · (n − 1)). Example: (1000 − 100 − 100) / (1 · 3) =
            // 266.7. The divisor uses n − 1, the number of gaps.
            double d = (WDS.ValueInner - LDS.ValueInner - RDS.ValueInner) / (Math.Cos(StartPier.PierNode.Bent.Angle) * (N.Value - 1));
            SDS.ValueInner = d;
        }

        /// <summary>
        /// Update parameter girder spacing at support after changing other parameters from group 'Sides spacings'
        /// </summary>
        private void UpdateGirderSpacingSideEnd()
        {
            double d = (WDE.ValueInner - LDE.ValueInner - RDE.ValueInner) / (Math.Cos(EndPier.PierNode.Bent.Angle) * (N.Value - 1));
            SDE.ValueInner = d;
        }

        /// <summary>
        /// Update parameter girder spacing at support after changing other parameters from group 'Sides spacings'
        /// </summary>
        private void UpdateGirderSpacingSpanLR_Start()
        {
            // Square spacing from the support width: (width − left − right) / n. Example: (1000 −
            // 100 − 100) / 4 = 200.
            S.ValueInner = (WDS.ValueInner - LDS.ValueInner - RDS.ValueInner) / N.Value;
        }
        /// <summary>
        /// Update parameter girder spacing at support after changing other parameters from group 'Sides spacings'
        /// </summary>
        private void UpdateGirderSpacingSpanLR_End()
        {
            // Uses the end support, so when both ends are active the value written last is the end
            // one.
            S.ValueInner = (WDE.ValueInner - LDE.ValueInner - RDE.ValueInner) / N.Value;
        }

        /// <summary>
        /// Return maximum sum of left and right offsets 
        /// </summary>
        private double MaxOffsetsStart
        {
            // Width left for both side offsets: width − (n − 1)·spacing. Example: 1000 − 3·300 =
            // 100.
            get { return WDS.ValueInner - (N.Value - 1) * SDS.ValueInner; }
        }

        /// <summary>
        /// Return maximum sum of left and right offsets 
        /// </summary>
        private double MaxOffsetsEnd
        {
            get { return WDE.ValueInner - (N.Value - 1) * SDE.ValueInner; }
        }

        /// <summary>
        /// Update parameter of right side offset when left side offset are given
        /// </summary>
        private void UpdateRightSpacingStart()
        {
            double maxOffset = MaxOffsetsStart;
            // The right offset takes whatever the left offset leaves. Example: 100 − 40 = 60.
            RDS.ValueInner = maxOffset - LDS.ValueInner;
            // The upper limit is lowered to the new value only when that value is at least the
            // minimum. Otherwise the previous limit stays.
            if (RDS.ValueInner >= RDS.MinValueInner) RDS.MaxValueInner = RDS.ValueInner;
        }

        /// <summary>
        /// Update parameter of right side offset when left side offset are given
        /// </summary>
        private void UpdateRightSpacingEnd()
        {
            double maxOffset = MaxOffsetsEnd;
            RDE.ValueInner = maxOffset - LDE.ValueInner;
            if (RDE.ValueInner >= RDE.MinValueInner) RDE.MaxValueInner = RDE.ValueInner;
        }

        /// <summary>
        /// Update parameter of left side offset when right side offset are given
        /// </summary>
        private void UpdateLeftSpacingStart()
        {
            double maxOffset = MaxOffsetsStart;
            // The left offset takes whatever the right offset leaves, as its mirror does.
            LDS.ValueInner = maxOffset - RDS.ValueInner;
            if (LDS.ValueInner >= LDS.MinValueInner) LDS.MaxValueInner = LDS.ValueInner;
        }

        /// <summary>
        /// Update parameter of left side offset when right side offset are given
        /// </summary>
        private void UpdateLeftSpacingEnd()
        {
            double maxOffset = MaxOffsetsEnd;
            LDE.ValueInner = maxOffset - RDE.ValueInner;
            if (LDE.ValueInner >= LDE.MinValueInner) LDE.MaxValueInner = LDE.ValueInner;
        }

        /// <summary>
        /// Update parameter of left and right side offset when left,  are given
        /// </summary>
        private void UpdateSideSpacingsStart()
        {
            double maxOffset = MaxOffsetsStart;
            // Full symmetry splits the free width equally. Example: 100 gives 50 on each side.
            LDS.ValueInner = RDS.ValueInner = 0.5 * maxOffset;
            // Both limits are set from the new halves, so each offset can grow only by what the
            // other gives up.
            LDS.MaxValueInner = maxOffset - RDS.ValueInner;
            RDS.MaxValueInner = maxOffset - LDS.ValueInner;
        }

        /// <summary>
        /// Update parameter of left and right side offset when left,  are given
        /// </summary>
        private void UpdateSideSpacingsEnd()
        {
            double maxOffset = MaxOffsetsEnd;
            LDE.ValueInner = RDE.ValueInner = 0.5 * maxOffset;
            LDE.MaxValueInner = maxOffset - RDE.ValueInner;
            RDE.MaxValueInner = maxOffset - LDE.ValueInner;
        }

        /// <summary>
        /// Check the validity of all settings in the current part of the span
        /// </summary>
        /// <returns>Returns information about the first inconsistent parameter</returns>
        protected override string ValidateParameterGroups()
        {
            return base.ValidateParameterGroups();
        }

        /// <summary>
        /// Return the descriptor of an unchanging features of the bridge span 
        /// </summary>
        public SpanDescriptor Span
        {
            get { return _descriptor as SpanDescriptor; }
        }

        /// <summary>
        /// Return the descriptor of an unchanging features of the previous support of the bridge span 
        /// </summary>
        public SupportDescriptor StartDescriptor
        {
            get { return _startDescriptor; }
        }

        /// <summary>
        /// Return the descriptor of an unchanging features of the next support of the bridge span 
        /// </summary>
        public SupportDescriptor EndDescriptor
        {
            get { return _endDescriptor; }
        }

        /// <summary>
        /// Creates descriptor of an unchanging features of the bridge - the null part becomes a span object 
        /// and the following parts the previous/next supports descriptors. Also sets bridge 'Dimensions' part parameters
        /// using 'SetDefaultValues'
        /// </summary>
        /// <param name="bridgeDescriptor">Descriptor of an unchanging features of the bridge</param>
        public override void CreateDescriptor(
            BridgeDescriptor bridgeDescriptor)
        {
            try
            {
                // The span node is created only once. Later calls only reapply the defaults and
                // copy the values out.
                if (Span == null)
                {
                    int position = _parent.Parts.IndexOf(this);
                    // Inserting keeps the span list in the same order as the dialog parts.
                    if (position < bridgeDescriptor.SubStructure.Spans.Count)
                    {
                        _spanNode = new SubStructureDescriptor.SpanNode()
                        {
                            Parent = bridgeDescriptor.SubStructure,
                            Span = new SpanDescriptor()
                        };
                        bridgeDescriptor.SubStructure.Spans.Insert(position, _spanNode);
                    }
                    else
                    {
                        // Pads the list with empty spans until this position exists, then takes
                        // the last one, which is this span.
                        while (bridgeDescriptor.SubStructure.Spans.Count <= position)
                            bridgeDescriptor.SubStructure.Spans.Add(
                                new SubStructureDescriptor.SpanNode()
                                {
                                    Parent = bridgeDescriptor.SubStructure,
                                    Span = new SpanDescriptor()
                                }
                                );
                        _spanNode = bridgeDescriptor.SubStructure.Spans.Last();
                    }
                    _descriptor = _spanNode.Span;
                    // Support descriptors stay null when the span has no neighbouring pier node.
                    // UpdateDescriptor then skips them.
                    SubStructureDescriptor.PierNode startNode = _spanNode.PreviousPier;
                    if (startNode != null) _startDescriptor = startNode.Descriptor;
                    SubStructureDescriptor.PierNode endNode = _spanNode.NextPier;
                    if (endNode != null) _endDescriptor = endNode.Descriptor;
                }
                // reshape is false, so only widths are refreshed and the types are reapplied. User
                // values are kept.
                SetDefaultValues(Parent.Parent.Bridge.RoadPartInstance, false);
                // Exceptions from creation or update are swallowed, and the part is left with
                // whatever state was reached.
                UpdateDescriptor();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copy parameters from the panel to the bridge span descriptor
        /// </summary>
        /// <param name="force">Ignored for spans</param>
        public override void UpdateDescriptor(bool force = false)
        {
            try
            {
                SpanDescriptor descriptor = Span;
                if (descriptor != null)
                {
                    descriptor.SpacingType = this.Spacing.SelectedIndex;
                    descriptor.SymmetryType = this.Symmetry.SelectedIndex;
                    descriptor.NumberOfGirders = this.N.Value;
                    descriptor.StartOffset = this.DS.ValueInner;
                    descriptor.EndOffset = this.DE.ValueInner;
                    descriptor.Spacing = this.S.ValueInner;
                }
                if (StartDescriptor != null)
                {
                    // Both bearing lines of a support get the same offsets, so neighbouring spans
                    // agree at the shared support.
                    this.StartDescriptor.PreviousSpanBearingLine.LeftSiteOffset = LDS.ValueInner;
                    this.StartDescriptor.PreviousSpanBearingLine.RightSiteOffset = RDS.ValueInner;
                    this.StartDescriptor.NextSpanBearingLine.LeftSiteOffset = LDS.ValueInner;
                    this.StartDescriptor.NextSpanBearingLine.RightSiteOffset = RDS.ValueInner;
                }
                if (EndDescriptor != null)
                {
                    this.EndDescriptor.PreviousSpanBearingLine.LeftSiteOffset = LDE.ValueInner;
                    this.EndDescriptor.PreviousSpanBearingLine.RightSiteOffset = RDE.ValueInner;
                    this.EndDescriptor.NextSpanBearingLine.LeftSiteOffset = LDE.ValueInner;
                    this.EndDescriptor.NextSpanBearingLine.RightSiteOffset = RDE.ValueInner;
                }
                // _spanNode is dereferenced here. When it is null, the exception ends up in the
                // empty catch.
                if (_spanNode.Parent.ContinuousBridgeSpan != null)
                {
                    _spanNode.Parent.ContinuousBridgeSpan.NumberOfGirders = this.N.Value;
                    // Cleared so girder trackers are rebuilt for the new girder count.
                    _spanNode.Parent.GirderTrakers = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copy one parameter from the panel to the bridge descriptor - when editing parameters in the dialog box
        /// </summary>
        /// <param name="parameterName">Parameter name</param>
        /// <param name="force">Ignored for spans</param>
        public override void UpdateDescriptor(string parameterName, bool force = false)
        {
            try
            {
                if (_complete)
                {
                    // Keys are the parameter symbols given in Init. Symbols not listed here (s,
                    // ss, se and the widths) are not written.
                    switch (parameterName)
                    {
                        case "ds":
                            this.Span.StartOffset = this.DS.ValueInner;
                            break;
                        case "de":
                            this.Span.EndOffset = DE.ValueInner;
                            break;
                        case "n":
                            Span.NumberOfGirders = this.N.Value;
                            if (_spanNode.Parent.ContinuousBridgeSpan != null)
                            {
                                _spanNode.Parent.ContinuousBridgeSpan.NumberOfGirders = this.N.Value;
                                _spanNode.Parent.GirderTrakers = null;
                            }
                            break;
                        case "ls":
                            if (StartDescriptor != null)
                            {
                                this.StartDescriptor.PreviousSpanBearingLine.LeftSiteOffset = this.LDS.ValueInner;
                                this.StartDescriptor.NextSpanBearingLine.LeftSiteOffset = this.LDS.ValueInner;
                            }
                            break;
                        case "rs":
                            if (StartDescriptor != null)
                            {
                                this.StartDescriptor.PreviousSpanBearingLine.RightSiteOffset = this.RDS.ValueInner;
                                this.StartDescriptor.NextSpanBearingLine.RightSiteOffset = this.RDS.ValueInner;
                            }
                            break;
                        case "le":
                            if (EndDescriptor != null)
                            {
                                this.EndDescriptor.PreviousSpanBearingLine.LeftSiteOffset = this.LDE.ValueInner;
                                this.EndDescriptor.NextSpanBearingLine.LeftSiteOffset = this.LDE.ValueInner;
                            }
                            break;
                        case "re":
                            if (EndDescriptor != null)
                            {
                                this.EndDescriptor.PreviousSpanBearingLine.RightSiteOffset = this.RDE.ValueInner;
                                this.EndDescriptor.NextSpanBearingLine.RightSiteOffset = this.RDE.ValueInner;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Remove the part data from the bridge descriptor if no parts of the bridge with data
        /// </summary>
        /// <param name="bridgeDescriptor">Descriptor of an unchanging features of the bridge</param>
        public override void RemoveDescriptor(BridgeDescriptor bridgeDescriptor)
        {
            try
            {
                if (_spanNode != null)
                {
                    // IndexOf returns −1 for a node already removed. The checks make this call
                    // harmless when repeated.
                    int number = bridgeDescriptor.SubStructure.Spans.IndexOf(_spanNode);
                    if (number >= 0 && bridgeDescriptor.SubStructure.Spans.Count > number)
                        bridgeDescriptor.SubStructure.Spans.RemoveAt(number);
                    _spanNode = null;
                }
                _descriptor = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copy parameters from the bridge descriptor to the panel 
        /// </summary>
        protected override void UpdateFromDescriptor()
        {
            SpanDescriptor spanDescriptor = Span;

            // Support descriptors are cloned so that setting values below, which fires update
            // callbacks, cannot write back into the descriptors being read.
            SupportDescriptor startDescriptor = StartDescriptor;
            SupportDescriptor endDescriptor = EndDescriptor;
            if (startDescriptor != null)
                startDescriptor = startDescriptor.Clone() as SupportDescriptor;
            if (endDescriptor != null)
                endDescriptor = EndDescriptor.Clone() as SupportDescriptor;

            if (spanDescriptor != null)
            {
                spanDescriptor = spanDescriptor.Clone() as SpanDescriptor;
                // Types are set before the values, because OnTypeChange reconfigures enabled
                // states and derived values.
                Spacing.SelectedType = Spacing.Types[spanDescriptor.SpacingType];
                Symmetry.SelectedType = Symmetry.Types[spanDescriptor.SymmetryType];
                N.Value = spanDescriptor.NumberOfGirders;
                DS.ValueInner = spanDescriptor.StartOffset;
                DE.ValueInner = spanDescriptor.EndOffset;
                // s is set after the types, or the type change would recompute it again.
                S.ValueInner = spanDescriptor.Spacing;//must be after type set
            }
            if (startDescriptor != null)
            {
                // Start offsets come from the next-span side of the start support and end offsets
                // from the previous-span side of the end support, the sides that belong to this
                // span.
                LDS.ValueInner = startDescriptor.NextSpanBearingLine.LeftSiteOffset;
                RDS.ValueInner = startDescriptor.NextSpanBearingLine.RightSiteOffset;
            }
            if (endDescriptor != null)
            {
                LDE.ValueInner = endDescriptor.PreviousSpanBearingLine.LeftSiteOffset;
                RDE.ValueInner = endDescriptor.PreviousSpanBearingLine.RightSiteOffset;
            }
        }

        /// <summary>
        /// Executes methods updating depending on parameter 
        /// </summary>
        /// <param name="parameter">Parameter to which the method is directed (directly or indirectly)</param>
        public override void UpdateAuto(ParameterViewModel parameter)
        {
            // Handles Auto references for the symbols of this part. Other symbols go to the base
            // implementation.
            if (_complete)
                switch (parameter.ClearSymbol)
                {
                    case "s":
                        // With an Auto s, the spacing follows the width and offsets. The end
                        // support wins when both ends are active.
                        if (_activeStart) UpdateGirderSpacingSpanLR_Start();
                        if (_activeEnd) UpdateGirderSpacingSpanLR_End();
                        break;
                    case "ls"://Left Outer Offset
                        AutoLeftStart();
                        break;
                    case "rs"://Right Outer Offset
                        AutoRightStart();
                        break;
                    case "ss":
                        AutoSupportStart();
                        break;
                    case "le"://Left Outer Offset
                        AutoLeftEnd();
                        break;
                    case "re"://Right Outer Offset
                        AutoRightEnd();
                        break;
                    case "se":
                        AutoSupportEnd();
                        break;
                    default:
                        base.UpdateAuto(parameter);
                        break;
                }
        }

        /// <summary>
        /// Updates the parameters automatically calculated when you change left parameter
        /// </summary>
        public void AutoLeftStart()
        {
            // Side spacing mode has nothing to derive from a left offset change.
            if (Spacing.SelectedIndex == 0)
                switch (Symmetry.SelectedIndex)
                {
                    case 0:
                        UpdateSideSpacingsStart();
                        break;
                    // Symmetry 5 and 6 under span spacing derive the left offset from the right
                    // one.
                    case 5:
                    case 6:
                        UpdateLeftSpacingStart();
                        break;
                    default:
                        break;
                }
        }

        /// <summary>
        /// Updates the parameters automatically calculated when you change left parameter
        /// </summary>
        public void AutoLeftEnd()
        {
            if (Spacing.SelectedIndex == 0)
                switch (Symmetry.SelectedIndex)
                {
                    case 0:
                        UpdateSideSpacingsEnd();
                        break;
                    case 5:
                    case 6:
                        UpdateLeftSpacingEnd();
                        break;
                    default:
                        break;
                }
        }

        /// <summary>
        /// Updates the parameters automatically calculated when you change right parameter
        /// </summary>
        public void AutoRightStart()
        {
            if (Spacing.SelectedIndex == 0)
                switch (Symmetry.SelectedIndex)
                {
                    case 0:
                        UpdateSideSpacingsStart();
                        break;
                    // The left-given types leave the right offset as is here.
                    case 1:
                    case 2:
                        break;
                    case 3:
                    case 4:
                        UpdateRightSpacingStart();
                        break;
                    default:
                        break;
                }
        }

        /// <summary>
        /// Updates the parameters automatically calculated when you change right parameter
        /// </summary>
        public void AutoRightEnd()
        {
            if (Spacing.SelectedIndex == 0)
                switch (Symmetry.SelectedIndex)
                {
                    case 0:
                        UpdateSideSpacingsEnd();
                        break;
                    case 1:
                    case 2:
                        break;
                    case 3:
                    case 4:
                        UpdateRightSpacingEnd();
                        break;
                    default:
                        break;
                }
        }

        /// <summary>
        /// Updates the parameters automatically calculated when you change parameter
        /// </summary>
        public void AutoSupportStart()
        {
            // The spacing at the support follows s in span mode or the offsets in side mode.
            switch (Spacing.SelectedIndex)
            {
                case 0:
                    UpdateGirderSpacingSpanStart();
                    break;
                case 1:
                    UpdateGirderSpacingSideStart();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Updates the parameters automatically calculated when you change parameter
        /// </summary>
        public void AutoSupportEnd()
        {
            switch (Spacing.SelectedIndex)
            {
                case 0:
                    UpdateGirderSpacingSpanEnd();
                    break;
                case 1:
                    UpdateGirderSpacingSideEnd();
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Set parameters of the part of the bridge that are not editable on the panel
        /// </summary>
        /// <param name="roadPart">'Road Part' model stored in bridge</param>
        /// <param name="reshape">Flag indicating whether the initial setting of parameter values</param>
        public override void SetDefaultValues(RoadPart roadPart, bool reshape)
        {
            // The widths start as the bare pier length. UpdateRangesStart and UpdateRangesEnd
            // later add the deck BL and BR values.
            if (_activeStart) WDS.ValueInner = StartPier.LengthTotal;
            if (_activeEnd) WDE.ValueInner = EndPier.LengthTotal;
            if (reshape)
            {
                if (_activeStart)
                {
                    // The initial layout puts width / 15 on each side and width / 7 between
                    // girders. Example: width 1200 gives offsets of 80 and a spacing of about
                    // 171.4.
                    RDS.ValueInner = LDS.ValueInner = WDS.ValueInner / 15;
                    S.ValueInner = SDS.ValueInner = WDS.ValueInner / 7;
                }
                if (_activeEnd)
                {
                    RDE.ValueInner = LDE.ValueInner = WDE.ValueInner / 15;
                    // When both ends are active, s ends up from the end support width.
                    S.ValueInner = SDE.ValueInner = WDE.ValueInner / 7;
                }
                // End offsets start at pier length / 15 at each support.
                DS.ValueInner = StartPier.LengthTotal / 15;
                DE.ValueInner = EndPier.LengthTotal / 15;
            }
            // Types are reapplied before the base call so the derived values are consistent before
            // the base uses them.
            OnTypeChange(null);
            base.SetDefaultValues(roadPart, reshape);
        }

        /// <summary>
        /// Sets the bridge span descriptor. The parameter is modified in the case of longitudinal girder bridges to establish the correct sequence
        /// </summary>
        /// <param name="bridgeDescriptor">Bridge data descriptor</param>
        /// <param name="i">Part of the bridge ordinal number being processed</param>
        /// <param name="clone">Flag true - method should create a new descriptor</param>
        protected override void SetDescriptorInner(BridgeDescriptor bridgeDescriptor, ref int i, bool clone = false)
        {
            int index = _parent.Parts.IndexOf(this);
            // Parts and spans share indexes. A part beyond the span list is skipped.
            if (index >= 0 && index < bridgeDescriptor.SubStructure.Spans.Count)
            {
                SubStructureDescriptor.SpanNode spanNode = bridgeDescriptor.SubStructure.Spans[index];
                SetDescriptor(spanNode.Span, clone);
                SetSpans(spanNode, clone);
            }
        }

        /// <summary>
        /// Assigns the pointers to the supports objects with their descriptors for the given span
        /// </summary>
        /// <param name="spanNode">Span with descriptor</param>
        /// <param name="clone">Flag true - method should create a new descriptor</param>
        protected void SetSpans(SubStructureDescriptor.SpanNode spanNode, bool clone)
        {
            try
            {
                // A non-short-circuit & is used, so spanNode is not guarded here. A null node
                // reaches the else branch and throws into the empty catch.
                if (spanNode!=null & clone)
                {
                    // Cloning keeps this part's support data separate from the source descriptor.
                    // _spanNode is not updated in this branch.
                    _startDescriptor = spanNode.PreviousPier.Descriptor.Clone() as SupportDescriptor;
                    _endDescriptor = spanNode.NextPier.Descriptor.Clone() as SupportDescriptor;
                }
                else
                {
                    _spanNode = spanNode;
                    // Without cloning, this part shares the support descriptors, so edits write
                    // straight into the bridge model.
                    _startDescriptor = spanNode.PreviousPier.Descriptor;
                    _endDescriptor = spanNode.NextPier.Descriptor;
                }
            }
            catch { }
        }
    }
}
