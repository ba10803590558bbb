/*
 * Holds the bridge, the road and related state for an extension, and moves that state to and from
 * a binary stream or a file. Setting Bridge raises BridgeChanging and then BridgeChanged, and
 * PreviousBridge holds the old bridge only while those notifications run. OnSave writes a fresh
 * BDataSerializable through the supplied formatter. OnLoad reads one back and, for bridge
 * extensions, checks the road stations and may ask once whether to adjust the bridge. Serialize
 * and Deserialize use a file when ExtensionData is null and otherwise delegate to it, and the
 * remaining storage helpers always delegate to ExtensionData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using REX.Common;
using Autodesk.REX.Framework;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using Autodesk.AutoCAD.DatabaseServices;
using System.Xml.Serialization;
using System.Reflection;
using System.IO;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Utilities;
using RoadDataModel.Road;

namespace REX.Bridges.Common.Extension
{
    public class BData : REXData, IBExtensionObject, IBData
    {
        #region Constructor
        public BData(BExtension extension) : base(extension)
        {
            // FilePath defaults to LastRoad.rxd in the directory of the extension's temp path, so
            // a temp path of dir\x.tmp gives dir\LastRoad.rxd.
            FilePath = Path.GetDirectoryName(Extension.TempPath) + "\\LastRoad.rxd";
        }
        #endregion

        public virtual BExtension Extension
        {
            get { return (BExtension)ThisExtension; }
        }
        #region Bridge

        #region Event
        public virtual event EventHandler BridgeChanged;
        public virtual event EventHandler BridgeChanging;
        #endregion

        #region Properties and Fields
        /// <summary>
        /// _adjustBridge keeps the user's answer from OnLoad, and _askedForAdjustement, once set,
        /// makes later loads reuse that answer instead of asking again.
        /// </summary>
        private bool _adjustBridge = false;
        public bool _askedForAdjustement = false;

        private BBridge _Bridge;
        public virtual BBridge Bridge
        {
            get { return _Bridge; }
            set
            {
                // The reference comparison means assigning the current bridge again raises no
                // events; PreviousBridge is set before OnBridgeChanging and reset to null after
                // OnBridgeChanged, so it is non-null only during those calls.
                if (_Bridge != value)
                {
                    _PreviousBridge = _Bridge;
                    OnBridgeChanging();
                    _Bridge = value;
                    OnBridgeChanged();
                    _PreviousBridge = null;
                }
            }
        }

        private BBridge _PreviousBridge;
        public virtual BBridge PreviousBridge
        {
            get { return _PreviousBridge; }
        }
        #endregion

        #endregion

        #region Data
        #region Properties and Fields

        #region ExtensionData
        /// <summary>
        /// When this is null, Serialize and Deserialize save or load a file at FilePath themselves
        /// instead of delegating.
        /// </summary>
        protected virtual IBData ExtensionData
        {
            get { return Extension.ExtensionData; }
        }
        #endregion

        #region DataSerializableRef

        private BDataSerializable _DataSerializableRef;
        protected virtual BDataSerializable DataSerializableRef
        {
            get { return _DataSerializableRef; }
            set { _DataSerializableRef = value; }
        }

        #endregion

        #region Road

        private RoadPart _Road;
        public virtual RoadPart Road
        {
            get { return _Road; }
            set { _Road = value; }
        }

        #endregion

        #region Other

        private ISerializable _Other;
        public virtual ISerializable Other
        {
            get { return _Other; }
            set { _Other = value; }
        }
        #endregion

        #region RoadHostId

        private string _RoadHostId;
        public virtual string RoadHostId
        {
            get
            {
                // The value is copied from ExtensionData on the first read; assigning null makes
                // the next read fetch it again.
                if (_RoadHostId == null)
                {
                    _RoadHostId = ExtensionData.RoadHostId;
                }
                return _RoadHostId;
            }
            set { _RoadHostId = value; }
        }
        #endregion

        #region DataSerializationType
        public virtual BDataSerializationType DataSerializationType
        {
            get
            {
                // A menu-triggered serialization always reports BridgeTemplate, then the type from
                // ExtensionData is used, and only without ExtensionData the locally stored type.
                if (SerializationFromMenu)
                {
                    return SerializationTypeForMenu;
                }
                if (ExtensionData != null)
                {
                    return ExtensionData.DataSerializationType;
                }
                return _DataSerializableType;
            }
        }
        /// <summary>
        /// Stays Other until a file-based Serialize or Deserialize stores the compacted requested
        /// type here.
        /// </summary>
        private BDataSerializationType _DataSerializableType = BDataSerializationType.Other;
        #endregion

        #region FilePath
        private string _FilePath;
        public virtual string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }
        #endregion

        #region SerializationFromMenu
        private bool _SerializationFromMenu = false;
        public virtual bool SerializationFromMenu
        {
            get
            {
                return _SerializationFromMenu;
            }
            set
            {
                // Assignments are silently dropped while changes are disallowed, which Serialize
                // and Deserialize enforce for the duration of their call.
                if (AllowSerialziationFromMenuChange)
                {
                    _SerializationFromMenu = value;
                }
            }
        }
        #endregion

        #region AllowSerialziationFromMenuChange
        private bool _AllowSerialziationFromMenuChange = true;
        public virtual bool AllowSerialziationFromMenuChange
        {
            get { return _AllowSerialziationFromMenuChange; }
            set { _AllowSerialziationFromMenuChange = value; }
        }
        #endregion

        #region SerializationTypeForMenu
        public virtual BDataSerializationType SerializationTypeForMenu
        {
            get { return BDataSerializationType.BridgeTemplate; }
        } 
        #endregion

        #endregion

        #region Methods

        #region NewDataSerializable
        /// <summary>
        /// OnSave calls this on every save, so an override can supply a derived serializable built
        /// from this object.
        /// </summary>
        protected virtual BDataSerializable NewDataSerializable()
        {
            return new BDataSerializable(this);
        } 
        #endregion

        #region OnLoad
        /// <summary>
        /// Civil3DFirstRun lets the first bridgeless load under Civil 3D succeed;
        /// DataLoadedCorrectly is only ever cleared here, on a deserialization failure or a missing
        /// bridge.
        /// </summary>
        public bool Civil3DFirstRun = true;
        public bool DataLoadedCorrectly = true;

        protected override bool OnLoad(ref Stream dataStream, ref IFormatter dataFormater)
        {
            var result = true;
            // The caller's context is kept so it can be restored before returning, including on
            // the early return below.
            var context = dataFormater.Context;
            dataFormater.Context = NewStreamingContext();
            var dataStreamPosition = dataStream.Position;
            try
            {
                dataFormater.Binder = Extension.GetConversionBinder();
                dataStream.Position = dataStreamPosition;
                Type type = null;
                // Remembers the type of the previously held object; if the newly read one differs,
                // the load returns true at once and skips the bridge checks.
                if (DataSerializableRef != null)
                {
                    type = DataSerializableRef.GetType();
                }
                // A stream holding another type makes the cast throw, which the catch below turns
                // into an unsupported-version error.
                BDataSerializable data = (BDataSerializable)dataFormater.Deserialize(dataStream);
                DataSerializableRef = data;

                if (type != null && type != data.GetType())
                {
                    dataFormater.Context = context;
                    return true;
                }
            }
            catch (Exception E)
            {
                E.GetType();
                Extension.Errors.AddCouldNotLoadDataUnsupportedVersion();
                Extension.Errors.AddDebug("Failed try of deserialization type: " + DataSerializationType);
                // A failed read only marks the result false; the bridge checks below still run.
                result = false;
                DataLoadedCorrectly = false;
            }
            dataFormater.Context = context;

            if (Extension.IsBridgeExtension)
            {
                if (Bridge != null)
                {
                    var correctStation = Bridge.ValidateRoadStations();

                    // Station validation messages are copied into the error list as warnings.
                    foreach (var message in Bridge.ElementMessages.Messages)
                    {
                        Extension.Errors.Add(message.Element.Name, message.Message, message.Details, REXErrorLevel.Warning);
                    }
                    // When the stations no longer match the road, pending errors are shown only
                    // before the first prompt, the list is cleared, and the user is asked once
                    // whether to adjust.
                    if (!correctStation)
                    {
                        if (_askedForAdjustement == false && Extension.Errors.Is)
                        {
                            Extension.Errors.Show(true);
                        }

                        Extension.Errors.Clear();
                        if (_askedForAdjustement == false)
                        {
                            _adjustBridge = BMessage.RoadHasChangedDoYouWantToAdjustBridgeProportionally();
                            _askedForAdjustement = true;
                        }

                        if (_adjustBridge)
                        {
                            // The adjustment is applied to Extension.Bridge whenever the stored
                            // answer is yes, including on later loads without a new prompt.
                            Extension.Bridge.AdjustProportionally();
                            _adjustBridge = true;
                        }
                    }
                }
                else
                {
                    // With no bridge, the first load under Civil 3D returns true; any other
                    // bridgeless load fails even if deserialization succeeded.
                    if (Civil3DFirstRun && Extension.Context.Product.Type == REXInterfaceType.AutoCAD_Civil3D)
                    {
                        Civil3DFirstRun = false;
                        return true;   
                    }

                    DataLoadedCorrectly = false;
                    return false;
                }
            }

            // For extensions that are not bridge extensions, the result reflects only the
            // deserialization.
            return result;
        } 
        #endregion

        #region OnSave
        protected override bool OnSave(ref Stream dataStream, ref IFormatter dataFormater)
        {
            // A new snapshot is built on every save; serialization errors are only logged as
            // debug, and the method returns true either way.
            _DataSerializableRef = NewDataSerializable();

            if (DataSerializableRef != null)
            {
                var context = dataFormater.Context;
                dataFormater.Context = NewStreamingContext();
                try
                {
                    dataFormater.Serialize(dataStream, DataSerializableRef);
                }
                catch (Exception E)
                {
                    E.GetType();
                    Extension.Errors.AddDebug("Failed try of serialization type: " + DataSerializationType);
                }
                dataFormater.Context = context;
            }
            return true;
        } 
        #endregion

        #region Serialize
        #region Serialize..Other

        public bool SerializeOther(object host, ISerializable other)
        {
            return ExtensionData.SerializeOther(host, other);
        }
        public bool SerializeOther(object host)
        {
            return ExtensionData.SerializeOther(host);
        }
        #endregion
        #region Serialize..ForModify
        public bool SerializeForModify(object host)
        {
            // The extension's name, wrapped in BSerializable<string>, is stored as the host's
            // other data.
            return (SerializeOther(host,
                new BSerializable<string>(Extension.ThisContext.Extension.Name)));
        }
        #endregion

        #region Serialize
        public virtual bool Serialize(BDataSerializationType dataSerializationType)
        {
            // The menu flag is locked while saving, so DataSerializationType cannot switch to
            // BridgeTemplate partway through; the previous permission is restored on both
            // branches.
            var allowSerializationFromMenuChangeTemp = AllowSerialziationFromMenuChange;
            AllowSerialziationFromMenuChange = false;
            if (ExtensionData == null)
            {
                // The type is combined with the File flags and stored locally, so
                // DataSerializationType reports it while SaveToFile runs; an empty FilePath makes
                // SaveToFile get true instead of a path.
                _DataSerializableType = dataSerializationType.Compact(BDataSerializationTypes.File);
                bool result;
                if (String.IsNullOrEmpty(FilePath))
                {
                    result = Extension.System.SaveToFile(true);
                }
                else
                {
                    result = Extension.System.SaveToFile(FilePath);
                }
                AllowSerialziationFromMenuChange = allowSerializationFromMenuChangeTemp;
                return result;
            }
            else
            {
                var result = ExtensionData.Serialize(dataSerializationType);
                AllowSerialziationFromMenuChange = allowSerializationFromMenuChangeTemp;
                return result;
            }
        }
        #endregion
        #endregion
        #region Deserialize

        #region Deserialize..Other

        public bool DeserializeOther(object host, out ISerializable other)
        {
            return ExtensionData.DeserializeOther(host, out other);
        }
        public bool DeserializeOther(object host)
        {
            return ExtensionData.DeserializeOther(host);
        }
        #endregion        
        #region Deserialize
        
        public virtual bool Deserialize(BDataSerializationType dataSerializationType)
        {
            // Mirrors Serialize: the menu flag is locked and the compacted type is stored before
            // LoadFromFile is called with the path, or with true when FilePath is empty.
            var allowSerializationFromMenuChangeTemp = AllowSerialziationFromMenuChange;
            AllowSerialziationFromMenuChange = false;
            if (ExtensionData == null)
            {
                _DataSerializableType = dataSerializationType.Compact(BDataSerializationTypes.File);
                bool result;
                if (String.IsNullOrEmpty(FilePath))
                {
                    result = Extension.System.LoadFromFile(true);
                }
                else
                {

                    result = Extension.System.LoadFromFile(FilePath);
                }
                AllowSerialziationFromMenuChange = allowSerializationFromMenuChangeTemp;
                return result;
            }
            else
            {
                var result = ExtensionData.Deserialize(dataSerializationType);
                AllowSerialziationFromMenuChange = allowSerializationFromMenuChangeTemp;
                return result;
            }
        }
        #endregion
        #endregion

        #region Delete
        public virtual void DeleteBridge()
        {
            // Does nothing without a bridge; otherwise it deletes through ExtensionData if
            // present, clears Bridge (raising both change events) and then saves with
            // RoadAndBridge.
            if (Bridge != null)
            {
                if (ExtensionData != null)
                {
                    ExtensionData.DeleteBridge();
                }
                Bridge = null;
                Serialize(BDataSerializationType.RoadAndBridge);
            }
        }
        public virtual void DeleteRoad()
        {
            // Unlike DeleteBridge, clearing the road raises no events and triggers no save.
            if (Road != null)
            {
                if (ExtensionData != null)
                {
                    ExtensionData.DeleteRoad();
                }
                Road = null;
            }
        }
        #endregion
        #region ClearSerialization
        public bool ClearSerialization(object host)
        {
            return ExtensionData.ClearSerialization(host);
        } 
        #endregion

        #region OnBridgeChanged
        protected virtual void OnBridgeChanged()
        {
            if (BridgeChanged != null)
            {
                BridgeChanged(this, EventArgs.Empty);
            }
            // When one bridge replaces another, the old bridge's RevitIds are handed to the new
            // one as unused; setting the bridge to or from null transfers nothing.
            if (Bridge != null && PreviousBridge != null)
            {
                Bridge.AddUnusedRevitIds(PreviousBridge.RevitIds);
            }
        }
        #endregion
        #region OnBridgeChanging
        protected virtual void OnBridgeChanging()
        {
            if (BridgeChanging != null)
            {
                BridgeChanging(this, EventArgs.Empty);
            }
        }
        #endregion

        #region NewStreamingContext

        public virtual StreamingContext NewStreamingContext()
        {
            // Serialization callbacks can reach this object and the extension through the context
            // dictionary under the keys DataRef and Extension.
            var context = new Dictionary<string, object>();
            context.Add("DataRef", this);
            context.Add("Extension", Extension);
            return new StreamingContext(StreamingContextStates.All, context);
        }
        #endregion

        #region RaiseBridgeChangedEvent
        internal void RaiseBridgeChangedEvent()
        {
            // PreviousBridge is null outside the Bridge setter, so this raises BridgeChanged
            // without any RevitIds transfer.
            OnBridgeChanged();
        }
        #endregion

        #endregion

        #endregion
    }
}
