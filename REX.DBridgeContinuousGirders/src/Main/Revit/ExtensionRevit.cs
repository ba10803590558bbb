/*
 * Integrates the bridge extension with Revit. On dialog creation it builds the controls and runs
 * LoadModel, which looks for road family types in the active document. A single candidate, or one
 * selected element among several, is read through a child DBridgesBeamsGirder application; with no
 * candidates it falls back to LandXml data stored in the document. The road is shifted vertically
 * so its geometric centre sits at elevation zero, and that offset is kept as the extension's
 * Center. An existing bridge group matching the descriptor's name may then be loaded for editing.
 * OnRun closes the extension window, shows the host progress bar and runs the generator with the
 * naming and density settings registered under "fn" and "gd".
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using CommonConverters;
using CorridorModel;
using BrinoZa.Core;
using DBridge.Revit;
using Microsoft.Win32;
using REX.Common;
using REX.DBridgesBeamsGirder;
using REX.DBridgeContinuousGirders.Main.Controls;
using REX.DBridgeContinuousGirders.Main.Revit.ViewModel;
using REX.DBridgeContinuousGirders.Resources.Strings;
using RevitEntityDataOperations;
using RoadDataModel.Common;
using RoadDataModel.Road;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Point3D = CorridorModel.Point3D;
using RoadPart = RoadDataModel.Road.RoadPart;
using GeometryTransformations = RoadDataModel.Common.GeometryTransformations;
using CrossSection = RoadDataModel.Road.CrossSection;
using UnitType = Autodesk.Revit.DB.UnitType;

namespace REX.DBridgeContinuousGirders.Main.Revit
{
    class ExtensionRevit : ExtensionProduct
    {
        public ExtensionRevit(REXExtension Ext) : base(Ext) { }
        internal new Extension ThisMainExtension { get { return (Extension)base.ThisExtension; } }

        internal Data ThisMainData { get { return ThisMainExtension.Data; } }

        public override bool OnInitialize()
        {
            return true;
        }

        public override void OnCreate()
        {
        }

        public override void OnCreateDialogs()
        {
            // Base dialogs and controls are created first; LoadModel runs last because it fills
            // the view models and may close the extension.
            base.OnCreateDialogs();

            ThisMainExtension.CreateControls();

            LoadModel();
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            // Without a loaded model there are no settings to extend.
            if (ThisMainExtension.Main != null)
                CreateSettings(ThisMainExtension.Main.Settings);
        }

        public override void OnSetDialogs()
        {
        }

        public override void OnSetData()
        {

        }

        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
        }

        public override bool OnCanRun()
        {
            return true;
        }
        /// <summary>
        /// Passed as the first unit to UnitConverter2.ScaleFactor, with the road's linear unit as
        /// the second, to decide whether the road must be rescaled.
        /// </summary>
        static protected string _defaultUnit = "ft";

        /// <summary>
        /// Every failure during generation is reported to the user; the finally block still hides the
        /// progress bar so it never stays open.
        /// </summary>
        public override void OnRun()
        {
            // Declared outside the try block so the finally block can hide the bar even when
            // generation throws.
            IREXProgress irexProgress = null;

            try
            {
                ((Window)ThisExtension.GetWindow()).Close();

                irexProgress = ThisExtension.ThisContext.Engine.System.Tools.Progress;
                irexProgress.Header = REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_ProgressHeader;
                irexProgress.Text = REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_ProgressText;
                // Five steps plus two per pier; a bridge with 3 piers gets 5 + 3 * 2 = 11 steps.
                irexProgress.Steps = 5 + ThisMainExtension.Main.Bridge.RoadPartInstance.Piers.Count * 2;
                irexProgress.Show((Window)ThisExtension.GetWindowForParent());

                // The generator works directly on the Revit application and the active document.
                BridgeGenerator bridgeGenerator = new BridgeGenerator(ThisMainExtension.Revit.UIApplication.Application, ThisMainExtension.Revit.ActiveDocument);
                if (ThisMainExtension.Main != null)
                {
                    ApplySettings(bridgeGenerator, ThisMainExtension.Main.Settings);
                }

                // Each generator step is forwarded to the progress bar with its header and text.
                bridgeGenerator.ProgressStep = (string header, string text) => irexProgress.Step(header, text);

                // Stays at (0,0,0) when no Center has been recorded.
                System.Windows.Media.Media3D.Point3D origin = new System.Windows.Media.Media3D.Point3D();
                if (ThisMainExtension.Center != null)
                {
                    origin = new System.Windows.Media.Media3D.Point3D(ThisMainExtension.Center.X, ThisMainExtension.Center.Y, ThisMainExtension.Center.Z);
                }

                bridgeGenerator.Generate(ThisMainExtension.Main.Bridge.RoadPartInstance, ThisMainExtension.Main.Descriptor, origin);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing model in the lines above, is shown in a task
                // dialog instead of propagating to the host.
                TaskDialog.Show(REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_ProgressHeader, ex.Message);
            }
            finally
            {
                if (irexProgress != null)
                    irexProgress.Hide();
            }
        }

        private void GeneratePier(SubStructureDescriptor.PierNode node, List<BrinoZa.Core.XYZ> bendings, string templatePath)
        {
            var bent = node.Bent;

            var pierName = String.Format("Pier at station {0}", bent.Station);

            var bentFamilyDoc = ThisMainExtension.Revit.UIApplication.Application.NewFamilyDocument(templatePath);
        }

        public override bool OnCanClose()
        {
            return true;
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            return true;
        }

        public override void OnClose()
        {
        }

        /// <summary>
        /// Reference point of a road within a station range. With a cross-section movement it is
        /// the centre point of the section at the road start plus the scaled movement station. With
        /// a movement from another project it is that movement vector divided by the scale factor.
        /// Otherwise it is the middle of the bounding box of the section centre points in range. A
        /// null road, no sections, or the bounding-box case with nothing in range gives (0,0,0); a
        /// missing Z counts as 0.
        /// </summary>
        [Obsolete("Method is deprecated. Use \"RoadDataModel.Road.RoadPart.GeometricCenterInRange\" instead.")]
        public Point3D GeometricCenterInRange(RoadPart road, double startStation = double.NegativeInfinity, double endStation = double.PositiveInfinity, GeometryTransformations scaleTransformation = null)
        {
            Point3D retVal = new Point3D();
            if ((Object)road != null)
            {
                IList<CrossSection> sections = Extension.GetSections(road);
                if (sections != null)
                {
                    List<CrossSection> items = sections.Where((item) => item.Sta >= startStation && item.Sta <= endStation).ToList();

                    if (road.ParentProject.MovementInformation is MovementCrossection)
                    {
                        // Example: road start 100, movement station 20 and scale factor 0.3048
                        // give 100 + 20 * 0.3048 = 106.096.
                        double station = road.Start + (road.ParentProject.MovementInformation as MovementCrossection).Station * ((scaleTransformation != null) ? scaleTransformation.ScaleFactor : 1);
                        // Matches the station exactly; when no filtered section sits at it, the
                        // road is asked for the section at that station.
                        CrossSection crSection = items.FirstOrDefault((item) => item.Sta == station);
                        if ((Object)crSection == null)
                            crSection = road.GetCorssSection(station);

                        if ((Object)crSection != null)
                        {
                            var point = crSection.CenterPoint;
                            if ((Object)point != null)
                            {
                                retVal.X = point.X;
                                retVal.Y = point.Y;
                                retVal.Z = point.Z ?? 0.0;
                            }
                        }
                    }
                    else if (road.ParentProject.MovementInformation is MovementOtherProject)
                    {
                        var mov = (road.ParentProject.MovementInformation as MovementOtherProject).GetMovementVector();
                        if (mov != null)
                        {
                            // The vector is divided, not multiplied, by the scale factor.
                            if (scaleTransformation != null)
                                mov /= scaleTransformation.ScaleFactor;

                            retVal.X = mov.X;
                            retVal.Y = mov.Y;
                            retVal.Z = mov.Z ?? 0.0;
                        }
                    }
                    else if (items.Count > 0)
                    {
                        // Bounds start at opposite infinities so the first section sets both the
                        // minimum and the maximum.
                        double minX = double.PositiveInfinity, minY = double.PositiveInfinity, minZ = double.PositiveInfinity;
                        double maxX = double.NegativeInfinity, maxY = double.NegativeInfinity, maxZ = double.NegativeInfinity;

                        foreach (var item in items)
                        {
                            if (minX > item.CenterPoint.X)
                                minX = item.CenterPoint.X;

                            if (minY > item.CenterPoint.Y)
                                minY = item.CenterPoint.Y;

                            // A comparison with a null Z is false, so sections without elevation
                            // leave the Z bounds unchanged.
                            if (minZ > item.CenterPoint.Z)
                                minZ = item.CenterPoint.Z ?? 0.0;

                            if (maxX < item.CenterPoint.X)
                                maxX = item.CenterPoint.X;

                            if (maxY < item.CenterPoint.Y)
                                maxY = item.CenterPoint.Y;

                            if (maxZ < item.CenterPoint.Z)
                                maxZ = item.CenterPoint.Z ?? 0.0;
                        }

                        // Example: centre points at X 10 and X 30 give X 20.
                        retVal.X = (minX + maxX) * 0.5;
                        retVal.Y = (minY + maxY) * 0.5;
                        retVal.Z = (minZ + maxZ) * 0.5;
                    }
                }
            }
            return retVal;
        }

        public Point3D TranslateCorridor(RoadPart road, double startStation = double.NegativeInfinity, double endStation = double.PositiveInfinity, GeometryTransformations scaleTransformation = null)
        {
            // Uses the library's GeometricCenterInRange rather than the obsolete method above.
            RoadDataModel.Common.Point3D pt = RoadPart.GeometricCenterInRange(road, startStation, endStation, scaleTransformation);
            // Zeroing X and Y limits the move to elevation. A centre at Z 120 shifts the road down
            // by 120 and returns (0, 0, 120).
            pt.X = pt.Y = 0;

            GeometryTransformations transform = new GeometryTransformations();
            transform.Translation(-pt.X, -pt.Y, -pt.Z);

            // Applies the translation to the road that was passed in.
            RoadPartSourceTransformations.Transform(road, transform);

            return new Point3D(pt.X, pt.Y, pt.Z);
        }

        public void GetRoadFromRevit()
        {
            // Declared outside the try block so the finally block can close it.
            REX.DBridgesBeamsGirder.Application dBridgeBeamsGirderApplication = null;

            try
            {
                dBridgeBeamsGirderApplication = new REX.DBridgesBeamsGirder.Application();

                // The child application runs in its own context, derived from this extension's
                // context, with full control mode.
                REXContext dBridgeBeamsGirderContext = new REXContext(ThisExtension.Context, false);
                dBridgeBeamsGirderContext.Control.ControlMode = REXControlMode.Full;

                // If the child fails to create, its errors are cleared and the extension closes.
                if (dBridgeBeamsGirderApplication.Create(ref dBridgeBeamsGirderContext))
                {
                    RoadPart road = dBridgeBeamsGirderApplication.GetRoad();
                    if (road != null)
                    {
                        // The road's unit and the document's display length unit both go through
                        // Extension.LengthUnit. The first builds the road part; the second is
                        // handed to the view models.
                        string unitName = Extension.LengthUnit(road.LinearUnit.ToString());
                        string modelUnit = Extension.LengthUnit(ThisMainExtension.Revit.ActiveDocument.GetUnits().GetFormatOptions(UnitType.UT_Length).DisplayUnits.ToString());

                        GeometryTransformations scaleTransformation = null;
                        // A factor of exactly 1 skips rescaling and leaves the transformation null
                        // for TranslateCorridor.
                        double scale = UnitConverter2.ScaleFactor(1, _defaultUnit, unitName);
                        if (scale != 1)
                        {
                            scaleTransformation = RoadPartSourceTransformations.TransformByScale(road, scale);
                        }

                        // Center is computed with the same scale transformation and kept for OnRun
                        // as the generation origin.
                        ThisMainExtension.Center = TranslateCorridor(road, double.NegativeInfinity, double.PositiveInfinity, scaleTransformation);
                        
                        BrinoZa.Core.RoadPart roadPart = Extension.GetRoadPart(road, unitName);

                        // View models are filled only when the left or right line differs from the
                        // baseline; otherwise nothing is loaded. Angles are given in degrees.
                        if (roadPart != null && (roadPart.LeftLine != roadPart.BaseLine || roadPart.RightLine != roadPart.BaseLine))
                            ThisMainExtension.FillViewModels(roadPart, modelUnit, "°");
                    }
                }
                else
                {
                    ThisExtension.System.Errors.Clear();
                    ThisExtension.Close();
                }
            }
            catch (Exception ex)
            {
                TaskDialog.Show(Texts.CurvedBridge_LoadCorridor_Warning, ex.Message);
            }
            finally
            {
                // The child application is closed after success and after errors alike.
                dBridgeBeamsGirderApplication.Close();
            }
        }

        public bool GetRoadFromStoredLandXml(Document doc)
        {
            try
            {
                // LandXml models stored in the document; if there are none, the method returns
                // false.
                var landXmls = EntityDataOperations.LoadLandXmls(doc);
                if (landXmls.Count > 0)
                {
                    CorridorModel.Model rep = null;
                    // With several stored models the user picks one, and cancelling leaves rep
                    // null. A single model is used without asking.
                    if (landXmls.Count > 1)
                    {
                        SingleSelectionWindow window = new SingleSelectionWindow(new SelectLandXmlViewModel(landXmls));
                        var dlgResult = window.ShowDialog();
                        if (dlgResult.HasValue && dlgResult == true)
                        {
                            rep = (window.DataContext as SelectLandXmlViewModel).SelectedValue;
                        }
                    }
                    else
                    {
                        rep = landXmls.FirstOrDefault();
                    }

                    if (rep != null)
                    {
                        // Opens the corridor dialog on the chosen model; only OK loads the
                        // corridor and returns true.
                        LoadCorridorWindow window = new LoadCorridorWindow(rep);
                        var dlgResult = window.ShowDialog();
                        if (dlgResult.HasValue && dlgResult == true)
                        {
                            ThisMainExtension.LoadModel(window.Corridor);
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached on cancel, when nothing is stored, or when any step throws, since exceptions
            // are swallowed.
            return false;
        }

        public void GetBridgeFromRevit(Group group)
        {
            // Editing is optional; Yes replaces the descriptors with the one stored on the group.
            if (MessageBox.Show(Texts.CurvedBridge_LoadRoad_EditBridgeQuestion, Texts.CurvedBridge_LoadCorridor_EditBridge, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                (ThisExtension as Extension).SetDescriptors(EntityDataOperations.LoadBridgeDescriptor(group));
            }
        }

        public void LoadModel()
        {
            try
            {
                var doc = ThisExtension.Revit.ActiveUIDocument;
                // Road candidates are family types whose name contains "Road".
                var roadList = new FilteredElementCollector(doc.Document).OfClass(typeof(FamilySymbol)).OfType<FamilySymbol>().Where((q) => q.Name.Contains("Road"));
                if (roadList.Count() > 0)
                {
                    // Bridge and roadway types are dropped, but only if that leaves at least one
                    // candidate. For example, "Road A" and "Bridge Road" narrow to "Road A", while
                    // "Bridge Road" on its own stays in the list.
                    var innerRoads = roadList.Where((q) => !q.Name.StartsWith("Bridge") && !q.Name.EndsWith("Roadway"));
                    if(innerRoads.Count() > 0)
                    {
                        roadList = innerRoads;
                    }
                }

                var roadCount = roadList.Count();

                if (roadCount == 1)
                {
                    GetRoadFromRevit();
                }
                else if (roadCount > 1)
                {
                    var selection = doc.Selection;
                    // With several candidates the road is read only when exactly one element is
                    // selected; otherwise a warning is shown and the extension closes once it is
                    // confirmed.
                    if(selection.GetElementIds().Count == 1)
                    {
                        GetRoadFromRevit();
                    }
                    else
                    {
                        if(TaskDialog.Show(Texts.CurvedBridge_LoadCorridor_Warning, Texts.CurvedBridge_LoadCorridor_MoreThanOneSelected, TaskDialogCommonButtons.Ok, TaskDialogResult.Ok) == TaskDialogResult.Ok)
                        {
                            ThisMainExtension.Close();
                            return;
                        }
                    }
                }
                else
                {
                    // With no road family, stored LandXml is tried next; if that fails, Yes
                    // continues and No closes the extension.
                    if (!GetRoadFromStoredLandXml(doc.Document))
                    {
                        if (TaskDialog.Show(Texts.CurvedBridge_LoadCorridor_Warning, Texts.CurvedBridge_LoadCorridor_NoRoadAvailable, TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No, TaskDialogResult.No) == TaskDialogResult.No)
                        {
                            ThisMainExtension.Close();
                            return;
                        }
                    }
                }

                // Bridge groups are matched by a "Bridge" prefix plus the descriptor name, and
                // only a single match is offered for editing. A null Main or Descriptor throws
                // here, and that exception is swallowed like every other one in this method.
                var bridgeList = new FilteredElementCollector(doc.Document).OfClass(typeof(Group)).OfType<Group>().Where((q) => q.Name.StartsWith("Bridge") && q.Name.Contains(ThisMainExtension.Main.Descriptor.Name)).ToArray();

                if (bridgeList.Length == 1)
                {
                    GetBridgeFromRevit(bridgeList[0]);
                }
            }
            catch
            {
            }
        }

        public void CreateSettings(SettingsViewModel settings)
        {
            if (settings != null)
            {
                // Registers the naming convention under "fn" and the density under "gd";
                // ApplySettings reads the same keys back.
                settings.AddParameters(BridgeGenerator.GetDefaultNamingConvention(),"fn", Texts.CurvedBridge_Options_RevitFamilyName);
                settings.AddParameters(BridgeGenerator.GetDefaultGenerationDensity(), "gd", Texts.CurvedBridge_Options_GenerationDensity);
            }
        }
        public void ApplySettings(BridgeGenerator gen, SettingsViewModel settings)
        {
            if(settings != null && gen != null)
            {
                // Values that are not the expected dictionary type reach the generator as null.
                gen.SetNamingConvention(settings.Dictionary("fn") as Dictionary<SectionShapeCategory, string>);
                gen.SetGenerationDensity(settings.Dictionary("gd") as Dictionary<SectionShapeCategory, double>);
            }
        }
    }
}
