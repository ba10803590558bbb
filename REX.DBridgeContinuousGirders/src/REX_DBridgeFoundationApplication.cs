using Autodesk.REX.Framework;

namespace REX.DBridgeContinuousGirders
{
  /// <summary>
  /// The entry object the hosts create: it makes the framework application (ApplicationRef) in
  /// OnCreateApplication and passes Create, Show and Close on to it.
  /// </summary>
  public class REX_DBridgeFoundationApplication : IREXApplication
  {
    protected REXApplication ApplicationRef;

    protected virtual void OnCreateApplication()
    {
    }

    public bool Create(ref REXContext Context)
    {
      if (ApplicationRef == null)
        OnCreateApplication();

      return ApplicationRef != null && ApplicationRef.Create(ref Context);
    }

    public void Show()
    {
      if (ApplicationRef != null)
        ApplicationRef.Show();
    }

    public void Close()
    {
      if (ApplicationRef != null)
        ApplicationRef.Close();
    }
  }
}
