/*
 * Provides the abstract base for bridge model elements. It holds each element's identity,
 * placement (location, side, station), category lists, parameters, family names and the optional
 * Revit or Civil3D extension objects, and it writes and reads all of these through
 * SerializationInfo. Every constructor runs the same fixed sequence of hooks, and the
 * deserialising constructor feeds stored values into that sequence. Category edits go through
 * UpdateCore and OnCategoriesChanged, which rebuild the parameter cache and re-attach parameter
 * change handlers before raising events. An opt-in "first element" mechanism lets one element
 * broadcast parameter, family and category changes through DBridgeDataChanged to followers that
 * have CopyFromFirst set.
 */
using Autodesk.REX.Framework;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing;
using System.ComponentModel;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.Analytical;
using REX.Bridges.Common.Bridge.Validation;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Context;
using REX.Bridges.Common.Bridge.Civil;
using REX.Bridges.Common.Bridge.Revit;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Base implementation for model bridge element
    /// </summary>
    public abstract class BElement : BExtensionChildObject, ISerializable, INotifyPropertyChanged, IDeserializationCallback, IBElementAnalytical, IBElement, IBElementWithFirst
    {
        #region Static
        #region GetBridge(PropertyInfo info, StreamingContext context)
        /// <summary> 
        /// Returns bridge from StreamingContext.
        /// Method throw exception if context don't contained bridge.
        /// </summary>
        /// <param name="context">Context dictionary that contains bridge</param>
        /// <returns>Returns bridge from context.</returns>
        public static BBridge GetBridge(StreamingContext context)
        {
            // The context must carry a dictionary, as contexts updated by UpdateStreamingContext
            // do. Each failed check below is handed to a BException helper, so the lookup does not
            // go on with a missing or wrongly typed entry.
            if (!context.IsDictionarised())
            {
                BException.ThrowExceptionStreamingContextIsNotDictionarised();
            }

            object bridgeObj;
            // The entry is read under the key "Bridge", which is the same key
            // UpdateStreamingContext fills from the element's Bridge property.
            if (!context.TryGetValue("Bridge", out bridgeObj))
            {
                BException.ThrowArgumentExceptionStreamingContextDoesNotContainEntry("Bridge");
            }

            // The "as" cast turns an entry of the wrong type into null, so one null check covers
            // both a null entry and an entry that is not a BBridge.
            var bridge = bridgeObj as BBridge;

            if (bridge == null)
            {
                BException.ThrowArgumentExceptionStreamingContextDoesNotContainEntry("Bridge", typeof(BBridge));
            }

            return bridge;
        }
        #endregion
        #region UpdateStreamingContext(StreamingContext context, BElement element)
        /// <summary>
        /// Updates StreamingContext by BElement.
        /// Support metwork with elements.
        /// </summary>
        /// <param name="context">StreamingContext</param>
        /// <param name="element">Element</param>
        /// <returns>Returns StreamingContext.</returns>
        public static StreamingContext UpdateStreamingContext(StreamingContext context, BElement element)
        {
            // Both preconditions are checked before the dictionary is touched, so a bad call
            // leaves the context unchanged.
            if (!context.IsDictionarised())
            {
                BException.ThrowExceptionStreamingContextIsNotDictionarised();
            }

            if (element == null)
            {
                BException.ThrowArgumentNullException(BException.ArgumentName.Element);
            }

            var dictionary = context.GetDictionary();

            // An existing "Bridge" entry is kept rather than overwritten. When a nested element
            // updates a context that its parent already filled, the bridge entry stays as the
            // parent set it.
            if (!dictionary.ContainsKey("Bridge"))
            {
                dictionary.Add("Bridge", element.Bridge);
            }

            // "ExtensionParentObject" is always replaced. The old entry is removed before Add so
            // that the key ends up mapped to the element passed in, whoever filled it before.
            if (dictionary.ContainsKey("ExtensionParentObject"))
            {
                dictionary.Remove("ExtensionParentObject");
            }

            dictionary.Add("ExtensionParentObject", element);

            return context;
        }
        #endregion
        #endregion Static

        #region Fields
        /// <summary>
        /// Holds the first element's ID read from the stream until OnDeserialization can resolve it
        /// through Bridge.GetElementByID. The referenced element may not exist yet while this
        /// constructor runs.
        /// </summary>
        private string _TmpFirstElementID;

        #region m_ID
        /// <summary>
        /// GUID string created in Init for new elements, or restored from the "ID" entry on
        /// deserialisation. There is no setter, so it stays fixed for the life of the instance.
        /// </summary>
        private string m_ID;
        #endregion m_ID
        #region _PropertyDescriptors
        /// <summary>
        /// Filled lazily by the PropertyDescriptors property on first read and never cleared
        /// afterwards.
        /// </summary>
        private PropertyDescriptorCollection _PropertyDescriptors;
        #endregion PropertyDescriptors
        #region _Location
        private BXyz _Location;
        #endregion _Location
        #region _FamilyName
        private string _FamilyName;
        #endregion _FamilyName
        #region _FamilyTypeName
        private string _FamilyTypeName;
        #endregion _FamilyTypeName
        #region Index 
        /// <summary>
        /// Protected so subclasses can read and write the index directly, bypassing the virtual
        /// Index setter.
        /// </summary>
        protected int _index;
        #endregion Index 

        #region _Parameters
        /// <summary>
        /// Lazily built snapshot of GetParameters(). ClearParameters sets it back to null so that
        /// the next read of Parameters rebuilds it.
        /// </summary>
        private ReadOnlyCollection<IBParameter> _Parameters;
        #endregion _Parameters
        #region _Side
        private BElementSide _Side;
        #endregion _Side
        #region _Station
        private double _Station;
        #endregion _Station
        #region _Categories
        private BElementCategories _Categories;
        #endregion _Categories        
        #region _InvalidCategories
        /// <summary>
        /// Categories that may not be used for this element. IsValidCategory rejects any category
        /// found here, even when the bridge reports it as supported.
        /// </summary>
        private BElementCategories _InvalidCategories;
        #endregion _InvalidCategories
        #region _Revit
        /// <summary>
        /// Only one of _Revit and _Civil3D is created by CreateContext, depending on the product
        /// type of the running context. Both stay null when the matching factory method returns
        /// null.
        /// </summary>
        private IBElementRevit _Revit;
        #endregion _Revit
        #region _Civil3D
        private IBElementCivil3D _Civil3D;
        #endregion Civil3D
        #region _PreviousAzimuth
        /// <summary>
        /// Defaults to a quarter turn (PI/2). OnCreating replaces it with the stored value only
        /// when the data serialisation type includes BDataSerializationTypes.CommonName.
        /// </summary>
        private double _PreviousAzimuth = Math.PI / 2;
        #endregion _PreviousAzimuth
        #region _Drawable
        /// <summary>
        /// Draw checks this flag and skips DrawCore entirely while it is false.
        /// </summary>
        private bool _Drawable = true;
        #endregion _Drawable
        #region _SideOffsetParameterCore
        /// <summary>
        /// Created on first read of SideOffsetParameterCore. The null bridge name is passed
        /// explicitly as a string.
        /// </summary>
        private BParameter<IBLength> _SideOffsetParameterCore;
        #endregion _SideOffsetParameterCore
        #region _Deserializing
        /// <summary>
        /// Set true only for the span of the deserialising constructor and exposed through the
        /// Deserializing property.
        /// </summary>
        private bool _Deserializing = false;
        #endregion
        #region IBElementWithFirst fields
        /// <summary>
        /// Backing state for the explicit IBElementWithFirst members. Every accessor first checks
        /// EnableBElementWithFirstMechanism.
        /// </summary>
        private bool m_isFirst;
        private bool m_copyFromFirst;
        private IBElementWithFirst m_firstElement;
        #endregion IBElementWithFirst fields
        #endregion Fields

        #region Construction
        #region .ctor(BBridge bridge)
        /// <summary>
        /// Create new instance of BElement.
        /// </summary>
        /// <param name="element">Original element</param>
        protected BElement(BElement element)
            : base(element)
        {
            // Initializing stays true while the hooks run, so OnCategoriesChanged returns early
            // for any category change made during construction.
            Initializing = true;

            // Init gives the element a fresh GUID and empty category lists. This is why a copy
            // made with this constructor gets its own ID rather than the source's.
            Init();

            OnCreating();

            // The extension objects are created after OnCreating, so overrides of OnCreating see
            // Revit and Civil3D as null.
            CreateContext();

            OnCreated();

            // If the Revit extension refuses to initialise, construction stops here. Initializing
            // stays true and OnInitialized never runs, so no parameter ValueChanged handlers are
            // attached.
            if (!CanInitContext())
            {
                return;
            }

            InitContext();

            Initializing = false;

            // Initializing is cleared before OnInitialized, so category changes made inside
            // OnInitialized already go through OnCategoriesChanged.
            OnInitialized();
        }
        #endregion
        #region .ctor(BBridge bridge)
        /// <summary>
        /// Create new instance of BElement.
        /// </summary>
        /// <param name="bridge">BBridge</param>
        public BElement(BBridge bridge)
            : base(bridge)
        {
            // Same sequence as the copy constructor. It also stops early, with Initializing still
            // true, when CanInitContext returns false.
            Initializing = true;

            Init();

            OnCreating();

            CreateContext();

            OnCreated();

            if (!CanInitContext())
            {
                return;
            }

            InitContext();

            Initializing = false;

            OnInitialized();
        }
        #endregion       
        #region .ctor(SerializationInfo info, StreamingContext context)
        /// <summary>
        /// Deserialize instance of BElement.
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected BElement(SerializationInfo info, StreamingContext context)
            : base(GetExtensionParentObject(context))
        {
            // Init is not called on this path. The ID and category lists come from
            // OnCreating(info, context) instead, so an override must keep the base call or those
            // fields stay null.
            _Deserializing = true;

            Initializing = true;

            // This runs before CreateContext, so Revit is still null here and GetAllParametersCore
            // yields only GetParameters(). Parameters without a bridge name are read later by
            // InitContext(info, context). Because this is a virtual call from a base constructor,
            // a derived class's constructor body has not run yet.
            OnCreating(info, context);

            CreateContext();

            OnCreated(info, context);

            if (!CanInitContext())
            {
                return;
            }

            // The extension is initialised first, and only then are the stored family names and
            // extra parameters applied by InitContext(info, context), since GetMoreParameters
            // reads Revit.MoreParameters.
            InitContext();

            // A second gate lets the Revit extension refuse the stored data. Returning here leaves
            // both Initializing and Deserializing true.
            if (!CanInitContext(info, context))
            {
                return;
            }

            InitContext(info, context);

            Initializing = false;

            OnInitialized();

            // Deserializing stays true through OnInitialized, so handlers attached there can see
            // the element is still being restored.
            _Deserializing = false;
        }
        #endregion
        #endregion

        #region Implementation
        #region Init()
        /// <summary>
        /// Initializing instance fo BElement.
        /// </summary>   
        private void Init()
        {
            m_ID = System.Guid.NewGuid().ToString();

            _Categories = new BElementCategories();

            _InvalidCategories = new BElementCategories();
        }
        #endregion
        #region OnCreating()
        /// <summary>
        /// Call before create BElement from bridge. From SetupDataExchange method for example.
        /// </summary>
        protected virtual void OnCreating()
        {
        }
        #endregion
        #region OnCreating(SerializationInfo info, StreamingContext context)
        /// <summary>
        /// Call before deserialize BElement from bridge. From Xml deserialization.
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected virtual void OnCreating(SerializationInfo info, StreamingContext context)
        {
            #region Categories
            var categoriesIds = info.GetString("CategoriesIds");

            // "CategoriesIds" holds the list written by BElementCategory.GetElementCategoriesIds
            // in GetObjectData. Each ID is resolved against Bridge, which the base constructor set
            // up from the context.
            _Categories = new BElementCategories(BElementCategory.GetElementCategories(categoriesIds, Bridge).ToCollection());
            // The invalid categories are not part of the stream, so a restored element always
            // starts with an empty invalid list.
            _InvalidCategories = new BElementCategories();

            // VisibleTypes are added one by one into the fresh categories object rather than
            // replacing its collection.
            var arr = BElementCategories.Deserialize(info.GetString("VisibleTypes"));
            foreach (IBElementCategoryType enumValue in arr)
            {
                _Categories.VisibleTypes.Add(enumValue);
            }
            #endregion Categories

            m_ID = (string)info.GetValue("ID", typeof(string));
            _Location = (BXyz)info.GetValue("Location", typeof(BXyz));
            // Side goes through the property, so an override of SetSideCore also runs on
            // deserialisation.
            Side = (BElementSide)info.GetValue("Side", typeof(BElementSide));
            _Station = (double)info.GetValue("Station", typeof(double));
            _index = (int)info.GetValue("Index", typeof(int));
            Civil3DId = info.GetInt32("Civil3DId");
            RevitId = info.GetInt32("RevitId");

            // "PreviousAzimuth" is read only for this serialisation type. In other cases the PI/2
            // default from the field initializer is kept.
            if (Extension.Data.DataSerializationType.Contains(BDataSerializationTypes.CommonName))
            {
                _PreviousAzimuth = info.GetDouble("PreviousAzimuth");
            }

            // Only parameters with a bridge name are restored here. A missing entry is reported
            // and skipped, not thrown.
            DeserializeParameters(GetAllParametersCore(), info, context);

            #region BelementWithFirst all

            if (EnableBElementWithFirstMechanism)
            {
                #region IsFirst
                // IsFirst is set before CopyFromFirst. Setting IsFirst to true forces
                // CopyFromFirst to false, so the stored CopyFromFirst value assigned next is the
                // one that ends up kept.
                AsIBElementWithFirst.IsFirst = (bool)info.GetValue("IsFirst", typeof(bool));

                #endregion IsFirst

                #region CopyFromFirst
                bool copyFromFirst = (bool)info.GetValue("CopyFromFirst", typeof(bool));
                // The first-element ID is read only when CopyFromFirst was stored as true. For
                // example, a stream with CopyFromFirst false leaves _TmpFirstElementID null, and
                // OnDeserialization links nothing.
                if (copyFromFirst)
                {
                    string firstElementID = (string)info.GetValue("FirstElementID", typeof(string));
                    _TmpFirstElementID = firstElementID;
                }
                AsIBElementWithFirst.CopyFromFirst = copyFromFirst;

                #endregion CopyFromFirst
            }
            #endregion BelementWithFirst all
        }
        #endregion
        #region DeserializeParameters(IEnumerable<IBParameter> parameters, SerializationInfo info, StreamingContext context)
        /// <summary>
        /// Deserialize only parameters with bridge name
        /// </summary>
        /// <param name="parameters">Parameters</param>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        private void DeserializeParameters(IEnumerable<IBParameter> parameters, SerializationInfo info, StreamingContext context)
        {
            // The key comes from BFormats.ParameterName, which is the same helper GetObjectData
            // uses, so keys written and keys read match.
            foreach (var parameter in parameters)
            {
                if (!String.IsNullOrEmpty(parameter.BridgeName))
                {
                    string name = BFormats.ParameterName(parameter);
                    double value = 0;
                    try
                    {
                        // SerializationInfo.GetValue throws when no entry has the name. That
                        // failure ends in the catch below, which records an element message and
                        // keeps the parameter's current value.
                        value = (double)(info.GetValue(name, typeof(double)));
                    }
                    catch
                    {
                        Bridge.ElementMessages.Add(this, null, string.Format(Resources.Strings.Bridge.ParameterNotFound, parameter.BridgeName), null);
                        continue;
                    }

                    // The assignment goes through the parameter's Value setter. OnInitialized has
                    // not attached this element's handlers yet, so OnParameterValueChanged is not
                    // raised by this element on this path.
                    parameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Deserialize only parameters without bridge name
        /// </summary>
        /// <param name="parameters">Parameters</param>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        public void DeserializeMoreParameters(IEnumerable<IBParameter> parameters, SerializationInfo info, StreamingContext context)
        {
            foreach (var parameter in parameters)
            {
                // Only parameters with an empty bridge name are read here. They are the
                // counterpart of the second loop in GetObjectData.
                if (String.IsNullOrEmpty(parameter.BridgeName))
                {
                    // The key joins the parameter name and its owning element's FamilyName with an
                    // underscore. For example, a parameter "Height" whose element has FamilyName
                    // "F" is read from "Height_F". InitContext(info, context) sets FamilyName
                    // first, so a parameter owned by this element uses the restored name.
                    string name = parameter.Name + "_" + parameter.Element.FamilyName;
                    double value = 0;
                    try
                    {
                        value = (double)(info.GetValue(name, typeof(double)));
                    }
                    catch
                    {

                        // As in DeserializeParameters, a missing entry here leaves the
                        // parameter's current value untouched and moves on to the next parameter.
                        Bridge.ElementMessages.Add(this, null, string.Format(Resources.Strings.Bridge.ParameterNotFound, name), null);
                        continue;
                    }

                    parameter.Value = value;
                }
            }
        }

        #endregion
        #region CreateContext()
        /// <summary>
        /// Create extended support
        /// </summary>
        private void CreateContext()
        {
            // Only one extension is created, chosen by the product type of Extension.Context. Any
            // other product type leaves both extensions null.
            if (Extension.Context.Product.Type == REXInterfaceType.Revit)
            {
                _Revit = NewRevit();
            }
            else if (Extension.Context.Product.Type == REXInterfaceType.Civil3D)
            {
                _Civil3D = NewCivil3D();
            }
        }
        #endregion
        #region OnCreated()
        /// <summary>
        /// Call after create BElement from bridge. From SetupDataExchange method for example.
        /// </summary>
        protected virtual void OnCreated()
        {
        }
        #endregion
        #region OnCreated(SerializationInfo info, StreamingContext context)
        /// <summary>
        /// Call after deserialize BElement from bridge. From Xml deserialization.
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected virtual void OnCreated(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion
        #region InitContext()
        /// <summary>
        /// Initialize extended support
        /// </summary>
        private void InitContext()
        {
            // Without a Revit extension this does nothing. Otherwise the extension is initialised
            // before it refreshes from its family.
            if (Revit != null)
            {
                Revit.Initialize();
                Revit.RefreshFromFamily();
            }
        }
        #endregion

        #region InitContext (SerializationInfo info, StreamingContext context)
        /// <summary>
        /// Applies the values that need an initialised extension: family name, family type name,
        /// then the parameters without a bridge name.
        /// </summary>
        public virtual void InitContext(SerializationInfo info, StreamingContext context)
        {
            string famName = null;
            // A missing or empty stored name leaves the current value alone. Setting FamilyName
            // raises OnFamilyNameChanged, which calls PresetFamilyTypeName and may already change
            // FamilyTypeName.
            if (info.TryGetValue("FamilyName", out famName) && !string.IsNullOrEmpty(famName))
            {
                FamilyName = famName;
            }
            string famTypeName = null;
            // The stored type name is applied after the family name, so it overrides whatever
            // PresetFamilyTypeName picked during the family name change.
            if (info.TryGetValue("FamilyTypeName", out famTypeName) && !string.IsNullOrEmpty(famTypeName))
            {
                FamilyTypeName = famTypeName;
            }
            // GetMoreParameters yields only when the product is Revit and Revit is not null. In
            // any other context this call restores nothing.
            DeserializeMoreParameters(GetMoreParameters(), info, context);
        }
        #endregion InitContext (ISerializable value)

        #region CanInitContext()
        private bool CanInitContext()
        {
            // With no Revit extension the element always counts as ready, so elements outside
            // Revit never stop construction early.
            bool result = true;

            if (Revit != null)
            {
                result &= ((IBElementContext)Revit).CanInitialize();
            }

            return result;
        }
        #endregion
        #region CanInitContext(SerializationInfo info, StreamingContext context)
        private bool CanInitContext(SerializationInfo info, StreamingContext context)
        {
            // Same rule as CanInitContext(): true when there is no Revit extension, otherwise
            // whatever the extension reports for the stored data.
            bool result = true;

            if (Revit != null)
            {
                result &= ((IBElementContext)Revit).CanInitialize(info, context);
            }

            return result;
        }
        #endregion
        #region OnInitialized()
        /// <summary>
        /// Call if created was OK.
        /// </summary>
        protected virtual void OnInitialized()
        {
            // Each parameter from GetAllParametersCore gets one ValueChanged handler.
            // OnCategoriesChanged removes and re-adds the same handler when the parameter set
            // changes.
            foreach (var parameter in GetAllParametersCore())
            {
                parameter.ValueChanged += new EventHandler(OnParameterValueChanged);
            }

            // Listeners get one "Categories" notification after construction, because category
            // changes made while Initializing was true raised none.
            NotifyPropertyChanged("Categories");
        }
        #endregion

        #region AsIBElementWithValidation
        public IBElementWithValidation2 AsIBElementWithValidation2
        {
            get
            {
                // Returns this element typed as IBElementWithValidation2, or null when the runtime
                // type does not implement it. SupportsValidation2 relies on that null.
                if (this is IBElementWithValidation2)
                {
                    return this as IBElementWithValidation2;
                }

                return null;
            }
        }
        #endregion AsIBElementWithValidation
        #region SupportsValidation
        public bool SupportsValidation2
        {
            get { return AsIBElementWithValidation2 != null; }
        }
        #endregion SupportsValidation

        #region IsValidCategory
        public bool IsValidCategory(BElementCategory cat)
        {
            // A category is valid only when the bridge lists it as supported for this runtime type
            // and category type, and it is not in _InvalidCategories. cat must not be null,
            // because its ElementCategoryType is read first.
            return Bridge.GetSupportedCategoriesForElementType(this.GetType(), cat.ElementCategoryType).Contains(cat) && (!_InvalidCategories.Contains(cat));
        }
        #endregion IsValidCategory

        #region NewStreamingContext()
        public override StreamingContext NewStreamingContext()
        {
            StreamingContext context = base.NewStreamingContext();

            // The base context is extended with "Bridge" (when absent) and with this element as
            // "ExtensionParentObject". Child objects deserialised with this context can then find
            // this element.
            UpdateStreamingContext(context, this);

            return context;
        }
        #endregion

        #region ClearParameters()
        protected virtual void ClearParameters()
        {
            // Only the cached snapshot is dropped. The next read of Parameters calls
            // GetParameters() again.
            _Parameters = null;
        }
        #endregion
        #region BElementCategoryChangedInternal(ListChangedEventArgs args)
        protected virtual void BElementCategoryChangedInternal(ListChangedEventArgs args)
        { }
        #endregion

        #region GetParameterByBridgeName
        public IBParameter GetParameterByBridgeName(string dbridgename)
        {
            // Searches the cached Parameters collection and returns the first match, or null.
            // Passing null matches the first parameter whose BridgeName is also null.
            foreach (IBParameter parameter in this.Parameters)
            {
                if (parameter.BridgeName == dbridgename)
                {
                    return parameter;
                }
            }

            return null;
        }

        public string GetDisplayFormattedValueByBridgeName(string dbridgeName)
        {
            IBParameter parameter = GetParameterByBridgeName(dbridgeName);
            // An unknown bridge name yields an empty string rather than null.
            if (parameter != null)
                return parameter.DisplayFormattedValue;
            else
                return "";
        }
        #endregion GetParameterByBridgeName

        #region CategoryForXml
        public string CategoryForXml()
        {
            // Starts as null, so an element with no categories returns null rather than an empty
            // string.
            string xml = null;
            foreach (BElementCategory category in this.Categories)
            {
                // C# concatenation treats a null string as empty, so each ID is followed by a
                // comma. For example, IDs A and B give "A,B,".
                xml = xml + category.Id + ",";
            }
            return xml;
        }
        #endregion CategoryForXml


        #region DumpInformation
        public virtual string DumpInformation()
        {
            StringBuilder sb = new StringBuilder();
            // One "Key=value" line per property, starting with the runtime type name.
            sb.AppendLine(GetType().Name);


            sb.AppendLine("ID=" + this.ID);
            sb.AppendLine("RevitId=" + this.RevitId);
            sb.AppendLine("CivilId=" + this.Civil3DId);
            sb.AppendLine("Name=" + this.Name);
            sb.AppendLine("Index=" + this.Index);
            sb.AppendLine("Location=" + this.Location);
            sb.AppendLine("Categories: " + this.Categories.ToString());
            sb.AppendLine("CategoriesHash: " + this.CategoryForXml());
            sb.AppendLine("IsCollection= " + this.IsCollection.ToString());
            sb.AppendLine("Side=" + this.Side);
            sb.AppendLine("Station=" + this.Station);
            sb.AppendLine("SkewAngle=" + this.SkewAngle);
            sb.AppendLine("HasMoreParameters=" + this.HasMoreParameters.ToString());

            if (Revit != null)
            {
                sb.AppendLine("DefautlFamilyName: (BElementRevit)" + this.Revit.DefaultFamilyName);
                sb.AppendLine("FamilyName: (BElementRevit)" + this.Revit.FamilyName);
            }

            sb.AppendLine("FamilyName: " + this.FamilyName);
            sb.AppendLine("FamilyTypeName: " + this.FamilyTypeName);            

            // The first-element lines are written only when the mechanism is enabled, because the
            // AsIBElementWithFirst accessors go to a not-supported BException helper otherwise.
            if (this.EnableBElementWithFirstMechanism)
            {
                sb.AppendLine("IsFirst=" + this.AsIBElementWithFirst.IsFirst.ToString());
                if (this.AsIBElementWithFirst.FirstElement != null)
                {
                    sb.AppendLine("FirstElement=" + this.AsIBElementWithFirst.FirstElement.ThisElement.ToString());
                }
                else
                {
                    sb.AppendLine("FirstElement=null");
                }

                sb.AppendLine("CopyFromFirst=" + this.AsIBElementWithFirst.CopyFromFirst.ToString());
            }
            else {
                sb.AppendLine("EnableBElementWithFirstMechanism= false");
            }

            // The Revit extension's own dump is added after a blank line and a "REVIT" header.
            if (Revit != null)
            {
                sb.AppendLine();
                sb.AppendLine("REVIT");
                sb.AppendLine(Revit.DumpInformation());
            }

            return sb.ToString();
        }
        #endregion DumpInformation

        #region OnFamilyNameChanged
        protected virtual void OnFamilyNameChanged()
        {
            // The order is: FamilyNameChanged listeners first, then followers if this is the first
            // element, then PropertyChanged, and finally PresetFamilyTypeName, which may change
            // FamilyTypeName and raise that chain too.
            if (FamilyNameChanged != null)
            {
                FamilyNameChanged.Invoke(this, EventArgs.Empty);
            }

            if (EnableBElementWithFirstMechanism)
            {
                // The family name is broadcast only from the first element. Followers with
                // CopyFromFirst set copy it in OnDataChangedOnFirstElement.
                if (this.AsIBElementWithFirst.IsFirst)
                {
                    OnDBridgeDataChanged(FamilyName);
                }
            }

            NotifyPropertyChanged("FamilyName");

            PresetFamilyTypeName();
        }
        #endregion OnFamilyNameChanged

        #region OnFamilyTypeNameChanged
        protected virtual void OnFamilyTypeNameChanged()
        {
            if (FamilyTypeNameChanged != null)
            {
                FamilyTypeNameChanged.Invoke(this, EventArgs.Empty);
            }

            // Followers receive both the new type name and the current family name in one
            // DBridgeDataChanged event.
            if (EnableBElementWithFirstMechanism)
            {
                if (this.AsIBElementWithFirst.IsFirst)
                {
                    OnDBridgeDataChanged(FamilyTypeName, FamilyName);
                }
            }

            NotifyPropertyChanged("FamilyTypeName");
        }
        #endregion OnFamilyTypeNameChanged

        #region OnParameterValueChanged
        /// <summary>
        /// Method throw ParameterChanged event. on OnParameterValueChanged property
        /// </summary>
        /// <param name="sender">Changed parameter</param>
        /// <param name="e">Event arguments</param>
        protected virtual void OnParameterValueChanged(object sender, EventArgs e)
        {
            // The sender must be an IBParameter. Any other sender makes this cast throw
            // InvalidCastException.
            IBParameter param = (IBParameter)sender;
            OnParameterChanged(param);
        }
        #endregion

        #region OnParameterChanged
        /// <summary>
        /// Method throw ParameterChanged event. on OnParameterChanged property
        /// </summary>
        /// <param name="parameter">Changed parameter</param>
        protected virtual void OnParameterChanged(IBParameter parameter)
        {
            // The handler is copied to a local before the null check, so a subscriber removed
            // between the check and the call cannot cause a null invoke.
            EventHandler<BElementParameterChangedEventArgs> parameterChanged = ParameterChanged;
            if (parameterChanged != null)
            {
                parameterChanged(this, new BElementParameterChangedEventArgs(parameter));
            }
        }
        #endregion OnParameterChanged

        #region GetAllParametersCore()
        /// <summary>
        /// Get all parameters type IBParameter
        /// </summary>
        /// <returns>Parameters with and without bridge names</returns>
        protected virtual IEnumerable<IBParameter> GetAllParametersCore()
        {
            // Lazy iterator that yields the bridge-named parameters from GetParameters() first,
            // then the extension parameters from GetMoreParameters(). Both are re-enumerated on
            // every pass.
            foreach (IBParameter parameter in GetParameters())
            {
                yield return parameter;
            }

            foreach (IBParameter parameter in GetMoreParameters())
            {
                yield return parameter;
            }
        }
        #endregion

        #region GetParameters()
        /// <summary>
        /// Get all parameters type IBParameter
        /// </summary>
        /// <returns>With bridge names parameters</returns>
        public virtual IEnumerable<IBParameter> GetParameters()
        {
            // The base element has no parameters. Subclasses override this to yield theirs.
            yield break;
        }
        #endregion        
        #region GetElements
        public virtual IEnumerable<BElement> GetElements()
        {
            yield break;
        }
        #endregion GetElements

        #region GetVisibleParameters()
        /// <summary>
        /// For validator
        /// </summary>
        /// <returns>Visible parameters</returns>
        public virtual IEnumerable<IBParameter> GetVisibleParameters()
        {
            // Filters GetParameters() only. Extension parameters from GetMoreParameters() are
            // never included.
            foreach (IBParameter parameter in GetParameters())
            {
                if (parameter.Visible)
                {
                    yield return parameter;
                }
            }
        }
        #endregion

        #region GetMoreParameters()
        /// <summary>
        /// Get more parameters type IBParameter
        /// </summary>
        /// <returns>Without bridge names parameters</returns>
        public virtual IEnumerable<IBParameter> GetMoreParameters()
        {
            // This check reads Extension.ThisContext, whereas CreateContext and
            // OnCategoriesChanged read Extension.Context.
            if (Extension.ThisContext.Product.Type == REXInterfaceType.Revit &&  Revit != null)
            {
                foreach (IBParameter item in Revit.MoreParameters)
                {
                    yield return item;
                }
            }
        }
        #endregion
        #endregion Implementation

        #region IBElementAnalytical

        /// <summary>
        /// Gets Analytical curve(s) -> for each instance of element in bridge
        /// </summary>
        /// <param name="crossSection">Referential cross section defining the element</param>
        /// <returns></returns>
        protected virtual IList<BAnalyticalCurve> GetAnalyticalCurves(BCrossSection crossSection)
        {
            return null;
        }

        /// <summary>
        /// Gets Analytical point(s) -> for each instance of element in bridge
        /// </summary>
        /// <param name="crossSection">Referential cross section defining the element</param>
        /// <returns></returns>
        protected virtual IList<BAnalyticalPoint> GetAnalyticalPoints(BCrossSection crossSection)
        {
            return null;
        }

        /// <summary>
        /// Gets collection of BAnalyticalCurve. In item1, it might represent centerline. In item2, the width of the element.
        /// </summary>
        /// <param name="crossSection">Referential cross section defining the element</param>
        /// <returns></returns>
        protected virtual IList<BAnalyticalCurve> GetOutline(BCrossSection crossSection)
        {
            return null;
        }

        /// <summary>
        /// Gets the analytical model, containing curves, points and outline
        /// </summary>
        /// <param name="crossSection">Referential cross section defining the element</param>
        /// <returns></returns>
        public virtual BAnalyticalModel GetAnalyticalModel(BCrossSection crossSection)
        {
            #region analyticalCurves
            // All three virtual getters are called before any check. The base versions return
            // null, so an element that overrides none of them gets a null model.
            IList<BAnalyticalCurve> analyticalCurves = GetAnalyticalCurves(crossSection);
            #endregion

            #region outlineCurves
            IList<BAnalyticalCurve> outlineCurves = GetOutline(crossSection);
            #endregion

            #region analyticalPoints
            IList<BAnalyticalPoint> analyticalPoints = GetAnalyticalPoints(crossSection);
            #endregion

            // The second check covers the first. The model is null when every list is null or
            // empty. For example, no curves, a null outline and two points still produce a model,
            // with the null lists passed in as they are.
            if ((analyticalCurves == null) && (outlineCurves == null) && (analyticalPoints == null))
            {
                return null;
            }

            if ((analyticalCurves == null || analyticalCurves.Count == 0) && (outlineCurves == null || outlineCurves.Count == 0) && (analyticalPoints == null || analyticalPoints.Count == 0))
            {
                return null;
            }

            return new BAnalyticalModel(
                this,
                analyticalCurves,
                outlineCurves,
                analyticalPoints);
        }

        /// <summary>
        /// Gets analytical model based on station and skew angle
        /// </summary>
        /// <param name="station">Element's station</param>
        /// <param name="skewAngle">Element's skew angle</param>
        /// <returns></returns>
        public virtual BAnalyticalModel GetAnalyticalModel(double station, double skewAngle)
        {
            // The cross section is built from the road wrapper at the given station and skew
            // angle, not at the element's own Station.
            BCrossSection crossSection = Bridge.RoadWrapper.GetCrossSection(station, skewAngle);

            return GetAnalyticalModel(crossSection);
        }
        /// <summary>
        /// Gets the analytical model
        /// </summary>
        /// <returns>Analytical model</returns>
        public virtual BAnalyticalModel GetAnalyticalModel()
        {
            // Uses the element's own CrossSection, which is recomputed from Station and SkewAngle
            // on each read.
            return GetAnalyticalModel(CrossSection);
        }

        #endregion

        #region ISerializable
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            #region Categories
            // These two entries are read back first in OnCreating(info, context). The categories
            // are stored as IDs and resolved against the bridge on load.
            info.AddValue("CategoriesIds", BElementCategory.GetElementCategoriesIds(Categories));
            info.AddValue("VisibleTypes", BElementCategories.Serialize(_Categories.VisibleTypes));
            #endregion Categories

            info.AddValue("ID", ID);
            info.AddValue("Index", Index);

            info.AddValue("Location", Location);
            // "Name" is written, but OnCreating(info, context) does not read it back. On load,
            // Name is derived again from the type name and Index.
            info.AddValue("Name", Name);
            info.AddValue("Side", Side);
            info.AddValue("FamilyName", FamilyName);
            info.AddValue("FamilyTypeName", FamilyTypeName);
            info.AddValue("RevitId", RevitId);
            info.AddValue("Civil3DId", Civil3DId);
            info.AddValue("Station", Station);
            // The current azimuth (through AzimuthCreateValue) is stored under "PreviousAzimuth".
            // After a reload it becomes the element's PreviousAzimuth.
            info.AddValue("PreviousAzimuth", AzimuthCreateValue);


            // GetAllParametersCore also yields the extension parameters. Only those with a bridge
            // name are written here, and SerializationInfo.AddValue throws if two parameters
            // produce the same key.
            foreach (IBParameter parameter in GetAllParametersCore())
            {
                if (!string.IsNullOrEmpty(parameter.BridgeName))
                {
                    var name = BFormats.ParameterName(parameter);
                    info.AddValue(name, parameter.Value);
                }
            }

            //Ukladani REVIT parametru bez BridgeName
            foreach (IBParameter parameter in GetMoreParameters())
            {
                if (string.IsNullOrEmpty(parameter.BridgeName))
                {
                    // This key format must match the one in DeserializeMoreParameters, or the
                    // values are reported as missing on load.
                    var name = parameter.Name + "_" + parameter.Element.FamilyName;
                    info.AddValue(name, parameter.Value);
                }
            }

            if (this.EnableBElementWithFirstMechanism)
            {
                info.AddValue("CopyFromFirst", this.AsIBElementWithFirst.CopyFromFirst);
                info.AddValue("IsFirst", this.AsIBElementWithFirst.IsFirst);

                // The first element is stored by ID only. A null entry is written when none is
                // set, and OnCreating reads the ID back only when CopyFromFirst is true.
                if (this.AsIBElementWithFirst.FirstElement != null)
                {
                    info.AddValue("FirstElementID", this.AsIBElementWithFirst.FirstElement.ThisElement.ID);
                }
                else
                {
                    info.AddValue("FirstElementID", (object)null);
                }
            }
        }
        #endregion
        #region IDeserialization
        public virtual void OnDeserialization(object sender)
        {
            // This runs once the whole object graph is deserialised, so the first element can now
            // be looked up by the ID saved in OnCreating.
            if (EnableBElementWithFirstMechanism)
            {
                if (!String.IsNullOrEmpty(_TmpFirstElementID))
                {
                    var firstElement = Bridge.GetElementByID(_TmpFirstElementID);
                    // Assigning through the interface subscribes this element to the first
                    // element's DBridgeDataChanged event.
                    AsIBElementWithFirst.FirstElement = firstElement;
                }
            }
        }
        #endregion
        #region PropertyDescriptors        
        internal PropertyDescriptorCollection PropertyDescriptors
        {
            get
            {
                // TypeDescriptor.GetProperties is called once per instance. Properties added later
                // through type descriptor providers are not picked up.
                if (_PropertyDescriptors == null)
                {
                    _PropertyDescriptors = TypeDescriptor.GetProperties(this);
                }
                return _PropertyDescriptors;
            }
        }

        #endregion PropertyDescriptors

        #region GetSideCore
        /// <summary>
        /// Get side property of BElement
        /// </summary>
        /// <returns>The BElement side</returns>
        protected virtual BElementSide GetSideCore()
        {
            // Overridable storage hooks behind the Side property. The deserialising constructor
            // also writes Side through them.
            return _Side;
        }
        #endregion
        #region SetSideCore
        /// <summary>
        /// Set side property of BElement
        /// </summary>
        /// <param name="value">The BElement side</param>
        protected virtual void SetSideCore(BElementSide value)
        {
            _Side = value;
        }
        #endregion
        #region SetSpaceLocation(BXyz value)
        /// <summary>
        /// Method set new location to element. For save use Location property.
        /// </summary>
        /// <param name="newLocation">New location</param>
        protected virtual void SetSpaceLocation(BXyz newLocation)
        {
            // The Location setter forwards here, so an override can react to every location
            // change, including the one in OnCreating(info, context), which writes _Location
            // directly and bypasses this hook.
            _Location = newLocation;
        }
        #endregion
        #region NotifyParameterChanged(IBParameter parameter)
        /// <summary>
        /// Method call NotifyPropertyChanged sender notify on change parameter
        /// </summary>
        /// <param name="parameter">Changed parameter</param>
        public virtual void NotifyParameterChanged(IBParameter parameter)
        {
            // The property name raised is the parameter's bridge name. Parameters without one
            // raise no PropertyChanged.
            if (!String.IsNullOrEmpty(parameter.BridgeName))
            {
                this.NotifyPropertyChanged(parameter.BridgeName);
            }

            if (this.EnableBElementWithFirstMechanism)
            {
                // Only visible parameters of the first element are broadcast. Hidden ones are
                // never pushed to followers.
                if (this.AsIBElementWithFirst.IsFirst && parameter.Visible)
                { 
                    OnDBridgeDataChanged(parameter);
                }
            }
        }
        #endregion NotifyParameterChanged

        #region NotifyPropertyChanged(string propertyName)
        /// <summary>
        /// Method call PropertyChanged event
        /// </summary>
        /// <param name="propertyName">Name of the changed property</param>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region ToString()
        /// <summary>
        /// To support Datagrid
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Example output for a class Foo with Index 2: "Foo: Foo2  Side: " followed by the
            // side value. The extra space between the quoted literals gives the double space.
            return GetType().Name + ": " + Name + " " + " Side: " + Side;
        }
        #endregion

        #region OnCategoriesChanged
        /// <summary>
        /// Occurs when categories of item had been changed.
        /// </summary>
        /// <param name="e">Change description</param>
        protected void OnCategoriesChanged(ListChangedEventArgs e)
        {
            // Category changes made while the element is still being constructed raise nothing.
            // OnInitialized sends one "Categories" notification afterwards.
            if (Initializing)
            {
                return;
            }

            //Clearing parameters should be invoked before CategoriesChanged event because the
            //IBPRommer subscribe this event and few forces the IBParameters call.
            ClearParameters();

            // The handler is removed before it is added, so parameters that survive the category
            // change keep exactly one subscription. Delegates created from the same method and
            // target compare equal for removal.
            foreach (IBParameter parameter in GetAllParametersCore())
            {
                parameter.ValueChanged -= new EventHandler(OnParameterValueChanged);
                parameter.ValueChanged += new EventHandler(OnParameterValueChanged);
            }

            #region CallMethod And Raise Event
            // The internal hook runs before CategoriesChanged subscribers, so a subclass can
            // adjust its state first.
            this.BElementCategoryChangedInternal(e);

            var handler = CategoriesChanged;
            if (handler != null)
            {
                handler(this, e);
            }
            #endregion

            // Outside Revit, the family names are cleared through their fields, so
            // FamilyNameChanged and FamilyTypeNameChanged are not raised for this reset.
            if (Extension.Context.Product.Type != REXInterfaceType.Revit)
            {

                _FamilyName = null;
                _FamilyTypeName = null;
            }

            NotifyPropertyChanged("Categories");

            NotifyPropertyChanged("Parameters");

        }
        #endregion OnCategoriesChanged
        #region PresetVisibleTypes
        public void PresetVisibleTypes(IEnumerable<IBElementCategoryType> visibleTypes)
        {
            foreach (IBElementCategoryType category in visibleTypes)
            {
                // Types are added to the existing VisibleTypes. The collection is not cleared
                // first.
                this._Categories.VisibleTypes.Add(category);
            }
        }

        public void PresetVisibleTypes(params IBElementCategoryType[] categories)
        {
            this.PresetVisibleTypes((IEnumerable<IBElementCategoryType>)categories);
        }
        #endregion PresetVisibleTypes

        #region Preset
        /// <summary>
        /// Sets the <see cref="Categories"/> collection to new value.
        /// </summary>
        /// <param name="categories">Collection of <see cref="BElementCategory"/>.</param>
        public void Preset(IEnumerable<BElementCategory> categories)
        {
            // The count before the change decides, together with the count after, whether anything
            // is reported.
            int originalCount = _Categories.Count;

            _Categories.Clear();
            foreach (BElementCategory category in categories)
            {
                // UpdateCore keeps at most one category per runtime type, so a later category of
                // the same type replaces an earlier one in the input.
                UpdateCore(category, false);
            }

            //change was made
            if ((_Categories.Count != 0) || (originalCount != 0))
            {
                ListChangedEventArgs e = new ListChangedEventArgs(
                    ListChangedType.Reset, 0);

                OnCategoriesChanged(e);
            }
        }
        #endregion

        #region Preset
        /// <summary>
        /// Sets the <see cref="Categories"/> collection to new value.
        /// </summary>
        /// <param name="categories">Array of <see cref="BElementCategory"/>.</param>
        public void Preset(params BElementCategory[] categories)
        {
            Preset((IEnumerable<BElementCategory>)categories);
        }
        #endregion Preset

        #region IsCategoryChanging
        /// <summary>
        /// Gets value indicating if the <see cref="Update(BElementCategory)"/> method is currently executing.
        /// </summary>
        public bool IsCategoryChanging { get; private set; }
        #endregion

        #region Update
        /// <summary>
        /// Update <see cref="BElement"/> type to another one. <see cref="BElementCategory"/> update.
        /// </summary>
        /// <param name="category">New <see cref="BElementCategory"/></param>
        public void Update(BElementCategory category)
        {
            try
            {
                // IsCategoryChanging lets listeners of the before and after events, and of
                // CategoriesChanged, tell that an update is in progress. The finally block clears
                // it even when an event handler throws.
                IsCategoryChanging = true;

                OnBeforeCategoryUpdate(category);
                UpdateCore(category, true);
                OnAfterCategoryUpdate(category);
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                IsCategoryChanging = false;
            }
        }
        #endregion

        #region BeforeCategoryUpdate / OnBeforeCategoryUpdate
        /// <summary>
        /// Occurs when <see cref="BElement"/> category is about to be changed.
        /// </summary>
        public event CategoryChangedEventHandler BeforeCategoryUpdate;
        /// <summary>
        /// Occurs when <see cref="BElement"/> category is about to be changed.
        /// </summary>
        /// <param name="category">New category</param>
        protected void OnBeforeCategoryUpdate(BElementCategory category)
        {
            if (BeforeCategoryUpdate != null)
            {
                BeforeCategoryUpdate(this, new CategoryChangedEventArgs(category));
            }
        }
        #endregion

        #region AfterCategoryUpdate / OnAfterCategoryUpdate
        /// <summary>
        /// Occurs when <see cref="BElement"/> category has been changed.
        /// </summary>
        public event CategoryChangedEventHandler AfterCategoryUpdate;
        /// <summary>
        /// Occurs when <see cref="BElement"/> category has been changed.
        /// </summary>
        /// <param name="category">New category</param>
        protected void OnAfterCategoryUpdate(BElementCategory category)
        {
            if (AfterCategoryUpdate != null)
            {
                AfterCategoryUpdate(this, new CategoryChangedEventArgs(category));
            }
        }
        #endregion

        #region UpdateCore
        /// <summary>
        /// Implements the <see cref="Update"/> method.
        /// </summary>
        /// <param name="category">New <see cref="BElementCategory"/>.</param>
        /// <param name="notifyListChanged">Flag having value indicating if <see cref="CategoriesChanged"/> event should be raised.</param>
        protected void UpdateCore(BElementCategory category, bool notifyListChanged)
        {
            // A null category is ignored and nothing is raised.
            if (category != null)
            {
                Type categoryType = category.GetType();

                BElementCategory currentCategory = null;
                // At most one category per runtime type is kept. The search stops at the first
                // item of the same type.
                foreach (BElementCategory item in _Categories)
                {
                    if (item.GetType() == categoryType)
                    {
                        currentCategory = item;
                        break;
                    }
                }

                // Passing the instance already stored does nothing. Another instance of the same
                // type replaces it.
                if (!ReferenceEquals(category, currentCategory))
                {
                    ListChangedType listChangedType = ListChangedType.ItemAdded;

                    int changedItemIndex = _Categories.Count;
                    // When a category of this type exists, it is replaced at the same index and
                    // reported as ItemChanged. Otherwise the category is appended at Count and
                    // reported as ItemAdded. For example, with [A1, B1] and update B2, index 1 is
                    // replaced and ItemChanged is reported with index 1.
                    if (currentCategory != null)
                    {
                        listChangedType = ListChangedType.ItemChanged;

                        changedItemIndex = _Categories.IndexOf(currentCategory);
                        _Categories.RemoveAt(changedItemIndex);
                    }

                    _Categories.Insert(changedItemIndex, category);

                    if (notifyListChanged)
                    {
                        ListChangedEventArgs e = new ListChangedEventArgs(
                            listChangedType, changedItemIndex);

                        // OnCategoriesChanged clears the parameter cache and re-attaches handlers,
                        // then raises CategoriesChanged, unless the element is still Initializing.
                        OnCategoriesChanged(e);
                    }

                }//category have been found
            }//have value
        }
        #endregion UpdateCore

        #region OnInvalidCategoriesChanged
        protected void OnInvalidCategoriesChanged(ListChangedEventArgs e)
        {
            var handler = InvalidCategoriesChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion OnInvalidCategoriesChanged

        #region PresetInvalidCategories
        /// <summary>
        /// Sets the <see cref="InvalidCategories"/> collection to new value.
        /// </summary>
        /// <param name="categories">Collection of <see cref="BElementCategory"/>.</param>
        /// <param name="allowMultipleOfTheSameType">Flag indicating if multiple <see cref="BElementCategory"/> from the same category, that is with the same type, are allowed in the <see cref="InvalidCategories"/> collection.</param>
        public void PresetInvalidCategories(IEnumerable<BElementCategory> categories, bool allowMultipleOfTheSameType)
        {
            int originalCount = _InvalidCategories.Count;

            // Clearing happens even when the bridge gate in UpdateInvalidCategoriesCore later
            // blocks every add. In that case an element that had invalid categories ends up with
            // none and still raises Reset.
            _InvalidCategories.Clear();
            foreach (BElementCategory category in categories)
            {
                UpdateInvalidCategoriesCore(category, false, allowMultipleOfTheSameType);
            }

            //change was made
            if ((_InvalidCategories.Count != 0) || (originalCount != 0))
            {
                ListChangedEventArgs e = new ListChangedEventArgs(
                    ListChangedType.Reset, 0);

                OnInvalidCategoriesChanged(e);
            }
        }
        #endregion PresetInvalidCategories

        #region PresetInvalidCategories
        /// <summary>
        /// Sets the <see cref="InvalidCategories"/> collection to new value.
        /// </summary>
        /// <param name="categories">Array of <see cref="BElementCategory"/>.</param>
        /// <param name="allowMultipleOfTheSameType">Flag indicating if multiple <see cref="BElementCategory"/> from the same category, that is with the same type, are allowed in the <see cref="InvalidCategories"/> collection.</param>
        public void PresetInvalidCategories(bool allowMultipleOfTheSameType, params BElementCategory[] categories)
        {
            this.PresetInvalidCategories(categories, allowMultipleOfTheSameType);
        }
        #endregion PresetInvalidCategories

        #region UpdateInvalidCategories
        /// <summary>
        /// Update <see cref="BElement"/> invalid categories.
        /// </summary>
        /// <param name="category">New <see cref="BElementCategory"/></param>
        /// <param name="allowMultipleOfTheSameType">Flag indicating if multiple <see cref="BElementCategory"/> from the same category, that is with the same type, are allowed in the <see cref="InvalidCategories"/> collection.</param>
        public void UpdateInvalidCategories(BElementCategory category, bool allowMultipleOfTheSameType)
        {
            this.UpdateInvalidCategoriesCore(category, true, allowMultipleOfTheSameType);
        }
        #endregion UpdateInvalidCategories

        #region RemoveInvalidCategory
        /// <summary>
        /// Removes <see cref="BElementCategory"/> from the <see cref="InvalidCategories"/> collection.
        /// </summary>
        /// <param name="category">Removed <see cref="BElementCategory"/></param>
        public void RemoveInvalidCategory(BElementCategory category)
        {
            this.RemoveInvalidCategory(category, true);
        }

        /// <summary>
        /// Removes <see cref="BElementCategory"/> from the <see cref="InvalidCategories"/> collection.
        /// </summary>
        /// <param name="category">Removed <see cref="BElementCategory"/></param>
        /// <param name="notifyListChanged">Flag having value indicating if <see cref="InvalidCategoriesChanged"/> event should be raised.</param>
        protected void RemoveInvalidCategory(BElementCategory category, bool notifyListChanged)
        {
            // While the bridge reports NotifyParameterValueChanged as false, removals are ignored
            // completely.
            if (!Bridge.NotifyParameterValueChanged)
            {
                return;
            }

            if (category == null)
            {
                return;
            }

            Type categoryType = category.GetType();

            BElementCategory currentCategory = null;
            int removedItemIndex = -1;
            // removedItemIndex counts positions up to the first item of the same runtime type. It
            // is only used when that item is the very instance passed in.
            foreach (BElementCategory item in _InvalidCategories)
            {
                removedItemIndex++;
                if (item.GetType() == categoryType)
                {
                    currentCategory = item;
                    break;
                }
            }

            // Only the exact instance is removed. For example, with [X1, Y1], removing Y1 deletes
            // index 1, while removing a different Y instance leaves the list unchanged.
            if (ReferenceEquals(category, currentCategory))
            {
                ListChangedType listChangedType = ListChangedType.ItemDeleted;

                _InvalidCategories.Remove(category);

                if (notifyListChanged)
                {
                    ListChangedEventArgs e = new ListChangedEventArgs(
                        listChangedType, removedItemIndex);

                    OnInvalidCategoriesChanged(e);
                }
            }
        }
        #endregion RemoveInvalidCategory

        #region UpdateInvalidCategoriesCore
        /// <summary>
        /// Implements the <see cref="UpdateInvalidCategories"/> method.
        /// </summary>
        /// <param name="category">New <see cref="BElementCategory"/>.</param>
        /// <param name="notifyListChanged">Flag having value indicating if <see cref="InvalidCategoriesChanged"/> event should be raised.</param>
        /// <param name="allowMultipleFromCategory">Flag indicating if multiple <see cref="BElementCategory"/> from the same category, that is with the same type, are allowed in the <see cref="InvalidCategories"/> collection.</param>
        protected void UpdateInvalidCategoriesCore(BElementCategory category, bool notifyListChanged, bool allowMultipleFromCategory)
        {
            // The same bridge gate as in RemoveInvalidCategory applies, so no invalid category is
            // added or replaced while it is false.
            if (!Bridge.NotifyParameterValueChanged)
            {
                return;
            }

            if (category != null)
            {
                //should prevent multiple categories from the same type
                if (!allowMultipleFromCategory)
                {
                    // In single-per-type mode, this follows the UpdateCore rules: a category
                    // replaces the one of the same type at its index, or is appended when no such
                    // type is present.
                    Type categoryType = category.GetType();

                    BElementCategory currentCategory = null;
                    foreach (BElementCategory item in _InvalidCategories)
                    {
                        if (item.GetType() == categoryType)
                        {
                            currentCategory = item;
                            break;
                        }
                    }

                    if (!ReferenceEquals(category, currentCategory))
                    {
                        ListChangedType listChangedType = ListChangedType.ItemAdded;

                        int changedItemIndex = _InvalidCategories.Count;

                        if (!allowMultipleFromCategory && currentCategory != null)
                        {
                            listChangedType = ListChangedType.ItemChanged;

                            changedItemIndex = _InvalidCategories.IndexOf(currentCategory);
                            _InvalidCategories.RemoveAt(changedItemIndex);
                        }

                        _InvalidCategories.Insert(changedItemIndex, category);

                        if (notifyListChanged)
                        {
                            ListChangedEventArgs e = new ListChangedEventArgs(
                                listChangedType, changedItemIndex);

                            OnInvalidCategoriesChanged(e);
                        }

                    }

                    //category have been found
                }
                else //allow multiple invalid categories from the same type
                {
                    // In multiple-per-type mode, any category not already in the list is appended,
                    // using the collection's own Contains comparison. A duplicate causes no change
                    // and no event.
                    if (!_InvalidCategories.Contains(category))
                    {
                        ListChangedType listChangedType = ListChangedType.ItemAdded;

                        int changedItemIndex = _InvalidCategories.Count;

                        _InvalidCategories.Insert(changedItemIndex, category);

                        if (notifyListChanged)
                        {
                            ListChangedEventArgs e = new ListChangedEventArgs(
                                listChangedType, changedItemIndex);

                            OnInvalidCategoriesChanged(e);
                        }

                    }
                }

            }//have value
        }
        #endregion UpdateInvalidCategoriesCore

        public virtual void SetCreateValue(IBParameter parameter, double value)
        {
            // Virtual hooks that let subclasses translate between the stored parameter value and a
            // creation value. The base versions just write and read Value.
            parameter.Value = value;
        }

        public virtual double GetCreateValue(IBParameter parameter)
        {
            return parameter.Value;
        }

        public double GetCreateValue(string parameterName)
        {
            // If no parameter has this bridge name, null reaches GetCreateValue(IBParameter), and
            // the base version throws when it reads Value.
            return GetCreateValue(GetParameterByBridgeName(parameterName));
        }

        public double GetCreateInterfaceValue(IBParameter parameter)
        {
            double value = GetCreateValue(parameter);

            // The creation value is converted with the parameter's UnitType by
            // Extension.UnitsBridge.AsInterface before it is returned.
            value = Extension.UnitsBridge.AsInterface(value, parameter.UnitType);

            return value;
        }

        public double GetCreateInterfaceValue(string parameterName)
        {
            return GetCreateInterfaceValue(GetParameterByBridgeName(parameterName));
        }
        #region Events
        /// <summary>
        /// Occurs when <see cref="FamilyName"/> changes.
        /// </summary>
        public event EventHandler FamilyNameChanged;

        /// <summary>
        /// Occurs when <see cref="FamilyTypeName"/> changes.
        /// </summary>
        public event EventHandler FamilyTypeNameChanged;

        /// <summary>
        /// Occurs if element parameter changed
        /// </summary>
        public event EventHandler<BElementParameterChangedEventArgs> ParameterChanged;

        /// <summary>
        /// Occurs when property change changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occurs when the collection changes.
        /// </summary>
        public event ListChangedEventHandler CategoriesChanged;

        /// <summary>
        /// Occurs when the <see cref="InvalidCategories"/> collection changes.
        /// </summary>
        public event ListChangedEventHandler InvalidCategoriesChanged;
        #endregion Events

        #region Properties
        #region IsCollection
        [Browsable(false)]
        public abstract bool IsCollection { get; }
        #endregion IsCollection
        #region EnableBElementWithFirstMechanism
        public abstract bool EnableBElementWithFirstMechanism { get; }
        #endregion EnableBElementWithFirstMechanism
        /// <summary>
        /// Gets universally unique identifier (GUID) of this instance.
        /// </summary>
        public string ID
        {
            get
            {
                // Read-only from outside. The value comes from Init or the "ID" stream entry.
                return m_ID;
            }
        }
        #region RevitId
        public int RevitId { get; set; }
        #endregion RevitId
        #region Civil3DId
        public int Civil3DId { get; set; }
        #endregion Civil3DId
        #region Location
        /// <summary>
        /// Curve location of element.
        /// </summary>
        public BXyz Location
        {
            get
            {
                return _Location;
            }
            set
            {
                SetSpaceLocation(value);
            }
        }
        #endregion Location
        #region Initializing
        /// <summary>
        /// IBElement is initializing
        /// </summary>
        public bool Initializing { get; protected set; }
        #endregion Initializing

        #region Bridge
        /// <summary>
        /// Bridge to which element belongs.
        /// </summary>
        [Browsable(false)]
        public virtual BBridge Bridge
        {
            get
            {
                // ExtensionParentObject is typed more generally. The "as" cast gives null when the
                // parent is not a BBridge, and many members below then fail on Bridge access.
                return ExtensionParentObject as BBridge;
            }
        }
        #endregion Bridge
        #region FamilyName
        /// <summary>
        /// Specifies type of element.
        /// </summary>
        [Browsable(false)]
        public virtual string FamilyName
        {
            get
            {
                return _FamilyName;
            }
            set
            {
                // Assigning an equal string does nothing. Only a real change raises the family
                // name chain, which includes PresetFamilyTypeName.
                if (_FamilyName != value)
                {
                    _FamilyName = value;
                    OnFamilyNameChanged();
                }
            }
        }
        #endregion FamilyName
        #region FamilyTypeName
        /// <summary>
        /// Store sub type name of element
        /// </summary>
        [Browsable(false)]
        public virtual string FamilyTypeName
        {
            get
            {
                return _FamilyTypeName;
            }
            set
            {
                // As with FamilyName, equal values are ignored, so PresetFamilyTypeName writing
                // the same name back does not raise the chain again.
                if (_FamilyTypeName != value)
                {
                    _FamilyTypeName = value;
                    OnFamilyTypeNameChanged();
                }
            }
        }
        #endregion FamilyTypeName
        #region Index
        /// <summary>
        /// Gets element index in its subcategory.
        /// </summary>
        public virtual int Index
        {
            get
            {
                return _index;
            }
            set
            {
                // The setter does not raise NameChanged or PropertyChanged, even though Name is
                // derived from Index.
                _index = value;
            }
        }
        #endregion Index
        #region Name
        /// <summary>
        /// Gets name of element.
        /// </summary>
        public virtual string Name
        {
            get
            {
                // Name is the runtime type name followed by Index. For example, a class Foo with
                // Index 2 is named "Foo2".
                return GetType().Name + Index;
            }
        }
        #endregion Name
        #region DisplayName
        public virtual string DisplayName
        {
            get
            {
                return Name;
            }
        }
        #endregion
        #region Parameters
        /// <summary>
        /// Gets read only collection of parameters specific for this element. 
        /// Similar as GetParameters() method.
        /// </summary>
        [Browsable(false)]
        public virtual ReadOnlyCollection<IBParameter> Parameters
        {
            get
            {
                // The list is built once from GetParameters() and reused until ClearParameters.
                // OnCategoriesChanged clears it, so the parameter set follows category changes.
                if (_Parameters == null)
                {
                    _Parameters = new List<IBParameter>(GetParameters()).AsReadOnly();
                }

                return _Parameters;
            }
        }
        #endregion Parameters
        #region Side
        /// <summary>
        /// Gets and sets side.
        /// </summary>
        public virtual BElementSide Side
        {
            get
            {
                return GetSideCore();
            }
            set
            {
                SetSideCore(value);
            }
        }
        #endregion Side
        #region Station
        /// <summary>
        /// Gets and sets station of element.
        /// </summary>
        public virtual double Station
        {
            get
            {
                return _Station;
            }
            set
            {
                // Changes within the length tolerance of BComparer.UnequalsLength are ignored, and
                // no change notification is raised either way.
                if (BComparer.UnequalsLength(_Station, value))
                {
                    _Station = value;
                }
            }
        }
        #endregion Station  
        #region Properties.Categories
        /// <summary>
        /// Collection of <see cref="BElementCategory"/> of this instance. 
        /// </summary>
        /// <remarks>
        /// The design support behavior, than one instance of <see cref="BElement"/> can belongs to multiple categories.
        /// </remarks>
        public BReadOnlyCollection<BElementCategory> Categories
        {
            get
            {
                // A read-only view is returned, so callers must change categories through Preset
                // and Update, which raise the change events.
                return _Categories.AsReadOnly();
            }
        }
        #endregion _Categories

        #region Properties.InvalidCategories
        /// <summary>
        /// Collection of <see cref="BElementCategory"/> describing hard types
        /// which can not be used for the current <see cref="BElement"/> object.
        /// </summary>
        public BReadOnlyCollection<BElementCategory> InvalidCategories
        {
            get
            {
                return _InvalidCategories.AsReadOnly();
            }
        }
        #endregion Properties.InvalidCategories

        #region SkewAngle
        /// <summary>
        /// Gets and sets skew angle.
        /// </summary>
        public virtual double SkewAngle
        {
            get
            {
                // The base element has no skew. Subclasses that support it override both
                // accessors, and the base setter goes to a not-supported BException helper.
                return 0d;
            }
            set
            {
                BException.ThrowNotSupportedExceptionPropertyIsNotAssignable("SkewAngle", GetType());

            }
        }
        #endregion SkewAngle

        #region Azimuth
        /// <summary>
        /// Gets and sets azimuth.
        /// </summary>
        /// <exception cref="NotSupportedException">Throws when setting azimuth is not supported.</exception>
        public virtual double Azimuth
        {
            get
            {
                return 0d;
            }
            set
            {
                BException.ThrowNotSupportedExceptionPropertyIsNotAssignable("Azimuth", GetType());
            }
        }
        #endregion Azimuth        
        #region PreviousAzimuth
        /// <summary>
        /// Gets previous azimuth
        /// </summary>
        public virtual double PreviousAzimuth
        {
            get
            {
                return _PreviousAzimuth;
            }
        }
        #endregion PreviousAzimuth
        #region AzimuthCreateValue
        public virtual double AzimuthCreateValue
        {
            get
            {
                // The base returns the live Azimuth. GetObjectData stores this value as
                // "PreviousAzimuth".
                return Azimuth;
            }
        }
        #endregion AzimuthCreateValue
        #region PreviousAzimuthCreateValue
        public virtual double PreviousAzimuthCreateValue
        {
            get
            {
                return PreviousAzimuth;
            }
        }
        #endregion PreviousAzimuthCreateValue

        #region Properties.CategoriesImage
        /// <summary>
        /// Gets system drawing image of <see cref="Categories"/>.
        /// </summary>
        public System.Drawing.Image CategoriesImage
        {
            get
            {
                // The image is produced by the bridge from this element's categories on every
                // read.
                return Bridge.GetElementCategoriesImage(this);
            }
        }
        #endregion Properties.CategoriesImage    
        #region NewRevit()
        protected virtual IBElementRevit NewRevit()
        {
            // Factory used by CreateContext when the product is Revit. The base returns null, so
            // by default there is no Revit extension.
            return null;
        }
        #endregion
        #region Revit
        /// <summary>
        /// Revit extension support               
        /// </summary>
        public virtual IBElementRevit Revit
        {
            get { return _Revit; }
        }
        #endregion
        #region HasMoreParameters  
        public bool HasMoreParameters
        {
            // True only when running in Revit with an extension that lists at least one extra
            // parameter.
            get { return ThisContext.Product.Type == REXInterfaceType.Revit && this.Revit != null && Revit.MoreParameters.Count > 0; }
        }
        #endregion
        #region NewCivil3D()
        /// <summary>
        /// Function to override in subclasses to make civil 3d support available in case of integration
        /// Civil 3d context verification according to is done before calling this method
        /// </summary>
        /// <returns>Null if no civil 3d support (not referenced, different level...)</returns>
        protected virtual IBElementCivil3D NewCivil3D()
        {
            // Called by CreateContext only when the product is Civil3D. Returning null leaves
            // Civil3D null.
            return null;
        }
        #endregion
        #region Civil3D
        /// <summary>
        /// Civil 3d extension support       
        /// </summary>
        public virtual IBElementCivil3D Civil3D
        {
            get { return _Civil3D; }
        }
        #endregion
        #endregion Properties

        #region Methods
        #region GetCategoryTypes
        internal IEnumerable<BElementCategory> GetVisibleCategories()
        {
            // Delegates to the categories object, which selects categories according to its
            // VisibleTypes.
            return _Categories.GetVisible();
        }
        #endregion GetCategoryTypes
        #region IntersectsHorizontal(BCrossSection crossSection)
        public virtual bool IntersectsHorizontal(BCrossSection crossSection)
        {
            // Returns false when there are no curves or the first group is empty, even if later
            // groups contain curves.
            IList<IList<BCurve>> curves = GetCurvesHorizontal();

            if (curves != null && curves.Count > 0 && curves[0].Count > 0)
            {
                // The test line runs from the cross section's left point to its right point. The
                // method returns true at the first curve that meets it.
                BLine line = new BLine(crossSection.PointLeft, crossSection.PointRight);

                foreach (IList<BCurve> curves2 in curves)
                {
                    foreach (BCurve curve in curves2)
                    {
                        if (curve.IntersectsHorizontal(line))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Control acrros section is on and curve
        /// </summary>
        /// <param name="station">Station of cross section</param>
        /// <param name="skewAngle">SkewAngle of cross section</param>
        /// <returns></returns>
        public virtual bool IntersectsHorizontal(double station, double skewAngle)
        {
            BCrossSection crossSection = Bridge.RoadWrapper.GetCrossSection(station, skewAngle);
            return IntersectsHorizontal(crossSection);
        }

        #endregion IntersectsHorizontal
        #region IsOnStation(Station station)
        public virtual bool IsOnStation(double station, double skewAngle = 0.0)
        {
            // Station and skew are both compared within BComparer tolerances. With the default
            // skewAngle of 0, the base SkewAngle of 0 always matches.
            if (BComparer.EqualsLength(Station, station) && BComparer.EqualsAngle(SkewAngle, skewAngle))
            {
                return true;
            }

            return false;
        }
        #endregion IsOnStation(Station station)

        #region NameChanged
        /// <summary>
        /// Occurs when <see cref="Name"/> changes.
        /// </summary>
        public virtual event EventHandler NameChanged;
        #endregion NameChanged
        #region OnNameChanged
        protected virtual void OnNameChanged()
        {
            // Nothing in this class raises NameChanged. Subclasses call this when their Name
            // changes.
            if (this.NameChanged != null)
            {
                NameChanged(this, EventArgs.Empty);
            }
        }
        #endregion OnNameChanged

        #region PresetFamilyTypeName
        protected virtual void PresetFamilyTypeName()
        {
            var famTypeName = FamilyTypeName;

            // The type name is taken from the first entry of Revit.FamilyTypeNames, which must
            // hold at least one name. Outside Revit, or without an extension, the current name is
            // kept.
            if (Extension.Context.Product.Type == REXInterfaceType.Revit)
            {
                if (Revit != null)
                {
                    famTypeName = Revit.FamilyTypeNames[0];
                }
            }

            // The assignment is made only when the name differs, so the FamilyTypeName chain is
            // not raised when the same name is written.
            if (famTypeName != FamilyTypeName)
            {
                FamilyTypeName = famTypeName;
            }
        }
        #endregion PresetFamilyTypeName
        #region DisplayIndex
        public virtual int DisplayIndex
        {
            get
            {
                // One-based number for display. For example, Index 0 is shown as 1.
                return Index + 1;
            }
        }
        #endregion
        #region CrossSection
        /// <summary>
        /// Return crosssection at location of element
        /// </summary>
        public virtual BCrossSection CrossSection
        {
            get
            {
                // A new cross section is requested from the road wrapper on every read. Callers
                // that need it more than once should keep the result.
                return Bridge.RoadWrapper.GetCrossSection(Station, SkewAngle);
            }
        }
        #endregion CrossSection
        #region Draw
        /// <summary>
        /// Draws the element if it is drawable.
        /// </summary>
        /// <param name="brush">Brush which will be used instead of the default one</param>
        /// <param name="pen">Pen which will be used instead of the default one</param>
        public void Draw(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush, Pen pen)
        {
            if (Drawable)
            {
                // Null brush or pen values are replaced with transparent ones, so DrawCore
                // overrides always get usable objects.
                if (brush == null)
                {
                    brush = Brushes.Transparent;
                }
                if (pen == null)
                {
                    pen = Pens.Transparent;
                }

                DrawCore(graphics, size, topLeft, bottomRight, brush, pen);
            }
        }
        #endregion Draw
        #region DrawCore
        protected virtual void DrawCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush, Pen pen)
        {

        }
        #endregion DrawCore

        #region Drawable
        public virtual bool Drawable
        {
            get
            {
                return _Drawable;
            }
            set
            {
                _Drawable = value;
            }
        }
        #endregion Drawable

        #region GetCurvesHorizontal
        public virtual IList<IList<BCurve>> GetCurvesHorizontal()
        {
            // The base element has no horizontal curves, so IntersectsHorizontal always returns
            // false unless this is overridden.
            return null;
        }
        #endregion GetCurvesHorizontal

        #region SideOffset

        #region SideOffsetParameterCore
        protected virtual BParameter<IBLength> SideOffsetParameterCore
        {
            get
            {
                if (_SideOffsetParameterCore == null)
                {
                    // One instance is created and reused, so SideOffsetParameter can test for it
                    // by reference in Parameters.
                    _SideOffsetParameterCore = new BParameter<IBLength>(this, "SideOffset", (string)null);
                }

                return _SideOffsetParameterCore;
            }
        }
        #endregion SideOffsetParameterCore

        #region SideOffsetParameter
        protected virtual BParameter<IBLength> SideOffsetParameter
        {
            get
            {
                // The side offset is exposed only when the subclass lists the core parameter in
                // GetParameters(). Otherwise the shared Empty parameter is returned instead of
                // null.
                if (Parameters.Contains(SideOffsetParameterCore))
                {
                    return SideOffsetParameterCore;
                }

                return BParameter<IBLength>.Empty;
            }
        }
        #endregion SideOffsetParameter

        #endregion SideOffset

        #region LocationCurve
        public virtual BCurve LocationCurve
        {
            get
            {
                return null;
            }
        }
        #endregion LocationCurve

        #region GetPlanes
        public virtual IEnumerable<BPlane> GetPlanes()
        {
            // The planes are yielded lazily, in the order cross vertical, tangent horizontal,
            // plane vertical. Each is built fresh from Location when it is reached.
            yield return CrossVerticalPlane; //for columns

            yield return TangentHorizontalPlane; //for beams

            yield return PlaneVerticalPlane; //for unknown cases
        }
        #endregion

        #region CrossVerticalPlane
        public virtual BPlane CrossVerticalPlane
        {
            get
            {
                // The normal is the horizontal part of the cross section normal at this element's
                // station and skew.
                return new BPlane(Location, CrossSection.Normal.Horizontal, BElementSide.CrossVertical);
            }
        }
        #endregion CrossVerticalBPlane

        #region TangentHorizontalPlane
        public virtual BPlane TangentHorizontalPlane
        {
            get
            {
                // The normal is the fixed vertical unit vector (0, 0, 1), whatever the alignment.
                return new BPlane(Location, new BXyz(0, 0, 1), BElementSide.TangentHorizontal);
            }
        }
        #endregion TangentHorizontalBPlane

        #region PlaneVerticalPlane
        public virtual BPlane PlaneVerticalPlane
        {
            get
            {
                // The normal is obtained by transforming the vector (0, 1, 0) through the cross
                // vertical plane, so a new cross section is computed for it.
                return new BPlane(Location, CrossVerticalPlane.Transform(0, 1, 0), BElementSide.PlaneVertical);
            }
        }
        #endregion PlaneVerticalPlane

        #endregion Methods
        #region Deserializing
        public virtual bool Deserializing
        {
            get
            {


                // True only from the start of the deserialising constructor until its last line.
                // The early returns leave it true.
                return _Deserializing;
            }
        }
        #endregion Deserializing

        #region IBElementWithFirst
        /// <summary>
        /// Passed to every not-supported exception thrown by the first-element members.
        /// </summary>
        private static string FunctionalityName = "CopyDataFromFirst";

        #region AsIBElementWithFirst
        public IBElementWithFirst AsIBElementWithFirst
        {
            get
            {
                // Asking for this interface view goes to the not-supported helper unless the
                // subclass enables the mechanism. Callers check EnableBElementWithFirstMechanism
                // first, as DumpInformation and GetObjectData do.
                if (!this.EnableBElementWithFirstMechanism)
                {
                    BException.ThrowNotSupportedException("BElementWithFirst:get", BElement.FunctionalityName, this.GetType());
                }

                return this;
            }
        }
        #endregion AsIBElementWithFirst

        #region (IBElementWithFirst)ThisElement
        BElement IBElementWithFirst.ThisElement
        {
            get
            {
                if (!this.EnableBElementWithFirstMechanism)
                {
                    BException.ThrowNotSupportedException("ThisElement:get", BElement.FunctionalityName, this.GetType());
                }

                return this;
            }
        }
        #endregion (IBElementWithFirst)ThisElement

        #region (IBElementWithFirst)IsFirst
        bool IBElementWithFirst.IsFirst
        {
            get
            {
                if (!this.EnableBElementWithFirstMechanism)
                {
                    BException.ThrowNotSupportedException("IsFirst:get", BElement.FunctionalityName, this.GetType());
                }

                return m_isFirst;
            }
            set
            {
                if (!this.EnableBElementWithFirstMechanism)
                {
                    BException.ThrowNotSupportedException("IsFirst:set", BElement.FunctionalityName, this.GetType());
                }

                // The change is computed before the write, so PropertyChanged is raised only on a
                // real change.
                var isShanged = m_isFirst != value;
                m_isFirst = value;

                // A first element cannot copy from another, so becoming first always clears
                // CopyFromFirst and raises its own notification if that changes.
                if (m_isFirst)
                {
                    this.AsIBElementWithFirst.CopyFromFirst = false;
                }

                if (isShanged)
                {
                    this.NotifyPropertyChanged("IsFirst");
                }
            }
        }
        #endregion (IBElementWithFirst)IsFirst
        #region (IBElementWithFirst)CopyFromFirst
        bool IBElementWithFirst.CopyFromFirst
        {
            get
            {
                if (!this.EnableBElementWithFirstMechanism)
                {
                    BException.ThrowNotSupportedException("CopyFromFirst:get", BElement.FunctionalityName, this.GetType());
                }

                return m_copyFromFirst;
            }
            set
            {
                if (!this.EnableBElementWithFirstMechanism)
                {
                    BException.ThrowNotSupportedException("CopyFromFirst:set", BElement.FunctionalityName, this.GetType());
                }

                var isChanged = m_copyFromFirst != value;
                m_copyFromFirst = value;

                if (isChanged)
                {
                    this.NotifyPropertyChanged("CopyFromFirst");
                }
            }
        }
        #endregion (IBElementWithFirst)CopyFromFirst
        #region (IBElementWithFirst)FirstElement
        IBElementWithFirst IBElementWithFirst.FirstElement
        {
            get
            {
                if (!this.EnableBElementWithFirstMechanism)
                {
                    BException.ThrowNotSupportedException("FirstElement:get", BElement.FunctionalityName, this.GetType());
                }

                return m_firstElement;
            }
            set
            {
                if (!this.EnableBElementWithFirstMechanism)
                {
                    BException.ThrowNotSupportedException("FirstElement:get", BElement.FunctionalityName, this.GetType());
                }

                // One handler delegate is created and kept, and the same instance is both removed
                // from the old first element and added to the new one.
                if (_dbridgeDataChangedEventHandler == null)
                {
                    _dbridgeDataChangedEventHandler = new DBridgeDataChangedEventHandler(m_firstElement_DBridgeDataChanged);
                }

                // The hook sees the incoming value while m_firstElement still holds the old one.
                this.OnFirstElementSetting(value);

                // Unsubscribing before the swap means assigning the same element again leaves
                // exactly one subscription. Assigning null detaches this element from any first
                // element.
                if (m_firstElement != null)
                {
                    m_firstElement.DBridgeDataChanged -= _dbridgeDataChangedEventHandler;
                }

                this.m_firstElement = value;

                if (m_firstElement != null)
                {
                    m_firstElement.DBridgeDataChanged += _dbridgeDataChangedEventHandler;
                }

                this.OnFirstElementSet();
            }
        }
        #endregion (IBElementWithFirst)FirstElement

        #region On(SettingFirstElement, SetFirstElement)
        protected virtual void OnFirstElementSetting(IBElementWithFirst value)
        {

        }

        protected virtual void OnFirstElementSet()
        {

        }
        #endregion

        #region DBridgeDataChanged
        public event DBridgeDataChangedEventHandler DBridgeDataChanged;

        private void m_firstElement_DBridgeDataChanged(object sender, DBridgeDataChangedEventArgs e)
        {
            // Events from the first element are ignored while CopyFromFirst is false, although the
            // subscription stays in place.
            if (this.AsIBElementWithFirst.CopyFromFirst)
            {
                OnDataChangedOnFirstElement(e);
            }
        }
        #endregion DBridgeDataChanged

        #region OnDataChangedOnFirstElement
        private DBridgeDataChangedEventHandler _dbridgeDataChangedEventHandler;
        #endregion

        #region OnDataChangedOnFirstElement

        /// <summary>
        /// Check if parameters are same
        /// </summary>
        /// <param name="source">Source parameter</param>
        /// <param name="destination">Destination parameter</param>
        /// <returns>True if the parameters are same</returns>
        protected bool IsEqualParameter(IBParameter source, IBParameter destination)
        {
            // The rule is chosen by the source parameter. With a bridge name, both bridge name and
            // group name must match. Without one, only Name is compared.
            if (!String.IsNullOrEmpty(source.BridgeName))
            {
                return (source.BridgeName == destination.BridgeName) && (source.GroupName == destination.GroupName);
            }
            else
            {
                return source.Name == destination.Name;
            }
        }

        /// <summary>
        /// Event firing by FirstElement
        /// </summary>
        /// <param name="e">Description of the change</param>
        public virtual void OnDataChangedOnFirstElement(DBridgeDataChangedEventArgs e)
        {
            if (!this.EnableBElementWithFirstMechanism)
            {
                BException.ThrowNotSupportedException("OnDataChangedOnFirstElement", BElement.FunctionalityName, this.GetType());
            }

            // The CopyFromFirst check is repeated here because this public method can be called
            // directly, not only from the subscription handler.
            if (this.AsIBElementWithFirst.CopyFromFirst)
            {
                if (e.DataChangeType == DBridgeDataChangeType.Parameter)
                {
                    IBParameter firstParameter = e.Parameter;
                    // Matching visible parameters that are not read-only take the first element's
                    // value. Each assignment may raise this element's own change events.
                    foreach (IBParameter parameter in this.GetVisibleParameters())
                    {
                        if (this.IsEqualParameter(parameter, firstParameter))
                        {
                            if (!parameter.ReadOnly)
                            {
                                parameter.Value = firstParameter.Value;
                            }
                        }
                    }

                    // Extension parameters are not filtered by GetMoreParameters, so visibility is
                    // checked here explicitly.
                    foreach (var parameter in this.GetMoreParameters())
                    {
                        if (this.IsEqualParameter(parameter, firstParameter))
                        {
                            if (!parameter.ReadOnly)
                            {
                                if (parameter.Visible)
                                {
                                    parameter.Value = firstParameter.Value;
                                }
                            }
                        }
                    }
                }

                if (e.DataChangeType == DBridgeDataChangeType.FamilyName)
                {
                    this.FamilyName = e.FamilyName;
                }

                if (e.DataChangeType == DBridgeDataChangeType.FamilyTypeName)
                {
                    this.FamilyTypeName = e.FamilyTypeName;
                }

                if (e.DataChangeType == DBridgeDataChangeType.Category)
                {
                    // Category changes go through Update, so the follower raises its Before and
                    // After update events and OnCategoriesChanged, as a local change would.
                    this.Update(e.Category);
                }
            }
        }
        #endregion OnFirstElementChanged

        #region CopyDataFromFirst
        public void CopyDataFromFirst()
        {
            if (!this.EnableBElementWithFirstMechanism)
            {
                BException.ThrowNotSupportedException("CopyDataFromFirst", BElement.FunctionalityName, this.GetType());
            }

            // Nothing is copied when no first element is set.
            if (this.AsIBElementWithFirst.FirstElement != null)
            {
                this.OnCopyingDataFromFirst();
            }
        }

        protected virtual void OnCopyingDataFromFirst()
        {
            // Categories are copied first. A category change clears the parameter cache, so the
            // parameter copy then works on the set GetParameters() gives for the new categories.
            this.CopyCategoriesFromFirst();
            this.CopyFamilyNameFromFirst();
            this.CopyParametersFromFirst();
        }

        protected void CopyCategoriesFromFirst()
        {
            // Each of the first element's categories goes through Update, so a category of the
            // same type replaces this element's current one.
            foreach (var category in this.AsIBElementWithFirst.FirstElement.ThisElement.Categories)
            {
                this.Update(category);
            }
        }

        protected void CopyFamilyNameFromFirst()
        {
            string firstElementFamilyName = this.AsIBElementWithFirst.FirstElement.ThisElement.FamilyName;
            // Assigning through the property raises the full family name chain, including
            // PresetFamilyTypeName.
            this.FamilyName = firstElementFamilyName;
        }

        protected void CopyParametersFromFirst()
        {
            // Every pair of bridge-named parameters is compared, so the cost grows with the
            // product of the two counts. Extension parameters are not copied here.
            foreach (var firstParameter in this.AsIBElementWithFirst.FirstElement.ThisElement.GetParameters())
            {
                foreach (var parameter in this.GetParameters())
                {
                    if (this.IsEqualParameter(parameter, firstParameter))
                    {
                        // Read-only and hidden parameters keep their own values.
                        if ((!parameter.ReadOnly) && parameter.Visible)
                        {
                            parameter.Value = firstParameter.Value;
                        }
                    }
                }
            }
        }
        #endregion CopyDataFromFirst

        #region On[Something]Changed
        public void OnDBridgeDataChanged(IBParameter parameter)
        {
            // AsIBElementWithFirst goes to the not-supported helper when the mechanism is
            // disabled, so these raisers are only for elements that enable it. They fire only
            // while IsFirst is true.
            if (this.AsIBElementWithFirst.IsFirst)
            {
                if (this.DBridgeDataChanged != null)
                {
                    this.DBridgeDataChanged(this, new DBridgeDataChangedEventArgs(DBridgeDataChangeType.Parameter, parameter, null, null, null));
                }
            }
        }

        public void OnDBridgeDataChanged(string FamilyName)
        {
            if (this.AsIBElementWithFirst.IsFirst)
            {
                if (this.DBridgeDataChanged != null)
                {
                    // The event argument slots are parameter, category, family name and type name.
                    // Only the family name is filled for this change type.
                    this.DBridgeDataChanged(this, new DBridgeDataChangedEventArgs(DBridgeDataChangeType.FamilyName, null, null, FamilyName, null));
                }
            }
        }

        public void OnDBridgeDataChanged(string FamilyTypeName, string FamilyName)
        {
            if (this.AsIBElementWithFirst.IsFirst)
            {
                if (this.DBridgeDataChanged != null)
                {
                    // This overload fills both name slots. Followers read only FamilyTypeName from
                    // it.
                    this.DBridgeDataChanged(this, new DBridgeDataChangedEventArgs(DBridgeDataChangeType.FamilyTypeName, null, null, FamilyName, FamilyTypeName));
                }
            }
        }


        public void OnDBridgeDataChanged(BElementCategory category)
        {
            if (this.AsIBElementWithFirst.IsFirst)
            {
                if (this.DBridgeDataChanged != null)
                {
                    this.DBridgeDataChanged(this, new DBridgeDataChangedEventArgs(DBridgeDataChangeType.Category, null, category, null, null));
                }
            }
        }

        public void ForceOnDBridgeDataChanged(BElementCategory category)
        {
            // Despite its name, this still raises only when this element is first and has
            // subscribers.
            this.OnDBridgeDataChanged(category);
        }
        #endregion On[Something]Changed

        #endregion IBElementWithFirst        
    }
}
