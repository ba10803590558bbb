/*
 * Caches resource managers for this extension's assembly in static fields, so every caller in the
 * process shares one instance. AResourcesControlManager builds one AResourcesControl.Manager on
 * its first Get and keeps it. If Check returns null, it falls back to language 1.
 * AResourcesControlCultureManager rebuilds its CultureManager whenever the requested language or
 * culture name changes, falling back to language 1 or en-US. It also saves and restores the
 * current thread's cultures and reads the system default LCID through kernel32. Set MainAssembly
 * before the first Get, because the managers read it only when they are built.
 */
namespace Autodesk.Common
{
  using System;
  using System.Runtime.InteropServices;

  [ComVisible(false)]
    internal class AResourcesControlManager
  {
    /// <summary>
    /// Created by the first Get call and never replaced, so later calls ignore their SubPath and
    /// Lang.
    /// </summary>
    private static AResourcesControl.Manager m_ResControl;
    private static System.Reflection.Assembly assembly = null;

    public static AResourcesControl.Manager Get()
    {
      return Get("res", 1);
    }

    public static AResourcesControl.Manager Get(long Lang)
    {
      return Get("res", Lang);
    }

    /// <summary>
    /// Example: Get(2) followed by Get("img", 3) returns the manager built for "res" and language 2
    /// both times.
    /// </summary>
    public static AResourcesControl.Manager Get(string SubPath, long Lang)
    {
      if (m_ResControl == null)
      {
        m_ResControl = new AResourcesControl.Manager(MainAssembly, Lang, SubPath);
        // When Check returns null, the same object is kept and only its Language is switched; the
        // culture manager below builds a new object instead.
        if (m_ResControl.Check() == null)
        {
          m_ResControl.Language = 1;//default - english
        }
      }
      return m_ResControl;
    }

    /// <summary>
    /// Read only when a manager is constructed, so a change after the first Get has no effect on
    /// the cached manager here.
    /// </summary>
    public static System.Reflection.Assembly MainAssembly
    {
      set
      { assembly = value; }

      get
      {
        if (assembly == null)
        {
          return System.Reflection.Assembly.GetExecutingAssembly();
        }
        else
        {
          return assembly;
        }
      }
    }
  }


    /// <summary>
    /// Unlike the class above, its manager is rebuilt on demand. m_Language and m_CultureInfo are
    /// tracked separately while m_ResControl is shared, so either Get overload can return the
    /// manager last built by the other one.
    /// </summary>
    internal class AResourcesControlCultureManager
  {
    private static System.Reflection.Assembly assembly = null;
    /// <summary>
    /// Starts at -1, so the first Get(long) with any other value goes through ReGet.
    /// </summary>
    private static long m_Language = -1;
    private static string m_CultureInfo = "";
    private static AResourcesControl.CultureManager m_ResControl = null;
    /// <summary>
    /// Lazily filled caches for UserCurrentCulture and UserCurrentUICulture; the Temp pair holds
    /// the thread cultures saved by CurrentThreadCultureSet.
    /// </summary>
    private static System.Globalization.CultureInfo CurrentUICultureRef = null;
    private static System.Globalization.CultureInfo CurrentCultureRef = null;
    private static System.Globalization.CultureInfo TempUICultureRef = null;
    private static System.Globalization.CultureInfo TempCultureRef = null;

    [DllImport("kernel32.dll", EntryPoint = "GetSystemDefaultLCID")]
    static extern IntPtr GetSystemDefaultLCID();

    public static System.Reflection.Assembly MainAssembly
    {
      set
      { assembly = value; }

      get
      {
        if (assembly == null)
        {
          return System.Reflection.Assembly.GetExecutingAssembly();
        }
        else
        {
          return assembly;
        }
      }
    }

    /// <summary>
    /// Returns null until one of the Get or ReGet overloads has built a manager.
    /// </summary>
    public static AResourcesControl.CultureManager Get()
    {
      return m_ResControl;
    }

    public static AResourcesControl.CultureManager Get(long Lang)
    {
      if (Lang != m_Language)
      {
        m_Language = Lang;
        return ReGet(Lang);
      }

      // Reached only when Lang equals m_Language; a manager is built here only if none exists yet,
      // for example on a first call of Get(-1).
      if (m_ResControl == null)
      {
        m_ResControl = new AResourcesControl.CultureManager(MainAssembly, Lang);
        if (m_ResControl.Check() == null)
        {
          m_ResControl = new AResourcesControl.CultureManager(MainAssembly, 1);
        }
      }
      return m_ResControl;
    }

    /// <summary>
    /// Always builds a fresh manager and replaces the shared one. It does not update m_Language, so
    /// calling it directly leaves the change check in Get(long) as it was.
    /// </summary>
    public static AResourcesControl.CultureManager ReGet(long Lang)
    {
      m_ResControl = new AResourcesControl.CultureManager(MainAssembly, Lang);
      if (m_ResControl.Check() == null)
      {
        m_ResControl = new AResourcesControl.CultureManager(MainAssembly, 1);
      }
      return m_ResControl;
    }

    public static AResourcesControl.CultureManager Get(string CultureInfoName)
    {
      // Rebuilds when the name changes or when the stored name no longer matches the thread's UI
      // culture. For example, with de-DE stored and the thread on en-US, every Get("de-DE") call
      // rebuilds.
      if ((CultureInfoName != m_CultureInfo) || (m_CultureInfo != System.Threading.Thread.CurrentThread.CurrentUICulture.Name))
      {
        m_CultureInfo = CultureInfoName;
        return ReGet(CultureInfoName);
      }
        
      if (m_ResControl == null)
      {
        m_ResControl = new AResourcesControl.CultureManager(MainAssembly, CultureInfoName);
        if (m_ResControl.Check() == null)
        {
          m_ResControl = new AResourcesControl.CultureManager(MainAssembly, "en-US");
        }
      }
      return m_ResControl;
    }

    /// <summary>
    /// Falls back to en-US when Check returns null for the requested culture.
    /// </summary>
    public static AResourcesControl.CultureManager ReGet(string CultureInfoName)
    {
      m_ResControl = new AResourcesControl.CultureManager(MainAssembly, CultureInfoName);
      if (m_ResControl.Check() == null)
      {
        m_ResControl = new AResourcesControl.CultureManager(MainAssembly, "en-US");
      }
      return m_ResControl;
    }


    /// <summary>
    /// Saves the current cultures, then sets both the UI and the formatting culture to CultureName.
    /// A second call before restoring overwrites the saved pair, so only one level can be undone.
    /// </summary>
    public static void CurrentThreadCultureSet(string CultureName)
    {
      TempUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture;
      TempCultureRef = System.Threading.Thread.CurrentThread.CurrentCulture;
      System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureName);
      System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureName);
    }

    /// <summary>
    /// Must follow CurrentThreadCultureSet; before any Set call the saved fields are still null.
    /// </summary>
    public static void CurrentThreadCultureRestore()
    {
      System.Threading.Thread.CurrentThread.CurrentUICulture = TempUICultureRef;
      System.Threading.Thread.CurrentThread.CurrentCulture = TempCultureRef;
    }

    /// <summary>
    /// Built once from the system default LCID rather than from the thread culture. If that LCID
    /// gives no usable CultureInfo, the thread's culture at the time of the first read is cached
    /// instead.
    /// </summary>
    public static System.Globalization.CultureInfo UserCurrentCulture
    {
      get
      {
        if (CurrentCultureRef == null)
        {
          try
          {
            CurrentCultureRef = new System.Globalization.CultureInfo((int)GetSystemDefaultLCID());
          }
          catch (Exception)
          {
            CurrentCultureRef = System.Threading.Thread.CurrentThread.CurrentCulture;
          }
        }
        return CurrentCultureRef;
      }
    }

    /// <summary>
    /// Same lookup as UserCurrentCulture but cached separately, with the thread's UI culture as the
    /// fallback.
    /// </summary>
    public static System.Globalization.CultureInfo UserCurrentUICulture
    {
      get
      {
        if (CurrentUICultureRef == null)
        {
          try
          {
            CurrentUICultureRef = new System.Globalization.CultureInfo((int)GetSystemDefaultLCID());
          }
          catch (Exception)
          {
            CurrentUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture;
          }
        }
        return CurrentUICultureRef;
      }
    }
  }

}
