/*
 * Builds the REX service context for Civil 3D once per REXCivil3DContext instance and returns the
 * same object on every later Get. The build sets service mode and loads the engine. When the
 * AutoCAD COM application and the Civil 3D application are reachable, it takes the culture from
 * the regional whose LCID matches Civil 3D's locale and decides between metric and imperial units.
 * Finally it stamps the product version and writes the units again.
 */
namespace REX.Common {
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Autodesk.REX.Framework;
    using Autodesk.REX.Framework.Application;
    using RexApplication = Autodesk.REX.Framework.Application;
    using Autodesk.AutoCAD.Interop;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AECC.Interop.UiLand;
    using Autodesk.AECC.Interop.Land;
    using Autodesk.Common.AResourcesControl;

  /// <summary>
  /// Класс однократного создания контекст сервиса REX
  /// </summary>
  public class REXCivil3DContext
  {
    REXContext contextRef = null;

    /// <summary>
    /// Returns null until Get(VersionName, AppVersionName) has run on this instance.
    /// </summary>
    public REXContext Get()
    {
        return contextRef;
    }

    //получение и, если контекст не создавался, создание контекста сервиса REX
    public REXContext Get(string VersionName, string AppVersionName)
    {
        //только первый раз будет создаваться, потом контекст вернет уже созданный
      if (contextRef != null)
        return contextRef;

      //есть null, надо создавать новый контекст
      contextRef = new REXContext();

      contextRef.Control.Mode = REXMode.eService;
      contextRef.Control.ControlMode = REXControlMode.eInternal;

      contextRef.Control.EngineVersion = VersionName;
      contextRef.Product.Type = REXInterfaceType.eAutodeskCivil3D;
      contextRef.Product.VersionName = VersionName;

      // The local named REX shadows the REX namespace inside this method.
      REXEnvironment REX = new REXEnvironment(VersionName);
      REX.LoadEngine(ref contextRef);

      // Holds the detected units until after SetProductVersion; it stays metric when no Civil 3D
      // application is found.
      REXUnitsSystemType unitsSystem = REXUnitsSystemType.eMetric;
      AcadApplication acApp = Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication as AcadApplication;

      if (acApp != null)
      {
          // Both objects are stored even when the cast to the Civil 3D application gives null.
          AeccApplication Civil3DApp = acApp.GetInterfaceObject(REXConst.REX_Civil3DProgIdApp) as AeccApplication;
          contextRef.Product.Objects.Add("Civil3DApplication", Civil3DApp);
          contextRef.Product.Objects.Add("Civil3DACadApplication", acApp);
          if (Civil3DApp != null)
          {
            REX.LoadSettings();
            // The first regional whose LCID matches wins; with no match, the culture and language
            // are not set here.
            foreach (REXRegional r in REX.Settings.Regionals)
            {
              if (r.LCID == Civil3DApp.LocaleId)
              {
                contextRef.Control.CultureInfoName = r.Name;
                contextRef.Control.Language = Autodesk.Common.AResourcesControl.Manager.GetLanguage(r.Name); //метод класса что возвращает код языка по имени культуры
                break;
              }
            }
            // The profile check decides only when there is no active document. Otherwise the
            // drawing units decide: either imperial type gives imperial, and any other unit gives
            // metric.
            bool IsMetricProject = (Civil3DApp.Preferences.Profiles.ActiveProfile == "<<C3D_Metric>>");
          AeccDocument CivilActiveDoc = ((AeccDocument)Civil3DApp.ActiveDocument);
          if (CivilActiveDoc != null)
          {
            if ((CivilActiveDoc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits == AeccDrawingUnitType.aeccDrawingUnitTypeImperialInternational) || (CivilActiveDoc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits == AeccDrawingUnitType.aeccDrawingUnitTypeImperialUS))
            {
              IsMetricProject = false;
            }
            else
            {
              IsMetricProject = true;
            }
          }
          contextRef.Control.UnitsSystem = ((IsMetricProject) ? REXUnitsSystemType.eMetric : REXUnitsSystemType.eImperial);
          unitsSystem = contextRef.Control.UnitsSystem;
          contextRef.Engine.Units.UnitsSystem = contextRef.Control.UnitsSystem;
        }
      }

    // Example: an assembly version 2.3.x passes "2.3".
    REXController.SetProductVersion(ref contextRef, Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor); 
    // This reapplies the units detected above after the product version, defaulting to metric.
    contextRef.Control.UnitsSystem = unitsSystem;
    contextRef.Engine.Units.UnitsSystem = contextRef.Control.UnitsSystem;
    
    return contextRef;
    }
  }
}
