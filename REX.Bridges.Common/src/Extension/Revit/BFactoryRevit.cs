/*
 * Builds Revit content for road parts and bridge elements. For a road, CreateFamilyDocumentCore
 * lofts a six-edge profile from each sampled cross section into a mass family, saves it to
 * Extension.TempPath under a name taken from the road, tags it with a "DBridges" text parameter
 * and saves it again. The saved path is then loaded into the project, where a new instance is
 * placed or an existing one is re-typed. Bridge elements become beam instances along a front–back
 * line, or point instances at their location. The rest are parameter validation with dialogs
 * dismissed automatically, curve-loop ordering and rotation helpers that move curves or points
 * into a cross section's frame. All helpers go through the ExtensionRevit property, which is
 * cached on first use.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Utilities;
using REX.Mathematics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace REX.Bridges.Common.Extension.Revit
{
    /// <summary>
    /// Revit implementation of BFactory. Each project-document change made here (loading families,
    /// placing or deleting instances) needs an open transaction, because only SubTransactions or no
    /// transactions are started on the project itself.
    /// </summary>
    public class BFactoryRevit : BFactory
    {
        #region Fields
        /// <summary>
        /// Filled by the ExtensionRevit property the first time it is read, then reused.
        /// </summary>
        private BExtensionRevit _ExtensionRevit;
        #endregion Fields

        #region Constructors
        public BFactoryRevit(BExtension extension) : base(extension) { }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Returns true only when every element with Revit data passes its own validation, and true
        /// for a bridge with no such elements. Elements whose Revit is null are skipped and do not
        /// affect the result.
        /// </summary>
        public bool ValidateRevitParameters(BBridge bridge)
        {
            var result = true;
            // While the hook is alive, windows with the matching class string that appear during
            // validation are answered with Escape. The using block disposes the hook even when a
            // validation throws, and that case skips the handler removal below.
            using (var winEvent = new User32.WinEvent(User32.Enums.WinEvent.ObjectShow))
            {
                winEvent.Handler += WinEventEscHandler;
                // Cleared first so the message list holds only the results of this run.
                bridge.ElementMessages.Clear();
                foreach (var element in BEx.GetAll(bridge.GetElements()))
                {
                    if (element.Revit != null)
                        result &= element.Revit.Validate(bridge.ElementMessages);
                }
                winEvent.Handler -= WinEventEscHandler;
            }
            return result;
        }

        /// <summary>
        /// Reads the class name of the window the event names (up to 512 characters). When it
        /// equals the fixed class string, an Escape keystroke goes to the active window. Any other
        /// window is left alone.
        /// </summary>
        private void WinEventEscHandler(object sender, User32.WinEvent.EventArgs e)
        {
            var lpClassName = new System.Text.StringBuilder(512);
            var nRet = User32.GetClassName(e.Handle, lpClassName, 512);
            if (lpClassName.ToString() == "#32270")
                System.Windows.Forms.SendKeys.Send("{ESC}");
        }
        /// <summary>
        /// Same test as WinEventEscHandler, but it answers with Enter. ValidateRevitParameters
        /// subscribes only the Escape handler.
        /// </summary>
        private void WinEventEnterHandler(object sender, User32.WinEvent.EventArgs e)
        {
            var lpClassName = new System.Text.StringBuilder(512);
            var nRet = User32.GetClassName(e.Handle, lpClassName, 512);
            if (lpClassName.ToString() == "#32270")
                System.Windows.Forms.SendKeys.Send("{ENTER}");
        }
        /// <summary>
        /// Rebuilds the road family from the current road data and switches the existing host
        /// instance to the new type, so the instance keeps its Id and placement. The result is true
        /// on every path that does not throw.
        /// </summary>
        public override bool Update(RoadDataModel.Road.RoadPart road)
        {
            var result = true;
            // int.Parse throws when RoadHostId is null or not a whole number, so a host id must
            // already be stored before an update.
            var familyInstanceId = int.Parse(Extension.Data.RoadHostId);
            var roadFamilyInstance = ExtensionRevit.GetFamilyInstance(familyInstanceId);

            // Generates and saves a fresh mass family document. Its PathName is the temp file
            // written by Save(document, road).
            var roadFamilyDocument = CreateFamilyDocumentCore(road);
            var roadFamily = ExtensionRevit.GetFamily(roadFamilyDocument.PathName, true);

            var familySymbol = ExtensionRevit.GetFamilySymbol(roadFamily);

            // Re-typing instead of deleting and re-placing keeps references held elsewhere to this
            // instance's Id.
            roadFamilyInstance.Symbol = familySymbol;
            return result;
        }
        /// <summary>
        /// The steps run in a fixed order. Unused product parts are removed before creation, names
        /// are preset, and Revit ids are refreshed before serialization so the stored data holds
        /// the ids just created. The progress window is hidden last. The result is always true
        /// unless a step throws.
        /// </summary>
        public override bool Create(BBridge bridge)
        {
            var result = true;
            bridge.BridgeProduct.DeleteUnused();
            bridge.BridgeProduct.Create();
            bridge.PresetName();
            bridge.RefreshRevitIds();
            Extension.Data.Serialize(BDataSerializationType.RoadAndBridge);
            Extension.ProgressBridge.Hide();
            return result;
        }
        /// <summary>
        /// Data.Road receives the instance even when creation failed, in which case it is null. The
        /// return value tells the caller which case happened.
        /// </summary>
        public override bool Create(RoadDataModel.Road.RoadPart road)
        {
            bool isCreated;
            var roadFamilyInstance = CreateFamilyInstanceCore(road, out isCreated);
            Data.Road = roadFamilyInstance;
            return isCreated;
        }

        /// <summary>
        /// Each inner point sequence becomes reference points joined by a curve through them. The
        /// curves' references are then capped into one solid form. It must run inside an open
        /// transaction on the mass document. When Revit cannot build the form, a debug note is
        /// logged and null is returned, so callers test for null.
        /// </summary>
        protected virtual Form CreateFormByCapCore(Document massFamilyDocument, IEnumerable<IEnumerable<BXyz>> xyzPointsCollection)
        {
            var familyItemFactory = massFamilyDocument.FamilyCreate;
            var referenceArray = new ReferenceArray();
            foreach (var xyzPoints in xyzPointsCollection)
            {
                var xyzPointsList = new ReferencePointArray();
                foreach (var xyzPoint in xyzPoints)
                {
                    var xyz = ExtensionRevit.AsXYZ(xyzPoint);
                    var referencePoint = familyItemFactory.NewReferencePoint(xyz);
                    xyzPointsList.Append(referencePoint);
                }
                var curveElement = familyItemFactory.NewCurveByPoints(xyzPointsList);
                referenceArray.Append(curveElement.GeometryCurve.Reference);
            }
            Form form = null;
            try
            {
                form = massFamilyDocument.FamilyCreate.NewFormByCap(true, referenceArray);
            }
            catch (Exception x)
            {
                x.ToString();
                Extension.Errors.AddDebug("Failed try of creating road.");
            }
            return form;
        }
        /// <summary>
        /// Copies every file beside filePath that shares its base name into Extension.TempPath,
        /// whatever its extension. It returns the temp path of the given file. For example,
        /// C:\lib\Beam.rfa with C:\lib\Beam.txt copies both and returns TempPath\Beam.rfa. A copy
        /// already present in the temp folder is kept as is and not overwritten.
        /// </summary>
        protected virtual string CreateFilesCopiesCore(string filePath)
        {
            var file = new FileInfo(filePath);
            var fileName = Path.GetFileNameWithoutExtension(filePath);
            foreach (var item in file.Directory.GetFiles())
            {
                if (Path.GetFileNameWithoutExtension(item.FullName) == fileName)
                {
                    // filePath is reused as the target of the current copy. The return value is
                    // built from the original FileInfo, so this reuse does not change it.
                    filePath = Extension.TempPath + @"\" + item.Name;
                    if (!File.Exists(filePath))
                    {
                        item.CopyTo(filePath);
                    }
                }
            }
            return Extension.TempPath + @"\" + file.Name;
        }
        /// <summary>
        /// Creates a new, unsaved family document from the default mass template, which the
        /// road-building methods then fill.
        /// </summary>
        public virtual Document CreateMassFamilyDocument()
        {
            var massTemplatePath = GetMassTemplatePath();
            return ExtensionRevit.CreateTemplateFamilyDocument(massTemplatePath);
        }
        public virtual void SuppressLineTolaranceWarnings(Document massFamilyDocument)
        {
            // Reflection lets the call go ahead only when the runtime Document type has a public
            // method with that name. Otherwise nothing happens.
            if (massFamilyDocument.GetType().GetMethod("SuppressLineToleranceWarnings") != null)
                BRevitUpdate1.SuppressLineTolaranceWarnings(massFamilyDocument);
        }
        /// <summary>
        /// Builds and saves the road family, loads it into the project and places an instance at
        /// the origin, all inside one SubTransaction. A SubTransaction needs an enclosing open
        /// transaction on the project document.
        /// </summary>
        protected virtual FamilyInstance CreateFamilyInstanceCore(RoadDataModel.Road.RoadPart road, out bool created)
        {
            var roadFamilyDocument = CreateFamilyDocumentCore(road);
            var subTransaction = new SubTransaction(ExtensionRevit.Document);
            subTransaction.Start();
            FamilyInstance familyInstance = null;
            created = false;
            try
            {
                Family family = null;
                // The family is loaded from the temp file saved by CreateFamilyDocumentCore.
                // BExtensionRevit.FamilyLoadOptions.Default settles conflicts with a family that
                // is already loaded.
                ExtensionRevit.Document.LoadFamily(roadFamilyDocument.PathName, BExtensionRevit.FamilyLoadOptions.Default, out family);
                var familySymbol = family.GetFirstFamilySymbolCore();
                familyInstance = ExtensionRevit.Document.Create.NewFamilyInstance(XYZ.Zero, familySymbol, StructuralType.NonStructural);
                // GetCreated gives true when the instance is non-null and its type lookup did not
                // throw. The road's element id is recorded only in that case.
                created = GetCreated(familyInstance);
                if (created)
                    road.RoadElementId = familyInstance.Id.IntegerValue;
                if (!created)
                {
                    try
                    {
                        // An instance that did not pass GetCreated is deleted, and the reference
                        // is cleared so the caller gets null together with created == false.
                        ExtensionRevit.Document.Delete(familyInstance.Id);
                        familyInstance = null;
                    }
                    catch (Exception x)
                    {
                        x.ToString();
                        Extension.Errors.AddDebug("Failed try of deleting: " + familyInstance.Name + " id: " + familyInstance.Id);
                    }
                }
                // The commit keeps the load together with either the placement or the deletion.
                // Any exception above goes to the rollback instead.
                subTransaction.Commit();
            }
            catch
            {
                subTransaction.RollBack();
            }
            finally
            {
                subTransaction.Dispose();
            }
            return familyInstance;
        }

        /// <summary>
        /// Spanned elements go along a line between their front and back points. A spanned element
        /// that is also a BMassElement, and any other element, goes to a single point at its
        /// Location.
        /// </summary>
        public virtual FamilyInstance CreateFamilyInstance(BElement element, out bool created)
        {
            var spannedElement = element as BSpannedElement;
            if (spannedElement != null && !(element is BMassElement))
                return CreateLineFamilyInstanceCore(spannedElement, out created);
            else return CreatePointFamilyInstanceCore(element, out created);
        }
        /// <summary>
        /// The symbol is found, or loaded, from the element's family path and type name. A null
        /// symbol returns null with created == false and nothing is placed. Otherwise a beam
        /// instance runs from FrontPoint to BackPoint on level zero and is recorded for
        /// modification.
        /// </summary>
        protected virtual FamilyInstance CreateLineFamilyInstanceCore(BSpannedElement spannedElement, out bool created)
        {
            var frontPoint = spannedElement.FrontPoint;
            var backPoint = spannedElement.BackPoint;
            created = false;
            FamilyInstance familyInstance = null;
            var familySymbol = ExtensionRevit.GetFamilySymbol(spannedElement.Revit.CreateFamilyFilePath, spannedElement.Revit.CreateFamilyTypeName);
            try
            {
                if (familySymbol != null)
                {
                    // Set before placement. If Line.CreateBound or NewFamilyInstance throws, for
                    // example because front and back points coincide so that no bound line exists,
                    // the catch resets it to false.
                    created = true;
                    var curve = Line.CreateBound(Extension.ExtensionRevit.AsXYZ(frontPoint), Extension.ExtensionRevit.AsXYZ(backPoint));
                    var level = Extension.ExtensionRevit.GetLevelZero();
                    familyInstance = ExtensionRevit.Document.Create.NewFamilyInstance(curve, familySymbol, level, StructuralType.Beam);
                    Extension.Data.SerializeForModify(familyInstance);
                }
            }
            catch (Exception x)
            {
                x.ToString();
                created = false;
                Extension.Errors.AddDebug("Failed try of creating element for: " + spannedElement.Name);
            }
            return familyInstance;
        }
        /// <summary>
        /// Point counterpart of CreateLineFamilyInstanceCore. It places a non-structural instance
        /// at element.Location and follows the same rules for a null symbol and a failure.
        /// this.Document is the same ExtensionRevit.Document used elsewhere.
        /// </summary>
        protected virtual FamilyInstance CreatePointFamilyInstanceCore(BElement element, out bool created)
        {
            created = false;
            var xyz = ExtensionRevit.AsXYZ(element.Location);
            FamilyInstance familyInstance = null;
            var familySymbol = ExtensionRevit.GetFamilySymbol(element.Revit.CreateFamilyFilePath, element.Revit.CreateFamilyTypeName);
            try
            {
                if (familySymbol != null)
                {
                    created = true;
                    familyInstance = this.Document.Create.NewFamilyInstance(xyz, familySymbol, StructuralType.NonStructural);
                    Extension.Data.SerializeForModify(familyInstance);
                }
            }
            catch (Exception x)
            {
                x.ToString();
                created = false;
                Extension.Errors.AddDebug("Failed try of creating element for: " + element.Name);
            }
            return familyInstance;
        }
        /// <summary>
        /// Builds a road mass as two capped surfaces: a left one between the alignment line and the
        /// left edge, and a right one between the alignment line and the right edge. Each cross
        /// section gives an alignment, a left and a right point. The first and last sections give
        /// the two-point end lines. An empty cross-section list makes crossSections[indexLast]
        /// fail, because indexLast is -1.
        /// </summary>
        protected virtual Document CreateFamilyDocumentCoreByCap(RoadDataModel.Road.RoadPart road)
        {
            var segmentLength = GetSegmentLenghtRoad();
            var crossSections = new BCrossSections(road, segmentLength);
            var massFamilyDocument = CreateMassFamilyDocument();
            var forms = new List<Element>();
            var xyzsL0 = new List<BXyz>();
            var xyzsL1 = new List<BXyz>();
            var xyzsLFirst = new List<BXyz>();
            var xyzsLLast = new List<BXyz>();
            var xyzsR0 = new List<BXyz>();
            var xyzsR1 = new List<BXyz>();
            var xyzsR2 = new List<BXyz>();
            var indexFirst = 0;
            // With 5 cross sections, indexFirst is 0 and indexLast is 4. Skip(0).Take(5) below
            // then visits all five.
            var indexLast = crossSections.Count - 1;
            var crossSectionFirst = crossSections[indexFirst];
            xyzsLFirst.Add(crossSectionFirst.AlignmentPoint);
            xyzsLFirst.Add(crossSectionFirst.PointLeft);
            xyzsR0.Add(crossSectionFirst.AlignmentPoint);
            xyzsR0.Add(crossSectionFirst.PointRight);
            var crossSectionLast = crossSections[indexLast];
            xyzsLLast.Add(crossSectionLast.AlignmentPoint);
            xyzsLLast.Add(crossSectionLast.PointLeft);
            xyzsR2.Add(crossSectionLast.AlignmentPoint);
            xyzsR2.Add(crossSectionLast.PointRight);
            // Only consecutive sections with the same alignment point are merged. When three
            // stations share a point, just the first adds its alignment, left and right points, so
            // the polylines get no zero-length segments.
            BXyz? lastStationXYZ = null;
            foreach (var crossSection in crossSections.Skip(indexFirst).Take(indexLast - indexFirst + 1))
            {
                if (!lastStationXYZ.HasValue || crossSection.AlignmentPoint != lastStationXYZ.Value)
                {
                    xyzsL0.Add(crossSection.AlignmentPoint);
                    xyzsL1.Add(crossSection.PointLeft);
                    xyzsR1.Add(crossSection.PointRight);
                    lastStationXYZ = crossSection.AlignmentPoint;
                }
            }
            // When the document is already modifiable, the open transaction is used and none is
            // started here. Every use of subTransaction below is null-guarded for that reason.
            Transaction subTransaction = massFamilyDocument.IsModifiable ? null : new Transaction(massFamilyDocument);
            try
            {
                if (subTransaction != null)
                    subTransaction.Start("Transaction - CreateFamilyDocumentCoreByCap");

                // The left cap ring is alignment line, first end line, left edge, last end line.
                // The right one swaps in the right-side lists, with R0 and R2 at the ends.
                var formLeft = CreateFormByCapCore(massFamilyDocument, new IEnumerable<BXyz>[] { xyzsL0, xyzsLFirst, xyzsL1, xyzsLLast });
                if (formLeft != null)
                    forms.Add(formLeft);
                var formRight = CreateFormByCapCore(massFamilyDocument, new IEnumerable<BXyz>[] { xyzsL0, xyzsR0, xyzsR1, xyzsR2 });
                if (formRight != null)
                    forms.Add(formRight);
                if (forms.Count > 0)
                {
                    // The material parameter is wired up only when at least one cap form was
                    // built.
                    PresetMaterialParameter(forms);
                }
                if (subTransaction != null)
                    subTransaction.Commit();
            }
            catch
            {
                if (subTransaction != null)
                    subTransaction.RollBack();
            }
            finally
            {
                if (subTransaction != null)
                    subTransaction.Dispose();
            }
            // The document is saved whether or not the forms were created or the transaction was
            // rolled back.
            Save(massFamilyDocument, road);
            return massFamilyDocument;
        }
        /// <summary>
        /// Builds a road mass by lofting one closed six-edge profile per cross section. The road
        /// height is taken from settings. A profile that Revit rejects is logged and left out, so
        /// the loft uses the remaining ones. A loft failure does not throw: the document is still
        /// saved, and a Revit error naming the saved file is added afterwards.
        /// </summary>
        protected virtual Document CreateFamilyDocumentCoreLoft(RoadDataModel.Road.RoadPart road)
        {
            // Every profile point is offset by this start point. Here it is BXyz.Zero.
            var massFamilyDocumentStartPoint = BXyz.Zero;
            var segmentLength = GetSegmentLenghtRoad();
            var crossSections = new BCrossSections(road, segmentLength);
            var massFamilyDocument = CreateMassFamilyDocument();
            var application = massFamilyDocument.Application;
            var applicationCreation = application.Create;
            var familyItemFactory = massFamilyDocument.FamilyCreate;
            // Becomes false only when NewLoftForm throws. It is checked after saving to report the
            // failure.
            var familyCreated = true;
            Transaction subTransaction = massFamilyDocument.IsModifiable ? null : new Transaction(massFamilyDocument);
            try
            {
                if (subTransaction != null)
                    subTransaction.Start("Transaction - CreateFamilyDocumentCoreLoft");

                var tempCurvesList = new List<CurveArray>();
                // The road height is 0.1 when no settings are loaded.
                double roadHeight = 0.1;
                if (Extension.ExtensionSettings != null)
                    roadHeight = Extension.ExtensionSettings.RoadHeight;
                var referenceArrayArray = new ReferenceArrayArray();
                foreach (var crossSection in crossSections)
                {
                    // The six points of the road profile at this station. The edges below join
                    // them into one loop.
                    var roadXyzs = crossSection.GetRoadXyzs(roadHeight);
                    var referenceArray = new ReferenceArray();
                    Func<BXyz, BXyz, Curve> fGetCurve = (argStart, argEnd) =>
                    {
                        var start = ExtensionRevit.AsXYZ(argStart.Add(massFamilyDocumentStartPoint));
                        var end = ExtensionRevit.AsXYZ(argEnd.Add(massFamilyDocumentStartPoint));
                        var curve = Line.CreateBound(start, end);
                        return curve;
                    };
                    // The loop runs bottom-left → bottom-center → bottom-right → top-right →
                    // top-center → top-left and back to bottom-left. The edges must connect end to
                    // start in this order for CurveLoop.Create to accept them.
                    var curveBottomLeft = fGetCurve(roadXyzs.BottomLeft, roadXyzs.BottomCenter);
                    var curveBottomRight = fGetCurve(roadXyzs.BottomCenter, roadXyzs.BottomRight);
                    var curveTopRight = fGetCurve(roadXyzs.BottomRight, roadXyzs.TopRight);
                    var curveTopLeft = fGetCurve(roadXyzs.TopRight, roadXyzs.TopCenter);
                    var curveLeftTop = fGetCurve(roadXyzs.TopCenter, roadXyzs.TopLeft);
                    var curveLeftBottom = fGetCurve(roadXyzs.TopLeft, roadXyzs.BottomLeft);
                    var curveArray = new CurveArray();
                    curveArray.Append(curveBottomLeft);
                    curveArray.Append(curveBottomRight);
                    curveArray.Append(curveTopRight);
                    curveArray.Append(curveTopLeft);
                    curveArray.Append(curveLeftTop);
                    curveArray.Append(curveLeftBottom);
                    // Every profile is kept here, including ones that fail below, for the debug
                    // dump.
                    tempCurvesList.Add(curveArray);
                    try
                    {
                        // GetPlane fails for a loop that is not planar. The catch then logs the
                        // station and skew angle, and this profile is missing from the loft.
                        var plane1 = CurveLoop.Create(new List<Curve>(BEx.AsEnumerable<Curve>(curveArray))).GetPlane();
                        var sketchPlane0 = SketchPlane.Create(massFamilyDocument, plane1);
                        // Each profile gets model curves on its own sketch plane. Their references
                        // form one entry of the loft's profile array, in station order.
                        var modelCurveArray = familyItemFactory.NewModelCurveArray(curveArray, sketchPlane0);
                        foreach (ModelCurve item in modelCurveArray)
                        {
                            referenceArray.Append(item.GeometryCurve.Reference);
                        }
                        referenceArrayArray.Append(referenceArray);
                    }
                    catch (Exception x)
                    {
                        x.GetType();
                        Extension.Errors.AddDebug($"Failed try of creating curves for cross section a station: {crossSection.Station} skew angle: {crossSection.SkewAngle}");
                    }
                }
                try
                {
                    // The loft is made only when JoinGeometry is set (as it is by default when no
                    // settings are loaded). When it is not set, only the profile model curves are
                    // kept in the family.
                    if (Extension.ExtensionSettings == null || Extension.ExtensionSettings.JoinGeometry)
                        familyItemFactory.NewLoftForm(true, referenceArrayArray);
                }
                catch (Exception x)
                {
                    x.GetType();
                    familyCreated = false;
                    // In debug mode a failed loft leaves diagnostics: every profile edge's
                    // endpoints are written as six semicolon-separated numbers per line, and all
                    // profiles are drawn again as model curves in the family. An error while doing
                    // this is ignored.
                    if (Extension.ExtensionSettings != null && Extension.ExtensionSettings.Debug)
                    {
                        try
                        {
                            var sb = new System.Text.StringBuilder();
                            foreach (var item in tempCurvesList)
                            {
                                foreach (Curve cur in item)
                                {
                                    var c0 = cur.GetEndPoint(0);
                                    var c1 = cur.GetEndPoint(1);
                                    sb.AppendLine($"{c0.X};{c0.Y};{c0.Z};{c1.X};{c1.Y};{c1.Z}");
                                }
                            }
                            // Path.GetDirectoryName of TempPath gives its parent folder. A
                            // TempPath of C:\T\Rex writes C:\T\LastRoad.txt.
                            File.WriteAllText(Path.GetDirectoryName(Extension.TempPath) + @"\LastRoad.txt", sb.ToString());
                            foreach (var item in tempCurvesList)
                            {
                                var plane1 = CurveLoop.Create(new List<Curve>(BEx.AsEnumerable<Curve>(item))).GetPlane();
                                var sketchPlane0 = SketchPlane.Create(massFamilyDocument, plane1);
                                var modelCurveArray = familyItemFactory.NewModelCurveArray(item, sketchPlane0);
                            }
                        }
                        catch (Exception x2)
                        {
                            x2.GetType();
                        }
                    }
                }
                if (subTransaction != null)
                    subTransaction.Commit();
            }
            catch
            {
                if (subTransaction != null)
                    subTransaction.RollBack();
            }
            finally
            {
                if (subTransaction != null)
                    subTransaction.Dispose();
            }
            // Save names the file after the road (choosing an ObjectName when none is set). The
            // error message reuses that saved file name.
            Save(massFamilyDocument, road);
            if (!familyCreated)
                Extension.Errors.AddRevitWasUnableToCreateLoftFormFor(Path.GetFileNameWithoutExtension(massFamilyDocument.PathName));
            return massFamilyDocument;
        }
        /// <summary>
        /// Produces the saved road family used by Create and Update. After the loft, it adds a
        /// family type named after the document title and a type-level text parameter "DBridges"
        /// set to "Road", then saves in place at the temp path chosen earlier. If the parameter
        /// cannot be created, familyParameterD stays null, the Set call fails and the second
        /// transaction rolls back.
        /// </summary>
        protected virtual Document CreateFamilyDocumentCore(RoadDataModel.Road.RoadPart road)
        {
            var massFamilyDocument = CreateFamilyDocumentCoreLoft(road);
            FamilyParameter familyParameterD = null;

            Transaction subTransaction = massFamilyDocument.IsModifiable ? null : new Transaction(massFamilyDocument, "DBridges parameter creating");
            try
            {
                if (subTransaction != null)
                    subTransaction.Start();
                // The title is stripped of any extension, so the type name matches the family file
                // name.
                massFamilyDocument.FamilyManager.NewType(Path.GetFileNameWithoutExtension(massFamilyDocument.Title));
                // The false argument makes DBridges a type parameter rather than an instance
                // parameter.
                familyParameterD = massFamilyDocument.FamilyManager.AddParameter("DBridges", BuiltInParameterGroup.PG_DATA, ParameterType.Text, false);
                if (subTransaction != null)
                    subTransaction.Commit();
            }
            catch
            {
                if (subTransaction != null)
                    subTransaction.RollBack();
            }
            finally
            {
                if (subTransaction != null)
                    subTransaction.Dispose();
            }

            subTransaction = massFamilyDocument.IsModifiable ? null : new Transaction(massFamilyDocument, "DBridges parameter setting");
            try
            {
                if (subTransaction != null)
                    subTransaction.Start();
                massFamilyDocument.FamilyManager.Set(familyParameterD, "Road");
                if (subTransaction != null)
                    subTransaction.Commit();
            }
            catch
            {
                if (subTransaction != null)
                    subTransaction.RollBack();
            }
            finally
            {
                if (subTransaction != null)
                    subTransaction.Dispose();
            }
            // Save writes back to the path from SaveAs, so the file loaded later carries the type
            // and parameter.
            massFamilyDocument.Save();
            return massFamilyDocument;
        }
        /// <summary>
        /// Returns true when the element is non-null and looking up its type id does not throw. The
        /// type found is not inspected further. A null element gives false.
        /// </summary>
        public virtual bool GetCreated(Element element)
        {
            var result = false;
            try
            {
                if (element != null)
                {
                    var element1 = element.Document.GetElement(element.GetTypeId()) as ElementType;
                    result = true;
                }
            }
            catch (Exception x)
            {
                x.ToString();
            }
            return result;
        }
        public virtual string GetMassTemplatePath()
        {
            return BDefaultPathsRevit.Mass.GetFamilyTemplate(Extension);
        }
        /// <summary>
        /// Sampling distance for bridge cross sections, taken from settings when present and 4
        /// otherwise.
        /// </summary>
        public virtual double GetSegmentLengthBridge()
        {
            if (Extension.ExtensionSettings != null)
                return Extension.ExtensionSettings.BridgeSegment;
            return 4;
        }
        /// <summary>
        /// Sampling distance for road cross sections, with the same fallback of 4. The loft gets
        /// one profile per sampled section, so a smaller value gives more profiles.
        /// </summary>
        public virtual double GetSegmentLenghtRoad()
        {
            if (Extension.ExtensionSettings != null)
                return Extension.ExtensionSettings.RoadSegment;
            return 4;
        }
        /// <summary>
        /// Saves into Extension.TempPath with .rfa for a family document and .rft otherwise. A
        /// family named Deck becomes TempPath\Deck.rfa.
        /// </summary>
        public virtual void Save(Document document, string name)
        {
            var extension = document.IsFamilyDocument ? ".rfa" : ".rft";
            document.SaveAs(Extension.TempPath + @"\" + name + extension);

        }
        /// <summary>
        /// Saves the road family as TempPath\&lt;name&gt;.rfa. When the road has no ObjectName,
        /// each alpha index is tried in turn and the first whose formatted name is not a family
        /// already in the project is stored on the road, so later saves reuse it. If every
        /// candidate is taken, fileName keeps the last candidate and ObjectName stays empty.
        /// </summary>
        public virtual void Save(Document document, RoadDataModel.Road.RoadPart road)
        {
            var fileName = string.Format(Strings.Formats.RoadPart_ObjectName, road.ObjectName);
            if (string.IsNullOrEmpty(road.ObjectName))
            {
                Func<string, bool> familyExists = FamilyExists;
                var indexes = BUtils.GetAlphaIndex();
                foreach (var indexItem in indexes)
                {
                    fileName = string.Format(Strings.Formats.RoadPart_ObjectName, indexItem);
                    if (!familyExists(fileName))
                    {
                        road.ObjectName = indexItem;
                        break;
                    }
                }
            }
            var fileNameR = Extension.TempPath + @"\" + fileName + ".rfa";
            document.SaveAs(fileNameR);
        }
        /// <summary>
        /// Links every given element's first material-type parameter to one family material
        /// parameter of the first element's document. An existing material family parameter is
        /// reused, and one is added as an instance parameter only when none exists. Elements
        /// without a material parameter are skipped. An empty sequence does nothing. It must run
        /// inside an open transaction on that family document.
        /// </summary>
        public virtual void PresetMaterialParameter(IEnumerable<Element> elements)
        {
            if (elements != null)
            {
                // Returns the document of the first element, or null for an empty sequence. All
                // elements are assumed to share that document.
                Func<Document> fDocument = () => { foreach (var element in elements) return element.Document; return null; };
                Func<Element, Parameter> fElementMaterialParameter = (argElement) =>
                    {
                        if (argElement != null)
                        {
                            foreach (Parameter parameterItem in argElement.Parameters)
                            {
                                if (parameterItem.Definition.ParameterType == ParameterType.Material)
                                    return parameterItem;
                            }
                        }
                        return null;
                    };
                Func<Document, FamilyParameter> fFamilyMaterialParameter = (argFamilyDocument) =>
                {
                    foreach (FamilyParameter parameterItem in argFamilyDocument.FamilyManager.Parameters)
                        if (parameterItem.Definition.ParameterType == ParameterType.Material)
                            return parameterItem;
                    return argFamilyDocument.FamilyManager.AddParameter(Strings.Texts.Revit_Parameter_Material, BuiltInParameterGroup.PG_MATERIALS, ParameterType.Material, true);
                };
                var familyDocument = fDocument();
                if (familyDocument != null)
                {
                    var familyParameter = fFamilyMaterialParameter(familyDocument);
                    foreach (var element in elements)
                    {
                        var elementParameter = fElementMaterialParameter(element);
                        if (elementParameter != null)
                        {
                            familyDocument.FamilyManager.AssociateElementParameterToFamilyParameter(elementParameter, familyParameter);
                        }
                    }
                }
            }
        }
        public virtual void PresetMaterialParameter(params Element[] elements)
        {
            PresetMaterialParameter((IEnumerable<Element>)elements);
        }
        /// <summary>
        /// The family name is the file name without extension, for example C:\F\Pier.rfa gives
        /// Pier. When no family of that name is in the project, the file is loaded. The result is
        /// the type whose name equals familyTypeName exactly, or null when none matches.
        /// </summary>
        protected virtual FamilySymbol GetFamilySymbolCore(string familyFilePath, string familyTypeName)
        {
            var familyName = Path.GetFileNameWithoutExtension(familyFilePath);
            var elementsInDocument = new FilteredElementCollector(Document).OfClass(typeof(Family)).ToElements();
            Family family = null;
            foreach (var itemELementInDocument in elementsInDocument)
            {
                // No break here, so when several families share the name, the last one enumerated
                // is used.
                if (itemELementInDocument.Name == familyName)
                    family = (Family)itemELementInDocument;
            }
            if (family == null)
                Document.LoadFamily(familyFilePath, BExtensionRevit.FamilyLoadOptions.Default, out family);
            FamilySymbol familySymbol = null;
            var familyTypeIds = family.GetFamilySymbolIds();
            foreach (var familyTypeItem in familyTypeIds)
            {
                var familyTypeItemElement = Document.GetElement(familyTypeItem) as FamilySymbol;
                if (familyTypeItemElement != null && familyTypeItemElement.Name == familyTypeName)
                {
                    familySymbol = familyTypeItemElement;
                    break;
                }
            }
            return familySymbol;
        }
        /// <summary>
        /// The product's own update result is returned. Revit ids are refreshed either way, so
        /// stored ids follow any elements the update recreated.
        /// </summary>
        public override bool Update(BBridge bridge)
        {
            var result = bridge.BridgeProduct.Update();
            bridge.RefreshRevitIds();
            return result;
        }
        #endregion Methods

        #region Properties
        public virtual Autodesk.Revit.ApplicationServices.Application Application
        {
            get { return ExtensionRevit.Application; }
        }
        public virtual BDataRevit Data
        {
            get { return ExtensionRevit.Data; }
        }
        public virtual Document Document
        {
            get { return ExtensionRevit.Document; }
        }
        public virtual BExtensionRevit ExtensionRevit
        {
            // The first read copies Extension.ExtensionRevit into the field. Later changes to
            // Extension.ExtensionRevit are not seen by this factory.
            get
            {
                if (_ExtensionRevit == null)
                    _ExtensionRevit = Extension.ExtensionRevit;
                return _ExtensionRevit;
            }
        }
        /// <summary>
        /// Builds a reference plane through three corners of a width × width square that lies in
        /// the plane's local YZ plane (x = 0), mapped by plane.Transform. For width 2 the local
        /// corners are (0,1,1), (0,-1,1) and (0,-1,-1).
        /// </summary>
        public virtual ReferencePlane CreateReferencePlane(View view, BPlane plane, double width)
        {
            var xyzCornerOne = ExtensionRevit.AsXYZ(plane.Transform(new BXyz(0, width / 2, width / 2)));
            var xyzCornerTwo = ExtensionRevit.AsXYZ(plane.Transform(new BXyz(0, -width / 2, width / 2)));
            var xyzCornerThree = ExtensionRevit.AsXYZ(plane.Transform(new BXyz(0, -width / 2, -width / 2)));
            return Document.Create.NewReferencePlane2(xyzCornerOne, xyzCornerTwo, xyzCornerThree, view);
        }
        /// <summary>
        /// Returns a transform with the crop box origin and permuted axes. The new X is the negated
        /// crop Z, the new Y is the crop X and the new Z is the crop Y.
        /// </summary>
        public virtual Transform CreateTransform(View view)
        {
            var xyzViewCropBoxTransform = Transform.Identity;
            var xyzViewCropBoxTransformOrigin = view.CropBox.Transform.Origin;
            var xyzViewCropBoxTransformY = view.CropBox.Transform.BasisY;
            var xyzViewCropBoxTransformX = view.CropBox.Transform.BasisX;
            var xyzViewCropBoxTransformZ = view.CropBox.Transform.BasisZ.Negate();
            xyzViewCropBoxTransform.BasisX = xyzViewCropBoxTransformZ;
            xyzViewCropBoxTransform.BasisY = xyzViewCropBoxTransformX;
            xyzViewCropBoxTransform.BasisZ = xyzViewCropBoxTransformY;
            xyzViewCropBoxTransform.Origin = xyzViewCropBoxTransformOrigin;
            return xyzViewCropBoxTransform;
        }

        /// <summary>
        /// Tags an existing element family file in place. It opens the document at
        /// element.Revit.FamilyFilePath, adds a type named after its title and a type-level
        /// "DBridges" text parameter, and sets it to the element's class name, then saves. It
        /// follows the same two-transaction pattern as the road overload.
        /// </summary>
        protected virtual void CreateFamilyDocumentCore(BMassElement element)
        {
            var massFamilyDocument = ExtensionRevit.GetDocument(element.Revit.FamilyFilePath);
            FamilyParameter familyParameterD = null;

            Transaction subTransaction = massFamilyDocument.IsModifiable ? null : new Transaction(massFamilyDocument, "DBridges parameter creating");
            try
            {
                if (subTransaction != null)
                    subTransaction.Start();
                massFamilyDocument.FamilyManager.NewType(Path.GetFileNameWithoutExtension(massFamilyDocument.Title));
                familyParameterD = massFamilyDocument.FamilyManager.AddParameter("DBridges", BuiltInParameterGroup.PG_DATA, ParameterType.Text, false);
                if (subTransaction != null)
                    subTransaction.Commit();
            }
            catch
            {
                if (subTransaction != null)
                    subTransaction.RollBack();
            }
            finally
            {
                if (subTransaction != null)
                    subTransaction.Dispose();
            }

            var typeName = element.GetType().Name;
            // A leading B is dropped from the class name: BPier becomes Pier. A class named
            // exactly B, or one not starting with B, keeps its name.
            if (!string.IsNullOrEmpty(typeName) && typeName != "B" && typeName.StartsWith("B"))
                typeName = typeName.Substring(1);
            subTransaction = massFamilyDocument.IsModifiable ? null : new Transaction(massFamilyDocument, "DBridges parameter setting");
            try
            {
                if (subTransaction != null)
                    subTransaction.Start();
                massFamilyDocument.FamilyManager.Set(familyParameterD, typeName);
                if (subTransaction != null)
                    subTransaction.Commit();
            }
            catch
            {
                if (subTransaction != null)
                    subTransaction.RollBack();
            }
            finally
            {
                if (subTransaction != null)
                    subTransaction.Dispose();
            }
            massFamilyDocument.Save();
        }
        /// <summary>
        /// Collects every curve element flagged as a reference line whose geometry curve is
        /// non-null. These are then ordered into closed, consistently oriented loops, with the loop
        /// that reaches furthest toward negative X first.
        /// </summary>
        public virtual List<List<Curve>> GetCurvesList(Document familyDocument)
        {
            var elementsInDocument = new FilteredElementCollector(familyDocument).OfClass(typeof(CurveElement)).ToElements();
            var elements = new List<CurveElement>();
            foreach (var itemELementInDocument in elementsInDocument)
            {
                if (itemELementInDocument.get_Parameter(BuiltInParameter.CURVE_IS_REFERENCE_LINE).AsInteger() != 0)
                    elements.Add((CurveElement)itemELementInDocument);
            }
            var curves = new List<Curve>();
            foreach (var ce in elements)
            {
                var curve = ce.GeometryCurve;
                if (curve != null)
                    curves.Add(curve);
            }
            return OrderCurvesListCore(curves);
        }
        /// <summary>
        /// The first curve is kept as given. Each following curve is reversed when its start point
        /// is not almost equal to the end of the previously placed curve. For A (0→1) then B (2→1),
        /// B becomes 1→2. The list passed in loses its first curve, and an empty list makes
        /// curves[0] fail.
        /// </summary>
        protected virtual List<Curve> OrderCurvesCore(List<Curve> curves)
        {
            var cList = new List<Curve>();
            var currCurve = curves[0];
            curves.Remove(currCurve);
            cList.Add(currCurve);
            foreach (var curve0 in curves) //add each remaining curve, reverse it accordingly
            {
                var newCurve = curve0;
                // Each curve is compared with the end of the previously placed curve. When its
                // start does not meet that end, it is reversed, keeping its shape.
                if (!curve0.GetEndPoint(0).IsAlmostEqualTo(currCurve.GetEndPoint(1))) newCurve = curve0.CreateReversed();
                currCurve = newCurve; cList.Add(newCurve);
            }
            return cList;
        }
        /// <summary>
        /// Consumes the list passed in, removing curves as they are used. Only loops of more than
        /// two curves whose last curve connects back to the first are kept. A chain that runs out
        /// of connecting curves is discarded and a new chain starts. Curves still in an unfinished
        /// chain when the list empties are dropped as well.
        /// </summary>
        protected virtual List<List<Curve>> OrderCurvesListCore(List<Curve> curves, double tolerance = 0.000000001)
        {
            var newCurvesList = new List<List<Curve>>();
            if (curves != null && curves.Count > 0)
            {
                var cList = new List<Curve>();
                var currCurve = curves[0];
                cList.Add(currCurve);
                curves.Remove(currCurve);
                // Chains connected curves into closed loops. The loop only moves forward when some
                // curve touches the current one. If none does, the open chain is dropped and a
                // new chain starts from the next remaining curve.
                while (curves.Count > 0)
                {
                    var connected = false;
                    foreach (var curve in curves)
                    {
                        if (curve.IsConnected(currCurve, tolerance))
                        {
                            currCurve = curve;
                            cList.Add(currCurve);
                            connected = true;
                            // The break leaves the foreach before the matched curve is removed
                            // below, so the list is never changed while it is being enumerated.
                            break;
                        }
                    }
                    if (!connected)
                    {
                        cList = new List<Curve>();
                        currCurve = curves[0];
                        cList.Add(currCurve);
                        curves.Remove(currCurve);
                        continue;
                    }
                    curves.Remove(currCurve);
                    if (cList.Count > 2 && currCurve.IsConnected(cList[0], tolerance))
                    {
                        cList = OrderCurvesCore(cList); newCurvesList.Add(cList);
                        if (curves.Count > 0)
                        {
                            cList = new List<Curve>();
                            currCurve = curves[0];
                            cList.Add(currCurve);
                            curves.Remove(currCurve);
                        }
                    }
                }
                // Finds the loop with the smallest endpoint X. For loops whose minimum X values
                // are 5, -2 and 3, index becomes 1 and that loop is moved to the front, giving -2,
                // 5, 3. An index of 0 means it is already first.
                var index = -1;
                var minX = double.MaxValue;
                for (var i = 0; i < newCurvesList.Count; i++)
                {
                    cList = newCurvesList[i];
                    var curMinX = double.MaxValue;
                    foreach (var item in cList)
                    {
                        var start = item.GetEndPoint(0);
                        var end = item.GetEndPoint(1);
                        var min = Math.Min(start.X, end.X);
                        if (curMinX > min)
                            curMinX = min;
                    }
                    if (minX > curMinX)
                    {
                        minX = curMinX;
                        index = i;
                    }
                }
                if (index > 0)
                {
                    cList = newCurvesList[index];
                    newCurvesList.RemoveAt(index);
                    newCurvesList.Insert(0, cList);
                }
            }
            return newCurvesList;
        }
        /// <summary>
        /// Converts value with the parameter's unit type and writes it to the family parameter of
        /// the same name. The result is false when the parameter is null, has no name, or does not
        /// exist in the family.
        /// </summary>
        public virtual bool SetFamilyParameter(Document familyDocument, IBParameter parameter, double value)
        {
            if (parameter != null && !string.IsNullOrEmpty(parameter.Name))
            {
                var familyParameter = familyDocument.FamilyManager.get_Parameter(parameter.Name);
                if (familyParameter != null)
                {
                    var revitValue = Extension.UnitsBridge.AsInterface(value, parameter.UnitType);
                    familyDocument.FamilyManager.Set(familyParameter, revitValue);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Moves a curve drawn flat in the XY plane into a plane's frame. The three fixed turns
        /// send a point (x,y,0) to (0,-x,y), so (1,2,0) becomes (0,-1,2). The plane's X, Y and Z
        /// rotations then apply in that order about axes through the global origin, and last comes
        /// the shift to plane.Origin.
        /// </summary>
        public virtual Curve TransformCrossSection(Curve curve, BPlane plane)
        {
            var rotation1 = Transform.CreateRotation(XYZ.BasisZ, Math.PI / 2);
            curve = curve.CreateTransformed(rotation1);
            var rotation2 = Transform.CreateRotation(XYZ.BasisY, Math.PI / 2);
            curve = curve.CreateTransformed(rotation2);
            var rotation3 = Transform.CreateRotation(XYZ.BasisZ, Math.PI);
            curve = curve.CreateTransformed(rotation3);
            XYZ axisY = null;
            {
                var rotation = GetRotationZ(plane.Rotations.X);
                // The Y axis after the first rotation. The second rotation turns about this axis,
                // not about global Y.
                axisY = rotation.OfPoint(XYZ.BasisY).Normalize();
                curve = curve.CreateTransformed(rotation);
            }
            XYZ axisZ = null;
            {
                var rotation = GetRotation(XYZ.Zero, axisY, plane.Rotations.Y);
                // The Z axis after the second rotation. The third rotation turns about it.
                axisZ = rotation.OfPoint(XYZ.BasisZ).Normalize();
                curve = curve.CreateTransformed(rotation);
            }
            var rotationZ2 = GetRotation(XYZ.Zero, axisZ, plane.Rotations.Z);
            curve = curve.CreateTransformed(rotationZ2);
            var translation1 = GetTranslation(plane.Origin);
            curve = curve.CreateTransformed(translation1);
            return curve;
        }
        public virtual XYZ GetTransformed(View view, XYZ value)
        {
            // Maps a point from crop-box coordinates to model coordinates. GetTransformedBack is
            // the exact inverse.
            return view.CropBox.Transform.OfPoint(value);
        }
        public virtual XYZ GetTransformedBack(View view, XYZ value)
        {
            return view.CropBox.Transform.Inverse.OfPoint(value);
        }
        /// <summary>
        /// Rotates the curves into the cross section's frame with GetRotated, then shifts them to
        /// its alignment point. The result is a new read-only list and the input is not changed.
        /// </summary>
        public virtual ReadOnlyCollection<Curve> GetTransformed(BCrossSection crossSection, bool isFlat, ICollection<Curve> curves)
        {
            var curvesR = new List<Curve>(GetRotated(crossSection, isFlat, curves));
            var translation = GetTranslation(crossSection.AlignmentPoint);
            for (var i = 0; i < curvesR.Count; i++)
            {
                var curve = curvesR[i];
                curve = curve.CreateTransformed(translation);
                curvesR[i] = curve;
            }
            return curvesR.AsReadOnly();
        }
        public virtual ReadOnlyCollection<Curve> GetTransformed(BCrossSection crossSection, bool isFlat, params Curve[] curves)
        {
            return GetTransformed(crossSection, isFlat, (ICollection<Curve>)curves);
        }
        /// <summary>
        /// Same order as TransformCrossSection without the translation: the optional
        /// flat-to-vertical turns, then rotations about Z, the rotated Y axis and the rotated Z
        /// axis. Each step transforms every curve before the next step starts.
        /// </summary>
        public virtual ReadOnlyCollection<Curve> GetRotated(BCrossSection crossSection, bool isFlat, ICollection<Curve> curves)
        {
            var curvesR = new List<Curve>(curves);
            if (isFlat)
            {
                var rotation1 = Transform.CreateRotation(XYZ.BasisZ, Math.PI / 2);
                for (var i = 0; i < curvesR.Count; i++)
                {
                    var curve = curvesR[i];
                    curve = curve.CreateTransformed(rotation1);
                    curvesR[i] = curve;
                }
                var rotation2 = Transform.CreateRotation(XYZ.BasisY, Math.PI / 2);
                for (var i = 0; i < curvesR.Count; i++)
                {
                    var curve = curvesR[i];
                    curve = curve.CreateTransformed(rotation2);
                    curvesR[i] = curve;
                }
                var rotation3 = Transform.CreateRotation(XYZ.BasisZ, Math.PI);
                for (var i = 0; i < curvesR.Count; i++)
                {
                    var curve = curvesR[i];
                    curve = curve.CreateTransformed(rotation3);
                    curvesR[i] = curve;
                }
            }
            XYZ axisY = null;
            {
                var rotation = GetRotationZ(crossSection.Rotations.X);
                axisY = rotation.OfPoint(XYZ.BasisY).Normalize();
                for (var i = 0; i < curvesR.Count; i++)
                {
                    var curve = curvesR[i];
                    curve = curve.CreateTransformed(rotation);
                    curvesR[i] = curve;
                }
            }
            XYZ axisZ = null;
            {
                var rotation = GetRotation(XYZ.Zero, axisY, crossSection.Rotations.Y);
                axisZ = rotation.OfPoint(XYZ.BasisZ).Normalize();
                for (var i = 0; i < curvesR.Count; i++)
                {
                    var curve = curvesR[i];
                    curve = curve.CreateTransformed(rotation);
                    curvesR[i] = curve;
                }
            }
            {
                var rotationZ2 = GetRotation(XYZ.Zero, axisZ, crossSection.Rotations.Z);
                for (var i = 0; i < curvesR.Count; i++)
                {
                    var curve = curvesR[i];
                    curve = curve.CreateTransformed(rotationZ2);
                    curvesR[i] = curve;
                }
                return curvesR.AsReadOnly();
            }
        }
        public virtual ReadOnlyCollection<Curve> GetRotated(BCrossSection crossSection, bool isFlat, params Curve[] curves)
        {
            return GetRotated(crossSection, isFlat, (ICollection<Curve>)curves);
        }
        /// <summary>
        /// Point counterpart of the curve overload above. It uses the same order, so points and
        /// curves given the same cross section end up in matching positions.
        /// </summary>
        public virtual ReadOnlyCollection<XYZ> GetTransformed(BCrossSection crossSection, bool isFlat, ICollection<XYZ> xyzs)
        {
            var xyzsR = new List<XYZ>(GetRotated(crossSection, isFlat, xyzs));
            var translation = GetTranslation(crossSection.AlignmentPoint);
            for (var i = 0; i < xyzsR.Count; i++)
            {
                var xyz = xyzsR[i];
                xyz = translation.OfPoint(xyz);
                xyzsR[i] = xyz;
            }
            return xyzsR.AsReadOnly();
        }
        public virtual ReadOnlyCollection<XYZ> GetTransformed(BCrossSection crossSection, bool isFlat, params XYZ[] xyzs)
        {
            return GetTransformed(crossSection, isFlat, (ICollection<XYZ>)xyzs);
        }
        /// <summary>
        /// Applies the same sequence of rotations as the curve version of GetRotated, one whole
        /// pass per rotation, to copies of the points.
        /// </summary>
        public virtual ReadOnlyCollection<XYZ> GetRotated(BCrossSection crossSection, bool isFlat, ICollection<XYZ> xyzs)
        {
            var xyzsR = new List<XYZ>(xyzs);
            if (isFlat)
            {
                var rotation1 = Transform.CreateRotation(XYZ.BasisZ, Math.PI / 2);
                for (var i = 0; i < xyzsR.Count; i++)
                {
                    var xyz = xyzsR[i];
                    xyz = rotation1.OfPoint(xyz);
                    xyzsR[i] = xyz;
                }
                var rotation2 = Transform.CreateRotation(XYZ.BasisY, Math.PI / 2);
                for (var i = 0; i < xyzsR.Count; i++)
                {
                    var xyz = xyzsR[i];
                    xyz = rotation2.OfPoint(xyz);
                    xyzsR[i] = xyz;
                }
                var rotation3 = Transform.CreateRotation(XYZ.BasisZ, Math.PI);
                for (var i = 0; i < xyzsR.Count; i++)
                {
                    var xyz = xyzsR[i];
                    xyz = rotation3.OfPoint(xyz);
                    xyzsR[i] = xyz;
                }
            }
            XYZ axisY = null;
            {
                var rotation = GetRotationZ(crossSection.Rotations.X);
                axisY = rotation.OfPoint(XYZ.BasisY).Normalize();
                for (var i = 0; i < xyzsR.Count; i++)
                {
                    var xyz = xyzsR[i];
                    xyz = rotation.OfPoint(xyz);
                    xyzsR[i] = xyz;
                }
            }
            XYZ axisZ = null;
            {
                var rotation = GetRotation(XYZ.Zero, axisY, crossSection.Rotations.Y);
                axisZ = rotation.OfPoint(XYZ.BasisZ).Normalize();
                for (var i = 0; i < xyzsR.Count; i++)
                {
                    var xyz = xyzsR[i];
                    xyz = rotation.OfPoint(xyz);
                    xyzsR[i] = xyz;
                }
            }
            {
                var rotation = GetRotation(XYZ.Zero, axisZ, crossSection.Rotations.Z);
                for (var i = 0; i < xyzsR.Count; i++)
                {
                    var xyz = xyzsR[i];
                    xyz = rotation.OfPoint(xyz);
                    xyzsR[i] = xyz;
                }
                return xyzsR.AsReadOnly();
            }
        }
        public virtual ReadOnlyCollection<XYZ> GetRotated(BCrossSection crossSection, bool isFlat, params XYZ[] xyzs)
        {
            return GetRotated(crossSection, isFlat, (ICollection<XYZ>)xyzs);
        }
        /// <summary>
        /// The angle passes through UnitsBridge.AsInterfaceAngle before use.
        /// Transform.CreateRotation always puts the axis through the global origin, so the origin
        /// argument does not shift it.
        /// </summary>
        public virtual Transform GetRotation(BXyz origin, BXyz axis, double angle)
        {
            var _origin = Extension.ExtensionRevit.AsXYZ(origin);
            var _axis = Extension.ExtensionRevit.AsXYZ(axis);
            var _angle = Extension.UnitsBridge.AsInterfaceAngle(angle);
            return Transform.CreateRotation(_axis, _angle);
        }
        public virtual Transform GetRotation(XYZ origin, XYZ axis, double angle)
        {
            var _angle = Extension.UnitsBridge.AsInterfaceAngle(angle);
            return Transform.CreateRotation(axis, _angle);
        }
        /// <summary>
        /// Rotation about the global Z axis by an angle in the units AsInterfaceAngle expects.
        /// </summary>
        public virtual Transform GetRotationZ(double angle)
        {
            return GetRotation(XYZ.Zero, XYZ.BasisZ, angle);
        }
        /// <summary>
        /// Translation by a vector converted to Revit coordinates by AsXYZ.
        /// </summary>
        public virtual Transform GetTranslation(BXyz xyz)
        {
            return Transform.CreateTranslation(Extension.ExtensionRevit.AsXYZ(xyz));
        }
        public virtual Transform GetTranslation(double x, double y, double z)
        {
            return Transform.CreateTranslation(Extension.ExtensionRevit.AsXYZ(x, y, z));
        }
        /// <summary>
        /// Loads the family from familyPath on each call, takes its first type and renames that
        /// type to familyTypeName, then places a beam instance from startPoint to endPoint on level
        /// zero. The rename affects every instance already using that type. It needs an open
        /// transaction on the project.
        /// </summary>
        public virtual FamilyInstance NewLineFamilyInstance(BXyz startPoint, BXyz endPoint, string familyPath, string familyTypeName)
        {
            Family family = null;
            Document.LoadFamily(familyPath, BExtensionRevit.FamilyLoadOptions.Default, out family);
            Curve curve = null;
            curve = Line.CreateBound(Extension.ExtensionRevit.AsXYZ(startPoint), Extension.ExtensionRevit.AsXYZ(endPoint));
            var familySymbols = family.GetFamilySymbolIds().Select(item => family.Document.GetElement(item) as FamilySymbol);
            var familySymbolEnumerator = familySymbols.GetEnumerator();
            FamilySymbol familySymbol = null;
            if (familySymbolEnumerator.MoveNext())
                familySymbol = familySymbolEnumerator.Current;
            familySymbol.Name = familyTypeName;
            var level0 = Extension.ExtensionRevit.GetLevelZero();
            return Document.Create.NewFamilyInstance(curve, familySymbol, level0, StructuralType.Beam);
        }
        #endregion Properties

        /// <summary>
        /// Scans every family in the project document and returns true on the first exact,
        /// case-sensitive name match.
        /// </summary>
        bool FamilyNameExists(string argFamilyName)
        {
            var elementsCollector = new FilteredElementCollector(ExtensionRevit.Document).OfClass(typeof(Family));
            var elementsIterator = elementsCollector.GetElementIterator();
            while (elementsIterator.MoveNext())
            {
                var item = elementsIterator.Current as Family;
                if (item != null && item.Name == argFamilyName) return true;
            }
            return false;
        }
        /// <summary>
        /// Same scan as FamilyNameExists. Save(document, road) uses it to skip alpha indexes whose
        /// family name is already taken.
        /// </summary>
        bool FamilyExists(string argFamilyName)
        {
            var elementsCollector = new FilteredElementCollector(ExtensionRevit.Document).OfClass(typeof(Family));
            var elementsIterator = elementsCollector.GetElementIterator();
            while (elementsIterator.MoveNext())
            {
                var item = elementsIterator.Current as Family;
                if (item != null && item.Name == argFamilyName) return true;
            }
            return false;
        }
    }
}
