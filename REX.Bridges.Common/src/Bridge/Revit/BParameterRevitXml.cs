/*
 * Describes, as XML attributes, how a bridge parameter maps onto a Revit family parameter: bridge
 * name, family name, group, symbol, text, unit type, and visibility and mass flags. Each instance
 * belongs to a BFamilyRevitXml set through Initialize, which is also reported as its
 * ExtensionParentObject. The Extension property resolves the owning extension on first use and
 * caches it.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Bridge.Revit
{
	public class BParameterRevitXml : IBExtensionChildObject, IBExtensionObject
	{
		#region Fields
		private BFamilyRevitXml _FamilyXml;
		private Extension.BExtension _Extension;
		private string _BridgeName;
		private string _GroupName;
		private string _Name;
		private string _Symbol;
		private string _Text;
		private string _UnitType;
		private bool _Mass;
		private bool _Visible = true;
		#endregion
		#region Ctors
		public BParameterRevitXml()
		{
		}

		#endregion
		#region Methods
		/// <summary>
		/// Copies only the serialized fields; the parent family and cached extension stay unset, so
		/// a clone has no parent until Initialize is called.
		/// </summary>
		public virtual BParameterRevitXml Clone()
		{
			var newElement = new BParameterRevitXml();
			newElement._BridgeName = this._BridgeName;
			newElement._GroupName = this._GroupName;
			newElement._Mass = this._Mass;
			newElement._Name = this._Name;
			newElement._Text = this._Text;
			newElement._Symbol = this._Symbol;
			newElement._UnitType = this._UnitType;
			newElement._Visible = this._Visible;
			return newElement;
		}

		public virtual void Initialize(BFamilyRevitXml elementXml)
		{
			this._FamilyXml = elementXml;
		}
		#endregion
		#region [public] {overrides}: String
		public override string ToString()
		{
			// Yields "BridgeName / Name - Symbol", leaving out the prefix or suffix when that part
			// is null or empty; appending null adds nothing.
			string name = (!string.IsNullOrEmpty(this.BridgeName) ? this.BridgeName + " / " : string.Empty) + this.Name;
			name += !string.IsNullOrEmpty(this.Symbol) ? " - " + this.Symbol : null;
			return name;
		}
		#endregion
		#region Properties
		[System.ComponentModel.Browsable(false)]
		public virtual BFamilyRevitXml FamilyXml
		{
			get { return this._FamilyXml; }
		}
		[System.ComponentModel.Browsable(false)]
		public virtual Extension.BExtension Extension
		{
			get
			{
				// A null result is not cached, so the lookup is retried on the next access.
				if (this._Extension == null)
				{
					this._Extension = BExtensionChildObject.FindExtension(this);
				}
				return this._Extension;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public REXApplication ThisApplication
		{
			get { return this.Extension.ThisApplication; }
		}
		[System.ComponentModel.Browsable(false)]
		public REXContext ThisContext
		{
			get { return this.Extension.ThisContext; }
		}
		[System.ComponentModel.Browsable(false)]
		public REXExtension ThisExtension
		{
			get { return this.Extension; }
		}
		/// <summary>
		/// XmlSerializer omits an attribute whose value equals its DefaultValue; this one is read
		/// and written under the name DBridgeName, not BridgeName.
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		[System.Xml.Serialization.XmlAttribute(AttributeName = "DBridgeName")]
		public virtual string BridgeName
		{
			get { return this._BridgeName; }
			set { this._BridgeName = value; }
		}
		[System.ComponentModel.DefaultValue(null)]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string GroupName
		{
			get { return this._GroupName; }
			set { this._GroupName = value; }
		}
		[System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string Name
		{
			get { return this._Name; }
			set { this._Name = value; }
		}
		[System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string Symbol
		{
			get { return this._Symbol; }
			set
			{
				this._Symbol = value;
			}
		}
		[System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string Text
		{
			get { return this._Text; }
			set { this._Text = value; }
		}
		[System.ComponentModel.DefaultValue(null)]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string UnitType
		{
			get { return this._UnitType; }
			set { this._UnitType = value; }
		}
		/// <summary>
		/// The field starts true to match the declared default, so a new instance serializes
		/// without a Visible attribute.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[System.Xml.Serialization.XmlAttribute]
		public virtual bool Visible
		{
			get { return this._Visible; }
			set
			{
				this._Visible = value;
			}
		}
		[System.ComponentModel.DefaultValue(false)]
		[System.Xml.Serialization.XmlAttribute]
		public virtual bool Mass
		{
			get { return this._Mass; }
			set { this._Mass = value; }
		}
		#endregion


		/// <summary>
		/// Explicit implementation that exposes the family set by Initialize as the parent; it is
		/// null before that call.
		/// </summary>
		IBExtensionObject IBExtensionChildObject.ExtensionParentObject
		{
			get { return this._FamilyXml; }
		}
	}
}
