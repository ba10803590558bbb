/*
 * A serializable holder for extension data that persists no fields, since GetObjectData writes
 * nothing and the deserialization constructor reads nothing. DataRef is therefore null after
 * loading until SetDataReference is called.
 */
using System;

using System.Runtime.Serialization;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Autodesk.REX.Framework;

using REX.Common;

namespace REX.DBridgeContinuousGirders
{
  [SerializableAttribute()]
  class DataSerializable : REXExtensionDataSerializable
  {
    Data DataRef;

    public DataSerializable() {}

    protected DataSerializable(SerializationInfo info, StreamingContext ctx) {}

    public override void GetObjectData(SerializationInfo info, StreamingContext ctx)
    {
    }

    public void SetDataReference(Data data)
    {
      DataRef = data;
    }
	}
}
