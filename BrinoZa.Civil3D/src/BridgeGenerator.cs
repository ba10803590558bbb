/*
 * Builds a 3D bridge model in the active AutoCAD drawing from a CivilBridgeDescriptor and a
 * RoadPart, and stores it as a named group that carries the serialized descriptor. The
 * superstructure pass lofts deck, road and barrier solids from road sections and subtracts end
 * cutting solids from them. It also sets the shared corridor base and displacement matrices that
 * the substructure pass reuses for girders, haunches, piers, abutments and bearings. Cross-section
 * points are made relative to the corridor base before lofting, and each finished solid is moved
 * back by _displacement, while pillars are built in absolute coordinates and moved only by the
 * center offset. Solids collect in generatedEntities until PostProcessing deletes any group with
 * the same name, writes them in one transaction and clears the list. Static helpers read the
 * descriptor text back from a picked solid, group or block, or from a group found by corridor
 * name.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Windows;
using System.Windows.Media.Media3D;

using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using BrinoZa.Core;
using BrinoZa.Core.Generation;

namespace BrinoZa.Civil3D
{
    /// <summary>
    /// Engine subclass whose overrides receive a road part and a descriptor for each generation.
    /// Many steps wrap their geometry work in empty catch blocks, so a failing element is left out
    /// and the remaining ones are still built.
    /// </summary>
    public class BridgeGenerator: Engine<CivilBridgeDescriptor>, IEngine<CivilBridgeDescriptor>
    {
        /// <summary>
        /// Solids produced by the generate overrides, in creation order. They enter the database
        /// only when SaveGroup appends them, and PostProcessing empties the list after saving.
        /// </summary>
        private List<Entity> generatedEntities = new List<Entity>();
        /// <summary>
        /// Loft options used by CreateSolidOOT for path lofts (caps, foundations, bearings, pillars
        /// and cutting solids), taken from the builder while its normal option was AllNormal.
        /// </summary>
        private LoftOptions _options;
        /// <summary>
        /// Options for the category lofts in CreateLoftedSolid, taken after the same builder was
        /// switched to virtual guides, no twist and no normals.
        /// </summary>
        private LoftOptions _barrierOptions;
        /// <summary>
        /// Start and end cutting geometry built by PrepareCuttings from the first and last pier.
        /// The Road and Deck branches read their cutting solids, so PrepareCuttings has to run
        /// before them.
        /// </summary>
        private BridgeEndCuttingGeometry _startRoadCutting;
        private BridgeEndCuttingGeometry _endRoadCutting;
        /// <summary>
        /// Point at parameter 0 of the road part's baseline. Cross-section points are stored
        /// relative to it, and _displacement adds it back.
        /// </summary>
        private XYZ _corridorBase;
        /// <summary>
        /// Moves corridor-relative solids to the corridor base plus the center offset. It is set in
        /// GenerateSuperStructure and read by the substructure methods, so that pass needs the
        /// superstructure pass to have run first.
        /// </summary>
        private Matrix3d _displacement;
        /// <summary>
        /// The center offset alone, applied to pillars whose profiles already use absolute axis
        /// coordinates.
        /// </summary>
        private Matrix3d _centerDisplacement;
        /// <summary>
        /// Both option sets come from one builder, so the order of the property changes decides
        /// what each set holds.
        /// </summary>
        public BridgeGenerator()
        {
            var factory = new LoftOptionsBuilder(new LoftOptions());
            factory.NormalOption = LoftOptionsNormalOption.AllNormal;
            _options = factory.ToLoftOptions();
            factory.VirtualGuide = true;
            factory.NoTwist = true;
            factory.NormalOption = LoftOptionsNormalOption.NoNormal;
            _barrierOptions = factory.ToLoftOptions();
        }

        /// <summary>
        /// Reports that generation can run; no check of the descriptor is made here.
        /// </summary>
        public override bool EvaluateExecution()
        {
            return true;
        }

        /// <summary>
        /// Per-category density values, starting at 20 for the deck, the road and both barriers;
        /// SetGenerationDensity merges new values into it.
        /// </summary>
        private Dictionary<SectionShapeCategory, double> _generationDensity = GetDefaultGenerationDensity();

        /// <summary>
        /// Lofts one barrier solid from filled sections of the given category at density 20, sets
        /// color index 171, moves it into place and reports the category name. There is no try
        /// block here, so a failing loft propagates to the caller.
        /// </summary>
        private void GenerateBarrier(RoadPart roadPart, CivilBridgeDescriptor descriptor, SectionShapeCategory category, Action<string> incrementAction)
        {
            var barrier = roadPart.GetFilledSection(descriptor.SuperStructure, category, 20);
            var barrierSolid = CreateLoftedSolid(barrier, category);
            barrierSolid.Color = Color.FromColorIndex(ColorMethod.ByColor, 171);
            barrierSolid.TransformBy(_displacement);
            generatedEntities.Add(barrierSolid);
            if (incrementAction != null)
                incrementAction(category.ToString());
        }

        /// <summary>
        /// Sets the shared base and matrices, lofts every shape of the sections between the two end
        /// stations, then adds both barriers. Example: a baseline start of (1000, 500, 10) and a
        /// center of (5, 0, 0) give a _displacement of (1005, 500, 10) and a _centerDisplacement of
        /// (5, 0, 0).
        /// </summary>
        protected override void GenerateSuperStructure(RoadPart roadPart, CivilBridgeDescriptor descriptor, System.Windows.Media.Media3D.Point3D center, Action<string> incrementAction)
        {
            _corridorBase = roadPart.BaseLine.Interpolate(0);
            _displacement = Matrix3d.Displacement(new Vector3d(_corridorBase.X + center.X, _corridorBase.Y + center.Y, _corridorBase.Z + center.Z));
            _centerDisplacement = Matrix3d.Displacement(new Vector3d(center.X, center.Y, center.Z));

            // This call must come before the loop because it fills _startRoadCutting and
            // _endRoadCutting, which the Road and Deck branches read.
            var superStructure = PrepareCuttings(roadPart, descriptor);
            foreach (var type in superStructure.ShapeNames())
            {
                // A failure for one shape name drops only that solid; the remaining shapes and
                // both barriers are still attempted.
                try
                {
                    var solid = CreateLoftedSolid(superStructure, type);
                    if (type == "Road")
                    {
                        try 
                        { 
                            // Each end cutting is subtracted in its own try, so if one subtraction
                            // fails the road still keeps the other cut.
                            var startCuttingSolid = CreateLoaf(_startRoadCutting.RoadCuttingSolid);
                            solid.BooleanOperation(Autodesk.AutoCAD.DatabaseServices.BooleanOperationType.BoolSubtract, startCuttingSolid);
                        }
                        catch 
                        { 
                        }
                        try
                        {
                            var endCuttingSolid = CreateLoaf(_endRoadCutting.RoadCuttingSolid);
                            solid.BooleanOperation(Autodesk.AutoCAD.DatabaseServices.BooleanOperationType.BoolSubtract, endCuttingSolid);
                        }
                        catch 
                        { 
                        }
                        // The cut road solid takes color index 80.
                        solid.Color = Color.FromColorIndex(ColorMethod.ByColor, 80);
                    }
                    else if (type == "Deck")
                    {
                        try
                        {
                            // The deck uses the deck cutting solids of the same two end
                            // geometries.
                            var startCuttingSolid = CreateLoaf(_startRoadCutting.DeckCuttingSolid);
                            solid.BooleanOperation(Autodesk.AutoCAD.DatabaseServices.BooleanOperationType.BoolSubtract, startCuttingSolid);
                        }
                        catch 
                        { 
                        }
                        try
                        {
                            var endCuttingSolid = CreateLoaf(_endRoadCutting.DeckCuttingSolid);
                            solid.BooleanOperation(Autodesk.AutoCAD.DatabaseServices.BooleanOperationType.BoolSubtract, endCuttingSolid);
                        }
                        catch
                        {
                        }
                        // The cut deck solid takes color index 254.
                        solid.Color = Color.FromColorIndex(ColorMethod.ByColor, 254);
                    }
                    // Shapes other than Road and Deck get no cutting and keep their default color.
                    // Every shape is moved from corridor-relative coordinates to its final place.
                    solid.TransformBy(_displacement);
                    generatedEntities.Add(solid);
                    if (incrementAction != null)
                        incrementAction(type);
                }
                catch
                {
                }
            }
            // Barriers are lofted from their own filled sections over the whole road part, not
            // limited to the cutting stations, and outside the per-shape try block.
            GenerateBarrier(roadPart, descriptor, SectionShapeCategory.LeftBarrier, incrementAction);
            GenerateBarrier(roadPart, descriptor, SectionShapeCategory.RightBarrier, incrementAction);
        }

        /// <summary>
        /// Builds the start cutting geometry at the first pier and the end geometry at the last,
        /// then returns filled Deck and Road sections limited to the stations between them. First
        /// and Last throw on an empty pier list; with a single pier, both cuttings come from that
        /// pier.
        /// </summary>
        private List<RoadSection> PrepareCuttings(RoadPart roadPart, CivilBridgeDescriptor descriptor)
        {
            var startPier = roadPart.Piers.First();
            _startRoadCutting = new BridgeEndCuttingGeometry(startPier, true, descriptor);
            _startRoadCutting.Init(roadPart, descriptor);

            var endPier = roadPart.Piers.Last();
            _endRoadCutting = new BridgeEndCuttingGeometry(endPier, false, descriptor);
            _endRoadCutting.Init(roadPart, descriptor);

            // The combined flag requests both categories in one section list at density 20.
            // ShapeNames then yields each distinct shape for the loop to loft.
            return roadPart.GetFilledSection(descriptor.SuperStructure, SectionShapeCategory.Deck | SectionShapeCategory.Road, _startRoadCutting.SuperStructureStation, _endRoadCutting.SuperStructureStation, 20);
        }

        protected override void PreProcessing()
        {
        }

        /// <summary>
        /// Writes the collected solids to the drawing, replacing any earlier group with the same
        /// name. The list is then emptied, and this also happens when the save fails, because
        /// SaveEntities swallows its errors.
        /// </summary>
        protected override void PostProcessing(CivilBridgeDescriptor descriptor = null)
        {
            SaveEntities(generatedEntities, descriptor);
            generatedEntities.Clear();
        }

        /// <summary>
        /// Builds girders and haunches from each girder tracker, then one abutment or pier with its
        /// bearings for each substructure pier, using the _displacement set by
        /// GenerateSuperStructure. Nested catch blocks mean a failure skips only the current shape,
        /// tracker or pier.
        /// </summary>
        protected override void GenerateSubStructure(RoadPart roadPart, CivilBridgeDescriptor descriptor, Action<string> incrementAction)
        {
            var farthestStart = descriptor.SubStructure.Spans.FirstOrDefault();
            var strongestPier = descriptor.SubStructure.Piers.FirstOrDefault();
            try
            {
                try
                {
                    foreach (var tracker in descriptor.SubStructure.GirderTrakers)
                    {
                        try
                        {
                            // The two format strings name the girder and haunch shapes of the
                            // track. Distinct makes each shape name across all the track's
                            // sections be lofted once.
                            var beamTrack = tracker.CreateTrack(roadPart, descriptor, "Girder No {0}", "Haunch No {0}").ToList();
                            foreach (var shape in beamTrack.SelectMany(rs => rs.Shapes).Select(s => s.Name).Distinct())
                            {
                                try
                                {
                                    var beamSolid = CreateLoftedSolid(beamTrack, shape);
                                    // Names that contain Girder get color index 10; every other
                                    // name, such as a haunch, gets 254.
                                    if (shape.Contains("Girder"))
                                        beamSolid.Color = Color.FromColorIndex(ColorMethod.ByColor, 10);
                                    else
                                        beamSolid.Color = Color.FromColorIndex(ColorMethod.ByColor, 254);
                                    beamSolid.TransformBy(_displacement);
                                    generatedEntities.Add(beamSolid);
                                    if (incrementAction != null)
                                        incrementAction(shape);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
                // The list is materialized once so that the index below can address each pier.
                var piers = descriptor.SubStructure.Piers.ToList();
                var pierCount = piers.Count();
                for (var idx = 0; idx < pierCount; idx++)
                {
                    try
                    {
                        // For pier idx, collects the bending point of every tracker at that pier,
                        // one per girder. A tracker with fewer positions throws, and this pier is
                        // skipped.
                        var bendings = descriptor.SubStructure.GirderTrakers.Select(tr => tr.BendingsPosition[idx]).ToList();
                        var current = piers[idx];
                        var bent = current.Bent;
                        // The first and last piers are built as abutments and the others as
                        // intermediate piers. Example: with four piers, indexes 0 and 3 are
                        // abutments and 1 and 2 are piers; with one pier, index 0 is an abutment.
                        if (idx == 0 || idx == pierCount - 1)
                        {
                            try 
                            {
                                // If the abutment throws, for example from its foundation, which
                                // has no try of its own, the bearing set for that abutment is
                                // skipped as well.
                                var aud = AbutmentGeometry.Create(current, bendings, roadPart, descriptor);
                                GenerateAbutment(aud, bent, generatedEntities);
                                GenerateBearingSet(aud, bent, bendings, generatedEntities);
                            }
                            catch 
                            { 
                            }
                        } 
                        else
                        {
                            try 
                            {
                                var pierDefinition = PierGeometry.Create(current, bendings);
                                GeneratePier(pierDefinition, bent, generatedEntities);
                                GenerateBearingSet(pierDefinition, bent, bendings, generatedEntities);
                            }
                            catch 
                            { 
                            }
                        }
                        // Progress is reported for each pier whose bending lookup succeeded, even
                        // when its abutment or pier body failed.
                        if (incrementAction != null)
                            incrementAction(current.Name);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the prefix "Bridge " unless the name already has it, and strips colons: "A:1"
        /// becomes "Bridge A1" and "Bridge X" stays as it is. The dictionary is not consulted and i
        /// is reset to 0, so equal descriptor names map to the same group name.
        /// </summary>
        private static string MakeGroupName(DBDictionary dict, string name, ref int i)
        {
            i = 0;
            string original = (name.StartsWith("Bridge ") ? name : "Bridge " + name).Replace(":", string.Empty);
            return original;
        }

        /// <summary>
        /// Same naming rule as MakeGroupName, for block table records; the table and the counter
        /// are neither read nor changed.
        /// </summary>
        private static string MakeBlockName(BlockTable dict, string name, ref int i)
        {
            string original = (name.StartsWith("Bridge ") ? name : "Bridge " + name).Replace(":", string.Empty);
            return original;
        }

        /// <summary>
        /// Erases the object only if it opens as an Entity, and records its id for purging; other
        /// object types are passed over.
        /// </summary>
        private void DeleteEntity(ObjectId ent, ObjectIdCollection erased, Transaction tran)
        {
            var e = tran.GetObject(ent, OpenMode.ForRead) as Entity;
            if (e != null)
            {
                e.UpgradeOpen();
                e.Erase(true);
                erased.Add(ent);
            }
        }

        /// <summary>
        /// Erases each entity owned by the block definition and collects their ids.
        /// </summary>
        private void DeleteContentEntities(BlockTableRecord rec, ObjectIdCollection erased, Transaction tran)
        {
            foreach (var id in rec)
            {
                DeleteEntity(id, erased, tran);
            }
        }

        /// <summary>
        /// Erases model-space references to the bridge block, then the block definition and its
        /// contents, and purges the collected ids. When finishTransaction is set, it commits after
        /// the first block and returns false, and on error it aborts and returns false. Otherwise
        /// it returns true, which includes the case where no block has the name.
        /// </summary>
        private bool DeleteBlock(Document doc, CivilBridgeDescriptor descriptor, Transaction tran, bool finishTransaction)
        {
            try
            {
                var erased = new ObjectIdCollection();
                BlockTable table;
                BlockTableRecord model;
                string name = GetTable(descriptor, doc, tran, out table, out model);
                while (table.Has(name))
                {
                    var id = table[name];
                    try
                    {
                        // Scans all of model space for block references that point at this
                        // definition. A failure during the scan is ignored, and the definition is
                        // still erased.
                        foreach (var ent in model)
                        {
                            var col = tran.GetObject(ent, OpenMode.ForRead) as BlockReference;
                            if (col != null && col.BlockTableRecord == id)
                            {
                                col.UpgradeOpen();
                                col.Erase(true);
                                erased.Add(ent);
                            }
                        }
                    }
                    catch { }
                    var rec = tran.GetObject(id, OpenMode.ForRead) as BlockTableRecord;
                    if (rec != null)
                    {
                        rec.UpgradeOpen();
                        DeleteContentEntities(rec, erased, tran);
                        rec.Erase(true);
                        erased.Add(id);
                    }
                    doc.Database.Purge(erased);
                    // When this method owns the transaction, it stops after one pass; otherwise
                    // the loop tests the name again.
                    if (finishTransaction)
                    {
                        tran.Commit();
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                if (finishTransaction)
                {
                    tran.Abort();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Finds the group named from the descriptor, erases each member entity and then the group,
        /// purges the ids and commits when finishTransaction is set. A missing group still commits
        /// the unchanged transaction. On error it aborts only if this method owns the transaction
        /// and the transaction is not yet disposed.
        /// </summary>
        private void DeleteGroup(Document doc, CivilBridgeDescriptor descriptor, Transaction tran, bool finishTransaction)
        {
            try
            {
                var idx = 0;
                var erased = new ObjectIdCollection();
                var dict = (DBDictionary)tran.GetObject(doc.Database.GroupDictionaryId, OpenMode.ForRead);
                var name = MakeGroupName(dict, descriptor.Name, ref idx);
                dict.UpgradeOpen();
                if (dict.Contains(name))
                {
                    var group = tran.GetObject(dict.GetAt(name), OpenMode.ForRead) as Group;
                    if (group != null)
                    {
                        foreach (var ent in group.GetAllEntityIds())
                        {
                            DeleteEntity(ent, erased, tran);
                        }
                        erased.Add(group.Id);
                        group.UpgradeOpen();
                        group.Erase(true);
                    }
                }
                doc.Database.Purge(erased);
                if (finishTransaction)
                {
                    tran.Commit();
                }
            }
            catch 
            {
                if (finishTransaction && !tran.IsDisposed)
                {
                    tran.Abort();
                }
            }
        }

        /// <summary>
        /// Deleting a stored bridge goes through its group only.
        /// </summary>
        private void DeleteBridge(Document doc, CivilBridgeDescriptor descriptor, Transaction tran, bool finishTransaction)
        {
            DeleteGroup(doc, descriptor, tran, finishTransaction);
        }

        /// <summary>
        /// Runs the group deletion in its own transaction, which the using block disposes after the
        /// inner commit or abort. Any error is ignored so that saving can go on.
        /// </summary>
        private void DeleteBridge(Document doc, CivilBridgeDescriptor descriptor)
        {
            try
            {
                using (var tran = doc.Database.TransactionManager.StartTransaction())
                {
                    DeleteBridge(doc, descriptor, tran, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prompts for one object and returns the descriptor text stored with it. It returns an
        /// empty string when the prompt is cancelled or any step fails. The transaction is only
        /// read from and is disposed without a commit.
        /// </summary>
        public static string LoadDescriptor(string message = "Select Bridge:\n")
        {
            try
            {
                var doc = AcadApp.DocumentManager.MdiActiveDocument;
                using (doc.LockDocument())
                {
                    try
                    {
                        using (var tran = doc.Database.TransactionManager.StartTransaction())
                        {
                            var opts = new PromptSelectionOptions();
                            opts.MessageForAdding = message;
                            opts.SingleOnly = true;
                            opts.SinglePickInSpace = true;
                            // An empty filter lets any object type be picked; the private overload
                            // below decides which types carry data.
                            var filter = new SelectionFilter(new TypedValue[] { });
                            var res = doc.Editor.GetSelection(opts, filter);
                            if (res.Status == PromptStatus.OK)
                            {
                                // SingleOnly limits the result to at most one object, so the first
                                // id is the picked one.
                                return LoadDescriptor(res.Value.GetObjectIds().FirstOrDefault(), tran);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Resolves the picked object to the object that holds the descriptor. A solid leads to its
        /// first persistent reactor that opens as a Group, groups and block definitions are used
        /// directly, and a block reference leads to its definition. Other types, or a solid without
        /// a group reactor, give an empty string.
        /// </summary>
        private static string LoadDescriptor(ObjectId id, Transaction tran)
        {
            if (id != ObjectId.Null)
            {
                var ent = tran.GetObject(id, OpenMode.ForRead);
                if (ent != null)
                {
                    if (ent is Solid3d)
                    {
                        foreach (ObjectId pid in ent.GetPersistentReactorIds())
                        {
                            var parent = tran.GetObject(pid, OpenMode.ForRead) as Group;
                            if (parent != null)
                            {
                                return LoadDescriptor(parent, tran, parent.Name);
                            }
                        }
                    }
                    else if (ent is Group)
                    {
                        return LoadDescriptor(ent, tran, (ent as Group).Name);
                    }
                    else if (ent is BlockTableRecord)
                    {
                        return LoadDescriptor(ent, tran, (ent as BlockTableRecord).Name);
                    }
                    else if (ent is BlockReference)
                    {
                        var brf = ent as BlockReference;
                        var rec = tran.GetObject(brf.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                        return LoadDescriptor(rec, tran, rec.Name);
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the Xrecord stored under the object's own name in its extension dictionary and
        /// returns its first value as a string. Example: a group named "Bridge A1" is looked up
        /// under the key "Bridge A1", which matches what SaveDescriptor writes. A missing
        /// dictionary, key or record gives an empty string.
        /// </summary>
        private static string LoadDescriptor(DBObject storage, Transaction tran, string name)
        {
            if (storage != null && storage.ExtensionDictionary != ObjectId.Null)
            {
                var exd = tran.GetObject(storage.ExtensionDictionary, OpenMode.ForRead) as DBDictionary;
                if (exd.Contains(name))
                {
                    var rec = tran.GetObject(exd[name], OpenMode.ForRead) as Xrecord;
                    if (rec != null)
                    {
                        // A record with no values gives a default TypedValue whose Value is null,
                        // so null is returned rather than an empty string.
                        return rec.Data.OfType<TypedValue>().FirstOrDefault().Value as string;
                    }
                }
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Finds the block definition named by the block rule and reads its descriptor; any error
        /// gives an empty string.
        /// </summary>
        private static string LoadBlock(string corridorName, Document doc, Transaction tran)
        {
            try
            {
                var bt = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                var idx = 0;
                var name = MakeBlockName(bt, corridorName, ref idx);
                if (bt.Has(name))
                {
                    var block = tran.GetObject(bt[name], OpenMode.ForRead) as BlockTableRecord;
                    return LoadDescriptor(block, tran, name);
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Finds the group named by the group rule and reads its descriptor; any error gives an
        /// empty string.
        /// </summary>
        private static string LoadGroup(string corridorName, Document doc, Transaction tran)
        {
            try
            {
                var idx = 0;
                var dict = (DBDictionary)tran.GetObject(doc.Database.GroupDictionaryId, OpenMode.ForRead);
                var name = MakeGroupName(dict, corridorName, ref idx);
                dict.UpgradeOpen();
                if (dict.Contains(name))
                {
                    var group = tran.GetObject(dict.GetAt(name), OpenMode.ForRead) as Group;
                    return LoadDescriptor(group, tran, name);
                }
            }
            catch
            {
                
            }
            return string.Empty;
        }

        /// <summary>
        /// Stored bridges are looked up as groups, which matches how SaveEntities writes them.
        /// </summary>
        private static string LoadBridge(string corridorName, Document doc, Transaction tran)
        {
            return LoadGroup(corridorName, doc, tran);
        }

        /// <summary>
        /// Locks the active document and reads the descriptor of the bridge group for a corridor
        /// name. It returns an empty string when no group exists or an error occurs inside the
        /// transaction.
        /// </summary>
        public static string LoadBridge(string corridorName)
        {
            var doc = AcadApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                try
                {
                    using (var tran = doc.Database.TransactionManager.StartTransaction())
                    {
                        return LoadBridge(corridorName, doc, tran);
                    }
                }
                catch
                {
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the serialized descriptor as a single ASCII string in an Xrecord under the key
        /// name in the object's extension dictionary. The dictionary is created on first use, and
        /// an older entry with the same key is replaced. The callers add the storage object to the
        /// database before calling this.
        /// </summary>
        private void SaveDescriptor(DBObject storage, CivilBridgeDescriptor descriptor, Transaction tran, string name)
        {
            if (storage.ExtensionDictionary == ObjectId.Null)
            {
                storage.CreateExtensionDictionary();
            }
            var rec = new Xrecord();
            var rb = new ResultBuffer();
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, descriptor.Serialize()));
            rec.Data = rb;
            var exd = tran.GetObject(storage.ExtensionDictionary, OpenMode.ForRead) as DBDictionary;
            exd.UpgradeOpen();
            if (exd.Contains(name))
            {
                // Removing the old entry first lets SetAt attach the new record under the same
                // key.
                exd.Remove(name);
            }
            exd.SetAt(name, rec);
            // The new Xrecord is registered with the transaction so that it is committed with the
            // rest.
            tran.AddNewlyCreatedDBObject(rec, true);
        }

        /// <summary>
        /// Opens the block table and model space for write for the caller and returns the bridge's
        /// block name. SaveGroup uses only the model space from it.
        /// </summary>
        private string GetTable(CivilBridgeDescriptor descriptor, Document doc, Transaction tran, out BlockTable table, out BlockTableRecord model)
        {
            table = (BlockTable)tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
            model = tran.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            table.UpgradeOpen();
            var idx = 0;
            var name = MakeBlockName(table, descriptor.Name, ref idx);
            return name;
        }

        /// <summary>
        /// Creates a new block definition named after the bridge and appends every solid to it.
        /// table.Add throws if the name already exists, and the caller then aborts.
        /// </summary>
        private BlockTableRecord MakeRecord(List<Entity> solids, CivilBridgeDescriptor descriptor, Document doc, Transaction tran, out BlockTable table, out BlockTableRecord model)
        {
            var name = GetTable(descriptor, doc, tran, out table, out model);
            var btr = new BlockTableRecord();
            btr.Name = name;
            table.Add(btr);
            tran.AddNewlyCreatedDBObject(btr, true);
            btr.UpgradeOpen();
            foreach (var solid in solids)
            {
                btr.AppendEntity(solid);
                tran.AddNewlyCreatedDBObject(solid, true);
            }
            return btr;
        }

        /// <summary>
        /// Stores the solids as a block definition with one reference at the origin in model space,
        /// and stores the descriptor on the definition under its name. Returns true on success; on
        /// error it aborts when it owns the transaction and returns false.
        /// </summary>
        private bool SaveBlock(List<Entity> solids, CivilBridgeDescriptor descriptor, Document doc, Transaction tran, bool finishTransaction)
        {
            try
            {
                BlockTable table;
                BlockTableRecord model;
                var btr = MakeRecord(solids, descriptor, doc, tran, out table, out model);
                var br = new BlockReference(Point3d.Origin, btr.Id);
                model.AppendEntity(br);
                tran.AddNewlyCreatedDBObject(br, true);
                SaveDescriptor(btr, descriptor, tran, btr.Name);
                if (finishTransaction)
                {
                    tran.Commit();
                }
                return true;
            }
            catch
            {
                AbortTran(tran, finishTransaction);
            }
            return false;
        }

        /// <summary>
        /// Appends each solid to model space, then creates a group with the bridge name that holds
        /// all of them, and attaches the descriptor to the group. The order matters: solids need
        /// ids before InsertAt, and the group must be in the dictionary and the transaction before
        /// its extension dictionary can be created.
        /// </summary>
        private void SaveGroup(List<Entity> solids, CivilBridgeDescriptor descriptor, Document doc, Transaction tran, bool finishTransaction)
        {
            try
            {
                var ids = new ObjectIdCollection();
                BlockTable table;
                BlockTableRecord model;
                GetTable(descriptor, doc, tran, out table, out model);
                foreach (var solid in solids)
                {
                    ids.Add(model.AppendEntity(solid));
                    tran.AddNewlyCreatedDBObject(solid, true);
                }
                var idx = 0;
                var dict = (DBDictionary)tran.GetObject(doc.Database.GroupDictionaryId, OpenMode.ForRead);
                dict.UpgradeOpen();

                var name = MakeGroupName(dict, descriptor.Name, ref idx);

                // The true argument makes the group selectable.
                var group = new Group(name, true);
                dict.SetAt(name, group);
                tran.AddNewlyCreatedDBObject(group, true);
                group.InsertAt(0, ids);
                SaveDescriptor(group, descriptor, tran, name);
                if (finishTransaction)
                {
                    tran.Commit();
                }
            }
            catch
            {
                AbortTran(tran, finishTransaction);
            }
        }

        /// <summary>
        /// Aborts only when the caller owns the transaction; otherwise the outer code decides what
        /// happens to it.
        /// </summary>
        private void AbortTran(Transaction tran, bool finishTransaction)
        {
            if (finishTransaction)
            {
                tran.Abort();
            }
        }

        /// <summary>
        /// Saving goes through the group form.
        /// </summary>
        private void SaveEntities(List<Entity> solids, CivilBridgeDescriptor descriptor, Document doc, Transaction tran, bool finishTransaction)
        {
            SaveGroup(solids, descriptor, doc, tran, finishTransaction);
        }

        /// <summary>
        /// Deletes the existing bridge group with the same name before opening a new transaction,
        /// so the old solids do not remain beside the new ones. Errors while saving are swallowed,
        /// and the new solids are then not written.
        /// </summary>
        private void SaveEntities(List<Entity> solids, CivilBridgeDescriptor descriptor)
        {
            var doc = AcadApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                DeleteBridge(doc, descriptor);
                try
                {
                    using (var tran = doc.Database.TransactionManager.StartTransaction())
                    {
                        SaveEntities(solids, descriptor, doc, tran, true);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the cap and the foundation from meshes of the bent section, and one solid per
        /// pillar, all with color index 33. Each part has its own try, so a failed part is left
        /// out.
        /// </summary>
        private void GeneratePier(PierGeometry definition, BentSection section, List<Entity> solids)
        {
            if (definition.Cap != null)
            {
                try
                {
                    var points = section.GetPierSolidMesh(definition.Cap);
                    var solid = CreateLoaf(points);
                    solid.Color = Color.FromColorIndex(ColorMethod.ByColor, 33);
                    solid.TransformBy(_displacement);
                    solids.Add(solid);
                }
                catch
                {
                }
            }
            foreach (var pillar in definition.Pillars)
            {
                try
                {
                    var pill = CreatePillar(pillar);
                    pill.Color = Color.FromColorIndex(ColorMethod.ByColor, 33);
                    // Pillar profiles use absolute axis coordinates, not corridor-relative ones,
                    // so only the center offset is applied. The cap and foundation come from
                    // CreateLoaf, which subtracts the corridor base, and need the full
                    // _displacement.
                    pill.TransformBy(_centerDisplacement);
                    solids.Add(pill);
                }
                catch
                {
                }
            }
            if (definition.Foundation != null)
            {
                try
                {
                    var points = section.GetPierSolidMesh(definition.Foundation);
                    var solid = CreateLoaf(points);
                    solid.Color = Color.FromColorIndex(ColorMethod.ByColor, 33);
                    solid.TransformBy(_displacement);
                    solids.Add(solid);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Lofts the abutment cap, subtracts the wing, upper and shelf cutting solids, then adds
        /// the pillars and the foundation, all with color index 33.
        /// </summary>
        private void GenerateAbutment(AbutmentGeometry definition, BentSection section, List<Entity> solids)
        {
            try
            {
                var solid = CreateLoafSolid(definition.CapSolid);
                // Wing cuts are applied only when both wing cutting solids exist.
                if (definition.LeftWingCuttingSolid != null && definition.RightWingCuttingSolid != null)
                {
                    try
                    {
                        var cut = CreateLoaf(definition.LeftWingCuttingSolid);
                        solid.BooleanOperation(BooleanOperationType.BoolSubtract, cut);
                    }
                    catch
                    {
                        // If a wing subtraction fails, the cap is rebuilt uncut. When the right
                        // cut fails, the left cut is therefore lost as well.
                        solid = CreateLoafSolid(definition.CapSolid);
                    }
                    try
                    {
                        var cut = CreateLoaf(definition.RightWingCuttingSolid);
                        solid.BooleanOperation(BooleanOperationType.BoolSubtract, cut);
                    }
                    catch {
                        solid = CreateLoafSolid(definition.CapSolid);
                    }
                }
                // The upper and shelf cuts are each optional: a failure leaves the solid as it was
                // before that cut.
                try
                {
                    var cut = CreateLoaf(definition.UpperCuttingSolid);
                    solid.BooleanOperation(BooleanOperationType.BoolSubtract, cut);

                }
                catch
                {
                }
                try
                {
                    var cut = CreateLoaf(definition.ShelveCuttingSolid);
                    solid.BooleanOperation(BooleanOperationType.BoolSubtract, cut);
                }
                catch 
                {
                }
                solid.Color = Color.FromColorIndex(ColorMethod.ByColor, 33);
                solid.TransformBy(_displacement);
                solids.Add(solid);
            }
            catch
            {
            }
            foreach (var pillar in definition.Pillars)
            {
                try
                {
                    var pill = CreatePillar(pillar);
                    pill.Color = Color.FromColorIndex(ColorMethod.ByColor, 33);
                    pill.TransformBy(_centerDisplacement);
                    solids.Add(pill);
                }
                catch
                {
                }
            }
            // The foundation has no try of its own, so its failure propagates to
            // GenerateSubStructure, which then skips the bearing set.
            if (definition.Foundation != null)
            {
                var points = section.GetPierSolidMesh(definition.Foundation);
                var solid = CreateLoaf(points);
                solid.Color = Color.FromColorIndex(ColorMethod.ByColor, 33);
                solid.TransformBy(_displacement);
                solids.Add(solid);
            }
        }

        /// <summary>
        /// For each bending point, lofts a bearing with color index 252 and a seat with color index
        /// 255 from meshes at that point.
        /// </summary>
        private void GenerateBearingSet(PierGeometry definition, BentSection section, List<XYZ> bendings, List<Entity> solids)
        {
            var count = bendings.Count;
            if (count > 0)
            {
                for (var idx = 0; idx < count; idx++)
                {
                    try
                    {
                        var point = bendings[idx];
                        var points = section.GetBearingSolidMesh(definition.Bearing, point);
                        var solid = CreateLoaf(points);
                        solid.Color = Color.FromColorIndex(ColorMethod.ByColor, 252);
                        solid.TransformBy(_displacement);
                        solids.Add(solid);
                        // SeatHeights[idx] is written into the shared Seat definition before its
                        // mesh is built, so the seat height follows the girder index. An index
                        // beyond SeatHeights throws and skips that seat, after its bearing has
                        // already been added.
                        definition.Seat.Height = definition.SeatHeights[idx];
                        var ppoints = section.GetBearingSolidMesh(definition.Seat, point);
                        solid = CreateLoaf(ppoints);
                        solid.Color = Color.FromColorIndex(ColorMethod.ByColor, 255);
                        solid.TransformBy(_displacement);
                        solids.Add(solid);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Lofts a pillar from a bottom and a top profile along the straight line between their
        /// centers. The bottom profile is built first, so the path runs upward.
        /// </summary>
        private Solid3d CreatePillar(Pillar pillar)
        {
            var profiles = new List<Entity>();
            var path = new Point3dCollection();
            profiles.Add(CreateProfile(path, pillar, false));
            profiles.Add(CreateProfile(path, pillar, true));
            var pth = new Polyline3d(Poly3dType.SimplePoly, path, false);
            return CreateSolidOOT(profiles, pth);
        }

        /// <summary>
        /// Adds the profile center at the bottom or top level to the path and returns a circle, a
        /// rounded outline or a rectangle around the pillar axis. SectionN is the horizontal
        /// tangent turned a quarter turn clockwise in plan and gives the width direction; TangentN
        /// gives the thickness direction.
        /// </summary>
        private Entity CreateProfile(Point3dCollection pathVertices, Pillar pillar, bool isTop)
        {
            var lvl = isTop ? pillar.TopLevel : pillar.BottomLevel;
            var SectionN = new XYZ(pillar.SectionTangent.Y, -pillar.SectionTangent.X, 0).Normalize();
            var TangentN = new XYZ(pillar.SectionTangent.X, pillar.SectionTangent.Y, 0).Normalize();
            var Thalf = pillar.Thickness * 0.5;
            var center = new Point3d(pillar.AxisCoordinateX, pillar.AxisCoordinateY, lvl);
            pathVertices.Add(center);
            // Circular pillars use the thickness as the diameter and ignore the widths.
            if(pillar.Section == PillarSectionType.Circular)
            {
                var normal = new Vector3d(0, 0, 1);
                return new Autodesk.AutoCAD.DatabaseServices.Circle(center, normal, Thalf);
            }
            // Each end is a half circle of radius Thalf around A1 or A2, set in by Thalf from the
            // left or right width. The ends are sampled at points B to F and joined by a closed
            // cubic spline. Example: LeftWidth 2, RightWidth 3 and Thickness 1 put A1 at 1.5 and
            // D1 at 2 to the left of the axis, and A2 at 2.5 and D2 at 3 to the right.
            if (pillar.Section == PillarSectionType.Rounded)
            {
                var points = new Point3dCollection();
                var axis = new XYZ(pillar.AxisCoordinateX, pillar.AxisCoordinateY, lvl);
                XYZ A1 = axis - SectionN * (pillar.LeftWidth - Thalf);
                XYZ B1 = A1 + TangentN * Thalf;
                // C and E lie at radius Thalf on the diagonals between the tangent and width
                // directions, which rounds each end between B, D and F.
                XYZ C1 = A1 + (TangentN - SectionN).Normalize() * Thalf;
                XYZ D1 = axis - SectionN * pillar.LeftWidth;
                XYZ E1 = A1 + (-SectionN - TangentN).Normalize() * Thalf;
                XYZ F1 = A1 - TangentN * Thalf;
                XYZ A2 = axis + SectionN * (pillar.RightWidth - Thalf);
                XYZ B2 = A2 + TangentN * Thalf;
                XYZ C2 = A2 + (TangentN + SectionN).Normalize() * Thalf;
                XYZ D2 = axis + SectionN * pillar.RightWidth;
                XYZ E2 = A2 + (SectionN - TangentN).Normalize() * Thalf;
                XYZ F2 = A2 - TangentN * Thalf;

                points.Add(new Point3d(B1.X, B1.Y, B1.Z));
                points.Add(new Point3d(B2.X, B2.Y, B2.Z));
                points.Add(new Point3d(C2.X, C2.Y, C2.Z));
                points.Add(new Point3d(D2.X, D2.Y, D2.Z));
                points.Add(new Point3d(E2.X, E2.Y, E2.Z));
                points.Add(new Point3d(F2.X, F2.Y, F2.Z));
                points.Add(new Point3d(F1.X, F1.Y, F1.Z));
                points.Add(new Point3d(E1.X, E1.Y, E1.Z));
                points.Add(new Point3d(D1.X, D1.Y, D1.Z));
                points.Add(new Point3d(C1.X, C1.Y, C1.Z));
                return new Polyline3d(Poly3dType.CubicSplinePoly, points, true);

            }
            // Any other section type gives a rectangle that spans LeftWidth to one side and
            // RightWidth to the other across the axis, and Thickness along the tangent. For
            // example, 2, 3 and 1 give a 5 by 1 outline.
            var ax = new XYZ(pillar.AxisCoordinateX, pillar.AxisCoordinateY, lvl);
            var Nm = ax - SectionN * pillar.LeftWidth + TangentN * Thalf;
            var Nb = ax - SectionN * pillar.LeftWidth - TangentN * Thalf;
            var Pm = ax + SectionN * pillar.RightWidth + TangentN * Thalf;
            var Pb = ax + SectionN * pillar.RightWidth - TangentN * Thalf;
            var points2 = new Point3dCollection();
            points2.Add(new Point3d(Nm.X, Nm.Y, Nm.Z));
            points2.Add(new Point3d(Pm.X, Pm.Y, Pm.Z));
            points2.Add(new Point3d(Pb.X, Pb.Y, Pb.Z));
            points2.Add(new Point3d(Nb.X, Nb.Y, Nb.Z));
            return new Polyline3d(Poly3dType.SimplePoly, points2, true);
        }

        /// <summary>
        /// Lofts closed polylines made from point lists along a path through the first point of
        /// each list. Coordinates are taken relative to the corridor base, so the result needs
        /// _displacement. More than two sections make the path a cubic spline; two make it
        /// straight. A loft failure yields an empty solid from CreateSolidOOT.
        /// </summary>
        private Solid3d CreateLoaf(List<List<XYZ>> prototype)
        {
            var profileList = new List<Entity>();
            var pathVertices = new Point3dCollection();
            foreach (var section in prototype)
            {
                profileList.Add(CreateCrossSection(section, pathVertices));
            }
            var path = new Polyline3d(pathVertices.Count > 2 ? Poly3dType.CubicSplinePoly : Poly3dType.SimplePoly, pathVertices, false);
            return CreateSolidOOT(profileList, path);
        }

        /// <summary>
        /// Lofts the shape of one category between the first and last sections, with the
        /// intermediate sections adding points to the path only.
        /// </summary>
        private Solid3d CreateLoftedSolid(IEnumerable<RoadSection> sections, SectionShapeCategory category)
        {
            var profileList = new List<Entity>();
            var pathVertices = new List<Point3dCollection>();
            // One guide is created per point index, up to the smallest point count among the
            // matching shapes. Example: shapes with 4 points at stations 0, 10 and 20 give 4
            // guides of 3 points each. Min throws when no shape has the category.
            for (int idx = sections.SelectMany(s => s.Shapes).Where(s => s.Category == category).Min(s => s.Points.Count); idx > 0; idx--)
            {
                pathVertices.Add(new Point3dCollection());
            }
            var secCount = sections.Count();
            var secIdx = 0;
            foreach (var section in sections.OrderBy(s => s.Station))
            {
                var shape = section.Shapes.Find(s => s.Category == category);
                if (shape != null)
                {
                    // The first and last matching sections become profiles; the sections in
                    // between only extend the guides.
                    if (secIdx == 0 || secIdx == secCount - 1)
                    {
                        profileList.Add(CreateCrossSection(shape, section, pathVertices));
                    }
                    else
                    {
                        TrackCrossSection(shape, section, pathVertices);
                    }
                    secIdx++;
                }
            }
            // Only the guide through point index 0 is used as the loft path.
            var pathsCount = 1;
            Polyline3d coreLine = null;
            var profiles = new LoftProfile[pathsCount];
            for (var idx = 0; idx < pathsCount; idx++)
            {
                coreLine = new Polyline3d(pathVertices[idx].Count > 2 ? Poly3dType.CubicSplinePoly : Poly3dType.SimplePoly, pathVertices[idx], false);
                profiles[idx] = new LoftProfile(coreLine);
            }

            var solid = new Solid3d();
            var pCount = profileList.Count;
            var loftProfiles = new LoftProfile[pCount];
            for (var idx = 0; idx < pCount; idx++)
            {
                loftProfiles[idx] = new LoftProfile(profileList[idx]);
            }
            // Lofts between the end profiles along that path with _barrierOptions.
            solid.CreateLoftedSolid(profileList.ToArray(), new Entity[0], coreLine, _barrierOptions);
            return solid;
        }

        /// <summary>
        /// Lofts the shape with the given name between the first and last sections, using one guide
        /// curve per point index and no path.
        /// </summary>
        private Solid3d CreateLoftedSolid(IEnumerable<RoadSection> sections, string shapeName)
        {
            var profileList = new List<Entity>();
            var pathVertices = new List<Point3dCollection>();
            // Min throws if no section has a shape with this name; the caller's catch then drops
            // the solid.
            for (int idx = sections.SelectMany(s => s.Shapes).Where(s => s.Name == shapeName).Min(s => s.Points.Count); idx > 0; idx--)
            {
                pathVertices.Add(new Point3dCollection());
            }
            var secCount = sections.Count();
            var secIdx = 0;

            foreach (var section in sections.OrderBy(s => s.Station))
            {
                // A section without this shape gives null, and the next call throws, which fails
                // the whole solid.
                var shape = section.Shapes.Find(s => s.Name == shapeName);
                if (secIdx == 0 || secIdx == secCount - 1)
                {
                    profileList.Add(CreateCrossSection(shape, section, pathVertices));
                }
                else
                {
                    TrackCrossSection(shape, section, pathVertices);
                }
                secIdx++;
            }
            var pathsCount = pathVertices.Count;
            var profiles = new LoftProfile[pathsCount];
            for (var idx = 0; idx < pathsCount; idx++)
            {
                var coreLine = new Polyline3d(pathVertices[idx].Count > 2 ? Poly3dType.CubicSplinePoly : Poly3dType.SimplePoly, pathVertices[idx], false);
                profiles[idx] = new LoftProfile(coreLine);
            }

            var solid = new Solid3d();
            var loftProfiles = new LoftProfile[] 
            {
                new LoftProfile(profileList.First()), 
                new LoftProfile(profileList.Last())
            };
            // Every point-index guide shapes the loft between the two end profiles, with default
            // options.
            solid.CreateLoftedSolid(loftProfiles, profiles, null, new LoftOptions());
            return solid;
        }

        /// <summary>
        /// Lofts raw point lists: the first and last lists are the profiles, and each point index
        /// up to the smallest list size gives a guide curve. Points are taken relative to the
        /// corridor base.
        /// </summary>
        private Solid3d CreateLoafSolid(List<List<XYZ>> profilePoints)
        {
            var profileList = new List<Entity>();
            var pathVertices = new List<Point3dCollection>();
            for (int idx = profilePoints.Min(points => points.Count); idx > 0; idx--)
            {
                pathVertices.Add(new Point3dCollection());
            }
            foreach (var section in profilePoints)
            {
                profileList.Add(CreateCrossSection(section, pathVertices));
            }
            var coreLine = new Polyline3d(pathVertices[0].Count > 2 ? Poly3dType.CubicSplinePoly : Poly3dType.SimplePoly, pathVertices[0], false);
            var profiles = new LoftProfile[pathVertices.Count];
            for (var idx = 0; idx < pathVertices.Count; idx++)
            {
                var path = new Polyline3d(pathVertices[idx].Count > 2 ? Poly3dType.CubicSplinePoly : Poly3dType.SimplePoly, pathVertices[idx], false);
                profiles[idx] = new LoftProfile(path);
            }

            var solid = new Solid3d();
            var loftProfiles = new LoftProfile[] 
            {
                new LoftProfile(profileList.First()), 
                new LoftProfile(profileList.Last())
            };
            solid.CreateLoftedSolid(loftProfiles, profiles, null, new LoftOptions());
            return solid;
        }

        /// <summary>
        /// Lofts the profiles with _options along a path. Any error is swallowed, so callers always
        /// get a Solid3d object, possibly one with no geometry.
        /// </summary>
        private Solid3d CreateSolidOOT(List<Entity> profiles, Polyline3d path)
        {
            var res = new Solid3d();
            try
            {
                res.CreateLoftedSolid(profiles.ToArray(), new Entity[0], path, _options);
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// Builds a closed profile from the points and adds each point to the guide of the same
        /// index, for as many guides as exist.
        /// </summary>
        private Polyline3d CreateCrossSection(List<XYZ> profilePoints, List<Point3dCollection> pathVertices)
        {
            var points = new Point3dCollection();
            var ptCount = profilePoints.Count;
            var pathCount = pathVertices.Count;
            for (var idx = 0; idx < ptCount; idx++)
            {
                // Subtracting the corridor base makes the point relative; for example, (1010, 505,
                // 12) with a base of (1000, 500, 10) becomes (10, 5, 2).
                var point = profilePoints[idx] - _corridorBase;
                var p = new Point3d(point.X, point.Y, point.Z);
                if (idx < pathCount)
                {
                    pathVertices[idx].Add(p);
                }
                points.Add(p);
            }
            return new Polyline3d(Poly3dType.SimplePoly, points, true);
        }

        /// <summary>
        /// Builds a closed corridor-relative profile and adds only its first point to the single
        /// path.
        /// </summary>
        private Polyline3d CreateCrossSection(List<XYZ> profilePoints, Point3dCollection pathVertices)
        {
            var points = new Point3dCollection();

            var ptCount = profilePoints.Count;
            for (var idx = 0; idx < ptCount; idx++)
            {
                var point = profilePoints[idx] - _corridorBase;
                var p = new Point3d(point.X, point.Y, point.Z);
                if (idx == 0)
                {
                    pathVertices.Add(p);
                }
                points.Add(p);
            }
            return new Polyline3d(Poly3dType.SimplePoly, points, true);
        }

        /// <summary>
        /// Unlike the XYZ overloads, this one keeps global coordinates and does not subtract the
        /// corridor base.
        /// </summary>
        private Polyline3d CreateCrossSection(SectionShape shape, RoadSection section, Point3dCollection pathVertices)
        {
            var points = new Point3dCollection();
            var ptCount = shape.Points.Count;
            for (var idx = 0; idx < ptCount; idx++)
            {
                var local = shape.Points[idx];
                var pt = section.GetGlobalPoint(local);
                var p = new Point3d(pt.X, pt.Y, pt.Z);
                if (idx == 0)
                {
                    pathVertices.Add(p);
                }
                points.Add(p);
            }
            return new Polyline3d(Poly3dType.SimplePoly, points, true);
        }

        /// <summary>
        /// Builds a closed global-coordinate profile without touching any path.
        /// </summary>
        private Polyline3d CreateCrossSection(SectionShape shape, RoadSection section)
        {
            var points = new Point3dCollection();
            var ptCount = shape.Points.Count;
            for (var idx = 0; idx < ptCount; idx++)
            {
                var local = shape.Points[idx];
                var pt = section.GetGlobalPoint(local);
                var p = new Point3d(pt.X, pt.Y, pt.Z);
                points.Add(p);
            }
            return new Polyline3d(Poly3dType.SimplePoly, points, true);
        }

        /// <summary>
        /// Appends one global point of the shape to a path, the first point by default.
        /// </summary>
        private void SetPathPoint(SectionShape shape, RoadSection section, Point3dCollection pathVertices, int pathIdx = 0)
        {
            var local = shape.Points[pathIdx];
            var pt = section.GetGlobalPoint(local);
            var p = new Point3d(pt.X, pt.Y, pt.Z);
            pathVertices.Add(p);
        }

        /// <summary>
        /// For sections between the ends, adds each point, relative to the corridor base, to the
        /// guide of the same index without building a profile. Points beyond the guide count are
        /// ignored.
        /// </summary>
        private void TrackCrossSection(SectionShape shape, RoadSection section, List<Point3dCollection> pathVertices)
        {
            var ptCount = shape.Points.Count;
            var pathCount = pathVertices.Count;
            for (var idx = 0; idx < ptCount; idx++)
            {
                var local = shape.Points[idx];
                var pt = section.GetGlobalPoint(local) - _corridorBase;
                var p = new Point3d(pt.X, pt.Y, pt.Z);
                if (idx < pathCount)
                {
                    pathVertices[idx].Add(p);
                }
            }
        }

        /// <summary>
        /// Builds an end profile from section-local points moved by the section base point minus
        /// the corridor base. The guides receive the same moved points as the profile.
        /// </summary>
        private Polyline3d CreateCrossSection(SectionShape shape, RoadSection section, List<Point3dCollection> pathVertices)
        {
            var points = new Point3dCollection();
            var ptCount = shape.Points.Count;
            var pathCount = pathVertices.Count;
            var bp = section.BasePoint - _corridorBase;
            var displacement = new Vector3d(bp.X, bp.Y, bp.Z);
            for (var idx = 0; idx < ptCount; idx++)
            {
                var local = shape.Points[idx];
                var pt = section.GetLocalPoint(local);
                var p = new Point3d(pt.X, pt.Y, pt.Z);
                if (idx < pathCount)
                {
                    pathVertices[idx].Add(p.Add(displacement));
                }
                points.Add(p);
            }
            var res = new Polyline3d(Poly3dType.SimplePoly, points, true);
            res.TransformBy(Matrix3d.Displacement(displacement));
            return res;
        }

        private Point3d ToPoint3d(XYZ input)
        {
            return new Point3d(input.X, input.Y, input.Z);
        }

        public static Dictionary<SectionShapeCategory, string> GetDefaultNamingConvention()
        {
            return new Dictionary<SectionShapeCategory, string>();
        }

        public void SetNamingConvention(Dictionary<SectionShapeCategory, string> convention)
        {
        }

        /// <summary>
        /// Returns a new dictionary on each call, with density 20 for the deck, the road and both
        /// barriers.
        /// </summary>
        public static Dictionary<SectionShapeCategory, double> GetDefaultGenerationDensity()
        {
            return new Dictionary<SectionShapeCategory, double>()
            {
                { SectionShapeCategory.Deck, 20},
                { SectionShapeCategory.Road, 20},
                { SectionShapeCategory.LeftBarrier, 20},
                { SectionShapeCategory.RightBarrier, 20}
            };
        }

        /// <summary>
        /// Merges the given values: existing categories are overwritten, new ones are added, and
        /// categories missing from the input keep their values. A null map throws.
        /// </summary>
        public void SetGenerationDensity(Dictionary<SectionShapeCategory, double> density)
        {
            foreach (var pair in density)
            {
                if (_generationDensity.ContainsKey(pair.Key))
                {
                    _generationDensity[pair.Key] = pair.Value;
                }
                else
                {
                    _generationDensity.Add(pair.Key, pair.Value);
                }
            }
        }
    }
}
