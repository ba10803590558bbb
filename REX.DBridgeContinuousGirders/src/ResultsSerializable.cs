/*
 * A serializable results holder that persists nothing, because GetObjectData is empty and the
 * deserialization constructor only calls the base constructor. After deserialization, ResultsRef
 * stays null until SetResultsReference is called.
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
  [Serializable()]
  internal class ResultsSerializable : REXExtensionDataSerializable
  {
    Results ResultsRef;

    public ResultsSerializable() {}

    protected ResultsSerializable(SerializationInfo info, StreamingContext ctx): base() {}

    public override void GetObjectData(SerializationInfo info, StreamingContext ctx)
    {
    
    }

    internal void SetResultsReference(Results results)
    {
      ResultsRef = results;
    }
	}
}
