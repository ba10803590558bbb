using Autodesk.REX.Framework;

namespace REX.DBridgeContinuousGirders
{
  /// <summary>
  /// The extension's results: the generated bridge lives in the host's document, so they hold
  /// only their serializable part.
  /// </summary>
  class Results : REXResults
  {
    internal ResultsSerializable ResultsSerializableRef;

    public Results(REXExtension Ext) : base(Ext)
    {
      ResultsSerializableRef = new ResultsSerializable();
      ResultsSerializableRef.SetResultsReference(this);
    }
  }
}
