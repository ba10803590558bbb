using System;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.REX.Framework;

namespace REX.Common.Start
{
  /// <summary>
  /// The host side of a start. OnStartup builds the user interface in this order: OnSetContext,
  /// OnBeginUI (false stops here), OnCreatePanel, the framework's own buttons (CreateContext
  /// EXTERNAL), the buttons of the installed modules (CreateContext ITEMS; with InCategories one
  /// pulldown per category holding its modules), OnEndUI. The host proxy overrides the On* members.
  /// </summary>
  public class REXStartProxy
  {
    /// <summary>
    /// The context of the host; a field, since the host proxy passes it by reference.
    /// </summary>
    public REXContext Context;

    /// <summary>
    /// The framework settings read at startup (installed modules; GetEnv gives the environment).
    /// </summary>
    protected REXSettings setRef;

    public bool OpenPlatform { get; set; }
    public bool InCategories { get; set; }
    public bool PanelAsCategory { get; set; }
    public bool UIGrouping { get; set; }
    public int BigButtonsLimit { get; set; }
    public UIComponents ShowComponents { get; set; }
    public bool ExternalAsCategory { get; set; }
    public bool IsConfiguring { get; set; }

    /// <summary>
    /// Which buttons are being created while OnCreateButton and the like run.
    /// </summary>
    public ButtonsContext CreateContext { get; protected set; }

    public virtual bool OnStartup()
    {
      OnSetContext();

      REXEnvironment env = new REXEnvironment(Context != null && !String.IsNullOrEmpty(Context.Control.EngineVersion) ? Context.Control.EngineVersion : REXVersionControl.ENG_DedicatedVersionName);
      env.LoadSettings();
      setRef = env.Settings;

      if (!OnBeginUI())
        return false;

      OnCreatePanel(GetText("strModules", "Extensions"), true, setRef.Modules.Count > 0);

      CreateContext = ButtonsContext.EXTERNAL;
      OnCreateButton(null, new ButtonData("Manager", GetText("strManager", "Manager")));
      OnCreateButton(null, new ButtonData("Modifier", GetText("strModify", "Modify")));
      OnCreateButton(null, new ButtonData("Remover", GetText("strDelete", "Delete")));
      OnCreateSeparator(null);

      CreateContext = ButtonsContext.ITEMS;
      Dictionary<string, ButtonData> categories = new Dictionary<string, ButtonData>();
      foreach (REXModule module in setRef.Modules)
      {
        ButtonData parent = null;
        if (InCategories && !String.IsNullOrEmpty(module.Category) && !categories.TryGetValue(module.Category, out parent))
        {
          parent = new ButtonData(module.Category, module.Category);
          categories.Add(module.Category, parent);
          OnCreatePulldownButton(null, parent);
        }

        ButtonData button = new ButtonData(module.Name, module.Text);
        button.ImagePath = module.Image;
        button.LargeImagePath = module.Image;
        OnCreateButton(parent, button);
      }

      OnEndUI();
      return true;
    }

    public virtual bool OnShutdown()
    {
      return true;
    }

    private string GetText(string name, string defaultText)
    {
      string text = OnGetText(name);
      return String.IsNullOrEmpty(text) ? defaultText : text;
    }

    protected virtual string OnGetAssemblyName()
    {
      return "";
    }

    protected virtual string OnGetText(string Name)
    {
      return "";
    }

    protected virtual void OnSetContext()
    {
    }

    protected virtual bool OnBeginUI()
    {
      return true;
    }

    protected virtual void OnEndUI()
    {
    }

    protected virtual void OnCreatePanel(string Name, bool isExternal, bool isItems)
    {
    }

    protected virtual void OnCreateButton(ButtonData Parent, ButtonData Button)
    {
    }

    protected virtual void OnCreatePulldownButton(ButtonData Parent, ButtonData Button)
    {
    }

    protected virtual List<ButtonData> OnCreateStackedButton(ButtonData Parent, ButtonData Button1, ButtonData Button2, ButtonData Button3)
    {
      return new List<ButtonData>();
    }

    protected virtual void OnCreateSeparator(ButtonData Parent)
    {
    }

    /// <summary>
    /// Loads the assembly file, makes an instance of the class and calls the method without
    /// arguments; returns what it returns, or null when that fails (the failure is logged).
    /// </summary>
    protected object RunClass(string AssemblyFile, string ClassName, string MethodName)
    {
      try
      {
        Assembly assembly = Assembly.LoadFrom(AssemblyFile);
        Type type = assembly.GetType(ClassName, true);
        object instance = Activator.CreateInstance(type);
        return type.GetMethod(MethodName, Type.EmptyTypes).Invoke(instance, null);
      }
      catch (Exception ex)
      {
        REXLogger.Log(REXLogger.Level.ERROR, "RunClass " + ClassName + "." + MethodName + " (" + AssemblyFile + ")", ex);
        return null;
      }
    }
  }
}
