/*
 * Adds an Extensions ribbon tab to the host AutoCAD session and routes its buttons to one typed
 * command. The proxy's callbacks share field state: OnBeginUI opens the main menu file and an
 * in-memory REX_Extensions menu group, OnCreatePanel builds the tab, panels and rows, the button
 * callbacks fill those rows, and OnEndUI saves the group as a partial .cuix, registers it with the
 * main file and loads it. RemoveRibbon undoes the registration at shutdown. Each button's macro
 * runs ExtensionRun with the button Id, which either calls a manager class by reflection or loads
 * an extension by name. REXC3DStart is the IExtensionApplication entry that creates the proxy and
 * forwards startup and shutdown.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Drawing;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Customization;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.Ribbon;

using Autodesk.AECC.Interop.Land;
using Autodesk.AECC.Interop.UiLand;

using Autodesk.REX.Framework;

using REX.Common;
using REX.Common.Start;
using REX.Common.Tools.Drawing;

namespace REX.AREXC3DStart
{
    #region Proxy

    /// <summary>
    /// Ribbon builder with two paths chosen by UseRuntime: live Autodesk.Windows ribbon objects
    /// (true), or customization-file objects saved to a partial .cuix (false). Most methods return
    /// early or return null on the runtime path, so buttons only appear on the file path.
    /// </summary>
    public class AREXC3DProxy : REXStartProxy
    {
        /// <summary>
        /// File-path objects. They are created in OnBeginUI and OnCreatePanel and read by the
        /// button callbacks and OnEndUI, so those two must run first.
        /// </summary>
        RibbonTabSource ribbonTabSource = null;
        RibbonPanelSource ribbonPanelSourceManage = null;
        RibbonPanelSource ribbonPanelSourceModules = null;
        RibbonRoot ribbonRoot = null;
        RibbonTabSourceCollection ribbonTabSourceCollection = null;
        RibbonPanelSourceCollection ribbonPanelSourceCollection = null;
        RibbonRow ribbonRowManage = null;
        RibbonRow ribbonRowModules = null;
        /// <summary>
        /// customizationSection is the separate REX_Extensions menu group that gets saved as its
        /// own file; customizationSectionMain is the user's main menu file, which gets the partial
        /// file registered and the workspace tab reference added.
        /// </summary>
        CustomizationSection customizationSection = null;
        CustomizationSection customizationSectionMain = null;
        Workspace workspace = null;
        /// <summary>
        /// The default workspace of the main file, found in OnBeginUI; OnEndUI adds the tab
        /// reference to it and RemoveRibbon strips it out again.
        /// </summary>
        Workspace workspaceDefault = null;
        /// <summary>
        /// Set only by OnEndUI on the file path; RemoveRibbon uses it to unregister the partial
        /// file.
        /// </summary>
        string REXCuixPath = null;

        /// <summary>
        /// Runtime-path objects, filled by OnCreatePanel and attached to the live ribbon in
        /// OnEndUI.
        /// </summary>
        private Autodesk.Windows.RibbonControl ribbonControl = null;
        private Autodesk.Windows.RibbonTab tab = null;
        private Autodesk.Windows.RibbonPanel panelManage = null;
        private Autodesk.Windows.RibbonPanel panelModules = null;

        /// <summary>
        /// Starts false and is checked at the top of every UI method to pick the path.
        /// </summary>
        bool UseRuntime = false;

        /// <summary>
        /// Binds to the acedReloadMenus export of acad.exe with Unicode marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("acad.exe", EntryPoint = "acedReloadMenus",
            CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, ThrowOnUnmappableChar = true)]
        private static extern void acedReloadMenus(bool bIncrementalReloading);

        /// <summary>
        /// Sets layout options before calling the base startup. In this class, OpenPlatform false
        /// means no Manage panel and external-context buttons are skipped, and InCategories false
        /// means child buttons are laid out flat and pulldowns are dropped.
        /// </summary>
        public override bool OnStartup()
        {
            OpenPlatform = false;
            InCategories = false;
            PanelAsCategory = true;
            UIGrouping = false;
            BigButtonsLimit = -1;
            ShowComponents = UIComponents.TABS;
            ExternalAsCategory = false;

            return base.OnStartup();
        }

        /// <summary>
        /// Runs the base shutdown first, then removes the ribbon registration and temporary image
        /// files; the base result is returned whatever these steps do.
        /// </summary>
        public override bool OnShutdown()
        {
            bool res = base.OnShutdown();

            RemoveRibbon();
            BitmapConvert.RemoveTemporaryFiles();

            return res;
        }

        /// <summary>
        /// This name is used twice in OnREXCommand: as the DLL file AREXC3DMngr.dll and as the
        /// namespace segment in REX.AREXC3DMngr.&lt;command&gt;.
        /// </summary>
        protected override string OnGetAssemblyName()
        {
            return "AREXC3DMngr";
        }

        protected override string OnGetText(string Name)
        {
            return "";
        }

        /// <summary>
        /// Builds the context only once; later calls keep the existing one.
        /// </summary>
        protected override void OnSetContext()
        {
            if (Context == null)
                Context = new REXCivil3DContext().Get(REXVersionControl.ENG_DedicatedVersionName, REXVersionControl.ENG_DedicatedVersionName);
        }

        /// <summary>
        /// Prepares the containers the button callbacks need and returns false to stop before any
        /// ribbon is built.
        /// </summary>
        protected override bool OnBeginUI()
        {
            // Returns false when the Civil 3D application object is present and its active profile
            // is named "autocad" in any letter case, so that profile gets no Extensions tab.
            if (Context.Product.Objects.ContainsKey("Civil3DApplication") &&
                ((Context.Product.Objects["Civil3DApplication"] as AeccApplication).Preferences as IAcadPreferences).Profiles.ActiveProfile.ToLower().CompareTo("autocad") == 0)
                return false;

            if (this.UseRuntime)
            {
                // Only the control is taken here; the tab is built in OnCreatePanel and attached
                // in OnEndUI.
                ribbonControl = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet.RibbonControl;
            }
            else
            {
                string cuiFileName = "";

                // While configuring, the main section is opened without a MENUNAME file name.
                if (!IsConfiguring)
                {
                    // The main customization file name comes from MENUNAME with .cuix appended.
                    cuiFileName = (string)Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("MENUNAME") + ".cuix";

                    if (string.IsNullOrEmpty(cuiFileName))
                    {
                        REXLogger.Log(REXLogger.Level.ERROR, "OnBeginUI error! CUI is null.");
                        return false;
                    }
                }

                this.customizationSectionMain = new CustomizationSection(cuiFileName);

                // An empty section whose menu group REX_Extensions will hold the tab, panels and
                // macros; it is saved separately so the main file only references it.
                this.customizationSection = new CustomizationSection();
                this.customizationSection.MenuGroupName = "REX_Extensions";

                // Only the first workspace marked as default is used. OnEndUI reads
                // workspaceDefault without a null check, so the loaded menu must have a
                // default workspace.
                foreach (Workspace ws in this.customizationSectionMain.Workspaces)
                {
                    if (ws.DefaultWorkspace)
                    {
                        this.workspace = ws;
                        this.workspaceDefault = ws;
                        break;
                    }
                }
                // Cached so OnCreatePanel can add the tab and panel sources.
                this.ribbonRoot = this.customizationSection.MenuGroup.RibbonRoot;
                this.ribbonTabSourceCollection = this.ribbonRoot.RibbonTabSources;
                this.ribbonPanelSourceCollection = this.ribbonRoot.RibbonPanelSources;
            }

            return true;
        }

        /// <summary>
        /// Finishes the build. On the runtime path it attaches the tab. On the file path it links
        /// panels to the tab, adds the workspace tab reference once, then saves, registers and
        /// loads the partial file.
        /// </summary>
        protected override void OnEndUI()
        {
            if (this.UseRuntime)
            {
                ribbonControl.Tabs.Add(tab);
            }
            else
            {
                // Panel references are appended in order, Manage then Modules. Modules is linked
                // only when OnCreatePanel created it, which happens when isItems was true.
                RibbonPanelSourceReferenceCollection ribbonPanelSourceReferenceCollection = ribbonTabSource.Items;

                int i;
                if (OpenPlatform)
                {
                    RibbonPanelSourceReference ribbonPanelSourceReferenceManage = new RibbonPanelSourceReference(this.ribbonTabSource);
                    ribbonPanelSourceReferenceManage.PanelId = "REX_Extensions_MANAGE";
                    ribbonPanelSourceReferenceManage.ElementID = "REX_Extensions_MANAGE";
                    ribbonPanelSourceReferenceCollection.Add(ribbonPanelSourceReferenceManage);
                }

                if (this.ribbonPanelSourceModules != null)
                {
                    RibbonPanelSourceReference ribbonPanelSourceReferenceModules = new RibbonPanelSourceReference(this.ribbonTabSource);
                    ribbonPanelSourceReferenceModules.PanelId = "REX_Extensions_MODULES";
                    ribbonPanelSourceReferenceModules.ElementID = "REX_Extensions_MODULES";
                    ribbonPanelSourceReferenceCollection.Add(ribbonPanelSourceReferenceModules);
                }

                // Looks for an existing workspace tab reference named REX_Extensions; when none
                // matches, the loop ends with i equal to the count. For example, with 3 tabs and
                // no match, i is 3 and a new reference is added. This keeps repeated loads from
                // stacking duplicate references.
                for (i = 0; i < this.workspaceDefault.WorkspaceRibbonRoot.WorkspaceTabs.Count; i++)
                {
                    if (this.workspaceDefault.WorkspaceRibbonRoot.WorkspaceTabs[i].TabId == "REX_Extensions")
                        break;
                }

                if (i == this.workspaceDefault.WorkspaceRibbonRoot.WorkspaceTabs.Count)
                {
                    WSRibbonTabSourceReference wsRibbonTabSourceReference = new WSRibbonTabSourceReference();
                    wsRibbonTabSourceReference.MenuGroup = this.customizationSection.MenuGroupName;
                    wsRibbonTabSourceReference.TabId = this.ribbonTabSource.ElementID;
                    wsRibbonTabSourceReference.ElementID = "REX_Extensions";

                    this.workspaceDefault.WorkspaceRibbonRoot.WorkspaceTabs.Add(wsRibbonTabSourceReference);
                }

                this.customizationSection.UpdateWorkspaceComplete();

                // The partial file lives in a product-named folder under the user location, e.g.
                // <user location>\<product name>\REX_Extensions.cuix.
                REXCuixPath = System.IO.Path.Combine(setRef.GetEnv().GetUserLocation(true, false), REXController.GetProductName(ref Context) + "\\" +
                    "REX_Extensions.cuix");

                // The file must exist before it is registered with the main menu and loaded.
                this.customizationSection.SaveAs(REXCuixPath);

                // Registers the partial file only once; the main file is saved only when the list
                // actually changed.
                if (!customizationSectionMain.PartialCuiFiles.Contains(REXCuixPath))
                {
                    customizationSectionMain.PartialCuiFiles.Add(REXCuixPath);
                    customizationSectionMain.Save();
                }

                Autodesk.AutoCAD.ApplicationServices.Application.LoadPartialMenu(REXCuixPath);

                // Deletes the temporary image files made for button macros once the menu has been
                // saved and loaded.
                BitmapConvert.RemoveTemporaryFiles();
            }
        }

        /// <summary>
        /// Builds the tab named Name, a Manage panel when OpenPlatform is set, and a Modules panel
        /// when isItems is set.
        /// </summary>
        protected override void OnCreatePanel(string Name, bool isExternal, bool isItems)
        {
            if (this.UseRuntime)
            {
                // The runtime tab is replaced on each call; only the last one is added to the
                // ribbon in OnEndUI.
                tab = new Autodesk.Windows.RibbonTab();
                tab.Id = "REX_Extensions";
                tab.Description = Name;
                tab.Name = Name;

                if (OpenPlatform)
                {
                    Autodesk.Windows.RibbonPanelSource ribbonPanelSourceManage = new Autodesk.Windows.RibbonPanelSource();
                    ribbonPanelSourceManage.Id = "REX_Extensions_MANAGE";
                    ribbonPanelSourceManage.Name = "Extensions - Manage";
                    ribbonPanelSourceManage.Description = "Manage";

                    // Each panel gets a single row panel followed by a row break.
                    Autodesk.Windows.RibbonRowPanel ribbonRowManage = new Autodesk.Windows.RibbonRowPanel();
                    ribbonPanelSourceManage.Items.Add(ribbonRowManage);
                    Autodesk.Windows.RibbonRowBreak ribbonRowBreakManage = new Autodesk.Windows.RibbonRowBreak();
                    ribbonPanelSourceManage.Items.Add(ribbonRowBreakManage);

                    this.panelManage = new Autodesk.Windows.RibbonPanel();
                    this.panelManage.Source = ribbonPanelSourceManage;

                    tab.Panels.Add(this.panelManage);
                }

                if (isItems)
                {
                    Autodesk.Windows.RibbonPanelSource ribbonPanelSourceModules = new Autodesk.Windows.RibbonPanelSource();
                    ribbonPanelSourceModules.Id = "REX_Extensions_MODULES";

                    // The Name is the same in both branches; only the Description differs:
                    // "Modules" with open platform, "Extensions" otherwise.
                    if (OpenPlatform)
                    {
                        ribbonPanelSourceModules.Name = "Extensions - Modules";
                        ribbonPanelSourceModules.Description = "Modules";
                    }
                    else
                    {
                        ribbonPanelSourceModules.Name = "Extensions - Modules";
                        ribbonPanelSourceModules.Description = "Extensions";
                    }

                    Autodesk.Windows.RibbonRowPanel ribbonRowModules = new Autodesk.Windows.RibbonRowPanel();
                    ribbonPanelSourceModules.Items.Add(ribbonRowModules);
                    Autodesk.Windows.RibbonRowBreak ribbonRowBreakModules = new Autodesk.Windows.RibbonRowBreak();
                    ribbonPanelSourceModules.Items.Add(ribbonRowBreakModules);

                    this.panelModules = new Autodesk.Windows.RibbonPanel();
                    panelModules.Source = ribbonPanelSourceModules;

                    tab.Panels.Add(this.panelModules);
                }
            }
            else
            {
                // The ID REX_Extensions must match the strings that OnEndUI and RemoveRibbon
                // search for, or the workspace reference would not be found or removed.
                this.ribbonTabSource = new RibbonTabSource(this.ribbonRoot);
                ribbonTabSource.ElementID = "REX_Extensions";
                ribbonTabSource.Id = "REX_Extensions";
                ribbonTabSource.Name = Name;
                ribbonTabSource.Text = Name;

                // Shown at all times, and added to workspaces rather than replacing their tabs.
                this.ribbonTabSource.DisplayType = ContextualTabDisplayType.AllTime;
                ribbonTabSource.WorkspaceBehavior = TabWorkspaceBehavior.Add;
                ribbonTabSourceCollection.Add(ribbonTabSource);

                if (OpenPlatform)
                {
                    // ElementID REX_Extensions_MANAGE must equal the PanelId that OnEndUI links to
                    // the tab.
                    ribbonPanelSourceManage = new RibbonPanelSource(this.ribbonRoot);
                    ribbonPanelSourceManage.ElementID = "REX_Extensions_MANAGE";
                    ribbonPanelSourceManage.Name = "Extensions - Manage";
                    ribbonPanelSourceManage.Text = "Manage";
                    this.ribbonPanelSourceCollection.Add(ribbonPanelSourceManage);

                    // This row is what GetRootObject returns for external-context buttons under
                    // open platform.
                    this.ribbonRowManage = new RibbonRow();
                    ribbonPanelSourceManage.Items.Add(this.ribbonRowManage);
                    RibbonPanelBreak ribbonPanelBreakManage = new RibbonPanelBreak(ribbonPanelSourceManage);
                    ribbonPanelSourceManage.Items.Add(ribbonPanelBreakManage);
                }

                if (isItems)
                {
                    ribbonPanelSourceModules = new RibbonPanelSource(ribbonRoot);
                    ribbonPanelSourceModules.ElementID = "REX_Extensions_MODULES";
                    ribbonPanelSourceModules.Name = "Extensions - Modules";

                    if (OpenPlatform)
                    {
                        ribbonPanelSourceModules.Text = "Modules";
                    }
                    else
                    {
                        // Without open platform, the single Modules panel is captioned with the
                        // tab name.
                        ribbonPanelSourceModules.Text = Name;
                    }
                    this.ribbonPanelSourceCollection.Add(ribbonPanelSourceModules);

                    this.ribbonRowModules = new RibbonRow();
                    ribbonPanelSourceModules.Items.Add(this.ribbonRowModules);
                    RibbonPanelBreak ribbonPanelBreakModules = new RibbonPanelBreak(ribbonPanelSourceModules);
                    ribbonPanelSourceModules.Items.Add(ribbonPanelBreakModules);
                }
            }
        }

        /// <summary>
        /// Creates a command button bound to a new macro in the REX_Extensions macro group. For Id
        /// "X1", the macro text is "^c^cExtensionRun X1" and its ID is "REX_Extensions_Macro_X1".
        /// The ^c^c cancels any active command, then ExtensionRun reads X1 as its prompt answer.
        /// Returns null on the runtime path.
        /// </summary>
        private Autodesk.AutoCAD.Customization.RibbonCommandButton CreateRibbonCommandButton(CustomizationElement Parent, ButtonData Button, bool Large)
        {
            if (this.UseRuntime)
                return null;

            // Reuses the group if an earlier button created it, so all macros share one group.
            MacroGroup macroGroup = this.customizationSection.MenuGroup.FindMacroGroup("REX_Extensions");
            if (macroGroup == null)
                macroGroup = new MacroGroup("REX_Extensions", this.customizationSection.MenuGroup);

            MenuMacro menuMacro = new MenuMacro(macroGroup, "Extensions - " + Button.Text, "^c^cExtensionRun " + Button.Id, "REX_Extensions_Macro_" + Button.Id, MacroType.Any);

            // An image file on disk is preferred; otherwise the in-memory image is written to a
            // temporary PNG, which OnEndUI deletes later.
            if (File.Exists(Button.LargeImagePath))
                menuMacro.macro.LargeImage = BitmapConvert.CreateTempFile(Button.LargeImagePath);
            else
                menuMacro.macro.LargeImage = BitmapConvert.CreateTempPNG(Button.LargeImage);

            if (File.Exists(Button.ImagePath))
                menuMacro.macro.SmallImage = BitmapConvert.CreateTempFile(Button.ImagePath);
            else
                menuMacro.macro.SmallImage = BitmapConvert.CreateTempPNG(Button.Image);

            macroGroup.MenuMacros.Add(menuMacro);
            RibbonCommandButton ribbonCommandButton = new RibbonCommandButton(Parent);
            ribbonCommandButton.GroupName = "REX_Extensions";

            // Splits a label at " - " onto two lines, e.g. "Steel - Design" becomes
            // "Steel\nDesign".
            ribbonCommandButton.Text = Button.Text.Replace(" - ", "\n");

            if (Large)
                ribbonCommandButton.ButtonStyle = RibbonButtonStyle.LargeWithText;
            else
                ribbonCommandButton.ButtonStyle = RibbonButtonStyle.SmallWithText;

            ribbonCommandButton.ElementID = Button.Id;
            ribbonCommandButton.MacroID = "REX_Extensions_Macro_" + Button.Id;
            // Stored so that later callbacks can find this element through Parent.ButtonObject.
            Button.ButtonObject = ribbonCommandButton;

            return ribbonCommandButton;
        }

        /// <summary>
        /// Creates a split button that serves as a container for child buttons. It has no macro,
        /// and its images are set straight from the paths without temporary copies. Returns null on
        /// the runtime path.
        /// </summary>
        private Autodesk.AutoCAD.Customization.RibbonSplitButton CreateRibbonDropDownButton(CustomizationElement Parent, ButtonData Button, bool Large)
        {
            if (this.UseRuntime)
                return null;

            Autodesk.AutoCAD.Customization.RibbonSplitButton ribbonDropDownButton = new RibbonSplitButton(Parent);
            ribbonDropDownButton.Behavior = RibbonSplitButtonBehavior.DropDownFollow;
            ribbonDropDownButton.Text = Button.Text;
            ribbonDropDownButton.Description = Button.Text;

            if (Large)
                ribbonDropDownButton.ButtonStyle = RibbonButtonStyle.LargeWithText;
            else
                ribbonDropDownButton.ButtonStyle = RibbonButtonStyle.SmallWithText;

            ribbonDropDownButton.ElementID = Button.Id;
            ribbonDropDownButton.LargeImage = Button.LargeImagePath;
            ribbonDropDownButton.SmallImage = Button.ImagePath;
            Button.ButtonObject = ribbonDropDownButton;

            return ribbonDropDownButton;
        }

        /// <summary>
        /// Picks the row that top-level items go into. With open platform, external-context buttons
        /// go to the Manage row and others go to the Modules row; without it, everything goes to
        /// Modules. It returns null on the runtime path or when that row was never created.
        /// </summary>
        protected RibbonRow GetRootObject()
        {
            if (this.UseRuntime)
                return null;

            if (OpenPlatform)
            {
                if (CreateContext == ButtonsContext.EXTERNAL)
                    return ribbonRowManage;
                else
                    return ribbonRowModules;
            }

            return ribbonRowModules;
        }

        /// <summary>
        /// Without open platform, external-context buttons are skipped. A top-level button is large
        /// and goes in the root row. A child button is also large in the root row unless
        /// OpenPlatform or InCategories is set; then it is small inside the parent's split button,
        /// and it is dropped if the parent has none.
        /// </summary>
        protected override void OnCreateButton(ButtonData Parent, ButtonData Button)
        {
            if (this.UseRuntime)
                return;

            if (!OpenPlatform && CreateContext == ButtonsContext.EXTERNAL)
                return;

            if (Parent == null)
            {
                GetRootObject().Items.Add(CreateRibbonCommandButton(GetRootObject(), Button, true));
            }
            else
            {
                if (!OpenPlatform && !InCategories)
                    GetRootObject().Items.Add(CreateRibbonCommandButton(GetRootObject(), Button, true));
                else
                {
                    Autodesk.AutoCAD.Customization.RibbonSplitButton ribbonDropDownButton = Parent.ButtonObject as Autodesk.AutoCAD.Customization.RibbonSplitButton;
                    if (ribbonDropDownButton == null)
                        return;

                    ribbonDropDownButton.Items.Add(CreateRibbonCommandButton(ribbonDropDownButton, Button, false));
                }
            }
        }

        /// <summary>
        /// Returns at once whenever InCategories is false, and also for external-context buttons
        /// without open platform. Otherwise it adds a large split button to the root row, or a
        /// small one nested in the parent's split button.
        /// </summary>
        protected override void OnCreatePulldownButton(ButtonData Parent, ButtonData Button)
        {
            if (this.UseRuntime)
                return;

            if ((!OpenPlatform && CreateContext == ButtonsContext.EXTERNAL) || !InCategories)
                return;

            if (Parent == null)
            {
                GetRootObject().Items.Add(CreateRibbonDropDownButton(GetRootObject(), Button, true));
            }
            else
            {
                Autodesk.AutoCAD.Customization.RibbonSplitButton ribbonDropDownButton = Parent.ButtonObject as Autodesk.AutoCAD.Customization.RibbonSplitButton;
                if (ribbonDropDownButton == null)
                    return;

                ribbonDropDownButton.Items.Add(CreateRibbonDropDownButton(ribbonDropDownButton, Button, false));
            }
        }

        /// <summary>
        /// Builds one row panel in the root row holding up to three stacked split buttons, one row
        /// each. Split buttons are made only when OpenPlatform or InCategories is set, yet every
        /// non-null button is still returned in order. A non-null Parent gives an empty list; the
        /// runtime path gives null.
        /// </summary>
        protected override List<ButtonData> OnCreateStackedButton(ButtonData Parent, ButtonData Button1, ButtonData Button2, ButtonData Button3)
        {
            if (this.UseRuntime)
                return null;

            List<ButtonData> res = new List<ButtonData>();

            // The row panel is added to the root row even when none of the three buttons produced
            // a row.
            if (Parent == null)
            {
                RibbonRowPanel ribbonRowPanel = new RibbonRowPanel(GetRootObject());
                if (Button1 != null)
                {
                    if (OpenPlatform || InCategories)
                    {
                        RibbonRow ribbonRow_1 = new RibbonRow(ribbonRowPanel);
                        ribbonRow_1.Items.Add(CreateRibbonDropDownButton(ribbonRow_1, Button1, false));
                        ribbonRowPanel.Items.Add(ribbonRow_1);
                    }

                    res.Add(Button1);
                }

                if (Button2 != null)
                {
                    if (OpenPlatform || InCategories)
                    {
                        RibbonRow ribbonRow_2 = new RibbonRow(ribbonRowPanel);
                        ribbonRow_2.Items.Add(CreateRibbonDropDownButton(ribbonRow_2, Button2, false));
                        ribbonRowPanel.Items.Add(ribbonRow_2);
                    }

                    res.Add(Button2);
                }


                if (Button3 != null)
                {
                    if (OpenPlatform || InCategories)
                    {
                        RibbonRow ribbonRow_3 = new RibbonRow(ribbonRowPanel);
                        ribbonRow_3.Items.Add(CreateRibbonDropDownButton(ribbonRow_3, Button3, false));
                        ribbonRowPanel.Items.Add(ribbonRow_3);
                    }

                    res.Add(Button3);
                }

                GetRootObject().Items.Add(ribbonRowPanel);
            }

            return res;
        }

        /// <summary>
        /// Separators are ignored.
        /// </summary>
        protected override void OnCreateSeparator(ButtonData Parent)
        {
        }

        /// <summary>
        /// Does nothing when OnBeginUI never opened the main file. Otherwise it strips every
        /// REX_Extensions tab reference from the default workspace, unregisters the partial file,
        /// and saves the main file if it has a base name.
        /// </summary>
        public void RemoveRibbon()
        {
            if (this.customizationSectionMain == null)
                return;

            int index = 0;

            // Each pass removes the first matching reference and searches again, ending when a
            // search finds none; index starts at 0 only so the loop is entered.
            while (index >= 0 && this.workspaceDefault != null)
            {
                index = -1;

                for (int i = 0; i < this.workspaceDefault.WorkspaceRibbonRoot.WorkspaceTabs.Count; i++)
                {
                    if (this.workspaceDefault.WorkspaceRibbonRoot.WorkspaceTabs[i].TabId == "REX_Extensions")
                    {
                        index = i;
                        break;
                    }
                }

                if (index >= 0)
                    this.workspaceDefault.WorkspaceRibbonRoot.WorkspaceTabs.RemoveAt(index);
            }

            if (customizationSectionMain.PartialCuiFiles.Contains(REXCuixPath))
                customizationSectionMain.PartialCuiFiles.Remove(REXCuixPath);

            // The main file is saved only when it has a base name.
            if (!String.IsNullOrEmpty(customizationSectionMain.CUIFileBaseName))
            {
                customizationSectionMain.UpdateWorkspaceComplete();
                customizationSectionMain.Save();
            }
        }

        /// <summary>
        /// Handles the ExtensionRun command. It prompts on the active document for a name; any
        /// status other than OK does nothing.
        /// </summary>
        public void OnREXCommand()
        {
            Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;

            PromptStringOptions strOpts = new PromptStringOptions("Extensions Command:");
            PromptResult strRes = ed.GetString(strOpts);

            if (strRes.Status == PromptStatus.OK)
            {
                // The match is exact and case-sensitive. "Manager", "Modifier" and "Remover" load
                // AREXC3DMngr.dll from this assembly's folder and call REX.AREXC3DMngr.<name>.Run.
                // Any other input is treated as an extension name.
                if (strRes.StringResult == "Manager" || strRes.StringResult == "Modifier" || strRes.StringResult == "Remover")
                {
                    string ManagerFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    ManagerFolder = Path.Combine(ManagerFolder, OnGetAssemblyName() + ".dll");
                    RunClass(ManagerFolder, "REX." + OnGetAssemblyName() + "." + strRes.StringResult, "Run");
                }
                else
                {
                    // Any other name is loaded as a standard extension; a null result is ignored.
                    // The extension gets a copy of the proxy context in DEFAULT control mode and
                    // DOCUMENT mode, is shown only if Create succeeds, and is freed in either
                    // case.
                    REXApplicationInstance application = REXAccessibility.LoadStandardExtension(strRes.StringResult);

                    if (application != null)
                    {
                        REXContext context = new REXContext(Context);
                        context.Control.ControlMode = REXControlMode.DEFAULT;
                        context.Control.Mode = REXMode.DOCUMENT;

                        if (application.Extension.Create(ref context))
                            application.Extension.Show();

                        application.FreeExtension();
                    }
                }
            }
        }

        /// <summary>
        /// Loads a menu file by sending a LISP cuiload command call to the active document's
        /// command line. An empty or null name falls back to the main file from MENUNAME.
        /// </summary>
        internal void LoadCui(string cuiFile)
        {
            if (string.IsNullOrEmpty(cuiFile))
                cuiFile = (string)Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("MENUNAME") + ".cuix";

            Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.SendStringToExecute((char)40 + "command \"cuiload\" \"" + EscapeLispString(cuiFile) + "\")", false, true, false);
        }

        /// <summary>
        /// Same mechanism as LoadCui, but for cuiunload with a menu group name.
        /// </summary>
        internal void UnLoadCui(string cuiName)
        {
            Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.SendStringToExecute((char)40 + "command \"cuiunload\" \"" + EscapeLispString(cuiName) + "\")", false, true, false);
        }

        /// <summary>
        /// Makes a value fit inside a double-quoted LISP string; null becomes empty. Backslashes
        /// are doubled before quotes are escaped, because the other order would double the
        /// backslashes added for the quotes. For example, C:\a"b becomes C:\\a\"b.
        /// </summary>
        private static string EscapeLispString(string value)
        {
            if (value == null)
                return "";

            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

    }
    
    #endregion

    #region Class

    /// <summary>
    /// Entry class loaded by AutoCAD through IExtensionApplication. Initialize and Terminate
    /// forward to OnStartup and OnShutdown and log any exception instead of passing it to the host.
    /// </summary>
    public class REXC3DStart : REXStart, IExtensionApplication
    {
        public REXC3DStart()
        {
            // The resolver is hooked before configuration is initialized; it resolves with
            // REXConfiguration.Control.VersionName and this assembly.
            System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);
            REXConfiguration.Initialize(this.GetType().Assembly);
        }

        System.Reflection.Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return REXAssemblies.Resolve(sender, args, REXConfiguration.Control.VersionName, this.GetType().Assembly);
        }

        public override void OnSetProxy()
        {
            // The proxy the base class drives to build the ribbon.
            Proxy = new AREXC3DProxy();
        }

        /// <summary>
        /// The command every ribbon macro invokes; it does nothing if no proxy exists yet.
        /// </summary>
        [CommandMethod("ExtensionRun")]
        public void ExtensionRun()
        {
            if (Proxy != null)
                (Proxy as AREXC3DProxy).OnREXCommand();
        }

        public void Configure()
        {
            this.OnConfigure();
        }

        /// <summary>
        /// Loads an ARX module through the COM application's LoadARX, called late-bound by
        /// reflection. A name with no colon is taken as relative to this assembly's folder, e.g.
        /// "mod.arx" becomes "&lt;assembly folder&gt;\mod.arx". Failures are logged, not rethrown.
        /// </summary>
        public void Netload(string File)
        {
            try
            {
                if (File.IndexOf(":") < 0)
                    File = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), File);

                object[] count = { File };
                Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication.GetType().InvokeMember("LoadARX", BindingFlags.InvokeMethod,
                    null, Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication, count);
            }
            catch (System.Exception Exp)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "", Exp);
            }
        }

        public void Initialize()
        {
            try
            {
                this.OnStartup();
            }
            catch (System.Exception Exp)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "", Exp);
            }
        }

        public void Terminate()
        {
            try
            {
                this.OnShutdown();
            }
            catch (System.Exception Exp)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "", Exp);
            }
        }
    }

    #endregion
}
