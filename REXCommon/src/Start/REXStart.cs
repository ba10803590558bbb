using System;

namespace REX.Common.Start
{
  /// <summary>
  /// The start of the framework in a host: owns the host's proxy and forwards startup, shutdown and
  /// configuration to it. A host runs one start; a host that makes another instance of the start
  /// class for a command reaches the same proxy.
  /// </summary>
  public class REXStart
  {
    private static REXStartProxy proxy;

    public REXStartProxy Proxy
    {
      get { return proxy; }
      set { proxy = value; }
    }

    /// <summary>
    /// Sets Proxy to the host's proxy.
    /// </summary>
    public virtual void OnSetProxy()
    {
    }

    public virtual bool OnStartup()
    {
      OnSetProxy();
      return Proxy != null && Proxy.OnStartup();
    }

    public virtual bool OnShutdown()
    {
      return Proxy == null || Proxy.OnShutdown();
    }

    /// <summary>
    /// Builds the user interface again without the host's current menu.
    /// </summary>
    public virtual void OnConfigure()
    {
      if (Proxy == null)
        OnSetProxy();
      if (Proxy == null)
        return;
      Proxy.IsConfiguring = true;
      try
      {
        Proxy.OnStartup();
      }
      finally
      {
        Proxy.IsConfiguring = false;
      }
    }
  }
}
