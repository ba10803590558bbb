using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Bridge.Revit
{
    /// <summary>
    /// XML-serialisable description of a host family: its name and the mapping of its
    /// parameters (<see cref="BParameterRevitXml"/>). Owned by an extension object, through which
    /// the parameters find the extension.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("Family")]
    public class BFamilyRevitXml : IBExtensionChildObject
    {
        private IBExtensionObject _ExtensionParentObject;
        private readonly List<BParameterRevitXml> _Parameters = new List<BParameterRevitXml>();

        [System.Xml.Serialization.XmlAttribute]
        public virtual string Name { get; set; }

        [System.Xml.Serialization.XmlElement("Parameter")]
        public List<BParameterRevitXml> Parameters
        {
            get { return _Parameters; }
        }

        /// <summary>
        /// Links the family to its owner and each parameter to the family; call this after
        /// deserialisation.
        /// </summary>
        public virtual void Initialize(IBExtensionObject extensionParentObject)
        {
            _ExtensionParentObject = extensionParentObject;
            foreach (var parameter in _Parameters)
            {
                parameter.Initialize(this);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual IBExtensionObject ExtensionParentObject
        {
            get { return _ExtensionParentObject; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual BExtension Extension
        {
            get { return _ExtensionParentObject == null ? null : _ExtensionParentObject.Extension; }
        }

        [System.ComponentModel.Browsable(false)]
        public REXApplication ThisApplication
        {
            get { return Extension.ThisApplication; }
        }

        [System.ComponentModel.Browsable(false)]
        public REXContext ThisContext
        {
            get { return Extension.ThisContext; }
        }

        [System.ComponentModel.Browsable(false)]
        public REXExtension ThisExtension
        {
            get { return Extension; }
        }
    }
}
