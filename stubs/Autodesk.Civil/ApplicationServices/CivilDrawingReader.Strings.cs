// Stand-in for the CAD host's road API (Autodesk.Civil.ApplicationServices): reading the styles, label sets, sites and
// surfaces of a drawing file, kept in its Civil element as
//   <AlignmentStyle name=""/> <AlignmentLabelSetStyle name=""/> <ProfileStyle name=""/> <ProfileLabelSetStyle name=""/>
//   <Site name=""/>
//   <Surface name=""><Point x="" y="" z=""/>... <Triangle points="0 1 2"/>...</Surface>
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
namespace Autodesk.Civil.ApplicationServices
{
    public static partial class CivilDrawingReader
    {
        private static void ReadStrings(Database database, CivilDocument document, XElement civil)
        {
            foreach (var e in civil.Elements("AlignmentStyle"))
                document.Styles.AlignmentStyles.Add(database.AddDBObject(new AlignmentStyle { Name = (string)e.Attribute("name") }));
            foreach (var e in civil.Elements("AlignmentLabelSetStyle"))
                document.Styles.LabelSetStyles.AlignmentLabelSetStyles.Add(database.AddDBObject(new AlignmentLabelSetStyle { Name = (string)e.Attribute("name") }));
            foreach (var e in civil.Elements("ProfileStyle"))
                document.Styles.ProfileStyles.Add(database.AddDBObject(new ProfileStyle { Name = (string)e.Attribute("name") }));
            foreach (var e in civil.Elements("ProfileLabelSetStyle"))
                document.Styles.LabelSetStyles.ProfileLabelSetStyles.Add(database.AddDBObject(new ProfileLabelSetStyle { Name = (string)e.Attribute("name") }));
            foreach (var e in civil.Elements("Site"))
                document.GetSiteIds().Add(database.AddDBObject(new Site { Name = (string)e.Attribute("name") }));
            foreach (var e in civil.Elements("Surface"))
            {
                var surface = new Surface { Name = (string)e.Attribute("name") };
                var points = e.Elements("Point").Select(p => new Point3d(Number(p, "x"), Number(p, "y"), Number(p, "z"))).ToArray();
                foreach (var t in e.Elements("Triangle"))
                    surface.Triangles.Add(Indexes(t, "points").Select(i => points[i]).ToArray());
                document.GetSurfaceIds().Add(database.AddDBObject(surface));
            }
        }
    }
}
