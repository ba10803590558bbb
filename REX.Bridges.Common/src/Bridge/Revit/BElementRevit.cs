namespace REX.Bridges.Common.Bridge.Revit
{
    using global::Autodesk.Revit.DB;
    using global::Autodesk.REX.Framework;
    using global::REX.Bridges.Common.Bridge.Context;
    using global::REX.Bridges.Common.Collections;
    using global::REX.Bridges.Common.Extension;
    using global::REX.Bridges.Common.Extension.Revit;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Base of an element's BIM-host side: the family the element is built from (chosen by the
    /// element's family name and type name, defaulting to the element's default family), and the
    /// family instance that stands for the element in the host's document.
    /// </summary>
    public abstract class BElementRevit<T> : BExtensionChildObject<T>, IBElementRevitExtended where T : BElement
    {
        private BDefaultPathRevit _DefaultBoth = BDefaultPathsRevit.Empty;

        private readonly List<IBParameter> _MoreParameters = new List<IBParameter>();

        protected BElementRevit(T element)
            : base(element)
        {
            DoResetLocationAndRotationCore = true;
        }

        #region Element

        public virtual T Element
        {
            get { return Parent; }
        }

        BElement IBElementRevit.Element
        {
            get { return Element; }
        }

        public virtual BExtensionRevit ExtensionRevit
        {
            get { return Extension.ExtensionRevit; }
        }

        public virtual BFactoryRevit Factory
        {
            get { return ExtensionRevit.Factory; }
        }

        /// <summary>
        /// The bridge as the BIM host's product.
        /// </summary>
        public virtual IBBridgeProduct BridgeRevit
        {
            get { return Element.Bridge.BridgeProduct; }
        }

        public virtual REXInterfaceType Context
        {
            get { return REXInterfaceType.Revit; }
        }

        #endregion

        #region Default family

        /// <summary>
        /// The default family of the element (metric and imperial); set by UpdateDefaultFamilyPaths.
        /// </summary>
        protected BDefaultPathRevit DefaultBothCore
        {
            get { return _DefaultBoth; }
            set { _DefaultBoth = value; }
        }

        /// <summary>
        /// Chooses the default family from the element's categories.
        /// </summary>
        protected virtual void UpdateDefaultFamilyPaths()
        {
        }

        public virtual string DefaultFamilyPath
        {
            get
            {
                UpdateDefaultFamilyPaths();
                return DefaultBothCore.GetFamily(Element.Bridge);
            }
        }

        public virtual string DefaultFamilyName
        {
            get { return Path.GetFileNameWithoutExtension(DefaultFamilyPath); }
        }

        public virtual Image DefaultImage
        {
            get { return LoadImage(DefaultBothCore.GetImage(Element.Bridge)); }
        }

        #endregion

        #region Family

        /// <summary>
        /// The folder of the default family; the families in it are the element's choices.
        /// </summary>
        public virtual string FamilyDirectoryPath
        {
            get { return Path.GetDirectoryName(DefaultFamilyPath); }
        }

        public virtual ReadOnlyCollection<string> FamilyNames
        {
            get
            {
                var names = new List<string>();
                var directory = FamilyDirectoryPath;
                if (!string.IsNullOrEmpty(directory) && Directory.Exists(directory))
                {
                    names.AddRange(Directory.GetFiles(directory, "*.rfa").Select(Path.GetFileNameWithoutExtension).OrderBy(name => name));
                }
                return names.AsReadOnly();
            }
        }

        /// <summary>
        /// The element's family name, else the default family's.
        /// </summary>
        public virtual string FamilyName
        {
            get { return string.IsNullOrEmpty(Element.FamilyName) ? DefaultFamilyName : Element.FamilyName; }
        }

        public virtual int FamilyNameIndex
        {
            get { return FamilyNames.IndexOf(FamilyName); }
        }

        public virtual string FamilyFilePath
        {
            get { return Path.Combine(FamilyDirectoryPath ?? string.Empty, FamilyName + ".rfa"); }
        }

        public virtual Image FamilyImage
        {
            get
            {
                var image = LoadImage(Path.ChangeExtension(FamilyFilePath, ".png"));
                return image ?? DefaultImage;
            }
        }

        /// <summary>
        /// The family document of the element's family, opened in the host.
        /// </summary>
        public virtual Document FamilyDocument
        {
            get { return File.Exists(FamilyFilePath) && ExtensionRevit != null ? ExtensionRevit.GetDocument(FamilyFilePath) : null; }
        }

        /// <summary>
        /// The types of the element's family.
        /// </summary>
        public virtual ReadOnlyCollection<string> FamilyTypeNames
        {
            get
            {
                var names = new List<string>();
                var document = FamilyDocument;
                if (document != null && document.IsFamilyDocument)
                {
                    foreach (FamilyType type in document.FamilyManager.Types)
                    {
                        names.Add(type.Name);
                    }
                }
                return names.AsReadOnly();
            }
        }

        /// <summary>
        /// The element's type name, else the family's first type.
        /// </summary>
        public virtual string FamilyTypeName
        {
            get
            {
                if (!string.IsNullOrEmpty(Element.FamilyTypeName))
                {
                    return Element.FamilyTypeName;
                }
                var names = FamilyTypeNames;
                return names.Count > 0 ? names[0] : null;
            }
        }

        public virtual int FamilyTypeNameIndex
        {
            get { return FamilyTypeNames.IndexOf(FamilyTypeName); }
        }

        /// <summary>
        /// The family file the instance is created from.
        /// </summary>
        public virtual string CreateFamilyFilePath
        {
            get { return FamilyFilePath; }
        }

        public virtual string CreateFamilyTypeName
        {
            get { return FamilyTypeName; }
        }

        public virtual event EventHandler MoreParametersChanged;

        /// <summary>
        /// The family's parameters that are no bridge parameter.
        /// </summary>
        public virtual BReadOnlyCollection<IBParameter> MoreParameters
        {
            get { return new BReadOnlyCollection<IBParameter>(_MoreParameters); }
        }

        protected virtual void OnMoreParametersChanged()
        {
            var handler = MoreParametersChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Family instance

        /// <summary>
        /// The id of the family instance; kept as the element's RevitId, which the bridge saves.
        /// </summary>
        public virtual int FamilyInstanceId
        {
            get { return Element.RevitId; }
            set
            {
                if (Element.RevitId != value)
                {
                    Element.RevitId = value;
                    OnFamilyInstanceChanged();
                }
            }
        }

        public virtual FamilyInstance FamilyInstance
        {
            get { return FamilyInstanceId > 0 && ExtensionRevit != null ? ExtensionRevit.GetFamilyInstance(FamilyInstanceId) : null; }
        }

        /// <summary>
        /// Whether Update puts the instance back at the element's location.
        /// </summary>
        protected bool DoResetLocationAndRotationCore { get; set; }

        public virtual bool IsCreateable
        {
            get { return Element is Interfaces.IBCreatableElement; }
        }

        /// <summary>
        /// The family's types and parameters may have changed with the instance.
        /// </summary>
        protected virtual void OnFamilyInstanceChanged()
        {
            RefreshFromFamily();
        }

        #endregion

        #region IBElementContext

        public virtual bool CanInitialize()
        {
            return true;
        }

        public virtual bool CanInitialize(SerializationInfo info, StreamingContext context)
        {
            return true;
        }

        public virtual void Initialize()
        {
            UpdateDefaultFamilyPaths();
        }

        public virtual bool CanRefresh()
        {
            return ExtensionRevit != null;
        }

        public virtual void Refresh()
        {
            UpdateDefaultFamilyPaths();
        }

        /// <summary>
        /// Reads again what the element takes from its family.
        /// </summary>
        public virtual void RefreshFromFamily()
        {
            UpdateDefaultFamilyPaths();
            OnMoreParametersChanged();
        }

        /// <summary>
        /// Places an instance of the element's family type in the host's document.
        /// </summary>
        public virtual bool Create()
        {
            if (!IsCreateable)
            {
                return true;
            }
            bool created;
            var instance = Factory.CreateFamilyInstance(Element, out created);
            if (created && instance != null)
            {
                FamilyInstanceId = instance.Id.IntegerValue;
            }
            return created;
        }

        /// <summary>
        /// Creates the instance when there is none, else gives it the element's type and location.
        /// </summary>
        public virtual bool Update()
        {
            if (FamilyInstance == null)
            {
                return Create();
            }
            bool result = UpdateFamilySymbol();
            result &= UpdateLocationAndRotation();
            return result;
        }

        public virtual bool UpdateFamilySymbol()
        {
            var instance = FamilyInstance;
            var symbol = ExtensionRevit.GetFamilySymbol(CreateFamilyFilePath, CreateFamilyTypeName);
            if (instance == null || symbol == null)
            {
                return false;
            }
            if (!symbol.IsActive)
            {
                symbol.Activate();
            }
            instance.Symbol = symbol;
            return true;
        }

        /// <summary>
        /// Moves a point-placed instance to the element's location (when resetting is on).
        /// </summary>
        public virtual bool UpdateLocationAndRotation()
        {
            var instance = FamilyInstance;
            if (instance == null)
            {
                return false;
            }
            if (DoResetLocationAndRotationCore)
            {
                var location = instance.Location as LocationPoint;
                if (location != null)
                {
                    location.Point = ExtensionRevit.AsXYZ(Element.Location);
                }
            }
            return true;
        }

        /// <summary>
        /// Sets a parameter of the element's family document.
        /// </summary>
        public virtual bool SetFamilyParameter(IBParameter parameter, double value)
        {
            var document = FamilyDocument;
            return parameter != null && document != null && Factory.SetFamilyParameter(document, parameter, value);
        }

        public virtual bool Validate(BElementMessages validationMessages)
        {
            return true;
        }

        /// <summary>
        /// Every value the family would receive must be a finite number; each other value adds a
        /// message.
        /// </summary>
        protected virtual bool ValidateCore(BElementMessages validationMessages, List<BValidationParameterRevit> parameters)
        {
            bool ok = true;
            foreach (var parameter in parameters)
            {
                if (double.IsNaN(parameter.Value) || double.IsInfinity(parameter.Value))
                {
                    validationMessages.Add(Element, parameter.Parameter, parameter.Text, null);
                    ok = false;
                }
            }
            return ok;
        }

        public virtual string DumpInformation()
        {
            var sb = new StringBuilder();
            sb.AppendLine("FamilyFilePath: " + FamilyFilePath);
            sb.AppendLine("FamilyTypeName: " + FamilyTypeName);
            sb.AppendLine("FamilyInstanceId: " + FamilyInstanceId);
            return sb.ToString();
        }

        #endregion

        private static Image LoadImage(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path) ? Image.FromFile(path) : null;
        }
    }
}
