/*
 * Builds the drawing geometry for a bridge model in an AutoCAD/Civil 3D drawing and stores the
 * bridge data with it. Create asks each creatable element's Civil3D part to create and update
 * itself. It then takes whatever entities are in CivilBridgeEntity, shifts them by the extension's
 * center point scaled to drawing units, and adds them to model space and to a new group. The
 * bridge description and a serialized data file are saved on that group, and the previously
 * recorded bridge object is erased. The remaining public methods build cross-section regions
 * (deck, barrier, haunch) and solids (girders, bearings, pedestals, abutments, piers). Each shape
 * is built around the origin, then rotated by the negative azimuth or by RotateEntity, and finally
 * moved into place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.CivilSupport;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;
using REX.Common;
using REX.Mathematics;
using RoadDataModel.Common;
using RoadDataModel.Road;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace REX.Bridges.Common.Extension.Civil3D
{
    /// <summary>
    /// Most geometry methods return entities that are not yet in any database; the deck section is
    /// the only one that touches model space, and only temporarily. Adding the results to a drawing
    /// is left to the caller or to the CivilBridgeEntity path in Create.
    /// </summary>
    public class BFactoryCivil3D : BFactory
    {
        /// <summary>
        /// In this file only ConstantHeight changes geometry: CreateCrossSectionForDeck adds a
        /// bottom vertex under the axis for it. Every other value leaves the bottom as one straight
        /// edge between the two lower corners.
        /// </summary>
        public enum DeckType
        {
            ConstantHeight,
            InconstHeight,
            Flat_UsedOnlySlopeRight,
            None = 999
        }

        public enum GirderType
        {
            ConstantHeight,
            VariableHeightTwoLines,
            VariableHeightTwoArcs
        }

        /// <summary>
        /// Null until Create puts a new list in it; it is also reachable through the public
        /// CivilBridgeEntity property.
        /// </summary>
        private List<Entity> _CivilBridgeEntity = null;

        /// <summary>
        /// Multiplies every slope input in the section, abutment and pier methods; at 1.0 it keeps
        /// the callers' sign convention unchanged.
        /// </summary>
        private readonly double signSlope = 1.0;

        public BFactoryCivil3D(BExtension extension) : base(extension)
        {
        }

        /// <summary>
        /// Elements whose Civil3D part is null are skipped and do not advance the counter, so the
        /// progress numbers count only elements that have such a part.
        /// </summary>
        protected void CreateElement(BElement element, ref int numberElement, int countElements)
        {
            if (element.Civil3D != null)
            {
                try
                {
                    // The counter is raised before progress is reported, so the first element is
                    // shown as 1 of countElements; it stays raised even if Create or Update then
                    // throws.
                    numberElement = numberElement + 1;
                    Extension.ProgressBridge.StepCreatingCivilElement(numberElement, countElements, element);
                    element.Civil3D.Create();
                    element.Civil3D.Update();
                }
                catch (Exception er)
                {
                    // Any exception from one element is swallowed so the remaining elements are
                    // still created; nothing is reported for the failed element.
                    er.ToString();
                }
            }
        }

        /// <summary>
        /// Runs the whole creation in one transaction: elements, placement of collected entities,
        /// group, serialized data, and removal of the old bridge object. The result is always true;
        /// failures in serialization are only reported through Extension.Errors.
        /// </summary>
        public override bool Create(BBridge bridge)
        {
            GC.Collect();
            bool result = true;
            // A new list on every run, so entities from an earlier run cannot be appended a second
            // time.
            CivilBridgeEntity = new List<Entity>();
            bridge.PresetName();
            Document ActiveDocument = Extension.ExtensionCivil.AcadDocumentRef;
            Database database = ActiveDocument.Database;
            Editor editor = ActiveDocument.Editor;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                BlockTableRecord modelSpace = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                // The bridge key followed by a new GUID is given to the new group, so each run's
                // group carries a distinct key string.
                string group_key = CivilSerializerHelper.BridgeKey + Guid.NewGuid().ToString();
                Group group = new Group(group_key, true);
                DBDictionary dictionary = (DBDictionary)transaction.GetObject(database.GroupDictionaryId, OpenMode.ForWrite, true);
                // The group is stored in the group dictionary under a second, separate GUID, so
                // repeated runs never collide on a dictionary key.
                dictionary.SetAt(Guid.NewGuid().ToString(), group);
                // Copied into a list so the count used for the progress bar is fixed before any
                // element runs.
                List<BElement> creatable = new List<BElement>(BEx.GetCreatable(BEx.GetAll(bridge.GetElements())));
                int countElements = creatable.Count;
                int numberElement = 0;
                // The progress display is opened only when there is something to create.
                if (countElements > 0)
                {
                    Extension.ProgressBridge.Show(countElements);
                }
                foreach (BElement element in creatable)
                {
                    CreateElement(element, ref numberElement, countElements);
                }
                // The list was assigned above, but as a public property it can be replaced while
                // elements are created, so it is checked again here.
                if (CivilBridgeEntity != null)
                {
                    TemporaryXYZ centerPoint = Extension.CenterPoint;
                    // Without a center point the entities keep their own coordinates and are only
                    // appended.
                    if (centerPoint != null)
                    {
                        CivilDocument civilDocument = CivilApplication.ActiveDocument;
                        RoadDataModel.LandXMLParser landXMLParser = new RoadDataModel.LandXMLParser((REXExtension)ExtensionCivil.Extension);
                        CivilUnitsProviderNET civilUnitsProviderNET = new CivilUnitsProviderNET(ExtensionCivil.Extension);
                        double scaleFactor = ExtensionCivil.Extension.ScaleFactor;
                        RoadDataModel.LandXMLParser landXMLParser2 = landXMLParser;
                        Autodesk.Civil.LinearUnitType unit = ((SettingsAmbient.SettingsUnitNumber<Autodesk.Civil.LinearUnitType>)civilDocument.Settings.DrawingSettings.AmbientSettings.Distance).Unit.Value;
                        // num is the scale factor divided by the base-unit length of one drawing
                        // distance unit; for example, a scale factor of 2 with a conversion result
                        // of 1.0 turns a center of (10, 5) into a shift of (20, 10).
                        double num = scaleFactor / landXMLParser2.ConvertLengthToBaseUnit(1.0, RoadDataModel.LandXMLParser.LandXMLUnitsHepler.SetLengthUnitTypeStatic(unit.ToString().ToLowerInvariant()));
                        double x_combined = centerPoint.X * num;
                        double y_combined = centerPoint.Y * num;
                        double? z = centerPoint.Z;
                        // A missing Z keeps the shift in the XY plane.
                        double z_combined = 0.0;
                        if (z.HasValue)
                        {
                            z = centerPoint.Z;
                            z_combined = z.Value * num;
                        }
                        // One displacement is applied to every collected entity, so their
                        // positions relative to each other do not change.
                        Matrix3d val = Matrix3d.Displacement(new Vector3d(x_combined, y_combined, z_combined));
                        foreach (Entity entity in CivilBridgeEntity)
                        {
                            entity.TransformBy(val);
                        }
                    }
                    // Each entity must be appended to model space before group.Append, because an
                    // entity has no ObjectId until it is added to the database.
                    foreach (Entity cEnt in CivilBridgeEntity)
                    {
                        modelSpace.AppendEntity(cEnt);
                        transaction.AddNewlyCreatedDBObject(cEnt, true);
                        group.Append(cEnt.ObjectId);
                    }
                    // The entities now belong to the database through the transaction, so the list
                    // is emptied.
                    CivilBridgeEntity.Clear();
                }
                // Registered only after every entity id has been appended to the group.
                transaction.AddNewlyCreatedDBObject(group, true);
                CivilSerializerNET serializerDescription = new CivilSerializerNET();
                // A failed description save adds an error but does not stop the remaining steps.
                if (!serializerDescription.SaveBridgeDescription(group, Extension.Data.Bridge.Name, Extension.Data.Bridge.Id, transaction))
                {
                    Extension.Errors.Add(null, BExtensionErrors.CivilUnableToSerializeBridgeDescription, null, REXErrorLevel.Error);
                }
                // FilePath is swapped to a temporary file only while Serialize runs, then
                // restored, so the user's file path is unchanged after this call.
                string filePath = Extension.Data.FilePath;
                // GetTempFileName already returns a full path and creates an empty file there, so
                // Combine yields that same path.
                string tempFile = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
                Extension.Data.FilePath = tempFile;
                Extension.Data.Serialize(BDataSerializationType.RoadAndBridgeFile);
                Extension.Data.FilePath = filePath;
                // SaveBridge receives the temporary file and the group; a failure is reported as
                // an error.
                if (!serializerDescription.SaveBridge(tempFile, group, transaction))
                {
                    Extension.Errors.Add(null, BExtensionErrors.CivilUnableToSerializeBridgeData, null, REXErrorLevel.Error);
                }
                // The temporary file is only needed while SaveBridge runs; a failed delete is
                // ignored.
                try
                {
                    File.Delete(tempFile);
                }
                catch
                {
                }
                // CivilElementId identifies the bridge object from an earlier run. A block
                // reference is erased directly; for a group, each member entity is erased.
                if (ExtensionCivil.CivilElementId != null)
                {
                    DBObject dbObject = transaction.GetObject((ObjectId)ExtensionCivil.CivilElementId, OpenMode.ForWrite);
                    if (dbObject is BlockReference)
                    {
                        RemoveDBObject(dbObject, transaction);
                    }
                    else if (dbObject is Group)
                    {
                        Group civilBridge = dbObject as Group;
                        if (civilBridge != null)
                        {
                            ObjectId[] allEntityIds = civilBridge.GetAllEntityIds();
                            foreach (ObjectId objectId in allEntityIds)
                            {
                                DBObject tempObj = transaction.GetObject(objectId, OpenMode.ForWrite);
                                RemoveDBObject(tempObj, transaction);
                            }
                        }
                    }
                    dbObject.Dispose();
                }
                dictionary.Dispose();
                blockTable.Dispose();
                group.Dispose();
                modelSpace.Dispose();
                // Nothing is written unless Commit is reached; an exception before it leaves the
                // using block and the transaction is rolled back.
                transaction.Commit();
            }
            GC.Collect();
            return result;
        }

        /// <summary>
        /// Erases and then disposes the object. Callers open it for write first, which Erase
        /// requires.
        /// </summary>
        private void RemoveDBObject(DBObject dbObject, Transaction ts)
        {
            dbObject.Erase();
            dbObject.Dispose();
        }

        /// <summary>
        /// Builds a closed four-sided barrier section. It starts distance from the axis and is
        /// width wide; its base sits verticalOffset below zero and drops a further slopeOffset at
        /// the outer edge. Example on the right side with distance 1, width 0.5, height 1,
        /// verticalOffset 0.2 and slopeOffset 0.05: the corners are (1, -0.2), (1.5, -0.25), (1.5,
        /// 0.8), (1, 0.8).
        /// </summary>
        public Entity CreateCrossSectionForBarrier(double width, double height, double distance, double verticalOffset, double slopeOffset, double angleX, Vector3d location, Point3d rotations, bool isSideRight)
        {
            slopeOffset = signSlope * slopeOffset;
            double x = distance;
            double width2 = distance + width;
            double y = 0.0 - verticalOffset;
            double y_width = y - slopeOffset;
            double y_height = height + y;
            // The left side mirrors the section by negating only the horizontal coordinates.
            if (!isSideRight)
            {
                x = 0.0 - x;
                width2 = 0.0 - width2;
            }
            Polyline polyline = new Polyline();
            // With a normal along the X axis the polyline lies in a plane across X; its second
            // coordinate becomes world Z.
            polyline.Normal = new Vector3d(-1.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(x, y), 0.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(width2, y_width), 0.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(width2, y_height), 0.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(x, y_height), 0.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(x, y), 0.0, 0.0, 0.0);
            try
            {
                DBObjectCollection objectCollection = new DBObjectCollection();
                objectCollection.Add((DBObject)polyline);
                DBObjectCollection dBObjects = Region.CreateFromCurves(objectCollection);
                Region region = dBObjects[0] as Region;
                // angleX tilts the region about the world X axis through the origin before
                // RotateEntity applies the general orientation.
                if (angleX != 0.0)
                {
                    ((Entity)region).TransformBy(Matrix3d.Rotation(angleX, Vector3d.XAxis, new Point3d(0.0, 0.0, 0.0)));
                }
                polyline.Dispose();
                DisposeCollection(objectCollection);
                objectCollection.Dispose();
                dBObjects.Dispose();
                RotateEntity(region, rotations, location);
                return region;
            }
            catch
            {
                polyline.Dispose();
                Extension.Errors.ShowErrorInDebug("Region entity isn't created. CreateFromCurves will throw an exception and it can't create as entity.");
                return null;
            }
        }

        /// <summary>
        /// Builds an I-shaped girder solid from front to back. The section is extruded by the span
        /// plus both offsets, then shifted along X by frontOffset and turned to the direction from
        /// frontPoint to backPoint.
        /// </summary>
        public Solid3d CreateBeam(double widthTopFlange, double widthBottomFlange, double widthWeb, double hight, double hightTopFlange, double hightTopScarf, double hightBottomFlange, double hightBottomScart, double frontOffset, double backOffset, Point3d frontPoint, Point3d backPoint)
        {
            double length = frontPoint.DistanceTo(backPoint);
            double halfWidthTopFlange = widthTopFlange / 2.0;
            double halfWidthBottomFlange = widthBottomFlange / 2.0;
            double halfWidthWeb = widthWeb / 2.0;
            Solid3d result = null;
            // The web must keep positive clear height. For example, height 1.0, top flange 0.2,
            // top scarf 0.1, bottom flange 0.15 and bottom scarf 0.05 leave 0.5 and pass; any
            // failed check returns null without a message.
            if (halfWidthWeb > 0.0 && halfWidthTopFlange > 0.0 && halfWidthBottomFlange > 0.0 && widthTopFlange > 0.0 && hightBottomFlange > 0.0 && hightTopScarf >= 0.0 && hightBottomScart >= 0.0 && hight - hightTopFlange - hightTopScarf - hightBottomFlange - hightBottomScart > 0.0)
            {
                Polyline polyline = new Polyline();
                polyline.Normal = new Vector3d(-1.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(halfWidthBottomFlange, 0.0), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(halfWidthBottomFlange, hightBottomFlange), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(halfWidthWeb, hightBottomFlange + hightBottomScart), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(halfWidthWeb, hight - hightTopFlange - hightTopScarf), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(halfWidthTopFlange, hight - hightTopFlange), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(halfWidthTopFlange, hight), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - halfWidthTopFlange, hight), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - halfWidthTopFlange, hight - hightTopFlange), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - halfWidthWeb, hight - hightTopFlange - hightTopScarf), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - halfWidthWeb, hightBottomFlange + hightBottomScart), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - halfWidthBottomFlange, hightBottomFlange), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - halfWidthBottomFlange, 0.0), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(halfWidthBottomFlange, 0.0), 0.0, 0.0, 0.0);
                Region region = null;
                try
                {
                    DBObjectCollection objectCollection = new DBObjectCollection();
                    objectCollection.Add((DBObject)polyline);
                    DBObjectCollection dBObjects = Region.CreateFromCurves(objectCollection);
                    region = dBObjects[0] as Region;
                    polyline.Dispose();
                    DisposeCollection(objectCollection);
                    objectCollection.Dispose();
                    dBObjects.Dispose();
                }
                catch
                {
                    polyline.Dispose();
                    Extension.Errors.ShowErrorInDebug("Region entity isn't created. CreateFromCurves will throw an exception and it can't create as entity.");
                    return null;
                }
                if (region != null)
                {
                    ((Entity)region).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, 0.0, 0.0 - hight)));
                    result = new Solid3d();
                    // The extrusion is not tapered.
                    result.Extrude(region, length + frontOffset + backOffset, 0.0);
                    region.Dispose();
                    ((Entity)result).TransformBy(Matrix3d.Displacement(new Vector3d(frontOffset, 0.0, 0.0)));
                    Vector3d sE_vector = frontPoint.GetVectorTo(backPoint);
                    // Heading of the span in the XY plane; for front (0,0,0) and back (10,10,0) it
                    // is a quarter of pi.
                    double rad_z = Math.Atan2(sE_vector.Y, sE_vector.X);
                    // Pitch is negated because a positive rotation about Y turns +X toward -Z. For
                    // a back point 1 higher over a horizontal run of 10, this gives -atan(0.1),
                    // which lifts the girder's X axis upward.
                    double rad_y = 0.0 - Math.Atan2(sE_vector.Z, Math.Sqrt(sE_vector.X * sE_vector.X + sE_vector.Y * sE_vector.Y));
                    Vector3d yAxis = Vector3d.YAxis;
                    // The pitch axis is the Y axis turned by the heading, so the tilt happens in
                    // the vertical plane of the span.
                    yAxis = yAxis.TransformBy(Matrix3d.Rotation(rad_z, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
                    ((Entity)result).TransformBy(Matrix3d.Rotation(rad_z, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
                    ((Entity)result).TransformBy(Matrix3d.Rotation(rad_y, yAxis, new Point3d(0.0, 0.0, 0.0)));
                    ((Entity)result).TransformBy(Matrix3d.Displacement(frontPoint.GetAsVector()));
                }
            }
            return result;
        }

        /// <summary>
        /// Calls Update on the Civil3D part of every creatable element and always returns true.
        /// </summary>
        public override bool Update(BBridge bridge)
        {
            foreach (BElement element in new List<BElement>(BEx.GetCreatable(BEx.GetAll(bridge.GetElements()))))
            {
                element.Civil3D.Update();
            }
            return true;
        }

        /// <summary>
        /// The road is the host's own corridor, from which PrepareRoad reads it; nothing is built
        /// for it here.
        /// </summary>
        public override bool Create(RoadPart road)
        {
            return true;
        }

        public override bool Update(RoadPart road)
        {
            return true;
        }

        /// <summary>
        /// Builds the road model from the chosen baseline, region and profile. Warnings and errors
        /// from the builder are turned into extension errors, shown without blocking, and then
        /// cleared.
        /// </summary>
        public RoadPart PrepareRoad(ExtendedBaseline baseline, ExtendedRegion region, ComboItem topoProfile, string corridorName)
        {
            CivilRoadBuilder myRoadBuilder = new CivilRoadBuilder();
            List<UserMessage> listErr = new List<UserMessage>();
            List<UserMessage> listWrn = new List<UserMessage>();
            try
            {
                RoadPart roadPart = myRoadBuilder.BuildRoadObject(Extension.ExtensionCivil, baseline, region, topoProfile, listErr, listWrn, corridorName);
                // Builder messages are reported only when a road part was returned.
                if (roadPart != null && (listWrn.Count > 0 || listErr.Count > 0))
                {
                    foreach (UserMessage lE in listWrn)
                    {
                        Extension.Errors.Add(myRoadBuilder.Convert(lE, isError: false));
                    }
                    foreach (UserMessage lE2 in listErr)
                    {
                        Extension.Errors.Add(myRoadBuilder.Convert(lE2, isError: true));
                    }
                    if (Extension.Errors.Is)
                    {
                        Extension.Errors.Show(false);
                    }
                    Extension.Errors.Clear();
                    // Any builder error closes the extension, but the road part is still returned
                    // to the caller.
                    if (listErr.Count > 0)
                    {
                        Extension.Close();
                    }
                }
                return roadPart;
            }
            catch (Exception er)
            {
                Extension.Errors.Add(new BExtensionError(null, er.Message, REXErrorLevel.Critical, er));
                Extension.Errors.Show(true);
                Extension.Close();
            }
            return null;
        }

        /// <summary>
        /// The list that Create empties, shifts and appends; anything placed here during element
        /// creation ends up in the bridge group.
        /// </summary>
        public List<Entity> CivilBridgeEntity
        {
            get
            {
                return _CivilBridgeEntity;
            }
            set
            {
                _CivilBridgeEntity = value;
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply a different Civil 3D extension object.
        /// </summary>
        public virtual BExtensionCivil3D ExtensionCivil => Extension.ExtensionCivil;

        /// <summary>
        /// Produces exactly the same section as CreateCrossSectionForDeck.
        /// </summary>
        public Entity CreateCrossSectionForRoadway(double distanceLeft, double slopeLeft, double distanceRight, double slopeRight, double height, double offsetTop, Point3d rotations, Vector3d displacement, DeckType deckType, bool slopeChanged)
        {
            return CreateCrossSectionForDeck(distanceLeft, slopeLeft, distanceRight, slopeRight, height, offsetTop, rotations, displacement, deckType, slopeChanged);
        }

        /// <summary>
        /// Builds the deck outline around the axis point (0, 0): top edges to each side, then a
        /// bottom offset by height. Example with left 5 and right 4 at slope 0.02 and height 0.5:
        /// top corners (-5, -0.1) and (4, -0.08), bottom corners (-5, -0.6) and (4, -0.58), plus
        /// (0, -0.5) for ConstantHeight.
        /// </summary>
        public Entity CreateCrossSectionForDeck(double distanceLeft, double slopeLeft, double distanceRight, double slopeRight, double height, double offsetTop, Point3d rotations, Vector3d displacement, DeckType deckType, bool slopeChanged)
        {
            slopeLeft = signSlope * slopeLeft;
            slopeRight = signSlope * slopeRight;
            double sectionY = 0.0;
            Polyline polyline = new Polyline();
            polyline.Normal = new Vector3d(-1.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0, sectionY), 0.0, 0.0, 0.0);
            // Both sides use the horizontal distance times the slope, so a positive slope makes
            // each edge lower than the axis.
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - distanceLeft, (0.0 - distanceLeft) * slopeLeft), 0.0, 0.0, 0.0);
            // With zero or negative height only the axis point and the two top edge points remain.
            if (height > 0.0)
            {
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - distanceLeft, (0.0 - distanceLeft) * slopeLeft - height), 0.0, 0.0, 0.0);
                if (deckType == DeckType.ConstantHeight)
                {
                    polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0, sectionY - height), 0.0, 0.0, 0.0);
                }
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(distanceRight, (0.0 - distanceRight) * slopeRight - height), 0.0, 0.0, 0.0);
            }
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(distanceRight, (0.0 - distanceRight) * slopeRight), 0.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0, sectionY), 0.0, 0.0, 0.0);
            try
            {
                DBObjectCollection ocollection = new DBObjectCollection();
                // This polyline is added to the active document's model space in its own committed
                // transaction before the region is made. It is erased again in a second
                // transaction right after conversion.
                Document ActiveDocument = AcadApp.DocumentManager.MdiActiveDocument;
                Database database = ActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord).AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject((DBObject)polyline, true);
                    transaction.Commit();
                }
                ocollection.Add((DBObject)polyline);
                DBObjectCollection rocol = Region.CreateFromCurves(ocollection);
                Region reg = rocol[0] as Region;
                using (Transaction eraseTransaction = database.TransactionManager.StartTransaction())
                {
                    eraseTransaction.GetObject(polyline.ObjectId, OpenMode.ForWrite).Erase();
                    eraseTransaction.Commit();
                }
                DisposeCollection(ocollection);
                ocollection.Dispose();
                rocol.Dispose();
                ((Entity)reg).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, 0.0, offsetTop)));
                RotateEntity(reg, rotations, displacement);
                return reg;
            }
            catch
            {
                Extension.Errors.ShowErrorInDebug("Region entity isn't created. CreateFromCurves will throw an exception and it can't create as entity.");
                return null;
            }
            finally
            {
                polyline.Dispose();
            }
        }

        /// <summary>
        /// Builds a deck slab with downstand webs. Each edge drops by thicknessChordTop, steps
        /// inward by its overhang at that thickness, and goes down to the full height. Example:
        /// left 6, overhang 1.5, slope 0.02, thickness 0.25 and height 1.2 give (-6, -0.12), (-6,
        /// -0.37), (-4.5, -0.34), (-4.5, -1.29).
        /// </summary>
        public Entity CreateCrossSectionForGirderDeck(double distanceLeft, double slopeLeft, double distanceRight, double slopeRight, double height, double offsetTop, double leftOverhang, double rightOverhang, double thicknessChordTop, Point3d rotations, Vector3d displacement, DeckType deckType, bool slopeChanged)
        {
            slopeLeft = signSlope * slopeLeft;
            slopeRight = signSlope * slopeRight;
            double sectionY = 0.0;
            Polyline polyline = new Polyline();
            polyline.Normal = new Vector3d(-1.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0, sectionY), 0.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - distanceLeft, (0.0 - distanceLeft) * slopeLeft), 0.0, 0.0, 0.0);
            // With no positive height the section is only the triangle between the axis and the
            // two top edge points.
            if (height > 0.0)
            {
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - distanceLeft, (0.0 - distanceLeft) * slopeLeft - thicknessChordTop), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - distanceLeft + leftOverhang, (0.0 - (distanceLeft - leftOverhang)) * slopeLeft - thicknessChordTop), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - distanceLeft + leftOverhang, (0.0 - (distanceLeft - leftOverhang)) * slopeLeft - height), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(distanceRight - rightOverhang, (0.0 - (distanceRight - rightOverhang)) * slopeRight - height), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(distanceRight - rightOverhang, (0.0 - (distanceRight - rightOverhang)) * slopeRight - thicknessChordTop), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(distanceRight, (0.0 - distanceRight) * slopeRight - thicknessChordTop), 0.0, 0.0, 0.0);
            }
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(distanceRight, (0.0 - distanceRight) * slopeRight), 0.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0, sectionY), 0.0, 0.0, 0.0);
            try
            {
                DBObjectCollection ocollection = new DBObjectCollection();
                ocollection.Add((DBObject)polyline);
                DBObjectCollection rocol = Region.CreateFromCurves(ocollection);
                Region reg = rocol[0] as Region;
                ((Entity)reg).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, 0.0, offsetTop)));
                DisposeCollection(ocollection);
                ocollection.Dispose();
                rocol.Dispose();
                RotateEntity(reg, rotations, displacement);
                return reg;
            }
            catch
            {
                Extension.Errors.ShowErrorInDebug("Region entity isn't created. CreateFromCurves will throw an exception and it can't create as entity.");
                return null;
            }
            finally
            {
                polyline.Dispose();
            }
        }

        /// <summary>
        /// Disposes each object in the collection, leaving the collection itself to the caller.
        /// </summary>
        private void DisposeCollection(DBObjectCollection collection)
        {
            foreach (object dBObject in collection)
            {
                ((DBObject)dBObject).Dispose();
            }
        }

        /// <summary>
        /// Orients an entity built at the origin. It turns by X about world Z, then by the negated
        /// Y about the turned Y axis, then by Z about the resulting Z axis. The last step moves it
        /// by displacement.
        /// </summary>
        internal static void RotateEntity(Entity entityForRotation, Point3d rotations, Vector3d displacement)
        {
            // Y is negated so that a positive value lifts the entity's X axis, matching the pitch
            // sign used in the girder methods.
            rotations = new Point3d(rotations.X, 0.0 - rotations.Y, rotations.Z);
            entityForRotation.TransformBy(Matrix3d.Rotation(rotations.X, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
            Vector3d newYAxis = Vector3d.YAxis;
            newYAxis = newYAxis.TransformBy(Matrix3d.Rotation(rotations.X, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
            entityForRotation.TransformBy(Matrix3d.Rotation(rotations.Y, newYAxis, new Point3d(0.0, 0.0, 0.0)));
            Vector3d newZAxis = Vector3d.ZAxis;
            newZAxis = newZAxis.TransformBy(Matrix3d.Rotation(rotations.Y, newYAxis, new Point3d(0.0, 0.0, 0.0)));
            // The last rotation uses the Z axis already tilted by the second rotation, so the
            // three rotations must stay in this order.
            entityForRotation.TransformBy(Matrix3d.Rotation(rotations.Z, newZAxis, new Point3d(0.0, 0.0, 0.0)));
            // Every rotation is about the origin, so the move must come last; moving first would
            // swing the entity around the origin.
            entityForRotation.TransformBy(Matrix3d.Displacement(displacement));
        }

        /// <summary>
        /// Builds the haunch section under a girder: a bottom edge of the given width at zero and a
        /// top edge near height. The top may be tilted by angleSlope, widened by angleSide and
        /// chamfered by sizeFilled. The finished region is moved so its top sits at offsetTop and
        /// shifted sideways by offsetSide.
        /// </summary>
        public Entity CreateCrossSectionForHaunch(double width, double height, double angleSlope, double angleSide, double sizeFilled, double offsetTop, double offsetSide, Point3d rotations, Vector3d displacement)
        {
            // angleSide must be zero, or greater than the absolute slope angle while its sum with
            // that angle stays below a right angle. Any failed check returns null with a debug
            // message.
            if (width <= 0.0 || height <= 0.0 || sizeFilled < 0.0 || angleSide < 0.0 || (angleSide != 0.0 && (angleSide + Math.Abs(angleSlope) >= 1.5707963267948966 || angleSide - Math.Abs(angleSlope) <= 0.0)))
            {
                Extension.Errors.ShowErrorInDebug("Incoret values of dimensions for hunch.");
                return null;
            }
            double half_width = width * 0.5;
            double tang_slope = Math.Tan(angleSlope);
            double tang_angle = Math.Tan(angleSide);
            double side_height1 = 0.0;
            double side_height2 = 0.0;
            double vert1 = 0.0;
            double vert2 = 0.0;
            // When both sizeFilled and angleSide are non-zero, none of the branches below runs, so
            // the widening and side heights stay zero and the top edge is level.
            if (sizeFilled == 0.0)
            {
                if (angleSide == 0.0)
                {
                    // Example with width 0.6 and a slope whose tangent is 0.02: side_height1 is
                    // 0.006, so the top right corner is at height + 0.006 and the top left at
                    // height - 0.006.
                    side_height1 = tang_slope * half_width;
                    side_height2 = side_height1;
                }
                else if (tang_angle != tang_slope)
                {
                    // Equal tangents skip this branch, which keeps the divisor away from zero;
                    // vert1 and vert2 push the top corners outward from the bottom edge.
                    vert1 = (height + tang_slope * half_width) / (tang_angle - tang_slope);
                    side_height1 = tang_slope * (half_width * vert1);
                    vert2 = (height - tang_slope * half_width) / (tang_angle + tang_slope);
                    side_height2 = tang_slope * (half_width * vert2);
                }
            }
            else if (angleSide == 0.0)
            {
                side_height1 = tang_slope * (half_width + sizeFilled);
                side_height2 = side_height1;
            }
            Polyline polyline = new Polyline();
            polyline.Normal = new Vector3d(-1.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(half_width, 0.0), 0.0, 0.0, 0.0);
            // A positive sizeFilled cuts each top corner with two points that are sizeFilled apart
            // horizontally and vertically.
            if (sizeFilled > 0.0)
            {
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(half_width + vert1, height + side_height1 - sizeFilled), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(half_width + vert1 + sizeFilled, height + side_height1), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - half_width - vert2 - sizeFilled, height - side_height2), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - half_width - vert2, height - side_height2 - sizeFilled), 0.0, 0.0, 0.0);
            }
            else
            {
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(half_width + vert1, height + side_height1), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - half_width - vert2, height - side_height2), 0.0, 0.0, 0.0);
            }
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(0.0 - half_width, 0.0), 0.0, 0.0, 0.0);
            polyline.AddVertexAt(polyline.NumberOfVertices, new Point2d(half_width, 0.0), 0.0, 0.0, 0.0);
            try
            {
                DBObjectCollection ocollection = new DBObjectCollection();
                ocollection.Add((DBObject)polyline);
                DBObjectCollection rocol = Region.CreateFromCurves(ocollection);
                Region reg = rocol[0] as Region;
                DisposeCollection(ocollection);
                ocollection.Dispose();
                rocol.Dispose();
                ((Entity)reg).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, offsetSide, 0.0 - height + offsetTop)));
                RotateEntity(reg, rotations, displacement);
                return reg;
            }
            catch
            {
                Extension.Errors.ShowErrorInDebug("Region entity isn't created. CreateFromCurves will throw an exception and it can't create as entity.");
                return null;
            }
            finally
            {
                polyline.Dispose();
            }
        }

        /// <summary>
        /// Makes a box bearing with depth along X, width along Y and height along Z. Any
        /// non-positive size returns null.
        /// </summary>
        public Solid3d CreateBearingBasic(double width, double height, double depth, Vector3d location, double azimunthRad)
        {
            if (width <= 0.0 || height <= 0.0 || depth <= 0.0)
            {
                Extension.Errors.ShowErrorInDebug("Bearing isn't created. Incorrect values of its dimension.");
                return null;
            }
            Solid3d result = new Solid3d();
            // CreateBox centers the box on the origin, so the next step lowers it by half its
            // height to put its top at Z = 0.
            result.CreateBox(depth, width, height);
            ((Entity)result).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, 0.0, (0.0 - height) / 2.0)));
            ((Entity)result).TransformBy(Matrix3d.Rotation(0.0 - azimunthRad, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
            ((Entity)result).TransformBy(Matrix3d.Displacement(location));
            return result;
        }

        /// <summary>
        /// Builds a pedestal whose top is a flat rectangle at Z = 0 from -depth2 to depth1 and from
        /// -width2 to width1. Each bottom corner has its own depth: h1 at (depth1, width1), h2 at
        /// (-depth2, width1), h3 at (-depth2, -width2) and h4 at (depth1, -width2).
        /// </summary>
        public Solid3d CreateBearingPedestalBasic(double width1, double width2, double depth1, double depth2, double h1, double h2, double h3, double h4, Vector3d location, double azimunthRad)
        {
            Point3dCollection vertices = new Point3dCollection();
            vertices.Add(new Point3d(depth1, 0.0 - width2, 0.0));
            vertices.Add(new Point3d(depth1, width1, 0.0));
            vertices.Add(new Point3d(0.0 - depth2, 0.0 - width2, 0.0));
            vertices.Add(new Point3d(0.0 - depth2, width1, 0.0));
            vertices.Add(new Point3d(depth1, 0.0 - width2, 0.0 - h4));
            vertices.Add(new Point3d(depth1, width1, 0.0 - h1));
            vertices.Add(new Point3d(0.0 - depth2, 0.0 - width2, 0.0 - h3));
            vertices.Add(new Point3d(0.0 - depth2, width1, 0.0 - h2));
            // Each face is written as a vertex count of 4 followed by four vertex indices; the six
            // quads are top, bottom and the four sides.
            Int32Collection faces = new Int32Collection();
            faces.Add(4);
            faces.Add(0);
            faces.Add(1);
            faces.Add(3);
            faces.Add(2);
            faces.Add(4);
            faces.Add(4);
            faces.Add(6);
            faces.Add(7);
            faces.Add(5);
            faces.Add(4);
            faces.Add(0);
            faces.Add(4);
            faces.Add(5);
            faces.Add(1);
            faces.Add(4);
            faces.Add(1);
            faces.Add(5);
            faces.Add(7);
            faces.Add(3);
            faces.Add(4);
            faces.Add(2);
            faces.Add(3);
            faces.Add(7);
            faces.Add(6);
            faces.Add(4);
            faces.Add(0);
            faces.Add(2);
            faces.Add(6);
            faces.Add(4);
            SubDMesh submesh = new SubDMesh();
            // Smoothing level 0 keeps the faces flat, and the conversion below is not smoothed
            // either, so the solid has exactly these planar faces.
            submesh.SetSubDMesh(vertices, faces, 0);
            Solid3d solidmesh = null;
            try
            {
                solidmesh = submesh.ConvertToSolid(false, false);
            }
            catch
            {
                Extension.Errors.ShowErrorInDebug("BearingPedestal isn't created. ConvertToSolid will throw an exception and it can't create a solid from the mesh.");
            }
            submesh.Dispose();
            vertices.Dispose();
            faces.Clear();
            // A failed conversion only shows a debug message and returns null.
            if (solidmesh == null)
            {
                return null;
            }
            ((Entity)solidmesh).TransformBy(Matrix3d.Rotation(0.0 - azimunthRad, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
            ((Entity)solidmesh).TransformBy(Matrix3d.Displacement(location));
            return solidmesh;
        }

        /// <summary>
        /// Builds an abutment from a bearing-wall box and a back-wall box, turned by the negative
        /// azimuth and moved to insertPoint.
        /// </summary>
        public Solid3d CreateAbutmentBasic(double widthAbutment, double backWallHeight, double backWallThickness, double bearingWallHeight, double bentDepth1, double bentDistance, double bearingWidth, double bearingHeight, Vector3d insertPoint, double azimuthRad)
        {
            if (bearingWallHeight < 0.0)
            {
                // A negative bearing-wall height is replaced by 1.2 times the abutment width; zero
                // is not replaced and fails the check below.
                bearingWallHeight = 1.2 * widthAbutment;
            }
            if (backWallHeight < bearingWallHeight)
            {
                // The back wall is never lower than the bearing wall, so both boxes share a bottom
                // and the back wall reaches at least to Z = 0.
                backWallHeight = bearingWallHeight;
            }
            if (widthAbutment <= 0.0 || backWallHeight <= 0.0 || widthAbutment <= 0.0 || backWallHeight <= 0.0 || backWallThickness <= 0.0 || bearingWallHeight <= 0.0 || bentDepth1 <= 0.0 || bentDistance <= 0.0)
            {
                Extension.Errors.ShowErrorInDebug("Length value must be larger than 0");
                return null;
            }
            Solid3d WallAfter = new Solid3d();
            // The box spans X from -bentDistance to bentDepth1; with bentDepth1 1 and bentDistance
            // 0.5 it is 1.5 long, centered at 0.25. Its top sits at Z = 0.
            WallAfter.CreateBox(bentDepth1 + bentDistance, widthAbutment, bearingWallHeight);
            ((Entity)WallAfter).TransformBy(Matrix3d.Displacement(new Vector3d(((bentDepth1 - bentDistance) / 2.0), 0.0, 0.0 - bearingWallHeight / 2.0)));
            Solid3d result = WallAfter.Clone() as Solid3d;
            WallAfter.Dispose();
            if (backWallHeight > 0.0)
            {
                // The back wall sits directly behind the bearing wall, from -bentDistance -
                // backWallThickness to -bentDistance. It rises from the shared bottom to
                // backWallHeight - bearingWallHeight.
                Solid3d WallBack = new Solid3d();
                WallBack.CreateBox(backWallThickness, widthAbutment, backWallHeight);
                ((Entity)WallBack).TransformBy(Matrix3d.Displacement(new Vector3d(0.0 - backWallThickness / 2.0 - bentDistance, 0.0, backWallHeight / 2.0 - bearingWallHeight)));
                result.BooleanOperation(BooleanOperationType.BoolUnite, WallBack);
                WallBack.Dispose();
            }
            ((Entity)result).TransformBy(Matrix3d.Rotation(0.0 - azimuthRad, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
            ((Entity)result).TransformBy(Matrix3d.Displacement(insertPoint));
            return result;
        }

        /// <summary>
        /// Builds a skewed abutment from createWall and createWing meshes. A bearing wall in front
        /// is joined by a back wall and optional wing walls behind it. Slopes give the top surface
        /// its crossfall, and skewAngle with the side angles turns the side faces.
        /// </summary>
        public Solid3d CreateAbutment(double leftWidth, double rightWidth, double bearingWallHeight, double bentDepth1, double bentDistance, double bearingWallLeftSlope, double bearingWallRightSlope, double backWallHeight, double backWallThickness, double backWallLeftSlope, double backWallRightSlope, double skewAngle, double leftAngle, double rightAngle, double wingWallLength, double wingWallHeightBack, double wingWallOffsetBottom, double wingWallThickness, Vector3d insertPoint, double azimuthRad, bool isRotatedAsBack)
        {
            Solid3d result = null;
            bearingWallLeftSlope = signSlope * bearingWallLeftSlope;
            bearingWallRightSlope = signSlope * bearingWallRightSlope;
            backWallLeftSlope = signSlope * backWallLeftSlope;
            backWallRightSlope = signSlope * backWallRightSlope;
            // Bearing wall from bentDepth1 back to -bentDistance. Its ridge on the axis is at Z =
            // 0, and its bottom is at -bearingWallHeight.
            Solid3d solid3d = createWall(0.0 - leftWidth, rightWidth, 0.0 - bearingWallHeight, (0.0 - leftWidth) * bearingWallLeftSlope, (0.0 - rightWidth) * bearingWallRightSlope, bentDepth1, 0.0 - bentDistance, skewAngle, leftAngle, rightAngle, isRotatedAsBack);
            if (solid3d != null)
            {
                result = solid3d;
                // The back wall is built one backWallHeight too low and raised after the wings are
                // added, so its bottom ends up at -bearingWallHeight and its ridge at
                // backWallHeight.
                Solid3d solidWall = createWall(0.0 - leftWidth, rightWidth, 0.0 - backWallHeight - bearingWallHeight, (0.0 - leftWidth) * backWallLeftSlope, (0.0 - rightWidth) * backWallRightSlope, 0.0 - bentDistance, 0.0 - bentDistance - backWallThickness, skewAngle, leftAngle, rightAngle, isRotatedAsBack);
                if (solidWall != null)
                {
                    // Wings are added only when both their length and thickness are positive; they
                    // extend wingWallLength behind the back wall. Their heights use the same
                    // lowered frame as the back wall, so they move up with it.
                    if (wingWallLength > 0.0 && wingWallThickness > 0.0)
                    {
                        Solid3d solidWingRight = createWing(rightWidth, wingWallThickness, 0.0 - bentDistance - backWallThickness, 0.0 - bentDistance - backWallThickness - wingWallLength, backWallRightSlope, 0.0 - backWallHeight - bearingWallHeight + wingWallOffsetBottom, 0.0 - backWallHeight - bearingWallHeight + wingWallHeightBack + wingWallOffsetBottom, 0.0 - skewAngle + rightAngle, isRightSide: true);
                        solidWall.BooleanOperation(BooleanOperationType.BoolUnite, solidWingRight);
                        solidWingRight.Dispose();
                        Solid3d solid3d2 = createWing(leftWidth, wingWallThickness, 0.0 - bentDistance - backWallThickness, 0.0 - bentDistance - backWallThickness - wingWallLength, backWallLeftSlope, 0.0 - backWallHeight - bearingWallHeight + wingWallOffsetBottom, 0.0 - backWallHeight - bearingWallHeight + wingWallHeightBack + wingWallOffsetBottom, 0.0 - skewAngle + leftAngle, isRightSide: false);
                        solidWall.BooleanOperation(BooleanOperationType.BoolUnite, solid3d2);
                        solid3d2.Dispose();
                    }
                    ((Entity)solidWall).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, 0.0, backWallHeight)));
                    // Joining into the bearing wall happens after the lift. If the back wall
                    // fails, the bearing wall alone is still turned and placed.
                    result.BooleanOperation(BooleanOperationType.BoolUnite, solidWall);
                    solidWall.Dispose();
                }
                ((Entity)result).TransformBy(Matrix3d.Rotation(0.0 - azimuthRad, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
                ((Entity)result).TransformBy(Matrix3d.Displacement(insertPoint));
            }
            // Null only when the bearing wall cannot be created.
            return result;
        }

        /// <summary>
        /// Same box placement as CreateBearingBasic: thickness along X, width along Y, top at Z =
        /// 0, then turned by the negative azimuth and moved.
        /// </summary>
        public Solid3d CreatePierBasic(double pierWidth, double pierHeight, double pierThickness, Vector3d insertPoint, double azimuthRad)
        {
            // A negative height becomes 1.2 times the width; zero still fails the check below.
            if (pierHeight < 0.0)
            {
                pierHeight = 1.2 * pierWidth;
            }
            if (pierWidth <= 0.0 || pierHeight <= 0.0 || pierThickness <= 0.0)
            {
                Extension.Errors.ShowErrorInDebug("Length value must be larger than 0");
                return null;
            }
            Solid3d result = new Solid3d();
            result.CreateBox(pierThickness, pierWidth, pierHeight);
            ((Entity)result).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, 0.0, (0.0 - pierHeight) / 2.0)));
            ((Entity)result).TransformBy(Matrix3d.Rotation(0.0 - azimuthRad, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
            ((Entity)result).TransformBy(Matrix3d.Displacement(insertPoint));
            return result;
        }

        /// <summary>
        /// Builds a pier centered on X from depth/2 to -depth/2. With a cap and a foundation it is
        /// a cap wall, a narrower shaft box and a flat-topped foundation wall, joined, turned by
        /// the negative azimuth and moved to insertPoint.
        /// </summary>
        public Solid3d CreatePier(double leftWidth, double rightWidth, double height, double capHeight, double foundationHeight, double depth, double leftSlope, double rightSlope, double skewAngle, Vector3d insertPoint, double azimuthRad)
        {
            leftSlope = signSlope * leftSlope;
            rightSlope = signSlope * rightSlope;
            Solid3d result = null;
            // Without a positive cap or foundation height the pier is one wall of full height with
            // the sloped top.
            if (capHeight <= 0.0 || foundationHeight <= 0.0)
            {
                result = createWall(0.0 - leftWidth, rightWidth, 0.0 - height, (0.0 - leftWidth) * leftSlope, (0.0 - rightWidth) * rightSlope, depth / 2.0, (0.0 - depth) / 2.0, skewAngle, 0.0, 0.0, isRotatedAsBack: false);
            }
            else
            {
                result = createWall(0.0 - leftWidth, rightWidth, 0.0 - capHeight, (0.0 - leftWidth) * leftSlope, (0.0 - rightWidth) * rightSlope, depth / 2.0, (0.0 - depth) / 2.0, skewAngle, 0.0, 0.0, isRotatedAsBack: false);
                // Example: height 8, cap 1.5 and foundation 1 give a shaft of 5.5 centered at
                // -4.25, spanning -1.5 to -7. The foundation is then moved to span -7 to -8.
                double middleHeight = height - capHeight - foundationHeight;
                Solid3d middleBox = new Solid3d();
                // The shaft is 0.6 of the pier depth and 0.6 of its whole width.
                middleBox.CreateBox(0.6 * depth, 0.6 * (leftWidth + rightWidth), middleHeight);
                ((Entity)middleBox).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, 0.0, 0.0 - capHeight - middleHeight / 2.0)));
                result.BooleanOperation(BooleanOperationType.BoolUnite, middleBox);
                middleBox.Dispose();
                Solid3d foundation = new Solid3d();
                // Zero slopes give the foundation a level top at its ridge height before it is
                // lowered.
                foundation = createWall(0.0 - leftWidth, rightWidth, 0.0 - foundationHeight, 0.0, 0.0, depth / 2.0, (0.0 - depth) / 2.0, skewAngle, 0.0, 0.0, isRotatedAsBack: false);
                ((Entity)foundation).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, 0.0, 0.0 - capHeight - middleHeight)));
                result.BooleanOperation(BooleanOperationType.BoolUnite, foundation);
                foundation.Dispose();
            }
            if (result != null)
            {
                ((Entity)result).TransformBy(Matrix3d.Rotation(0.0 - azimuthRad, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
                ((Entity)result).TransformBy(Matrix3d.Displacement(insertPoint));
            }
            return result;
        }

        /// <summary>
        /// Same girder as CreateBeam, but the section comes from the shared vertex list and region
        /// helpers, whose polyline normal is +X.
        /// </summary>
        public Solid3d CreateGirder(double widthTopFlange, double widthBottomFlange, double widthWeb, double height, double heightTopFlange, double heightTopScarf, double heightBottomFlange, double heightBottomScart, double frontOffset, double backOffset, Point3d frontPoint, Point3d backPoint)
        {
            double lengthGirder = frontPoint.DistanceTo(backPoint);
            double halfWidthTopFlange = widthTopFlange / 2.0;
            double halfWidthBottomFlange = widthBottomFlange / 2.0;
            double halfWidthWeb = widthWeb / 2.0;
            Solid3d girderSolid = null;
            if (halfWidthWeb > 0.0 && halfWidthTopFlange > 0.0 && halfWidthBottomFlange > 0.0 && widthTopFlange > 0.0 && heightBottomFlange > 0.0 && heightTopScarf >= 0.0 && heightBottomScart >= 0.0 && height - heightTopFlange - heightTopScarf - heightBottomFlange - heightBottomScart > 0.0)
            {
                // CreateRegionForGirder has no try block, so a failed region conversion throws out
                // of this method instead of returning null.
                Region regionGirder = CreateRegionForGirder(CreateVertexForRegionGirder(height, heightTopFlange, heightTopScarf, heightBottomFlange, heightBottomScart, halfWidthTopFlange, halfWidthBottomFlange, halfWidthWeb));
                if (regionGirder != null)
                {
                    ((Entity)regionGirder).TransformBy(Matrix3d.Displacement(new Vector3d(0.0, 0.0, 0.0 - height)));
                    girderSolid = new Solid3d();
                    girderSolid.Extrude(regionGirder, lengthGirder + frontOffset + backOffset, 0.0);
                    regionGirder.Dispose();
                    ((Entity)girderSolid).TransformBy(Matrix3d.Displacement(new Vector3d(frontOffset, 0.0, 0.0)));
                    Vector3d sE_vector = frontPoint.GetVectorTo(backPoint);
                    double rad_z = Math.Atan2(sE_vector.Y, sE_vector.X);
                    double rad_y = 0.0 - Math.Atan2(sE_vector.Z, Math.Sqrt(sE_vector.X * sE_vector.X + sE_vector.Y * sE_vector.Y));
                    Vector3d yAxis = Vector3d.YAxis;
                    yAxis = yAxis.TransformBy(Matrix3d.Rotation(rad_z, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
                    ((Entity)girderSolid).TransformBy(Matrix3d.Rotation(rad_z, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
                    ((Entity)girderSolid).TransformBy(Matrix3d.Rotation(rad_y, yAxis, new Point3d(0.0, 0.0, 0.0)));
                    ((Entity)girderSolid).TransformBy(Matrix3d.Displacement(frontPoint.GetAsVector()));
                }
            }
            return girderSolid;
        }

        /// <summary>
        /// Builds a girder whose height changes from height_A at the front to height_B at the back
        /// by lofting between the two end sections. With isRounded, the lower points follow arcs
        /// instead of straight lines.
        /// </summary>
        public Solid3d CreateGirderBySoil(double widthTopFlange, double widthBottomFlange, double widthWeb, double height_A, double height_B, double hightTopFlange, double heightTopScarf, double heightBottomFlange, double heightBottomScart, double frontOffset, double backOffset, Point3d frontPoint, Point3d backPoint, bool isRounded)
        {
            double lengthGirder = frontPoint.DistanceTo(backPoint);
            double deltaHeight = Math.Abs(height_A - height_B);
            double circleY = 0.0;
            double circleRadius = lengthGirder;
            double angleArc = 0.0;
            // Example: span 10 and height difference 1 give radius 100/2 + 0.5 = 50.5 and circleY
            // -49.5. angleArc is then a right angle minus atan(10/49.5). A difference equal to the
            // span, to five decimals, keeps straight rails.
            if (isRounded && Math.Round(deltaHeight - lengthGirder, 5) != 0.0)
            {
                circleRadius = CalculateCircleRadius(2.0 * lengthGirder, deltaHeight);
                circleY = deltaHeight - circleRadius;
                angleArc = 1.5707963267948966 - Math.Atan(lengthGirder / Math.Abs(circleY));
            }
            double halfWidthTopFlange = widthTopFlange / 2.0;
            double halfWidthBottomFlange = widthBottomFlange / 2.0;
            double halfWidthWeb = widthWeb / 2.0;
            Solid3d result = null;
            // Both end sections must leave a positive clear web height; otherwise the result is
            // null.
            if (halfWidthWeb > 0.0 && halfWidthTopFlange > 0.0 && halfWidthBottomFlange > 0.0 && widthTopFlange > 0.0 && heightBottomFlange > 0.0 && heightTopScarf >= 0.0 && heightBottomScart >= 0.0 && height_A - hightTopFlange - heightTopScarf - heightBottomFlange - heightBottomScart > 0.0 && height_B - hightTopFlange - heightTopScarf - heightBottomFlange - heightBottomScart > 0.0)
            {
                List<Point2d> vertexA = CreateVertexForRegionGirder(height_A, hightTopFlange, heightTopScarf, heightBottomFlange, heightBottomScart, halfWidthTopFlange, halfWidthBottomFlange, halfWidthWeb);
                List<Point2d> vertexB = CreateVertexForRegionGirder(height_B, hightTopFlange, heightTopScarf, heightBottomFlange, heightBottomScart, halfWidthTopFlange, halfWidthBottomFlange, halfWidthWeb);
                int num = vertexA.Count;
                Entity[] ldArr = new Entity[num - 1];
                // Each end section is lowered by its own height so both tops lie at Z = 0 and the
                // girder hangs below a level top.
                for (int i = 0; i < num; i++)
                {
                    List<Point2d> list = vertexA;
                    int index = i;
                    double x = vertexA[i].X;
                    Point2d point2d = vertexA[i];
                    list[index] = new Point2d(x, point2d.Y - height_A);
                    List<Point2d> list2 = vertexB;
                    int index2 = i;
                    double x2 = vertexB[i].X;
                    Point2d point2d2 = vertexB[i];
                    list2[index2] = new Point2d(x2, point2d2.Y - height_B);
                }
                // One rail per outline point except the closing repeat, so twelve rails for the
                // thirteen-point outline.
                for (int k = 0; k < num - 1; k++)
                {
                    if (isRounded)
                    {
                        // Indices 0 to 2 and 9 to 11 are the bottom-flange and lower web points of
                        // the outline, so only the underside is rounded. The arc lies in the XZ
                        // plane and is centered at the end with the larger height when height_A is
                        // greater.
                        if (k < 3 || k > 8)
                        {
                            ldArr[k] = ((!(height_A > height_B)) ? (Curve)new Arc(new Point3d(0.0, vertexB[k].X, vertexB[k].Y + circleY), new Vector3d(0.0, 1.0, 0.0), circleRadius, 1.5707963267948966, Math.PI - angleArc) : (Curve)new Arc(new Point3d(lengthGirder, vertexA[k].X, vertexA[k].Y + circleY), new Vector3d(0.0, 1.0, 0.0), circleRadius, angleArc, 1.5707963267948966));
                            continue;
                        }
                    }
                    // Straight rails join each point of the front section at X = 0 to the same
                    // point of the back section at X = lengthGirder.
                    ldArr[k] = new Line(new Point3d(0.0, vertexA[k].X, vertexA[k].Y), new Point3d(lengthGirder, vertexB[k].X, vertexB[k].Y));
                }
                // Section A stays at X = 0 and section B is moved to X = lengthGirder to match the
                // rail ends.
                Region regionA = CreateRegionForGirder(vertexA);
                Region regionB = CreateRegionForGirder(vertexB);
                ((Entity)regionB).TransformBy(Matrix3d.Displacement(new Vector3d(lengthGirder, 0.0, 0.0)));
                Entity[] entities = new Entity[2] { regionA, regionB };
                result = new Solid3d();
                result.CreateLoftedSolid(entities, ldArr, null, new LoftOptions());
                regionA.Dispose();
                regionB.Dispose();
                ((Entity)result).TransformBy(Matrix3d.Displacement(new Vector3d(frontOffset, 0.0, 0.0)));
                Vector3d sE_vector = frontPoint.GetVectorTo(backPoint);
                double rad_z = Math.Atan2(sE_vector.Y, sE_vector.X);
                double rad_y = 0.0 - Math.Atan2(sE_vector.Z, Math.Sqrt(sE_vector.X * sE_vector.X + sE_vector.Y * sE_vector.Y));
                Vector3d yAxis = Vector3d.YAxis;
                yAxis = yAxis.TransformBy(Matrix3d.Rotation(rad_z, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
                ((Entity)result).TransformBy(Matrix3d.Rotation(rad_z, Vector3d.ZAxis, new Point3d(0.0, 0.0, 0.0)));
                ((Entity)result).TransformBy(Matrix3d.Rotation(rad_y, yAxis, new Point3d(0.0, 0.0, 0.0)));
                ((Entity)result).TransformBy(Matrix3d.Displacement(frontPoint.GetAsVector()));
            }
            return result;
        }

        /// <summary>
        /// Returns the I-section outline as thirteen points: up the right side, across the top and
        /// down the left side, with the last point repeating the first. CreateGirderBySoil depends
        /// on this order for its rail indices.
        /// </summary>
        private static List<Point2d> CreateVertexForRegionGirder(double height, double heightTopFlange, double heightTopScarf, double heightBottomFlange, double heightBottomScart, double widthTopFlange_half, double widthBottomFlange_half, double widthWeb_half)
        {
            return new List<Point2d>
            {
                new Point2d(widthBottomFlange_half, 0.0),
                new Point2d(widthBottomFlange_half, heightBottomFlange),
                new Point2d(widthWeb_half, heightBottomFlange + heightBottomScart),
                new Point2d(widthWeb_half, height - heightTopFlange - heightTopScarf),
                new Point2d(widthTopFlange_half, height - heightTopFlange),
                new Point2d(widthTopFlange_half, height),
                new Point2d(0.0 - widthTopFlange_half, height),
                new Point2d(0.0 - widthTopFlange_half, height - heightTopFlange),
                new Point2d(0.0 - widthWeb_half, height - heightTopFlange - heightTopScarf),
                new Point2d(0.0 - widthWeb_half, heightBottomFlange + heightBottomScart),
                new Point2d(0.0 - widthBottomFlange_half, heightBottomFlange),
                new Point2d(0.0 - widthBottomFlange_half, 0.0),
                new Point2d(widthBottomFlange_half, 0.0)
            };
        }

        /// <summary>
        /// Turns an outline into a region; a null list gives null.
        /// </summary>
        private static Region CreateRegionForGirder(List<Point2d> point2DCollection)
        {
            if (point2DCollection == null)
            {
                return null;
            }
            Polyline polyline = new Polyline();
            // Normal +X, so the outline's first coordinate becomes world Y and its second becomes
            // world Z.
            polyline.Normal = new Vector3d(1.0, 0.0, 0.0);
            foreach (Point2d pVertex in point2DCollection)
            {
                polyline.AddVertexAt(polyline.NumberOfVertices, pVertex, 0.0, 0.0, 0.0);
            }
            DBObjectCollection ocollection = new DBObjectCollection();
            ocollection.Add((DBObject)polyline);
            DBObjectCollection rocol = Region.CreateFromCurves(ocollection);
            Region result = rocol[0] as Region;
            polyline.Dispose();
            ocollection.Dispose();
            rocol.Dispose();
            return result;
        }

        /// <summary>
        /// Circle radius from a chord and its rise: chord squared over eight times the rise, plus
        /// half the rise. Chord 20 with rise 1 gives 50.5.
        /// </summary>
        private double CalculateCircleRadius(double chord, double h1)
        {
            return chord * chord / (8.0 * h1) + 0.5 * h1;
        }

        /// <summary>
        /// Lofts one solid through the given sections in list order with no rails. A null or empty
        /// list gives null.
        /// </summary>
        public Solid3d SolidFromCrossSection(List<Entity> crossSectionEntityCollection)
        {
            Solid3d solid = null;
            LoftOptions loftOptions = new LoftOptions();
            if (crossSectionEntityCollection != null && crossSectionEntityCollection.Count > 0)
            {
                Entity[] sections = crossSectionEntityCollection.ToArray();
                Entity[] rails = new Entity[0];
                solid = new Solid3d();
                try
                {
                    // If lofting fails, only a debug message is shown and the still-empty Solid3d
                    // is returned.
                    solid.CreateLoftedSolid(sections, rails, null, loftOptions);
                }
                catch
                {
                    Extension.Errors.ShowErrorInDebug(BExtensionErrors.BarrierOrDeckLoftedSolidCreationFailed);
                }
                // The caller's section entities are disposed here, so they must not be used after
                // this call.
                RemoveEntities(sections);
                RemoveEntities(rails);
            }
            return solid;
        }

        private void RemoveEntities(Entity[] entities)
        {
            foreach (Entity entity in entities)
            {
                entity.Dispose();
            }
        }

        /// <summary>
        /// Moves a side coordinate along a skewed edge: offsetX plus offsetY times the tangent of
        /// the angle. For example, 5 with an offset of 2 at 0.1 rad gives about 5.2007.
        /// </summary>
        private double findPointY(double offsetX, double offsetY, double angleRad)
        {
            return offsetX + offsetY * Math.Tan(angleRad);
        }

        /// <summary>
        /// Builds a wall or cap as a seven-faced mesh solid: a flat bottom at heightZ, two top
        /// slopes meeting along a ridge on the axis at Z = 0, and pentagonal front and back faces.
        /// A failed conversion returns null.
        /// </summary>
        private Solid3d createWall(double widthLeftY, double widthRightY, double heightZ, double heightSlopeLeftZ, double heightSlopeRightZ, double offsetFrontX, double offsetBackX, double skewAngleRadZ, double leftAngleRadZ, double rightAngleRad, bool isRotatedAsBack)
        {
            // Each side edge is shifted in Y by its X offset times the tangent of the side angle
            // minus the skew, so the plan becomes a skewed quadrilateral; the ridge uses the skew
            // alone.
            double leftFrontPointY = findPointY(widthLeftY, offsetFrontX, 0.0 - skewAngleRadZ + leftAngleRadZ);
            double rightFrontPointY = findPointY(widthRightY, offsetFrontX, 0.0 - skewAngleRadZ + rightAngleRad);
            double leftBackPointY = findPointY(widthLeftY, offsetBackX, 0.0 - skewAngleRadZ + leftAngleRadZ);
            double rightBackPointY = findPointY(widthRightY, offsetBackX, 0.0 - skewAngleRadZ + rightAngleRad);
            double frontZeroPointY = findPointY(0.0, offsetFrontX, 0.0 - skewAngleRadZ);
            double backZeroPointY = findPointY(0.0, offsetBackX, 0.0 - skewAngleRadZ);
            // Vertices 0 to 3 form the bottom, 4 to 7 the top edges at the side heights, and 8 and
            // 9 the ridge at the front and back.
            Point3dCollection vertices = new Point3dCollection();
            vertices.Add(new Point3d(offsetFrontX, leftFrontPointY, heightZ));
            vertices.Add(new Point3d(offsetFrontX, rightFrontPointY, heightZ));
            vertices.Add(new Point3d(offsetBackX, rightBackPointY, heightZ));
            vertices.Add(new Point3d(offsetBackX, leftBackPointY, heightZ));
            vertices.Add(new Point3d(offsetFrontX, rightFrontPointY, heightSlopeRightZ));
            vertices.Add(new Point3d(offsetBackX, rightBackPointY, heightSlopeRightZ));
            vertices.Add(new Point3d(offsetBackX, leftBackPointY, heightSlopeLeftZ));
            vertices.Add(new Point3d(offsetFrontX, leftFrontPointY, heightSlopeLeftZ));
            vertices.Add(new Point3d(offsetFrontX, frontZeroPointY, 0.0));
            vertices.Add(new Point3d(offsetBackX, backZeroPointY, 0.0));
            // Faces in order: bottom, front pentagon, right side, back pentagon, left side, left
            // top slope and right top slope; each starts with its vertex count.
            Int32Collection faces = new Int32Collection();
            faces.Add(4);
            faces.Add(0);
            faces.Add(3);
            faces.Add(2);
            faces.Add(1);
            faces.Add(5);
            faces.Add(0);
            faces.Add(1);
            faces.Add(4);
            faces.Add(8);
            faces.Add(7);
            faces.Add(4);
            faces.Add(1);
            faces.Add(2);
            faces.Add(5);
            faces.Add(4);
            faces.Add(5);
            faces.Add(2);
            faces.Add(3);
            faces.Add(6);
            faces.Add(9);
            faces.Add(5);
            faces.Add(4);
            faces.Add(3);
            faces.Add(0);
            faces.Add(7);
            faces.Add(6);
            faces.Add(4);
            faces.Add(6);
            faces.Add(7);
            faces.Add(8);
            faces.Add(9);
            faces.Add(4);
            faces.Add(4);
            faces.Add(5);
            faces.Add(9);
            faces.Add(8);
            SubDMesh submesh = new SubDMesh();
            submesh.SetSubDMesh(vertices, faces, 0);
            Solid3d solidmesh = null;
            try
            {
                solidmesh = submesh.ConvertToSolid(false, false);
            }
            catch
            {
                Extension.Errors.ShowErrorInDebug("Wall isn't created. ConvertToSolid will throw an exception and it can't create a solid from the mesh.");
            }
            vertices.Dispose();
            faces.Clear();
            submesh.Dispose();
            if (solidmesh == null)
            {
                return null;
            }
            return solidmesh;
        }

        /// <summary>
        /// Builds one wing wall as a six-faced mesh solid. It is thicknessY thick, starts at
        /// outsideY, and runs from offsetFrontX to offsetBackX along the skewed angleZ. Its top
        /// follows slopeZ, and its bottom rises from heightFrontBottomZ to heightBackBottomZ.
        /// </summary>
        private Solid3d createWing(double outsideY, double thicknessY, double offsetFrontX, double offsetBackX, double slopeZ, double heightFrontBottomZ, double heightBackBottomZ, double angleZ, bool isRightSide)
        {
            outsideY = Math.Abs(outsideY);
            thicknessY = Math.Abs(thicknessY);
            double heightTopZ = (0.0 - outsideY) * slopeZ;
            double heightTopInsideZ = (0.0 - (outsideY - thicknessY)) * slopeZ;
            // The back bottom never rises above the outer top height, so the back end cannot turn
            // inside out.
            if (heightBackBottomZ >= heightTopZ)
            {
                heightBackBottomZ = heightTopZ;
            }
            // Absolute values are taken first so the top heights are computed the same way on both
            // sides; negating then mirrors the wing to the left.
            if (!isRightSide)
            {
                outsideY = 0.0 - outsideY;
                thicknessY = 0.0 - thicknessY;
            }
            double outFrontPointY = findPointY(outsideY, offsetFrontX, angleZ);
            double outBackPointY = findPointY(outsideY, offsetBackX, angleZ);
            double insideFrontPointY = outFrontPointY - thicknessY;
            double insideBackPointY = outBackPointY - thicknessY;
            Point3dCollection vertices = new Point3dCollection();
            vertices.Add(new Point3d(offsetFrontX, outFrontPointY, heightFrontBottomZ));
            vertices.Add(new Point3d(offsetFrontX, insideFrontPointY, heightFrontBottomZ));
            vertices.Add(new Point3d(offsetBackX, insideBackPointY, heightBackBottomZ));
            vertices.Add(new Point3d(offsetBackX, outBackPointY, heightBackBottomZ));
            vertices.Add(new Point3d(offsetFrontX, insideFrontPointY, heightTopInsideZ));
            vertices.Add(new Point3d(offsetFrontX, outFrontPointY, heightTopZ));
            vertices.Add(new Point3d(offsetBackX, outBackPointY, heightTopZ));
            vertices.Add(new Point3d(offsetBackX, insideBackPointY, heightTopInsideZ));
            // Faces in order: bottom, front, outer side, back, inner side and top, each a quad
            // that starts with its count of 4.
            Int32Collection faces = new Int32Collection();
            faces.Add(4);
            faces.Add(0);
            faces.Add(1);
            faces.Add(2);
            faces.Add(3);
            faces.Add(4);
            faces.Add(1);
            faces.Add(0);
            faces.Add(5);
            faces.Add(4);
            faces.Add(4);
            faces.Add(0);
            faces.Add(3);
            faces.Add(6);
            faces.Add(5);
            faces.Add(4);
            faces.Add(3);
            faces.Add(2);
            faces.Add(7);
            faces.Add(6);
            faces.Add(4);
            faces.Add(2);
            faces.Add(1);
            faces.Add(4);
            faces.Add(7);
            faces.Add(4);
            faces.Add(5);
            faces.Add(6);
            faces.Add(7);
            faces.Add(4);
            SubDMesh submesh = new SubDMesh();
            submesh.SetSubDMesh(vertices, faces, 0);
            Solid3d solidmesh = null;
            try
            {
                solidmesh = submesh.ConvertToSolid(false, false);
            }
            catch
            {
                Extension.Errors.ShowErrorInDebug("Wing isn't created. ConvertToSolid will throw an exception and it can't create a solid from the mesh.");
            }
            submesh.Dispose();
            vertices.Dispose();
            faces.Clear();
            if (solidmesh == null)
            {
                return null;
            }
            return solidmesh;
        }
    }
}
