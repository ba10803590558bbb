// Stand-in for the CAD host's road API (Autodesk.Civil.ApplicationServices): reading the road objects of a drawing file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Settings;
namespace Autodesk.Civil.ApplicationServices
{
    /// <summary>
    /// Reads the road objects of a drawing: the content of its CivilDrawingData named object,
    /// stored in the drawing file as
    ///
    ///   &lt;Object Name="Civil" Type="Autodesk.Civil.ApplicationServices.CivilDrawingData"
    ///      project="" units="Meters" coordinateSystem="code" angleUnit="Degree" distanceUnit="Meter" ...&gt;
    ///     &lt;CoordinateSystem code="" description="" datum=""/&gt;
    ///     &lt;ShapeStyle name="" color=""/&gt;  &lt;LinkStyle .../&gt;  &lt;FeatureLineStyle .../&gt;
    ///     &lt;CodeSetStyle name=""&gt;&lt;Item type="Shape|Link" style="" render=""/&gt;&lt;/CodeSetStyle&gt;
    ///     &lt;Alignment name="" x="" y="" direction="(degrees)" station=""&gt;
    ///       &lt;Line length=""/&gt; &lt;Arc length="" radius="" clockwise="true|false"/&gt;
    ///       &lt;Spiral length="" radiusIn="" radiusOut="" clockwise=""/&gt;   (no radius: straight)
    ///       &lt;Profile name="" type="FinishedGround|ExistingGround"&gt;&lt;PVI station="" elevation="" curveLength=""/&gt;&lt;/Profile&gt;
    ///     &lt;/Alignment&gt;
    ///     &lt;Assembly name="" codeSetStyle="" color=""&gt;&lt;Subassembly name="" color=""&gt;
    ///       &lt;Point codes="a,b" offset="" elevation=""/&gt; &lt;Link codes="" points="0 1"/&gt; &lt;Shape codes="" links="0 1 2"/&gt;
    ///     &lt;/Subassembly&gt;&lt;/Assembly&gt;
    ///     &lt;Corridor name="" description="" codeSetStyle="" featureLineStyle=""&gt;
    ///       &lt;Baseline name="" alignment="" profile=""&gt;&lt;Region name="" assembly="" start="" end="" frequency=""/&gt;&lt;/Baseline&gt;
    ///     &lt;/Corridor&gt;
    ///   &lt;/Object&gt;
    ///
    /// Colours are "r,g,b", an index 1-255, or "ByLayer". A drawing without the object has no road
    /// objects. The project attribute is the drawing's project name.
    /// </summary>
    public static partial class CivilDrawingReader
    {
        public static void Read(Database database, CivilDocument document)
        {
            // Only the first CivilDrawingData among the named objects is read; any others are
            // ignored.
            var data = database.NamedObjects.Values.Select(id => id.Object).OfType<CivilDrawingData>().FirstOrDefault();
            if (data == null)
                return;
            var civil = data.Element;
            database.ProjectName = (string)civil.Attribute("project") ?? string.Empty;

            var settings = document.Settings.DrawingSettings;
            settings.UnitZoneSettings.DrawingUnits = Enum<DrawingUnitType>(civil, "units", DrawingUnitType.Meters);
            settings.UnitZoneSettings.CoordinateSystemCode = (string)civil.Attribute("coordinateSystem");
            // Both imperial unit kinds count as non-metric, so units="ImperialUS" with no
            // distanceUnit gives Foot for distance and Inch for dimensions.
            var metric = settings.UnitZoneSettings.DrawingUnits == DrawingUnitType.Meters;
            var ambient = settings.AmbientSettings;
            ambient.Angle.Unit.Value = Enum<AngleUnitType>(civil, "angleUnit", AngleUnitType.Degree);
            ambient.Direction.Unit.Value = Enum<AngleUnitType>(civil, "directionUnit", AngleUnitType.Degree);
            ambient.Distance.Unit.Value = Enum<LinearUnitType>(civil, "distanceUnit", metric ? LinearUnitType.Meter : LinearUnitType.Foot);
            ambient.Dimension.Unit.Value = Enum<LinearUnitType>(civil, "dimensionUnit", metric ? LinearUnitType.Millimeter : LinearUnitType.Inch);
            ambient.Area.Unit.Value = Enum<AreaUnitType>(civil, "areaUnit", metric ? AreaUnitType.SquareMeter : AreaUnitType.SquareFoot);
            ambient.Volume.Unit.Value = Enum<VolumeUnitType>(civil, "volumeUnit", metric ? VolumeUnitType.CubicMeter : VolumeUnitType.CubicFoot);
            foreach (var e in civil.Elements("CoordinateSystem"))
                SettingsUnitZone.AddCoordinateSystem(new SettingsCoordinateSystem { Code = (string)e.Attribute("code"), Description = (string)e.Attribute("description"), Datum = (string)e.Attribute("datum") });

            // Keys carry the element kind as a prefix, such as "LinkStyle:Curb", so a shape style
            // and a link style may share a name; a repeated name keeps the later id.
            var styles = new Dictionary<string, ObjectId>();
            foreach (var e in civil.Elements("ShapeStyle"))
            {
                var style = new ShapeStyle { Name = (string)e.Attribute("name") };
                style.AreaFill.Color = style.Border.Color = ReadColor(e);
                document.Styles.ShapeStyles.Add(styles["ShapeStyle:" + style.Name] = database.AddDBObject(style));
            }
            foreach (var e in civil.Elements("LinkStyle"))
            {
                var style = new LinkStyle { Name = (string)e.Attribute("name") };
                style.Link.Color = ReadColor(e);
                document.Styles.LinkStyles.Add(styles["LinkStyle:" + style.Name] = database.AddDBObject(style));
            }
            foreach (var e in civil.Elements("FeatureLineStyle"))
            {
                var style = new FeatureLineStyle { Name = (string)e.Attribute("name") };
                style.Line.Color = ReadColor(e);
                styles["FeatureLineStyle:" + style.Name] = database.AddDBObject(style);
            }
            foreach (var e in civil.Elements("CodeSetStyle"))
            {
                var style = new CodeSetStyle { Name = (string)e.Attribute("name") };
                foreach (var item in e.Elements("Item"))
                {
                    var type = Enum<SubassemblySubentityStyleType>(item, "type", SubassemblySubentityStyleType.Shape);
                    // Any item type other than Link, including a missing one, is looked up among
                    // shape styles; a name not found gives ObjectId.Null.
                    var prefix = (type == SubassemblySubentityStyleType.Link ? "LinkStyle:" : "ShapeStyle:");
                    style.Items.Add(new CodeSetStyleItem
                    {
                        StyleType = type,
                        MaterialAreaFillStyleId = Lookup(styles, prefix + (string)item.Attribute("style")),
                        RenderMaterialStyleId = Lookup(styles, prefix + (string)item.Attribute("render")),
                    });
                }
                document.Styles.CodeSetStyles.Add(styles["CodeSetStyle:" + style.Name] = database.AddDBObject(style));
            }

            var alignments = new Dictionary<string, Alignment>();
            var profiles = new Dictionary<string, Profile>();
            foreach (var e in civil.Elements("Alignment"))
            {
                var alignment = new Alignment { Name = (string)e.Attribute("name") };
                var start = new Point2d(Number(e, "x"), Number(e, "y"));
                // Direction is read in degrees and turned into radians, so 90 becomes about
                // 1.5708.
                var direction = Number(e, "direction") * Math.PI / 180;
                var station = Number(e, "station");
                foreach (var g in e.Elements())
                {
                    var length = Number(g, "length");
                    // A clockwise element gets negative curvature: an arc of radius 200 with
                    // clockwise="true" gives k = -0.005 at both ends.
                    var sign = (bool?)g.Attribute("clockwise") == true ? -1 : 1;
                    switch (g.Name.LocalName)
                    {
                        case "Line":
                            alignment.Append(new AlignmentLine(), AlignmentEntityType.Line, length, 0, 0, start, direction, station);
                            break;
                        case "Arc":
                            var k = sign / Number(g, "radius");
                            alignment.Append(new AlignmentArc(), AlignmentEntityType.Arc, length, k, k, start, direction, station);
                            break;
                        case "Spiral":
                            alignment.Append(new AlignmentSpiral(), AlignmentEntityType.Spiral, length, sign * Curvature(g, "radiusIn"), sign * Curvature(g, "radiusOut"), start, direction, station);
                            break;
                    }
                }
                database.AddDBObject(alignment);
                    alignments[alignment.Name] = alignment;
                foreach (var p in e.Elements("Profile"))
                {
                    var profile = new Profile { Name = (string)p.Attribute("name"), ProfileType = Enum<ProfileType>(p, "type", ProfileType.FinishedGround) };
                    foreach (var pvi in p.Elements("PVI"))
                        profile.PVIList.Add(new ProfilePVI { Station = Number(pvi, "station"), Elevation = Number(pvi, "elevation"), VerticalCurveLength = Number(pvi, "curveLength") });
                    alignment.ProfileIds.Add(database.AddDBObject(profile));
                    profiles[alignment.Name + "/" + profile.Name] = profile;
                }
            }

            var assemblies = new Dictionary<string, Assembly>();
            foreach (var e in civil.Elements("Assembly"))
            {
                var assembly = new Assembly { Name = (string)e.Attribute("name"), Color = ReadColor(e) };
                database.AddDBObject(assembly);
                assembly.CodeSetStyleId = Lookup(styles, "CodeSetStyle:" + (string)e.Attribute("codeSetStyle"));
                foreach (var s in e.Elements("Subassembly"))
                {
                    var subassembly = new Subassembly { Name = (string)s.Attribute("name"), Color = ReadColor(s), AssemblyId = assembly.ObjectId };
                    foreach (var p in s.Elements("Point"))
                        subassembly.PointList.Add(new AssemblyPoint { Codes = Codes(p), Offset = Number(p, "offset"), Elevation = Number(p, "elevation") });
                    foreach (var l in s.Elements("Link"))
                        subassembly.LinkList.Add(new AssemblyLink { Codes = Codes(l), Points = Indexes(l, "points") });
                    foreach (var sh in s.Elements("Shape"))
                        subassembly.ShapeList.Add(new AssemblyShape { Codes = Codes(sh), Links = Indexes(sh, "links") });
                    database.AddDBObject(subassembly);
                    assembly.SubassemblyList.Add(subassembly);
                }
                assemblies[assembly.Name] = assembly;
            }

            foreach (var e in civil.Elements("Corridor"))
            {
                var corridor = new Corridor { Name = (string)e.Attribute("name"), Description = (string)e.Attribute("description") ?? string.Empty };
                database.AddDBObject(corridor);
                corridor.CodeSetStyleId = Lookup(styles, "CodeSetStyle:" + (string)e.Attribute("codeSetStyle"));
                foreach (var b in e.Elements("Baseline"))
                {
                    var alignmentName = (string)b.Attribute("alignment");
                    // An alignment or profile name not read above throws KeyNotFoundException,
                    // while an unknown assembly below only leaves the region's Assembly null.
                    var baseline = new Baseline
                    {
                        Name = (string)b.Attribute("name"),
                        Alignment = alignments[alignmentName],
                        Profile = profiles[alignmentName + "/" + (string)b.Attribute("profile")],
                        FeatureLineStyleId = Lookup(styles, "FeatureLineStyle:" + (string)e.Attribute("featureLineStyle")),
                        BaselineGUID = new Guid(corridor.Handle.GetHashCode(), (short)corridor.Baselines.Count, 0, new byte[8]),
                    };
                    foreach (var r in b.Elements("Region"))
                    {
                        Assembly assembly;
                        assemblies.TryGetValue((string)r.Attribute("assembly") ?? string.Empty, out assembly);
                        baseline.BaselineRegions.Add(new BaselineRegion
                        {
                            Name = (string)r.Attribute("name"),
                            Baseline = baseline,
                            Assembly = assembly,
                            StartStation = Number(r, "start"),
                            EndStation = Number(r, "end"),
                            Frequency = Number(r, "frequency"),
                        });
                    }
                    corridor.Baselines.Add(baseline);
                }
                document.CorridorCollection.Add(corridor.ObjectId);
            }
            ReadStrings(database, document, civil);
        }

        private static ObjectId Lookup(Dictionary<string, ObjectId> ids, string key)
        {
            ObjectId id;
            return ids.TryGetValue(key, out id) ? id : ObjectId.Null;
        }

        private static double Number(XElement e, string name)
        {
            var value = (string)e.Attribute(name);
            // A missing or empty attribute reads as 0; other text is parsed with the invariant
            // culture, so "12.5" and not "12,5".
            return string.IsNullOrEmpty(value) ? 0 : double.Parse(value, CultureInfo.InvariantCulture);
        }

        private static double Curvature(XElement e, string name)
        {
            var radius = Number(e, name);
            return radius == 0 ? 0 : 1 / radius;
        }

        private static string[] Codes(XElement e)
        {
            return ((string)e.Attribute("codes") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static int[] Indexes(XElement e, string name)
        {
            return ((string)e.Attribute(name) ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        }

        private static T Enum<T>(XElement e, string name, T defaultValue) where T : struct
        {
            T value;
            // A missing attribute, or text that Enum.TryParse rejects (it is case-sensitive here),
            // gives the default.
            return System.Enum.TryParse((string)e.Attribute(name), out value) ? value : defaultValue;
        }

        private static Color ReadColor(XElement e)
        {
            var text = (string)e.Attribute("color");
            if (string.IsNullOrEmpty(text))
                return null;
            if (text == "ByLayer")
                return Color.FromColorIndex(ColorMethod.ByLayer, 256);
            var parts = text.Split(',');
            if (parts.Length == 3)
                return Color.FromRgb(byte.Parse(parts[0]), byte.Parse(parts[1]), byte.Parse(parts[2]));
            return Color.FromColorIndex(ColorMethod.ByAci, short.Parse(text));
        }
    }
}
