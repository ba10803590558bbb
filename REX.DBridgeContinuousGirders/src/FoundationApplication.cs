/*
 * The REX application object creates one Extension bound to itself at construction. It returns
 * that Extension from GetExtension and forwards every text lookup to it, while OnCreate simply
 * reports success.
 */
using Autodesk.REX.Framework;

using REX.Common;

namespace REX.DBridgeContinuousGirders
{
  public class FoundationApplication : REXApplication
  {
    Extension AppExtension;

    public FoundationApplication()
    {
      AppExtension = new Extension(this);
    }

    public override bool OnCreate()
    {
      return true;
    }

    public override REXExtension GetExtension()
    {
      return AppExtension;
    }

    //Override GetVersion To Give Our Own

    public override string GetVersion(REXVersionType Version)
    {
      switch (Version)
      {
        // The extension API version and both extension version kinds share one value.
        case REXVersionType.MajorExtensionAPI:
        case REXVersionType.MajorExtension:
        case REXVersionType.MinorExtension:
          return "1.0";
        case REXVersionType.MajorSystem:
          return "2.3";
        case REXVersionType.MinorSystem:
          return "2.3";
      }

      // Any version kind not listed above yields an empty string.
      return "";
    }
	
    public override string GetText(string Name)
    {
      return AppExtension.OnGetText(Name);
    }
  }
}
