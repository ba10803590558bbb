using Autodesk.REX.Framework;

namespace REX.DBridgesBoxGirder
{
    /// <summary>
    /// The application object the framework creates for the box-girder module; it holds one extension.
    /// </summary>
    public class Application : REXApplication
    {
        Extension AppExtension;

        public Application()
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

        public override string GetText(string Name)
        {
            return AppExtension.OnGetText(Name);
        }
    }
}
