/*
 * Edits the dimensions of a bridge bearing and its seat and writes them into the left and right
 * bearing lines of the support descriptor. Init builds two type selectors and three parameter
 * groups, with defaults in centimetres for metric units or feet and inches otherwise. Each
 * parameter's update callback narrows or widens the limits of related parameters. A type change
 * swaps the preview image and shows or hides parameters. UpdateDescriptor pushes the values to
 * both bearing lines and UpdateFromDescriptor pulls them back. The _complete flag keeps descriptor
 * and layout updates off until Init has finished, and every accessor relies on the order in which
 * Init adds groups and parameters.
 */
namespace REX.DBridgeContinuousGirders.Main
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Media.Imaging;


    using CommonConverters;
    using CommonConverters.Extensions;
    using BrinoZa.Core;
    using REX.DBridgeContinuousGirders.Main.ViewModel.Parameters;
    using REX.DBridgeContinuousGirders.Resources.Strings;
    using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
    using RevitEntityDataOperations;
    #endregion

    /// <summary>
    /// ViewModel for the bearing. Contains all the necessary elements.
    /// </summary>
    public class BearingShapeViewModel : PositionViewModel
    {
        /// <summary>
        /// Height parameter
        /// </summary>
        public ParameterRangedViewModel H
        {
            get
            {
                // Group 0, index 0 is the first entry Init adds. Reordering or inserting entries
                // in either unit branch of Init shifts every accessor below, since each one reads
                // a fixed group and position.
                return _parameterGroups[0].Parameters[0] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Width parameter
        /// </summary>
        public ParameterRangedViewModel W
        {
            get
            {
                return _parameterGroups[0].Parameters[1] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Thickness parameter
        /// </summary>
        public ParameterRangedViewModel T
        {
            get
            {
                return _parameterGroups[0].Parameters[2] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Outer height parameter
        /// </summary>
        public ParameterRangedViewModel HS
        {
            get
            {
                return _parameterGroups[0].Parameters[3] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Inner width parameter
        /// </summary>
        public ParameterRangedViewModel WE
        {
            get
            {
                return _parameterGroups[0].Parameters[4] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Inner thickness parameter
        /// </summary>
        public ParameterRangedViewModel TE
        {
            get
            {
                return _parameterGroups[0].Parameters[5] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Minimal height parameter
        /// </summary>
        public ParameterRangedViewModel HM
        {
            get
            {
                return _parameterGroups[1].Parameters[0] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Width parameter
        /// </summary>
        public ParameterRangedViewModel WP
        {
            get
            {
                return _parameterGroups[1].Parameters[1] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Front thikness parameter
        /// </summary>
        public ParameterRangedViewModel TF
        {
            get
            {
                return _parameterGroups[1].Parameters[2] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Back thikness parameter
        /// </summary>
        public ParameterRangedViewModel TB
        {
            get
            {
                return _parameterGroups[1].Parameters[3] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Distance between bearings parameter
        /// </summary>
        internal ParameterRangedViewModel B
        {
            get
            {
                // Group 2 holds only this distance parameter. Its SourceParameter points at itself
                // (group 2, param 0), and UpdateLayoutDependentParameters overwrites its value
                // from the matching girder set.
                return _parameterGroups[2].Parameters[0] as ParameterRangedViewModel;
            }
        }

        /// <summary>
        /// Type of the shape (bearing)
        /// </summary>
        public TypesViewModel BearingType
        {
            get
            {
                // The first selector added in Init. SelectedIndex 0 to 3 follows the order of its
                // four options and drives parameter visibility, the preview image and the H and W
                // lower limits.
                return _types[0];
            }
        }

        /// <summary>
        /// Type of the shape (seat)
        /// </summary>
        public TypesViewModel SeatType
        {
            get
            {
                // The second selector added in Init. SelectedIndex 0 or 1 follows its two seat
                // options and decides the row of the combined preview image.
                return _types[1];
            }
        }

        /// <summary>
        /// Four thumbnails, one per bearing-type option, held in the same order as the options
        /// built in Init. The images are static, so they load once and all instances share them.
        /// </summary>
        protected static Collection<BitmapImage> _bearingTypes = new Collection<BitmapImage> { GetBitmapImage(Texts.CurvedBridge_Bearing_BearingType_Rectangular_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_BearingType_Circular_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_BearingType_RectangularPlates_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_BearingType_CircularPlates_Image) };
        /// <summary>
        /// Two thumbnails, one per seat-type option, in the same order as the seat options built in
        /// Init.
        /// </summary>
        protected static Collection<BitmapImage> _bearingSeats = new Collection<BitmapImage> { GetBitmapImage(Texts.CurvedBridge_Bearing_BearingSeat_Rectangular_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_BearingSeat_Circular_Image) };
        /// <summary>
        /// Eight combined previews laid out as bearing index plus four times seat index. For
        /// example, bearing option 1 on seat option 1 selects entry 5, and bearing option 3 on seat
        /// option 0 selects entry 3.
        /// </summary>
        protected static Collection<BitmapImage> _bearingImages = new Collection<BitmapImage> { GetBitmapImage(Texts.CurvedBridge_Bearing_Bearing_RectangularRectangular_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_Bearing_RectangularCircular_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_Bearing_RectangularRectangularPlate_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_Bearing_RectangularCircularPlate_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_Bearing_CircularRectangular_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_Bearing_CircularCircular_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_Bearing_CircularRectangularPlate_Image), GetBitmapImage(Texts.CurvedBridge_Bearing_Bearing_CircularCircularPlate_Image) };       

        /// <summary>
        /// Init events, parameters and types.
        /// </summary>
        /// <param name="parent">Parent view model.</param>
        public override void Init(BridgePartsViewModel parent, string lengthUnit)
        {
            // Base setup runs first. Everything after it appends to _types, _parameterGroups and
            // _imagesList, and the accessors above index into them.
            base.Init(parent, lengthUnit);

            _name = Texts.CurvedBridge_Bearing;
            // Only the first bearing option is visible. The other three are still created so that
            // SelectedIndex 1 to 3 keeps the meaning ChangeTypeBearing and the image table expect.
            _types.Add(new TypesViewModel(this, Texts.CurvedBridge_Bearing_BearingType, new[]
            { 
                new TypeViewModel(_bearingTypes[0], Texts.CurvedBridge_Bearing_RectangularBearing),
                new TypeViewModel(_bearingTypes[1], Texts.CurvedBridge_Bearing_CircularBearing) { Visible = false },
                new TypeViewModel(_bearingTypes[2], Texts.CurvedBridge_Bearing_RectangularWithSteelPlatesBearing) { Visible = false },
                new TypeViewModel(_bearingTypes[3], Texts.CurvedBridge_Bearing_CircularWithSteelPlatesBearing) { Visible = false }
            }, true, true, 0));

            // Seat selector. The second option exists but is hidden, which keeps index 1 available
            // to ChangeTypeSeat and UpdateDescriptor("st").
            _types.Add(new TypesViewModel(this, Texts.CurvedBridge_Bearing_BearingSeatType, new[]
            { 
                new TypeViewModel(_bearingSeats[0], Texts.CurvedBridge_Bearing_RectangularSeat),
                new TypeViewModel(_bearingSeats[1], Texts.CurvedBridge_Bearing_CircularSeat) { Visible = false }
            }, true, true, 0));

            // Only the defaults and units differ between the branches. For example, h starts at 10
            // cm or 0.25 ft. Both branches must add the same groups with the same parameters in
            // the same order.
            if (UnitSystemConverter.MetricUnits.Contains(lengthUnit))
            {

                // The short names given here ("h", "w", "t", "hs", "we", "te") are the keys that
                // UpdateDescriptor(string) switches on. Each callback re-tunes the limits of its
                // dependent parameters when the value changes.
                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Bearing_BearingDimensions, new ParameterViewModel[]
                {
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_Height, "h", "cm", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateH),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_Width, "w", "cm", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_Thickness, "t", "cm", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateT),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_HeightOuter, "hs", "cm", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHS),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_WidthInner, "we", "cm", 20, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWE),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_ThicknessInner, "te", "cm", 20, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateTE)
                }, true));

                // "hmin" passes 0 where the others pass PropertyValidation.DoubleNonZero, and it
                // has no callback, so changing it moves no other limit. "tf" and "tb" share
                // UpdateTF_TB because both feed the same T limit.
                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Bearing_BearingSeatDimensions, new ParameterViewModel[]
                {
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_HeightMin, "hmin", "cm", 10, 0, double.PositiveInfinity, true, true, null),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_WidthSeat, "wp", "cm", 50, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWP),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_ThicknessFront, "tf", "cm", 25, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateTF_TB),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_ThicknessBack, "tb", "cm", 25, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateTF_TB)
                }, true));

                // Distance between bearings: both limits are infinite and the flag after them is
                // false, unlike every other parameter. The value is normally taken from girder
                // sets rather than typed in.
                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Bearing_BearingSet, new ParameterViewModel[]
                {
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_DistanceBetweenBearings, "b", "cm", 240, double.NegativeInfinity, double.PositiveInfinity, true, false, null){ SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 2, Param = 0 } }
                }, true));
            }
            else
            {
                // Imperial defaults follow the metric order exactly. Only "hs" is given in inches;
                // the other lengths are in feet.
                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Bearing_BearingDimensions, new ParameterViewModel[]
                {
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_Height, "h", "ft", 0.25, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateH),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_Width, "w", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_Thickness, "t", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateT),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_HeightOuter, "hs", "in", 1.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHS),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_WidthInner, "we", "ft", 0.75, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWE),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_ThicknessInner, "te", "ft", 0.75, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateTE)
                }, true));

                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Bearing_BearingSeatDimensions, new ParameterViewModel[]
                {
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_HeightMin, "hmin", "ft", 0.25, 0, double.PositiveInfinity, true, true, null),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_WidthSeat, "wp", "ft", 1.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWP),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_ThicknessFront, "tf", "ft", 0.75, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateTF_TB),
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_ThicknessBack, "tb", "ft", 0.75, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateTF_TB)
                }, true));

                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Bearing_BearingSet, new ParameterViewModel[]
                {
                    new ParameterRangedViewModel(this, Texts.CurvedBridge_Bearing_DistanceBetweenBearings, "b", "ft", 8, double.NegativeInfinity, double.PositiveInfinity, true, false, null){ SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 2, Param = 0 } }
                }, true));
            }

            // One image slot shows the current bearing-and-seat combination. ChangeTypeBearing and
            // ChangeTypeSeat replace Images[0] of this first entry.
            _imagesList.Add(new ImagesViewModel(parent, new[] { _bearingImages[0] }));
            SetUnits(CommonConverters.UnitType.Length, _lengthUnit);
            // Set last. Until it is true, OnTypeChange, UpdateDescriptor(string) and
            // UpdateLayoutDependentParameters do nothing, so changes made while building the
            // parameters are not pushed anywhere.
            _complete = true;
        }

        protected override string ValidateParameterGroups()
        {
            // Adds no checks of its own; validation is whatever the base class performs.
            return base.ValidateParameterGroups();
        }

        public SupportDescriptor Support
        {
            get
            {
                // Yields null when the descriptor is not a SupportDescriptor.
                return _descriptor as SupportDescriptor;
            }
        }

        public BearingLineDescriptor BearingLeft
        {
            get
            {
                // Casts and dereferences in one step, so it throws when _descriptor is not a
                // SupportDescriptor. Both UpdateDescriptor overloads catch that, while
                // UpdateFromDescriptor lets it propagate.
                return (_descriptor as SupportDescriptor).PreviousSpanBearingLine;
            }
        }

        public BearingLineDescriptor BearingRight
        {
            get
            {
                return (_descriptor as SupportDescriptor).NextSpanBearingLine;
            }
        }

        public override void GetActualDescriptor()
        {
            // The descriptor is taken from the pier's node, so Pier must be set before this runs.
            _descriptor = Pier.PierNode.Descriptor;
        }

        public override void CreateDescriptor(BridgeDescriptor bridgeDescriptor)
        {
            // The order matters: fetch the descriptor, apply defaults without reshaping (only the
            // type refresh and the base defaults), then write every value into both bearing lines.
            // Any exception is swallowed, leaving whatever steps already ran in place.
            try
            {
                GetActualDescriptor();
                SetDefaultValues(Parent.Parent.Bridge.RoadPartInstance, false);
                UpdateDescriptor();
            }
            catch
            { }
        }

        public override void RemoveDescriptor(BridgeDescriptor bridgeDescriptor)
        {
        }        

        public void UpdateBearing(BearingDescriptor bearing)
        {
            // Copies the ten dimension values only. The circular flags for bearing and seat are
            // written solely through UpdateDescriptor("bt") and UpdateDescriptor("st").
            bearing.BearingHeight = H.ValueInner;
            bearing.BearingWidth = W.ValueInner;
            bearing.BearingThickness = T.ValueInner;
            bearing.BearingOuterHeight = HS.ValueInner;
            bearing.BearingInnerWidth = WE.ValueInner;
            bearing.BearingInnerThickness = TE.ValueInner;
            bearing.BearingSeatMinimalHeight = HM.ValueInner;
            bearing.BearingSeatWidth = WP.ValueInner;
            bearing.BearingSeatFrontThickness = TF.ValueInner;
            bearing.BearingSeatBackThickness = TB.ValueInner;
        }

        public void UpdateFromBearing(BearingDescriptor bearing)
        {
            // A null bearing leaves every parameter unchanged.
            if (bearing != null)
            {
                // Values are read from a copy. If assigning a parameter writes back into the
                // descriptor, the remaining fields are still read as they were when the call
                // began.
                bearing = new BearingDescriptor(bearing);

                H.ValueInner = bearing.BearingHeight;
                W.ValueInner = bearing.BearingWidth;
                T.ValueInner = bearing.BearingThickness;
                HS.ValueInner = bearing.BearingOuterHeight;
                WE.ValueInner = bearing.BearingInnerWidth;
                TE.ValueInner = bearing.BearingInnerThickness;
                HM.ValueInner = bearing.BearingSeatMinimalHeight;
                WP.ValueInner = bearing.BearingSeatWidth;
                TF.ValueInner = bearing.BearingSeatFrontThickness;
                TB.ValueInner = bearing.BearingSeatBackThickness;
            }
        }

        public override void UpdateDescriptor(bool force = false)
        {
            try
            {
                // Both bearing lines receive identical lengths and dimensions. A missing
                // descriptor or bearing line makes the whole update a silent no-op.
                BearingLineDescriptor bl = BearingLeft;
                BearingLineDescriptor br = BearingRight;
                UpdateBearingLengths();
                UpdateBearing(bl.Bearings);
                UpdateBearing(br.Bearings);
            }
            catch
            { }
        }

        public override void UpdateDescriptor(string parameterName, bool force = false)
        {
            try
            {
                // Writes only the field named by parameterName to both bearing lines. Names not
                // listed fall through without change.
                if (_complete)
                {
                    BearingLineDescriptor bl = BearingLeft;
                    BearingLineDescriptor br = BearingRight;

                    switch (parameterName)
                    {
                        case "bl":
                            bl.LeftSiteOffset = .7;
                            break;
                        case "br":
                            bl.RightSiteOffset = .7;
                            break;
                        case "h":
                            bl.Bearings.BearingHeight = H.ValueInner;
                            br.Bearings.BearingHeight = H.ValueInner;
                            break;
                        case "w":
                            bl.Bearings.BearingWidth = W.ValueInner;
                            br.Bearings.BearingWidth = W.ValueInner;
                            break;
                        case "t":
                            bl.Bearings.BearingThickness = T.ValueInner;
                            br.Bearings.BearingThickness = T.ValueInner;
                            break;
                        case "hs":
                            bl.Bearings.BearingOuterHeight = HS.ValueInner;
                            br.Bearings.BearingOuterHeight = HS.ValueInner;
                            break;
                        case "we":
                            bl.Bearings.BearingInnerWidth = WE.ValueInner;
                            br.Bearings.BearingInnerWidth = WE.ValueInner;
                            break;
                        case "te":
                            bl.Bearings.BearingInnerThickness = TE.ValueInner;
                            br.Bearings.BearingInnerThickness = TE.ValueInner;
                            break;
                        case "hmin":
                            bl.Bearings.BearingSeatMinimalHeight = HM.ValueInner;
                            br.Bearings.BearingSeatMinimalHeight = HM.ValueInner;
                            break;
                        case "wp":
                            bl.Bearings.BearingSeatWidth = WP.ValueInner;
                            br.Bearings.BearingSeatWidth = WP.ValueInner;
                            break;
                        case "tf":
                            bl.Bearings.BearingSeatFrontThickness = TF.ValueInner;
                            br.Bearings.BearingSeatFrontThickness = TF.ValueInner;
                            break;
                        case "tb":
                            bl.Bearings.BearingSeatBackThickness = TB.ValueInner;
                            br.Bearings.BearingSeatBackThickness = TB.ValueInner;
                            break;
                        case "bt":
                            // True only for index 1, so every other bearing option, index 3
                            // included, stores false.
                            bl.Bearings.IsCircular = BearingType.SelectedIndex == 1;
                            br.Bearings.IsCircular = BearingType.SelectedIndex == 1;
                            break;
                        case "st":
                            // True only for the second seat option.
                            bl.Bearings.IsSeatCircular = SeatType.SelectedIndex == 1;
                            br.Bearings.IsSeatCircular = SeatType.SelectedIndex == 1;
                            break;
                    }
                }
            }
            catch
            { }
        }

        protected override void UpdateFromDescriptor()
        {
            // The left line is applied first and the right line second. Where the two differ, the
            // right line's values are the ones that remain.
            BearingLineDescriptor bl = BearingLeft;
            BearingLineDescriptor br = BearingRight;
            UpdateFromBearing(bl.Bearings);
            UpdateFromBearing(br.Bearings);
        }

        public override bool OnTypeChange(TypesViewModel types)
        {
            if (_complete)
            {
                // A null selector means "refresh both", which is how SetDefaultValues calls it.
                // The bearing handler runs before the seat handler.
                if (types == null)
                {
                    ChangeTypeBearing(BearingType);
                    ChangeTypeSeat(SeatType);
                }
                else
                {
                    // The selector's position in _types picks the handler. A selector that is not
                    // in the list matches no case and is ignored.
                    switch (_types.IndexOf(types))
                    {
                        case 0:
                            ChangeTypeBearing(types);
                            break;
                        case 1:
                            ChangeTypeSeat(types);
                            break;
                    }
                }
            }

            // Always reports success, even before Init has completed.
            return true;
        }

        public void ChangeTypeBearing(TypesViewModel types)
        {
            // Parameters 0 and 1 (h and w) are never hidden here. Only indices 2 to 5 (t, hs, we,
            // te) change visibility with the bearing type.
            ParameterGroupViewModel group = _parameterGroups[0];
            switch (types.SelectedIndex)
            {
                case 0:
                    switch (SeatType.SelectedIndex)
                    {
                        case 0:
                            _imagesList[0].Images[0] = _bearingImages[0];
                            break;
                        case 1:
                            _imagesList[0].Images[0] = _bearingImages[4];
                            break;
                    }

                    group.Parameters[2].Visible = true;
                    // Rectangular bearing: t stays visible, while hs, we and te are hidden.
                    for (int i = 3; i < group.Parameters.Count; i++)
                    {
                        group.Parameters[i].Visible = false;
                    }
                    break;
                case 1:
                    switch (SeatType.SelectedIndex)
                    {
                        case 0:
                            _imagesList[0].Images[0] = _bearingImages[1];
                            break;
                        case 1:
                            _imagesList[0].Images[0] = _bearingImages[5];
                            break;
                    }

                    // Circular bearing: t and all later parameters are hidden, leaving only h and
                    // w.
                    for (int i = 2; i < group.Parameters.Count; i++)
                    {
                        group.Parameters[i].Visible = false;
                    }
                    break;
                case 2:
                    switch (SeatType.SelectedIndex)
                    {
                        case 0:
                            _imagesList[0].Images[0] = _bearingImages[2];
                            break;
                        case 1:
                            _imagesList[0].Images[0] = _bearingImages[6];
                            break;
                    }

                    // Index 2: t, hs, we and te are all shown.
                    for (int i = 2; i < group.Parameters.Count; i++)
                    {
                        group.Parameters[i].Visible = true;
                    }
                    break;
                case 3:
                    switch (SeatType.SelectedIndex)
                    {
                        case 0:
                            _imagesList[0].Images[0] = _bearingImages[3];
                            break;
                        case 1:
                            _imagesList[0].Images[0] = _bearingImages[7];
                            break;
                    }

                    // Index 3: t, hs and we are shown, while te (index 5) is hidden just after.
                    for (int i = 2; i < 5; i++)
                    {
                        group.Parameters[i].Visible = true;
                    }
                    group.Parameters[5].Visible = false;
                    break;
            }

            // The lower limits of H and W depend on the bearing type, so both are recomputed after
            // every change. The descriptor flag is updated after that.
            UpdateHS();

            SetWMin();

            UpdateDescriptor("bt");
        }

        public void ChangeTypeSeat(TypesViewModel types)
        {
            // Seat type only toggles tf and tb (indices 2 and 3). hmin and wp stay visible for
            // both seats.
            ParameterGroupViewModel group = _parameterGroups[1];
            switch (types.SelectedIndex)
            {
                case 0:
                    switch (BearingType.SelectedIndex)
                    {
                        case 0:
                            _imagesList[0].Images[0] = _bearingImages[0];
                            break;
                        case 1:
                            _imagesList[0].Images[0] = _bearingImages[1];
                            break;
                        case 2:
                            _imagesList[0].Images[0] = _bearingImages[2];
                            break;
                        case 3:
                            _imagesList[0].Images[0] = _bearingImages[3];
                            break;
                    }
                    // Rectangular seat shows the front and back thicknesses.
                    for (int i = 2; i < group.Parameters.Count; i++)
                    {
                        group.Parameters[i].Visible = true;
                    }
                    break;
                case 1:
                    switch (BearingType.SelectedIndex)
                    {
                        case 0:
                            _imagesList[0].Images[0] = _bearingImages[4];
                            break;
                        case 1:
                            _imagesList[0].Images[0] = _bearingImages[5];
                            break;
                        case 2:
                            _imagesList[0].Images[0] = _bearingImages[6];
                            break;
                        case 3:
                            _imagesList[0].Images[0] = _bearingImages[7];
                            break;
                    }

                    // Circular seat hides the front and back thicknesses.
                    for (int i = 2; i < group.Parameters.Count; i++)
                    {
                        group.Parameters[i].Visible = false;
                    }
                    break;
            }

            UpdateDescriptor("st");
        }

        public override void UpdateLayoutDependentParameters(BridgePartViewModel part)
        {
            base.UpdateLayoutDependentParameters(part);

            if (_complete)
            {
                // First throws if no part has the girder-sets menu name. The result is the girder
                // sets of that menu, searched below for one that meets this support.
                IEnumerable<GirderSetsViewModel> items = Parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_GirderSets).Parts.OfType<GirderSetsViewModel>();

                GirderSetsViewModel item = part as GirderSetsViewModel;
                // The passed girder set is kept when it is active at its start or starts exactly
                // at this station. Otherwise the first active set that starts here is looked up,
                // matching by exact equality of inner stations.
                if (item == null || (!item.ActiveStart && item.StartStationInner != StationInner))
                {
                    item = items.FirstOrDefault(x => x.ActiveStart && x.StartStationInner == StationInner);
                }
                if (item != null)
                {
                    // For example, SDS 240 and WDS 200 make B 240 and cap the seat width at 200.
                    B.ValueInner = item.SDS.ValueInner;
                    WP.MaxValueInner = Math.Min(item.SDS.ValueInner, item.WDS.ValueInner);

                    // At an abutment, a negative DS forces T to be slightly more than twice its
                    // magnitude. For example, DS −15 gives a T minimum just over 30.
                    if (Pier is AbutmentLayoutViewModel && item.DS.ValueInner < 0)
                    {
                        T.MinValueInner = -item.DS.ValueInner * (2 + ParameterRangedViewModel.DoublePrecision);
                    }
                    else
                    {
                        T.MinValueInner = ParameterRangedViewModel.DoublePrecision;
                    }
                }

                // The end-side match repeats the start-side logic. When both sides match, the end
                // side's B, WP maximum and T minimum replace the start side's.
                item = part as GirderSetsViewModel;
                if (item == null || (!item.ActiveEnd && item.EndStationInner != StationInner))
                {
                    item = items.FirstOrDefault(x => x.ActiveEnd && x.EndStationInner == StationInner);
                }
                if (item != null)
                {
                    B.ValueInner = item.SDE.ValueInner;
                    WP.MaxValueInner = Math.Min(item.SDE.ValueInner, item.WDE.ValueInner);

                    if (Pier is AbutmentLayoutViewModel && item.DE.ValueInner < 0)
                    {
                        T.MinValueInner = -item.DE.ValueInner * (2 + ParameterRangedViewModel.DoublePrecision);
                    }
                    else
                    {
                        T.MinValueInner = ParameterRangedViewModel.DoublePrecision;
                    }
                }

                // Seat thicknesses must each reach half of the larger of T's minimum and T's
                // value. For example, T minimum 30 and T 25 give a TF and TB minimum of 15.
                TF.MinValueInner = TB.MinValueInner = Math.Max(T.MinValueInner, T.ValueInner) * .5;
            }
        }

        protected void UpdateH()
        {
            // Caps HS just below half of H. For example, H 10 caps HS slightly under 5.
            HS.MaxValueInner = H.ValueInner * (.5 - ParameterRangedViewModel.DoublePrecision);
        }

        protected void UpdateHS()
        {
            // Only bearing options 2 and 3 tie H to HS: H must exceed twice HS. For example, HS 1
            // needs H slightly above 2. The other options only require H to be at least 0.
            if (BearingType.SelectedIndex > 1)
                H.MinValueInner = HS.ValueInner * (2 + ParameterRangedViewModel.DoublePrecision);
            else
                H.MinValueInner = 0;
        }

        protected void UpdateW()
        {
            // The inner width cannot exceed the bearing width or the seat width, and the seat must
            // be at least as wide as the bearing. For example, W 30 and WP 50 give a WE maximum of
            // 30 and a WP minimum of 30.
            WE.MaxValueInner = Math.Min(W.ValueInner, WP.ValueInner);
            WP.MinValueInner = W.ValueInner;
        }

        protected void SetWMin()
        {
            // Only bearing option 3 requires W to be at least WE. All other options fall back to
            // the smallest positive precision.
            if (BearingType.SelectedIndex > 2)
            {
                W.MinValueInner = WE.ValueInner;
            }
            else
            {
                W.MinValueInner = ParameterRangedViewModel.DoublePrecision;
            }
        }

        protected void UpdateWE()
        {
            // The seat must be at least as wide as the wider of WE and W.
            WP.MinValueInner = Math.Max(WE.ValueInner, W.ValueInner);

            SetWMin();
        }

        protected void UpdateWP()
        {
            // Seat width caps both WE and W. The piers and abutments parts are then asked to
            // recompute their layout-dependent values with this bearing as the source part. First
            // throws if either menu part is missing.
            WE.MaxValueInner = W.MaxValueInner = WP.ValueInner;

            _parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Piers).UpdateLayoutDependentParameters(this);
            _parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Abutments).UpdateLayoutDependentParameters(this);
        }

        protected void UpdateT()
        {
            // TE cannot exceed T, and each seat thickness must be at least half of T. For example,
            // T 30 gives TF and TB minimums of 15.
            TE.MaxValueInner = T.ValueInner;
            TB.MinValueInner = TF.MinValueInner = T.ValueInner * .5;
        }

        protected void UpdateTE()
        {
            // T cannot fall below TE. The seat-thickness minimum uses half of the larger of the
            // two.
            T.MinValueInner = TE.ValueInner;
            TB.MinValueInner = TF.MinValueInner = Math.Max(TE.ValueInner, T.ValueInner) * .5;
        }

        protected void UpdateTF_TB()
        {
            // The inner assignment runs first and sets T's maximum to twice the smaller seat
            // thickness. TE's maximum is then the smaller of T's value and that cap. For example,
            // TF 25, TB 20 and T 30 give a T maximum of 40 and a TE maximum of 30.
            TE.MaxValueInner = Math.Min(T.ValueInner, T.MaxValueInner = Math.Min(TF.ValueInner, TB.ValueInner) * 2);

            _parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Piers).UpdateLayoutDependentParameters(this);
            _parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Abutments).UpdateLayoutDependentParameters(this);
        }

        public override void SetDefaultValues(RoadPart roadPart, bool reshape)
        {
            // Geometry is derived only when reshaping with a road part that has at least one road
            // section. Otherwise only the type refresh and the base defaults run.
            if (reshape && roadPart != null && roadPart.RoadSections != null && roadPart.RoadSections.Count > 0)
            {
                // Lower limit for the default height: the larger of 1e6 times the precision and
                // 5·10^(1−d), where d is the digits after the dot for the length unit. For
                // example, d = 2 gives 0.5.
                double minHSValue = Math.Max(1e6 * ParameterRangedViewModel.DoublePrecision, 5 * Math.Pow(10, 1 - FormatTypedConverter.GetDigitsAfterDot(new Tuple<int, string>((int)UnitType.Length, _lengthUnit))));
                double heigth = Pier.PglToGroundDistanceInner;
                // Height and seat minimum height both default to 5 % of the PGL-to-ground
                // distance, but never below that limit. For example, a distance of 800 gives 40,
                // and HS below becomes 20 % of it, i.e. 8.
                HM.ValueInner = H.ValueInner = Math.Max(heigth * .05, minHSValue);
                HS.ValueInner = H.ValueInner * .2;


                var girderTypes = Parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_GirderType).Parts.OfType<GirderTypeViewModel>();

                // At an abutment a girder type is matched on station alone, ignoring its active
                // flags. The end-side match runs second, so it overrides the start side when both
                // exist.
                SetValuesFromGirderType(girderTypes.FirstOrDefault(item => (item.ActiveStart || _pier is AbutmentLayoutViewModel) && item.StartStationInner == StationInner));
                SetValuesFromGirderType(girderTypes.FirstOrDefault(item => (item.ActiveEnd || _pier is AbutmentLayoutViewModel) && item.EndStationInner == StationInner));
            }

            // Runs whether or not values were reshaped, so visibility, images and the H and W
            // limits always match the current type selection.
            OnTypeChange(null);

            base.SetDefaultValues(roadPart, reshape);
        }

        private void SetValuesFromGirderType(GirderTypeViewModel girderType)
        {
            if (girderType != null)
            {
                // All sizes scale from the girder type's W2. For example, W2 1.0 gives W and T
                // 1.0, WE and TE 0.8, WP 1.2, and TF and TB 0.6. A null girder type leaves every
                // value unchanged.
                T.ValueInner = W.ValueInner = girderType.W2.ValueInner;
                TE.ValueInner = WE.ValueInner = W.ValueInner * .8;
                WP.ValueInner = W.ValueInner * 1.2;
                TF.ValueInner = TB.ValueInner = WP.ValueInner * .5;
            }
        }

        public void UpdateBearingLengths()
        {
            // Both bearing lines get the full bent length, the sum of its left and right side
            // lengths.
            BearingRight.Length = _pier.PierNode.Bent.RightSideLength + _pier.PierNode.Bent.LeftSideLength;
            BearingLeft.Length = _pier.PierNode.Bent.RightSideLength + _pier.PierNode.Bent.LeftSideLength;
        }

        protected override void SetDescriptorInner(BridgeDescriptor bridgeDescriptor, ref int i, bool clone = false)
        {
            // The pier descriptor is chosen by this bearing's position in the parent's parts list,
            // so that list must be in the same order as SubStructure.Piers.
            var descriptor = (bridgeDescriptor.SubStructure.Piers[_parent.Parts.IndexOf(this)].Descriptor);
            SetDescriptor(descriptor, clone);
        }
    }
}
