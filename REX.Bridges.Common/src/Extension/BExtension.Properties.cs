namespace REX.Bridges.Common.Extension
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Reflection;

    using Autodesk.REX.Framework;

    using REX.Common;

    using REX.Bridges.Common.Bridge;
    using REX.Bridges.Common.Extension.UserPreferences;

    using RoadDataModel.Common;

    public abstract partial class BExtension : REXExtension
    {
        #region Static

        /// <summary>
        /// Static and shared by every extension instance in the process; nothing in this class
        /// reads or writes it, so any instance that changes it changes it for all.
        /// </summary>
        public static bool OnCreateBridgeRun = true;

        #endregion

        #region Bridge temporary variables

        /// <summary>
        /// Temporary central point referenced by the extensions (in global coordinates and after translation moving it to 0,0,0
        /// </summary>
        protected TemporaryXYZ _centerPoint;

        /// <summary>
        /// Temporary scale factor
        /// </summary>
        protected double _scaleFactor;

        #endregion
        
        #region Bridges and exteenion variables

        /// <summary>
        /// Reference of bridge data
        /// </summary>
        private BData _DataRef;

        /// <summary>
        /// Reference of bridge results
        /// </summary>
        private BResults _ResultsRef;

        /// <summary>
        /// All extension errors and warnings
        /// </summary>
        private BExtensionErrors _Errors;

        /// <summary>
        /// Reference of extension class (Bridges, Section, Profile, ..)
        /// </summary>
        private IBDataExtension _ExtensionRef;

        /// <summary>
        /// Reference of bridge factory, it generates all bridge classes
        /// </summary>
        private BFactory _Factory;

        /// <summary>
        /// Cached ReadOnlyCollection of the layout items
        /// </summary>
        private ReadOnlyCollection<REXLayoutItem> _LayoutItems;

        /// <summary>
        /// Common functionality used by calculation libraries (Progress)
        /// </summary>
        private BExtensionProgressBridge _ProgressBridge;

        /// <summary>
        /// Temporary folder
        /// </summary>
        private string _TempPath;

        /// <summary>
        /// Transaction, used to process the bridge
        /// </summary>
        private BExtensionTransaction _Transaction;

        /// <summary>
        /// Functionality to convert units
        /// </summary>
        private BExtensionUnitsBridge _UnitsBridge;

        /// <summary>
        /// Functionality to load values into the extension and the extension into the values
        /// </summary>
        private BExtensionControlsBridge _ControlsBridge;

        /// <summary>
        /// Preferences defined in the extension, like debug version etc.
        /// </summary>
        private BExtensionSettings _ExtensionSettingsRef;

        /// <summary>
        /// Bridge temporary instance, used in cancel event
        /// </summary>
        public BBridge _tempBridge;

        /// <summary>
        /// Result of the last bridge validation
        /// </summary>
        private bool _isBridgeValid = true;

        #endregion

        #region User preferences

        /// <summary>
        /// User preferences - for now Reference numbers only.
        /// </summary>
        private BUserPreferences _userPreferences;

        #endregion

        #region Extension assembly

        /// <summary>
        /// Reference of bridge extension assembly
        /// The bridge class which is created is defined in the same assembly
        /// </summary>
        private Assembly _ExtensionAssembly;

        #endregion

        #region Bridge type

        /// <summary>
        /// Reference of bridge type
        /// Type for type comparison
        /// </summary>
        private Type _BridgeType;

        #endregion

        #region Images

        /// <summary>
        /// Dictionary, where we store all reference to images
        /// </summary>
        private Dictionary<string, Image> _ImagesCore; 

        #endregion
    }
}
