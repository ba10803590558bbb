/*
 * Acts as the host-facing extension for a continuous-girder bridge tool: it answers the REX
 * framework's lifecycle calls and passes most of them on to an optional Revit or Civil 3D helper
 * chosen at initialization. It also turns a corridor model into a RoadPart. The corridor comes
 * from the built-in sample text, an XML file or a corridor selection. Building the RoadPart means
 * cutting the cross sections to a station range and building centre, left and right feature lines.
 * It then derives ground and stand-surface elevation sets. FillViewModels then builds one shared
 * MainViewModel and attaches a part view model to each menu control created by CreateControls,
 * which relies on those controls being in a fixed order. Validate and ShowSettings work on that
 * shared view model through the two command helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using Autodesk.REX.Framework;
using CommonConverters;
using CorridorModel;
using BrinoZa.Core;
using Microsoft.Win32;
using REX.Common;
using REX.DBridgeContinuousGirders.Main;
using REX.DBridgeContinuousGirders.Main.Controls;
using REX.DBridgeContinuousGirders.Main.ViewModel;
using REX.DBridgeContinuousGirders.Resources.Dialogs;
using REX.DBridgeContinuousGirders.Resources.Strings;
using BarrierDescriptor = BrinoZa.Core.BarrierDescriptor;
using DECK = REX.DBridgeContinuousGirders.Main.BridgePartsViewModel;
using RoadPart = BrinoZa.Core.RoadPart;
using FeatureLine = BrinoZa.Core.FeatureLine;

namespace REX.DBridgeContinuousGirders
{
	internal class Extension : REXExtension
	{
		/// <summary>
		/// Bound to the settings command; running it opens the settings dialog through
		/// ShowSettings.
		/// </summary>
		protected CommandHelper _settingsCommand;
		/// <summary>
		/// Runs Validate(false), so the user always gets a result dialog, including the "all
		/// parameters are correct" one.
		/// </summary>
		protected CommandHelper _validateCommand;
		/// <summary>
		/// Offset that TranslateCorridor removed from the model, so the corridor geometry sits
		/// around the origin while this value records where it came from.
		/// </summary>
		public Point3D Center { get { return _center; } set { _center = value; } }
		public CommandHelper SettingsCommand { get { return _settingsCommand; } }
		public CommandHelper ValidateCommand { get { return _validateCommand; } }
		/// <summary>
		/// Preferred road-edge point codes; DefaultCode picks the first code from a list that is
		/// also in this set.
		/// </summary>
		public static IList<string> RoadwayPointCodes { get { return _roadwayPointCodes; } }

		/// <summary>
		/// All services and data representation
		/// Has to be intance because contains Errors report objects
		/// </summary>
		protected MainViewModel _main;

		/// <summary>
		/// Shared view model created on the first FillViewModels call and reused by later loads;
		/// stays null until a model is loaded, which makes Validate return false.
		/// </summary>
		public MainViewModel Main { get { return _main; } }

		// tools that are stored here must be reset during reset event
		protected GenerateBridge _generator;
		/// <summary>
		/// Two menu groups built by CreateControls: superstructure first with five parts, then
		/// substructure with three; FillViewModels reaches them by index.
		/// </summary>
		protected List<BridgePartGroup> _groups;

		/// <summary>
		/// Minimum pier length in metres; FillViewModels scales it into the model unit before
		/// comparing, and a shorter pier triggers the too-small warning.
		/// </summary>
		protected static Double _minimalWayWidth = 2;
		/// <summary>
		/// Stations closer than this are treated as duplicates by RemoveWrongSections, so no
		/// zero-length part is created.
		/// </summary>
		protected static double _minimalStationDist = 0.00001;
		/// <summary>
		/// If the road-data elevation sampler collects this many stations or fewer, it drops them
		/// and builds a flat default profile.
		/// </summary>
		private static int _measureMinimalCount = 5;

		protected Point3D _center;

		/// <summary>
		/// Platform-specific helper; null when the host is neither Revit nor Civil 3D, and then
		/// every hook falls back to the base behaviour or to a plain default.
		/// </summary>
		private ExtensionProduct ExtensionRef;

		protected static IList<string> _roadwayPointCodes = new List<string> { "EBD", "EPS", "ETW" };

		/// <summary>
		/// Data and results objects are created up front so GetData and GetResults return them
		/// before any initialization; each command helper calls back into this instance.
		/// </summary>
		public Extension(REXApplication App) : base(App)
		{
			DataRef = new Data(this);
			ResultsRef = new Results(this);

			_settingsCommand = new CommandHelper(obj => ShowSettings());

			_validateCommand = new CommandHelper(obj => Validate(false));
		}

		/// <summary>
		/// Picks the platform helper from the running host and lets it initialize first; if it
		/// reports failure, the base initialization is skipped and the extension does not start.
		/// </summary>
		public override bool OnInitialize()
		{
			// Create platform specific extension
			switch (ThisProduct)
			{
				case REXInterfaceType.Revit:
				ExtensionRef = new Main.Revit.ExtensionRevit(this);
				break;

				case REXInterfaceType.Civil3D:
				ExtensionRef = new Main.Civil3D.ExtensionCivil3D(this);
				break;

				default:
				ExtensionRef = null;
				break;
			}

			if (ExtensionRef != null)
				if (!ExtensionRef.OnInitialize()) return false;

			return base.OnInitialize();
		}

		/// <summary>
		/// The base class is created before the helper, so the helper can rely on base state being
		/// ready.
		/// </summary>
		public override void OnCreate()
		{
			base.OnCreate();

			if (ExtensionRef != null) ExtensionRef.OnCreate();
		}

		/// <summary>
		/// Without a helper the bridge part menus are built here; with one, building the dialogs is
		/// left entirely to the helper.
		/// </summary>
		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			if (ExtensionRef == null)
			{
				CreateControls();
			}
			else
			{
				ExtensionRef.OnCreateDialogs();
			}
		}

		/// <summary>
		/// Loads the built-in sample corridor text as if it were a file, so the layout has view
		/// models even before the user opens anything.
		/// </summary>
		internal void LoadSample()
		{
			using (Stream stream = new MemoryStream())
			{
				using (StreamWriter writer = new StreamWriter(stream))
				{
					writer.Write(Texts.SampleCorridor);
					// The writer buffers its output, so it is flushed and the stream is rewound
					// before the deserializer reads it; otherwise it would see an empty or
					// truncated stream.
					writer.Flush();
					stream.Seek(0, SeekOrigin.Begin);

					LoadModel(stream, IsCommonUnit);
				}
			}
		}

		/// <summary>
		/// Builds the navigation: a data group holding the bridge generator item, then one group
		/// per BridgePartGroup with an entry for each part. The helper may add or replace items
		/// afterwards.
		/// </summary>
		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			// Only loads the sample when no model has filled the view models yet, so a model
			// loaded earlier is kept.
			if (_main == null)
			{
				LoadSample();
			}

			// set tool caption
			System.SetCaption();

			BitmapImage imageSourceOfSettings = CreateImage(Texts.CurvedBridge_Layout_Image, 32, 32);

			Layout.ConstOptionsByEnum = REXUI.SetupOptions.Steps;

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.Menu_Data, "", Texts.Menu_Data));

			// Settings dialog should be always as first dialog.
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.System, Texts.Menu_Bridge, Texts.Menu_Data, Texts.Menu_Bridge, 0, _generator, null, imageSourceOfSettings));

			// Depends on _groups having been built by CreateControls during dialog creation.
			foreach (var group in _groups)
			{
				Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, group.MenuName, "", group.MenuDescription));
				foreach (var partsControl in group.Parts)
				{
					Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.System, partsControl.MenuName, group.MenuName, partsControl.MenuDescription, 0, partsControl, null, partsControl.Image));
				}
			}

			// Extension overriden layout items
			if (ExtensionRef != null) ExtensionRef.OnCreateLayout();
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();

			// Opens the first layout item when the dialogs are set.
			Layout.SelectLayout("L1");

			// Extension
			if (ExtensionRef != null) ExtensionRef.OnSetDialogs();
		}

		public override void OnSetData()
		{
			base.OnSetData();

			// Extension
			if (ExtensionRef != null) ExtensionRef.OnSetData();
		}

		/// <summary>
		/// Load, save, clear and template hooks all defer to the helper; with no helper they report
		/// success and do nothing.
		/// </summary>
		public override bool OnDataLoad()
		{
			// Extension
			if (ExtensionRef != null) return ExtensionRef.OnDataLoad();

			return true;
		}

		public override void OnDataLoaded(bool Result)
		{
			// Extension
			if (ExtensionRef != null) ExtensionRef.OnDataLoaded(Result);
		}

		public override bool OnDataSave()
		{
			// Extension
			if (ExtensionRef != null) return ExtensionRef.OnDataSave();

			return true;
		}

		public override void OnDataSaved(bool Result)
		{
			// Extension
			if (ExtensionRef != null) ExtensionRef.OnDataSaved(Result);
		}

		public override bool OnClear(out bool Implemented)
		{
			// Defaults to not implemented, so with no helper the framework applies its own
			// clearing.
			Implemented = false;

			// Extension
			if (ExtensionRef != null) ExtensionRef.OnClear(out Implemented);

			return true;
		}

		public override bool OnLoadTemplate()
		{
			// Extension
			if (ExtensionRef != null) return ExtensionRef.OnLoadTemplate();

			return true;
		}

		public override bool OnSaveTemplate()
		{
			// Extension
			if (ExtensionRef != null) return ExtensionRef.OnSaveTemplate();

			return true;
		}

		/// <summary>
		/// With no helper the extension can always run; otherwise the helper decides.
		/// </summary>
		public override bool OnCanRun()
		{
			var CanRun = true;


			// Extension
			if (ExtensionRef != null) CanRun = CanRun && ExtensionRef.OnCanRun();


			return CanRun;
		}

		public override void OnRun()
		{
			base.OnRun();

			// Descriptors are refreshed from the view models before the helper generates anything,
			// so it works on the user's latest edits.
			Main.UpdateDescriptors();

			// Extension
			if (ExtensionRef != null) ExtensionRef.OnRun();
		}

		public override void OnShowResults()
		{
			base.OnShowResults();

			// Extension
			if (ExtensionRef != null) ExtensionRef.OnShowResults();
		}

		/// <summary>
		/// The helper is asked first, and the base check is always evaluated as well because &amp;=
		/// does not short-circuit; either one can veto closing.
		/// </summary>
		public override bool OnCanClose(REXCanCloseType Type)
		{
			var CanClose = true;

			// Extension
			if (ExtensionRef != null) CanClose = CanClose && ExtensionRef.OnCanClose(Type);

			CanClose &= base.OnCanClose(Type);

			return CanClose;
		}

		public override void OnClose()
		{
			base.OnClose();

			// Extension
			if (ExtensionRef != null) ExtensionRef.OnClose();
		}

		public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
		{
			base.OnActivateLayout(LItem, Activate);

			// Extension
			if (ExtensionRef != null) ExtensionRef.OnActivateLayout(LItem, Activate);
		}

		public override void OnErrorSelected(REXErrorsEventArgs e)
		{
			base.OnErrorSelected(e);

			// Extension
			if (ExtensionRef != null) ExtensionRef.OnErrorSelected(e);
		}

		/// <summary>
		/// Parameter updates are suspended for the whole preferences change so that dependent
		/// parameters are not recalculated half way through.
		/// </summary>
		public override void OnPreferencesChanged()
		{
			// Turn off all updates in parameters
			DFM.BeforeParamsChange();

			base.OnPreferencesChanged();

			// Extension
			if (ExtensionRef != null) ExtensionRef.OnPreferencesChanged();

			// Turn on all updates in parameters
			DFM.AfterParamsChange();
		}

		/// <summary>
		/// Lookup order: the two fixed module texts, then a non-empty answer from the helper, then
		/// the resource strings by name.
		/// </summary>
		public override string OnGetText(string Name)
		{
			if (Name == "REX_ModuleDescription")
			{
				return Texts.REX_ModuleDescription;
			}

			if (Name == "REX_VersionInfo")
			{
				return Texts.REX_VersionInfo;
			}

			if (ExtensionRef != null)
			{
				var Text = ExtensionRef.OnGetText(Name);
				if (!string.IsNullOrEmpty(Text)) return Text;
			}

			return Texts.ResourceManager.GetString(Name);
		}

		/// <summary>
		/// The helper gets the first chance to handle a command; a null result means "not handled"
		/// and sends the command to the base class.
		/// </summary>
		public override object OnCommand(ref REXCommand CommandStruct)
		{
			// Extension
			object result = null;
			if (ExtensionRef != null) result = ExtensionRef.OnCommand(ref CommandStruct);

			if (result == null) return base.OnCommand(ref CommandStruct);

			return result;
		}

		/// <summary>
		/// Same fallback as OnCommand: a null result from the helper sends the event to the base
		/// class.
		/// </summary>
		public override object OnEvent(ref REXEvent EventStruct)
		{
			// Extension
			object result = null;
			if (ExtensionRef != null) result = ExtensionRef.OnEvent(ref EventStruct);

			if (result == null) return base.OnEvent(ref EventStruct);

			return result;
		}

		public override object Command(ref REXCommand CommandStruct)
		{
			return base.Command(ref CommandStruct);
		}

		public override object Event(ref REXEvent EventStruct)
		{
			return base.Event(ref EventStruct);
		}

		public override bool Create()
		{
			return base.Create();
		}

		public override void Setup()
		{
			base.Setup();
		}

		private MainWindow FormRef;

		/// <summary>
		/// Created on first request and reused afterwards, so every caller shares one window.
		/// </summary>
		public override REXExtensionWindow GetWindow()
		{
			if (FormRef == null)
			{
				FormRef = new MainWindow(this);
			}

			return FormRef;
		}

		private MainControl ControlRef;

		/// <summary>
		/// Also created lazily and reused; FillViewModels takes this control's Dispatcher for the
		/// bridge layout view model.
		/// </summary>
		public override REXExtensionControl GetControl()
		{
			if (ControlRef == null)
			{
				ControlRef = new MainControl(this);
			}

			return ControlRef;
		}

		private Data DataRef;
		public Data Data
		{
			get { return DataRef; }
		}

		private Results ResultsRef;
		public Results Results
		{
			get { return ResultsRef; }
		}

		public override object GetAPI()
		{
			return null;
		}

		public override REXResults GetResults()
		{
			return ResultsRef;
		}

		public override REXData GetData()
		{
			return DataRef;
		}

		ExtensionSettings ExtensionSettingsRef;
		/// <summary>
		/// Created on first request and cached like the window and control.
		/// </summary>
		public override REXExtensionSettings GetSettings()
		{
			if (ExtensionSettingsRef == null)
			{
				ExtensionSettingsRef = new ExtensionSettings(this);
			}

			return ExtensionSettingsRef;
		}

		/// <summary>
		/// Builds a delayed-creation bitmap from the assembly resource prefix joined with the given
		/// path, decoded straight to the requested pixel size (30 by 30 unless given).
		/// </summary>
		public BitmapImage CreateImage(string resourcesPath, int width = 30, int height = 30)
		{
			var bmpImage = new BitmapImage();
			bmpImage.BeginInit();
			bmpImage.CacheOption = BitmapCacheOption.Default;
			bmpImage.CreateOptions = BitmapCreateOptions.DelayCreation;
			bmpImage.DecodePixelWidth = width;
			bmpImage.DecodePixelHeight = height;
			bmpImage.UriSource = new Uri(Texts.CurvedBridge_Assembly + resourcesPath);
			bmpImage.EndInit();
			return bmpImage;
		}

		/// <summary>
		/// Builds the menu structure with icons but without view models; FillViewModels later sets
		/// each DataContext by index, so the order of groups and parts here must match the indexes
		/// used there.
		/// </summary>
		public void CreateControls()
		{
			BitmapImage imageOfDeck = CreateImage(Texts.CurvedBridge_Deck_MenuImage);
			BitmapImage imageOfRoadway = CreateImage(Texts.CurvedBridge_Roadway_MenuImage);
			BitmapImage imageOfBarrier = CreateImage(Texts.CurvedBridge_Barrier_MenuImage);
			BitmapImage imageOfSpans = CreateImage(Texts.CurvedBridge_GirderSets_MenuImage);
			BitmapImage imageOfLines = CreateImage(Texts.CurvedBridge_GirderType_MenuImage);
			BitmapImage imageOfPiers = CreateImage(Texts.CurvedBridge_Pier_MenuImage);
			BitmapImage imageOfAbutments = CreateImage(Texts.CurvedBridge_Abutment_MenuImage);
			BitmapImage imageOfBearing = CreateImage(Texts.CurvedBridge_Bearing_MenuImage, 28, 28);

			// Superstructure order is deck, roadway, barrier, girder sets, girder type;
			// substructure order is bearings, abutments, piers.
			_groups = new List<BridgePartGroup>
			{
				new BridgePartGroup
				{
					MenuName = Texts.Menu_Superstructure,
					MenuDescription = Texts.Menu_Superstructure,
					Parts = new List<BridgePartsControl>
					{
						new BridgePartsControl
						{
							MenuName = Texts.Menu_Decks,
							MenuDescription = Texts.Menu_Decks,
							Image = imageOfDeck,
						},
						new BridgePartsControl
						{
							MenuName = Texts.Menu_Roadways,
							MenuDescription = Texts.Menu_Roadways,
							Image = imageOfRoadway,
						},
						new BridgePartsControl
						{
							MenuName = Texts.Menu_Barriers,
							MenuDescription = Texts.Menu_Barriers,
							Image = imageOfBarrier
						},
						new BridgePartsControl
						{
							MenuName = Texts.Menu_GirderSets,
							MenuDescription = Texts.Menu_GirderSets,
							Image = imageOfSpans,
						},
						new BridgePartsControl
						{
							MenuName = Texts.Menu_GirderType,
							MenuDescription = Texts.Menu_GirderType,
							Image = imageOfLines
						}
					}
				},
				new BridgePartGroup
				{
					MenuName = Texts.Menu_Substructure,
					MenuDescription =  Texts.Menu_Substructure,
					Parts = new List<BridgePartsControl>
					{
						new BridgePartsControl
						{
							MenuName = Texts.Menu_Bearings,
							MenuDescription = Texts.Menu_Bearings,
							Image = imageOfBearing
						},
						new BridgePartsControl
						{
							MenuName = Texts.Menu_Abutments,
							MenuDescription = Texts.Menu_Abutments,
							Image = imageOfAbutments
						},
						new BridgePartsControl
						{
							MenuName = Texts.Menu_Piers,
							MenuDescription = Texts.Menu_Piers,
							Image = imageOfPiers
						}
					}
				}
			};

			var converter = new BoolToVisibilityConverter();

			// this is code of generator window
			_generator = new GenerateBridge();
		}

		/// <summary>
		/// Fill view models by road part
		/// </summary>
		/// <param name="roadPart"></param>
		public void FillViewModels(RoadPart roadPart, string lengthUnit = "'", string angleUnit = "°")
		{
			// Any exception while building the view models is shown to the user and not rethrown,
			// so the view models may be left only partly filled after a failure.
			try
			{
				// Static, so every ranged parameter view model created after this uses the unit of
				// this road part.
				ParameterRangedViewModel.ModelLenghtUnit = roadPart.ModelUnit;

				// Without a host extension the bridge starts from a plain descriptor.
				var descriptor = ExtensionRef?.BridgeDescriptor(roadPart) ?? new BridgeDescriptor() { Name = roadPart.Name };

				// shared instance of main VM loaded just once
				if (_main == null)
				{
					// Later loads keep the same MainViewModel instance, because the menu controls
					// and commands already point to it; only its parts, bridge and descriptor are
					// reset.
					_main = new MainViewModel(this, roadPart, descriptor, lengthUnit, angleUnit);
				}
				else
				{
					_main.Parts.Clear();
					_main.Bridge = null;
					_main.Descriptor = descriptor;
				}

				// view models for deck
				var deckVM = new DECK(_main, PartTypeEnum.Deck, Texts.CurvedBridge_Part_UniformDefinition, Texts.CurvedBridge_Part_AllPartsWillBeTheSame)
				{
					Orientation = false,
					LayoutDependent = false
				};

				// The deck shape view model needs its container and unit before it is added as the
				// container's part.
				var shape = new DeckShapeViewModel();
				shape.Init(deckVM, lengthUnit);

				deckVM.AddPart(shape);

				// view models for roadway
				var roadVM = new DECK(_main, PartTypeEnum.Roadway, Texts.CurvedBridge_Part_UniformDefinition, Texts.CurvedBridge_Part_AllPartsWillBeTheSame)
				{
					Orientation = false,
					LayoutDependent = false
				};

				var rshape = new RoadwayShapeViewModel();
				rshape.Init(roadVM, lengthUnit);
				roadVM.AddPart(rshape);

				// view model for left barrier and right
				var barrierVM = new DECK(_main, PartTypeEnum.Barrier, Texts.CurvedBridge_Part_UniformDefinition_Barriers, Texts.CurvedBridge_Part_BarriersWillBeTheSame)
				{
					UniformDefinition = true,
					Orientation = false,
					LayoutDependent = false
				};

				// Barriers get two shapes, one for each side; the side is set before Init, so the
				// shape initializes for the correct side.
				var leftShape = new BarrierShapeViewModel();
				leftShape.Specific = BarrierDescriptor.BarrierPosition.Left;
				leftShape.Init(barrierVM, lengthUnit);
				barrierVM.AddPart(leftShape);

				var rightShape = new BarrierShapeViewModel();
				rightShape.Specific = BarrierDescriptor.BarrierPosition.Right;
				rightShape.Init(barrierVM, lengthUnit);
				barrierVM.AddPart(rightShape);

				// superstructure VMs colection

				var superparts = _groups[0].Parts;

				// The indexes match the order built in CreateControls: 0 deck, 1 roadway, 2
				// barrier, 3 girder sets, 4 girder type.
				superparts[0].DataContext = deckVM;
				superparts[1].DataContext = roadVM;
				superparts[2].DataContext = barrierVM;

				superparts[3].DataContext = new DECK(_main, PartTypeEnum.GirderSet, Texts.CurvedBridge_Part_UniformDefinition_Spans, Texts.CurvedBridge_Part_AllPartsWillBeTheSame) { UniformDefinition = true };
				superparts[4].DataContext = new DECK(_main, PartTypeEnum.GirderType, Texts.CurvedBridge_Part_UniformDefinition_Spans, Texts.CurvedBridge_Part_AllPartsWillBeTheSame) { UniformDefinition = true };

				// substructure VMs collection

				var subparts = _groups[1].Parts;

				// Substructure indexes: 0 bearings, 1 abutments, 2 piers.
				subparts[0].DataContext = new DECK(_main, PartTypeEnum.Bearing, Texts.CurvedBridge_Part_UniformDefinition_Supports, Texts.CurvedBridge_Part_AllPartsWillBeTheSame) { UniformDefinition = true };
				subparts[1].DataContext = new DECK(_main, PartTypeEnum.Abutment, Texts.CurvedBridge_Part_UniformDefinition_Supports, Texts.CurvedBridge_Part_AllPartsWillBeTheSame) { UniformDefinition = true };
				subparts[2].DataContext = new DECK(_main, PartTypeEnum.Pier, Texts.CurvedBridge_Part_UniformDefinition_Supports, Texts.CurvedBridge_Part_AllPartsWillBeTheSame) { UniformDefinition = true };

				// view model for layout with view model for part

				_main.Bridge = new BridgeLayoutViewModel(GetControl().Dispatcher, _main, roadPart, lengthUnit, angleUnit);

				// Runs only after the bridge layout exists, so the barrier container can read from
				// it.
				barrierVM.OnPart();

				_generator.DataContext = _main.Bridge;

				// With no piers the minimum is positive infinity, so the too-small warning never
				// fires. The 2 m limit is converted into the model unit before the comparison.
				var minimalWayWidth = roadPart.Piers.Count > 0 ? roadPart.Piers.Min(item => item.Length) : Double.PositiveInfinity;
				var minimalWayWidthTool = _minimalWayWidth * UnitConverter2.ScaleFactor(1, roadPart.ModelUnit, "m");

				if (minimalWayWidth < minimalWayWidthTool)
				{
					MessageBox.Show(Texts.CurvedBridge_TooSmallBridge, Texts.CurvedBridge_ValidateErrors_Warning, MessageBoxButton.OK);
					// Example: with pier lengths of 5 and 12 in a metre model the minimum is 5,
					// which is not below 2, so no warning; a pier of 1.5 would reset the view
					// models to defaults.
					_main.SetDefaultVaues(roadPart, true);
				}

				// Part defaults are applied last, after a possible reset, so they are based on the
				// final layout.
				_main.Bridge.SetPartsDefaults();

				// fix units for WPF bindings
				_main.SetUnits(UnitType.Length, lengthUnit);

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Texts.CurvedBridge_LoadCorridor_Warning, MessageBoxButton.OK);
			}
		}

		/// <summary>
		/// Set descriptors to main view models from external data
		/// </summary>
		public void SetDescriptors(BridgeDescriptor bridgeDescriptor)
		{
			// Does nothing when no descriptor is given or no model has been loaded yet.
			if (bridgeDescriptor != null)
			{
				if (_main != null)
				{
					_main.SetDescriptors(bridgeDescriptor);
				}
			}
		}

		internal object CreateGenerationEngine()
		{
			return null;
		}

		/// <summary>
		/// Open file path - file contain DSS xml for corridor model
		/// </summary>
		public void OpenModel(Window owner = null, bool commonUnit = true)
		{
			// If the user cancels, nothing is loaded; any exception from the dialog or from
			// loading is caught here and no message is shown.
			try
			{
				var fileDialog = new OpenFileDialog
				{
					Filter = "CorridorModel (*.xml)|*.xml|All files (*.*)|*.*",
					Multiselect = false,
					DefaultExt = "xml"
				};

				var result = fileDialog.ShowDialog(owner);

				if (result == true)
				{
					LoadModel(fileDialog.FileName, commonUnit);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Load model from file
		/// </summary>
		/// <param name="fileName"></param>
		public void LoadModel(string fileName, bool commonUnit)
		{
			// File and stream loads both end in ProcessModel with the same unit flag.
			var model = CorridorModel.Model.Deserialize(fileName);
			ProcessModel(model, commonUnit);
		}

		public void LoadModel(Stream stream, bool commonUnit)
		{
			var model = CorridorModel.Model.Deserialize(stream);
			ProcessModel(model, commonUnit);
		}

		/// <summary>
		/// Returns the first entry of codes that is also a preferred code, otherwise the first
		/// code, or null for an empty list; e.g. {"A","ETW","EBD"} gives "ETW" because the list
		/// order wins, not the order of the preferred codes.
		/// </summary>
		public static string DefaultCode(IList<string> codes)
		{
			return codes.FirstOrDefault(item => RoadwayPointCodes.Contains(item)) ?? codes.FirstOrDefault();
		}

		/// <summary>
		/// Shifts the whole model so that the alignment's geometric centre for the given station
		/// range moves to the origin, and returns that centre so the caller can store the offset.
		/// </summary>
		public Point3D TranslateCorridor(CorridorModel.Model model, Alignment alignment, double startStation, double endStation)
		{
			var center = alignment.GeometricCenterInRange(startStation, endStation);
			var transformations = new GeometryTransformations();
			transformations.Translation(-center);
			model.Transform(transformations);
			return center;
		}

		/// <summary>
		/// Loads a corridor chosen in the selection view model; nothing happens unless LandXML data
		/// with at least one roadway is present.
		/// </summary>
		public void LoadModel(LoadCorridorViewModel corridor)
		{
			if (corridor != null && corridor.LandXml != null && corridor.LandXml.Roadways.Count > 0)
			{
				var lengthUnit = LengthUnit(corridor.LandXml);

				// The expected number of road parts becomes both the minimal and the allowed
				// station count for every bridge layout view model, since both are static.
				var pc = corridor.ExpectedRoadParts.Value;

				BridgeLayoutViewModel.MinimalStationsCount = pc;
				BridgeLayoutViewModel.AllowedStationsCount = pc;

				// Only the selected region's station range decides the translation centre, not the
				// whole alignment.
				_center = TranslateCorridor(corridor.LandXml, corridor.SelectedBaseline.Model, corridor.SelectedRegion.Model.StartStation, corridor.SelectedRegion.Model.EndStation);

				var roadPart = GetRoadPart(corridor.SelectedBaseline.Model, lengthUnit, lengthUnit, corridor.PointCodesLeft, corridor.PointCodesRight, corridor.SelectedTerrainProfile, corridor.SelectedRoadProfile, corridor.SelectedRegion.Model.StartStation, corridor.SelectedRegion.Model.EndStation, leftCode: corridor.RoadEndCodeLeft, rightCode: corridor.RoadEndCodeRight);

				if (roadPart != null)
				{
					// A road part whose left and right lines are both the same object as its
					// baseline is skipped, so the view models are not rebuilt for it.
					if (roadPart.BaseLine != roadPart.RightLine || roadPart.BaseLine != roadPart.LeftLine)
					{
						FillViewModels(roadPart, lengthUnit);
					}
				}

				// Descriptors and name are applied even if the view models were not rebuilt, in
				// which case they go to the view model from an earlier load.
				SetDescriptors(corridor.BridgeDescriptor);

				// set name from corridor
				Main.Descriptor.Name = corridor.SelectedFullName;

				ExtensionRef.FillDescriptor(corridor);
			}
		}

		/// <summary>
		/// Prepares a deserialized corridor: rescales it when asked, centres it on its first
		/// alignment, picks default edge codes and fills the view models. A null model is ignored.
		/// </summary>
		public void ProcessModel(CorridorModel.Model model, bool commonUnit)
		{
			if (model != null)
			{
				var unit = LengthUnit(model);
				// When commonUnit is false both unit arguments are the same unit, so no rescaling
				// is expected; when true, the factor relates feet to the model's unit.
				var scale = UnitConverter2.ScaleFactor(1, commonUnit ? "ft" : unit, unit);

				if (scale != 1)
				{
					RoadPartSourceTransformations.TransformByScale(model, scale, 30);
				}

				var alignment = model.Alignments.CoreCollection.FirstOrDefault();

				_center = TranslateCorridor(model, alignment, alignment.StationStart, alignment.StationEnd);

				var pointCodesLeft = alignment.GetPointCodes(Side.Left).ToList();
				var pointCodesRight = alignment.GetPointCodes(Side.Right).ToList();

				// With commonUnit the road part's model unit is fixed to "ft" to match the
				// rescaled geometry; the display unit stays the model's own unit.
				var roadPart = GetRoadPart(alignment, unit, commonUnit ? "ft" : unit, pointCodesLeft, pointCodesRight, startStation: alignment.StationStart, endStation: alignment.StationEnd, leftCode: DefaultCode(pointCodesLeft), rightCode: DefaultCode(pointCodesRight));

				if (roadPart != null)
				{
					if (roadPart.BaseLine != roadPart.RightLine || roadPart.BaseLine != roadPart.LeftLine)
					{
						// The angle unit comes from the first unit entry of the model, in the same
						// way as the length unit.
						FillViewModels(roadPart, unit, AngleUnit(model.Units.units[0].AcadAngularUnit));
					}
				}
			}
		}

		/// <summary>
		/// Fills the gaps in a list of edge points that runs parallel to the baseline stations:
		/// each null entry, and each station past the end of the list, gets the baseline point
		/// moved along the XY normal by the average First value of the existing points. Returns
		/// true when at least one point has positive Length.
		/// </summary>
		private static bool RepairInputData(List<CrossSectionPoint> points, FeatureLine baseLine, double direction)
		{
			var needToInit = false;

			var pointsArray = points.Where(item => (item != null)).ToArray();
			// With no existing points the given direction is used as the offset; a non-positive
			// result becomes 3. For example, the left side passes -1, so an all-null left list is
			// offset by 3, while the right side with 1 is offset by 1; existing values 4 and 6
			// give 5.
			var averageView = pointsArray.Length > 0 ? pointsArray.Average(item => item.First) : direction;
			if (averageView <= 0)
			{
				averageView = 3;
			}

			for (int i = 0; i < points.Count; i++)
			{
				if (points[i] == null)
				{
					var normal = baseLine.NormalXYAt(baseLine.Stations[i]) * averageView;
					points[i] = new CrossSectionPoint() { X = baseLine.X[i] + normal.X, Y = baseLine.Y[i] + normal.Y, Z = baseLine.Z[i] + normal.Z };
				}

				if (points[i].Length > 0)
				{
					needToInit = true;
				}
			}

			// Appends points for stations beyond the end of the list, so the result has one point
			// per baseline station and can share the station array.
			for (int i = points.Count; i < baseLine.Stations.Count; i++)
			{
				var normal = baseLine.NormalXYAt(baseLine.Stations[i]) * averageView;
				points.Add(new CrossSectionPoint() { X = baseLine.X[i] + normal.X, Y = baseLine.Y[i] + normal.Y, Z = baseLine.Z[i] + normal.Z });
				if (points.Last().Length > 0)
				{
					needToInit = true;
				}
			}

			return needToInit;
		}

		/// <summary>
		/// Moves the chosen code to the front without duplicating it; e.g. {"A","X","B"} with "B"
		/// becomes {"B","A","X"}, so later lookups using the first code find it.
		/// </summary>
		private static void ChangeBestCode(IList<string> codes, string code)
		{
			if (codes.Contains(code))
			{
				codes.Remove(code);
			}
			codes.Insert(0, code);
		}

		/// <summary>
		/// Walks backwards so that removals do not shift the indexes still to be checked; the last
		/// section is never removed, and the first only survives because the final check removes
		/// the second instead.
		/// </summary>
		protected static void RemoveWrongSections(List<CrossSection> b)
		{
			// removing wrong stations with critical stations don't allows to create 0-length parts
			for (var i = b.Count - 2; i > 0; i--)
			{
				if ((b[i + 1].Station - b[i].Station) < _minimalStationDist)
				{
					// Example with a minimum of 0.00001: stations 0, 0.000001, 5, 5.000001, 10
					// first lose 5, then the final check removes 0.000001, leaving 0, 5.000001,
					// 10.
					b.RemoveAt(i);
				}
			}

			// Lists of two sections or fewer are left as they are, because the loop does not run
			// and this check needs more than two.
			if (b.Count > 2 && (b[1].Station - b[0].Station) < _minimalStationDist)
			{
				b.RemoveAt(1);
			}
		}

		/// <summary>
		/// Same removal rule as the overload above, applied to road-data cross sections through
		/// their Sta value.
		/// </summary>
		internal static void RemoveWrongSections(List<RoadDataModel.Road.CrossSection> b)
		{
			// removing wrong stations with critical stations don't allows to create 0-length parts
			for (var i = b.Count - 2; i > 0; i--)
			{
				if ((b[i + 1].Sta - b[i].Sta) < _minimalStationDist)
				{
					b.RemoveAt(i);
				}
			}

			if (b.Count > 2 && (b[1].Sta - b[0].Sta) < _minimalStationDist)
			{
				b.RemoveAt(1);
			}
		}

		/// <summary>
		/// Builds a RoadPart from the cross sections within [startStation, endStation]: centre line
		/// from section origins, left and right lines from the chosen edge point codes, plus an
		/// elevation set. Returns null if either side ends up with no point of positive Length.
		/// </summary>
		internal static RoadPart GetRoadPart(Alignment alignment, String displayUnit, String modelUnit, IList<String> leftPointCodes, IList<String> rightPointCodes, ProfAlign terrain = null, ProfAlign way = null, double startStation = Double.NegativeInfinity, double endStation = Double.PositiveInfinity, String leftCode = null, String rightCode = null)
		{
			FeatureLine centerLine = null;
			FeatureLine leftLine = null;
			FeatureLine rightLine = null;

			// Try looking for empty points

			alignment.RemoveSameSections();

			var sections = alignment.CrossSections.Where(item => item.Station >= startStation && item.Station <= endStation).ToList();

			RemoveWrongSections(sections);

			// The given left code wins; otherwise the first left code is tried. The left lookup
			// passes true as the second argument, and every other lookup here passes false.
			var leftPoints = sections.Select(s => s.GetPointByName(leftCode ?? leftPointCodes.FirstOrDefault(), true)).ToList();
			// Keeps asking the user for another code until at least one section has that point;
			// cancelling stops asking and leaves the list all null, so RepairInputData then makes
			// up every point.
			while (leftPoints.Count(item => item != null) <= 0)
			{
				var window = new SingleSelectionWindow(new RoadEndCodeViewModel(leftPointCodes));
				if (window.ShowDialog() == true)
				{
					leftPoints = sections.Select(s => s.GetPointByName((window.DataContext as RoadEndCodeViewModel).SelectedValue, false)).ToList();
					if (leftPoints.Count(item => item != null) > 0)
					{
						// A code that worked is moved to the front of the caller's list, so it is
						// tried first next time.
						ChangeBestCode(leftPointCodes, (window.DataContext as RoadEndCodeViewModel).SelectedValue);
					}
				}
				else
				{
					break;
				}
			}

			// Mirrors the left-side search, using the right codes and the same dialog.
			var rightPoints = sections.Select(s => s.GetPointByName(rightCode ?? rightPointCodes.FirstOrDefault(), false)).ToList();
			while (rightPoints.Count(item => item != null) <= 0)
			{
				var window = new SingleSelectionWindow(new RoadEndCodeViewModel(rightPointCodes));
				if (window.ShowDialog() == true)
				{
					rightPoints = sections.Select(s => s.GetPointByName((window.DataContext as RoadEndCodeViewModel).SelectedValue, false)).ToList();
					if (rightPoints.Count(item => item != null) > 0)
					{
						ChangeBestCode(rightPointCodes, (window.DataContext as RoadEndCodeViewModel).SelectedValue);
					}
				}
				else
				{
					break;
				}
			}

			var stations = sections.Select(s => s.Station).ToArray();
			var xs = sections.Select(s => s.X).ToArray();
			var ys = sections.Select(s => s.Y).ToArray();
			var zs = sections.Select(s => s.Z).ToArray();

			// All three lines share this station array; RepairInputData extends each side list to
			// one point per station so their lengths match it.
			centerLine = new FeatureLine(stations, xs, ys, zs);

			if (RepairInputData(leftPoints, centerLine, -1))
			{
				var xsLeft = leftPoints.Select(p => p.X).ToArray();
				var ysLeft = leftPoints.Select(p => p.Y).ToArray();
				var zsLeft = leftPoints.Select(p => p.Z).ToArray();
				leftLine = new FeatureLine(stations, xsLeft, ysLeft, zsLeft);
			}
			else
			{
				return null;
			}

			if (RepairInputData(rightPoints, centerLine, 1))
			{
				var xsRights = rightPoints.Select(p => p.X).ToArray();
				var ysRights = rightPoints.Select(p => p.Y).ToArray();
				var zsRights = rightPoints.Select(p => p.Z).ToArray();
				rightLine = new FeatureLine(stations, xsRights, ysRights, zsRights);
			}
			else
			{
				return null;
			}

			// Elevations use the original station range, not the filtered sections.
			var elevationsD = GetRoadPartElevations(alignment, terrain, way, startStation, endStation);

			return new RoadPart(leftLine, centerLine, rightLine, elevationsD) { DisplayUnit = displayUnit, ModelUnit = modelUnit, Name = alignment.Name };
		}

		internal static List<RoadDataModel.Road.CrossSection> GetSections(RoadDataModel.Road.RoadPart road)
		{
			return road.CrossSections3Public;
		}

		/// <summary>
		/// Builds a RoadPart from road-data cross sections ordered by station; missing Z values
		/// become 0, and the model unit is always "ft".
		/// </summary>
		internal static RoadPart GetRoadPart(RoadDataModel.Road.RoadPart road, String displayUnit)
		{
			FeatureLine centerLine = null;
			FeatureLine leftLine = null;
			FeatureLine rightLine = null;

			// Try looking for empty points
			var sections = GetSections(road).OrderBy(item => item.Sta);

			var sectionsArray = sections.ToList();

			// removing wrong stations with critical stations don't allows to create 0-length parts

			RemoveWrongSections(sectionsArray);

			var stations = sectionsArray.Select(s => s.Sta).ToList();

			var xs = sectionsArray.Select(s => s.CenterPoint.X).ToArray();
			var ys = sectionsArray.Select(s => s.CenterPoint.Y).ToArray();
			var zs = sectionsArray.Select(s => s.CenterPoint.Z.HasValue ? s.CenterPoint.Z.Value : 0).ToArray();

			centerLine = new FeatureLine(stations, xs, ys, zs);

			var xsLeft = sectionsArray.Select(s => s.LeftPoint.X).ToArray();
			var ysLeft = sectionsArray.Select(s => s.LeftPoint.Y).ToArray();
			var zsLeft = sectionsArray.Select(s => s.LeftPoint.Z.HasValue ? s.LeftPoint.Z.Value : 0).ToArray();
			leftLine = new FeatureLine(stations, xsLeft, ysLeft, zsLeft);

			var xsRights = sectionsArray.Select(s => s.RightPoint.X).ToArray();
			var ysRights = sectionsArray.Select(s => s.RightPoint.Y).ToArray();
			var zsRights = sectionsArray.Select(s => s.RightPoint.Z.HasValue ? s.RightPoint.Z.Value : 0).ToArray();
			rightLine = new FeatureLine(stations, xsRights, ysRights, zsRights);

			ElevationSet elevationsD = GetRoadPartElevations(road);

			return new RoadPart(leftLine, centerLine, rightLine, elevationsD) { DisplayUnit = displayUnit, ModelUnit = "ft", Name = road.Name.Trim() };
		}

		/// <summary>
		/// Chooses ground and stand-surface elevations from whichever profiles exist (the given
		/// ones, otherwise the alignment's own). A missing side is made by shifting the other by
		/// defaultDistance (about 32.81 by default), and a flat default is used when neither exists
		/// or anything throws.
		/// </summary>
		public static ElevationSet GetRoadPartElevations(Alignment alignment, ProfAlign terrain, ProfAlign way, double startStation, double endStation, double defaultDistance = 10 / 0.3048)
		{
			var _terrain = terrain ?? alignment.GroundProfile;
			var _way = way ?? alignment.WayProfile;
			try
			{
				if (_terrain != null && _way != null)
				{
					IList<double> terrainStations = null; IList<double> terrainElevations = null;
					IList<double> wayStations = null; IList<double> wayElevations = null;

					// With both profiles only the range they share is sampled: the later first PVI
					// up to the earlier last PVI.
					var start = Math.Max(_terrain.PVIs.First().First, _way.PVIs.First().First);
					var end = Math.Min(_terrain.PVIs.Last().First, _way.PVIs.Last().First);


					GetMeasureElevation(alignment, _terrain, ref terrainStations, ref terrainElevations, start, end, true);
					GetMeasureElevation(alignment, _way, ref wayStations, ref wayElevations, start, end, false);

					return new ElevationSet(terrainStations, terrainElevations, wayStations, wayElevations);
				}
				if (_terrain != null && _terrain.PVIs.Count > 0)
				{
					IList<double> stations = null, elevations = null;
					GetMeasureElevation(alignment, _terrain, ref stations, ref elevations, _terrain.PVIs.First().First, _terrain.PVIs.Last().First, true);
					var standSurface = new List<double>();

					foreach (var elevation in elevations)
					{
						// Only ground is known, so the stand surface is placed defaultDistance
						// above it.
						standSurface.Add(elevation + defaultDistance);
					}
					return new ElevationSet(stations, elevations, stations, standSurface);
				}
				if (_way != null && _way.PVIs.Count > 0)
				{
					IList<double> stations = null, elevations = null;
					GetMeasureElevation(alignment, _way, ref stations, ref elevations, _way.PVIs.First().First, _way.PVIs.Last().First, false);
					var standSurface = new List<double>();

					foreach (var elevation in elevations)
					{
						// Only the way profile is known, so ground is placed defaultDistance below
						// it.
						standSurface.Add(elevation - defaultDistance);
					}

					return new ElevationSet(stations, standSurface, stations, elevations);
				}

				return DefaultElevations(defaultDistance, startStation, endStation);
			}
			catch
			{
				return DefaultElevations(defaultDistance, startStation, endStation);
			}
		}

		/// <summary>
		/// Fills the station and elevation lists for [start, end]: a profile with five or more PVIs
		/// is used directly; otherwise the alignment's cross sections in the range give the
		/// stations, with their ground or way elevation chosen by the ground flag.
		/// </summary>
		private static void GetMeasureElevation(Alignment alignment, ProfAlign profAlign, ref IList<double> stations, ref IList<double> Zs, double start, double end, bool ground)
		{
			// bind profile items by Crossection sections
			if (profAlign.PVIs.Count >= 5)
			{
				var items = profAlign.PVIs.Where(item => (item.First >= start) & (item.First <= end));
				stations = items.Select(item => item.First).ToArray();
				Zs = items.Select(item => item.Second).ToArray();
				return;
			}
			var arrayCrossSectionList = alignment.CrossSections.Where(item => (item.Station >= start) && (item.Station <= end));
			stations = arrayCrossSectionList.Select(item => item.Station).ToArray();
			if (ground)
			{
				Zs = arrayCrossSectionList.Select(item => item.GroundElevation).ToArray();
			}
			else
			{
				Zs = arrayCrossSectionList.Select(item => item.WayElevation).ToArray();
			}
		}

		/// <summary>
		/// Flat fallback: ground at 0 and stand surface at defaultDistance, sampled in steps of one
		/// hundredth of the range.
		/// </summary>
		private static ElevationSet DefaultElevations(double defaultDistance, double startStation, double endStation, int spans = 100)
		{
			List<double> gr = new List<double>();
			List<double> st = new List<double>();
			List<double> sta = new List<double>();
			var step = (endStation - startStation) / spans;
			// Moving the end out by 1% of a step keeps the last station despite rounding; e.g. 0
			// to 100 gives step 1, end 100.01 and 101 stations from 0 to 100.
			endStation = endStation + step * 0.01; //last item must be added
			for (var item = startStation; item < endStation; item = item + step)
			{
				sta.Add(item);
				gr.Add(0);
				st.Add(defaultDistance);
			}

			return new ElevationSet(sta, gr, sta, st);
		}

		/// <summary>
		/// Start is the first element's start length; end is the smaller of the last element's end
		/// length and its start plus length.
		/// </summary>
		public static void GetRange(List<RoadDataModel.Curves.Vertical.IVerticalElement> profile, ref double start, ref double end)
		{
			start = profile[0].StartLength;
			var last = profile[profile.Count - 1];
			end = Math.Min(last.EndLength, last.StartLength + last.Length);
		}

		/// <summary>
		/// Returns null instead of throwing when the road can't give a point at the station, so
		/// callers just skip that station.
		/// </summary>
		public static RoadDataModel.Common.SpaceXYZ GetProfilePoint(double station, double start, double end, RoadDataModel.Road.RoadPart road,
					  List<RoadDataModel.Curves.Vertical.IVerticalElement> profile)
		{
			try
			{
				return road.GetPointAtLength(station, profile);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Samples the topology and vertical profiles along the road. A missing profile is replaced
		/// by the other one shifted by 10 / 0.3048 (about 32.81), and too few samples give a flat
		/// default. foot is 0, so subtracting it leaves the values as they are.
		/// </summary>
		public static ElevationSet GetRoadPartElevations(RoadDataModel.Road.RoadPart road)
		{
			List<double> groundElevations = new List<double>();
			List<double> standSurface = new List<double>();
			List<double> stations = new List<double>();
			double foot = 0;

			if (road.VerticalProfile != null && road.TopologyProfile != null && road.VerticalProfile.Count > 0 && road.TopologyProfile.Count > 0)
			{
				// Step spreads the larger profile count over the road length; e.g. length 200 with
				// counts 5 and 3 gives step 50 and stations Start, Start+50, and so on up to End.
				var step = road.Length / (Math.Max(road.VerticalProfile.Count, road.TopologyProfile.Count) - 1);
				double topStart = 0, topEnd = 0, verStart = 0, verEnd = 0;

				GetRange(road.VerticalProfile, ref verStart, ref verEnd);
				GetRange(road.TopologyProfile, ref topStart, ref topEnd);

				for (var stationD = road.Start; stationD <= road.End; stationD = stationD + step)
				{
					try
					{
						var ZP = GetProfilePoint(stationD, topStart, topEnd, road, road.TopologyProfile);
						var ZE = GetProfilePoint(stationD, verStart, verEnd, road, road.VerticalProfile);
						if ((ZP != null) && (ZE != null))
						{
							stations.Add(stationD);
							groundElevations.Add((ZP.Z.Value - foot));
							standSurface.Add((ZE.Z.Value - foot));
						}
					}
					catch
					{
						// rip when cross section overlap
					}
				}
				// If every sampled stand value equals its ground value, the profiles coincide, so
				// ground is lowered by about 32.81 to keep the two surfaces apart; with no samples
				// the flag stays true but nothing changes.
				var overlaped = true;
				// for corectly compute path we need increase ground by standart distance
				for (var i = 0; i < standSurface.Count; i++)
				{
					if (standSurface[i] != groundElevations[i])
					{
						overlaped = false;
						break;
					}
				}
				if (overlaped)
				{
					for (var i = 0; i < standSurface.Count; i++)
					{
						groundElevations[i] = groundElevations[i] - 10.0 / 0.3048;
					}
				}
			}
			else
			{
				if (road.VerticalProfile != null && road.VerticalProfile.Count > 0)
				{
					// At least 100 samples are taken here; e.g. a vertical profile with 12
					// elements still uses Length / 99 as its step.
					var step = road.Length / (Math.Max(road.VerticalProfile.Count, 100) - 1);
					double strart = 0, end = 0;
					GetRange(road.VerticalProfile, ref strart, ref end);
					for (var stationD = road.Start; stationD <= road.End; stationD = stationD + step)
					{
						try
						{
							var ZE = GetProfilePoint(stationD, strart, end, road, road.VerticalProfile);
							if (ZE != null)
							{
								stations.Add(stationD);
								// Only the stand surface is known, so ground is placed about 32.81
								// below it.
								groundElevations.Add((ZE.Z.Value - foot - 10 / 0.3048));
								standSurface.Add((ZE.Z.Value - foot));
							}
						}
						catch
						{
							// rip when cross section overlap
						}
					}
				}
				else
				{
					if (road.TopologyProfile != null && road.TopologyProfile.Count > 0)
					{
						var step = road.Length / (Math.Max(road.TopologyProfile.Count, 100) - 1);
						double start = 0, end = 0;
						GetRange(road.TopologyProfile, ref start, ref end);
						for (var stationD = road.Start; stationD <= road.End; stationD = stationD + step)
						{
							try
							{
								var ZP = GetProfilePoint(stationD, start, end, road, road.TopologyProfile);
								if (ZP != null)
								{
									stations.Add(stationD);
									groundElevations.Add((ZP.Z.Value - foot));
									// Only the ground is known, so the stand surface is placed
									// about 32.81 above it.
									standSurface.Add((ZP.Z.Value - foot + 10 / 0.3048));
								}
							}
							catch
							{
								// rip when cross section overlap
							}
						}
					}
				}
			}

			// if one profile return less than expected count of items then create
			// default profile with default elevation in default distance
			if (stations.Count <= _measureMinimalCount)
			{
				stations.Clear();
				groundElevations.Clear();
				standSurface.Clear();
				// Dividing by 99 gives about 100 stations from Start to End, with ground at about
				// -32.81 and stand surface at 0; e.g. a length of 99 gives step 1.
				var step = road.Length / 99.0;
				for (var station = road.Start; station <= road.End; station = station + step)
				{
					stations.Add(station);
					groundElevations.Add(-10 / 0.3048);
					standSurface.Add(0);
				}
			}

			ElevationSet elevationsD = new ElevationSet(stations, groundElevations, standSurface);
			return elevationsD;
		}

		/// <summary>
		/// Maps unit names to the short symbols used for display; the foot names give the foot mark
		/// except DUT_DECIMAL_FEET, which gives "ft". An unknown name gives an empty string.
		/// </summary>
		public static string LengthUnit(string lengthUnit)
		{
			switch (lengthUnit)
			{
				case "centimeter":
				case "CENTIMETERS":
				case "DUT_CENTIMETERS": return "cm";
				case "decimeter":
				case "DECIMETERS":
				case "DUT_DECIMETERS": return "dm";
				case "foot":
				case "FEET":
				case "DUT_FEET_FRACTIONAL_INCHES": return "'";
				case "DUT_DECIMAL_FEET": return "ft";
				case "inch":
				case "INCHES":
				case "DUT_DECIMAL_INCHES": return "in";
				case "DUT_FRACTIONAL_INCHES": return "\"";
				case "kilometer":
				case "KILOMTERS": return "km";
				case "meter":
				case "METERS":
				case "DUT_METERS":
				case "DUT_METERS_CENTIMETERS": return "m";
				case "mile":
				case "MILES": return "mi";
				case "milimeter":
				case "MILLIMETERS":
				case "DUT_MILLIMETERS": return "mm";
				case "yard":
				case "YARDS": return "yd";
				default: return String.Empty;
			}
		}

		/// <summary>
		/// Reads the first unit entry only, then replaces "ft" with the foot mark and "in" with the
		/// inch mark, so feet and inches from a model always come back as ' and ".
		/// </summary>
		public static string LengthUnit(Model model)
		{
			var userUnit = LengthUnit(model.Units.units[0].AcadLinearUnit);
			if (userUnit == "ft")
			{
				userUnit = "'";
			}
			if (userUnit == "in")
			{
				userUnit = "\"";
			}
			return userUnit;
		}

		/// <summary>
		/// Unlisted codes give an empty string, which callers then use as the unit as it is.
		/// </summary>
		public static string LengthUnit(int lengthUnit)
		{
			switch (lengthUnit)
			{
				case 0x18: return "cm";
				case 0x17: return "dm";
				case 30: return "ft";
				case 0x1f: return "in";
				case 20: return "km";
				case 0x02: return "m";
				case 0x2c: return "mi";
				case 0x19: return "mm";
				case 0x21: return "yd";
				default: return string.Empty;
			}
		}


		/// <summary>
		/// Unlisted codes fall back to degrees, the same as code 179.
		/// </summary>
		public static string AngleUnit(int angleUnit)
		{
			switch (angleUnit)
			{
				case 178: return "rad";
				case 179: return "°";
				case 180: return "grad";
				default: return "°";
			}
		}

		/// <summary>
		/// Decides whether ProcessModel rescales loaded models and gives them "ft" as the model
		/// unit; true whenever the AutoCAD application reference is null.
		/// </summary>
		public bool IsCommonUnit
		{
			get { return Civil3D.ApplicationAutoCAD == null; }
		}

		/// <summary>
		/// Collects layout and part errors into one message. With run true the user must confirm in
		/// order to go on; with run false the result is only shown. Returns false when no model is
		/// loaded or the dialog is not confirmed.
		/// </summary>
		public bool Validate(bool run)
		{
			if (_main != null)
			{
				var list = new List<string>();

				// refresh layout issues because it block logic (if one is wrong then others will be wrong)
				if (_main.Bridge != null)
				{
					_main.Bridge.UpdateErrors();
					list.AddRange(_main.Bridge.Validate());
				}
				else
				{
					list.Add(Texts.CurvedBridge_ValidateErrors_NoLayout);
				}

				if ((_main.Parts != null) && _main.Parts.Count > 0)
				{
					_main.UpdateErrors();

					foreach (var part in _main.Parts)
					{
						// Every part is updated from its first entry before any part is validated,
						// so validation sees the updated values.
						part.UpdateFromFirst(false);
					}

					foreach (var part in _main.Parts)
					{						
						list.AddRange(part.Validate());
					}
				}
				else
				{
					list.Add(Texts.CurvedBridge_ValidateErrors_NoParts);
				}

				if (list.Count > 0)
				{
					// The heading is singular for one error and plural otherwise; e.g. two errors
					// give the plural heading followed by two "- " lines, each with a blank line
					// before it.
					var message = list.Count == 1? Texts.CurvedBridge_ValidateErrors_Error : Texts.CurvedBridge_ValidateErrors_Errors;

					for (var i = 0; i < list.Count; i++)
					{
						message = message + Environment.NewLine + Environment.NewLine + "- " + list[i];
					}

					if (run)
					{
						// When running, a warning and a generate prompt are added, and the dialog
						// is opened in confirmation mode; anything other than confirming stops the
						// run.
						message = message + Environment.NewLine + Environment.NewLine + Environment.NewLine + Texts.CurvedBridge_ValidateErrors_CrushWarning + Environment.NewLine + Texts.CurvedBridge_ValidateErrors_Generate;
						if (new ErrorMessageBox(message, Texts.CurvedBridge_ValidateErrors_Warning, true, GetWindow()).ShowDialog() != true)
							return false;
					}
					else
					{
						if (new ErrorMessageBox(message, Texts.CurvedBridge_ValidateErrors_Warning, false, GetWindow()).ShowDialog() != true)
							return false;
					}
				}
				else
				{
					if (!run)
					{
						// With no errors and no run, the user is told that all parameters are
						// correct; with run the method returns true without showing a dialog.
						if (new ErrorMessageBox(Texts.CurvedBridge_ValidateErrors_AllParametersAreCorrect, Texts.CurvedBridge_ValidateErrors_Warning, false, GetWindow()).ShowDialog() != true)
						{
							return false;
						}
					}
				}

				return true;
			}
			return false;
		}

		/// <summary>
		/// Edits the shared settings in a modal window owned by the parent window; they are applied
		/// only if the dialog is confirmed.
		/// </summary>
		public void ShowSettings()
		{
			var window = new SettingsWindow(Main.Settings)
			{
				Owner = GetWindowForParent()
			};
			if (window.ShowDialog() == true)
			{
				Main.ApplySettings();
			}
		}
	}
}
