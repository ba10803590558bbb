/*
 * Hosts the bridge extension inside Civil 3D. OnCreateDialogs shows a modal corridor picker on the
 * host window's dispatcher, then builds the controls and loads the chosen corridor; it closes the
 * extension when the user cancels or ends up with no road. OnRun closes the extension window and
 * hands Generate to a ProgressWindow. Generate builds the bridge from the current road part and
 * descriptor, with the extension's Center as origin and the generation density stored under the
 * "gd" settings key that CreateSettings registers. The captured dispatcher is shared by the
 * dialog, error reporting and the run, and it is cleared once generation ends.
 */
using CommonConverters;
using REX.Common;
using Autodesk.REX.Framework;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using BrinoZa.Civil3D;
using REX.DBridgeContinuousGirders.Main.ViewModel;
using BrinoZa.Core;
using System.Windows.Media.Media3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using REX.DBridgeContinuousGirders.Main.Controls;
using REX.DBridgeContinuousGirders.Resources.Strings;

namespace REX.DBridgeContinuousGirders.Main.Civil3D
{
    class ExtensionCivil3D : ExtensionProduct
    {
        /// <summary>
        /// Progress window created in OnRun; Generate closes it on its own dispatcher and resets it
        /// to null.
        /// </summary>
        private ProgressWindow _window;
        /// <summary>
        /// Dispatcher of the host window, captured in OnCreateDialogs. OnRun only starts generation
        /// while it is set, and Generate clears it afterwards, so another run needs the dialogs to
        /// capture it again.
        /// </summary>
        private Dispatcher _civilDispather;

        public ExtensionCivil3D(REXExtension Ext) : base(Ext) { }

        public override BridgeDescriptor BridgeDescriptor(RoadPart roadPart)
        {
            // The new descriptor carries only the road part's name; FillDescriptor adds the
            // corridor details later.
            return new CivilBridgeDescriptor() { Name = roadPart.Name };
        }

        public override void FillDescriptor(LoadCorridorViewModel corridor)
        {
            // Only a Civil 3D descriptor receives corridor data; any other descriptor type makes
            // this a no-op. Every selection on the view model must be set, because each one is
            // dereferenced.
            var civilDescriptor = ThisMainExtension.Main.Descriptor as CivilBridgeDescriptor;
            if (civilDescriptor != null)
            {
                civilDescriptor.CorridorName = corridor.SelectedCorridor.Name;
                civilDescriptor.BaselineName = corridor.SelectedBaseline.Name;
                civilDescriptor.RegionName = corridor.SelectedRegion.NameRange;
                civilDescriptor.WayProfile = corridor.SelectedRoadProfile.Name;
                civilDescriptor.TerrainProfile = corridor.SelectedTerrainProfile.Name;
                civilDescriptor.LeftCode = corridor.RoadEndCodeLeft;
                civilDescriptor.RightCode = corridor.RoadEndCodeRight;
            }
        }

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
            try
            {
                // The host window's dispatcher is captured first, so the corridor dialog, error
                // messages and the later progress window can all use it.
                _civilDispather = ((Window)ThisExtension.GetWindow()).Dispatcher;
                // Records that the user accepted the corridor dialog; the finally block uses it to
                // decide whether the extension stays open.
                bool flag = false;
                try
                {
                    // Failures while showing or processing the dialog are swallowed here, so the
                    // finally block still runs with whatever flag value was reached.
                    try
                    {
                        LoadCorridorWindow window = new LoadCorridorWindow(_civilDispather);
                        window.Topmost = true;
                        var dlgResult = window.ShowDialog();
                        // ShowDialog returns a nullable bool, and only an explicit true counts as
                        // acceptance.
                        if (dlgResult.HasValue && dlgResult == true)
                        {
                            flag = true;

                            var corridor = window.Corridor;

                            // Controls and base dialogs are created before the corridor is loaded.
                            // A null corridor loads nothing and leaves the decision to the check
                            // in the finally block.
                            ThisMainExtension.CreateControls();
                            base.OnCreateDialogs();

                            if (corridor != null)
                            {
                                ThisMainExtension.LoadModel(corridor);
                            }
                        }
                        window = null;
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    if (flag)
                    {
                        // The dialog was accepted but no road model resulted. Answering Yes keeps
                        // the extension open; No closes it.
                        if (ThisMainExtension.Main == null && MessageBox.Show((Window)ThisExtension.GetWindow(), Texts.CurvedBridge_LoadCorridor_NoRoadSelected, Texts.CurvedBridge_LoadCorridor_Warning, MessageBoxButton.YesNo) == MessageBoxResult.No)
                        {
                            ThisMainExtension.Close();
                        }
                    }
                    else
                    {
                        // Cancelling or dismissing the corridor dialog closes the extension.
                        ThisMainExtension.Close();
                    }
                }
            }
            catch
            {
                // Any failure outside the swallowed dialog block, including one in the finally
                // logic, closes the extension.
                ThisMainExtension.Close();
            }
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            // Settings only exist once a model has been loaded, so without one no generation
            // options are added.
            if(ThisMainExtension.Main != null)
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

        public void ScaleBack()
        {
            // The road part and the descriptor are scaled by the same factor, derived from the
            // bridge's length unit and model unit, so the two stay consistent with each other.
            ThisMainExtension.Main.Bridge.RoadPartInstance.Scale(UnitConverter2.ScaleFactor(1, ThisMainExtension.Main.Bridge.LengthUnit, ThisMainExtension.Main.Bridge.ModelUnit));
            ThisMainExtension.Main.Descriptor.Scale(UnitConverter2.ScaleFactor(1, ThisMainExtension.Main.Bridge.LengthUnit, ThisMainExtension.Main.Bridge.ModelUnit));
        }
        public void Scale(double scale)
        {
            // The caller's factor is applied to both the road part and the descriptor together.
            ThisMainExtension.Main.Bridge.RoadPartInstance.Scale(scale);
            ThisMainExtension.Main.Descriptor.Scale(scale);
        }

        public override void OnRun()
        {
            try
            {
                // Nothing runs without the dispatcher captured by OnCreateDialogs, or after a
                // previous Generate has cleared it.
                if(_civilDispather != null)
                {
                    ((Window)ThisExtension.GetWindow()).Close();

                    // Generate is handed to the progress window, which supplies the total,
                    // increment and end callbacks that Generate forwards.
                    _window = new ProgressWindow(Generate, _civilDispather, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Generation failures are reported to the user; the finally block always signals the end and closes
        /// the progress window on its own dispatcher.
        /// </summary>
        public void Generate(Action<int> totalAction, Action<string> incrementAction, Action endAction)
        {
            try
            {
                // Generation is skipped silently when any link of the model chain is missing, but
                // the finally block still ends the progress.
                if(ThisMainExtension != null && ThisMainExtension.Main != null && ThisMainExtension.Main.Descriptor != null && ThisMainExtension.Main.Bridge != null && ThisMainExtension.Main.Bridge.RoadPartInstance != null)
                {
                    BridgeGenerator gen = new BridgeGenerator();
                    if (ThisMainExtension.Main != null)
                    {
                        ApplySettings(gen, ThisMainExtension.Main.Settings);
                    }

                    // Center is copied into a WPF Point3D and passed to the generator as the
                    // origin.
                    Point3D origo = new Point3D(ThisMainExtension.Center.X, ThisMainExtension.Center.Y, ThisMainExtension.Center.Z);
                    gen.Generate(ThisMainExtension.Main.Bridge.RoadPartInstance, ThisMainExtension.Main.Descriptor as CivilBridgeDescriptor, origo, totalAction, incrementAction);
                }
            }
            catch (Exception ex)
            {
                var dispatcher = _civilDispather;
                if (dispatcher != null)
                {
                    // The message box is marshalled onto the captured dispatcher when one exists;
                    // otherwise it is shown on the current thread.
                    dispatcher.Invoke(() =>
                    {
                        MessageBox.Show(ex.Message, Texts.CurvedBridge_LoadCorridor_Warning);
                    });
                }
                else
                {
                    MessageBox.Show(ex.Message, Texts.CurvedBridge_LoadCorridor_Warning);
                }
            }
            finally
            {
                // endAction is signalled before the window closes, and it is skipped when null.
                endAction?.Invoke();

                if (_window != null)
                {
                    _window.Dispatcher.Invoke(() =>
                    {
                        _window.Close();
                    });
                    // Both references are cleared so the finished window is not reused and OnRun
                    // will not start again until new dialogs capture a dispatcher.
                    _window = null;
                    _civilDispather = null;
                }
            }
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

        public void CreateSettings(SettingsViewModel settings)
        {
            if (settings != null)
            {
                // Registers the default density per section shape category under "gd".
                // ApplySettings reads the same key back, so the two must stay in step.
                settings.AddParameters(BridgeGenerator.GetDefaultGenerationDensity(), "gd", Texts.CurvedBridge_Options_GenerationDensity);
            }
        }
        public void ApplySettings(BridgeGenerator gen, SettingsViewModel settings)
        {
            if (settings != null && gen != null)
            {
                // A stored value that is not a density dictionary becomes null through the as
                // cast, and the generator receives that null.
                gen.SetGenerationDensity(settings.Dictionary("gd") as Dictionary<SectionShapeCategory, double>);
            }
        }
    }
}
