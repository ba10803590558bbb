namespace REX.Bridges.Common.Resources.Strings
{
  public partial class Bridge
  {
    /// <summary>
    /// String resources of the events log
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class EventsLog
    {
      internal EventsLog()
      {
      }
    }

    /// <summary>
    /// String resources of the control values
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class ControlValues
    {
      internal ControlValues()
      {
      }
    }
  }
}
