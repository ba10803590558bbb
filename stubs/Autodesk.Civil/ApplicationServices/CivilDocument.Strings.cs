// Stand-in for the CAD host's road API (Autodesk.Civil.ApplicationServices): the alignments, sites and surfaces of a road document.
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
namespace Autodesk.Civil.ApplicationServices
{
    public partial class CivilDocument
    {
        private readonly ObjectIdCollection _siteIds = new ObjectIdCollection();
        private readonly ObjectIdCollection _surfaceIds = new ObjectIdCollection();

        /// <summary>The alignments of the drawing (read from its road objects or made since), in the order they were added.</summary>
        public ObjectIdCollection GetAlignmentIds()
        {
            var database = Documents.First(d => d.Value == this).Key;
            var ids = new ObjectIdCollection();
            foreach (var alignment in database.Objects.OfType<Alignment>().Where(a => !a.IsErased).ToList())
                ids.Add(alignment.ObjectId);
            return ids;
        }

        public ObjectIdCollection GetSiteIds()
        {
            return _siteIds;
        }

        public ObjectIdCollection GetSurfaceIds()
        {
            return _surfaceIds;
        }

        internal static CivilDocument Of(SettingsRoot settings)
        {
            return Documents.Values.First(d => d.Settings == settings);
        }
    }
}
