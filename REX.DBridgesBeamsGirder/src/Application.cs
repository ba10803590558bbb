using Autodesk.REX.Framework;
using RoadDataModel.Road;

namespace REX.DBridgesBeamsGirder
{
    /// <summary>
    /// The application object the framework creates for the beams-and-girders module; it holds one
    /// extension. Other extensions create it to let the user pick a road (GetRoad).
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

        /// <summary>
        /// The road the extension was created with (picked in the road definition when created).
        /// </summary>
        public RoadPart GetRoad()
        {
            return AppExtension.Road;
        }
    }
}
