/*
 * Holds the extension's data, with the current version set to 1 and one DataSerializable instance,
 * and persists it in two ways. The binary writer and reader overrides branch on host mode and
 * loaded version, but they write and read nothing and always report success. The stream and
 * formatter overrides serialize DataSerializableRef when it is not null, and on load they replace
 * it with whatever the formatter deserializes.
 */
using System.IO;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Autodesk.REX.Framework;

using REX.Common;

namespace REX.DBridgeContinuousGirders
{
  class Data : REXData
  {
    internal DataSerializable DataSerializableRef;

    public Data(REXExtension Ext) : base(Ext)
    {
      VersionCurrent = 1;

      DataSerializableRef = new DataSerializable();
    }

    public Extension ThisMainExtension
    {
      get { return (Extension)(ThisExtension); }
    }

    protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
    {
      if(UnitsSystem == REXUnitsSystemType.Metric)
      {

      }
    }

    protected override bool OnSave(ref System.IO.BinaryWriter Data)
    {
      if(Mode == REXMode.Revit)
      {
				
      }
      else if (Mode == REXMode.Civil3D)
      {
			
      }
      else if (Mode == REXMode.Stand)
      {
				
      }
			
      return true;
    }	
    
    protected override bool OnLoad(ref System.IO.BinaryReader Data)
    {
      if(Mode == REXMode.Revit)
      {
				
      }
      else if (Mode == REXMode.Civil3D)
      {

      }
      else if (Mode == REXMode.Stand)
      {
				
      }
			
      if(VersionLoaded == 1)
      {

      }
			
      return true;
    }

    protected override bool OnSave(ref System.IO.Stream DataStream, ref System.Runtime.Serialization.IFormatter DataFormater)
    {
      if(DataSerializableRef != null)
      {
        DataFormater.Serialize(DataStream, DataSerializableRef);
      }
			
      return true;
    }
		
    protected override bool OnLoad(ref System.IO.Stream DataStream, ref System.Runtime.Serialization.IFormatter DataFormater)
    {
      // This replaces the instance created in the constructor, and the cast throws if the stream
      // holds an object of another type.
      DataSerializableRef = (DataSerializable)DataFormater.Deserialize(DataStream);

      return true;
    }
  }
}
