namespace REX.Bridges.Common.Bridge
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.Serialization;
    using REX.Bridges.Common.Bridge.Analytical;
    using REX.Bridges.Common.Bridge.ElementCategory;
    using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
    using REX.Bridges.Common.Bridge.StringExtraction;
    using REX.Bridges.Common.Bridge.Interfaces;
    using REX.Bridges.Common.Bridge.Context;
    using REX.Bridges.Common.Bridge.Validation;
    using Collections;
    using Extension;
    using Geometry;
    using Resources;
    using Resources.Strings;
    using Utilities;

    /// <summary>
    /// The base class for bridges.
    /// </summary>
    public abstract partial class BBridge : BExtensionObject, ISerializable, IBBridgeAnalytical, ISupportsStringsBridge, IDeserializationCallback
    {
        /// <summary>
        /// Current Bridge Version Info.
        /// </summary>
        protected static BBridgeVersionInfo CurrentBridgeVersionInfo = BBridgeVersionInfo.Version201302;
        /// <summary>
        /// The name of the property associated to the version of a <see cref="BBridge"/>.
        /// </summary>
        protected static string BridgeVersionInfoPropertyName = "BridgeVersionInfo";

        /// <summary>
        /// The bridge's element messages.
        /// </summary>
        private BElementMessages _ElementMessages;

        /// <summary>
        /// The bridge's road wrapper.
        /// </summary>
        private BRoadWrapper _RoadWrapper;

        /// <summary>
        /// The bridge's element categories.
        /// </summary>
        private BReadOnlyCollection<ElementCategory.BElementCategory> _ElementCategories;

        /// <summary>
        /// The bridge's name.
        /// </summary>
        private string _Name;

        /// <summary>
        /// The name of the <see cref="Name"/> property.
        /// </summary>
        protected const string NamePropertyName = "Name";

        /// <summary>
        /// The associate bridge product.
        /// </summary>
        private BBridgeProduct _BridgeProduct;

        /// <summary>
        /// A non-readonly list of Revit Ids.
        /// </summary>
        private List<int> _RevitIdsCore;

        /// <summary>
        /// The list of Revit Ids.
        /// </summary>
        private ReadOnlyCollection<int> _RevitIds;

        /// <summary>
        /// The start station of the road. 
        /// </summary>
        /// <remarks>
        /// Must be independent from the road's start station.
        /// </remarks>
        private double? _RoadStartStation;

        /// <summary>
        /// The end station of the road. 
        /// </summary>
        /// <remarks>
        /// Must be independent from the road's end station.
        /// </remarks>
        private double? _RoadEndStation;

        /// <summary>
        /// The bridge's ID.
        /// </summary>
        private string _Id;

        /// <summary>
        /// The Description of the extension associated to the bridge.
        /// </summary>
        /// <remarks>
        /// It can also be null.
        /// </remarks>
        private string _BridgeExtensionDescription;

        /// <summary>
        /// Indicates whether the bridge is imperial (V) or metric (F).
        /// </summary>
        private bool _IsImperial;

        /// <summary>
        /// The non-readonly list of element collections.
        /// </summary>
        private List<IBElements> _ElementsCore = new List<IBElements>();

        /// <summary>
        /// When implemented in a derived class, gets all top-level elements of the bridge.
        /// </summary>
        /// <returns>The top-level elements of the bridge.</returns>
        public abstract IEnumerable<BElement> GetElements();

        /// <summary>
        /// When implemented in a derived class, calculates the bridge.
        /// </summary>
        public abstract void CalculateBridge();

        /// <summary>
        /// When implemented in a derived class, gets the start station of the bridge.
        /// </summary>
        public abstract double StartStation { get; }

        /// <summary>
        /// When implemented in a derived class, gets the end station of the bridge.
        /// </summary>
        public abstract double EndStation { get; }

        /// <summary>
        /// When implemented in a derived class, gets the name of the bridge type.
        /// </summary>
        public abstract string BridgeTypeName { get; }

        /// <summary>
        /// Registers the specified bridge in the dictionary of the specified <see cref="StreamingContext"/>.
        /// </summary>
        /// <param name="context">The streaming context; it must be dictionarised.</param>
        /// <param name="bridge">The bridge to register.</param>
        /// <returns>The updated streaming context.</returns>
        public static StreamingContext UpdateStreamingContext(StreamingContext context, BBridge bridge)
        {
            // The context must already carry a dictionary; the bridge is stored under the key
            // "Bridge" so that child objects deserialized later can find their owner through it.
            if (!context.IsDictionarised()) { BException.ThrowExceptionStreamingContextIsNotDictionarised(); }
            if (ReferenceEquals(bridge, null)) { BException.ThrowArgumentNullException(BException.ArgumentName.Bridge); }

            // Dictionary.Add throws on a duplicate key, so registering a second bridge in the same
            // context fails instead of replacing the first one.
            context.GetDictionary().Add("Bridge", bridge);
            BExtensionChildObject.UpdateStreamingContext(context, bridge);

            return context;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BBridge"/> class.
        /// </summary>
        /// <param name="extension">The associated <see cref="BExtension"/>.</param>
        public BBridge(BExtension extension)
            : base(extension)
        {
            // A new 32-character hex GUID without hyphens. Deserialization overwrites it with the
            // saved "Id", so a restored bridge keeps its identity.
            _Id = Guid.NewGuid().ToString("N");

            // The unit system is fixed when the bridge is created. Later changes to the
            // extension's units do not change IsImperial.
            _IsImperial = extension.UnitsBridge.IsImperialLength;

            // The description is read only when the extension's references hold
            // "REX_ModuleDescription". Otherwise it stays null, which BridgeExtensionDescription
            // documents as allowed.
            if (((Dictionary<string, object>)ThisContext.Extension.References).ContainsKey("REX_ModuleDescription"))
            {
                _BridgeExtensionDescription = Extension.GetExtensionDescription();
            }
        }

        /// <summary>
        /// Indicates whether the <see cref="INotifyPropertyChanged.PropertyChanged"/> event is fired 
        /// when a <see cref="BParameter{T}.Value"/> is changed.
        /// </summary>
        private bool _NotifyParameterValueChanged = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="BBridge"/> class.
        /// </summary>
        /// <param name="extension">The associated <see cref="BExtension"/>.</param>
        /// <param name="notifyParameterValueChanged">Whether the <see cref="INotifyPropertyChanged.PropertyChanged"/> event is fired 
        /// when a <see cref="BParameter{T}.Value"/> is changed.</param>
        public BBridge(BExtension extension, bool notifyParameterValueChanged)
            : base(extension)
        {
            // This constructor matches the other one except for this flag, so any change to the
            // shared setup below has to be made in both.
            _NotifyParameterValueChanged = notifyParameterValueChanged;

            _Id = Guid.NewGuid().ToString("N");

            _IsImperial = extension.UnitsBridge.IsImperialLength;

            if (((Dictionary<string, object>)ThisContext.Extension.References).ContainsKey("REX_ModuleDescription"))
            {
                _BridgeExtensionDescription = Extension.GetExtensionDescription();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BBridge"/> class for deserialization.
        /// </summary>
        /// <param name="info">The associated <see cref="SerializationInfo"/>.</param>
        /// <param name="context">The associated <see cref="StreamingContext"/>.</param>
        protected BBridge(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The bridge registers itself before any field is read, so that children deserialized
            // from the same context can look up their parent.
            UpdateStreamingContext(context, this);

            // SEE OnDeserialization
            if (info.Contains(BridgeVersionInfoPropertyName, typeof(BBridgeVersionInfo)))
            { DeserializedVersion = (BBridgeVersionInfo)info.GetValue(BridgeVersionInfoPropertyName, typeof(BBridgeVersionInfo)); }
            else
            { DeserializedVersion = BBridgeVersionInfo.NotVersioned; }

            // These keys must match the names written in GetObjectData. A missing key makes
            // GetString or GetDouble throw; only IsImperial falls back to a default.
            _Name = info.GetString(NamePropertyName);
            _RevitIdsCore = (List<int>)info.GetValue("RevitIds", typeof(List<int>));
            // The saved value is always a number, because GetObjectData writes the effective
            // station. A restored bridge therefore always has an explicit cut-out, even when it
            // matched the road.
            _RoadEndStation = info.GetDouble("RoadEndStation");
            _RoadStartStation = info.GetDouble("RoadStartStation");
            _Id = info.GetString("Id");
            _BridgeExtensionDescription = info.GetString("BridgeExtensionDescription");
            // IsImperial falls back to false (metric) for data saved without this key.
            _IsImperial = info.GetValueOrDefault<bool>("IsImperial");
        }

        /// <summary>
        /// When implemented in a derived class, gets the element category image of the specified <see cref="BElement"/>.
        /// </summary>
        /// <param name="element">The <see cref="BElement"/>.</param>
        /// <returns>The element category image of the specified <see cref="BElement"/>.</returns>
        public abstract Image GetElementCategoriesImage(BElement element);

        /// <summary>
        /// When implemented in a derived class, gets the element category image of the specified <see cref="BElement"/> with default behavior <see cref="BBridgeElementCategory"/>.
        /// </summary>
        /// <param name="cat">The <see cref="BElement"/>.</param>
        /// <returns>The element category image of the specified <see cref="BElement"/>.</returns>
        public virtual Image GetCategoryComboImage(BElementCategory cat)
        {
            return cat.Image;
        }

        /// <summary>
        /// When implemented in a derived class, gets the element category text of the specified <see cref="BElement"/> with default behavior <see cref="BBridgeElementCategory"/>.
        /// </summary>
        /// <param name="cat">The <see cref="BElement"/>.</param>
        /// <returns>The element category image of the specified <see cref="BElement"/>.</returns>
        public virtual string GetCategoryComboText(BElementCategory cat)
        {
            return cat.Text;
        }

        /// <summary>
        /// Returns all supported categories for a specific element.
        /// </summary>
        /// <param name="bElementType">Target element type.</param>
        /// <param name="categoryType">Target element category type.</param>
        /// <returns>All categories as <see cref="List{T}"/>.</returns>
        public virtual List<BElementCategory> GetSupportedCategoriesForElementType(Type bElementType, IBElementCategoryType categoryType)
        {
            var newType = new List<BElementCategory>();

            foreach (BElementCategory item in categoryType.Values)
            {
                newType.Add(item);
            }

            return newType;
        }

        /// <summary>
        /// When implemented in a derived class, sets the specified <see cref="SerializationInfo"/> with information about the template of the object.
        /// </summary>
        /// <param name="info">The object to populate with data related to the template of the object.</param>
        /// <param name="context">The context for the serialization of the template of the object.</param>
        public abstract void SerializeTemplate(SerializationInfo info, StreamingContext context);

        /// <summary>
        /// When implemented in a derived class, populates a <see cref="BBridge"/> using the data in the <see cref="SerializationInfo"/> object, using the specified streaming context.
        /// </summary>
        /// <param name="info">The object to populate with data related to the template of the object.</param>
        /// <param name="context">The context for the serialization of the template of the object.</param>
        public abstract void DeserializeTemplate(SerializationInfo info, StreamingContext context);

        /// <summary>
        /// When implemented in a derived class, sets the specified <see cref="SerializationInfo"/> with
        ///  information about the object.
        /// </summary>
        /// <param name="info">The object to populate with data.</param>
        /// <param name="context">The context for the serialization of the object.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // SEE OnDeserialization
            info.AddValue(NamePropertyName, Name);
            // Writes the backing list, not the read-only wrapper, so the constructor can cast the
            // value back to List<int>.
            info.AddValue("RevitIds", RevitIdsCore);
            // Writes the effective stations, which fall back to the road's own stations when no
            // cut-out is set. The nullable state is not preserved.
            info.AddValue("RoadStartStation", RoadStartStation);
            info.AddValue("RoadEndStation", RoadEndStation);
            info.AddValue("Id", Id);
            info.AddValue("BridgeExtensionDescription", BridgeExtensionDescription);
            info.AddValue("IsImperial", IsImperial);
            // Data is always saved with the current version tag, so OnDeserialization only
            // converts data saved by older or unversioned bridges.
            info.AddValue(BridgeVersionInfoPropertyName, CurrentBridgeVersionInfo);
        }

        /// <summary>
        /// The version of the deserialized bridge.
        /// </summary>
        public virtual BBridgeVersionInfo DeserializedVersion { get; private set; }

        /// <summary>
        /// Raises the deserialization event.
        /// </summary>
        /// <param name="sender">The object that raised the deserialization event. </param>
        public virtual void OnDeserialization(object sender)
        {
            // Runs after the whole object graph is deserialized, so overrides of
            // DoDeserializationCleanup can rely on child elements being present.
            if (DeserializedVersion != CurrentBridgeVersionInfo)
            {
                DoDeserializationCleanup(DeserializedVersion, CurrentBridgeVersionInfo);
            }
        }

        /// <summary>
        /// Cleans all temporary references associated with the deserialized instance,
        /// and updates the properties from the deserialized version to the destination version.
        /// </summary>
        /// <param name="deserializedVersion">The deserialized version.</param>
        /// <param name="destinationVersion">The destination version.</param>
        protected virtual void DoDeserializationCleanup(BBridgeVersionInfo deserializedVersion, BBridgeVersionInfo destinationVersion)
        {
        }

        /// <summary>
        /// Validates elements of bridge.
        /// </summary>
        /// <returns>If the elements are validated successfully, the return value is <value>true</value>. Otherwise, the return value is <value>false</value>.</returns>
        public virtual bool ValidateBridge()
        {
            var b = true;

            ElementMessages.Clear();

            // Station errors stop the element checks, since element geometry depends on correctly
            // ordered supports. When FailAllValidations is set, this early stop is skipped and the
            // element checks still run.
            if (ValidateStations(ElementMessages) > 0 && !BElementValidator2.FailAllValidations) { b = false; }

            if (b)
            {
                foreach (var element in GetElements())
                {
                    // Uses &= without short-circuiting, so every element is validated and all
                    // messages are collected, not just the first failure.
                    b &= ValidateElementRecursive2(element, ElementMessages);
                }

                b &= OnValidateBridge(ElementMessages);
            }

            if (b)
            {
                // After a successful validation, a cut-out station that equals the road's own
                // station within station precision is dropped, so the property falls back to the
                // live road value.
                if (BComparer.Equals(RoadStartStation, RoadWrapper.GetRoadStartStation(), this.Extension.UnitsBridge.PrecisionStation)) { _RoadStartStation = null; }
                if (BComparer.Equals(RoadEndStation, RoadWrapper.GetRoadEndStation(), this.Extension.UnitsBridge.PrecisionStation)) { _RoadEndStation = null; }
            }

            return b;
        }

        /// <summary>
        /// When overridden in a derived class, defines the individual validation steps for validating the bridge
        /// </summary>
        /// <param name="errorMessages"><see cref="IBElementMessages"/> for output messages.</param>
        /// <returns><c>true</c> if the validation is successful, otherwise <c>false</c>.</returns>
        protected virtual bool OnValidateBridge(BElementMessages errorMessages) { return true; }

        /// <summary>
        /// Validates recursively elements of bridge.
        /// </summary>
        /// <param name="element"><see cref="BElement"/> to start validation on.</param>
        /// <param name="messages"><see cref="IBElementMessages"/> for output messages.</param>
        /// <returns>If the elements are validated successfully, the return value is <value>true</value>. Otherwise, the return value is <value>false</value>.</returns>
        /// <remarks>
        /// The method 'ValidateElementRecursive2' is called by the method 'ValidateBridge'. 
        /// The method 'ValidateElementRecursive2' calls itself as long as there is an element in the sub-tree.
        /// </remarks>
        protected virtual bool ValidateElementRecursive2(BElement element, BElementMessages messages)
        {
            var b = true;

            // Messages go to the bridge's ElementMessages, not to the messages argument.
            if (element.SupportsValidation2 && element.AsIBElementWithValidation2.Validator.Validate(ElementMessages) > 0) { b = false; }

            // Recurses into child elements whether or not the parent supports validation or failed
            // it.
            foreach (var elementEE in element.GetElements()) { b &= ValidateElementRecursive2(elementEE, messages); }

            return b;
        }

        /// <summary>
        /// Checks the order road start &lt;= first abutment &lt; piers in order &lt; last abutment
        /// &lt;= road end. Returns the number of messages added. Assumes at least two abutments;
        /// abutments[0] and abutments[1] throw otherwise.
        /// </summary>
        protected virtual int ValidateStations(BElementMessages validationMessages)
        {
            var tmpNumOfssages = default(int);

            // If the bridge does not implement IBridgeWithAbutments or IBridgeWithPiers, these
            // casts yield null and the calls below throw.
            var abutments = (this as IBridgeWithAbutments).Abutments;
            var piers = (this as IBridgeWithPiers).Piers;

            // Compares against the road's own start station, not the cut-out RoadStartStation.
            tmpNumOfssages += BElementValidator2.Compare(abutments[0], abutments[0].GetParameterByBridgeName("Station"), RoadWrapper.GetRoadStartStation(), BParameterComparisonType.GreaterThanOrEqual, null,
                                                        Resources.Strings.Validation.Validation_RoadStart,
                                                        null,
                                                        Resources.Strings.Validation.Validation_SupportsMustBePlacedWithinRoadBounds,
                                                        validationMessages);

            if (piers.Count > 0)
            {
                tmpNumOfssages += BElementValidator2.Compare(piers[0], piers[0].GetParameterByBridgeName("Station"), abutments[0].Station, BParameterComparisonType.GreaterThan, null, string.Format(Resources.Strings.Validation.Validation_PositionOf, abutments[0].Name), null, Resources.Strings.Validation.Validation_SupportsMustBeCorrectlyOrdered, validationMessages);
                for (var i = 1; i < piers.Count; i++)
                {
                    tmpNumOfssages += BElementValidator2.Compare(piers[i], piers[i].GetParameterByBridgeName("Station"), piers[i - 1].Station, BParameterComparisonType.GreaterThan, null, string.Format(Resources.Strings.Validation.Validation_PositionOf, piers[i - 1].Name), null, Resources.Strings.Validation.Validation_SupportsMustBeCorrectlyOrdered, validationMessages);
                }
            }

            // With no piers, the end abutment is checked directly against the start abutment.
            var lastSupport = (piers.Count > 0) ? (BSupport)piers[piers.Count - 1] : abutments[0];

            tmpNumOfssages += BElementValidator2.Compare(abutments[1], abutments[1].GetParameterByBridgeName("Station"), lastSupport.Station, BParameterComparisonType.GreaterThan, null, string.Format(Resources.Strings.Validation.Validation_PositionOf, lastSupport.Name), null, Resources.Strings.Validation.Validation_SupportsMustBeCorrectlyOrdered, validationMessages);

            tmpNumOfssages += BElementValidator2.Compare(abutments[1], abutments[1].GetParameterByBridgeName("Station"), RoadWrapper.GetRoadEndStation(), BParameterComparisonType.LessThanOrEqual, null,
                                                        Resources.Strings.Validation.Validation_RoadEnd,
                                                        null,
                                                        Resources.Strings.Validation.Validation_SupportsMustBePlacedWithinRoadBounds,
                                                        validationMessages);

            return tmpNumOfssages;
        }

        /// <summary>
        /// Adds the space check for the bearing set on its support to the check of its element
        /// spacing. The element must implement IBOnSupportElementSet; otherwise set is null and
        /// this throws.
        /// </summary>
        public virtual int ValidateBearingSet(BElementMessages errorMessages, BElement element)
        {
            var set = element as IBOnSupportElementSet;

            return ValidateOnSupportElementSet(element, null, set.ElementDistanceParameter, set.NOfElementsParameter, set.ElementWidthParameter
                                                , set.Support
                                                , errorMessages
                                              )
                 + ValidateElementDistanceParameter(set, errorMessages);
        }

        /// <summary>
        /// A distance of zero is treated as "not set" and skipped. Otherwise the centre-to-centre
        /// distance must be at least the element width, or neighbouring elements would overlap.
        /// </summary>
        protected virtual int ValidateElementDistanceParameter(IBOnSupportElementSet set, BElementMessages errorMessages)
        {
            var tmpNumOfssages = default(int);

            if (set.ElementDistanceParameter.Value != default(double))
            {
                var Msg1 = string.Format(Resources.Strings.Validation.Validation_CalculatedValue, BElementValidator2.GetDisplayFormattedNameStringFor(set.ElementDistanceParameter));
                var Msg2 = string.Format(Resources.Strings.Validation.Validation_ChangeParametersToCorrectThis,
                                            BElementValidator2.GetDisplayFormattedNameStringFor(set.LeftElementOffsetParameter),
                                            BElementValidator2.GetDisplayFormattedNameStringFor(set.RightElementOffsetParameter),
                                            BElementValidator2.GetDisplayFormattedNameStringFor(set.NOfElementsParameter)
                                        );

                tmpNumOfssages += BElementValidator2.Compare(((IBOnSupportElementSet)set) as BElement, set.ElementDistanceParameter, set.ElementWidthParameter, BParameterComparisonType.GreaterThanOrEqual, Msg1,
                                                         null,
                                                         null,
                                                         Msg2,
                                                         errorMessages);

            }

            return tmpNumOfssages;
        }

        /// <summary>
        /// Same rule as the on-support overload, applied separately to the front and back
        /// distances. Either end is skipped when its distance is zero.
        /// </summary>
        protected virtual int ValidateElementDistanceParameter(IBSpannedElementSet set, BElementMessages errorMessages)
        {
            var tmpNumOfssages = default(int);

            if (set.FrontElementDistanceParameter.Value != default(double))
            {
                var Msg1 = string.Format(Resources.Strings.Validation.Validation_CalculatedValue, BElementValidator2.GetDisplayFormattedNameStringFor(set.FrontElementDistanceParameter));
                var Msg2 = string.Format(Resources.Strings.Validation.Validation_ChangeParametersToCorrectThis,
                                            BElementValidator2.GetDisplayFormattedNameStringFor(set.FrontLeftElementOffsetParameter),
                                            BElementValidator2.GetDisplayFormattedNameStringFor(set.FrontRightElementOffsetParameter),
                                            BElementValidator2.GetDisplayFormattedNameStringFor(set.NOfElementsParameter)
                                        );

                tmpNumOfssages += BElementValidator2.Compare(((IBSpannedElementSet)set) as BElement, set.FrontElementDistanceParameter, set.ElementWidthParameter, BParameterComparisonType.GreaterThanOrEqual, Msg1,
                                                         null,
                                                         null,
                                                         Msg2,
                                                         errorMessages);

            }

            if (set.BackElementDistanceParameter.Value != default(double))
            {
                var Msg1 = string.Format(Resources.Strings.Validation.Validation_CalculatedValue, BElementValidator2.GetDisplayFormattedNameStringFor(set.BackElementDistanceParameter));
                var Msg2 = string.Format(Resources.Strings.Validation.Validation_ChangeParametersToCorrectThis,
                                            BElementValidator2.GetDisplayFormattedNameStringFor(set.BackLeftElementOffsetParameter),
                                            BElementValidator2.GetDisplayFormattedNameStringFor(set.BackRightElementOffsetParameter),
                                            BElementValidator2.GetDisplayFormattedNameStringFor(set.NOfElementsParameter)
                                        );

                tmpNumOfssages += BElementValidator2.Compare(((IBSpannedElementSet)set) as BElement, set.BackElementDistanceParameter, set.ElementWidthParameter, BParameterComparisonType.GreaterThanOrEqual, Msg1,
                                                         null,
                                                         null,
                                                         Msg2,
                                                         errorMessages);

            }

            return tmpNumOfssages;
        }

        /// <summary>
        /// Checks, if there is enough space on support for a rectangular block within the length of the support.
        /// </summary>
        /// <param name="set">The element set placed on the support.</param>
        /// <param name="ElementDistance">Distance between the elements(will maybe be converted)</param>
        /// <param name="NOfElements">Number of elements</param>
        /// <param name="ElementWidth">Width of a single element.</param>
        /// <param name="Support">Support that carries the elements</param>
        /// <returns>True if there is enough space for the rectangular block</returns>
        protected virtual bool IsSpaceAvailableForOnSupportElementSet(BElement set, double ElementDistance, double NOfElements, double ElementWidth, BSupport Support,
                                                                        out double spaceAvailable, out double spaceNeeded, out double spaceAvailableUnderDeck, out double spaceAvailableOnSupport)
        {
            // A negative element distance skips the check entirely, so the result is true unless
            // FailAllValidations is set.
            var ret = true;

            spaceAvailable = default(double); spaceNeeded = default(double);
            spaceAvailableOnSupport = default(double); spaceAvailableUnderDeck = default(double);

            // Finds the deck that covers the support's station. If none exists, deck is null and
            // the width calls below throw.
            var deck = GetElementOrDefault<BMassDeck>(Support.Station, null);
            var crossSectionSkewAngle = set.CrossSection.SkewAngle;

            if (ElementDistance >= default(double))
            {
                // Needed width from the outer edge of the first element to the outer edge of the
                // last. Example: 4 elements, 2.0 apart, 0.5 wide gives (4-1)*2.0+0.5 = 6.5.
                spaceNeeded = (NOfElements - 1) * ElementDistance + ElementWidth;
                spaceAvailableOnSupport = default(double); spaceAvailableUnderDeck = default(double);

                // Left takes priority when both flags are set. A side that matches none of the
                // branches leaves both widths at 0, so any positive need fails.
                if (set.Side.Contains(BElementSides.Left))
                {
                    spaceAvailableOnSupport = Support.LeftWidth;
                    spaceAvailableUnderDeck = deck.GetLeftWidth(set.CrossSection.Station, crossSectionSkewAngle);
                }
                else if (set.Side.Contains(BElementSides.Right))
                {
                    spaceAvailableOnSupport = Support.RightWidth;
                    spaceAvailableUnderDeck = deck.GetRightWidth(set.CrossSection.Station, crossSectionSkewAngle);
                }
                else if (!set.Side.IsLeftOrRight())
                {
                    spaceAvailableOnSupport = Support.Width;
                    spaceAvailableUnderDeck = deck.GetWidth(set.CrossSection.Station, crossSectionSkewAngle);
                }
                // The limit is the narrower of the support and the deck above it at the set's
                // cross-section.
                spaceAvailable = Math.Min(spaceAvailableOnSupport, spaceAvailableUnderDeck);

                // Uses length tolerance, so a need that exceeds the space only by rounding still
                // passes.
                if (BComparer.CompareLength(spaceNeeded, spaceAvailable) > 0)
                {
                    ret = false;
                }
            }
            // FailAllValidations forces a failure even when there is enough space.
            return ret && !BElementValidator2.FailAllValidations;
        }

        internal virtual int ValidateOnSupportElementSet(BElement set, string setDescription,
                                                            IBParameter ElementDistanceParameter, IBParameter NOfElementsParameter, IBParameter ElementWidthParameter
                                                            , BSupport Support
                                                            , BElementMessages errorMessages
                                                        )
        {
            var tmpNumOfssages = default(int);

            double spaceAvailable; double spaceNeeded; double spAvailableUnderDeck; double spAvailableOnSupport;

            // Space is computed from the current parameter values. NOfElements is a double, so a
            // fractional count enters the formula unchanged.
            if (!IsSpaceAvailableForOnSupportElementSet(set, ElementDistanceParameter.Value, NOfElementsParameter.Value, ElementWidthParameter.Value, Support, out spaceAvailable, out spaceNeeded, out spAvailableUnderDeck, out spAvailableOnSupport))
            {
                errorMessages.Add(set, null,
                            string.Format(Resources.Strings.Validation.ValidationError_NotEnoughSpaceForOnSupportElementSet, set.DisplayName + ", " + setDescription, BParameter<IBLength>.DisplayFormatValue(Extension, spaceAvailable), BParameter<IBLength>.DisplayFormatValue(Extension, spaceNeeded)),
                            GetValidationTextNotEnoughSpaceForOnSupportElementSetDetails(set, spAvailableOnSupport, spAvailableUnderDeck, NOfElementsParameter, ElementDistanceParameter, ElementWidthParameter, Support)
                        );
                // One message counts as one failure, whatever the size of the shortfall.
                tmpNumOfssages += 1;
            }

            return tmpNumOfssages;
        }

        protected virtual string GetValidationTextNotEnoughSpaceForOnSupportElementSetDetails(BElement set, double spAvailableOnSupport, double spAvailableUnderDeck, IBParameter NOfElementsParameter, IBParameter ElementDistanceParameter, IBParameter ElementWidthParameter, BSupport Support)
        {
            // Only bearing pedestal sets get a detailed text; other types return this placeholder.
            var elementsOnSupportTxt = "TEXT NOT SET!!";

            if (set is BBearingPedestalSet)
            {

                // Symbolic form of the needed-space formula, matching the one used in
                // IsSpaceAvailableForOnSupportElementSet.
                var leftRightBearingCenterDistTxt = string.Format("({0}-1)*{1}+{2}", NOfElementsParameter.Symbol, ElementDistanceParameter.Symbol, ElementWidthParameter.Symbol);
                elementsOnSupportTxt = string.Format(Resources.Strings.Validation.ValidationError_NotEnoughSpaceForOnSupportElementSetDetails_Expl, leftRightBearingCenterDistTxt, BParameter<IBLength>.DisplayFormatValue(Extension, spAvailableOnSupport), BParameter<IBLength>.DisplayFormatValue(Extension, spAvailableUnderDeck));
                elementsOnSupportTxt += Environment.NewLine + Environment.NewLine;
                elementsOnSupportTxt += string.Format(Resources.Strings.Validation.ValidationError_NotEnoughSpaceForOnSupportElementSetDetails_Advice, Support.Name, Resources.Strings.Validation.ValidationError_NotEnoughSpaceForBearingsAdvice);
            }

            return elementsOnSupportTxt;
        }

        protected virtual int ValidateSpannedElementSet<T>(BSpannedElementSet<T> set, BElementMessages errorMessages
                                                            , IBParameter ElementWidthParameter
                                                            , double deckLeftOffset, double deckRightOffset
                                                            , bool validateSpaceAvailable
                                                          )

            where T : BSpannedElement
        {
            var tmpNumOfssages = default(int);

            // Spacing is always checked; the space on the support only when validateSpaceAvailable
            // is true. The deck offsets and the cross-section locals are not used.
            tmpNumOfssages += ValidateElementDistanceParameter((IBSpannedElementSet)set, errorMessages);

            if (validateSpaceAvailable)
            {
                var crossSectionFront = set.FrontCrossSection;
                var ElementDistanceParameter = set.FrontElementDistanceParameter;
                var NOfElementsParameter = set.NumberOfElementsParameter;
                var setDescription = "DESCRIPTION TO BE PROVIDED";
                tmpNumOfssages += ValidateOnSupportElementSet(set, setDescription, ElementDistanceParameter, NOfElementsParameter, ElementWidthParameter, set.FrontSupport, errorMessages);

                var crossSectionBack = set.BackCrossSection;
                ElementDistanceParameter = set.BackElementDistanceParameter;
                // The back check passes BackSupport.
                tmpNumOfssages += ValidateOnSupportElementSet(set, setDescription, ElementDistanceParameter, NOfElementsParameter, ElementWidthParameter, set.BackSupport, errorMessages);
            }

            return tmpNumOfssages;
        }

        protected virtual string GetBElementSetDescription(BElement element, BElementSide side)
        {
            return element is IBOnSupportElementSet ? element.DisplayName : null;
        }

        /// <summary>
        /// Gets the element with this station and side.
        /// </summary>
        /// <param name="station">Station of the element or <c>null</c> if the station is irrelevant.</param>
        /// <param name="side">Side of the element or <c>null</c> if the side is irrelevant.</param>
        /// <param name="elements">The elements to search.</param>
        /// <param name="elementType">Type of the searched element.</param>
        /// <returns>The first matching element or <c>null</c> if there is no such element.</returns>
        protected BElement GetElement(double? station, BElementSide? side, IEnumerable<BElement> elements, Type elementType)
        {
            // Filters by whichever of station and side are given and returns the first match in
            // enumeration order. If neither is given, this always returns null.
            if (side.HasValue && station.HasValue)
            {
                var side2 = side.Value;
                var stn2 = station.Value;

                foreach (var element in elements)
                {
                    // IsAssignableFrom lets subclasses of elementType match.
                    if (elementType.IsAssignableFrom(element.GetType()) && (element.Side == side2 && element.IsOnStation(stn2)))
                    { return element; }
                }
            }
            else if (side.HasValue)
            {
                var side2 = side.Value;

                foreach (var element in elements)
                {
                    if (elementType.IsAssignableFrom(element.GetType()) && (element.Side == side2))
                    { return element; }
                }
            }
            else if (station.HasValue)
            {
                var stn2 = station.Value;

                foreach (var element in elements)
                {
                    if (elementType.IsAssignableFrom(element.GetType()) && (element.IsOnStation(stn2)))
                    { return element; }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the element of type <paramref name="T"/> with given station and side or <code>null</code> if there is no such element.
        /// </summary>
        /// <typeparam name="T">Type of the searched element.</typeparam>
        /// <param name="station">Station of the element or <code>null</code> if the station is irrelevant.</param>
        /// <param name="side">Side of the element or <code>null</code> if the side is irrelevant.</param>
        /// <returns>The element of type <paramref name="T"/> with given station and side or <code>null</code> if there is no such element.</returns>
        public T GetElementOrDefault<T>(double? station = null, BElementSide? side = null)
            where T : BElement, IBCreatableElement
        {
            IEnumerable<BElement> elements = null;

            elements = this.GetElements().GetAll();

            // With both station and side null, the search returns null, so this method does too.
            if (elements != null) { if (GetElement(station, side, elements, typeof(T)) is T element) { return element; } }

            return null;
        }

        public T GetElementOrDefault<T>(BCrossSection crossSection, double sideOffset)
            where T : BSpannedElement
        {
            // AsEnumerable<T> is expected to yield only elements of type T. The first one on the
            // cross-section at the side offset wins.
            foreach (var element in this.GetElements().GetAll().AsEnumerable<T>())
            {
                if (element.IsOnCrossSection(crossSection, sideOffset)) { return element; }
            }

            return null;
        }

        /// <summary>
        /// Gets all elements that are intersected by the horizontal part of the specified <see cref="BCrossSection"/>.
        /// </summary>
        /// <param name="crossSection">The <see cref="BCrossSection"/>.</param>
        /// <returns>All elements that are intersected by the horizontal part of the specified <see cref="BCrossSection"/>.</returns>
        public virtual IEnumerable<BElement> GetElements(BCrossSection crossSection)
        {
            foreach (var element in this.GetElements().GetAll())
            {
                // Lazy: elements are read when the caller enumerates, not when this is called.
                if (element.IntersectsHorizontal(crossSection)) { yield return element; }
            }
        }

        /// <summary>
        /// Gets all elements that are intersected by the horizontal part of the cross-section.
        /// </summary>
        public virtual IEnumerable<BElement> GetElements(double station, double skewAngle)
        {
            var crossSection = RoadWrapper.GetCrossSection(station, skewAngle);

            foreach (var element in GetElements(crossSection)) { yield return element; }
        }

        IList<BElement> IBBridgeAnalytical.GetElements(BCrossSection crossSection)
        {
            // The explicit interface versions copy the lazy result into a read-only list, so
            // callers get a snapshot.
            return new List<BElement>(GetElements(crossSection)).AsReadOnly();
        }

        IList<BElement> IBBridgeAnalytical.GetElements(double station, double skewAngle)
        {
            return new List<BElement>(GetElements(station, skewAngle)).AsReadOnly();
        }

        /// <summary>
        /// Gets the element with the specified ID or <c>null</c> if there is no such element.
        /// </summary>
        /// <param name="ID">The ID of the element.</param>
        /// <returns>
        /// The element with the specified ID or <c>null</c> if there is no such element.
        /// </returns>
        public BElement GetElementByID(string ID)
        {
            foreach (var item in this.GetElements().GetAll())
            {
                if (item.ID == ID) { return item; }
            }

            return null;
        }

        /// <summary>
        /// When implemented in a derived class, gets the analytical cross-sections of the bridge.
        /// </summary>
        /// <returns>The analytical cross-sections of the bridge.</returns>
        /// <remarks>
        /// This is normally all cross-sections, except those of haunches.
        /// </remarks>
        public virtual IList<BCrossSection> GetAnalyticalCrossSections()
        {
            return null;
        }

        #region BTextYc

        /// <summary>
        /// Gets the visible text of an item associated with this <see cref="BBridge"/>.
        /// </summary>
        /// <param name="itemName">The technical name of the item.</param>
        /// <returns>The visible text of the specified item associated with this <see cref="BBridge"/>, or <c>null</c> if there is no resource for the item.</returns>
        public virtual string GetVisibleItemText(string itemName)
        {
            string ret = null;

            if (!string.IsNullOrEmpty(itemName))
            {
                ret = Bridge.ResourceManager.GetString(itemName);
            }

            return ret;
        }

        /// <summary>
        /// Gets the visible text of the specified parameter's <see cref="IBParameter.BridgeName"/>.
        /// </summary>
        /// <param name="parameter">The parameter whose name shall be translated.</param>
        /// <returns>The visible text of the specified parameter's name, or <c>null</c> if there is no resource for the name.</returns>
        public virtual string GetParameterText(IBParameter parameter)
        {
            // Resource keys are "BParameterName_" followed by the parameter's BridgeName. A
            // missing resource yields null.
            if (!string.IsNullOrEmpty(parameter.BridgeName)) return GetVisibleItemText(string.Concat("BParameterName_", parameter.BridgeName));
            return null;
        }

        /// <summary>
        /// Gets the visible text of the <see cref="BElement"/>'s group name.
        /// </summary>
        /// <param name="parameter">The parameter whose group shall be translated.</param>
        /// <returns>The visible text of the specified parameter's group name, or <c>null</c> if there is no resource for the group name.</returns>
        public virtual string GetParameterGroupText(IBParameter parameter)
        {
            if (!string.IsNullOrEmpty(parameter.GroupName)) return GetVisibleItemText(string.Concat("BParameterGroupName_", parameter.GroupName));
            return null;
        }

        /// <summary>
        /// Gets the visible text of the <see cref="BElementSide"/>.
        /// </summary>
        /// <param name="elementSide">The <see cref="BElementSide"/> whose text shall be translated.</param>
        /// <returns>The visible text of the specified <see cref="BElementSide"/>, or <c>null</c> if there is no resource for the <see cref="BElementSide"/>.</returns>
        public virtual string GetText(BElementSide elementSide)
        {
            return GetVisibleItemText(string.Concat("BElementSide_", elementSide));
        }

        /// <summary>
        /// Gets the visible text of the <see cref="BElementSides"/>.
        /// </summary>
        /// <param name="elementSides">The <see cref="BElementSides"/> whose text shall be translated.</param>
        /// <returns>The visible text of the specified <see cref="BElementSides"/>, or <c>null</c> if there is no resource for the <see cref="BElementSides"/>.</returns>
        public virtual string GetText(BElementSides elementSides)
        {
            string output = null;

            // Walks every defined flag value, including combined or zero values if the enum
            // defines them, and joins their texts with spaces.
            foreach (BElementSides elementSide in Enum.GetValues(typeof(BElementSides)))
            {
                if ((elementSides & elementSide) != 0)
                {
                    output += " " + GetText(elementSide.Compact(elementSide));
                }
            }

            // Removes the leading space added before the first text. If no flag matched, null is
            // returned.
            if (!string.IsNullOrEmpty(output)) { output = output.Substring(1); }

            return output;
        }

        #endregion

        /// <summary>
        /// Gets the bridge's element messages.
        /// </summary>
        /// <value>The bridge's element messages.</value>
        public virtual BElementMessages ElementMessages
        {
            get
            {
                // The message list and road wrapper are created on first use, not during
                // deserialization, so they bind to the current extension.
                if (_ElementMessages == null) _ElementMessages = new BElementMessages(this);
                return _ElementMessages;
            }
        }

        /// <summary>
        /// Gets the bridge's road wrapper.
        /// </summary>
        /// <value>The bridge's road wrapper.</value>
        public virtual BRoadWrapper RoadWrapper
        {
            get
            {
                if (_RoadWrapper == null) _RoadWrapper = new BRoadWrapper(this, this.Extension.Road);

                return _RoadWrapper;
            }
        }

        /// <summary>
        /// Gets all supports of this <see cref="BBridge"/>.
        /// </summary>
        /// <returns>All supports of this <see cref="BBridge"/> in the order from the leftmost to the rightmost one.</returns>
        public virtual ReadOnlyCollection<BSupport> GetSupports()
        {
            var supports = new List<BSupport>();

            // Order is start abutment, then piers in list order, then end abutment. Any missing
            // group is skipped.
            if (WithAbutments != null && WithAbutments.Abutments.Count > 0) supports.Add(WithAbutments.Abutments[0]);
            if (WithPiers != null)
            {
                foreach (var support in WithPiers.Piers) supports.Add(support);
            }
            if (WithAbutments != null && WithAbutments.Abutments.Count > 1) supports.Add(WithAbutments.Abutments[1]);

            return supports.AsReadOnly();
        }

        public virtual List<double> GetStationsDataSource()
        {
            var supports = GetSupports();
            var stations = new List<double>(supports.Count);

            for (var i = 0; i < supports.Count; i++) { stations.Add(supports[i].Station); }

            return stations;
        }

        public virtual List<string> GetSidesDataSource()
        {
            return new List<string>(3) {
                Bridge.BElementSide_Left,
                Bridge.BElementSide_Center,
                Bridge.BElementSide_Right
            };
        }

        /// <summary>
        /// Gets the <see cref="BElementCategory"/> with the specified ID, or <c>null</c> if there is no such element category.
        /// </summary>
        /// <param name="elementCategoryId">The ID of the element category.</param>
        /// <returns>The <see cref="BElementCategory"/> with the specified ID, or <c>null</c> if there is no such element category.</returns>
        public virtual BElementCategory GetElementCategory(string elementCategoryId)
        {
            foreach (var item in ElementCategories)
            {
                if (item.Id == elementCategoryId) { return item; }
            }

            return null;
        }

        public virtual BCollection<BElementCategory> NewElementCategories()
        {
            var elementCategories = new BCollection<BElementCategory>();
            Action<IBElementCategoryType> ElementAdditionalCategories = delegate (IBElementCategoryType elementCategoryType)
              {
                  foreach (BElementCategory category in elementCategoryType.Values)
                  {
                      elementCategories.Add(category);
                  }
              };

            // default(...) of each category type is used only to pick which category enum's values
            // are added. The list order follows this call order.
            ElementAdditionalCategories(default(BElementCategory.Abutment.BearingWallCrossSectionSlope));
            ElementAdditionalCategories(default(BElementCategory.Abutment.Type));
            ElementAdditionalCategories(default(BElementCategory.BearingPedestal.Width));
            ElementAdditionalCategories(default(BElementCategory.BElement.Type));
            ElementAdditionalCategories(default(BElementCategory.Pier.CapCrossSectionSlope));
            ElementAdditionalCategories(default(BElementCategory.Slope.Sub));
            ElementAdditionalCategories(default(BElementCategory.Slope.Super));
            ElementAdditionalCategories(default(BElementCategory.Barrier.Type));
            ElementAdditionalCategories(default(BElementCategory.Deck.Type));
            ElementAdditionalCategories(default(BElementCategory.Roadway.Type));
            ElementAdditionalCategories(default(BElementCategory.Girder.Type));
            ElementAdditionalCategories(default(BElementCategory.Girder.SymmetryType));
            ElementAdditionalCategories(default(BElementCategory.Girder.HeightType));
            ElementAdditionalCategories(default(BElementCategory.GirderSet.GirdersPositioning));
            ElementAdditionalCategories(default(BElementCategory.GirderSet.GirdersSpacing));
            ElementAdditionalCategories(default(BElementCategory.SpannedElement.Type));
            ElementAdditionalCategories(default(BElementCategory.Haunch.Type));
            return elementCategories;
        }
        /// <summary>
        /// Gets all element categories associated with this <see cref="BBridge"/>.
        /// </summary>
        public virtual BReadOnlyCollection<BElementCategory> ElementCategories
        {
            get
            {
                // Built once and cached; later changes to NewElementCategories do not affect an
                // instance that already read this.
                if (_ElementCategories == null) _ElementCategories = NewElementCategories().AsReadOnly();
                return _ElementCategories;
            }
        }
        #region BNameYc
        /// <summary>
        /// Gets the name of this bridge.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Sets the <see cref="Name"/> to its preset value.
        /// </summary>
        /// <remarks>
        /// The preset value is calculated based on the <see cref="BBridge.Extension"/>'s <see cref="BData.Road"/>.
        /// </remarks>
        public void PresetName()
        {
            Name = NewNameCore();
        }

        /// <summary>
        /// Calculates a new <see cref="Name"/>.
        /// </summary>
        /// <returns>A new <see cref="Name"/>.</returns>
        protected virtual string NewNameCore()
        {
            string Output = null;

            // If there is no road, the name is null.
            if (this.Extension.Data.Road != null && RoadWrapper != null)
            {
                // The road's object name is prefixed with a trailing space only when it is not
                // empty, so the format does not get a double space.
                var objectName = !string.IsNullOrEmpty(((RoadDataModel.Road.AlignmentPart)this.Extension.Data.Road).ObjectName) ? ((RoadDataModel.Road.AlignmentPart)this.Extension.Data.Road).ObjectName + " " : string.Empty;
                Output = string.Format(Resources.Strings.Formats.BBridge_Name,
                                       objectName,
                                       BridgeTypeName,
                                       ((RoadDataModel.Road.AlignmentPart)Extension.Data.Road).Name,
                                       Extension.UnitsBridge.FormatStation(RoadWrapper.GetRoadStartStation()),
                                       Extension.UnitsBridge.FormatStation(RoadWrapper.GetRoadEndStation())
                                      );
            }

            return Output;
        }
        #endregion

        #region BAnglesYc
        /// <summary>
        /// Calculates the left <see cref="BCrossSection.AngleLeft"/> using the cross-section at a specific station with a specific skew angle.
        /// </summary>
        /// <param name="element">The element to calculate the angle for.</param>
        /// <param name="station">The station.</param>
        /// <param name="skewAngle">The skew angle (in rad).</param>
        /// <param name="sideOffset">The offset, where this element is located.</param>
        /// <returns>
        /// The left <see cref="BCrossSection.AngleLeft"/> using the cross-section at the specified station with the specified skew angle.
        /// </returns>
        public virtual double GetLeftAngle(BElement element, double station, double skewAngle, double sideOffset)
        {
            var crossSection = RoadWrapper.GetCrossSection(station, skewAngle);

            var angle = crossSection.AngleLeft;

            // A deck that has a roadway at this station takes the roadway's bottom slope into
            // account. The side offset is not used.
            if (element is BMassDeck && WithRoadways != null)
            {
                var roadways = WithRoadways.Roadways;

                if (roadways != null)
                {
                    if (roadways.GetAtStation(station, skewAngle) != null)
                    {
                        // Left subtracts AngleBottom while right adds it, because the rotation
                        // tilts the two edges in opposite senses.
                        angle = crossSection.AngleLeft - crossSection.AngleBottom;
                    }
                }
            }

            return angle;
        }

        /// <summary>
        /// Calculates the right <see cref="BCrossSection.AngleRight"/> using the cross-section at a specific station with a specific skew angle.
        /// </summary>
        /// <param name="element">The element to calculate the angle for.</param>
        /// <param name="station">The station.</param>
        /// <param name="skewAngle">The skew angle (in rad).</param>
        /// <param name="sideOffset">The offset, where this element is located.</param>
        /// <returns>
        /// The right <see cref="BCrossSection.AngleRight"/> using the cross-section at the specified station with the specified skew angle.
        /// </returns>
        public virtual double GetRightAngle(BElement element, double station, double skewAngle, double sideOffset)
        {
            var crossSection = RoadWrapper.GetCrossSection(station, skewAngle);

            var angle = crossSection.AngleRight;

            if (element is BMassDeck && WithRoadways != null)
            {
                var roadways = WithRoadways.Roadways;

                if (roadways != null)
                {
                    if (roadways.GetAtStation(station, skewAngle) != null)
                    {
                        angle = crossSection.AngleRight + crossSection.AngleBottom;
                    }
                }
            }

            return angle;
        }


        /// <summary>
        /// Calculates the only left and right <see cref="BCrossSection.AngleBottom"/> using the cross-section at a specific station with a specific skew angle.
        /// </summary>
        /// <param name="element">The element to calculate the angle for.</param>
        /// <param name="station">The station.</param>
        /// <param name="skewAngle">The skew angle (in rad).</param>
        /// <param name="sideOffset">The offset, where this element is located.</param>
        /// <returns>The left <see cref="BCrossSection.AngleBottom"/> using the cross-section at the specified station with the specified skew angle.</returns>
        public virtual double GetRotationAngle(BElement element, double station, double skewAngle, double sideOffset)
        {
            var crossSection = RoadWrapper.GetCrossSection(station, skewAngle);

            var angle = 0.0;
            if (element is BMassDeck && WithRoadways != null)
            {
                var roadways = WithRoadways.Roadways;

                if (roadways != null)
                {
                    if (roadways.GetAtStation(station, skewAngle) != null)
                    {
                        // Nonzero only for a deck with a roadway at this station; every other
                        // element gets 0.
                        angle = crossSection.AngleBottom;
                    }
                }
            }
            return angle;
        }
        #endregion

        #region BTopOffsetsYc
        /// <summary>
        /// Calculates the default value of the top offset at a specific station.
        /// </summary>
        /// <param name="element">The element to calculate the top offset for.</param>
        /// <param name="station">The station where this element is located.</param>
        /// <returns>The default value of the top offset at the station.</returns>
        public virtual double GetDefaultTopOffset(BElement element, double station)
        {
            return 0;
        }

        /// <summary>
        /// Gets the top offset at the specific cross-section and side offset.
        /// </summary>
        /// <param name="element">The element to calculate the top offset for.</param>
        /// <param name="crossSection">The cross-section where this element is located.</param>
        /// <param name="sideOffset">The side where this element is located.</param>
        /// <returns>The top offset at the cross-section and side offset.</returns>
        public virtual double GetTopOffset(BElement element, BCrossSection crossSection, double sideOffset)
        {
            // Offsets are measured downward as negative values, built up through the layer stack:
            // roadway over deck, deck over haunch, haunch over girder.
            var topOffset = 0.0;

            if (element is BMassDeck && WithRoadways != null)
            {
                var roadways = WithRoadways.Roadways;

                if (roadways != null)
                {
                    var roadway = roadways.GetAtStation(crossSection.Station, crossSection.SkewAngle);

                    if (roadway != null)
                    {
                        // A deck sits under the tallest point of the roadway at this station.
                        topOffset += -roadway.GetHeightMax(crossSection.Station);
                    }
                }
            }
            if (element is BGirder && WithHaunches != null)
            {
                var haunchSets = WithHaunches.HaunchSets;
                if (haunchSets != null)
                {
                    foreach (var haunchSet in haunchSets)
                    {
                        foreach (var haunch in haunchSet.Elements)
                        {
                            // If several haunches lie on the cross-section, the last one found
                            // wins, because topOffset is overwritten rather than added to.
                            if (haunch.IsOnCrossSection(crossSection, sideOffset))
                            {
                                // The haunch's own top offset comes from the deck above it.
                                // Recursing here ends, because a haunch reaches only the BHaunch
                                // branch.
                                topOffset = GetTopOffset(haunch, crossSection, sideOffset);
                                topOffset -= haunch.GetHeight(crossSection);
                            }
                        }
                    }
                }
            }
            if (element is BHaunch && WithDecks != null)
            {
                var decks = WithDecks.Decks;

                if (decks != null)
                {
                    var deck = decks.GetAtStation(crossSection.Station, crossSection.SkewAngle);

                    if (deck != null)
                    {
                        topOffset = GetTopOffset(deck, crossSection, sideOffset);
                        topOffset += -deck.GetHeight(crossSection.Station);
                    }
                    else
                    {
                        // With no deck at this station, the first deck's first cross-section is
                        // used as a fallback. An empty deck list throws here.
                        deck = decks[0];
                        topOffset = GetTopOffset(deck, deck.CrossSections[0], sideOffset);
                        topOffset += -deck.GetHeight(deck.CrossSections[0].Station);
                    }
                }
            }
            return topOffset;
        }

        /// <summary>
        /// Gets the top offset at a specific cross-section and in accordance to a specific spanned element's side offset.
        /// </summary>
        /// <param name="element">The <see cref="BSpannedElement"/> to calculate the top offset for.</param>
        /// <param name="station">The station where this element is located.</param>
        /// <param name="skewAngle">The skew angle (in rad) of the element's centerline.</param>
        /// <returns>The top offset at the cross-section of the specified station and in accordance to the spanned element's side offset.</returns>
        public virtual double GetTopOffsetSpanned(BSpannedElement element, double station, double skewAngle)
        {
            var crossSection = RoadWrapper.GetCrossSection(station, skewAngle);
            var sideOffset = element.GetSideOffset(crossSection);

            return GetTopOffset(element, crossSection, sideOffset);
        }

        /// <summary>
        /// Gets the top offset at a specific cross-section and side offset.
        /// </summary>
        /// <param name="element">The <see cref="BElement"/> to calculate the top offset for.</param>
        /// <param name="station">The station where this element is located.</param>
        /// <param name="skewAngle">The skew angle (in rad) of the element's centerline.</param>
        /// <param name="sideOffset">The side where this element is located.</param>
        /// <returns>The top offset at the cross-section of the specified station and side offset.</returns>
        public virtual double GetTopOffset(BElement element, double station, double skewAngle, double sideOffset)
        {
            var crossSection = RoadWrapper.GetCrossSection(station, skewAngle);

            return GetTopOffset(element, crossSection, sideOffset);
        }

        /// <summary>
        /// Gets the top offset at the specific cross-section and a side offset of zero.
        /// </summary>
        /// <param name="element">The element to calculate the top offset for.</param>
        /// <param name="station">The station where this element is located.</param>
        /// <param name="skewAngle">The skew angle (in rad) of the element's centerline.</param>
        /// <returns>The top offset at the cross-section and a side offset of zero.</returns>
        public virtual double GetTopOffset(BElement element, double station, double skewAngle)
        {
            return GetTopOffset(element, station, skewAngle, default(double));
        }

        /// <summary>
        /// Gets the top offset at the specific station with a skew angle and a side offset of zero.
        /// </summary>
        /// <param name="element">The element to calculate the top offset for.</param>
        /// <param name="station">The station where this element is located.</param>
        /// <returns>The top offset at the station with a skew angle and a side offset of zero.</returns>
        public virtual double GetTopOffset(BElement element, double station)
        {
            // A skew angle of 0 is passed as the default.
            return GetTopOffset(element, station, default(double), default(double));
        }

        /// <summary>
        /// Gets the vertical offset of the top left of the bounding rectangle to the origin at the specific station and skew angle with a specific offset.
        /// </summary>
        /// <param name="element">The element to calculate the top offset vertical for.</param>
        /// <param name="station">The station where this element is located.</param>
        /// <param name="skewAngle">The skew angle (in rad) of the element's centerline.</param>
        /// <param name="sideOffset">The side where this element is located.</param>
        /// <returns>The vertical offset of the top left of the bounding rectangle to the origin at the specified station and skew angle</returns>
        public virtual double GetTopOffsetVertical(BElement element, double station, double skewAngle, double sideOffset)
        {
            return default(double);
        }

        /// <summary>
        /// Gets the vertical offset of the top left of the bounding rectangle to the origin at the specific station and skew angle with default parameters. 
        /// </summary>
        /// <param name="element">The element to calculate the top offset vertical for.</param>
        /// <param name="station">The station where this element is located.</param>
        /// <returns>The vertical offset of the top left of the bounding rectangle to the origin at the specified station and skew angle with default parameters.</returns>
        public virtual double GetTopOffsetVertical(BElement element, double station)
        {
            return GetTopOffsetVertical(element, station, default(double), default(double));
        }
        #endregion

        /// <summary>
        /// BridgeProduct version of this bridge.
        /// </summary>
        public virtual BBridgeProduct BridgeProduct
        {
            get
            {
                if (_BridgeProduct == null) _BridgeProduct = NewBridgeProduct();
                return _BridgeProduct;
            }
        }

        protected virtual BBridgeProduct NewBridgeProduct() { return new BBridgeProduct(this); }

        /// <summary>
        /// Interface to operate with an instance of <see cref="BBridgeWithAbutments"/>.
        /// </summary>
        public virtual IBridgeWithAbutments WithAbutments
        {
            get
            {
                return this as IBridgeWithAbutments;
            }
        }

        /// <summary>
        /// Interface to operate with an instance of <see cref="BBridgeWithBarriers"/>.
        /// </summary>
        public virtual IBridgeWithBarriers WithBarriers
        {
            get
            {
                return this as IBridgeWithBarriers;
            }
        }

        /// <summary>
        /// Interface to operate with an instance of <see cref="BBridgeWithDecks"/>.
        /// </summary>
        public virtual IBridgeWithDecks WithDecks
        {
            get
            {
                return this as IBridgeWithDecks;
            }
        }

        /// <summary>
        /// Interface to operate with an instance of <see cref="BBridgeWithPiers"/>.
        /// </summary>
        public virtual IBridgeWithPiers WithPiers
        {
            get
            {
                return this as IBridgeWithPiers;
            }
        }

        /// <summary>
        /// Interface to operate with an instance of <see cref="BBridgeWithRoadways"/>.
        /// </summary>
        public virtual IBridgeWithRoadways WithRoadways
        {
            get
            {
                return this as IBridgeWithRoadways;
            }
        }

        /// <summary>
        /// Interface to operate with an instance of <see cref="BBridgeWithHaunches"/>.
        /// </summary>
        public virtual IBridgeWithHaunches WithHaunches
        {
            get
            {
                return this as IBridgeWithHaunches;
            }
        }

        public virtual IBridgeWithGirders WithGirders
        {
            get
            {
                return this as IBridgeWithGirders;
            }
        }

        /// <summary>
        /// Gets a non-readonly list of Revit Ids.
        /// </summary>
        protected virtual List<int> RevitIdsCore
        {
            get
            {
                if (_RevitIdsCore == null)
                {
                    _RevitIdsCore = new List<int>();
                }
                return _RevitIdsCore;
            }
        }

        /// <summary>
        /// Gets the Revit ids associated with this <see cref="BBridge"/>.
        /// </summary>
        public virtual ReadOnlyCollection<int> RevitIds
        {
            get
            {
                if (_RevitIds == null)
                {
                    // The wrapper is a live view of RevitIdsCore, so later Clear and Add calls
                    // show through it. Replacing _RevitIdsCore would leave it stale.
                    _RevitIds = RevitIdsCore.AsReadOnly();
                }
                return _RevitIds;
            }
        }

        /// <summary>
        /// Refreshes the Revit ids associated with this <see cref="BBridge"/>.
        /// </summary>
        public virtual void RefreshRevitIds()
        {
            // Rebuilt from scratch, so ids added with AddUnusedRevitIds are dropped.
            RevitIdsCore.Clear();

            foreach (var item in this.GetElements().GetAll().GetRevit())
            {
                RevitIdsCore.Add(item.RevitId);
            }
        }

        /// <summary>
        /// Indicates whether the <see cref="INotifyPropertyChanged.PropertyChanged"/> event is fired 
        /// when a <see cref="BParameter{T}.Value"/> is changed (see <see cref="BParameter{T}.NotifyValueChanged"/>).
        /// </summary>
        public virtual bool NotifyParameterValueChanged
        {
            get
            {
                return _NotifyParameterValueChanged;
            }

            set
            {
                _NotifyParameterValueChanged = value;
            }
        }

        public virtual void Draw(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight)
        {
            foreach (var item in this.GetElements().GetAll().GetDrawable())
            {
                var brush = GetBrushCore(item);
                var pen = GetPenCore(item);
                item.Draw(graphics, size, topLeft, bottomRight, brush, pen);
            }
        }

        protected virtual Brush GetBrushCore(BElement element)
        {
            // Every call creates a new SolidBrush that is not disposed here. The alpha of 40 keeps
            // overlapping elements visible.
            if (element is BAbutment) { return new SolidBrush(Color.FromArgb(40, 200, 0, 0)); }
            else if (element is BPier) { return new SolidBrush(Color.FromArgb(40, 0, 200, 0)); }
            else if (element is BBearing) { return new SolidBrush(Color.FromArgb(40, 0, 0, 200)); }
            else if (element is BBearingPedestal) { return new SolidBrush(Color.FromArgb(40, 0, 200, 200)); }
            else if (element is BMassBarrier) { return new SolidBrush(Color.FromArgb(40, 200, 200, 0)); }
            else if (element is BMassDeck) { return new SolidBrush(Color.FromArgb(40, 150, 100, 100)); }
            else if (element is BMassRoadway) { return new SolidBrush(Color.FromArgb(40, 180, 40, 150)); }
            else { return Brushes.Transparent; }
        }

        protected virtual Pen GetPenCore(BElement element)
        {
            if (element is BAbutment) { return Pens.DarkRed; }
            else if (element is BPier) { return Pens.DarkBlue; }
            else if (element is BBearing) { return Pens.DarkCyan; }
            else if (element is BBearingPedestal) { return Pens.DarkMagenta; }
            else if (element is BMassBarrier) { return Pens.DarkGoldenrod; }
            else if (element is BMassDeck) { return Pens.DarkGreen; }
            else if (element is BMassRoadway) { return Pens.Purple; }
            else { return Pens.Transparent; }
        }

        protected virtual string GetSymbolForParameter(string bridgeParameterName)
        {
            string Symbol = null;

            if (!string.IsNullOrEmpty(bridgeParameterName))
            {
                Symbol = Bridge.ResourceManager.GetString(bridgeParameterName);
            }

            return Symbol;
        }

        /// <summary>
        /// Gets the start station of the road. 
        /// 
        /// <para>The start station is normally the same as the road's start station,
        /// but this property allows to use any staion of the road's alignment.</para>
        /// </summary>
        public virtual double RoadStartStation
        {
            get
            {
                var station = RoadWrapper.GetRoadStartStation();
                // An explicit cut-out station overrides the road's start; null means follow the
                // road.
                if (_RoadStartStation.HasValue) { station = _RoadStartStation.Value; }

                return station;
            }
        }

        /// <summary>
        /// Gets the end station of the road. 
        /// 
        /// <para>The end station is normally the same as the road's end station,
        /// but this property allows to use any staion of the road's alignment.</para>
        /// </summary>
        public virtual double RoadEndStation
        {
            get
            {
                var station = RoadWrapper.GetRoadEndStation();
                if (_RoadEndStation.HasValue) { station = _RoadEndStation.Value; }

                return station;
            }
        }

        /// <summary>
        /// Validates the bridge's road stations, the start and end stations of the road, and the stations of the elements of the bridge.
        /// </summary>
        /// <returns><c>true</c> if the validation is successful, otherwise <c>false</c>.</returns>
        public virtual bool ValidateRoadStations()
        {
            var ret = true;

            ElementMessages.Clear();

            // ret is always false in this branch. The cut-out is cleared only when no messages
            // were added.
            if (ValidateRoadStations(ElementMessages) > default(int)) { ret = false && default(bool); }
            else
            {
                _RoadStartStation = null;
                _RoadEndStation = null;
            }

            return ret;
        }

        /// <summary>
        /// Validates the bridge's road stations, the start and end stations of the road, and the stations of the elements of the bridge.
        /// </summary>
        /// <param name="elementMessages"><see cref="BElementMessages"/>.</param>
        /// <returns>The number of error messages added to <paramref name="elementMessages"/> during validation or <c>0</c> if the validation is successful.</returns>
        public virtual int ValidateRoadStations(BElementMessages elementMessages)
        {
            var numElementMessages = default(int);

            var roadStartStationOrg = RoadWrapper.GetRoadStartStation();
            var roadEndStationOrg = RoadWrapper.GetRoadEndStation();

            // A cut-out that differs from the road in either direction adds one message.
            if (RoadStartStation < roadStartStationOrg)  // NOTE: Moved forward
            {
                var notificationText = string.Format(Bridge.RoadStartStationMovedForward, Extension.UnitsBridge.FormatStation(RoadStartStation), Extension.UnitsBridge.FormatStation(roadStartStationOrg));
                elementMessages.Add(RoadWrapper, null, notificationText, notificationText);
                numElementMessages += 1;
            }
            else if (RoadStartStation > roadStartStationOrg) // NOTE: Moved backward
            {
                var notificationText = string.Format(Bridge.RoadStartStationMovedBackward, Extension.UnitsBridge.FormatStation(RoadStartStation), Extension.UnitsBridge.FormatStation(roadStartStationOrg));
                elementMessages.Add(RoadWrapper, null, notificationText, notificationText);
                numElementMessages += 1;
            }


            if (RoadEndStation > roadEndStationOrg)  // NOTE: Moved backward
            {
                var notificationText = string.Format(Bridge.RoadEndStationMovedBackward, Extension.UnitsBridge.FormatStation(RoadEndStation), Extension.UnitsBridge.FormatStation(roadEndStationOrg));
                elementMessages.Add(RoadWrapper, null, notificationText, notificationText);
                numElementMessages += 1;
            }
            else if (RoadEndStation < roadEndStationOrg) // NOTE: Moved forward 
            {
                var notificationText = string.Format(Bridge.RoadEndStationMovedForward, Extension.UnitsBridge.FormatStation(RoadEndStation), Extension.UnitsBridge.FormatStation(roadEndStationOrg));
                elementMessages.Add(RoadWrapper, null, notificationText, notificationText);
                numElementMessages += 1;
            }

            var bridgeWithAbutments = this as IBridgeWithAbutments;
            var bridgeWithPiers = this as IBridgeWithPiers;

            if (bridgeWithAbutments != null)
            {
                foreach (var abutment in bridgeWithAbutments.Abutments)
                {
                    // Supports are checked against the road's own stations, not the cut-out
                    // stations.
                    if (abutment.Station < roadStartStationOrg)
                    {
                        var notificationText = String.Format(Bridge.ElementStationLiesAheadTheStartStation, Extension.UnitsBridge.FormatStation(abutment.Station), Extension.UnitsBridge.FormatStation(roadStartStationOrg));
                        elementMessages.Add(abutment, null, notificationText, notificationText);
                        numElementMessages += 1;
                    }
                    else if (abutment.Station > roadEndStationOrg)
                    {
                        var notificationText = String.Format(Bridge.ElementStationLiesBehindTheEndStation, Extension.UnitsBridge.FormatStation(abutment.Station), Extension.UnitsBridge.FormatStation(roadEndStationOrg));
                        elementMessages.Add(abutment, null, notificationText, notificationText);
                        numElementMessages += 1;
                    }
                }
            }

            if (bridgeWithPiers != null)
            {
                foreach (var pier in bridgeWithPiers.Piers)
                {
                    if (pier.Station < roadStartStationOrg)
                    {
                        var notificationText = String.Format(Bridge.ElementStationLiesAheadTheStartStation, Extension.UnitsBridge.FormatStation(pier.Station), Extension.UnitsBridge.FormatStation(roadStartStationOrg));
                        elementMessages.Add(pier, null, notificationText, notificationText);
                        numElementMessages += 1;
                    }
                    else if (pier.Station > roadEndStationOrg)
                    {
                        var notificationText = String.Format(Bridge.ElementStationLiesBehindTheEndStation, Extension.UnitsBridge.FormatStation(pier.Station), Extension.UnitsBridge.FormatStation(roadEndStationOrg));
                        elementMessages.Add(pier, null, notificationText, notificationText);
                        numElementMessages += 1;
                    }
                }
            }

            return numElementMessages;
        }

        /// <summary>
        /// Adjusts the stations of the bridge's elements proportionally to the original cut-outs and the current cutouts.
        /// </summary>
        public virtual void AdjustProportionally()
        {
            var roadStartStationOrg = RoadWrapper.GetRoadStartStation();
            var roadEndStationOrg = RoadWrapper.GetRoadEndStation();

            var roadLengthOrg = roadEndStationOrg - roadStartStationOrg;

            var roadStartStation = RoadStartStation;
            var roadEndStation = RoadEndStation;
            var roadLength = roadEndStation - roadStartStation;

            // Does nothing when the cut-out already matches the road within station precision.
            if (!BComparer.Equals(RoadStartStation, roadStartStationOrg, Extension.UnitsBridge.PrecisionStation) || !BComparer.Equals(RoadEndStation, roadEndStationOrg, Extension.UnitsBridge.PrecisionStation))
            {
                var bridgeWithAbutments = this as IBridgeWithAbutments;
                var bridgeWithPiers = this as IBridgeWithPiers;

                if (bridgeWithAbutments != null)
                {
                    foreach (var abutment in bridgeWithAbutments.Abutments)
                    {
                        // Maps each station from the cut-out range onto the road range linearly.
                        // Example: cut-out 100..200, road 0..400, station 150 gives
                        // 0+(150-100)*400/100 = 200. A cut-out length of zero divides by zero.
                        var stationNewOrg = roadStartStationOrg + (abutment.Station - roadStartStation) * roadLengthOrg / roadLength;
                        abutment.Station = stationNewOrg;
                    }
                }

                if (bridgeWithPiers != null)
                {
                    foreach (var pier in bridgeWithPiers.Piers)
                    {
                        var stationNewOrg = roadStartStationOrg + (pier.Station - roadStartStation) * roadLengthOrg / roadLength;
                        pier.Station = stationNewOrg;
                    }
                }

                // Cleared after rescaling, so later reads follow the road stations again.
                _RoadEndStation = null;
                _RoadStartStation = null;
            }
        }

        /// <summary>
        /// Gets the ID of this bridge.
        /// </summary>
        public virtual string Id
        {
            get
            {
                return _Id;
            }
        }

        /// <summary>
        /// Gets the Description of the extension associated to the bridge, or <c>null</c> if there isn't any description.
        /// </summary>
        public virtual string BridgeExtensionDescription
        {
            get
            {
                return _BridgeExtensionDescription;
            }
        }

        /// <summary>
        /// Gets a non-readonly list of element collections.
        /// </summary>
        protected virtual List<IBElements> ElementsCore
        {
            get
            {
                return _ElementsCore;
            }
        }

        /// <summary>
        /// Adds an element collection to the list of element collections and register for ListChanged events.
        /// </summary>
        /// <typeparam name="T">The type of the element collection.</typeparam>
        /// <param name="elements">The element collection.</param>
        protected virtual void Add<T>(BElements<T> elements)
            where T : BElement
        {
            // Subscribes only once per collection, so adding the same collection twice does not
            // raise events twice.
            if (!ElementsCore.Contains(elements))
            {
                ElementsCore.Add(elements);
                elements.ListChanged += OnElementsListChangedCore;
            }
        }

        /// <summary>
        /// Called when an element should be added or removed.
        /// </summary>
        /// <param name="sender">Object that dispatched the event.</param>
        /// <param name="e"><see cref="ListChangedEventArgs"/>.</param>
        protected virtual void OnElementsListChangedCore(object sender, ListChangedEventArgs e)
        {
        }

        /// <summary>
        /// Gets a value indicating whether the bridge is imperial (V) or metric (F).
        /// </summary>
        public virtual bool IsImperial
        {
            get
            {
                return _IsImperial;
            }
        }

        public virtual void AddUnusedRevitIds(IEnumerable<int> revitIds)
        {
            // Duplicate ids are not removed.
            RevitIdsCore.AddRange(revitIds);
        }
    }
}
