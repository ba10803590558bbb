/*
 * Captures a snapshot of a Revit parameter: its name, read-only and instance flags, a unit kind
 * derived from storage and parameter type, and a value converted by the extension's
 * UnitsBridge.FromInterface. The first constructor reads the value from a placed parameter, while
 * the second takes a family parameter plus a value supplied by the caller. Only GroupName can
 * change afterwards, and instances sort by Name.
 */
namespace REX.Bridges.Common.Bridge.Revit
{
	public class BParameterRevit : System.IComparable
	{
		#region Consutructors

		public BParameterRevit(Autodesk.Revit.DB.Parameter parameter, Extension.BExtension extension, bool isInstance)
		{
			this._GroupName = null;
			this._IsUnempty = true;
			this._IsInstance = isInstance;
			this._IsReadOnly = parameter.IsReadOnly;
			this._Name = parameter.Definition.Name;
			// Integer storage is always a Number; double storage is classified by parameter type,
			// with any type other than angle, integer, length or number treated as Text; every
			// other storage, such as string or element id, becomes Text with value 0.
			if (parameter.StorageType == Autodesk.Revit.DB.StorageType.Integer)
			{
				this._UnitType = Geometry.BUnitType.Number;
				this._Value = parameter.AsInteger();
			}
			else if (parameter.StorageType == Autodesk.Revit.DB.StorageType.Double)
			{
				switch (parameter.Definition.ParameterType)
				{
					case Autodesk.Revit.DB.ParameterType.Angle:
						this._UnitType = Geometry.BUnitType.Angle;
						break;
					case Autodesk.Revit.DB.ParameterType.Integer:
						this._UnitType = Geometry.BUnitType.Number;
						break;
					case Autodesk.Revit.DB.ParameterType.Length:
						this._UnitType = Geometry.BUnitType.Length;
						break;
					case Autodesk.Revit.DB.ParameterType.Number:
						this._UnitType = Geometry.BUnitType.Number;
						break;
					default:
						this._UnitType = Geometry.BUnitType.Text;
						break;
				}
				this._Value = parameter.AsDouble();
			}
			else
			{
				this._UnitType = Geometry.BUnitType.Text;
				this._Value = 0;
			}
			// Conversion comes last because it takes the unit kind chosen above.
			this._Value = extension.UnitsBridge.FromInterface(this._Value, this._UnitType);
		}

		/// <summary>
		/// The caller's value is treated as being in interface units and converted the same way as
		/// a read value; the instance flag comes from the family parameter itself.
		/// </summary>
		public BParameterRevit(Autodesk.Revit.DB.FamilyParameter parameter, double value, Extension.BExtension extension)
		{
			this._GroupName = null;
			this._IsUnempty = true;
			this._IsInstance = parameter.IsInstance;
			this._IsReadOnly = parameter.IsReadOnly;
			this._Name = parameter.Definition.Name;
			this._Value = value;
			if (parameter.StorageType == Autodesk.Revit.DB.StorageType.Integer)
			{
				this._UnitType = Geometry.BUnitType.Number;
			}
			else if (parameter.StorageType == Autodesk.Revit.DB.StorageType.Double)
			{
				switch (parameter.Definition.ParameterType)
				{
					case Autodesk.Revit.DB.ParameterType.Angle:
						this._UnitType = Geometry.BUnitType.Angle;
						break;
					case Autodesk.Revit.DB.ParameterType.Integer:
						this._UnitType = Geometry.BUnitType.Number;
						break;
					case Autodesk.Revit.DB.ParameterType.Length:
						this._UnitType = Geometry.BUnitType.Length;
						break;
					case Autodesk.Revit.DB.ParameterType.Number:
						this._UnitType = Geometry.BUnitType.Number;
						break;
					default:
						this._UnitType = Geometry.BUnitType.Text;
						break;
				}
			}
			else
			{
				this._UnitType = Geometry.BUnitType.Text;
			}
			this._Value = extension.UnitsBridge.FromInterface(this._Value, this._UnitType);
		}
		#endregion
		#region Overrides
		public override string ToString()
		{
			// Yields "Group: Name - Value", dropping the group prefix when GroupName is null or
			// empty.
			string i = !string.IsNullOrEmpty(this.GroupName) ? this.GroupName + ": " : string.Empty;
			i += this.Name + " - " + this.Value;
			return i;
		}
		#endregion
		#region Private
		#endregion
		#region Fields

		private string _GroupName;
		/// <summary>
		/// Both constructors set this true, so IsEmpty is false for every instance.
		/// </summary>
		private readonly bool _IsUnempty;
		private readonly bool _IsReadOnly;
		private readonly bool _IsInstance;
		private readonly string _Name;
		private readonly Geometry.BUnitType _UnitType;
		private readonly double _Value;
		#endregion
		#region Properties

		public string GroupName
		{
			get { return this._GroupName; }
			set
			{
				this._GroupName = value;
			}
		}
		public bool IsEmpty
		{
			get { return !this._IsUnempty; }
		}
		public bool IsReadOnly
		{
			get { return this._IsReadOnly; }
		}
		public bool IsInstance
		{
			get { return this._IsInstance; }
		}
		public string Name
		{
			get { return this._Name; }
		}
		public Geometry.BUnitType UnitType
		{
			get { return this._UnitType; }
		}
		public double Value
		{
			get { return this._Value; }
		}
		#endregion
		#region Implementations

		/// <summary>
		/// Orders by Name using string.CompareTo, which is culture-sensitive; any object that is
		/// not a BParameterRevit, including null, compares as equal.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			var o = obj as BParameterRevit;
			if (o == null)
			{
				return 0;
			}
			else
			{
				return this.Name.CompareTo(o.Name);
			}
		}
		#endregion
	}
}
