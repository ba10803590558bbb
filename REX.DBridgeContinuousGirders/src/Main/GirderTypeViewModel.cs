/*
 * Edits the girder cross-section of one bridge span. Three selectors choose steel or concrete, the
 * top-flange shape and the height profile, and two parameter groups hold the heights, the
 * constant-height lengths and the flange and web sizes. Init builds selectors and parameters in
 * fixed positions that the accessor properties read by index, then sets _complete, which gates the
 * change handlers. Selector changes show, hide and link parameters, pick one of twelve preview
 * images and push the affected field into the BrinoZa girder shape descriptor, while parameter
 * callbacks tighten each other's min and max bounds. The first part in the parent list is the
 * source that later spans copy cross-section values from.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System.Collections.Generic;
using System.Linq;
using CommonConverters;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Span part whose selectors live in _types (material, top flange, height at positions 0 to 2)
    /// and whose values live in _parameterGroups (group 0 for linear dimensions, group 1 for the
    /// cross-section), both filled only by Init.
    /// </summary>
    public class GirderTypeViewModel : SpanViewModel
    {
        /// <summary>
        /// Group 0 holds, in order, h, hs, hd, hm, cs, cd, and these six accessors read those slots
        /// by number. The as cast returns null if a slot holds another parameter type, and
        /// reordering the array in Init breaks every one of them.
        /// </summary>
        public ParameterRangedViewModel H
        {
            get { return _parameterGroups[0].Parameters[0] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel HS
        {
            get { return _parameterGroups[0].Parameters[1] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel HD
        {
            get { return _parameterGroups[0].Parameters[2] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel HM
        {
            get { return _parameterGroups[0].Parameters[3] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel CS
        {
            get { return _parameterGroups[0].Parameters[4] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel CD
        {
            get { return _parameterGroups[0].Parameters[5] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Group 1 holds h1 and h2, then the steel widths w1, w2, w3 at slots 2 to 4 and the
        /// concrete widths at 5 and 6. SetConcreteControls links slots 5 and 6 by number, so code
        /// outside these getters also relies on this order.
        /// </summary>
        public ParameterRangedViewModel H1F
        {
            get { return _parameterGroups[1].Parameters[0] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel H2F
        {
            get { return _parameterGroups[1].Parameters[1] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel W1S
        {
            get { return _parameterGroups[1].Parameters[2] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel W2S
        {
            get { return _parameterGroups[1].Parameters[3] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel W3S
        {
            get { return _parameterGroups[1].Parameters[4] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel W1C
        {
            get { return _parameterGroups[1].Parameters[5] as ParameterRangedViewModel; }
        }

        public ParameterRangedViewModel W2C
        {
            get { return _parameterGroups[1].Parameters[6] as ParameterRangedViewModel; }
        }

        /// <summary>
        /// Resolves the top width to the steel or concrete field by the material selector, and any
        /// index other than 1 falls back to the steel field. UpdateDescriptor and
        /// UpdateFromDescriptor go through this, so they follow the current material.
        /// </summary>
        public ParameterRangedViewModel W1
        {
            get
            {
                switch (Type.SelectedIndex)
                {
                    case 0:
                        return W1S;
                    case 1:
                        return W1C;
                }
                return W1S;
            }
        }

        /// <summary>
        /// Same choice as W1 for the bottom width: index 1 gives W2C, anything else gives W2S.
        /// </summary>
        public ParameterRangedViewModel W2
        {
            get
            {
                switch (Type.SelectedIndex)
                {
                    case 0:
                        return W2S;
                    case 1:
                        return W2C;
                }
                return W2S;
            }
        }

        /// <summary>
        /// There is a single web width, shared by both materials.
        /// </summary>
        public ParameterRangedViewModel W3
        {
            get
            {
                return W3S;
            }
        }

        /// <summary>
        /// Selectors are read by their position in _types, which is the order in which Init adds
        /// them.
        /// </summary>
        public TypesViewModel Type
        {
            get { return _types[0]; }
        }

        public TypesViewModel TopFlange
        {
            get { return _types[1]; }
        }

        public TypesViewModel Height
        {
            get { return _types[2]; }
        }

        /// <summary>
        /// Preview images are loaded once per class, as static fields, and shared by every
        /// instance.
        /// </summary>
        protected static Collection<BitmapImage> _girderTypeTypes =
            new Collection<BitmapImage>(new[]
            {
                GetBitmapImage(Texts.CurvedBridge_GirderType_Type_Steel_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_Type_Concrete_Image)
            });

        protected static Collection<BitmapImage> _girderTypeTopFlange =
            new Collection<BitmapImage>(new[]
            {
                GetBitmapImage(Texts.CurvedBridge_GirderType_TopFlange_Curved_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_TopFlange_Flat_Image)
            });

        protected static Collection<BitmapImage> _girderTypeHeight =
            new Collection<BitmapImage>(new[]
            {
                GetBitmapImage(Texts.CurvedBridge_GirderType_Height_Constant_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_Height_Linear_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_Height_Curved_Image)
            });

        /// <summary>
        /// Twelve combined previews ordered by material, then top flange, then height profile, so
        /// SetSingleImage indexes them as Type*6 + TopFlange*3 + Height. For example, concrete (1),
        /// curved flange (0) and linear height (1) give 7, which is CurvedLinear_Concrete.
        /// </summary>
        protected static Collection<BitmapImage> _girderTypeImages =
            new Collection<BitmapImage>(new[]
            {
                GetBitmapImage(Texts.CurvedBridge_GirderType_CurvedConstant_Steel_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_CurvedLinear_Steel_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_CurvedCurved_Steel_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_FlatConstant_Steel_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_FlatLinear_Steel_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_FlatCurved_Steel_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_CurvedConstant_Concrete_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_CurvedLinear_Concrete_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_CurvedCurved_Concrete_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_FlatConstant_Concrete_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_FlatLinear_Concrete_Image),
                GetBitmapImage(Texts.CurvedBridge_GirderType_FlatCurved_Concrete_Image)
            });

        /// <summary>
        /// All setup happens in Init, and the instance has no selectors or parameters before it
        /// runs.
        /// </summary>
        public GirderTypeViewModel()
        {
        }

        /// <summary>
        /// Order matters here. The base Init runs first, then selectors and groups are added in the
        /// positions the accessors expect, and _complete is set last so that OnTypeChange and the
        /// named descriptor update ignore events fired while parameters are being created.
        /// </summary>
        public override void Init(BridgePartsViewModel parent, string lengthUnit)
        {
            base.Init(parent, lengthUnit);
            _name = Texts.CurvedBridge_GirderType;
            // Material selector with steel and concrete. It carries a TypeReference of kind First
            // with Param 0, matching its own position in _types.
            _types.Add(new TypesViewModel(this, Texts.CurvedBridge_GirderType_Type,
                new[]
                {
                    new TypeViewModel(_girderTypeTypes[0],
                        Texts.CurvedBridge_GirderType_Type_SteelGirderType),
                    new TypeViewModel(_girderTypeTypes[1],
                        Texts.CurvedBridge_GirderType_Type_ConcreteGirderType)
                }, false, true, 0)
            {
                Reference = new TypeReference {Type = ReferenceType.First, Param = 0}
            });
            // Top-flange selector, whose TypeReference uses Param 1. The flat option is created
            // hidden, so only the curved shape is offered, although the flat previews exist in the
            // image tables.
            _types.Add(new TypesViewModel(this, Texts.CurvedBridge_GirderType_TopFlangeType,
                new[]
                {
                    new TypeViewModel(_girderTypeTopFlange[0],
                        Texts.CurvedBridge_GirderType_TopFlange_Curved),
                    new TypeViewModel(_girderTypeTopFlange[1],
                        Texts.CurvedBridge_GirderType_TopFlange_Flat)
                    {
                        Visible = false
                    }
                }, false, false, 0)
            {
                Reference = new TypeReference {Type = ReferenceType.First, Param = 1}
            });
            // Height-profile selector with constant, linear and curved options. Unlike the two
            // selectors above, it gets no TypeReference.
            _types.Add(new TypesViewModel(this, Texts.CurvedBridge_GirderType_HeightType,
                new[]
                {
                    new TypeViewModel(_girderTypeHeight[0],
                        Texts.CurvedBridge_GirderType_Height_Constant),
                    new TypeViewModel(_girderTypeHeight[1],
                        Texts.CurvedBridge_GirderType_Height_Linear),
                    new TypeViewModel(_girderTypeHeight[2],
                        Texts.CurvedBridge_GirderType_Height_Curved)
                }, true, true, 0));
            // Metric lengths use centimetre defaults and all other units use feet. Both branches
            // build the same parameters in the same order with the same names and callbacks, so
            // only the unit and the default values differ.
            if (UnitSystemConverter.MetricUnits.Contains(lengthUnit))
            {
                // Every parameter has DoubleNonZero as its minimum and no upper bound, except cs
                // and cd, whose maximum is half of LengthInner less DoubleNonZero, taken at this
                // moment. Later changes to either of them are capped by UpdateRangesLengthStart
                // and UpdateRangesLengthEnd. h cascades through UpdateH, and the other heights go
                // to UpdateRangesHeight.
                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_GirderType_LinearDimensions,
                    new ParameterViewModel[]
                    {
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_Height, "h", "cm", 100.0, PropertyValidation.DoubleNonZero,
                            Double.PositiveInfinity, true, false, UpdateH),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_HeightAtStart, "hs", "cm", 100.0,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false,
                            UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_HeightAtEnd, "hd", "cm", 100.0,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, true, UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_HeightInTheMiddle, "hm", "cm",
                            70.0, PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, true,
                            UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_ConstantHeightDistanceAtStart, "cs",
                            "cm", 60.0, PropertyValidation.DoubleNonZero,
                            LengthInner * 0.5 - PropertyValidation.DoubleNonZero, true, true,
                            UpdateRangesLengthStart),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_ConstantHeightDistanceAtEnd, "cd",
                            "cm", 60.0, PropertyValidation.DoubleNonZero,
                            LengthInner * 0.5 - PropertyValidation.DoubleNonZero, true, true, UpdateRangesLengthEnd)
                    }, true));
                // Steel and concrete widths are both registered under the names w1 and w2, so the
                // named descriptor update serves either material through W1 and W2. Both width
                // callbacks read only the steel fields.
                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_GirderType_CrossSectionDimensions,
                    new ParameterViewModel[]
                    {
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_TopFlangeHeight, "h1", "cm", 2.0,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false, UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_BottomFlangeHeight, "h2", "cm", 2.0,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false, UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_TopFlangeWidth, "w1", "cm", 30.0,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false,
                            UpdateRangesWidth1_2),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_BottomFlangeWidth, "w2",
                            "cm", 30.0, PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true,
                            false,
                            UpdateRangesWidth1_2),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_WebWidth, "w3", "cm", 2.0,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false, UpdateRangesWidth3),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_WidthTop, "w1", "cm", 30.0,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false,
                            UpdateRangesWidth1_2),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_WidthBottom, "w2",
                            "cm", 30.0, PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false,
                            UpdateRangesWidth1_2)
                    }, true));
            }
            else
            {
                // Imperial variant with the same slots and feet defaults: h and hs 3, hm 2, cs and
                // cd 2.
                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_GirderType_LinearDimensions,
                    new ParameterViewModel[]
                    {
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_Height, "h", "ft", 3, PropertyValidation.DoubleNonZero,
                            Double.PositiveInfinity, true, false, UpdateH),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_HeightAtStart, "hs", "ft", 3,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false,
                            UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_HeightAtEnd, "hd", "ft", 3,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, true, UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_HeightInTheMiddle, "hm", "ft", 2,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, true,
                            UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_ConstantHeightDistanceAtStart, "cs",
                            "ft", 2, PropertyValidation.DoubleNonZero,
                            LengthInner * 0.5 - PropertyValidation.DoubleNonZero, true, true,
                            UpdateRangesLengthStart),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_ConstantHeightDistanceAtEnd, "cd",
                            "ft", 2, PropertyValidation.DoubleNonZero,
                            LengthInner * 0.5 - PropertyValidation.DoubleNonZero, true, true, UpdateRangesLengthEnd)
                    }, true));
                // Cross-section group in feet, in the same order as the metric one: flange heights
                // and web 0.125, flange widths 1.
                _parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_GirderType_CrossSectionDimensions,
                    new ParameterViewModel[]
                    {
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_TopFlangeHeight, "h1", "ft", 0.125,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false, UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_BottomFlangeHeight, "h2", "ft", 0.125,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false, UpdateRangesHeight),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_TopFlangeWidth, "w1", "ft", 1,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false,
                            UpdateRangesWidth1_2),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_BottomFlangeWidth, "w2",
                            "ft", 1, PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true,
                            false,
                            UpdateRangesWidth1_2),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_WebWidth, "w3", "ft", 0.125,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false, UpdateRangesWidth3),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_WidthTop, "w1", "ft", 1,
                            PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false,
                            UpdateRangesWidth1_2),
                        new ParameterRangedViewModel(this,
                            Texts.CurvedBridge_GirderType_WidthBottom, "w2",
                            "ft", 1, PropertyValidation.DoubleNonZero, Double.PositiveInfinity, true, false,
                            UpdateRangesWidth1_2)
                    }, true));
            }

            // A single image slot, initially the first combined preview (steel, curved flange,
            // constant height). SetSingleImage replaces that one image in place.
            _imagesList.Add(new ImagesViewModel(parent, new[] {_girderTypeImages[0]}));
            SetUnits(UnitType.Length, _lengthUnit);
            // From here on, OnTypeChange, ChangeTypeTopFlange, the named descriptor update and the
            // parent and layout hooks take effect.
            _complete = true;
        }

        /// <summary>
        /// Adds no checks of its own and returns the base result unchanged.
        /// </summary>
        protected override string ValidateParameterGroups()
        {
            return base.ValidateParameterGroups();
        }

        /// <summary>
        /// values[0] enables or disables the material and top-flange selectors, which are the first
        /// two in _types, and leaves the height selector alone. When the material selector's
        /// enabled state actually changes, ChangeTypeType is rerun. Because it returns early for a
        /// disabled selector, only enabling re-applies the steel or concrete layout.
        /// </summary>
        public override void SetParametersVisibility(bool[] values)
        {
            base.SetParametersVisibility(values);
            if (values.Length == 0) return;
            var changeable = Type.Enabled;
            for (var i = 0; i < 2 && i < _types.Count; i++) _types[i].Enabled = values[0];
            if (changeable != values[0]) ChangeTypeType(Type);
        }

        /// <summary>
        /// Returns true on every path, including before Init completes and after an exception,
        /// which is swallowed. A null argument re-applies all three selectors in the order
        /// material, top flange, height. SetDefaultValues relies on this to bring visibility, links
        /// and the preview in line with the current selections.
        /// </summary>
        public override bool OnTypeChange(TypesViewModel types)
        {
            try
            {
                if (!_complete)
                {
                    return true;
                }

                if (types == null)
                {
                    ChangeTypeType(Type);
                    ChangeTypeTopFlange(TopFlange);
                    ChangeTypeHeight(Height);
                    return true;
                }

                // A selector not found in _types gives -1 and matches no case, so nothing happens.
                switch (_types.IndexOf(types))
                {
                    case 0:
                        ChangeTypeType(types);
                        break;
                    case 1:
                        ChangeTypeTopFlange(types);
                        break;
                    case 2:
                        ChangeTypeHeight(types);
                        break;
                }
            }
            catch
            {
                // ignored
            }

            return true;
        }

        /// <summary>
        /// Does nothing while the selector is disabled, so neither the layout nor the descriptor
        /// changes then. Index 0 applies the steel layout and index 1 the concrete one, and in
        /// either case the descriptor's girder type is then rewritten through the "gt" key.
        /// </summary>
        public void ChangeTypeType(TypesViewModel types)
        {
            if (!types.Enabled)
            {
                return;
            }

            switch (types.SelectedIndex)
            {
                case 0:
                    SetSteelControls();
                    break;
                case 1:
                    SetConcreteControls();
                    break;
            }

            UpdateDescriptor("gt");
        }

        /// <summary>
        /// Only refreshes the preview, since the descriptor updates in this class have no
        /// top-flange field. It also requires _complete and more than one entry in ImagesList.
        /// </summary>
        public void ChangeTypeTopFlange(TypesViewModel types)
        {
            if (!_complete || ImagesList.Count <= 1) return;
            SetSingleImage();
        }

        /// <summary>
        /// An unknown index skips the layout change but still rebuilds the elevation through the
        /// "ht" key.
        /// </summary>
        public void ChangeTypeHeight(TypesViewModel types)
        {
            switch (types.SelectedIndex)
            {
                case 0:
                    SetConstantHeightControls();
                    break;
                case 1:
                    SetLinearHeightControls();
                    break;
                case 2:
                    SetCurvedHeightControls();
                    break;
            }

            UpdateDescriptor("ht");
        }

        /// <summary>
        /// Shows and enables this part's steel cross-section fields and hides the concrete widths,
        /// then walks every part from index 1 on, whichever part this is. In each of those, every
        /// group-1 parameter is linked slot by slot to the same slot of the first part and pulled
        /// from it. Only Visible is raised there; Enabled is not touched. A part of another type
        /// makes t null, and the loop throws.
        /// </summary>
        protected void SetSteelControls()
        {
            foreach (var p in _parameterGroups[1].Parameters) p.Visible = p.Enabled = true;
            W1C.Visible = W1C.Enabled = false;
            W2C.Visible = W2C.Enabled = false;
            for (var i = 1; i < _parent.Parts.Count; i++)
            {
                // k follows the slot index, so each parameter links to its twin in the first part.
                var k = 0;
                var t = _parent.Parts[i] as GirderTypeViewModel;
                foreach (var p in t.ParameterGroups[1].Parameters)
                {
                    p.Visible = true;
                    p.SourceParameter = new ParameterReference
                    {
                        Type = ReferenceType.First,
                        Group = 1,
                        Param = k++
                    };
                    p.UpdateFromSource();
                }

                // The loop above made the concrete widths visible as well, so they are hidden
                // again here.
                t.W1C.Visible = t.W1C.Enabled = false;
                t.W2C.Visible = t.W2C.Enabled = false;
            }

            SetSingleImage();
        }

        /// <summary>
        /// Mirror of SetSteelControls: this part hides and disables every group-1 field except W1C
        /// and W2C. Later parts hide their whole cross-section group and show only the concrete
        /// widths, linked to slots 5 and 6 of the first part. W3S, which W3 always returns, is
        /// hidden but keeps its value and still reaches the descriptor.
        /// </summary>
        protected void SetConcreteControls()
        {
            foreach (var p in _parameterGroups[1].Parameters) p.Visible = p.Enabled = false;
            W1C.Visible = W1C.Enabled = true;
            W2C.Visible = W2C.Enabled = true;
            for (var i = 1; i < _parent.Parts.Count; i++)
            {
                var t = _parent.Parts[i] as GirderTypeViewModel;
                foreach (var p in t.ParameterGroups[1].Parameters) p.Visible = p.Enabled = false;
                t.W1C.Visible = true;
                t.W1C.SourceParameter = new ParameterReference
                {
                    Type = ReferenceType.First,
                    Group = 1,
                    Param = 5
                };
                t.W1C.UpdateFromSource();
                t.W2C.Visible = true;
                t.W2C.SourceParameter = new ParameterReference
                {
                    Type = ReferenceType.First,
                    Group = 1,
                    Param = 6
                };
                t.W2C.UpdateFromSource();
            }

            SetSingleImage();
        }

        /// <summary>
        /// Only h stays visible. In every part after the first, h follows the end height (slot 2,
        /// hd) of the previous part, so consecutive spans meet at the same height. hd is then
        /// copied from h, which keeps this span's end height ready for the next span's link.
        /// </summary>
        protected void SetConstantHeightControls()
        {
            foreach (var p in _parameterGroups[0].Parameters) p.Visible = p.Enabled = false;
            H.Visible = H.Enabled = true;
            if (_parent.Parts.IndexOf(this) > 0)
            {
                H.SourceParameter = new ParameterReference
                {
                    Type = ReferenceType.Previous,
                    Group = 0,
                    Param = 2
                };
                H.UpdateFromSource();
            }

            HD.ValueInner = H.ValueInner;
            SetSingleImage();
        }

        /// <summary>
        /// Replaces the single preview with the combination picked by the three selectors. An index
        /// past the twelve images would throw, so each selector must stay within its option count.
        /// </summary>
        public void SetSingleImage()
        {
            _imagesList[0].Images[0] =
                _girderTypeImages[Type.SelectedIndex * 6 + TopFlange.SelectedIndex * 3 + Height.SelectedIndex];
        }

        /// <summary>
        /// Leaves hs, hd, cs and cd visible and hides h and hm. Here hs, not h, is linked to the
        /// previous part's hd, because the linear profile starts at hs.
        /// </summary>
        protected void SetLinearHeightControls()
        {
            foreach (var p in _parameterGroups[0].Parameters) p.Visible = p.Enabled = true;
            if (_parent.Parts.IndexOf(this) > 0)
            {
                HS.SourceParameter = new ParameterReference
                {
                    Type = ReferenceType.Previous,
                    Group = 0,
                    Param = 2
                };
                HS.UpdateFromSource();
            }

            H.Visible = H.Enabled = false;
            HM.Visible = HM.Enabled = false;
            SetSingleImage();
        }

        /// <summary>
        /// Leaves h, hm, cs and cd visible. As in the constant case, h is linked to the previous hd
        /// and then copied into hd.
        /// </summary>
        protected void SetCurvedHeightControls()
        {
            foreach (var p in _parameterGroups[0].Parameters) p.Visible = p.Enabled = true;
            if (_parent.Parts.IndexOf(this) > 0)
            {
                H.SourceParameter = new ParameterReference
                {
                    Type = ReferenceType.Previous,
                    Group = 0,
                    Param = 2
                };
                H.UpdateFromSource();
            }

            HD.ValueInner = H.ValueInner;
            HS.Visible = HS.Enabled = false;
            HD.Visible = HD.Enabled = false;
            // A middle height at or above h, or not positive, is reset to 70% of h. For example, h
            // 100 and hm 120 give hm 70.
            if (HM.ValueInner >= H.ValueInner || HM.ValueInner <= 0) HM.ValueInner = H.ValueInner * 0.7;
            SetSingleImage();
        }

        /// <summary>
        /// Distance caps depend on LengthInner, which the parent can change, and they are
        /// recomputed only once Init has completed.
        /// </summary>
        public override void UpdateParentDependentParameters()
        {
            base.UpdateParentDependentParameters();
            if (_complete)
                UpdateRangesDistances();
        }

        /// <summary>
        /// Width caps follow the girder-set layout, and the part that changed is passed on to
        /// UpdateWidthsRanges.
        /// </summary>
        public override void UpdateLayoutDependentParameters(BridgePartViewModel part)
        {
            base.UpdateLayoutDependentParameters(part);
            if (_complete)
                UpdateWidthsRanges(_parent.Parts, part);
        }

        /// <summary>
        /// Runs when h changes. Heights are synced first so that the flange caps are computed from
        /// the new values.
        /// </summary>
        public void UpdateH()
        {
            UpdateHeights();
            UpdateRangesHeight();
        }

        /// <summary>
        /// Ustawienie wysokości przekroju na takie same wartości wzdłuż mostu.
        /// </summary>
        public void UpdateHeights()
        {
            // hs always takes h. hd keeps its own value in the linear profile and hm keeps its own
            // in the curved one, since those are the profiles where they differ from h. For
            // example, the constant profile with h 120 sets hs, hd and hm to 120.
            var h = H.ValueInner;
            HS.ValueInner = h;
            if (Height.SelectedIndex != 1)
                HD.ValueInner = h;
            if (Height.SelectedIndex != 2)
                HM.ValueInner = h;
        }

        /// <summary>
        /// Ustawienie ograniczeń wysokości.
        /// </summary>
        public void UpdateRangesHeight()
        {
            // The smallest of the four heights bounds the flanges, hidden ones included. For
            // example, h 100, hs 100, hd 90 and hm 100 give 90.
            var h = Math.Min(Math.Min(H.ValueInner, HS.ValueInner), Math.Min(HD.ValueInner, HM.ValueInner));
            // In the curved profile, hm is kept between DoublePrecision and h.
            if (Height.SelectedIndex == 2)
            {
                HM.MaxValueInner = H.ValueInner;
                HM.MinValueInner = ParameterRangedViewModel.DoublePrecision;
            }

            // Each flange height must stay below the smallest height minus the other flange,
            // scaled down by DoublePrecision so that it stays strictly lower. For example, a
            // smallest height of 100 and h2 of 2 cap h1 just under 98.
            H1F.MaxValueInner = (h - H2F.ValueInner) * (1.0 - ParameterRangedViewModel.DoublePrecision);
            H2F.MaxValueInner = (h - H1F.ValueInner) * (1.0 - ParameterRangedViewModel.DoublePrecision);
        }


        /// <summary>
        /// Ustawienie ograniczeń odległości miejsca zmian wysokości od początku.
        /// </summary>
        public void UpdateRangesLengthStart()
        {
            // cs and cd together must stay below the span length. For example, LengthInner 3000
            // and cs 60 cap cd just under 2940.
            CD.MaxValueInner = (LengthInner - CS.ValueInner) * (1.0 - ParameterRangedViewModel.DoublePrecision);
        }

        /// <summary>
        /// Ustawienie ograniczeń odległości miejsca zmian wysokości od końca.
        /// </summary>
        public void UpdateRangesLengthEnd()
        {
            // Same rule as for the start, with cs capped by cd.
            CS.MaxValueInner = (LengthInner - CD.ValueInner) * (1.0 - ParameterRangedViewModel.DoublePrecision);
        }

        public void UpdateRangesWidth1_2()
        {
            // The web width must stay strictly below the narrower steel flange. The concrete
            // widths also call this method, but their values are not read.
            W3S.MaxValueInner = Math.Min(W1S.ValueInner, W2S.ValueInner) * (1.0 - ParameterRangedViewModel.DoublePrecision);
        }

        public void UpdateRangesWidth3()
        {
            // Steel flange widths must stay strictly above the web width; the concrete widths get
            // no minimum here.
            W1S.MinValueInner = W3S.ValueInner * (1.0 + ParameterRangedViewModel.DoublePrecision);
            W2S.MinValueInner = W3S.ValueInner * (1.0 + ParameterRangedViewModel.DoublePrecision);
        }

        /// <summary>
        /// Refreshes both distance caps, for example after the span length changes.
        /// </summary>
        public void UpdateRangesDistances()
        {
            UpdateRangesLengthStart();
            UpdateRangesLengthEnd();
        }

        /// <summary>
        /// Uses the changed part if it is a girder set covering exactly this span's stations.
        /// Otherwise it searches the grandparent's girder-sets menu for a set with matching
        /// StartStation and EndStation, and First throws if no entry carries the Menu_GirderSets
        /// name. Without a matching set, the caps stay as they are.
        /// </summary>
        public void UpdateWidthsRanges(IList<BridgePartViewModel> parts, BridgePartViewModel part)
        {
            var gs = part as GirderSetsViewModel;
            if (gs != null)
            {
                if (gs.StartStation != StartStation || gs.EndStation != EndStation)
                    gs = null;
            }

            if (gs == null)
            {
                gs = ((_parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_GirderSets) as BridgePartsViewModel).Parts.OfType<GirderSetsViewModel>().FirstOrDefault(
                    item => item.StartStation == StartStation && item.EndStation == EndStation));
            }

            if (gs != null)
            {
                // The smallest of SDE, SDS and S caps every flange width of both materials, while
                // the web keeps the tighter of its current cap and this value. For example, SDE
                // 300, SDS 320 and S 250 give 250.
                var w = Math.Min(Math.Min(gs.SDE.ValueInner, gs.SDS.ValueInner), gs.S.ValueInner);
                W3S.MaxValueInner = Math.Min(W3S.MaxValueInner, w);
                W1S.MaxValueInner = w;
                W2S.MaxValueInner = w;
                W1C.MaxValueInner = w;
                W2C.MaxValueInner = w;
            }
        }

        /// <summary>
        /// Null when no descriptor is attached or it is of another type. The descriptor updates
        /// then throw inside their try blocks and change nothing.
        /// </summary>
        public BrinoZa.Core.GirderShapeDescriptor Shape
        {
            get { return _descriptor as BrinoZa.Core.GirderShapeDescriptor; }
        }

        /// <summary>
        /// Unless a shape is already attached, this attaches the girder template of the span whose
        /// index in bridgeDescriptor.SubStructure.Spans equals this part's index in the parent
        /// list. SetDefaultValues without reshape only re-applies the selectors, and then the full
        /// UpdateDescriptor writes every field. Any exception, such as an index beyond Spans, is
        /// swallowed, which can leave Shape null.
        /// </summary>
        public override void CreateDescriptor(BrinoZa.Core.BridgeDescriptor bridgeDescriptor)
        {
            try
            {
                if (Shape == null)
                {
                    var i = _parent.Parts.IndexOf(this);
                    var n = bridgeDescriptor.SubStructure.Spans[i];
                    _descriptor = n.Span.GirderTemplate;
                }

                SetDefaultValues(Parent.Parent.Bridge.RoadPartInstance, false);
                UpdateDescriptor();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes every field from the current parameters. MiddleHeight is set before the elevation
        /// is created, because Create receives MiddleHeight / StartHeigth (70 / 100 gives 0.7). The
        /// constant lengths are set afterwards on the new elevation object, since the assignment
        /// replaces the previous one. Widths go through W1 and W2, so only the active material's
        /// widths reach the descriptor.
        /// </summary>
        public override void UpdateDescriptor(bool force = false)
        {
            try
            {
                var girderShape = Shape;
                girderShape.Type = (BrinoZa.Core.GirderType) Type.SelectedIndex;
                girderShape.StartHeigth = HS.ValueInner;
                girderShape.EndHeigth = HD.ValueInner;
                girderShape.MiddleHeight = HM.ValueInner;
                girderShape.Elevation = BrinoZa.Core.GirderChangeability.Create(
                    (BrinoZa.Core.GirderElevationType) Height.SelectedIndex,
                    girderShape.MiddleHeight / girderShape.StartHeigth, 0, 1);
                girderShape.Elevation.StartConstLength = CS.ValueInner;
                girderShape.Elevation.EndConstLenght = CD.ValueInner;
                girderShape.UpperWidth = W1.ValueInner;
                girderShape.LowerWidth = W2.ValueInner;
                girderShape.Thickness3 = W3.ValueInner;
                girderShape.Thickness1 = H1F.ValueInner;
                girderShape.Thickness2 = H2F.ValueInner;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes only the field named by a parameter's registered name or by the selector keys
        /// "gt" and "ht". Nothing happens before Init completes. There is no case for "h", and
        /// unknown names fall through.
        /// </summary>
        public override void UpdateDescriptor(string parameterName, bool force = false)
        {
            try
            {
                if (!_complete)
                {
                    return;
                }

                var girderShape = Shape;
                switch (parameterName)
                {
                    case "hs":
                        girderShape.StartHeigth = HS.ValueInner;
                        break;
                    case "hd":
                        girderShape.EndHeigth = HD.ValueInner;
                        break;
                    case "hm":
                        girderShape.MiddleHeight = HM.ValueInner;
                        break;
                    case "cs":
                        girderShape.Elevation.StartConstLength = CS.ValueInner;
                        break;
                    case "cd":
                        girderShape.Elevation.EndConstLenght = CD.ValueInner;
                        break;
                    case "w1":
                        girderShape.UpperWidth = W1.ValueInner;
                        break;
                    case "w2":
                        girderShape.LowerWidth = W2.ValueInner;
                        break;
                    // The key matches the "w3" name the web parameter is registered
                    // with.
                    case "w3":
                        girderShape.Thickness3 = W3.ValueInner;
                        break;
                    case "h1":
                        girderShape.Thickness1 = H1F.ValueInner;
                        break;
                    case "h2":
                        girderShape.Thickness2 = H2F.ValueInner;
                        break;
                    case "gt":
                        girderShape.Type = (BrinoZa.Core.GirderType) Type.SelectedIndex;
                        break;
                    case "ht":
                        // The elevation ratio is taken from the descriptor's stored heights rather
                        // than from the parameters, so "hs" and "hm" must already have been
                        // written for the ratio to be current.
                        girderShape.Elevation = BrinoZa.Core.GirderChangeability.Create(
                            (BrinoZa.Core.GirderElevationType) Height.SelectedIndex,
                            girderShape.MiddleHeight / girderShape.StartHeigth, 0, 1);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only drops the reference, so Shape stays null until a descriptor is created or set
        /// again.
        /// </summary>
        public override void RemoveDescriptor(BrinoZa.Core.BridgeDescriptor bridgeDescriptor)
        {
            _descriptor = null;
        }

        /// <summary>
        /// Loads parameter values from the attached shape, setting the selectors before the values.
        /// h gets the larger of the start and end heights, so 100 and 80 give 100. Widths land in
        /// the steel or concrete fields through W1 and W2, according to the material selection. The
        /// top-flange selector is not restored, and with no shape attached nothing changes.
        /// </summary>
        protected override void UpdateFromDescriptor()
        {
            var girderShape = Shape;
            if (girderShape != null)
            {
                girderShape = new BrinoZa.Core.GirderShapeDescriptor(girderShape);
                Type.SelectedType = Type.Types[(int) girderShape.Type];
                Height.SelectedType = Height.Types[(int) girderShape.Elevation.ElevationType];
                H.ValueInner = Math.Max(girderShape.StartHeigth, girderShape.EndHeigth);
                HS.ValueInner = girderShape.StartHeigth;
                HD.ValueInner = girderShape.EndHeigth;
                HM.ValueInner = girderShape.MiddleHeight;
                CS.ValueInner = girderShape.Elevation.StartConstLength;
                CD.ValueInner = girderShape.Elevation.EndConstLenght;
                W1.ValueInner = girderShape.UpperWidth;
                W2.ValueInner = girderShape.LowerWidth;
                W3.ValueInner = girderShape.Thickness3;
                H1F.ValueInner = girderShape.Thickness1;
                H2F.ValueInner = girderShape.Thickness2;
            }
        }

        /// <summary>
        /// With reshape, sizes the girder from the pier heights and from the girder-set and deck
        /// layout. Without it, only the selector layout is re-applied before the base runs.
        /// </summary>
        public override void SetDefaultValues(BrinoZa.Core.RoadPart roadPart, bool reshape)
        {
            if (reshape)
            {
                // Lower limit for h: the larger of 500 × DoublePrecision and 2 × 10^(1 − d), where
                // d is the digit count after the dot for the length unit. For example, d = 2 gives
                // 0.2.
                var min = Math.Max(500.0 * ParameterRangedViewModel.DoublePrecision,
                    2.0 * Math.Pow(10.0,
                        1.0 -
                        FormatTypedConverter
                            .GetDigitsAfterDot(new Tuple<int, string>(1, _lengthUnit))));

                // h is a tenth of the pier's PglToGroundDistanceInner but never below min. When
                // both ends are active, the end pier wins because it is applied last.
                if (_activeStart)
                    H.ValueInner = Math.Max(StartPier.PglToGroundDistanceInner * 0.1, min);
                if (_activeEnd)
                    H.ValueInner = Math.Max(EndPier.PglToGroundDistanceInner * 0.1, min);
                // Both flanges start at a tenth of h.
                H1F.ValueInner = H2F.ValueInner = H.ValueInner * 0.1;
                // The deck is the first part under the Menu_Decks entry. Both lookups throw if
                // their named menu entry is missing.
                var deckShapeViewModel =
                    ((_parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Decks) as BridgePartsViewModel).Parts
                        .FirstOrDefault()) as DeckShapeViewModel;
                var gs =
                    ((_parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_GirderSets) as BridgePartsViewModel).Parts
                        .OfType<GirderSetsViewModel>().FirstOrDefault(
                            item => item.EndStation == EndStation && item.StartStation == StartStation));

                if (gs != null && deckShapeViewModel != null)
                {
                    // w is half of the smallest girder spacing, capped by the deck width W. For
                    // example, SDE 300, SDS 320, S 250 and W 1000 give w = 125, so the top width
                    // is 112.5, the bottom width 100 and the web 12.5. Both materials receive the
                    // same flange widths.
                    var w = Math.Min(Math.Min(Math.Min(gs.SDE.ValueInner, gs.SDS.ValueInner), gs.S.ValueInner) * 0.5,
                        deckShapeViewModel.W.ValueInner);
                    W1S.ValueInner = w * 0.9;
                    W2S.ValueInner = w * 0.8;
                    W3S.ValueInner = w * 0.1;
                    W1C.ValueInner = w * 0.9;
                    W2C.ValueInner = w * 0.8;
                }
            }

            // Runs in both cases, so visibility, links and the preview match the selections before
            // the base applies its defaults.
            OnTypeChange(null);
            base.SetDefaultValues(roadPart, reshape);
        }

        /// <summary>
        /// Binds to the girder template of the span at this part's index in the parent list, the
        /// same lookup CreateDescriptor uses, and passes the clone flag on unchanged.
        /// </summary>
        protected override void SetDescriptorInner(BrinoZa.Core.BridgeDescriptor bridgeDescriptor, ref int i,
            bool clone = false)
        {
            var descriptor = bridgeDescriptor.SubStructure.Spans[_parent.Parts.IndexOf(this)].Span.GirderTemplate;
            SetDescriptor(descriptor, clone);
        }
    }
}
