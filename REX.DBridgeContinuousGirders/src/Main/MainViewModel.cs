/*
 * Root view model of the bridge editor, holding the bridge layout view model, a collection of
 * part-category view models, the bridge descriptor and a settings view model. The constructor
 * fixes the shared base units from the road's model unit and registers three settings under the
 * keys "sn", "lu" and "au". ApplySettings reads those keys back and pushes name visibility and
 * display units down the tree. Most operations fan out over every BridgePartsViewModel in Parts.
 * The pier-driven updates and removals finish with UpdateLayout, which refreshes the decks
 * category's layout-dependent parameters.
 */
using CommonConverters;
using BrinoZa.Core;
using REX.Common;
using Autodesk.REX.Framework;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace REX.DBridgeContinuousGirders.Main
{
    public class MainViewModel : BaseViewModel, IDataErrorInfo
    {
        private SettingsViewModel _settings;

        #region Static constructor
        /// <summary>
        /// Runs once per type before the first instance is used; the opacity is static converter
        /// state, so it affects every binding that uses BoolToOpacityConverter, not just this view
        /// model.
        /// </summary>
        static MainViewModel()
        {
            BoolToOpacityConverter.Opaque = 0.4;
        }
        #endregion

        #region Constructor
        public MainViewModel(REXExtension extension, RoadPart road, BridgeDescriptor descriptor, string lengthUnit = "'", string angleUnit = "°")
        {
            // Index 1 of the shared base-unit table (length) becomes metres or feet depending on
            // whether the road's model unit is metric, and index 2 (angle) becomes radians; every
            // later unit conversion in the process reads this global state.
            if (UnitSystemConverter.MetricUnits.Contains(road.ModelUnit))
            {
                UnitConverter2.BaseUnits[1] = "m";
            }
            else
            {
                UnitConverter2.BaseUnits[1] = "ft";
            }
            UnitConverter2.BaseUnits[2] = "rad";
            _extension = extension;
            _parts = new ObservableCollection<BridgePartsViewModel>();
            _descriptor = descriptor;
            // The keys "sn", "lu" and "au" registered below must match the lookups in
            // ApplySettings, and the default units come from the constructor arguments.
            _settings = new SettingsViewModel(this);
            _settings.AddBoolParameter(true, Texts.CurvedBridge_Options_GeneralSettings, "sn", Texts.CurvedBridge_Options_DisplayParameterDescriptions, BoolToShowHideConverter.Instance);
            _settings.AddVariantsParameter(lengthUnit, UnitConverter2.AvailableUnits((int)UnitType.Length).ToArray(), Texts.CurvedBridge_Options_GeneralSettings, "lu", Texts.CurvedBridge_Options_LengthUnit);
            _settings.AddVariantsParameter(angleUnit, UnitConverter2.AvailableUnits((int)UnitType.Angle).ToArray(), Texts.CurvedBridge_Options_GeneralSettings, "au", Texts.CurvedBridge_Options_AngleUnit);
        } 
        #endregion

        #region Global options

        /// <summary>
        /// The casts assume "sn" holds a bool and "lu"/"au" hold strings; a value of another type
        /// throws InvalidCastException before the later steps run.
        /// </summary>
        public void ApplySettings()
        {
            NameVisibility = (bool)_settings.Dictionary("sn");
            SetUnits(UnitType.Length, (string)_settings.Dictionary("lu"));
            SetUnits(UnitType.Angle, (string)_settings.Dictionary("au"));
        }

        #endregion

        #region Set/Get
        /// <param name="bridgeDescriptor">BridgeDescriptor is the model class of ContinuousGirderBridge</param>
        public void SetDescriptors(BridgeDescriptor bridgeDescriptor)
        {
            // Bridge may still be null here. Both the bridge and every category receive the new
            // descriptor before Descriptor is reassigned, so its change notification fires only
            // after the children already hold it.
            if(_bridge != null)
            {
                _bridge.SetDescriptors(bridgeDescriptor);
            }
            foreach (BridgePartsViewModel item in _parts)
            {
                item.SetDescriptors(bridgeDescriptor);
            }
            Descriptor = bridgeDescriptor;
        }

        public SettingsViewModel Settings
        {
            get { return _settings; }
        }

        #region Parameter visibility and display units

        private bool _nameVisibility = true;
        public bool NameVisibility
        {
            get { return _nameVisibility; }
            set
            {
                // Only a real change cascades. Each category, each part and each parameter
                // re-raises NameVisibility, together with the width property used at that level,
                // so bound column widths are re-evaluated.
                if (_nameVisibility != value)
                {
                    _nameVisibility = value;
                    OnPropertyChanged("NameVisibility");
                    foreach (BridgePartsViewModel item in _parts)
                    {
                        item.OnPropertyChanged("NameVisibility");
                        item.OnPropertyChanged("ParametersWidth");
                        foreach (BridgePartViewModel part in item.Parts)
                        {
                            part.OnPropertyChanged("NameVisibility");
                            part.OnPropertyChanged("ParametersWidth");
                            foreach (ParameterGroupViewModel parameterGroup in part.ParameterGroups)
                            {
                                foreach (ParameterViewModel parameter in parameterGroup.Parameters)
                                {
                                    parameter.OnPropertyChanged("NameVisibility");
                                    parameter.OnPropertyChanged("NameWidth");
                                } 
                            } 
                        }
                    }
                }
            }
        }

        private bool _codeVisibility = true;
        public bool CodeVisibility
        {
            get { return _codeVisibility; }
            set
            {
                // Same cascade as NameVisibility, raising CodeVisibility at every level and
                // CodeWidth on each parameter; ApplySettings does not set this flag.
                if (_codeVisibility != value)
                {
                    _codeVisibility = value;
                    OnPropertyChanged("CodeVisibility");
                    foreach (BridgePartsViewModel item in _parts)
                    {
                        item.OnPropertyChanged("CodeVisibility");
                        foreach (BridgePartViewModel part in item.Parts)
                        {
                            part.OnPropertyChanged("CodeVisibility");
                            foreach (ParameterGroupViewModel parameterGroup in part.ParameterGroups)
                            {
                                foreach (ParameterViewModel parameter in parameterGroup.Parameters)
                                {
                                    parameter.OnPropertyChanged("CodeVisibility");
                                    parameter.OnPropertyChanged("CodeWidth");
                                } 
                            }
                        }
                    } 
                }
            }
        }
        #endregion
        #region General Information

        private REXExtension _extension;
        public REXExtension Extension
        {
            get { return _extension; }
        }

        private BridgeDescriptor _descriptor;
        public BridgeDescriptor Descriptor
        {
            get { return _descriptor; }
            set
            {
                // Compares references, so assigning the same descriptor instance raises nothing.
                if (_descriptor != value)
                {
                    _descriptor = value;
                    OnPropertyChanged("Descriptor");
                }
            }
        }
        #endregion
        #region Bridge
        private BridgeLayoutViewModel _bridge;
        public BridgeLayoutViewModel Bridge
        {
            get { return _bridge; }
            set
            {
                // Assigning a new bridge only raises the notification; it does not push the
                // current descriptor or units into it, so SetDescriptors or SetUnits must be
                // called for that.
                if (value != _bridge)
                {
                    _bridge = value;
                    OnPropertyChanged("Bridge");
                }
            }
        }
        #endregion

        #region Parts
        private ObservableCollection<BridgePartsViewModel> _parts;
        public ObservableCollection<BridgePartsViewModel> Parts
        {
            get { return _parts; }
        }
        #endregion

        #endregion

        #region IDataErrorInfo implementation
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// "Bridge" and "Parts" validate to null (no error); any other property name returns the
        /// wrong-property text rather than null.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "Bridge":
                        return ValidateBridge();
                    case "Parts":
                        return ValidateParts();
                    default:
                        return Texts.CurvedBridge_WrongProperty;
                }
            }
        }

        private string ValidateBridge()
        {
            return null;
        }

        private string ValidateParts()
        {
            return null;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Passes force on unchanged to each category's own UpdateDescriptors.
        /// </summary>
        public void UpdateDescriptors(bool force = false)
        {
            foreach(BridgePartsViewModel parts in _parts)
            {
                parts.UpdateDescriptors(force);
            }
        }

        public void UpdateErrors()
        {
            foreach (BridgePartsViewModel parts in _parts)
            {
                parts.UpdateErrors();
            }
        }

        /// <summary>
        /// A null part is skipped. An empty unit string means that unit type is left as it is; a
        /// null string is not treated as empty and is passed on to SetUnits.
        /// </summary>
        private void UpdateUnits(BridgePartViewModel part, string lengthUnit, string angleUnit)
        {
            if (part != null)
            {
                if (lengthUnit != "")
                {
                    part.SetUnits(UnitType.Length, lengthUnit);
                }
                if (angleUnit != "")
                {
                    part.SetUnits(UnitType.Angle, angleUnit);
                }
            }
        }

        /// <summary>
        /// Brings every category in line with one pier or abutment, choosing the shape type by
        /// PartType and routing to UpdatePiers or UpdateSpans. Categories of any other type fall
        /// through the switch untouched.
        /// </summary>
        public void UpdateParts(PierLayoutViewModel pier, string lengthUnit = "", string angleUnit = "")
        {
            foreach (BridgePartsViewModel item in Parts)
            {
                // Each category is wrapped separately, so an exception in one is swallowed and the
                // remaining categories are still updated.
                try
                {
                    switch (item.PartType)
                    {
                        case PartTypeEnum.Abutment:
                            // The `as` cast yields null when pier is not an
                            // AbutmentLayoutViewModel, and that null is what UpdatePiers receives.
                            UpdateUnits(item.UpdatePiers<AbutmentShapeViewModel, AbutmentLayoutViewModel>(Bridge.Abutments.ToList(), pier as AbutmentLayoutViewModel), lengthUnit, angleUnit);
                            break;
                        case PartTypeEnum.Pier:
                            UpdateUnits(item.UpdatePiers<PierShapeViewModel, PierLayoutViewModel>(Bridge.Piers.ToList(), pier), lengthUnit, angleUnit);
                            break;
                        case PartTypeEnum.GirderSet:
                            UpdateUnits(item.UpdateSpans<GirderSetsViewModel, PierLayoutViewModel>(Bridge, pier), lengthUnit, angleUnit);
                            break;
                        case PartTypeEnum.GirderType:
                            UpdateUnits(item.UpdateSpans<GirderTypeViewModel, PierLayoutViewModel>(Bridge, pier), lengthUnit, angleUnit);
                            break;
                        case PartTypeEnum.Bearing:
                            UpdateUnits(item.UpdatePiers<BearingShapeViewModel, PierLayoutViewModel>(Bridge, pier), lengthUnit, angleUnit);
                            break;
                    }
                }
                catch
                { }
            }

            // Runs once after all categories, even if some of them failed.
            UpdateLayout();
        }

        /// <summary>
        /// Removal counterpart of UpdateParts, using the same PartType-to-shape mapping and the
        /// same per-category exception swallowing.
        /// </summary>
        public void RemoveParts(PierLayoutViewModel pier)
        {
            foreach (BridgePartsViewModel item in Parts)
            {
                try
                {
                    switch (item.PartType)
                    {
                        case PartTypeEnum.Abutment:
                            item.RemovePiers<AbutmentShapeViewModel>(pier);
                            break;
                        case PartTypeEnum.Pier:
                            item.RemovePiers<PierShapeViewModel>(pier);
                            break;
                        case PartTypeEnum.GirderSet:
                            item.RemoveSpans<GirderSetsViewModel>(pier);
                            break;
                        case PartTypeEnum.GirderType:
                            item.RemoveSpans<GirderTypeViewModel>(pier);
                            break;
                        case PartTypeEnum.Bearing:
                            item.RemovePiers<BearingShapeViewModel>(pier);
                            break;
                    }
                }
                catch
                { }
            }

            UpdateLayout();
        }

        /// <summary>
        /// Rebuilds the layout-dependent categories. Their parts first drop their entries from the
        /// descriptor and are cleared; then parts are recreated for the first and last abutments if
        /// they are in use, applying the given units.
        /// </summary>
        public void RemoveParts(string lengthUnit = "", string angleUnit = "")
        {
            // One try covers the whole rebuild, so a failure at any step, for example an empty
            // Abutments collection making First() throw, silently abandons the remaining steps.
            try
            {
                foreach (BridgePartsViewModel item in Parts.Where(item => item.LayoutDependent))
                {
                    foreach (BridgePartViewModel part in item.Parts)
                    {
                        // Descriptor entries are removed while the parts are still reachable;
                        // after PartsClear they could no longer be found.
                        part.RemoveDescriptor(Descriptor);
                    }

                    item.PartsClear();
                }

                if (Bridge.Abutments.First().Use)
                {
                    UpdateParts(Bridge.Abutments.First(), lengthUnit, angleUnit);
                }
                if (Bridge.Abutments.Last().Use)
                {
                    UpdateParts(Bridge.Abutments.Last(), lengthUnit, angleUnit);
                }

                // UpdateParts already calls UpdateLayout for each abutment handled, so the layout
                // may refresh up to three times here.
                UpdateLayout();
            }
            catch
            { }
        }

        public void UpdateLayout()
        {
            // The decks category is found by comparing its menu name with the localized text, so
            // if no category carries that exact name nothing is refreshed.
            BridgePartsViewModel decksModel = _parts.FirstOrDefault(item => item.MenuName == Texts.Menu_Decks);
            if (decksModel != null)
            {
                decksModel.UpdateLayoutDependentParameters(null);
            }
        }

        /// <summary>
        /// Pushes one display unit to the bridge and then to every category.
        /// </summary>
        public void SetUnits(UnitType type, string unit)
        {
            if (_bridge != null)
            {
                _bridge.SetUnits(type, unit);
            }
            if (_parts != null)
            {
                foreach (BridgePartsViewModel item in _parts)
                {
                    item.SetUnits(type, unit);
                }
            }
        }

        /// <summary>
        /// Pier-scoped variant; the bridge layout itself is not touched.
        /// </summary>
        public void SetUnits(UnitType type, string unit, PierLayoutViewModel pier)
        {
            foreach (BridgePartsViewModel item in _parts)
            {
                item.SetUnits(type, unit, pier);
            }
        }

        /// <summary>
        /// Forwards the road part and the reshape flag to every category in order.
        /// </summary>
        public void SetDefaultVaues(BrinoZa.Core.RoadPart roadPart, bool reshape)
        {
            foreach (BridgePartsViewModel part in Parts)
            {
                part.SetDefaultValues(roadPart, reshape);
            }
        }
        #endregion
    }
}
