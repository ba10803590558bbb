/*
 * Hosts a WinForms control that plots road alignments, cross-section stations, bridge markers and
 * terrain points in plan or elevation, with wheel, menu and area zoom, middle-button panning,
 * hover highlighting and a draggable legend. Public Set methods turn data into Shape rows in
 * listShape, in world coordinates. CalculateExtremumListShape then builds a ConvCoord that fits
 * everything with a 15 percent margin, and CalculateScreenPoint projects rows, markers and terrain
 * into cached pixel arrays. Painting and hit-testing read only those caches, so every change of
 * data or of the ConvCoord window must be followed by CalculateScreenPoint before a repaint.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Road
{
    using REX.Bridges.Common.Extension;
    using RoadDataModel.Common;
    using RoadDataModel.Curves.Common;
    using RoadDataModel.Road;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// GetString, GetValue and Round read Extension.UnitsBridge from the base BExtensionControl, so
    /// station labels, the coordinate readout and the scale ticks all depend on the extension the
    /// base holds. The nested types split the work: Shape holds drawable rows, ConvCoord the view
    /// window, ListSpaceSrn the terrain and Marker the bridge marks.
    /// </summary>
    public class BViewRoad : BExtensionControl
    {
        #region BeginPanel

        /// <summary>
        /// Panel na který se kreslí.
        /// </summary>
        public class CanvasControl : Panel
        {
            /// <summary>
            /// Shared by the main canvas and the floating top legend. Double buffering is switched
            /// on only when DesignMode is false. UserPaint makes the panel draw itself through its
            /// Paint event, and the window background matches the control's own BackColor.
            /// </summary>
            public CanvasControl()
            {
                // Only in the runtime.
                if (!this.DesignMode) this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.UserPaint, true);
                this.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        #endregion EndPanel

        /// <summary>
        /// Small cross-section preview that InitializeControl adds to panelCanvas, so its Location
        /// is relative to the canvas. It is dragged with the same mouseLegendStart and
        /// mouseLegendSelect state as the top legend and is repositioned by LocateControl on every
        /// layout. Its content comes only from SetDataCrossSection.
        /// </summary>
        private BDisplayCrossSection displayCrossSection;

        /// <summary>
        /// Okraj kreslící plochy.
        /// </summary>
        private int padding;

        /// <summary>
        /// Zobrazované silnice.
        /// </summary>
        private List<RoadDefinition> roads;

        /// <summary>
        /// Designer container that owns the context menu strip; Dispose releases it together with
        /// the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelLandMaxX;
        private System.Windows.Forms.Label labelLandMinX;
        private System.Windows.Forms.PictureBox pictureBoxNorth;
        /// <summary>
        /// The drawing surface. Its pixel size is the viewport size handed to ConvCoord, and
        /// InitializeControl attaches all mouse, wheel and paint handlers for zooming, panning and
        /// hover to it.
        /// </summary>
        private CanvasControl panelCanvas;
        /// <summary>
        /// Floating legend shown when VisibleLegend is above. It holds pictureBoxLegendAbove, whose
        /// Paint handler measures the legend and sizes both controls to fit.
        /// </summary>
        private CanvasControl panelLegendAbove;
        /// <summary>
        /// Fixed legend column used when VisibleLegend is left; its group box paints the legend
        /// through groupBoxLegend_Paint.
        /// </summary>
        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.GroupBox groupBoxLegend;
        /// <summary>
        /// Holds a single View menu; Merge and RevertMerge combine it with a host menu through
        /// ToolStripManager.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZoomIn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZoomOut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZoomArea;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZoomAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemScaleProportional;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowLegendAbove;
        private System.Windows.Forms.Label labelShapeInfo;
        private System.Windows.Forms.PictureBox pictureBoxLegendAbove;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        /// <summary>
        /// The context menu items repeat the View menu items one for one. Each pair calls the same
        /// handler, and the handlers copy the Checked state to the partner item so both menus
        /// agree.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLegendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCrossSection;
        private System.Windows.Forms.ToolStripMenuItem zoomAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crossSectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleProportionalToolStripMenuItem;

        #region BeginPublicEnum

        /// <summary>
        /// Typ Grid výřezu.
        /// </summary>
        public enum GridType
        {
            /// <summary>
            /// Bez Gridu.
            /// </summary>
            none = 0,

            /// <summary>
            /// Bodový Grid.
            /// </summary>
            points = 1,

            /// <summary>
            /// Plošný grid.
            /// </summary>
            lines = 2
        };

        /// <summary>
        /// Pohled na údaje.
        /// </summary>
        public enum ViewDirection
        {
            /// <summary>
            /// Nárysný pohled.
            /// </summary>
            plane = 1,

            /// <summary>
            /// Bokorysný pohled.
            /// </summary>
            elevation = 2
        };

        /// <summary>
        /// Typ zobrazení legendy.
        /// </summary>
        public enum legendType
        {
            /// <summary>
            /// Nezobrazovat legendu.
            /// </summary>
            none = 0,

            /// <summary>
            /// Legenda vlevo.
            /// </summary>
            left = 1,

            /// <summary>
            /// Legenda nahoře.
            /// </summary>
            above = 2
        };

        /// <summary>
        /// Směr změny měřítka.
        /// </summary>
        private enum ScaleEnum
        {
            /// <summary>
            /// Zmenšit.
            /// </summary>
            ScaleIn = 1,

            /// <summary>
            /// Zvětšit.
            /// </summary>
            ScaleOut = 2,
        }

        /// <summary>
        /// Objekty na obrazovce pro invalidate.
        /// </summary>
        private enum screenElement
        {
            /// <summary>
            /// Kompletní obrazovka.
            /// </summary>
            all = 1,

            /// <summary>
            /// Prst.
            /// </summary>
            marker = 2,

            /// <summary>
            /// Trasa a příčné řezy pro vybarvení (vybranné trasy v prohlížeči).
            /// </summary>
            shape = 3,

            /// <summary>
            /// Position of the terrain points.
            /// </summary>
            terrain = 4,

            /// <summary>
            /// Nic se nemění.
            /// </summary>
            none = 9
        }

        /// <summary>
        /// Obsah legendy.
        /// </summary>
        public enum LegendContentType
        {
            /// <summary>
            /// Jen text o trase.
            /// </summary>
            Road = 0x02,

            /// <summary>
            /// Jen text o GP.
            /// </summary>
            RoadProfil = 0x04,

            /// <summary>
            /// Jen text o terénu.
            /// </summary>
            RoadAndTerrain = 0x08,

            /// <summary>
            /// Vše co je zobrazení.
            /// </summary>
            AllRoad = 0x10
        }

        #endregion EndPublicEnum

        #region BeginConstructor

        /// <summary>
        /// Designer and parameterless constructor. Unlike the BExtension overload, it also assigns
        /// the menu icons from the resource images, to both the View menu and the context menu
        /// copies.
        /// </summary>
        public BViewRoad()
        {
            this.InitializeControl();
            this.toolStripMenuItemZoomAll.Image = REX.Bridges.Common.Resources.Images.BViewRoad.zoom_all;
            this.toolStripMenuItemZoomIn.Image = REX.Bridges.Common.Resources.Images.BViewRoad.zoom_in;
            this.toolStripMenuItemZoomOut.Image = REX.Bridges.Common.Resources.Images.BViewRoad.zoom_out;
            this.toolStripMenuItemZoomArea.Image = REX.Bridges.Common.Resources.Images.BViewRoad.zoom_area;
            this.toolStripMenuItemShowLegendAbove.Image = REX.Bridges.Common.Resources.Images.BViewRoad.show_legend;
            this.toolStripMenuItemScaleProportional.Image = REX.Bridges.Common.Resources.Images.BViewRoad.scale;
            this.zoomAllToolStripMenuItem.Image = REX.Bridges.Common.Resources.Images.BViewRoad.zoom_all;
            this.zoomInToolStripMenuItem.Image = REX.Bridges.Common.Resources.Images.BViewRoad.zoom_in;
            this.zoomOutToolStripMenuItem.Image = REX.Bridges.Common.Resources.Images.BViewRoad.zoom_out;
            this.zoomAreaToolStripMenuItem.Image = REX.Bridges.Common.Resources.Images.BViewRoad.zoom_area;
            this.showLegendToolStripMenuItem.Image = REX.Bridges.Common.Resources.Images.BViewRoad.show_legend;
            this.scaleProportionalToolStripMenuItem.Image = REX.Bridges.Common.Resources.Images.BViewRoad.scale;
        }

        /// <summary>
        /// Passes the extension to the base class, where GetString reads UnitsBridge for all number
        /// formatting. The menu icons are not assigned on this path.
        /// </summary>
        public BViewRoad(BExtension extension)
            : base(extension)
        {
            this.InitializeControl();
        }

        /// <summary>
        /// Společná inicializace ovládacích prvků a událostí.
        /// </summary>
        private void InitializeControl()
        {
            // Runs before InitializeComponent, while pictureBoxNorth is still null. The ViewDiretc
            // setter therefore stores plane without touching the axis names or the north arrow,
            // and the lowercase names from the field initializers stay until ViewDiretc is set
            // again.
            this.ViewDiretc = ViewDirection.plane;
            this.InitializeComponent();
            this.labelShapeInfo.Text = string.Empty;
            // visibleLegend is none at this point, so both legend items, which the designer
            // created checked, are unchecked to match.
            this.toolStripMenuItemShowLegendAbove.Checked = this.visibleLegend == legendType.above;
            this.showLegendToolStripMenuItem.Checked = this.toolStripMenuItemShowLegendAbove.Checked;

            // The preview is built in code rather than by the designer. It starts hidden at 200 by
            // 140, and LocateControl later moves it near the lower right of the canvas.
            this.displayCrossSection = new BDisplayCrossSection();
            this.displayCrossSection.Location = new Point(10, 10);
            this.displayCrossSection.Size = new Size(200, 140);
            this.displayCrossSection.Visible = false;
            this.panelCanvas.Controls.Add(this.displayCrossSection);

            // Mouse, paint and resize handlers are attached here; the menu Click handlers come
            // from InitializeComponent. The preview reuses the legend's MouseDown and MouseUp
            // handlers, so one drag flag serves both floating panels and only their MouseMove
            // handlers differ.
            this.Resize += new EventHandler(this.ViewRoad_Resize);
            this.panelCanvas.MouseMove += new MouseEventHandler(this.panelCanvas_MouseMove);
            this.panelCanvas.MouseDoubleClick += new MouseEventHandler(this.panelCanvas_MouseDoubleClick);
            this.panelCanvas.MouseDown += new MouseEventHandler(this.panelCanvas_MouseDown);
            this.panelCanvas.MouseUp += new MouseEventHandler(this.panelCanvas_MouseUp);
            this.panelCanvas.MouseWheel += new MouseEventHandler(this.panelCanvas_MouseWheel);
            this.panelCanvas.MouseHover += new EventHandler(this.panelCanvas_MouseHover);
            this.panelCanvas.MouseLeave += new EventHandler(this.panelCanvas_MouseLeave);
            // OnLoad later adds a second Paint handler, OnPaintCore, so drawing in derived classes
            // runs after this handler has copied its bitmap.
            this.panelCanvas.Paint += new PaintEventHandler(this.panelCanvas_Paint);
            this.groupBoxLegend.Paint += new PaintEventHandler(this.groupBoxLegend_Paint);
            this.pictureBoxLegendAbove.MouseDown += new MouseEventHandler(this.panelLegendAbove_MouseDown);
            this.pictureBoxLegendAbove.MouseMove += new MouseEventHandler(this.panelLegendAbove_MouseMove);
            this.pictureBoxLegendAbove.MouseUp += new MouseEventHandler(this.panelLegendAbove_MouseUp);
            this.pictureBoxLegendAbove.Paint += new PaintEventHandler(this.pictureBoxLegendAbove_Paint);
            this.displayCrossSection.MouseDown += new MouseEventHandler(this.panelLegendAbove_MouseDown);
            this.displayCrossSection.MouseMove += new MouseEventHandler(this.displayCrossSection_MouseMove);
            this.displayCrossSection.MouseUp += new MouseEventHandler(this.panelLegendAbove_MouseUp);
        }

        /// <summary>
        /// Hidden from the property grid; InitializeComponent assigns the value.
        /// </summary>
        [Browsable(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        #endregion EndConstructor

        #region BeginPublicMethod

        /// <summary>
        /// Merge menu strip with the menu of this window.
        /// </summary>
        /// <param name="menuStrip">Menu strip, where are inserted categories of menues from this window.</param>
        public virtual void Merge(MenuStrip menuStrip)
        {
            // ToolStripManager.Merge takes the source first and the target second, so the items of
            // the passed strip are merged into this control's own menuStrip.
            ToolStripManager.Merge(menuStrip, this.menuStrip);
        }

        /// <summary>
        /// Revert menues merged by the method Merge.
        /// </summary>
        public virtual void RevertMerge()
        {
            // Uses this control's menuStrip field, the target of Merge, which undoes every merge
            // made into it.
            ToolStripManager.RevertMerge(menuStrip);
        }

        #endregion EndPublicMethod

        #region BeginPropreties
        /// <summary>
        /// Název záložky.
        /// </summary>
        public virtual string ViewMenuStripItemText
        { get { return this.toolStripMenuItemView.Text; } }

        /// <summary>
        /// Přepočítávací koeficient délek: metry 1, stopy 3.280839895.
        /// </summary>
        private double factorLandToRevitUnit = 1.0;

        /// <summary>
        /// Horní okraj kreslení. Okraj je zde, aby bylo možné zobrazovat text na souřadnicích.
        /// </summary>
        private int topMargin = 30;

        /// <summary>
        /// Okraj, na který se nesmí kreslit. Selectovací rámeček se pak maluje i na ten okraj.
        /// </summary>
        private int legendHorizontalMargin = 10;

        /// <summary>
        /// Typ zobrazení Gridu. Defaultní je bodový Grid.
        /// </summary>
        private GridType visibleGrid = GridType.points;

        /// <summary>
        /// Soubřadný systém při zobrazování lze poměr x:y zachovat nebo nechat volný.
        /// Platí ale až při dalším panu a zoomu.
        /// </summary>
        private ConvCoord.ScaleTypeEnum scaleXYProportion = ConvCoord.ScaleTypeEnum.identicalXY;

        /// <summary>
        /// Axis names shown in labelX and labelY, put in front of the coordinate readout and
        /// written at the axis mark in the lower-left corner. The ViewDiretc setter switches them
        /// between plan and elevation.
        /// </summary>
        private string coordinateHorizontalName = "x";
        private string coordinateVerticalName = "y";

        /// <summary>
        /// Every drawable row in insertion order: alignment polylines, cross-section rows and
        /// selectors (SelectorID greater than 0). Painting, hover hit-testing and the AllRoad
        /// legend walk it in this order. ClearData empties it but leaves markers and terrain.
        /// </summary>
        private List<Shape> listShape = new List<Shape>();

        /// <summary>
        /// Terrain cloud with its world points and their cached pixels. ShowTerrain fills it,
        /// CalculateScreenPoint rebuilds its pixels and ClearTerrain empties it.
        /// </summary>
        private ListSpaceSrn listTerrain = new ListSpaceSrn();

        /// <summary>
        /// Markers in the order they were added. Their ids come from the running counter
        /// listMarketMaxID, and ClearMarket removes them by id.
        /// </summary>
        private List<Marker> listMarker = new List<Marker>();

        /// <summary>
        /// Souřadný systém kreslení.
        /// </summary>
        private ConvCoord convCoord;

        /// <summary>
        /// Nárysný nebo bokorysný pohle.
        /// </summary>
        private ViewDirection viewDiretc = ViewDirection.plane;

        /// <summary>
        /// Drag origin for both the rubber-band area zoom and the middle-button pan. The pan
        /// handler moves it to each new cursor position, so every move applies only the increment
        /// since the previous event.
        /// </summary>
        private Point mouseStart = new Point(0, 0);
        /// <summary>
        /// Current rubber-band corner; MouseUp turns the rectangle from mouseStart to here into the
        /// new view window.
        /// </summary>
        private Point mouseEnd = new Point(0, 0);
        /// <summary>
        /// Previous rubber-band corner. MouseMove uses it to invalidate the union of the old and
        /// new rectangles, which erases the old dashed frame.
        /// </summary>
        private Point mouseOldEnd;
        /// <summary>
        /// Last hover position; the hover work in panelCanvas_MouseMove runs only when the cursor
        /// has actually moved away from it.
        /// </summary>
        private Point mouseLocation = new Point(0, 0);
        /// <summary>
        /// Grab point inside the dragged legend or preview, in that control's client coordinates,
        /// set on MouseDown.
        /// </summary>
        private Point mouseLegendStart = new Point(0, 0);

        /// <summary>
        /// Stisknutý button myši pro výběr výřezu.
        /// </summary>
        private bool mouseSelect;

        /// <summary>
        /// Stisknutý button myši pro přesunutí legendy.
        /// </summary>
        private bool mouseLegendSelect;

        /// <summary>
        /// pod kurzorem myš je dostatečně blízko Shape.
        /// </summary>
        private Point indicateMousePointShape = new Point(int.MaxValue, 0);

        /// <summary>
        /// Je zapnuto zvýraznění bodu kde se nachází kurzor myši, tato vlastnost je read only.
        /// </summary>
        private bool enableIndicateMousePointShape = true;

        /// <summary>
        /// Je povolena nabídka zobrazení příčného řezu.
        /// </summary>
        private bool visibleMenuDisplayCrossSection = false;

        /// <summary>
        /// Šířka libovolných výkreslnech linii na monitoru
        /// </summary>
        private float widthCommonLine = 1.0F;

        /// <summary>
        /// Colors.
        /// </summary>
        private List<Color> listColor = new List<Color>()
        {
            Color.FromArgb(51,153,255),
            Color.FromArgb(51,209,255),
            Color.FromArgb(  0,  0,255),
            Color.FromArgb(  0,  0,204),
            Color.FromArgb( 56,113,204),
            Color.FromArgb(51,102,153),
            Color.FromArgb(   0,102,153),
            Color.FromArgb(   0,128,128),
            Color.FromArgb( 51,153,51),
            Color.FromArgb(104,153,0),
            Color.FromArgb(104,153,0),
            Color.FromArgb(  0,102,0),
            Color.FromArgb(157,206,0),
            Color.FromArgb(209,204,0),
            Color.FromArgb(255,204,0),
            Color.FromArgb(255,153,51),
            Color.FromArgb(255,101,0),
            Color.FromArgb(204,0,0),
            Color.FromArgb(204,0,112 ),
            Color.FromArgb(151,0,49),
            Color.FromArgb(153,113,51)
        };

        /// <summary>
        /// Maximální ID selecteru.
        /// </summary>
        private int listShapeMaxSelectorID = 0;

        /// <summary>
        /// Číselník pro rozlišení jižích data a nově vytvořeného objektu.
        /// </summary>
        private int listShapePart = -1;

        /// <summary>
        /// Maximální přidělené ID markeru.
        /// </summary>
        private int listMarketMaxID = 0;

        /// <summary>
        /// Draw line connect end draw lines point and next line start point.
        /// </summary>
        private bool connectLine = false;

        /// <summary>
        /// Zobrazení obrazu terénu.
        /// </summary>
        private bool visibleTerrain = false;

        /// <summary>
        /// Zobrazení vyseřezného čtverce pro terén.
        /// </summary>
        private bool visibleRectTerrain = false;

        /// <summary>
        /// Typ zobrazení legendy.
        /// </summary>
        private legendType visibleLegend = legendType.none;

        /// <summary>
        /// Obsah Legendy.
        /// </summary>
        private LegendContentType legendContent = LegendContentType.Road;

        /// <summary>
        /// Vybraný rámeček pro terén.
        /// </summary>
        private List<SpaceXYZ> rectTerrain = null;

        /// <summary>
        /// Je zobrazen příčný řez.
        /// </summary>
        private bool visibleDisplayCrossSection = false;

        /// <summary>
        /// Read only by PutRandomColors. When true, cross-section rows without an alignment index
        /// are drawn in a fixed light gray instead of a palette color, and the change shows after
        /// the next Set call.
        /// </summary>
        private bool stationIsGray = false;

        #endregion EndPropreties

        #region BeginPublicProreties

        /// <summary>
        /// Jaký text se zobrazí v legendě pod mezi pod předpokladem,že je povolena.
        /// </summary>
        [Category("ViewRoad"), Description("LegendContent"), DefaultValue(LegendContentType.Road)]
        public LegendContentType LegendContent
        {
            // createLegend reads this on every legend paint; setting it does not trigger a
            // repaint.
            get { return this.legendContent; }
            set { this.legendContent = value; }
        }


        /// <summary>
        /// Typ zobrazení legendy.
        /// </summary>
        [Category("ViewRoad"), Description("VisibleLegend"), DefaultValue(legendType.none)]
        public legendType VisibleLegend
        {
            set
            {
                // Both legend menu items are checked only for the above mode, so choosing left
                // leaves them unchecked. LocateControl then lays out the canvas and legend panels
                // for the new mode.
                this.visibleLegend = value;
                this.toolStripMenuItemShowLegendAbove.Checked = this.visibleLegend == legendType.above;
                this.showLegendToolStripMenuItem.Checked = this.visibleLegend == legendType.above;
                this.LocateControl();
            }
            get { return this.visibleLegend; }
        }
        /// <summary>
        /// Zobrazeni příčné řezy v malém okne
        /// </summary>
        public bool VisibleDisplayCrossSection
        {
            set
            {
                // Write-only. The flag also gates dragging in displayCrossSection_MouseMove and
                // panelLegendAbove_MouseDown, so hiding the preview also stops it from being
                // dragged.
                this.visibleDisplayCrossSection = value;
                this.displayCrossSection.Visible = value;
            }
        }


        /// <summary>
        /// Je povoleno zobrazit display a nabídku.
        /// </summary>
        [Category("ViewRoad"), Description("VisibleMenuDisplayCrossSection"), DefaultValue(false)]
        public bool VisibleMenuDisplayCrossSection
        {
            set
            {
                // Turning the menu on also shows the preview, and turning it off hides it, through
                // VisibleDisplayCrossSection. The Checked states of the menu items are not changed
                // here.
                this.visibleMenuDisplayCrossSection = value;
                this.toolStripMenuItemCrossSection.Visible = value;
                this.crossSectionToolStripMenuItem.Visible = value;
                this.VisibleDisplayCrossSection = value;
            }
            get { return visibleMenuDisplayCrossSection; }
        }

        /// <summary>
        /// Typ zobrazení Gridu.
        /// </summary>
        [Category("ViewRoad"), Description("VisibleGrid"), DefaultValue(GridType.points)]
        public GridType VisibleGrid
        {
            // Takes effect on the next paint of the scale; nothing is invalidated here.
            set { visibleGrid = value; }
            get { return visibleGrid; }
        }

        /// <summary>
        /// Lze říct zda je zafixovaný poměr hodnota a šířky zobrazovaného okna.
        /// </summary>
        [Category("ViewRoad"), Description("ScaleXYProportion"), DefaultValue(ConvCoord.ScaleTypeEnum.identicalXY)]
        public ConvCoord.ScaleTypeEnum ScaleXYProportion
        {
            set
            {
                scaleXYProportion = value;
                // differentXY unchecks the proportional item and, if that item was hidden, makes
                // both copies visible so the user can switch back. identicalXY never hides them.
                toolStripMenuItemScaleProportional.Checked = scaleXYProportion == ConvCoord.ScaleTypeEnum.identicalXY;
                if (!toolStripMenuItemScaleProportional.Checked && !toolStripMenuItemScaleProportional.Visible)
                {
                    toolStripMenuItemScaleProportional.Visible = true;
                    scaleProportionalToolStripMenuItem.Visible = true;
                }
                // Assigning ScaleType on an existing view makes ConvCoord reset to the full
                // extent, so any zoom or pan is lost. The pixel caches are then rebuilt.
                if (convCoord != null)
                {
                    convCoord.ScaleType = scaleXYProportion;
                    CalculateScreenPoint(screenElement.all);
                    panelCanvas.Invalidate();
                }
                this.scaleProportionalToolStripMenuItem.Checked = this.toolStripMenuItemScaleProportional.Checked;
            }
            get { return scaleXYProportion; }
        }

        /// <summary>
        /// Šířka libovolného čařovek na plátně.
        /// </summary>
        public float WidthCommonLine { set { this.widthCommonLine = value == 0 ? 1.00F : value; } }
        /// <summary>
        /// View connect line in railway.
        /// </summary>
        [Category("ViewRoad"), Description("ConnectLine"), DefaultValue(false)]
        public bool ConnectLine
        {
            // When this is true, drawShape joins the last point of one alignment to the first
            // point of the next alignment drawn with the same ListPartID.
            set { connectLine = value; }
            get { return connectLine; }
        }

        /// <summary>
        /// Pokud je true, pak stationáž je zobrazená šedě
        /// </summary>
        [Category("ViewRoad"), Description("StationIsGray"), DefaultValue(false)]
        public bool StationIsGray
        {
            set { stationIsGray = value; }
            get { return stationIsGray; }
        }

        /// <summary>
        /// Zobrazí doplňující terén (mraky bodů).
        /// </summary>
        public bool VisibleTerrain
        {
            // Write-only and causes no repaint. viewDraw draws the terrain crosses only while this
            // is true, and CalculateExtremumListShape uses the terrain bounds only when there are
            // no shapes at all.
            set { visibleTerrain = value; }
        }

        /// <summary>
        ///  Zobrazí doplňující zvýrazněný čtveregel,terénu (mrak bodů)
        /// </summary>
        public bool VisibleRectTerrain
        {
            // Repaints only when a rectangle exists. The view extent takes the rectangle into
            // account only at the next CalculateExtremumListShape, for example in
            // TerrainSelectionRectangle or SetRefresh.
            set { visibleRectTerrain = value; if (rectTerrain != null) panelCanvas.Invalidate(); }
        }

        /// <summary>
        /// Zobrazí obrázek severky.
        /// </summary>
        public bool VisiblePictureNorth
        {
            // A later assignment to ViewDiretc overrides this, since that setter also shows or
            // hides the arrow.
            set { pictureBoxNorth.Visible = value; }
        }
        #endregion EndPublicProreties

        #region BeginVievRoad
        /// <summary>
        /// Nárysný nebo bokorysný pohle.
        /// </summary>
        [Category("ViewRoad"), Description("ViewDiretc"), DefaultValue(ViewDirection.plane)]
        public ViewDirection ViewDiretc
        {
            set
            {
                viewDiretc = value;
                if (pictureBoxNorth != null)
                {
                    // Elevation labels the horizontal axis with the localized station-axis name
                    // and the vertical axis Z, and hides the north arrow. Plane restores X and Y
                    // and shows the arrow again.
                    if (viewDiretc == ViewDirection.elevation)
                    {
                        coordinateHorizontalName = REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadAxisXName;
                        coordinateVerticalName = "Z";
                        pictureBoxNorth.Visible = false;
                    }
                    else
                    {
                        pictureBoxNorth.Visible = true;
                        coordinateHorizontalName = "X"; coordinateVerticalName = "Y";
                    }
                }
            }
            get { return viewDiretc; }
        }


        /// <summary>
        /// Vypadne z panelCanvas.
        /// </summary>
        private void panelCanvas_MouseLeave(object sender, EventArgs e)
        {
            // Moving focus to the menu strip stops the canvas from receiving wheel zoom once the
            // cursor has left. The coordinate labels drop their values and show only the axis
            // names. The DesignMode checks in these handlers keep the designer surface inert.
            if (!this.DesignMode)
            {
                this.menuStrip.Focus();
                this.labelX.Text = this.coordinateHorizontalName;
                this.labelY.Text = this.coordinateVerticalName;
            }
        }

        /// <summary>
        /// Je nad panelCanvas.
        /// </summary>
        private void panelCanvas_MouseHover(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // The canvas must have focus to receive MouseWheel, since WinForms raises that
                // event on the focused control. Focusing it on hover lets the user zoom without
                // clicking first.
                Panel v = sender as Panel;
                if (v != null) v.Focus();
            }
        }

        /// <summary>
        /// Stisknuto tlačítko myši.
        /// </summary>
        private void panelCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            // Only presses with Clicks equal to 1 start a gesture, so the second press of a
            // double-click, which resets the view, does not begin a new drag. The shape label
            // stays hidden for the whole gesture.
            if (!this.DesignMode && e.Clicks == 1)
            {
                this.labelShapeInfo.Visible = false;

                // The middle button starts a pan and clears mouseSelect. Buttons other than middle
                // and left change nothing.
                if (e.Button == System.Windows.Forms.MouseButtons.Middle)
                {
                    this.mouseStart = e.Location;
                    this.mouseSelect = false;
                    this.panelCanvas.Cursor = Cursors.NoMove2D;
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // All three points start at the press, so the first rubber-band invalidation
                    // covers almost nothing.
                    this.mouseStart = e.Location;
                    this.mouseEnd = e.Location;
                    this.mouseOldEnd = e.Location;
                    this.mouseSelect = true;
                    this.panelCanvas.Cursor = Cursors.Cross;
                }
            }
        }

        /// <summary>
        /// Odečte Land SpaceXYZ.
        /// </summary>
        private SpaceXYZ subtractionSpace(SpaceXYZ value_from, SpaceXYZ value)
        {
            // Component-wise difference of two world points; Z is null when either input has no Z.
            // Example: (10, 5, 2) minus (4, 1, null) gives (6, 4, null).
            double offSetX = value_from.X - value.X;
            double offSetY = value_from.Y - value.Y;
            double? offSetZ = value_from.Z == null || value.Z == null ? (double?)null : value_from.Z - value.Z;
            return new SpaceXYZ(offSetX, offSetY, offSetZ);
        }

        /// <summary>
        /// Pohni myší po panelCanvas.
        /// </summary>
        private void panelCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                // Stisknuté levé tlačítko myši.
                if (this.mouseSelect && e.Button == MouseButtons.Left)
                {
                    // The invalidated region is the bounding box of the start, the previous end
                    // and the new end, one pixel wider and taller because a Rectangle excludes its
                    // right and bottom edge while the dashed frame is drawn on them. Example:
                    // start (10,10), old end (50,40) and new end (30,60) give X 10 to 50 and Y 10
                    // to 60, invalidated as 41 by 51 pixels.
                    this.mouseOldEnd = new Point(this.mouseEnd.X, this.mouseEnd.Y);
                    this.mouseEnd = e.Location;

                    Rectangle rect = PointToRectangle(this.mouseStart, this.mouseOldEnd, this.mouseEnd);
                    rect.Width++;
                    rect.Height++;

                    this.panelCanvas.Invalidate(rect);
                }
                else
                // Posun pohledu.
                if (e.Button == System.Windows.Forms.MouseButtons.Middle && this.convCoord != null)
                {
                    // Both positions go through the same current view, so their world difference
                    // is the distance dragged. Subtracting it from both bounds keeps the grabbed
                    // world point under the cursor. Example: a 20 px drag to the right at 2 px per
                    // metre gives an X offset of 10, so a window from 100 to 300 becomes 90 to
                    // 290.
                    SpaceXYZ oldView = this.convCoord.ViewToLand(this.mouseStart);
                    SpaceXYZ newView = this.convCoord.ViewToLand(e.Location);
                    SpaceXYZ offSet = this.subtractionSpace(newView, oldView);

                    convCoord.SetLandMinMax(this.subtractionSpace(convCoord.LandMin, offSet), this.subtractionSpace(convCoord.LandMax, offSet));

                    this.mouseStart = e.Location;
                    CalculateScreenPoint(screenElement.all);
                    // Refresh paints at once instead of waiting for the next paint, so the drawing
                    // follows the cursor during the pan.
                    this.panelCanvas.Refresh();
                }
                else
                {
                    // Změna polohy myši.
                    if (this.mouseLocation != e.Location)
                    {
                        // Plain hover: updates the coordinate readout. When shapes exist, it also
                        // finds the alignment under the cursor, highlights it, shows its name and
                        // marks its nearest vertex.
                        this.mouseLocation = e.Location;

                        if (this.convCoord != null)
                        {
                            SpaceXYZ l = this.convCoord.ViewToLand(e.Location);
                            // X and Y are both formatted with the station format of UnitsBridge.
                            this.labelX.Text = this.coordinateHorizontalName + "= " + this.GetString(l.X);
                            this.labelY.Text = this.coordinateVerticalName + "= " + this.GetString(l.Y);
                        }

                        // pod mysí jsou body pokud je listShape větší než nula.        
                        if (this.listShape != null && this.listShape.Count > 0)
                        {
                            // Hledaní shape Alignment, pod myší nejblíže k aktuální pozici.
                            GraphicsPath alignPath = null;
                            // These highlights are drawn straight onto the canvas with
                            // CreateGraphics, outside Paint, so they last only until the next
                            // repaint. The pens and the graphics are disposed at the end of the
                            // block.
                            Pen penSelector = new Pen(Color.Red, widthCommonLine);
                            Graphics gr = this.panelCanvas.CreateGraphics();
                            // The 9 px pen gives ordinary alignments a hit band about 9 pixels
                            // wide for IsOutlineVisible. Selectors are hit-tested with their own
                            // zoom-dependent width instead.
                            Pen redPen = new Pen(Color.Red, 9);
                            bool isMouseOver = false;
                            bool isOutlineVisibleSelector = false;
                            int indexSelectorShape = -1;
                            int mouseX = e.X;
                            int mouseY = e.Y;
                            int i = -1;

                            this.labelShapeInfo.Visible = false;

                            // First pass: finds the first alignment in list order that has a
                            // cached point strictly inside the canvas and whose outline, widened
                            // by the hit pen, contains the cursor. item.path is built only in
                            // drawShape, so a shape that has not been painted yet cannot be hit.
                            foreach (var item in listShape)
                            {
                                i++;
                                bool isPointOverScreenArea = false;
                                if (item.Points != null)
                                {
                                    foreach (PointF pointf in item.Points)
                                    {
                                        PointF? pointScreenView = pointf;
                                        // Points are already in pixels here, so the bounds test is
                                        // a plain comparison with the canvas size; a single point
                                        // inside is enough.
                                        if (pointScreenView.HasValue && pointScreenView.Value.X > 0 && pointScreenView.Value.X < this.panelCanvas.Width &&
                                            pointScreenView.Value.Y > 0 && pointScreenView.Value.Y < this.panelCanvas.Height)
                                        {
                                            isPointOverScreenArea = true;
                                            break;
                                        }
                                    }
                                }

                                if (isPointOverScreenArea)
                                {
                                    alignPath = item.path;
                                    if (alignPath != null && item.ShapeType == Shape.ShapeTypeEnum.Alignment)	// je objekt alignment?
                                    {
                                        Pen redPen2 = new Pen(item.ShapeColor, this.widthCommonLine * item.WidthLine);

                                        if (item.SelectorID > 0)
                                            isOutlineVisibleSelector = alignPath.IsOutlineVisible(mouseX, mouseY, redPen2);
                                        else
                                            isOutlineVisibleSelector = alignPath.IsOutlineVisible(mouseX, mouseY, redPen);
                                        if (isOutlineVisibleSelector)
                                        {
                                            indexSelectorShape = i;
                                            break;
                                        }
                                        redPen2.Dispose();
                                    }
                                }
                            }

                            // Second pass: every shape still flagged Selector, other than the one
                            // now under the cursor, loses the flag. An ordinary alignment is
                            // redrawn in its own color over its red highlight, and isMouseOver
                            // then asks for a full repaint.
                            i = -1;
                            foreach (var item in listShape)
                            {
                                i++;
                                if (item.Selector && i != indexSelectorShape)	// Předešlý vybraný je deaktivován nyní.
                                {
                                    item.Selector = false;
                                    if (item.SelectorID < 1) // Selectory nelze deaktivovat na mouseMove.
                                    {
                                        Pen pen = new Pen(item.ShapeColor, this.widthCommonLine * item.WidthLine);
                                        alignPath = item.path;
                                        if (alignPath != null && item.ShapeType == Shape.ShapeTypeEnum.Alignment)
                                        {
                                            gr.DrawPath(pen, alignPath);
                                            isMouseOver = true;
                                        }
                                        pen.Dispose();
                                    }
                                }
                            }

                            // Nothing is under the cursor, so the label is cleared. The 7 by 7
                            // pixel area centred on the previous indicator is invalidated so the
                            // red circle disappears.
                            if (indexSelectorShape == -1)
                            {
                                this.labelShapeInfo.Text = string.Empty;
                                if (this.enableIndicateMousePointShape && this.indicateMousePointShape.X != int.MaxValue)
                                {
                                    // Shape není pod myší, ani v blízkosti žádny bod Shape.
                                    // Zrušení zvýraznění ukazatele blízkého bodu shape.
                                    Rectangle rectangle = new Rectangle(indicateMousePointShape.X - 3, indicateMousePointShape.Y - 3, 7, 7);
                                    this.panelCanvas.Invalidate(rectangle);
                                    this.indicateMousePointShape.X = int.MaxValue;
                                }
                            }
                            else
                            {
                                // The label sits at the cursor, 2 px higher, whether or not it has
                                // text.
                                this.labelShapeInfo.Location = new Point(e.X, e.Y - 2);

                                Shape shape = listShape[indexSelectorShape];
                                // The highlight and name text are set only when the shape becomes
                                // selected, so moving along the same alignment does not redraw it
                                // in red on every event.
                                if (!shape.Selector)
                                {
                                    shape.Selector = true;

                                    // Po vybarvěné Shape, na Shape je text s jeho jménem.
                                    if (shape.VisibleName)
                                    {
                                        string strName = shape.AlignName;
                                        // An empty or null name falls back to the localized
                                        // no-name text.
                                        strName = strName != null && strName != string.Empty ? strName : REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadNonName;
                                        labelShapeInfo.Text = strName;
                                    }
                                    else
                                        this.labelShapeInfo.Text = string.Empty;

                                    alignPath = shape.path;
                                    // Selectors (SelectorID 1 and up) keep their gray band and are
                                    // not painted red.
                                    if (shape.SelectorID < 1 && alignPath != null && shape.ShapeType == Shape.ShapeTypeEnum.Alignment)
                                    {
                                        gr.DrawPath(penSelector, alignPath);
                                        isMouseOver = true;
                                    }
                                }

                                // Hledaní nejblížšího bodu.
                                if (this.enableIndicateMousePointShape)
                                {
                                    // Linear scan of all cached points of the hit shape for the
                                    // one nearest the cursor. Example: cursor (100,100) and points
                                    // (90,100), (103,104) and (120,100) give distances 10, 5 and
                                    // 20, so index 1 wins.
                                    Shape shapePointsNear = listShape[indexSelectorShape];
                                    PointF[] p = shapePointsNear.Points;

                                    if (p != null && p.Length > 0)
                                    {
                                        double d;
                                        int foundBodyIndex = 0;
                                        // smallest starts at int.MaxValue as a sentinel. It stays
                                        // there only when the cursor lies outside the canvas, and
                                        // then the indicator is cleared instead of moved.
                                        double smallest = int.MaxValue;
                                        //Hledaní nejménší vzdálenosti.
                                        for (int j = 0; j < p.Length; j++)
                                        {
                                            // Kontrola na hranici zobrazovací plochy.
                                            if (e.X > 0 && e.Y > 0 && e.X < this.panelCanvas.Width &&
                                                e.Y < this.panelCanvas.Height)
                                            {
                                                d = MathTom.Distance(e.Location, p[j]);
                                                if (smallest > d)
                                                {
                                                    foundBodyIndex = j;
                                                    smallest = d;
                                                }
                                            }
                                        }

                                        Rectangle indicatePointRect = new Rectangle();
                                        indicatePointRect.Width = indicatePointRect.Height = 7;

                                        // Smazaní indikačního prvku.
                                        if (this.indicateMousePointShape.X != int.MaxValue)
                                        {
                                            indicatePointRect.X = this.indicateMousePointShape.X - 3;
                                            indicatePointRect.Y = this.indicateMousePointShape.Y - 3;
                                        }
                                        // The old indicator area is invalidated first so the next
                                        // paint erases it. The new area is then invalidated so
                                        // viewDraw draws the red circle at
                                        // indicateMousePointShape.
                                        panelCanvas.Invalidate(indicatePointRect);

                                        if (smallest != int.MaxValue)
                                        {
                                            this.indicateMousePointShape = new Point((int)p[foundBodyIndex].X, (int)p[foundBodyIndex].Y);
                                            // Vykreslení indikačního bodu.
                                            indicatePointRect.X = this.indicateMousePointShape.X - 3;
                                            indicatePointRect.Y = this.indicateMousePointShape.Y - 3;
                                            this.panelCanvas.Invalidate(indicatePointRect);

                                            // U selectorů se staničení nezobrazuje.
                                            if (shapePointsNear.SelectorID < 1 && shapePointsNear.Direction == Shape.DirectionEnum.Plane)
                                            {
                                                // The station shown is the Length of the world point
                                                // with the same index as the nearest pixel point.
                                                // This holds because CalculateScreenPoint builds
                                                // Points one for one from ListSpaceXYZ. Only plan
                                                // rows that are not selectors show a station.
                                                string strName = shapePointsNear.AlignName;
                                                strName = strName != null && strName != string.Empty ? strName : REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadNonName;
                                                double length = shapePointsNear.ListSpaceXYZ[foundBodyIndex].Length;
                                                this.labelShapeInfo.Text = strName + ", "
                                                    + REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadLength + ": "
                                                    + this.GetString(length);
                                            }
                                        }
                                        else
                                            this.indicateMousePointShape.X = int.MaxValue;


                                    }

                                }
                            }
                            // A full invalidate replaces the direct drawing done above with a
                            // clean paint from the cached data.
                            if (isMouseOver)
                            {
                                this.panelCanvas.Invalidate();
                            }

                            penSelector.Dispose();
                            gr.Dispose();
                            redPen.Dispose();
                        }

                        labelShapeInfo.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Uvolnění tlačítka myši.
        /// </summary>
        private void panelCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                // Label and cursor are restored for every button, which also ends a pan; the pan
                // keeps no other state.
                this.labelShapeInfo.Visible = true;
                this.panelCanvas.Cursor = Cursors.Default;

                // The zoom happens only after a left drag that moved on both axes. A click, or a
                // purely horizontal or vertical drag, leaves the view as it was.
                if (this.mouseSelect && this.convCoord != null && e.Button == MouseButtons.Left && this.mouseStart.X != this.mouseEnd.X && this.mouseStart.Y != this.mouseEnd.Y)
                {
                    this.mouseSelect = false;

                    PointF l1 = new PointF();
                    PointF l2 = new PointF();
                    // Screen Y grows downward, so the larger Y is the bottom edge and maps to the
                    // world minimum: l1 becomes the bottom-left and l2 the top-right corner.
                    // Example: a drag from (40,200) to (140,100) gives l1 (40,200) and l2
                    // (140,100).
                    l1.X = Math.Min(this.mouseStart.X, this.mouseEnd.X);
                    l1.Y = Math.Max(this.mouseStart.Y, this.mouseEnd.Y);
                    l2.X = Math.Max(this.mouseStart.X, this.mouseEnd.X);
                    l2.Y = Math.Min(this.mouseStart.Y, this.mouseEnd.Y);

                    SpaceXYZ v1 = this.convCoord.ViewToLand(l1);
                    SpaceXYZ v2 = this.convCoord.ViewToLand(l2);

                    // Přidání hraniční podmínky.
                    this.convCoord.SetLandMinMax(v1, v2);
                    // After the window changes, the pixel caches must be rebuilt before painting,
                    // here and in every other view change.
                    CalculateScreenPoint(screenElement.all);
                    this.panelCanvas.Refresh();
                }
            }
        }

        /// <summary>
        ///  Pohyb kolečkem myši pro zoom.
        /// </summary>
        private void panelCanvas_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && convCoord != null && e.Delta != 0)
            {
                // Only the sign of Delta matters. Scrolling down enlarges the view extent by 1.9
                // (zoom out) and scrolling up shrinks it to 1/1.9 (zoom in), one step per event.
                double scale = 1.9;
                double change = 1;
                if (e.Delta < 0)
                {
                    change = scale;
                }
                else if (e.Delta > 0)
                {
                    change = 1 / scale;
                }

                // The new corners keep the world point under the cursor in place. The left edge
                // moves to screen x times (1 minus c), the right edge to x plus (width minus x)
                // times c, and Y follows the same rule with the screen flipped. Example: width
                // 400, x 100 and c 1.9 put the left edge at -90 and the right edge at 670, a span
                // of 760 = 400 x 1.9, with the cursor still a quarter of the way across.
                SpaceXYZ minView = this.convCoord.ViewToLand(new PointF((float)(e.X * (1.0 - change)), (float)((this.panelCanvas.Height - e.Y) * change + e.Y)));
                SpaceXYZ maxView = this.convCoord.ViewToLand(new PointF((float)((panelCanvas.Width - e.X) * change + e.X), (float)(e.Y * (1.0 - change))));

                this.convCoord.SetLandMinMax(minView, maxView);

                CalculateScreenPoint(screenElement.all);

                // The handler is attached only to panelCanvas, so sender is that panel.
                Panel panel = sender as Panel;
                panel.Refresh();
            }
        }

        /// <summary>
        /// Obnovení pohledu.
        /// </summary>
        private void panelCanvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && convCoord != null && e.Button == MouseButtons.Left)
            {
                // Null bounds restore the full extent ConvCoord was built with, the same reset as
                // Zoom All.
                convCoord.SetLandMinMax(null, null);
                CalculateScreenPoint(screenElement.all);
                this.Refresh();
            }
        }

        /// <summary>
        /// Stisknuto tlačítko myši.
        /// </summary>
        private void panelLegendAbove_MouseDown(object sender, MouseEventArgs e)
        {
            // Shared by the top legend and the preview. mouseLegendStart is in the client
            // coordinates of whichever control was pressed, and the drag is allowed when either is
            // shown.
            if (!this.DesignMode)
                if (this.visibleLegend == legendType.above || visibleDisplayCrossSection)
                {
                    this.mouseLegendStart = e.Location;
                    this.mouseLegendSelect = true;
                    this.panelLegendAbove.Focus();
                }
        }

        /// <summary>
        /// Pohni v legendě nahoře.
        /// </summary>
        private void panelLegendAbove_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && this.visibleLegend == legendType.above && this.mouseLegendSelect)
            {
                Point x = this.panelLegendAbove.Location;
                // The panel follows the cursor: its new location is the old one plus the cursor's
                // offset from the grab point, and because the panel moves with the cursor the grab
                // point stays under it. The result is clamped to 0 up to canvas width minus 80,
                // and 0 up to canvas height minus 60. Example: on a 500 px wide canvas an X of 470
                // is clamped to 420.
                int newX = x.X - this.mouseLegendStart.X + e.X;
                int newY = x.Y - this.mouseLegendStart.Y + e.Y;

                // Hraniční podmínka.
                if (newX < 0)
                    newX = 0;
                else if (newX > panelCanvas.Width - 80)
                    newX = panelCanvas.Width - 80;

                if (newY < 0)
                    newY = 0;
                else if (newY > panelCanvas.Height - 60)
                    newY = panelCanvas.Height - 60;

                this.panelLegendAbove.Location = new Point(newX, newY);
            }

        }

        /// <summary>
        /// Přesun okna příčného řezu.
        /// </summary>
        private void displayCrossSection_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && visibleDisplayCrossSection && this.mouseLegendSelect)
            {
                // Same follow-and-clamp rule as the top legend, but the preview is a child of
                // panelCanvas, and dragging needs only the preview to be visible.
                Point x = displayCrossSection.Location;
                int newX = x.X - this.mouseLegendStart.X + e.X;
                int newY = x.Y - this.mouseLegendStart.Y + e.Y;

                // Hraniční podmínka.
                if (newX < 0)
                    newX = 0;
                else if (newX > panelCanvas.Width - 80)
                    newX = panelCanvas.Width - 80;

                if (newY < 0)
                    newY = 0;
                else if (newY > panelCanvas.Height - 60)
                    newY = panelCanvas.Height - 60;

                this.displayCrossSection.Location = new Point(newX, newY);
            }

        }
        /// <summary>
        /// Uvolnění tlačítka myši.
        /// </summary>
        private void panelLegendAbove_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends dragging for both floating panels, which share the flag.
            if (!this.DesignMode)
                this.mouseLegendSelect = false;
        }

        /// <summary>
        /// Přibliž o 20%.
        /// </summary>
        private void toolStripMenuItemZoomIn_Click(object sender, EventArgs e)
        {
            // Each side moves inward by 20 percent of the current extent, leaving 60 percent of
            // it; changeScale does the arithmetic.
            this.changeScale(1.2, ScaleEnum.ScaleIn);
        }

        /// <summary>
        /// Oddal o 20%.
        /// </summary>
        private void toolStripMenuItemZoomOut_Click(object sender, EventArgs e)
        {
            // Each side moves outward by 20 percent of the current extent, giving 140 percent of
            // it.
            this.changeScale(1.2, ScaleEnum.ScaleOut);
        }

        /// <summary>
        /// Obnovení celé plochy.
        /// </summary>
        private void toolStripMenuItemZoomAll_Click(object sender, EventArgs e)
        {
            // Returns to the full extent measured by the last CalculateExtremumListShape.
            if (convCoord != null)
            {
                convCoord.SetLandMinMax(null, null);
                CalculateScreenPoint(screenElement.all);
                panelCanvas.Refresh();
            }
        }

        /// <summary>
        /// Je povolen nebo zakázán poměr zobrazební plochy.
        /// </summary>
        private void toolStripMenuItemScaleProportionalClick(bool stateChecked)
        {
            this.toolStripMenuItemScaleProportional.Checked = stateChecked;
            this.scaleProportionalToolStripMenuItem.Checked = stateChecked;

            // The menu items, the field and a live ConvCoord are kept in step. Assigning ScaleType
            // to ConvCoord resets its window to the full extent, so the current zoom is lost.
            this.scaleXYProportion = (stateChecked ? ConvCoord.ScaleTypeEnum.identicalXY : ConvCoord.ScaleTypeEnum.differentXY);

            if (this.convCoord != null)
            {
                this.convCoord.ScaleType = this.scaleXYProportion;
                CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Invalidate();
            }
        }

        /// <summary>
        /// Má zůstat poměr plochy zachován.
        /// </summary>
        private void toolStripMenuItemScaleProportional_Click(object sender, EventArgs e)
        {
            // With CheckOnClick the item has already toggled when Click fires, so Checked holds
            // the new state. The same holds for the context menu copy below.
            this.toolStripMenuItemScaleProportionalClick(this.toolStripMenuItemScaleProportional.Checked);
        }

        private void scaleProportionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripMenuItemScaleProportionalClick(this.scaleProportionalToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Zobrazovat legendu nahoře.
        /// </summary>
        private void showLegendAbowToolStripMenuItemClick(bool stateCheck)
        {
            this.toolStripMenuItemShowLegendAbove.Checked = stateCheck;
            this.showLegendToolStripMenuItem.Checked = stateCheck;
            // The menu reaches only two states: above when checked and none when not. The left
            // layout is reachable only through VisibleLegend.
            if (stateCheck)
                this.visibleLegend = BViewRoad.legendType.above;
            else if (!stateCheck)
                this.visibleLegend = legendType.none;
            this.LocateControl();
        }

        /// <summary>
        /// Zobrazovat legendu nahoře.
        /// </summary>
        private void showLegendAbowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The designer also wires contextMenuStrip.Click to this handler. For that sender the
            // cast gives null and nothing changes.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                bool stateCheck = item.Checked;
                showLegendAbowToolStripMenuItemClick(stateCheck);
            }
        }

        private void ViewRoad_Resize(object sender, EventArgs e)
        {
            this.LocateControl();
            // After the layout, the view receives the new canvas size and is reset to the full
            // extent, so zoom and pan do not survive a resize. (Point) uses the explicit
            // Size-to-Point conversion before the implicit widening to PointF.
            if (this.convCoord != null)
            {
                this.convCoord.SetResize((Point)this.panelCanvas.Size);
                this.convCoord.SetLandMinMax(null, null);      // Resize zapříčiní situaci,že zoom nebude pokračovat z minulých souřadnic.
            }
            // Also runs before any data exists; CalculateScreenPoint then only clears the hover
            // indicator.
            CalculateScreenPoint(screenElement.all);
            this.panelCanvas.Invalidate();
        }
        #endregion EndVievRoad


        #region PrivateMethod
        /// <summary>
        /// Rozloží panely a popisky.
        /// </summary>
        private void LocateControl()
        {
            // Lays everything out from the control's own size. The coordinate labels sit 200 and
            // 100 px from the right edge and 15 px above the bottom, and the canvas keeps
            // topMargin above it and 20 px below for those labels. Called by the legend setters
            // and on every resize.
            Color grayColor = System.Drawing.SystemColors.GrayText;

            // Popisky (text).
            this.labelX.Location = new Point(this.Width - 200, this.Height - 15);
            this.labelX.ForeColor = grayColor;

            this.labelY.Location = new Point(this.Width - 100, this.Height - 15);
            this.labelY.ForeColor = grayColor;

            // Kreslící plocha.
            this.panelCanvas.Location = new Point(this.padding - 1, this.topMargin + this.padding);

            if (this.visibleLegend == legendType.none)
            {
                this.panelCanvas.Size = new Size(this.Width - 2 * this.padding, this.Height - this.topMargin - 2 * this.padding - 20);

                this.panelLegend.Visible = false;
                this.panelLegendAbove.Visible = false;
            }
            else if (this.visibleLegend == legendType.left)
            {
                // Left mode reserves a 160 px legend column plus margins on the right side of the
                // control and gives the rest to the canvas.
                int legendWidth = 160;
                this.panelCanvas.Size = new Size(this.Width - legendWidth - 3 * padding - (2 * this.legendHorizontalMargin), this.Height - this.topMargin - 20);

                // Ovladací panel legend
                this.panelLegend.Visible = true;
                this.panelLegend.Location = new Point(this.Width - legendWidth - this.padding - this.legendHorizontalMargin, this.topMargin);
                this.panelLegend.Size = new Size(legendWidth, this.Height - this.topMargin - this.padding - 20);

                this.labelLandMaxX.Location = new Point(this.Width - 50 + 2 * this.padding, this.topMargin);

                this.panelLegendAbove.Visible = false;
            }
            else if (this.visibleLegend == legendType.above)
            {
                this.panelCanvas.Size = new Size(this.Width - 2 * this.padding, this.Height - this.topMargin - 2 * this.padding - 20);
                this.panelLegend.Visible = false;
                this.panelLegendAbove.Visible = true;
            }

            // The preview goes 210 px left of the canvas right edge and 180 px above its bottom,
            // computed from the canvas location and size. Example: a canvas at (-1, 30) sized 600
            // by 400 puts it at (389, 250).
            this.displayCrossSection.Location = new Point(this.panelCanvas.Location.X + this.panelCanvas.Width - 200 - 10, this.panelCanvas.Location.Y + this.panelCanvas.Height - 140 - 40);


            this.labelLandMaxX.Location = new Point(this.panelCanvas.Width - 50 + 2 * this.padding, this.topMargin);

            // The north arrow sits 50 px from the left and 60 px above the canvas bottom, inside
            // the canvas that owns it.
            this.pictureBoxNorth.Location = new Point(50, this.panelCanvas.Height - 60);
        }

        /// <summary>
        /// Využití pro konverzi čísel na řetězcje.
        /// </summary>
        private string GetString(double value)
        {
            // Every number shown in the view passes through this station formatter, from the
            // readout to the scale ticks and station labels, so all of them follow the display
            // units of the extension.
            return this.Extension.UnitsBridge.FormatStation(value);
        }
        /// <summary>
        /// Hodnota staničení v zobrazovaných jednotkách.
        /// </summary>
        private double GetValue(double value)
        {
            return this.Extension.UnitsBridge.AsDisplayStation(value);
        }
        /// <summary>
        /// Zaokrouhlení staničení.
        /// </summary>
        private double Round(double value)
        {
            return this.Extension.UnitsBridge.RoundStation(value);
        }

        /// <summary>
        /// Vrací obdélník určen levu dolním a pravým vrchním bodem.
        /// </summary>
        private Rectangle PointToRectangle(Point value1, Point value2, Point? value3)
        {
            // Smallest rectangle containing two or three points, sized by plain coordinate
            // differences. Points (10,10) and (50,40) give 40 by 30, so the far edges fall
            // outside; callers add 1 when they must include them.
            Point l1 = new Point();
            Point l2 = new Point();
            Point p3 = new Point();

            l1.X = Math.Min(value1.X, value2.X);
            l1.Y = Math.Min(value1.Y, value2.Y);
            l2.X = Math.Max(value1.X, value2.X);
            l2.Y = Math.Max(value1.Y, value2.Y);

            if (value3 == null)
            {
                return new Rectangle(l1.X, l1.Y, l2.X - l1.X, l2.Y - l1.Y);
            }

            p3 = value3.Value;

            l1.X = Math.Min(l1.X, p3.X);
            l1.Y = Math.Min(l1.Y, p3.Y);
            l2.X = Math.Max(l2.X, p3.X);
            l2.Y = Math.Max(l2.Y, p3.Y);

            return new Rectangle(l1.X, l1.Y, l2.X - l1.X, l2.Y - l1.Y);
        }

        /// <summary>
        /// Zoom in, zoom out, podle ScaleEnum.ScaleIn.
        /// </summary>
        private void changeScale(double scale, ScaleEnum scaleType)
        {
            // Works on the current window, not the full extent, so repeated calls compound: two
            // zoom-ins from a width of 200 give 120 and then 72.
            if (convCoord != null)
            {
                double minViewX = convCoord.LandMin.X;
                double minViewY = convCoord.LandMin.Y;
                double maxViewX = convCoord.LandMax.X;
                double maxViewY = convCoord.LandMax.Y;

                // The offset is -0.2 of the extent for scale 1.2.
                // Example: X from 100 to 300 gives offSetX = -40, so ScaleIn yields 140 to 260 and
                // ScaleOut 60 to 340.
                double offSetX = (maxViewX - minViewX) * (1 - scale);
                double offSetY = (maxViewY - minViewY) * (1 - scale);

                SpaceXYZ min = new SpaceXYZ();
                SpaceXYZ max = new SpaceXYZ();

                if (scaleType == ScaleEnum.ScaleOut)
                {
                    min = new SpaceXYZ(minViewX + offSetX, minViewY + offSetY, 1);
                    max = new SpaceXYZ(maxViewX - offSetX, maxViewY - offSetY, 1);
                }
                else if (scaleType == ScaleEnum.ScaleIn)
                {
                    min = new SpaceXYZ(minViewX - offSetX, minViewY - offSetY, 1);
                    max = new SpaceXYZ(maxViewX + offSetX, maxViewY + offSetY, 1);
                }

                // SetLandMinMax may still widen one axis to keep identical scales. It may also put
                // back an axis whose scale would leave the range 0.005 to 1000 pixels per unit,
                // which is what limits zooming.
                convCoord.SetLandMinMax(min, max);
                CalculateScreenPoint(screenElement.all);

                this.panelCanvas.Refresh();
            }
        }

        /// <summary>
        /// Pokud není veškerý obsah spravný false.
        /// </summary>
        private bool IsCorrectSpaceXYZ(List<SpaceXYZ> listSpaceXYZ)
        {
            foreach (SpaceXYZ item in listSpaceXYZ)
            {
                if (item != null && item.X != Double.NaN && item.Y != Double.NaN && item.Z != Double.NaN) continue;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pokud není veškerý obsah spravný false.
        /// </summary>
        private bool IsCorrectSpaceXYZ(List<List<SpaceXYZ>> listListSpaceXYZ)
        {
            foreach (List<SpaceXYZ> lst in listListSpaceXYZ)
            {
                foreach (SpaceXYZ item in lst)
                {
                    if (item != null && item.X != Double.NaN && item.Y != Double.NaN && item.Z != Double.NaN) continue;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Pokud není veškerý obsah spravný false.
        /// </summary>
        private bool IsCorrectSpaceXYZ(SpaceXYZ spaceXYZ)
        {
            if (spaceXYZ == null || spaceXYZ.X == Double.NaN || spaceXYZ.Y == Double.NaN || spaceXYZ.Z == Double.NaN)
                return false;
            return true;
        }

        /// <summary>
        /// Přidá data silnic.
        /// </summary>
        private void AddDataRoads()
        {
            // Builds two rows per alignment of every road: the main polyline and a row of
            // cross-section stations. Both are colored by the alignment's index within its road,
            // so the first alignment of each road shares a color. roads must be set. The method
            // ends by rebuilding the view to the full extent and painting.
            Shape shape;
            if (roads.Count > 0)
            {
                int rCount = 0;
                string roadName;
                string alignName;
                foreach (RoadDefinition road in roads)
                {
                    int aCount = 0;

                    // rCount and aCount advance in step with the two foreach loops, so
                    // roads[rCount].Alignments[aCount] is always the current item.
                    foreach (Alignment item in roads[rCount].Alignments)
                    {
                        // An empty name falls back to the localized no-name text followed by the
                        // road or alignment index; for example, the third alignment gets index 2
                        // appended.
                        roadName = road.Name == null || road.Name == string.Empty ? (REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadNonName + rCount.ToString()) : road.Name;
                        alignName = item.Name == null || item.Name == string.Empty ? (REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadNonName + aCount.ToString()) : item.Name;
                        shape = new Shape(rCount, roadName, aCount, alignName, Shape.ShapeTypeEnum.Alignment);
                        if (aCount < listColor.Count)
                            shape.ShapeColor = listColor[aCount];
                        // The polyline comes from the alignment's main points. A null result
                        // leaves the alignment row out of listShape.
                        shape.ListSpaceXYZ = roads[rCount].Alignments[aCount].GetMainAlignmentPoints();
                        IsCorrectSpaceXYZ(shape.ListSpaceXYZ);
                        if (shape.ListSpaceXYZ != null)
                        {
                            shape.SpaceXYZMax = SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                            shape.SpaceXYZMin = SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                            this.listShape.Add(shape);
                        }

                        // XS.
                        shape = new Shape(rCount, roadName, aCount, alignName, Shape.ShapeTypeEnum.CrossSection);
                        if (aCount < listColor.Count)
                            shape.ShapeColor = listColor[aCount];
                        shape.ListCrossSection = roads[rCount].Alignments[aCount].PureCrossSectionsList;

                        double sta;
                        List<SpaceXYZ> lstSpc = new List<SpaceXYZ>();
                        BindingList<CrossSection> lstCrn = new BindingList<CrossSection>();
                        List<double?> lstAngle = new List<double?>();
                        double[] d = null;

                        // Sort.
                        RoadDataModel.Road.CrossSectionCollection crossSections = roads[rCount].Alignments[aCount].PureCrossSectionsList;
                        crossSections.SortCrossSectionsBySTA();

                        // Načtení bodů na alignu.
                        foreach (CrossSection cs in crossSections)
                        {
                            sta = cs.Sta;
                            // Each station is located on the alignment. Stations for which no
                            // point is found are left out of all three lists together, which keeps
                            // ListCrossSection, ListSpaceXYZ and AngleTangent index-aligned, as
                            // drawShape requires.
                            SpaceXYZ spzCrs = roads[rCount].Alignments[aCount].GetPointAtLength(sta);
                            if (spzCrs != null)
                            {
                                if (spzCrs.HorizontalSegment != null)
                                    d = spzCrs.HorizontalSegment.GetTangentParameters(spzCrs);
                                lstCrn.Add(cs);
                                lstSpc.Add(spzCrs);

                                if (d != null && d.Length == 3)
                                {
                                    // The tick angle is minus the arctangent of the first tangent
                                    // parameter over the second; drawShape turns it into the tick
                                    // direction with sine and cosine. Example: parameters 1 and 1
                                    // give -pi/4.
                                    lstAngle.Add(-Math.Atan(d[0] / d[1]));
                                }
                                else
                                    lstAngle.Add(null);
                            }
                        }
                        IsCorrectSpaceXYZ(lstSpc);
                        if (shape.ListSpaceXYZ != null)
                        {
                            // The row keeps only the sections that were located, replacing the
                            // full collection assigned above.
                            shape.ListCrossSection = lstCrn;
                            shape.ListSpaceXYZ = lstSpc;
                            shape.AngleTangent = lstAngle;
                            shape.SpaceXYZMax = SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                            shape.SpaceXYZMin = SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                            this.listShape.Add(shape);
                        }
                        aCount++;
                    }
                    rCount++;
                }

                // convCoord is rebuilt from all rows, so any previous zoom is discarded.
                convCoord = CalculateExtremumListShape();

                CalculateScreenPoint(screenElement.all);
                panelCanvas.Refresh();
            }
        }

        /// <summary>
        /// Přidá ListSpaseXYZ.
        /// </summary>
        private void AddListSpaceXYZ(string _roadName, int _roadID, string _alignName, int _alignID, int _listPartID, bool visibleLineName, List<SpaceXYZ> _listSpaceXYZ, ViewDirection _viewDirection)
        {
            // Null input adds nothing. In elevation each point becomes (station Length, height Z,
            // 0), so the longitudinal profile is plotted, and points without Z are dropped.
            if (_listSpaceXYZ != null)
            {
                if (_alignName == null)
                    _alignName = string.Empty;

                Shape shape = new Shape(_roadID, _roadName, _alignID, _alignName, Shape.ShapeTypeEnum.Alignment);
                // A negative ID, as used for data without an alignment, takes palette entry 0. IDs
                // past the end of the 21-entry palette keep Shape's default black. PutRandomColors
                // later recolors every row whose ID is -1.
                if (_alignID < listColor.Count)
                {
                    if (_alignID < 0)
                        shape.ShapeColor = listColor[0];
                    else
                        shape.ShapeColor = listColor[_alignID];
                }

                // V bokorysném pohledu se použije staničení a výška.
                if (_viewDirection == ViewDirection.elevation)
                {
                    List<SpaceXYZ> list = new List<SpaceXYZ>();
                    foreach (SpaceXYZ item in _listSpaceXYZ)
                    {
                        if (item.Z != null) // Jen ty co mají výšku.
                            list.Add(new SpaceXYZ(item.Length, item.Z.Value, 0));
                    }
                    _listSpaceXYZ = list;
                }

                shape.Direction = _viewDirection == ViewDirection.plane ? Shape.DirectionEnum.Plane : Shape.DirectionEnum.Elevation;
                // ListPartID groups rows for ConnectLine. Since it is 0 or more here, these rows
                // never appear in the AllRoad legend, which lists only rows with a negative
                // ListPartID.
                shape.ListPartID = _listPartID;
                shape.ListSpaceXYZ = _listSpaceXYZ;
                shape.VisibleName = visibleLineName;
                shape.SpaceXYZMax = SpaceXYZExtremum(_listSpaceXYZ, true);
                shape.SpaceXYZMin = SpaceXYZExtremum(_listSpaceXYZ, false);
                this.listShape.Add(shape);
            }
        }

        /// <summary>
        /// Přídá data XS.
        /// </summary>
        private void AddDateCrossSection(string _roadName, int _roadID, string _alignName, int _alignID, BindingList<CrossSection> _listCrossSection, ViewDirection _viewDirection)
        {
            // Builds one cross-section row from each section's CenterPoint, skipping sections
            // without one; the station value comes from Sta.
            if (_alignName == null)
                _alignName = string.Empty;

            Shape shape = new Shape(_roadID, _roadName, _alignID, _alignName, Shape.ShapeTypeEnum.CrossSection);
            if (_alignID > -1 && _alignID < listColor.Count)
                shape.ShapeColor = listColor[_alignID];
            else
                shape.ShapeColor = listColor[0];

            SpaceXYZ value;
            // Načtení bodů na alignu.
            double sta;
            BindingList<CrossSection> lstCrn = new BindingList<CrossSection>();
            List<SpaceXYZ> lstSpc = new List<SpaceXYZ>();
            List<double?> lstAngle = new List<double?>();
            double[] d = null;

            foreach (CrossSection cs in _listCrossSection)
            {
                sta = cs.Sta;
                value = cs.CenterPoint;
                if (value == null)
                    continue;

                // Plan rows store the centre point and a tangent angle from the horizontal
                // segment, used for the ticks.
                if (_viewDirection == ViewDirection.plane)
                {
                    lstCrn.Add(cs);
                    lstSpc.Add(value);

                    if (value.HorizontalSegment != null)
                        d = value.HorizontalSegment.GetTangentParameters(value);

                    if (d != null && d.Length == 3)
                    {
                        lstAngle.Add(-Math.Atan(d[0] / d[1]));
                    }
                    else
                        lstAngle.Add(null);
                }
                else if (_viewDirection == ViewDirection.elevation)
                {
                    // Elevation rows plot (station, height, 0) for sections that have a height.
                    // drawShape ignores tangent angles for elevation rows and draws a small circle
                    // at each station.
                    if (value.Z != null)
                    {
                        lstCrn.Add(cs);
                        lstSpc.Add(new SpaceXYZ(sta, value.Z.Value, 0));

                        if (value != null && value.VerticalSegment != null)
                        {
                            if (value.VerticalSegment != null)
                                d = value.VerticalSegment.GetTangentParameters(value);

                            if (d != null && d.Length == 3)
                            {
                                lstAngle.Add(-Math.Atan(d[0] / d[1]));
                            }
                        }
                        else
                            lstAngle.Add(null);
                    }
                }
            }
            IsCorrectSpaceXYZ(lstSpc);
            if (shape.ListSpaceXYZ != null)
            {
                shape.Direction = _viewDirection == ViewDirection.plane ? Shape.DirectionEnum.Plane : Shape.DirectionEnum.Elevation;
                shape.ListCrossSection = lstCrn;
                shape.ListSpaceXYZ = lstSpc;
                shape.SpaceXYZMax = SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                shape.SpaceXYZMin = SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                shape.AngleTangent = lstAngle;
                this.listShape.Add(shape);
            }
        }

        /// <summary>
        /// Další data z úseku trasy.
        /// </summary>
        private void AddDateAlignPart(string _roadName, int _roadID, int _alignID, AlignmentPart _alignmentPart)
        {
            // Adds a part's polyline and its cross-section row. Each row gets a new ListPartID
            // from listShapePart, so one call advances the counter by two. Nothing is repainted
            // here; the public wrappers repaint.
            string partName = _alignmentPart.Name == null ? string.Empty : _alignmentPart.Name;

            // Trasa.
            Shape shape = new Shape(_roadID, _roadName, _alignID, partName, Shape.ShapeTypeEnum.Alignment);
            if (_alignID > -1 && _alignID < listColor.Count)
                shape.ShapeColor = listColor[_alignID];
            else
                shape.ShapeColor = listColor[0];
            shape.ListSpaceXYZ = _alignmentPart.GetMainAlignmentPoints();
            if (shape.ListSpaceXYZ != null)
            {
                shape.SpaceXYZMax = SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                shape.SpaceXYZMin = SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                // listShapePart starts at -1. The guard lifts it to 0, so the first part's
                // polyline gets 1 and its station row gets 2.
                if (listShapePart < 0)
                    listShapePart = 0;
                listShapePart++;
                shape.ListPartID = listShapePart;
                this.listShape.Add(shape);
            }

            // XS.
            shape = new Shape(_roadID, _roadName, _alignID, partName, Shape.ShapeTypeEnum.CrossSection);
            if (_alignID > -1 && _alignID < listColor.Count)
                shape.ShapeColor = listColor[_alignID];
            else
                shape.ShapeColor = listColor[0];

            double sta;
            List<SpaceXYZ> lstSpc = new List<SpaceXYZ>();
            BindingList<CrossSection> lstCrn = new BindingList<CrossSection>();
            List<double?> lstAngle = new List<double?>();
            double[] d = null;

            // Načtení bodů na alignu.
            foreach (CrossSection cs in _alignmentPart.CrossSections)
            {
                sta = cs.Sta;

                SpaceXYZ spzCrs = _alignmentPart.GetPointAtLength(sta);
                if (spzCrs != null)
                {
                    lstCrn.Add(cs);
                    lstSpc.Add(spzCrs);
                    if (spzCrs.HorizontalSegment != null)
                        d = spzCrs.HorizontalSegment.GetTangentParameters(spzCrs);

                    if (d != null && d.Length == 3)
                    {
                        lstAngle.Add(-Math.Atan(d[0] / d[1]));
                    }
                    else
                        lstAngle.Add(null);
                }
            }
            shape.ListCrossSection = lstCrn;
            shape.ListSpaceXYZ = lstSpc;
            shape.AngleTangent = lstAngle;
            // With widths shown, drawShape scales each station tick to the section's left and
            // right widths instead of a fixed 5 px.
            shape.VisibleWidthCrossSection = true;
            if (listShapePart < 0)
                listShapePart = 0;
            listShapePart++;
            shape.ListPartID = listShapePart;
            if (shape.ListSpaceXYZ != null)
            {
                shape.SpaceXYZMax = SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                shape.SpaceXYZMin = SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                this.listShape.Add(shape);
            }

            // The view is rebuilt to the full extent, including the new part.
            convCoord = CalculateExtremumListShape();
            CalculateScreenPoint(screenElement.all);
        }

        /// <summary>
        /// Další data Alignment.
        /// </summary>
        private void AddDateAlign(string _roadName, int _roadID, int _alignID, Alignment _alignment)
        {
            // Adds the same pair of rows as AddDataRoads, for one alignment and without sorting
            // the sections. No tangent angles are stored, so drawShape draws the stations as
            // circles.
            string alignName = _alignment.Name == null || _alignment.Name == string.Empty ? (REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadNonName + _alignID.ToString()) : _alignment.Name;

            // Trasa.
            Shape shape = new Shape(_roadID, _roadName, _alignID, alignName, Shape.ShapeTypeEnum.Alignment);
            if (_alignID < listColor.Count)
                shape.ShapeColor = listColor[_alignID];
            shape.ListSpaceXYZ = _alignment.GetMainAlignmentPoints();
            shape.SpaceXYZMax = SpaceXYZExtremum(shape.ListSpaceXYZ, true);
            shape.SpaceXYZMin = SpaceXYZExtremum(shape.ListSpaceXYZ, false);
            this.listShape.Add(shape);

            // XS.
            shape = new Shape(_roadID, _roadName, _alignID, alignName, Shape.ShapeTypeEnum.CrossSection);
            if (_alignID < listColor.Count)
                shape.ShapeColor = listColor[_alignID];
            shape.ListCrossSection = _alignment.PureCrossSectionsList;

            double sta;
            List<SpaceXYZ> lSpaceNotNull = new List<SpaceXYZ>();
            BindingList<CrossSection> lstCrn = new BindingList<CrossSection>();

            foreach (CrossSection cs in _alignment.PureCrossSectionsList)
            {
                sta = cs.Sta;
                SpaceXYZ spzCrs = _alignment.GetPointAtLength(sta);
                if (spzCrs != null)
                {
                    lstCrn.Add(cs);
                    lSpaceNotNull.Add(spzCrs);
                }
            }

            shape.ListCrossSection = lstCrn;
            shape.ListSpaceXYZ = lSpaceNotNull;
            if (shape.ListSpaceXYZ != null)
            {
                shape.SpaceXYZMax = SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                shape.SpaceXYZMin = SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                this.listShape.Add(shape);
            }

            convCoord = CalculateExtremumListShape();
            CalculateScreenPoint(screenElement.all);
        }

        /// <summary>
        /// Panel s obrazkem legendy.
        /// </summary>
        private void pictureBoxLegendAbove_Paint(object sender, PaintEventArgs e)
        {
            // The legend is drawn straight into the picture box's paint graphics, and the box then
            // takes the measured size. The panel fits around it with 3 and 2 px of slack; when the
            // legend is taller than 220 px, the panel stays 220 high and 20 px wider.
            if (visibleLegend == legendType.above)
            {
                Size size = createLegend(e.Graphics);
                pictureBoxLegendAbove.Size = new Size(size.Width, size.Height);
                panelLegendAbove.Size = size.Height > 220 ? new Size(size.Width + 20, 220) : new Size(size.Width + 3, size.Height + 2);
            }
        }

        /// <summary>
        /// Panel s legendou.
        /// </summary>
        private void groupBoxLegend_Paint(object sender, PaintEventArgs e)
        {
            // In left mode the same drawing goes into the group box, and the returned size is not
            // used.
            if (!this.DesignMode && visibleLegend == legendType.left)
                createLegend(e.Graphics);
        }

        /// <summary>
        /// Vtvoří a legendu a vrátí skutečnou velikost potřebnou k jejímu vytvoření.
        /// </summary>
        private Size createLegend(Graphics graphics)
        {
            // Rows go down from y 30 in 20 px steps, each with a sample from x 10 to 32 and its
            // text 10 px to the right. The returned width is the text start plus the widest text
            // plus 10, and the height is the last row's y plus 10. Example: two rows with a widest
            // text of 100 px give 152 by 80.
            Font font = new Font("Microsoft Sans Serif", 8);
            SolidBrush brushTxt = new SolidBrush(Color.Black);
            Size textSize = new Size();
            Pen penLine = null;
            Point lineStart = new Point(10, 30);
            Point lineEnd = new Point(32, 30);
            int lineSingle = 20;

            if (this.listShape != null && this.listShape.Count > 0)
            {
                // Fixed modes: Road shows one road row; RoadProfil and RoadAndTerrain show a
                // profile row, and RoadAndTerrain adds a terrain row. The road sample uses the
                // same color as palette entry 0.
                if (legendContent == LegendContentType.Road || legendContent == LegendContentType.RoadProfil || legendContent == LegendContentType.RoadAndTerrain)
                {
                    float widthLine = 10;
                    penLine = new Pen(Color.FromArgb(0x33, 0x99, 0xff), widthLine);
                    string text = legendContent == LegendContentType.Road ? REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadLegend_Road : REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadLegend_RoadProfile;
                    graphics.DrawLine(penLine, lineStart, lineEnd);
                    graphics.DrawString(text, font, brushTxt, lineEnd.X + 10, lineEnd.Y - 6);
                    Size textSizeNow = TextRenderer.MeasureText(text, font);
                    if (textSizeNow.Width > textSize.Width)
                        textSize.Width = textSizeNow.Width;

                    lineStart.Y += lineSingle;
                    lineEnd.Y += lineSingle;
                }

                // Zobrazí text o terénu.
                if (legendContent == LegendContentType.RoadAndTerrain)
                {
                    float widthLine = 10;
                    string text = REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadLegend_TerainProfile;
                    penLine = new Pen(Color.FromArgb(153, 204, 0), widthLine);
                    graphics.DrawLine(penLine, lineStart, lineEnd);
                    graphics.DrawString(text, font, brushTxt, lineEnd.X + 10, lineEnd.Y - 6);
                    Size textSizeNow = TextRenderer.MeasureText(text, font);
                    if (textSizeNow.Width > textSize.Width)
                        textSize.Width = textSizeNow.Width;
                    lineStart.Y += lineSingle;
                    lineEnd.Y += lineSingle;
                }

                // AllRoad lists each visible row that has computed pixels, at least one point and
                // a negative ListPartID; rows that were given a ListPartID by the list or part
                // methods are left out. Alignments show a horizontal sample, and station rows show
                // a short vertical tick with the localized stations suffix.
                if (legendContent == LegendContentType.AllRoad)
                {
                    foreach (Shape item in this.listShape)
                    {
                        if (item.ListPartID < 0 && item.Visible && item.Available && item.ListSpaceXYZ.Count > 0)
                        {
                            // The sample's width follows the row's line width, capped at 10 px.
                            float widthLine = item.WidthLine < 10 ? item.WidthLine : 10;
                            penLine = new Pen(item.ShapeColor, widthLine);

                            // Uživatelké jméno je v AlignName
                            string text = item.AlignName;
                            if (text == null) text = string.Empty;

                            if (item.ShapeType == Shape.ShapeTypeEnum.Alignment)
                            {
                                graphics.DrawLine(penLine, lineStart, lineEnd);
                            }

                            if (item.ShapeType == Shape.ShapeTypeEnum.CrossSection)
                            {
                                graphics.DrawLine(penLine, new PointF(lineStart.X + 10, lineStart.Y - 10), new PointF(lineStart.X + 10, lineStart.Y + 6));
                                text += " " + REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadStations;
                            }
                            graphics.DrawString(text, font, brushTxt, lineEnd.X + 10, lineEnd.Y - 6);

                            lineStart.Y += lineSingle;
                            lineEnd.Y += lineSingle;

                            Size textSizeNow = TextRenderer.MeasureText(text, font);
                            if (textSizeNow.Width > textSize.Width)
                                textSize.Width = textSizeNow.Width;

                            penLine.Dispose();
                        }
                    }
                }
            }

            #region BeginOdkazníky
            // Marker samples shift 10 px right so their vertical stroke stands near the middle of
            // the line samples.
            lineStart.X += 10;

            // One row per marker type present, in the order the types first appear in listMarker.
            // Each flag stops a second row for the same type, and circle markers get no row.
            if (listMarker != null && listMarker.Count > 0)
            {
                bool isAbutment = false;
                bool isPier = false;
                bool isTrim = false;
                bool isFree = false;
                string text;
                foreach (var item in listMarker)
                {
                    if (!isAbutment && item.MarkerType == Marker.MarkerTypeEnum.Abutment)
                    {
                        penLine = new Pen(item.Color, item.Width);
                        graphics.DrawLine(penLine, new PointF(lineStart.X, lineStart.Y - 6), new PointF(lineStart.X, lineStart.Y + 10));
                        text = REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadAbutment;
                        graphics.DrawString(text, font, brushTxt, lineEnd.X + 10, lineEnd.Y - 6);
                        lineStart.Y += lineSingle;
                        lineEnd.Y += lineSingle;
                        Size textSizeNow = TextRenderer.MeasureText(text, font);
                        if (textSizeNow.Width > textSize.Width)
                            textSize.Width = textSizeNow.Width;
                        isAbutment = true;
                        penLine.Dispose();
                        continue;
                    }

                    if (!isPier && item.MarkerType == Marker.MarkerTypeEnum.Pier)
                    {
                        penLine = new Pen(item.Color, item.Width);
                        graphics.DrawLine(penLine, new PointF(lineStart.X, lineStart.Y - 6), new PointF(lineStart.X, lineStart.Y + 10));
                        text = REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadPier;
                        graphics.DrawString(text, font, brushTxt, lineEnd.X + 10, lineEnd.Y - 6);
                        lineStart.Y += lineSingle;
                        lineEnd.Y += lineSingle;
                        Size textSizeNow = TextRenderer.MeasureText(text, font);
                        if (textSizeNow.Width > textSize.Width)
                            textSize.Width = textSizeNow.Width;
                        isPier = true;
                        penLine.Dispose();
                        continue;
                    }

                    if (!isTrim && item.MarkerType == Marker.MarkerTypeEnum.Trim)
                    {
                        penLine = new Pen(item.Color, item.Width);
                        graphics.DrawLine(penLine, new PointF(lineStart.X, lineStart.Y - 6), new PointF(lineStart.X, lineStart.Y + 10));
                        text = REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadTrim;
                        graphics.DrawString(text, font, brushTxt, lineEnd.X + 10, lineEnd.Y - 6);
                        lineStart.Y += lineSingle;
                        lineEnd.Y += lineSingle;
                        Size textSizeNow = TextRenderer.MeasureText(text, font);
                        if (textSizeNow.Width > textSize.Width)
                            textSize.Width = textSizeNow.Width;
                        isTrim = true;
                        penLine.Dispose();
                        continue;
                    }

                    if (!isFree && item.MarkerType == Marker.MarkerTypeEnum.Free)
                    {
                        penLine = new Pen(item.Color, item.Width);
                        graphics.DrawEllipse(penLine, lineStart.X - 2, lineStart.Y - 2, 4, 4);
                        text = REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadMarkerFree;
                        graphics.DrawString(text, font, brushTxt, lineEnd.X + 10, lineEnd.Y - 6);
                        lineStart.Y += lineSingle;
                        lineEnd.Y += lineSingle;
                        Size textSizeNow = TextRenderer.MeasureText(text, font);
                        if (textSizeNow.Width > textSize.Width)
                            textSize.Width = textSizeNow.Width;
                        isFree = true;
                        penLine.Dispose();
                    }
                }
                font.Dispose();
                brushTxt.Dispose();
            }
            #endregion EndOdkazníky

            return new Size(lineEnd.X + textSize.Width + 20, lineEnd.Y + 10);
        }


        /// <summary>
        /// Pokud jsou objekty větší než hraniční podmínky, pak je hodnota nastavena jako meze.
        /// field - field se vstupem a výstupem
        /// boundaryMin - minimální mez hranice
        /// boundaryMax - maximální mez hranice
        /// </summary>
        private static SpaceXYZ envelope(SpaceXYZ field, SpaceXYZ boundaryMin, SpaceXYZ boundaryMax)
        {
            // Any null argument gives null.
            if (field == null || boundaryMin == null || boundaryMax == null)
                return null;

            // V limitu 1000 m.
            double limit = 1000.0;
            double tmpX = field.X;
            if (field.X < boundaryMin.X - limit) { field.X = boundaryMin.X; } else if (field.X > boundaryMax.X + limit) { field.X = boundaryMax.X; }

            double tmpY = field.Y;
            if (field.Y < boundaryMin.Y - limit) { field.Y = boundaryMin.Y; } else if (field.Y > boundaryMax.Y + limit) { field.Y = boundaryMax.Y; }

            return new SpaceXYZ(tmpX, tmpY, 0);
        }

        /// <summary>
        /// Vrací zobrazení listShape s ohledme na prohlížené okno.
        /// </summary>
        private ConvCoord CalculateExtremumListShape()
        {
            // Builds the full-extent view. It takes the box around all rows' SpaceXYZMin and
            // SpaceXYZMax, or the terrain bounds when there are no rows and terrain is visible,
            // and includes the terrain rectangle when that is visible. The box is then widened on
            // each side by 15 percent of its width and height. The new ConvCoord is also stored in
            // convCoord here.
            SpaceXYZ max = new SpaceXYZ(0, 0, 0);
            SpaceXYZ min = new SpaceXYZ(0, 0, 0);
            bool isFound = false;
            if (listShape != null && listShape.Count > 0)
            {
                List<SpaceXYZ> listMin = new List<SpaceXYZ>();
                List<SpaceXYZ> listMax = new List<SpaceXYZ>();
                foreach (var item in listShape)
                {
                    // Rows without world points are left out, so they do not pull the box toward
                    // the origin, which is what SpaceXYZExtremum returns for an empty list.
                    if (item.ListSpaceXYZ.Count > 0)
                    {
                        listMin.Add(item.SpaceXYZMin);
                        listMax.Add(item.SpaceXYZMax);
                    }
                }

                min = SpaceXYZExtremum(listMin, false);
                max = SpaceXYZExtremum(listMax, true);

                if (rectTerrain != null && visibleRectTerrain)
                {
                    SpaceXYZ minTerrain = SpaceXYZExtremum(rectTerrain, false);
                    SpaceXYZ maxTerrain = SpaceXYZExtremum(rectTerrain, true);

                    min = envelope(minTerrain, min, max);
                    max = envelope(maxTerrain, min, max);
                }
                isFound = true;
            }
            else if (visibleTerrain && listTerrain != null && listTerrain.Land.Count != 0)
            {
                if (visibleTerrain && listTerrain != null && listTerrain.Land.Count > 0 && listTerrain.LandMin != null && listTerrain.LandMax != null)
                {
                    min = listTerrain.LandMin;
                    max = listTerrain.LandMax;

                    if (rectTerrain != null && visibleRectTerrain)
                    {
                        SpaceXYZ minTerrain = SpaceXYZExtremum(rectTerrain, false);
                        SpaceXYZ maxTerrain = SpaceXYZExtremum(rectTerrain, true);

                        min = envelope(minTerrain, min, max);
                        max = envelope(maxTerrain, min, max);
                    }


                    isFound = true;
                }
            }

            if (isFound)
            {
                // Rámeček je o 15 procent větší pro select.
                double dblOffSet = Math.Abs(max.X - min.X) * 0.15;
                // Example: X from 100 to 300 gives an offset of 30, so the box becomes 70 to 330.
                min.X = min.X - dblOffSet;
                max.X = max.X + dblOffSet;
                dblOffSet = Math.Abs(max.Y - min.Y) * 0.15;
                min.Y = min.Y - dblOffSet;
                max.Y = max.Y + dblOffSet;

                // The scale type comes from the main menu item's Checked state, and the viewport
                // is the canvas size in pixels.
                ConvCoord.ScaleTypeEnum scale = this.toolStripMenuItemScaleProportional.Checked ? ConvCoord.ScaleTypeEnum.identicalXY : ConvCoord.ScaleTypeEnum.differentXY;
                return convCoord = new ConvCoord(new PointF((float)this.panelCanvas.Width, (float)this.panelCanvas.Height), min, max, scale);
            }

            // With nothing to show, a default view of 0 to 10 on a 10 px viewport is returned, and
            // callers store it in convCoord.
            return new ConvCoord();
        }

        /// <summary>
        /// Přepočítá souřadnice objektů na body obrazovky.
        /// </summary>
        private void CalculateScreenPoint(screenElement scrElement)
        {
            // Rebuilds the pixel caches after any data or view change; painting and hit-testing
            // read only these caches. The hover indicator is cleared first because its stored
            // pixel position would be stale.
            indicateMousePointShape.X = int.MaxValue;

            if (convCoord != null)
            {
                // shape also refreshes markers and terrain below, marker and terrain refresh only
                // their own part, and all refreshes everything.
                if (scrElement == screenElement.all || scrElement == screenElement.shape)
                {
                    if (listShape != null && listShape.Count > 0)
                    {
                        // Selector width is twice the data model's default line width, converted
                        // to pixels at the current X scale and rounded, so selector bands grow as
                        // you zoom in. 21 px is used when the result is NaN.
                        float linewidth = (float)Math.Round(convCoord.LandToViewLengthX(2 * RoadDataModel.Common.Constants.DefaultLineWidth));
                        if (Double.IsNaN(linewidth)) { linewidth = 21; }

                        foreach (var item in listShape)
                        {
                            // Rows without world points keep their old Points and Available flag.
                            if (item.ListSpaceXYZ.Count > 0)
                            {
                                List<PointF> list = new List<PointF>();

                                foreach (SpaceXYZ pt in item.ListSpaceXYZ)
                                {
                                    list.Add(convCoord.LandToView(pt));
                                }

                                // Points is index-aligned with ListSpaceXYZ, which the hover
                                // station text and the station labels rely on. Available lets
                                // drawShape draw the row.
                                item.Points = list.ToArray();	// Souřadnice na obrazovce.
                                item.Available = true;
                                // Selectors get a fixed semi-transparent color and the
                                // zoom-dependent width on every recalculation, so their hit band
                                // follows the zoom.
                                if (item.SelectorID > 0)
                                {
                                    item.ShapeColor = Color.FromArgb(50, 102, 102, 102);
                                    item.WidthLine = linewidth;

                                }
                            }
                        }
                    }
                }

                if (scrElement == screenElement.all || scrElement == screenElement.shape || scrElement == screenElement.marker)
                {
                    if (listMarker != null && listMarker.Count > 0)
                    {
                        foreach (var item in listMarker)
                        {
                            // A marker needs all three world points; a marker with any of them
                            // missing keeps its old pixels.
                            if (item.SpaceXYZCenter != null && item.SpaceXYZStart != null && item.SpaceXYZEnd != null)
                            {
                                item.ScreenXYCenter = convCoord.LandToView(item.SpaceXYZCenter);
                                item.ScreenXYStart = convCoord.LandToView(item.SpaceXYZStart);
                                item.ScreenXYEnd = convCoord.LandToView(item.SpaceXYZEnd);
                            }
                        }
                    }
                }

                if (scrElement == screenElement.all || scrElement == screenElement.shape || scrElement == screenElement.terrain)
                {
                    if (listTerrain != null && listTerrain.Land.Count > 0)
                    {
                        List<PointF> list = new List<PointF>();

                        for (int i = 0; i < listTerrain.Land.Count; i++)
                        {
                            list.Add(convCoord.LandToView(listTerrain.Land[i]));
                        }

                        // The old pixel list is cleared and replaced by a new list, index-aligned
                        // with Land.
                        listTerrain.Screen.Clear();
                        listTerrain.Screen = list;
                    }
                }
            }

        }

        /// <summary>
        /// Zjistí mezní body seznamu.
        /// </summary>
        private SpaceXYZ SpaceXYZExtremum(List<SpaceXYZ> list, bool maximum)
        {
            // Returns a new point whose X and Y are each the maximum, or minimum, over the list;
            // the two may come from different entries, and Z is 0. Example: (1,5) and (4,2) give a
            // maximum of (4,5) and a minimum of (1,2). A null or empty list gives (0,0,0).
            if (list != null && list.Count > 0)
            {
                double maxX = list[0].X;
                double maxY = list[0].Y;

                if (maximum)
                {
                    for (int j = 1; j < list.Count; j++)
                    {
                        if (list[j].X > maxX)
                            maxX = list[j].X;
                        if (list[j].Y > maxY)
                            maxY = list[j].Y;
                    }
                }

                if (!maximum)
                {
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].X < maxX)
                            maxX = list[j].X;
                        if (list[j].Y < maxY)
                            maxY = list[j].Y;
                    }
                }

                return new SpaceXYZ(maxX, maxY, 0);
            }

            return new SpaceXYZ(0, 0, 0);
        }

        /// <summary>
        /// Přidělení barev objektům, jejichž AlignID je -1.
        /// </summary>
        private void PutRandomColors()
        {
            // Recolors only rows with AlignID -1, the data given without an alignment index.
            // Station rows turn light gray when stationIsGray is set, and rows with hidden names
            // take the terrain legend color. The remaining rows alternate between palette entries
            // 1 and 2 in list order, restarting at each call.
            int j = 0; // index v lstIndexMinColorFour.
            int[] lstIndexMinColorFour = { 1, 2, 6, 12, 18, 0, 10, 13, 19 };
            foreach (Shape item in listShape)
            {
                if (item.AlignID == -1)
                {
                    if (this.stationIsGray && item.ShapeType == Shape.ShapeTypeEnum.CrossSection)
                    {
                        item.ShapeColor = Color.FromArgb(192, 192, 192);	// Barva je aplikována podle true stationIsGray
                    }
                    else if (!item.VisibleName)
                        item.ShapeColor = Color.FromArgb(153, 204, 0);
                    else
                    {
                        if (j > 1)
                            j = 0;
                        item.ShapeColor = listColor[lstIndexMinColorFour[j]];
                        j++;
                    }
                }
            }
        }

        /// <summary>
        /// Obdélník po pohybu myši.
        /// </summary>
        private void SelectRectScreen(Graphics G)
        {
            // Dashed frame, 10 px on and 10 px off, through mouseStart and mouseEnd; viewDraw
            // draws it while mouseSelect is set.
            Pen penSelectRect = new Pen(System.Drawing.SystemColors.ControlDark, 1);
            penSelectRect.DashStyle = DashStyle.Dash;
            penSelectRect.DashPattern = new float[] { 10, 10 };
            G.DrawRectangle(penSelectRect, this.PointToRectangle(mouseStart, mouseEnd, null));
            penSelectRect.Dispose();
        }

        private void DrawText(string text, PointF location, Graphics graphics, bool fromTopToBottom)
        {
            Font fontText = new Font("Microsoft Sans Serif", 8);
            Size sizeText = TextRenderer.MeasureText(text, fontText);
            int moveDown = fromTopToBottom ? sizeText.Width + this.topMargin : 0;
            graphics.RotateTransform(-90);
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            graphics.DrawString(text, fontText, Brushes.Black, -(location.Y + moveDown), location.X);
            graphics.RotateTransform(90);
            fontText.Dispose();
        }

        /// <summary>
        /// Builds a format string with about two significant decimals for values below 1. Example:
        /// 0.05 gives -log10 of 1.30, plus 2 is 3.30, truncated to 3, so N3. Values of 1 or more
        /// use N0.
        /// </summary>
        private string calculatePrecision(double value)
        {
            string typeNumber = "N0";
            value = Math.Abs(value);
            if (value < 1)
            {
                typeNumber = "N" + (int)(-Math.Log10(value) + 2);
            }
            return typeNumber;
        }

        /// <summary>
        /// Zaokrouhlení čísla na daný počet platných číslic.
        /// </summary>
        private double roundStrong(double number, int leftID)
        {
            // For magnitudes of 1 or more, rounds to leftID significant digits: counts the integer
            // digits, divides by 10 to the power of digits minus leftID, rounds and multiplies
            // back. Example: 12345 with leftID 2 has 5 digits, and 12.345 rounds to 12, giving
            // 12000. Math.Round rounds halves to even, so 125 with leftID 2 gives 120.
            int countDigits = 0;
            double million = 1;
            double retVal = 0;

            if (number == 0)
            {
                retVal = 0;
            }
            else if (Math.Abs(number) >= 1)
            {
                // Počet číslic před desetinnou čárkou.
                while (Math.Truncate(Math.Abs(number) / Math.Pow(10, countDigits)) > 0)
                {
                    countDigits++;
                }

                million = Math.Pow(10, countDigits - leftID);
                number = number / million;
                number = Math.Round(number, 0);
                retVal = number * million;
            }
            else
            {
                while (Math.Truncate(Math.Abs(number) * Math.Pow(10, countDigits)) < 0)
                {
                    countDigits++;
                }

                // Below 1 the value is rounded to leftID decimal places: 0.0456 with leftID 2
                // gives 0.05.
                number = Math.Round(number, countDigits + leftID);
                retVal = number;
            }
            return retVal;
        }

        /// <summary>
        /// Zaokrouhlí krok stupnice tak, aby značka padla do zadaného rozsahu obrazovky.
        /// </summary>
        private double[] scaleRound(double _pointScreenFrom, double _pointScreenTo)
        {
            // For each axis, finds a round world value about as far from the world origin as the
            // middle of a pixel interval; that value serves as the tick step. Screen points from
            // and to pixels away from the origin's screen position are formed, with Y upward, and
            // their midpoint is turned into world units. That value is rounded to 1, 2, 3 and more
            // significant digits until its screen position falls inside the interval. Returns
            // screen X, world X, screen Y and world Y.
            SpaceXYZ landZero = convCoord.LandToViewSpaceXYZ(new SpaceXYZ(0, 0, 0));
            SpaceXYZ posFrom = new SpaceXYZ(_pointScreenFrom + landZero.X, -_pointScreenFrom + landZero.Y, 0.0);
            SpaceXYZ posTo = new SpaceXYZ(_pointScreenTo + landZero.X, -_pointScreenTo + landZero.Y, 0.0);

            SpaceXYZ pos = new SpaceXYZ((posTo.X + posFrom.X) / 2, (posTo.Y + posFrom.Y) / 2, 0.0);           // Střed
            SpaceXYZ posLandCenter = convCoord.ViewToLandSpaceXYZ(pos);

            double[] retVal = new double[4];

            double posAxisX;
            SpaceXYZ lX;
            SpaceXYZ lS;
            int countDigits = 0;
            // More digits bring the value closer to the midpoint, so the loop ends. Example: at 2
            // px per metre with an interval of 35 to 85 px, the midpoint is 60 px from the origin,
            // which is world 30. One digit keeps 30, which lands 60 px out, inside the interval,
            // so the step is 30.
            do
            {
                countDigits++;
                // The value is rounded in display units: multiplied by the length factor, rounded
                // and divided back, so in feet the ticks fall on round feet.
                posAxisX = roundStrong(factorLandToRevitUnit * posLandCenter.X, countDigits) / factorLandToRevitUnit;
                lX = new SpaceXYZ(posAxisX, 0.0, 0.0);
                lS = convCoord.LandToViewSpaceXYZ(lX);
            }
            while (lS.X < posFrom.X || lS.X > posTo.X);
            retVal[0] = lS.X;
            retVal[1] = posAxisX;

            countDigits = 0;
            double posAxisY;
            do
            {
                countDigits++;
                posAxisY = roundStrong(factorLandToRevitUnit * posLandCenter.Y, countDigits) / factorLandToRevitUnit;
                lX = new SpaceXYZ(0.0, posAxisY, 0.0);
                lS = convCoord.LandToViewSpaceXYZ(lX);
            }
            while (lS.Y > posFrom.Y || lS.Y < posTo.Y);

            retVal[2] = lS.Y;
            retVal[3] = posAxisY;

            return retVal;
        }

        /// <summary>
        /// Vytvoří značky stupnice v osách X a Y.
        /// </summary>
        private List<List<SpaceXYZ>> scaleLandMake(double pointScreenFrom, double pointScreenTo)
        {
            double[] round = new double[4];
            // Produces tick positions on each axis as whole multiples of the step from scaleRound.
            // They run from the multiple at the view minimum or just toward zero from it, up to
            // but not including the view maximum, and each tick's Name carries its label from
            // GetString. Example: minimum 95 and step 30 start at 90, just outside the view.
            bool electFactorRevitUnit = !this.Extension.UnitsBridge.IsImperialLength;

            // The length factor is 1 for metric display and the feet factor for imperial display.
            factorLandToRevitUnit = electFactorRevitUnit ? 1.0 : 3.280839895;
            round = scaleRound(pointScreenFrom, pointScreenTo);

            double roundedStepX = Math.Abs(round[1]);

            double roundedStepY = Math.Abs(round[3]);
            string typeBottom = calculatePrecision(round[3]);

            SpaceXYZ min = convCoord.LandMin;
            SpaceXYZ max = convCoord.LandMax;

            List<List<SpaceXYZ>> alXY = new List<List<SpaceXYZ>>();
            List<SpaceXYZ> actualPosition = new List<SpaceXYZ>();

            double factor = Math.Truncate(min.X / roundedStepX);
            SpaceXYZ metre;
            double axis;

            while (factor * roundedStepX < max.X)
            {
                axis = factor * roundedStepX;
                metre = new SpaceXYZ(axis, 0, 0);
                metre.Name = factorLandToRevitUnit == -1 ? axis.ToString(typeBottom) : GetString(axis);
                actualPosition.Add(metre);
                factor++;
            }
            alXY.Add(actualPosition);

            actualPosition = new List<SpaceXYZ>();

            factor = Math.Truncate(min.Y / roundedStepY);
            while (factor * roundedStepY < max.Y)
            {
                axis = factor * roundedStepY;
                metre = new SpaceXYZ(0, axis, 0);
                metre.Name = factorLandToRevitUnit == -1 ? axis.ToString(typeBottom) : GetString(axis);
                actualPosition.Add(metre);
                factor++;
            }
            alXY.Add(actualPosition);

            return alXY;
        }

        /// <summary>
        /// Pokreslí stupnice na okrajích a mřížku.
        /// </summary>
        ///<param name="G">Device.</param>
        private void scalePointMake(Graphics G)
        {
            // Paints the frame scale: ticks on all four canvas edges, labels, the optional grid
            // and the axis mark. The step is chosen so that a round value falls between
            // paddingWidthRight and paddingWidthLeft pixels from the origin, 35 to 85 by default.
            Font fontPointEdge = new Font("Microsoft Sans Serif", 9);
            Color hanColor = System.Drawing.SystemColors.GrayText;
            double paddingWidthRight = 35;
            double paddingWidthLeft = 85;

            if (convCoord != null)
            {
                // Maximální šířka popisku.
                double centerY = Math.Max(Math.Abs(convCoord.LandMin.X), Math.Abs(convCoord.LandMax.X));
                // The widest X label is estimated from the larger magnitude of the window's X
                // bounds. If that is wider than 35 px, the interval runs from that width to that
                // width plus 50, so labels do not overlap.
                Size sizeTextY = TextRenderer.MeasureText(GetString(centerY), fontPointEdge);
                int sizeTextLimitY = sizeTextY.Width;

                if (sizeTextLimitY > 35)
                {
                    paddingWidthRight = sizeTextLimitY;
                    paddingWidthLeft = sizeTextLimitY + 50;
                }
            }

            SolidBrush brushTxt = new SolidBrush(hanColor);
            Pen penLine = new Pen(hanColor, 1);
            Pen penGrid = new Pen(System.Drawing.SystemColors.ControlLight, 1);

            int heightScreen = this.panelCanvas.Height;
            int widthScreen = this.panelCanvas.Width;
            int heightEdgeStep = 5;
            List<List<SpaceXYZ>> lstLines = scaleLandMake(paddingWidthRight, paddingWidthLeft);

            double sizeBetweenLines = 0;
            int countSbetweenLines = 0;
            // With at least three X ticks, the pixel gap between the first two decides the minor
            // ticks. Above 40 px one minor tick halves the gap; above 60 px two minor ticks split
            // it into thirds. Example: a 90 px gap gives two minor ticks 30 px apart.
            if (lstLines[0].Count > 2)
            {
                // Body na stupnici.
                double screen1 = convCoord.LandToViewSpaceXYZ(lstLines[0][0]).X;
                double screen2 = convCoord.LandToViewSpaceXYZ(lstLines[0][1]).X;

                sizeBetweenLines = screen2 - screen1;
                // Krok je velký, pak se zmenší krok na polokrok a na třetinu kroku.
                if (sizeBetweenLines > 40)
                    countSbetweenLines++;
                if (sizeBetweenLines > 60)
                    countSbetweenLines++;

                sizeBetweenLines /= countSbetweenLines + 1;
            }

            // Each X tick draws its minor ticks to the right and a longer major tick at the top
            // and bottom edges. It also draws centred labels at both edges when the label fits
            // inside the canvas. Grid lines stay 50 px away from each side.
            foreach (SpaceXYZ itemAxisX in lstLines[0])
            {
                double itemScreenAxisX = convCoord.LandToViewSpaceXYZ(itemAxisX).X;

                for (int i = 1; i <= countSbetweenLines; i++)
                {
                    int iLineSpaceX = (int)(itemScreenAxisX + i * sizeBetweenLines);
                    G.DrawLine(penLine, iLineSpaceX, 0, iLineSpaceX, heightEdgeStep);
                    G.DrawLine(penLine, iLineSpaceX, heightScreen - heightEdgeStep, iLineSpaceX, heightScreen);
                }

                int intScreenAxisX = (int)itemScreenAxisX;
                G.DrawLine(penLine, intScreenAxisX, 0, intScreenAxisX, 2 * heightEdgeStep); // Horní Panel.
                G.DrawLine(penLine, intScreenAxisX, heightScreen - 3 * heightEdgeStep, intScreenAxisX, heightScreen); // Dolní panel.

                Size sizeText = TextRenderer.MeasureText(itemAxisX.Name, fontPointEdge);
                itemScreenAxisX -= sizeText.Width / 2;

                if (itemScreenAxisX > 0 && (itemScreenAxisX + sizeText.Width) < widthScreen)
                {
                    if (visibleGrid == GridType.lines && (intScreenAxisX > 50 && intScreenAxisX < widthScreen - 50))     // 50 px od kraje.
                        G.DrawLine(penGrid, intScreenAxisX, heightEdgeStep * 7, intScreenAxisX, heightScreen - heightEdgeStep * 7);
                    intScreenAxisX = (int)(itemScreenAxisX);
                    G.DrawString(itemAxisX.Name, fontPointEdge, brushTxt, (float)intScreenAxisX, (float)3 * heightEdgeStep);
                    G.DrawString(itemAxisX.Name, fontPointEdge, brushTxt, (float)intScreenAxisX, (float)heightScreen - sizeText.Height - 4 * heightEdgeStep);
                }
            }

            sizeBetweenLines = 0;
            countSbetweenLines = 0;
            if (lstLines[1].Count > 2)
            {
                double screen1 = convCoord.LandToViewSpaceXYZ(lstLines[1][0]).Y;
                double screen2 = convCoord.LandToViewSpaceXYZ(lstLines[1][1]).Y;

                // Screen Y shrinks as world Y grows, so the gap is negative and the thresholds are
                // -40 and -60; minor ticks then step upward.
                sizeBetweenLines = screen2 - screen1;
                // Krok je velký, pak se zmenší krok na polokrok a na třetinu kroku.
                if (sizeBetweenLines < -40)
                    countSbetweenLines++;
                if (sizeBetweenLines < -60)
                    countSbetweenLines++;

                sizeBetweenLines /= countSbetweenLines + 1;
            }

            foreach (SpaceXYZ itemAxisY in lstLines[1])
            {
                double itemScreenAxisY = convCoord.LandToViewSpaceXYZ(itemAxisY).Y;
                for (int i = 1; i <= countSbetweenLines; i++)
                {
                    int iLineSpaceY = (int)(itemScreenAxisY + i * sizeBetweenLines);
                    G.DrawLine(penLine, 0, iLineSpaceY, heightEdgeStep, iLineSpaceY);
                    G.DrawLine(penLine, widthScreen - heightEdgeStep, iLineSpaceY, widthScreen, iLineSpaceY);

                    // Body mřížky na mezilehlé lince.
                    if (visibleGrid == GridType.points)
                    {
                        // In points mode dots mark every crossing of major and minor lines; each
                        // dot is a one-pixel line.
                        foreach (SpaceXYZ itemAxisXp in lstLines[0])
                        {
                            int px = (int)(convCoord.LandToViewSpaceXYZ(itemAxisXp).X);
                            int py = (int)(itemScreenAxisY + i * sizeBetweenLines);
                            G.DrawLine(penLine, px, py, px + 1, py);
                            for (int j = 1; j <= countSbetweenLines; j++)
                            {
                                py = (int)(itemScreenAxisY + i * sizeBetweenLines);
                                int lx = (int)(px + j * sizeBetweenLines);
                                G.DrawLine(penLine, lx, py, lx + 1, py);
                            }
                        }
                    }
                }

                int startScreen = (int)itemScreenAxisY;
                G.DrawLine(penLine, 0, startScreen, heightEdgeStep * 2, startScreen); // Levý panel.
                G.DrawLine(penLine, widthScreen - heightEdgeStep * 2, startScreen, widthScreen, startScreen); // Pravý panel.

                // Body mřížky na hlavní lince.
                if (visibleGrid == GridType.points)
                {
                    foreach (SpaceXYZ itemAxisXp in lstLines[0])
                    {
                        int px = (int)(convCoord.LandToViewSpaceXYZ(itemAxisXp).X);
                        int py = (int)(itemScreenAxisY);
                        G.DrawLine(penLine, px, py, px + 1, py);
                        for (int j = 1; j <= countSbetweenLines; j++)
                        {
                            py = (int)(itemScreenAxisY);
                            int lx = (int)(px + j * sizeBetweenLines);
                            G.DrawLine(penLine, lx, py, lx + 1, py);
                        }
                    }
                }

                Size sizeTextAxisY = TextRenderer.MeasureText(itemAxisY.Name, fontPointEdge);
                itemScreenAxisY -= sizeTextAxisY.Height / 2;

                // Y labels appear only between 25 px from the top and 35 px from the bottom, clear
                // of the X labels at both edges. They are written on both the left and right
                // edges.
                if (itemScreenAxisY > heightEdgeStep * 5 && (itemScreenAxisY + sizeTextAxisY.Height) < (heightScreen - heightEdgeStep * 7))
                {
                    if (visibleGrid == GridType.lines)
                        G.DrawLine(penGrid, heightEdgeStep * 7, startScreen, widthScreen - heightEdgeStep * 7, startScreen);

                    G.DrawString(itemAxisY.Name, fontPointEdge, brushTxt, (float)heightEdgeStep * 3, (float)startScreen);
                    G.DrawString(itemAxisY.Name, fontPointEdge, brushTxt, (float)widthScreen - sizeTextAxisY.Width - heightEdgeStep * 3, (float)startScreen);
                }
            }

            // Značka os.
            int foreEdge = 10;
            // Axis mark: two 20 px strokes with the vertical and horizontal axis names, 10 px in
            // from the lower-left corner.
            G.DrawString(this.coordinateVerticalName, fontPointEdge, brushTxt, foreEdge, (float)heightScreen - 35 - foreEdge);
            G.DrawLine(penLine, foreEdge, (float)heightScreen - 20 - foreEdge, foreEdge, heightScreen - foreEdge);
            G.DrawString(this.coordinateHorizontalName, fontPointEdge, brushTxt, 20 + foreEdge, heightScreen - 15 - foreEdge);
            G.DrawLine(penLine, foreEdge, heightScreen - foreEdge, 20 + foreEdge, heightScreen - foreEdge);

            penLine.Dispose();
            penGrid.Dispose();
            brushTxt.Dispose();
            fontPointEdge.Dispose();
        }

        /// <summary>
        /// Vykreslí jeden objekt.
        /// </summary>
        private void drawShape(Shape shape, Graphics G, ref PointF? tmpConnectLastEnd, ref int tmpConnectLastListPartID)
        {
            // Draws one row from its cached Points. For alignments it also rebuilds shape.path,
            // which the hover hit test reads afterwards.
            G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            if (shape.Visible)
            {
                if (shape.ShapeType == Shape.ShapeTypeEnum.Alignment && shape.Available)
                {
                    Pen pen = new Pen(shape.ShapeColor, this.widthCommonLine * shape.WidthLine);
                    pen.LineJoin = LineJoin.Round;
                    Pen redPen = new Pen(Color.Red, this.widthCommonLine);
                    if (shape.Points.Length > 1)
                    {
                        shape.path = new GraphicsPath();
                        shape.path.AddLines(shape.Points);
                        // A hovered ordinary alignment is drawn red at the common width. A
                        // selector is drawn as a gray band at least 11 px wide with round joins,
                        // and any other alignment in its own color and width.
                        if (shape.Selector && shape.SelectorID <= 0)
                        {
                            G.DrawPath(redPen, shape.path);	// Zvýraznění vybraného alignu.
                        }
                        else if (shape.SelectorID > 0)
                        {
                            Color cl = Color.FromArgb(192, 192, 192);
                            float widthLine2 = this.widthCommonLine * shape.WidthLine;
                            if (widthLine2 < 11)	// minimální tloušťka selectoru je 11
                                widthLine2 = 11;
                            Pen redPen2 = new Pen(cl, widthLine2);
                            redPen2.LineJoin = LineJoin.Round;
                            redPen2.Alignment = PenAlignment.Center;
                            redPen2.StartCap = LineCap.NoAnchor; redPen2.EndCap = LineCap.NoAnchor;
                            G.DrawPath(redPen2, shape.path);
                        }
                        else
                        {
                            G.DrawPath(pen, shape.path);
                        }

                        // tmpConnectLastEnd and tmpConnectLastListPartID carry the last end point
                        // from one call to the next within a paint. The gap is bridged only when
                        // consecutive alignments share a ListPartID.
                        if (connectLine)
                        {
                            if (tmpConnectLastEnd != null && tmpConnectLastListPartID == shape.ListPartID)
                                G.DrawLine(pen, tmpConnectLastEnd.Value, shape.Points[0]);
                            tmpConnectLastEnd = shape.Points[shape.Points.Length - 1];
                            tmpConnectLastListPartID = shape.ListPartID;
                        }
                    }
                    else if (shape.Points.Length == 1)
                    {
                        // A single point is drawn as a 2 px circle.
                        G.DrawEllipse(pen, shape.Points[0].X - 1, shape.Points[0].Y - 1, 2, 2);
                    }
                    redPen.Dispose();
                    pen.Dispose();
                }

                // Station rows need at least two points. The first and last stations are always
                // labelled; the others only when they are at least 50 px from the last labelled
                // station and from the final station.
                if (shape.ShapeType == Shape.ShapeTypeEnum.CrossSection && shape.Available && shape.Points.Count() > 1)
                {
                    Pen pen = new Pen(shape.ShapeColor, this.widthCommonLine * shape.WidthLine);

                    // Index of the last section. ListCrossSection, Points and AngleTangent must
                    // line up by index for this loop.
                    int countsShapPoints = shape.ListCrossSection.Count - 1;
                    double pixRange = 50; // Počet px, vzdálenosti textů pro stationy.

                    double distPreveiusX;
                    double distNextX;

                    // Poslední bod s vykresleným popiskem.
                    PointF prevDisPrevPoints = shape.Points[0];
                    drawString(shape.ListCrossSection[0].Sta, shape.Points[0], pen, G);

                    // Poslední bod řady.
                    PointF prevDisNextPoints = shape.Points[countsShapPoints];
                    drawString(shape.ListCrossSection[countsShapPoints].Sta, shape.Points[countsShapPoints], pen, G);

                    for (int i = 0; i <= countsShapPoints; i++)
                    {
                        // Only stations within 10 px of the canvas are drawn.
                        if (shape.Points[i].X > -10 && shape.Points[i].X < panelCanvas.Width + 10 && shape.Points[i].Y > -10 && shape.Points[i].Y < panelCanvas.Height + 10)
                        {
                            // Plan stations with an angle get a tick across the alignment, one end
                            // at the right width and the other at the left width, each converted
                            // with the X scale. 5 px is used when widths are off or convert to 0.
                            // Example: angle 0 with 5 px on both sides draws from (x, y+5) to (x,
                            // y-5).
                            if (shape.AngleTangent.Count > i && shape.AngleTangent[i] != null && shape.Direction != Shape.DirectionEnum.Elevation)
                            {
                                double angle = (double)shape.AngleTangent[i];
                                double wPx = 5;	// Šířka px v závislosti na zoomu
                                if (shape.VisibleWidthCrossSection && convCoord != null)
                                {
                                    wPx = (double)convCoord.LandToViewLengthX(shape.ListCrossSection[i].RightWidth);	// Šířka v metrech přepočtena na px
                                    if (wPx == 0) wPx = 5;
                                }

                                PointF ps2, ps1;
                                // Offsets are truncated to whole pixels before use.
                                ps2 = new PointF((float)((int)(wPx * Math.Sin((double)angle))), (float)((int)(wPx * Math.Cos((double)angle))));
                                ps1 = new PointF(shape.Points[i].X + ps2.X, shape.Points[i].Y + ps2.Y);

                                if (shape.VisibleWidthCrossSection && shape.ListCrossSection[i].RightWidth != shape.ListCrossSection[i].LeftWidth)
                                {
                                    if (convCoord != null)
                                    {
                                        wPx = (double)convCoord.LandToViewLengthX(shape.ListCrossSection[i].LeftWidth);
                                        if (wPx == 0) wPx = 5;
                                    }
                                    ps2 = new PointF((float)((int)(wPx * Math.Sin((double)angle))), (float)((int)(wPx * Math.Cos((double)angle))));
                                }

                                PointF ps3 = new PointF(shape.Points[i].X - ps2.X, shape.Points[i].Y - ps2.Y);	// Vykreslovaná přímka.
                                G.DrawLine(pen, ps1, ps3);
                            }
                            else
                            {
                                G.DrawEllipse(pen, shape.Points[i].X - 2, shape.Points[i].Y - 2, 4, 4);
                            }
                            // Popisek jen pokud je dost daleko od předchozího a posledního.
                            distPreveiusX = -pixRange + Math.Sqrt(Math.Pow(prevDisPrevPoints.X - shape.Points[i].X, 2) + Math.Pow(prevDisPrevPoints.Y - shape.Points[i].Y, 2));
                            // These are the distances to the last labelled station and to the
                            // final station, minus 50, so a positive value means far enough.
                            distNextX = -pixRange + Math.Sqrt(Math.Pow(prevDisNextPoints.X - shape.Points[i].X, 2) + Math.Pow(prevDisNextPoints.Y - shape.Points[i].Y, 2));
                            if (distPreveiusX > 0 || i == 0)
                                if (distNextX > 0 || i == countsShapPoints)
                                {
                                    prevDisPrevPoints = new PointF(shape.Points[i].X, shape.Points[i].Y);
                                    drawString(shape.ListCrossSection[i].Sta, shape.Points[i], pen, G);
                                }
                        }
                    }
                    pen.Dispose();
                }
            }
        }

        /// <summary>
        /// Vykreslí popisek staničení.
        /// </summary>
        private void drawString(double value, PointF insertPoint, Pen pen, Graphics G)
        {
            // Draws labels in 3 mm blue type at the point. If GetString returns null, whole
            // numbers and values of 10 or more use no decimals and all others use two, so 7.25
            // gives 7.25 and 12.3 gives 12.
            SolidBrush brush = new SolidBrush(Color.Blue);
            Font font = new Font("Arial", 3, FontStyle.Regular, GraphicsUnit.Millimeter, 1);
            string val = GetString(value);
            if (val == null)
                val = value % 1.0 == 0 || Math.Abs(value) >=10 ? value.ToString("N0") : value.ToString("N2");
            G.DrawString(val, font, brush, insertPoint);
            brush.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// Vlastí vykreslení.
        /// </summary>
        private void viewDraw(Graphics G)
        {
            // Paint order is scale and grid, terrain crosses, selector bands, other rows, markers,
            // hover indicator, terrain rectangle and rubber band, so later layers cover earlier
            // ones.
            try
            {
                // The origin conversion runs first so that an unusable view throws inside the try.
                // A failure there skips only the scale, and the rest still draws.
                convCoord.LandToViewSpaceXYZ(new SpaceXYZ(0, 0, 0));
                scalePointMake(G);	// Kreslí okraje.
            }
            catch
            {

            }

            if (visibleTerrain && listTerrain != null)
            {
                // Each terrain point is drawn as a 5 px gray cross.
                Pen penTerrain = new Pen(Color.LightGray, 1);
                foreach (PointF p in listTerrain.Screen)
                {
                    G.DrawLine(penTerrain, p.X - 2, p.Y, p.X + 2, p.Y);
                    G.DrawLine(penTerrain, p.X,     p.Y - 2, p.X,     p.Y + 2);

                }
                penTerrain.Dispose();
            }

            // Selectors are drawn in a first pass so the ordinary rows lie on top of their gray
            // bands. Both passes share the ConnectLine state.
            PointF? tmpConnectLastEnd = null; int tmpConnectLastListPartID = -1;
            foreach (Shape shape in listShape)
                if (shape.SelectorID > 0)
                    drawShape(shape, G, ref tmpConnectLastEnd, ref tmpConnectLastListPartID);

            foreach (Shape shape in listShape)
                if (shape.SelectorID <= 0)
                    drawShape(shape, G, ref tmpConnectLastEnd, ref tmpConnectLastListPartID);

            int abutmentCount = 0;
            int pierCount = 0;
            int trimCount = 0;
            int freeCount = 0;

            // Abutments and piers without a name are numbered A1, A2 and P1, P2 in list order.
            // Circles are numbered M1, M2 with their own counter, trims show text only when they
            // have a name, and free markers draw a circle of radius Width with no text.
            foreach (var item in listMarker)
            {
                Pen penMarker = new Pen(item.Color, this.widthCommonLine * item.Width);
                SolidBrush brushMarker = new SolidBrush(item.Color);

                if (item.MarkerType == Marker.MarkerTypeEnum.Abutment)
                {
                    G.DrawLine(penMarker, item.ScreenXYStart, item.ScreenXYEnd);
                    abutmentCount++;
                    string name = item.Name != null ? item.Name : "A" + abutmentCount.ToString();
                    G.DrawString(name, Font, brushMarker, item.ScreenXYStart.X, item.ScreenXYStart.Y);
                }
                else if (item.MarkerType == Marker.MarkerTypeEnum.Pier)
                {
                    G.DrawLine(penMarker, item.ScreenXYStart, item.ScreenXYEnd);
                    pierCount++;
                    string name = item.Name != null ? item.Name : "P" + pierCount.ToString();
                    G.DrawString(name, Font, brushMarker, item.ScreenXYStart.X, item.ScreenXYStart.Y);
                }
                else if (item.MarkerType == Marker.MarkerTypeEnum.Trim)
                {
                    G.DrawLine(penMarker, item.ScreenXYStart, item.ScreenXYEnd);
                    if (item.Name != null)
                        G.DrawString(item.Name, Font, brushMarker, item.ScreenXYStart.X, item.ScreenXYStart.Y);
                }
                else if (item.MarkerType == Marker.MarkerTypeEnum.Circle)
                {
                    // A circle's radius is the absolute Length in pixels.
                    int length = Math.Abs((int)item.Length);
                    G.DrawEllipse(penMarker, item.ScreenXYCenter.X - (int)length, item.ScreenXYCenter.Y - (int)length, 2 * length, 2 * length);
                    trimCount++;
                    string name = item.Name != null ? item.Name : "M" + trimCount.ToString();
                    G.DrawString(name, Font, brushMarker, item.ScreenXYStart.X, item.ScreenXYStart.Y);
                }
                else if (item.MarkerType == Marker.MarkerTypeEnum.Free)
                {
                    int length = item.Width;
                    G.DrawEllipse(penMarker, item.ScreenXYCenter.X - (int)length, item.ScreenXYCenter.Y - (int)length, 2 * length, 2 * length);
                    freeCount++;
                }

                penMarker.Dispose();
                brushMarker.Dispose();
            }

            // Draws a red 6 px circle at the nearest vertex found by hover.
            if (enableIndicateMousePointShape && indicateMousePointShape.X != int.MaxValue)
            {
                Pen penIndicateMousePointShape = new Pen(Color.Red, 1);
                G.DrawEllipse(penIndicateMousePointShape, indicateMousePointShape.X - 3, indicateMousePointShape.Y - 3, 6, 6); // Indikační bod.
                penIndicateMousePointShape.Dispose();
            }

            // Body pro terén kolem trasy.
            if (visibleRectTerrain && rectTerrain != null)
            {
                // Four corners plus the first one again close the outline; rectTerrain already
                // holds them in drawing order.
                PointF[] pointsRectTerrain = new PointF[5];
                pointsRectTerrain[0] = convCoord.LandToView(rectTerrain[0]);
                pointsRectTerrain[1] = convCoord.LandToView(rectTerrain[1]);
                pointsRectTerrain[2] = convCoord.LandToView(rectTerrain[2]);
                pointsRectTerrain[3] = convCoord.LandToView(rectTerrain[3]);
                pointsRectTerrain[4] = convCoord.LandToView(rectTerrain[0]);

                Pen penTerrainRect = new Pen(Color.Green, 2);
                G.DrawLines(penTerrainRect, pointsRectTerrain);
                penTerrainRect.Dispose();
            }

            if (mouseSelect)	// Obdélník po pohybu myši
                SelectRectScreen(G);
        }

        /// <summary>
        /// Kreslí se do pomocné bitmapy, která se pak zkopíruje na plátno.
        /// </summary>
        private void panelCanvas_Paint(object sender, PaintEventArgs e)
        {
            // Draws into an off-screen bitmap the size of the control's client area and copies it
            // to the canvas origin in one step. Nothing is painted until a view exists.
            if (convCoord != null)
            {
                // This Bitmap constructor takes its resolution from e.Graphics.
                Bitmap bmp = new Bitmap(this.ClientSize.Width, this.ClientSize.Height, e.Graphics);
                Graphics G = Graphics.FromImage(bmp);

                viewDraw(G);
                e.Graphics.DrawImageUnscaled(bmp, 0, 0);
                G.Dispose();
                bmp.Dispose();
            }
        }

        #endregion PrivateMethod

        #region PublicMethod

        /// <summary>
        /// Natočí obrázek severky o zadaný úhel.
        /// </summary>
        public void RotateNorthPicture(double angleInRadian)
        {
            // Rotates the north image inside a square whose side is the image diagonal plus one,
            // truncated, so no corner is clipped. Example: a 30 by 40 image has a diagonal of 50,
            // giving a 51 px square. The angle is converted from radians to degrees for RotateAt,
            // which turns clockwise on screen for positive values.
            if (pictureBoxNorth.Visible)
            {
                Bitmap original = global::REX.Bridges.Common.Resources.Images.BViewRoad.North;
                Size originalSize = original.Size;
                double tmh = Math.Sqrt(original.Size.Width * original.Size.Width + original.Size.Height * original.Size.Height);
                float size = (float)Math.Truncate(tmh + 1);

                global::System.Drawing.Bitmap bmp = new global::System.Drawing.Bitmap((int)size, (int)size);
                global::System.Drawing.Drawing2D.Matrix m = new global::System.Drawing.Drawing2D.Matrix();

                angleInRadian = angleInRadian * 180 / 3.1415926535897931;
                m.RotateAt((float)angleInRadian, new global::System.Drawing.PointF(size / 2, size / 2));
                global::System.Drawing.Graphics gfx = global::System.Drawing.Graphics.FromImage(bmp);
                gfx.Transform = m;
                gfx.DrawImage(original, (size - originalSize.Width) / 2, (size - originalSize.Height) / 2, originalSize.Width, originalSize.Height);

                pictureBoxNorth.Image = bmp;

                original.Dispose();
                gfx.Dispose();
                m.Dispose();
            }
        }
        #region BeginSetData

        /// <summary>
        /// Set list of SpaceXYZ, start  alignment listShapePart++.
        /// </summary>
        public void SetListSpaceXYZ(string _roadName, int _roadID, string _alignName, int _alignID, List<SpaceXYZ> _listSpaceXYZ, ViewDirection _viewDirection)
        {
            // Needs more than one point. Adds one named row under a fresh ListPartID, then
            // rebuilds the full view, recolors the rows without an alignment index and paints; any
            // earlier zoom is discarded.
            IsCorrectSpaceXYZ(_listSpaceXYZ);

            if (_listSpaceXYZ.Count > 1)
            {
                listShapePart++;
                var visibleLineName = true;
                AddListSpaceXYZ(_roadName, _roadID, _alignName, _alignID, listShapePart, visibleLineName, _listSpaceXYZ, _viewDirection);
                convCoord = CalculateExtremumListShape();
                CalculateScreenPoint(screenElement.all);
                PutRandomColors();
                Refresh();
            }
        }

        /// <summary>
        /// Set list of SpaceXYZ, start  alignment listShapePart++.
        /// </summary>
        public void SetListSpaceXYZ(List<SpaceXYZ> _listSpaceXYZ, ViewDirection _viewDirection)
        {
            // Same as the overload above but with no road or alignment, so PutRandomColors picks
            // the color.
            IsCorrectSpaceXYZ(_listSpaceXYZ);

            if (_listSpaceXYZ.Count > 1)
            {
                string _roadName = string.Empty;
                int _roadID = -1;
                string _alignName = string.Empty;
                int _alignID = -1;

                listShapePart++;
                bool visibleLineName = true;
                AddListSpaceXYZ(_roadName, _roadID, _alignName, _alignID, listShapePart, visibleLineName, _listSpaceXYZ, _viewDirection);
                convCoord = CalculateExtremumListShape();
                CalculateScreenPoint(screenElement.all);
                PutRandomColors();
                Refresh();
            }
        }

        /// <summary>
        /// Nastaví seznamy bodů úseků trasy.
        /// </summary>
        public void SetListsSpaceXYZ(List<List<SpaceXYZ>> _listsSpaceXYZ, bool visibleLineName, ViewDirection _viewDirection)
        {
            // All lists share one new ListPartID, so ConnectLine joins them end to start in order.
            // Each list is named after the first point that carries a part name for the view
            // direction, numbered over named lists only. Example: parts A, unnamed and B give "A
            // 1", an empty name and "B 2".
            IsCorrectSpaceXYZ(_listsSpaceXYZ);

            if (_listsSpaceXYZ.Count > 0)
            {
                string _roadName = string.Empty;
                int _roadID = -1;
                string _alignName = string.Empty;
                int _alignID = -1;
                listShapePart++;
                int loopPartID = 0;
                foreach (List<SpaceXYZ> lstSpcXYZ in _listsSpaceXYZ)
                {
                    if (_listsSpaceXYZ.Count > 0)
                    {
                        string nameSegment = null;
                        bool isExist = false; // Je alespoň v jednom SpaceXYZ hledaný název.
                        if (_viewDirection == ViewDirection.plane)
                        {
                            foreach (SpaceXYZ spzXYZ in lstSpcXYZ)
                            {
                                if (spzXYZ != null && spzXYZ.HorizontalPartName != null && spzXYZ.HorizontalPartName != string.Empty)
                                {
                                    isExist = true;
                                    nameSegment = spzXYZ.HorizontalPartName;
                                    break;
                                }
                            }
                        }
                        else if (_viewDirection == ViewDirection.elevation)
                        {
                            foreach (SpaceXYZ spzXYZ in lstSpcXYZ)
                            {
                                if (spzXYZ != null && spzXYZ.VerticalPartName != null && spzXYZ.VerticalPartName != string.Empty)
                                {
                                    isExist = true;
                                    nameSegment = spzXYZ.VerticalPartName;
                                    break;
                                }
                            }
                        }

                        if (isExist)
                        {
                            loopPartID++;
                            _alignName = nameSegment + " " + loopPartID.ToString("N0");
                        }
                        else
                            _alignName = string.Empty;

                        AddListSpaceXYZ(_roadName, _roadID, _alignName, _alignID, listShapePart, visibleLineName, lstSpcXYZ, _viewDirection);
                    }
                }
                convCoord = CalculateExtremumListShape();
                CalculateScreenPoint(screenElement.all);
                PutRandomColors();
                Refresh();
            }
        }

        /// <summary>
        /// Zobrazí v bokorysném i nárysném pohledu pouze XS.
        /// </summary>
        public void SetListCrossSectionAsSpaceXYZ(List<SpaceXYZ> _listSpaceXYZ, ViewDirection _viewDirection)
        {
            // Wraps each non-null point in a new CrossSection centred on it. The station is parsed
            // from the point's Name with the current culture, and 0 is used when it does not
            // parse.
            IsCorrectSpaceXYZ(_listSpaceXYZ);

            if (_listSpaceXYZ.Count > 1)
            {
                string _roadName = string.Empty;
                int _roadID = -1;
                string _alignName = string.Empty;
                int _alignID = -1;

                BindingList<CrossSection> _listCrossSection = new BindingList<CrossSection>();
                foreach (SpaceXYZ spacesXYZ in _listSpaceXYZ)
                {
                    if (spacesXYZ != null)
                    {
                        CrossSection cs = new CrossSection();
                        cs.CenterPoint = spacesXYZ;
                        double sta;
                        if (Double.TryParse(spacesXYZ.Name, out sta))
                        {
                            cs.Sta = sta;
                        }
                        else
                            cs.Sta = 0.0;
                        _listCrossSection.Add(cs);
                    }
                }

                AddDateCrossSection(_roadName, _roadID, _alignName, _alignID, _listCrossSection, _viewDirection);
                convCoord = CalculateExtremumListShape();
                CalculateScreenPoint(screenElement.all);
                PutRandomColors();
                Refresh();
            }
        }

        /// <summary>
        /// Set list of CrossSection.
        /// </summary>
        public void SetListCrossSection(BindingList<CrossSection> _listCrossSection, ViewDirection _viewDirection)
        {
            // Needs at least two sections.
            if (_listCrossSection.Count > 1)
            {
                string _roadName = string.Empty;
                int _roadID = -1;
                string _alignName = string.Empty;
                int _alignID = -1;

                AddDateCrossSection(_roadName, _roadID, _alignName, _alignID, _listCrossSection, _viewDirection);
                convCoord = CalculateExtremumListShape();
                CalculateScreenPoint(screenElement.all);
                PutRandomColors();
                Refresh();
            }
        }

        /// <summary>
        /// Set AlignmentPart.
        /// </summary>
        public void SetAlignmentPart(string _roadName, int _roadID, int _alignID, AlignmentPart _alignmentPart)
        {
            // The part is added on top of the existing rows; this wrapper supplies the recoloring
            // and the repaint that AddDateAlignPart does not do.
            AddDateAlignPart(_roadName, _roadID, _alignID, _alignmentPart);
            PutRandomColors();
            Refresh();
        }

        /// <summary>
        /// Set AlignmentPart.
        /// </summary>
        public void SetAlignmentPart(AlignmentPart _alignmentPart)
        {
            string _roadName = null;
            int _roadID = -1;
            int _alignID = -1;
            AddDateAlignPart(_roadName, _roadID, _alignID, _alignmentPart);
            PutRandomColors();
            Refresh();
        }

        /// <summary>
        /// Set Alignment.
        /// </summary>
        public void SetAlignment(string _roadName, int _roadID, int _alignID, Alignment _alignment)
        {
            AddDateAlign(_roadName, _roadID, _alignID, _alignment);
            PutRandomColors();
            Refresh();
        }

        /// <summary>
        ///  Set roads.
        /// </summary>
        public void SetRoads(List<RoadDefinition> _roads, List<TrimDescriptor> listTrimDesc, bool GenerateDefaultAlignment)
        {
            // Clears the rows but not markers or terrain, stores the road list and optionally adds
            // every alignment. It then adds a pair of part rows for each trim descriptor that has
            // an AlignmentPart.
            ClearData();
            roads = _roads;
            // With neither default alignments nor trim parts, convCoord keeps its earlier value.
            if (GenerateDefaultAlignment)
                AddDataRoads();
            if (listTrimDesc != null)
            {
                foreach (TrimDescriptor item in listTrimDesc)
                {
                    if (item.AlignmentPart != null)
                    {
                        AddDateAlignPart(string.Empty, item.RoadId, item.AlignmentId, item.AlignmentPart);
                    }
                }
            }
            PutRandomColors();
            Refresh();
        }

        /// <summary>
        /// SetRoads
        /// </summary>
        public void SetRoads(List<RoadDefinition> _roads)
        {
            ClearData();
            roads = _roads;
            AddDataRoads();
            PutRandomColors();
            Refresh();
        }

        /// <summary>
        /// Remove all shapes.
        /// </summary>
        public void ClearData()
        {
            // Removes all rows, including selectors. Markers, terrain, roads and the current view
            // stay, and nothing is repainted.
            listShape.Clear();
        }

        /// <summary>
        /// Set calculated point for list of "important points". Point by selector.
        /// </summary>
        /// <param name="listTrimDesc">listTrimDesc.</param>
        public void SelectAligmentPart(List<TrimDescriptor> listTrimDesc)
        {
            // Adds a selector row for each descriptor whose road and alignment exist and whose
            // station range fits the alignment, or its AlignmentPart when the range fits there.
            // The row holds the main points between StartLength and EndLength, with line width 3,
            // a new SelectorID and the color of the first row with the same road and alignment.
            // Only the pixels are rebuilt, not the view extent.
            if (roads != null && listTrimDesc != null && listTrimDesc.Count > 0)
            {
                foreach (TrimDescriptor item in listTrimDesc)
                {
                    int indexRoad = item.RoadId;
                    int indexAlign = item.AlignmentId;
                    // StartLength and EndLength must have values; the casts throw on null.
                    double startStation = (double)item.StartLength;
                    double endStation = (double)item.EndLength;

                    if (indexRoad < roads.Count && indexAlign < roads[indexRoad].Alignments.Count)
                    {
                        // The alignment's station range runs from Start to Start plus Length.
                        // Example: Start 100 and Length 250 give 100 to 350, so a selection from
                        // 120 to 300 fits.
                        double alignStart = roads[indexRoad].Alignments[indexAlign].Start;
                        double alignEnd = roads[indexRoad].Alignments[indexAlign].Length + alignStart;

                        // Uživatelský výřez, pokud není zadaný zobrazí se celý align.
                        if (item.AlignmentPart != null && startStation >= item.AlignmentPart.Start && endStation <= item.AlignmentPart.End)
                        {
                            alignStart = item.AlignmentPart.Start;
                            alignEnd = item.AlignmentPart.End;
                        }

                        if (startStation >= alignStart && endStation <= alignEnd)
                        {
                            Alignment currentAlignment = roads[indexRoad].Alignments[indexAlign];
                            List<SpaceXYZ> lstSpaceXYZ = null;
                            if (item.AlignmentPart != null && startStation >= item.AlignmentPart.Start && endStation <= item.AlignmentPart.End)
                            {
                                lstSpaceXYZ = item.AlignmentPart.GetMainAlignmentPoints(item.StartLength.Value, item.EndLength.Value);
                            }
                            else
                                lstSpaceXYZ = roads[indexRoad].Alignments[indexAlign].GetMainAlignmentPoints(item.StartLength.Value, item.EndLength.Value);

                            string txtShape = currentAlignment.Name;
                            if (txtShape == null || txtShape == string.Empty)
                                txtShape = REX.Bridges.Common.Resources.Strings.BViewRoad.ViewRoadTrim;

                            // The row name becomes the alignment name followed by the formatted
                            // range in parentheses.
                            string st = GetString((double)item.StartLength);
                            string end = GetString((double)item.EndLength);
                            if (st != null && end != null)
                                txtShape += " ( " + st + " - " + end + " )";

                            string roadName = roads[indexRoad].Name;
                            if (roadName == null)
                                roadName = string.Empty;
                            Shape shape = new Shape(indexRoad, roadName, indexAlign, txtShape,
                                Shape.ShapeTypeEnum.Alignment);

                            foreach (Shape item1 in listShape)
                            {
                                // Převzetí barvy, aby byla jednotná.
                                if (indexAlign == item1.AlignID && indexRoad == item1.RoadID)
                                {
                                    shape.ShapeColor = item1.ShapeColor;
                                    break;
                                }
                            }
                            shape.WidthLine = 3;
                            // The counter is never reset, so selector IDs stay unique across
                            // ClearSelector calls.
                            listShapeMaxSelectorID++;
                            shape.SelectorID = listShapeMaxSelectorID;
                            shape.ListSpaceXYZ = lstSpaceXYZ;
                            shape.SpaceXYZMax = SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                            shape.SpaceXYZMin = SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                            this.listShape.Add(shape);
                        }
                    }
                }

                CalculateScreenPoint(screenElement.shape);
                panelCanvas.Invalidate();
                // The top legend is repainted too.
                panelLegendAbove.Refresh();
            }
        }

        /// <summary>
        /// Odeber selector se zadaným ID.
        /// </summary>
        public void ClearSelector(int clearID)
        {
            if (listShape != null)
            {
                int i = listShape.Count;
                // Walks backwards so RemoveAt does not shift entries that are still to be visited.
                while (i > 0)
                {
                    i--;
                    if (listShape[i].SelectorID == clearID)
                        listShape.RemoveAt(i);
                }
                panelCanvas.Invalidate();
            }
        }

        /// <summary>
        /// Odeber všechny selectory.
        /// </summary>
        public void ClearSelector()
        {
            if (listShape != null)
            {
                int i = listShape.Count;
                while (i > 0)
                {
                    i--;
                    if (listShape[i].SelectorID > 0)
                        listShape.RemoveAt(i);
                }
                panelCanvas.Invalidate();
            }
        }
        #endregion BeginSetData

        /// <summary>
        /// Přidá marker na úsek trasy.
        /// Vrací ID markeru. Pokud vrátí null, marker nebyl přidán.
        /// </summary>
        public int? SetRoadMarker(string markerName, double station, Marker.AngleType angleType, double angleDegree, double? lengthLeft, double? lengthRight, AlignmentPart alignmentPart, ViewDirection viewDirection, Marker.MarkerTypeEnum markerType)
        {
            // angleType picks which angle is used and the other stays 0; None uses neither.
            double azinuth = 0, skewAngle = 0;
            if (angleType == Marker.AngleType.Azimunth)
                azinuth = angleDegree;
            else if (angleType == Marker.AngleType.SkewAngle)
                skewAngle = angleDegree;

            return setMatkerToListMarker(markerName, station, azinuth, skewAngle, angleType, lengthLeft, lengthRight, alignmentPart, viewDirection, markerType);
        }

        /// <summary>
        /// Set Marker for skewAngle, Marker.AngleType.SkewAngle.
        /// </summary>
        public int? SetRoadMarker(string markerName, double station, double skewAngleDegree, AlignmentPart alignmentPart, ViewDirection viewDirection, Marker.MarkerTypeEnum markerType)
        {
            return setMatkerToListMarker(markerName, station, 0, skewAngleDegree, Marker.AngleType.SkewAngle, null, null, alignmentPart, viewDirection, markerType);
        }

        /// <summary>
        /// Set Marker without lengths and angle.
        /// </summary>
        public int? SetRoadMarker(string markerName, double station, AlignmentPart alignmentPart, ViewDirection viewDirection, Marker.MarkerTypeEnum markerType)
        {
            return setMatkerToListMarker(markerName, station, 0, 0, Marker.AngleType.None, null, null, alignmentPart, viewDirection, markerType);
        }

        /// <summary>
        /// Přidá volný marker (MarkerType = Free, Width = 2) na zadané místo.
        /// </summary>
        public int? SetMarkerFree(SpaceXYZ localizate)
        {
            // Needs a view. The point serves as centre, start and end, and its pixels are computed
            // now. The marker is named after those pixel coordinates and nothing is repainted; the
            // next CalculateScreenPoint refreshes its pixels.
            if (convCoord == null)
                return null;

            Marker marker = new Marker();
            marker.Station = marker.Length = marker.Azimunt = marker.SkewAngle = marker.AngleTangent = 0;
            marker.Width = 2; marker.Color = Color.Green;
            marker.ViewDirection = ViewDirection.plane;
            marker.MarkerType = Marker.MarkerTypeEnum.Free;
            marker.SpaceXYZCenter = marker.SpaceXYZStart = marker.SpaceXYZEnd = localizate;
            marker.ScreenXYCenter = convCoord.LandToView(localizate);
            marker.ScreenXYStart = marker.ScreenXYEnd = new PointF();
            marker.Name = "PointF ( " + marker.ScreenXYCenter.X.ToString() + ", " + marker.ScreenXYCenter.Y.ToString() + " )";
            listMarketMaxID++;
            marker.Id = listMarketMaxID;
            listMarker.Add(marker);
            return listMarketMaxID;
        }

        /// <summary>
        /// Vytvoří marker a přidá ho do seznamu markerů.
        /// Vrací ID markeru nebo null.
        /// </summary>
        private int? setMatkerToListMarker(string markerName, double station, double azimunth, double skewAngle, Marker.AngleType angleType, double? lengthLeft, double? lengthRight, AlignmentPart alignmentPart, ViewDirection viewDirection, Marker.MarkerTypeEnum markerType)
        {
            // Places a marker at a station of the part. It finds the point there, derives the
            // tangent angle and builds a stroke across the alignment from the marker type's
            // default length or the given side lengths. It then stores the world and pixel ends
            // and invalidates the area around the marker. Returns the new id, or null without a
            // view or outside the part.
            if (convCoord == null)
                return null;

            double _station = Math.Round(station, Constants.DoubleRoundValue);
            // The station is rounded to Constants.DoubleRoundValue decimals and must lie between
            // Start and Start plus Length of the part, both ends included after the same rounding.
            if (Math.Round(_station, RoadDataModel.Common.Constants.DoubleRoundValue) >= Math.Round(alignmentPart.Start, RoadDataModel.Common.Constants.DoubleRoundValue) &&
                Math.Round(_station, RoadDataModel.Common.Constants.DoubleRoundValue) <= Math.Round(alignmentPart.Start + alignmentPart.Length,RoadDataModel.Common.Constants.DoubleRoundValue))
            {
                PointF pointScreen = new PointF();
                double angleSkKW = 0;
                double angleTangent = 0;
                // With these default parameters the tangent angle is minus the arctangent of 0
                // over 1, which is 0.
                double[] rv = new double[] { 0, 1, 1 }; 

                SpaceXYZ localizate = alignmentPart.GetPointAtLength(_station);
                if (localizate != null)
                {
                    // Plan uses the point itself. Elevation replaces it with (station, height, 0)
                    // before projection and takes the tangent from the vertical segment.
                    if (viewDirection == ViewDirection.plane && localizate.HorizontalSegment != null)
                    {
                        pointScreen = convCoord.LandToView(localizate);
                        rv = localizate.HorizontalSegment.GetTangentParameters(localizate);
                    }
                    else if (viewDirection == ViewDirection.elevation)
                    {
                        // Až u výškového Segmentu.
                        if (localizate.Z != null && localizate.VerticalSegment != null)
                        {
                            rv = localizate.VerticalSegment.GetTangentParameters(localizate);
                            localizate = new SpaceXYZ((double)_station, (double)localizate.Z, 0);
                            pointScreen = convCoord.LandToView(localizate);
                        }
                    }


                    if (angleType == Marker.AngleType.SkewAngle)
                    {
                        // The skew angle in degrees becomes negative radians that are added to the
                        // tangent angle; an azimuth instead sets the tangent part to 0. Example: a
                        // skew of 90 gives about -1.57.
                        angleSkKW = -3.14 * skewAngle / 180;
                        if (rv != null && rv.Length != 0)
                            angleTangent = -Math.Atan(rv[0] / rv[1]);
                    }
                    else if (angleType == Marker.AngleType.Azimunth)
                    {
                        angleSkKW = -3.14 * azimunth / 180;
                        angleTangent = 0;
                    }

                    // Defaults by type: 35 px, red and width 5 for abutments and other types; 25
                    // px and width 3 for piers; 20 px and width 2 for trims; 8 px and width 2 for
                    // circles.
                    int length = 35;
                    Color skewAngleCl = Color.Red;	// Default type skewAngle, Red.
                    int width = 5;	// Default type skewAngle, Width.

                    // Specifický Marker a jeho hodnoty.
                    if (markerType == Marker.MarkerTypeEnum.Pier)
                    {
                        length = 25;
                        skewAngleCl = Color.FromArgb(0, 102, 0);
                        width = 3;
                    }

                    if (markerType == Marker.MarkerTypeEnum.Trim)
                    {
                        length = 20;
                        skewAngleCl = Color.Green;
                        width = 2;
                    }

                    if (markerType == Marker.MarkerTypeEnum.Circle)
                    {
                        length = 8;
                        skewAngleCl = Color.Red;
                        width = 2;
                    }

                    SpaceXYZ lengthLeftSpace;
                    SpaceXYZ lengthRightSpace;
                    // Zadané délky vlevo a vpravo.
                    if (lengthLeft != null && lengthRight != null && lengthLeft > 0 && lengthRight > 0)
                    {
                        // When both side lengths are given and positive, the stroke reaches those
                        // world lengths on each side, and Length becomes twice the longer side in
                        // pixels plus 1. Example: 4 and 6 m at 3 px per metre give 37.
                        double maxInterval = Math.Max((double)lengthLeft, (double)lengthRight);
                        maxInterval *= Math.Max(convCoord.LandScale.X, convCoord.LandScale.Y);
                        length = (int)(2 * maxInterval + 1);

                        lengthLeftSpace = new SpaceXYZ((double)lengthLeft, (double)-lengthLeft, 0);
                        lengthRightSpace = new SpaceXYZ((double)lengthRight, (double)-lengthRight, 0);
                    }
                    else
                    {
                        // Délka v px přepočtená na délku ve světě.
                        SpaceXYZ lengthPointF = convCoord.ViewToLand(new PointF(length, length));
                        // Otherwise the default pixel length is turned into world units per axis.
                        // The Y part is negative because screen Y grows downward, which matches
                        // the sign used for given lengths.
                        SpaceXYZ zeroPoint = convCoord.ViewToLand(new PointF(0, 0));
                        lengthLeftSpace = new SpaceXYZ(lengthPointF.X - zeroPoint.X, lengthPointF.Y - zeroPoint.Y, 0);
                        lengthRightSpace = lengthLeftSpace.Clone();
                    }

                    // The start lies on one side at the tangent plus skew angle, and the end lies
                    // opposite at that angle plus pi; sine scales X and cosine scales Y. Example:
                    // angles 0 and lengths (5, -5) put the start at (x, y-5) and the end at (x,
                    // y+5).
                    SpaceXYZ startMarker = new SpaceXYZ(
                        Math.Sin(angleTangent + angleSkKW) * lengthRightSpace.X + localizate.X,	// x
                        Math.Cos(angleTangent + angleSkKW) * lengthRightSpace.Y + localizate.Y,	// y
                        0);

                    SpaceXYZ endMarker = new SpaceXYZ(
                        Math.Sin(angleTangent + Math.PI + angleSkKW) * lengthLeftSpace.X + localizate.X,
                        Math.Cos(angleTangent + Math.PI + angleSkKW) * lengthLeftSpace.Y + localizate.Y
                        , 0);

                    Marker marker = new Marker();
                    listMarketMaxID++;
                    marker.Id = listMarketMaxID;
                    marker.Name = markerName;
                    marker.Station = station;
                    marker.Length = length;
                    marker.Color = skewAngleCl;
                    marker.Width = width;
                    marker.Azimunt = azimunth;
                    marker.SkewAngle = skewAngle;
                    marker.ViewDirection = viewDirection;
                    marker.MarkerType = markerType;
                    marker.SpaceXYZCenter = localizate;
                    marker.SpaceXYZStart = startMarker;
                    marker.SpaceXYZEnd = endMarker;
                    marker.ScreenXYCenter = pointScreen;
                    marker.ScreenXYStart = convCoord.LandToView(startMarker);
                    marker.ScreenXYEnd = convCoord.LandToView(endMarker);
                    marker.AngleTangent = angleTangent;
                    marker.Color = skewAngleCl;
                    listMarker.Add(marker);

                    // The invalidated area extends Length plus 8 px per name character, or 2 px
                    // without a name, around the centre, so the label is repainted too.
                    // ClearMarket uses the same box.
                    int textWeight = (markerName != null && markerName != string.Empty) ? markerName.Length * 8 : 2;
                    length = length + textWeight;

                    Rectangle rect = new Rectangle((int)pointScreen.X - length, (int)pointScreen.Y - length, 2 * length, 2 * length);
                    panelCanvas.Invalidate(rect); // Mezní oblast kde dochází k vykreslení.

                    return listMarketMaxID;
                }
            }
            return null;
        }

        /// <summary>
        /// Remove all markers from ListMarket.
        /// </summary>
        public void ClearMarket()
        {
            // Removes markers one at a time through ClearMarket(id), each of which invalidates its
            // own area, then repaints the top legend if it is shown.
            if (listMarker != null)
            {
                while (listMarker.Count > 0)
                {
                    ClearMarket(listMarker[0].Id);
                }
            }
            if (visibleLegend == BViewRoad.legendType.above)
                panelLegendAbove.Invalidate();
        }

        /// <summary>
        /// Remove one markers from ListMarket.
        /// </summary>
        public void ClearMarket(int _ID)
        {
            if (listMarker != null)
            {
                int index = 0;
                bool isFoundElem = false;
                foreach (var item in listMarker)
                {
                    // index counts entries up to and including the match, so index minus 1 is its
                    // position. Only the first marker with the id is removed.
                    index++;
                    if (item != null && item.Id == _ID)
                    {
                        isFoundElem = true;
                        break;
                    }
                }

                if (isFoundElem)
                {
                    Marker marker = listMarker[index - 1];
                    int textWeight = (marker.Name != null && marker.Name != string.Empty) ? marker.Name.Length * 8 : 2;
                    int length = (int)marker.Length + textWeight;

                    Rectangle rect = new Rectangle((int)(marker.ScreenXYCenter.X - length), (int)(marker.ScreenXYCenter.Y - length), 2 * length, 2 * length);
                    panelCanvas.Invalidate(rect); // Mezní oblast kde dochází k vykreslení.
                    listMarker.RemoveAt(index - 1);
                }
            }
        }
        #region BeginTerrain

        /// <summary>
        /// Builds a four-corner rectangle from two corners and an angle. Corners 1 and 2 form the
        /// lower edge from the given points. Corners 3 and 4 come from GeomUtility.RoatatePoint
        /// applied with corner 1 and corner 2 respectively, and with pi/2 minus angleRad. The
        /// corners are stored in drawing order 1, 2, 4, 3. A null corner removes the rectangle
        /// without repainting.
        /// </summary>
        public void TerrainSelectionRectangle(SpaceXYZ leftBottom, SpaceXYZ rightTop, double angleRad)
        {
            rectTerrain = null;

            if (leftBottom != null && rightTop != null)
            {
                SpaceXYZ point1 = leftBottom;
                SpaceXYZ point2 = new SpaceXYZ(rightTop.X, leftBottom.Y, 0);
                SpaceXYZ point3 = new SpaceXYZ(leftBottom.X, rightTop.Y, 0);
                SpaceXYZ point4 = rightTop;

                angleRad = (Math.PI / 2) - angleRad;

                point3 = GeomUtility.RoatatePoint(point3, point1, angleRad);
                point4 = GeomUtility.RoatatePoint(point4, point2, angleRad);

                rectTerrain = new List<SpaceXYZ>();
                rectTerrain.Add(point1);
                rectTerrain.Add(point2);
                rectTerrain.Add(point4);
                rectTerrain.Add(point3);

                // The view includes the rectangle only while VisibleRectTerrain is true, so set
                // that property first.
                convCoord = CalculateExtremumListShape();
                CalculateScreenPoint(screenElement.all);
                panelCanvas.Invalidate();
            }
        }

        /// <summary>
        /// Zobrazí terén.
        /// </summary>
        public void ShowTerrain(List<RoadDataModel.Topography.TopographyPoint> points)
        {
            // Replaces the terrain with the given points and their bounds; null or empty input
            // keeps the old terrain. The view is rebuilt, but the terrain bounds count only when
            // there are no rows and VisibleTerrain is true.
            if (points != null && points.Count > 0)
            {
                listTerrain.Land.Clear();
                foreach (RoadDataModel.Topography.TopographyPoint item in points)
                {
                    SpaceXYZ point = new SpaceXYZ(item);
                    listTerrain.Land.Add(point);
                }
                listTerrain.LandMax = SpaceXYZExtremum(listTerrain.Land, true);
                listTerrain.LandMin = SpaceXYZExtremum(listTerrain.Land, false);
                convCoord = CalculateExtremumListShape();
                CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Invalidate();
            }
        }

        /// <summary>
        /// Zastaví vykreslování terénu/bodů.
        /// </summary>
        public void ClearTerrain()
        {
            // The bounds are cleared too. The view extent stays until the next rebuild.
            listTerrain.Land.Clear();
            listTerrain.Screen.Clear();
            listTerrain.LandMin = null;
            listTerrain.LandMax = null;
            panelCanvas.Invalidate();
        }

        #endregion BeginTerrain

        public void SetDataCrossSection(double W1, double W2, double S1, double S2, double offSet)
        {
            // Passes the values to the preview control unchanged.
            displayCrossSection.SetDataCrossSection(W1, W2, S1, S2, offSet);
        }

        /// <summary>
        /// Refresh CalculateScreenPoint, invalidate panelCanvas.
        /// </summary>
        public void SetRefresh()
        {
            // Rebuilds the full view only when one already exists, so it cannot create the first
            // view; any zoom is reset.
            if (this.convCoord != null)
            {
                this.convCoord = this.CalculateExtremumListShape();
                CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Invalidate();
            }
        }

        /// <summary>
        /// Obnoví XS zobrazené v nárysném pohledu.
        /// </summary>
        public void RefreshCrossSection(AlignmentPart _alignmentPart)
        {
            // Only for the layout that a single SetAlignmentPart makes on an empty list: exactly
            // one alignment row followed by one station row. The station row is rebuilt from the
            // part's current sections, while the polyline and the view extent stay.
            if (this.listShape != null && this.listShape.Count == 2 &&
                this.listShape[0].ShapeType == Shape.ShapeTypeEnum.Alignment &&
                this.listShape[1].ShapeType == Shape.ShapeTypeEnum.CrossSection)
            {
                foreach (Shape item in listShape)
                {
                    if (item.ShapeType == Shape.ShapeTypeEnum.CrossSection)
                    {
                        // Načtení bodů na alignu.
                        double sta;
                        List<SpaceXYZ> lstSPC = new List<SpaceXYZ>();
                        BindingList<CrossSection> lstCRN = new BindingList<CrossSection>();
                        List<double?> lstAngle = new List<double?>();
                        double[] d = null;

                        foreach (CrossSection cs in _alignmentPart.CrossSections)
                        {
                            sta = cs.Sta;

                            SpaceXYZ spzCrs = _alignmentPart.GetPointAtLength(sta);
                            if (spzCrs != null)
                            {
                                lstCRN.Add(cs);
                                lstSPC.Add(spzCrs);
                                if (spzCrs.HorizontalSegment != null)
                                    d = spzCrs.HorizontalSegment.GetTangentParameters(spzCrs);

                                if (d != null && d.Length == 3)
                                {
                                    lstAngle.Add(-Math.Atan(d[0] / d[1]));
                                }
                                else
                                    lstAngle.Add(null);
                            }
                        }
                        item.ListCrossSection = lstCRN;
                        item.ListSpaceXYZ = lstSPC;
                        item.AngleTangent = lstAngle;
                        item.VisibleWidthCrossSection = true;
                        if (item.ListSpaceXYZ != null)
                        {
                            item.SpaceXYZMax = SpaceXYZExtremum(item.ListSpaceXYZ, true);
                            item.SpaceXYZMin = SpaceXYZExtremum(item.ListSpaceXYZ, false);
                        }
                        CalculateScreenPoint(screenElement.all);
                        this.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Vrátí počet objektů příčných řezů (jeden na alignment).
        /// </summary>
        public int GetAlignmentCount()
        {
            // Counts station rows: one per alignment added with its sections, plus any rows from
            // SetListCrossSection, which have no alignment.
            if (listShape != null)
                return listShape.Where(cs => cs.ShapeType == Shape.ShapeTypeEnum.CrossSection).Count();
            return 0;
        }
        #endregion PublicMethod

        private void toolStripMenuItemCrossSection_Click(object sender, EventArgs e)
        {
            // Both cross-section items are kept in step, and the preview follows them.
            this.VisibleDisplayCrossSection = this.toolStripMenuItemCrossSection.Checked;
            crossSectionToolStripMenuItem.Checked = this.toolStripMenuItemCrossSection.Checked;
        }

        private void crossSectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.VisibleDisplayCrossSection = crossSectionToolStripMenuItem.Checked;
            toolStripMenuItemCrossSection.Checked = crossSectionToolStripMenuItem.Checked;
        }

        #region BeginOverride

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the context menu strip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Attached after the constructor's Paint handler, so derived drawing in OnPaintCore
            // runs after the bitmap has been copied to the canvas.
            this.panelCanvas.Paint += new PaintEventHandler(this.OnPaintCore);
        }

        /// <summary>
        /// Doplňkové kreslení v odvozených třídách.
        /// </summary>
        protected virtual void OnPaintCore(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Obnoví celou plochu a překreslí.
        /// </summary>
        protected virtual void RescaleAndRefresh()
        {
            // Same reset as Zoom All, made available to derived classes.
            if (this.convCoord != null)
            {
                this.convCoord.SetLandMinMax(null, null);
                CalculateScreenPoint(screenElement.all);
                this.Refresh();
            }
        }

        /// <summary>
        /// Levý horní roh zobrazované plochy.
        /// </summary>
        public virtual BXyz TopLeft
        {
            get
            {
                // World corner of the current window: the smaller X, the larger Y and the smaller
                // Z, with a missing Z counted as 0. Needs a view.
                double x = Math.Min(this.convCoord.LandMin.X, this.convCoord.LandMax.X);
                double y = Math.Max(this.convCoord.LandMin.Y, this.convCoord.LandMax.Y);
                double zMin = this.convCoord.LandMin.Z.HasValue ? this.convCoord.LandMin.Z.Value : 0.0;
                double zMax = this.convCoord.LandMax.Z.HasValue ? this.convCoord.LandMax.Z.Value : 0.0;
                return new BXyz(x, y, Math.Min(zMin, zMax));
            }
        }

        /// <summary>
        /// Pravý dolní roh zobrazované plochy.
        /// </summary>
        public virtual BXyz BottomRight
        {
            get
            {
                // The opposite corner: the larger X, the smaller Y and the larger Z.
                double x = Math.Max(this.convCoord.LandMin.X, this.convCoord.LandMax.X);
                double y = Math.Min(this.convCoord.LandMin.Y, this.convCoord.LandMax.Y);
                double zMin = this.convCoord.LandMin.Z.HasValue ? this.convCoord.LandMin.Z.Value : 0.0;
                double zMax = this.convCoord.LandMax.Z.HasValue ? this.convCoord.LandMax.Z.Value : 0.0;
                return new BXyz(x, y, Math.Max(zMin, zMax));
            }
        }

        /// <summary>
        /// Velikost kreslící plochy.
        /// </summary>
        public virtual Size PaintSize
        {
            get { return this.panelCanvas.Size; }
        }

        #endregion EndOverride

        #region Component Designer generated code

        /// <summary>
        /// Designer-generated layout; ApplyResources supplies sizes, positions and texts. The
        /// legend, scale and cross-section items start checked here, and InitializeControl then
        /// unchecks the legend items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BViewRoad));
            this.labelLandMinX = new System.Windows.Forms.Label();
            this.labelLandMaxX = new System.Windows.Forms.Label();
            this.pictureBoxNorth = new System.Windows.Forms.PictureBox();
            this.panelCanvas = new CanvasControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLegendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleProportionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crossSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelLegendAbove = new CanvasControl();
            this.pictureBoxLegendAbove = new System.Windows.Forms.PictureBox();
            this.panelLegend = new System.Windows.Forms.Panel();
            this.groupBoxLegend = new System.Windows.Forms.GroupBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZoomArea = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowLegendAbove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemScaleProportional = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCrossSection = new System.Windows.Forms.ToolStripMenuItem();
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelShapeInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNorth)).BeginInit();
            this.panelCanvas.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.panelLegendAbove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLegendAbove)).BeginInit();
            this.panelLegend.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelLandMinX
            // 
            resources.ApplyResources(this.labelLandMinX, "labelLandMinX");
            this.labelLandMinX.Name = "labelLandMinX";
            // 
            // labelLandMaxX
            // 
            resources.ApplyResources(this.labelLandMaxX, "labelLandMaxX");
            this.labelLandMaxX.Name = "labelLandMaxX";
            // 
            // pictureBoxNorth
            // 
            this.pictureBoxNorth.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxNorth.Image = REX.Bridges.Common.Resources.Images.BViewRoad.North;
            resources.ApplyResources(this.pictureBoxNorth, "pictureBoxNorth");
            this.pictureBoxNorth.Name = "pictureBoxNorth";
            this.pictureBoxNorth.TabStop = false;
            // 
            // panelCanvas
            // 
            this.panelCanvas.BackColor = System.Drawing.SystemColors.Window;
            this.panelCanvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCanvas.ContextMenuStrip = this.contextMenuStrip;
            this.panelCanvas.Controls.Add(this.pictureBoxNorth);
            resources.ApplyResources(this.panelCanvas, "panelCanvas");
            this.panelCanvas.Name = "panelCanvas";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.zoomAllToolStripMenuItem,
            this.zoomAreaToolStripMenuItem,
            this.showLegendToolStripMenuItem,
            this.scaleProportionalToolStripMenuItem,
            this.crossSectionToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Click += new System.EventHandler(this.showLegendAbowToolStripMenuItem_Click);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            resources.ApplyResources(this.zoomInToolStripMenuItem, "zoomInToolStripMenuItem");
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemZoomIn_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            resources.ApplyResources(this.zoomOutToolStripMenuItem, "zoomOutToolStripMenuItem");
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemZoomOut_Click);
            // 
            // zoomAllToolStripMenuItem
            // 
            this.zoomAllToolStripMenuItem.Name = "zoomAllToolStripMenuItem";
            resources.ApplyResources(this.zoomAllToolStripMenuItem, "zoomAllToolStripMenuItem");
            this.zoomAllToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemZoomAll_Click);
            // 
            // zoomAreaToolStripMenuItem
            // 
            this.zoomAreaToolStripMenuItem.Name = "zoomAreaToolStripMenuItem";
            resources.ApplyResources(this.zoomAreaToolStripMenuItem, "zoomAreaToolStripMenuItem");
            // 
            // showLegendToolStripMenuItem
            // 
            this.showLegendToolStripMenuItem.Checked = true;
            this.showLegendToolStripMenuItem.CheckOnClick = true;
            this.showLegendToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLegendToolStripMenuItem.Name = "showLegendToolStripMenuItem";
            resources.ApplyResources(this.showLegendToolStripMenuItem, "showLegendToolStripMenuItem");
            this.showLegendToolStripMenuItem.Click += new System.EventHandler(this.showLegendAbowToolStripMenuItem_Click);
            // 
            // scaleProportionalToolStripMenuItem
            // 
            this.scaleProportionalToolStripMenuItem.Checked = true;
            this.scaleProportionalToolStripMenuItem.CheckOnClick = true;
            this.scaleProportionalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.scaleProportionalToolStripMenuItem.Name = "scaleProportionalToolStripMenuItem";
            resources.ApplyResources(this.scaleProportionalToolStripMenuItem, "scaleProportionalToolStripMenuItem");
            this.scaleProportionalToolStripMenuItem.Click += new System.EventHandler(this.scaleProportionalToolStripMenuItem_Click);
            // 
            // crossSectionToolStripMenuItem
            // 
            this.crossSectionToolStripMenuItem.Checked = true;
            this.crossSectionToolStripMenuItem.CheckOnClick = true;
            this.crossSectionToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.crossSectionToolStripMenuItem.Name = "crossSectionToolStripMenuItem";
            resources.ApplyResources(this.crossSectionToolStripMenuItem, "crossSectionToolStripMenuItem");
            this.crossSectionToolStripMenuItem.Click += new System.EventHandler(this.crossSectionToolStripMenuItem_Click);
            // 
            // panelLegendAbove
            // 
            resources.ApplyResources(this.panelLegendAbove, "panelLegendAbove");
            this.panelLegendAbove.BackColor = System.Drawing.SystemColors.Window;
            this.panelLegendAbove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLegendAbove.Controls.Add(this.pictureBoxLegendAbove);
            this.panelLegendAbove.Name = "panelLegendAbove";
            // 
            // pictureBoxLegendAbove
            // 
            resources.ApplyResources(this.pictureBoxLegendAbove, "pictureBoxLegendAbove");
            this.pictureBoxLegendAbove.Name = "pictureBoxLegendAbove";
            this.pictureBoxLegendAbove.TabStop = false;
            // 
            // panelLegend
            // 
            this.panelLegend.Controls.Add(this.groupBoxLegend);
            resources.ApplyResources(this.panelLegend, "panelLegend");
            this.panelLegend.Name = "panelLegend";
            // 
            // groupBoxLegend
            // 
            resources.ApplyResources(this.groupBoxLegend, "groupBoxLegend");
            this.groupBoxLegend.Name = "groupBoxLegend";
            this.groupBoxLegend.TabStop = false;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemView});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemZoomIn,
            this.toolStripMenuItemZoomOut,
            this.toolStripMenuItemZoomArea,
            this.toolStripMenuItemZoomAll,
            this.toolStripMenuItemShowLegendAbove,
            this.toolStripMenuItemScaleProportional,
            this.toolStripMenuItemCrossSection});
            resources.ApplyResources(this.toolStripMenuItemView, "toolStripMenuItemView");
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            // 
            // toolStripMenuItemZoomIn
            // 
            this.toolStripMenuItemZoomIn.Name = "toolStripMenuItemZoomIn";
            resources.ApplyResources(this.toolStripMenuItemZoomIn, "toolStripMenuItemZoomIn");
            this.toolStripMenuItemZoomIn.Click += new System.EventHandler(this.toolStripMenuItemZoomIn_Click);
            // 
            // toolStripMenuItemZoomOut
            // 
            this.toolStripMenuItemZoomOut.Name = "toolStripMenuItemZoomOut";
            resources.ApplyResources(this.toolStripMenuItemZoomOut, "toolStripMenuItemZoomOut");
            this.toolStripMenuItemZoomOut.Click += new System.EventHandler(this.toolStripMenuItemZoomOut_Click);
            // 
            // toolStripMenuItemZoomArea
            // 
            this.toolStripMenuItemZoomArea.Name = "toolStripMenuItemZoomArea";
            resources.ApplyResources(this.toolStripMenuItemZoomArea, "toolStripMenuItemZoomArea");
            // 
            // toolStripMenuItemZoomAll
            // 
            this.toolStripMenuItemZoomAll.Name = "toolStripMenuItemZoomAll";
            resources.ApplyResources(this.toolStripMenuItemZoomAll, "toolStripMenuItemZoomAll");
            this.toolStripMenuItemZoomAll.Click += new System.EventHandler(this.toolStripMenuItemZoomAll_Click);
            // 
            // toolStripMenuItemShowLegendAbove
            // 
            this.toolStripMenuItemShowLegendAbove.Checked = true;
            this.toolStripMenuItemShowLegendAbove.CheckOnClick = true;
            this.toolStripMenuItemShowLegendAbove.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemShowLegendAbove.Name = "toolStripMenuItemShowLegendAbove";
            resources.ApplyResources(this.toolStripMenuItemShowLegendAbove, "toolStripMenuItemShowLegendAbove");
            this.toolStripMenuItemShowLegendAbove.Click += new System.EventHandler(this.showLegendAbowToolStripMenuItem_Click);
            // 
            // toolStripMenuItemScaleProportional
            // 
            this.toolStripMenuItemScaleProportional.Checked = true;
            this.toolStripMenuItemScaleProportional.CheckOnClick = true;
            this.toolStripMenuItemScaleProportional.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemScaleProportional.Name = "toolStripMenuItemScaleProportional";
            resources.ApplyResources(this.toolStripMenuItemScaleProportional, "toolStripMenuItemScaleProportional");
            this.toolStripMenuItemScaleProportional.Click += new System.EventHandler(this.toolStripMenuItemScaleProportional_Click);
            // 
            // toolStripMenuItemCrossSection
            // 
            this.toolStripMenuItemCrossSection.Checked = true;
            this.toolStripMenuItemCrossSection.CheckOnClick = true;
            this.toolStripMenuItemCrossSection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemCrossSection.Name = "toolStripMenuItemCrossSection";
            resources.ApplyResources(this.toolStripMenuItemCrossSection, "toolStripMenuItemCrossSection");
            this.toolStripMenuItemCrossSection.Click += new System.EventHandler(this.toolStripMenuItemCrossSection_Click);
            // 
            // labelX
            // 
            resources.ApplyResources(this.labelX, "labelX");
            this.labelX.Name = "labelX";
            // 
            // labelY
            // 
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.Name = "labelY";
            // 
            // labelShapeInfo
            // 
            resources.ApplyResources(this.labelShapeInfo, "labelShapeInfo");
            this.labelShapeInfo.Name = "labelShapeInfo";
            // 
            // BViewRoad
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelShapeInfo);
            this.Controls.Add(this.panelLegendAbove);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.panelLegend);
            this.Controls.Add(this.labelLandMaxX);
            this.Controls.Add(this.labelLandMinX);
            this.Controls.Add(this.panelCanvas);
            this.Controls.Add(this.menuStrip);
            this.Name = "BViewRoad";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNorth)).EndInit();
            this.panelCanvas.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.panelLegendAbove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLegendAbove)).EndInit();
            this.panelLegend.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Inicializace

        /// <summary>
        /// Shape, řada objektů a její data.
        /// </summary>
        private class Shape
        {
            /// <summary>
            /// Typ objektu.
            /// </summary>
            internal enum ShapeTypeEnum
            {
                /// <summary>
                /// Alignment.
                /// </summary>
                Alignment = 1,
                /// <summary>
                /// Příčný řez.
                /// </summary>
                CrossSection = 2,
                /// <summary>
                /// Úsek Alignment.
                /// </summary>
                PartOfAlignment = 3,
                /// <summary>
                /// Příčné řezy úseku Alignment.
                /// </summary>
                CrossSectionPartOfAlignment = 4,
                /// <summary>
                /// Nic.
                /// </summary>
                None = 999
            }

            /// <summary>
            /// Orientace objektu.
            /// </summary>
            internal enum DirectionEnum
            {
                /// <summary>
                /// Plane.
                /// </summary>
                Plane = 1,
                /// <summary>
                /// Elevation.
                /// </summary>
                Elevation = 2,
                /// <summary>
                /// Nic.
                /// </summary>
                None = 999
            }

            /// <summary>
            /// Shape.
            /// </summary>
            public Shape()
            {

            }

            /// <summary>
            /// A Shape is one drawable row: world points, their cached pixels, per-point sections
            /// and angles, and flags for hover, selection and visibility. The constructor sets
            /// identity and type; the Add and Set methods fill in points, color and extents.
            /// </summary>
            public Shape(int _roadID, string _roadName, int _alignID, string _alignName, ShapeTypeEnum _shapeType)
            {
                this.roadID = _roadID;
                this.roadName = _roadName;
                this.alignID = _alignID;
                this.alignName = _alignName;
                this.shapeType = _shapeType;
            }

            #region Inicialization
            internal ShapeTypeEnum ShapeType
            {
                get { return this.shapeType; }
                set { this.shapeType = value; }
            }

            internal DirectionEnum Direction
            {
                get { return this.direction; }
                set { this.direction = value; }
            }

            // RoadName.

            internal int RoadID
            {
                get { return this.roadID; }
                set { this.roadID = value; }
            }

            internal string RoadName
            {
                get { return this.roadName; }
                set { this.roadName = value; }
            }

            // Alignment.

            internal int AlignID
            {
                get { return this.alignID; }
                set { this.alignID = value; }
            }

            internal string AlignName
            {
                get { return this.alignName; }
                set { this.alignName = value; }
            }

            // Zobrazení jména.
            internal bool VisibleName
            {
                get { return this.visibleName; }
                set { this.visibleName = value; }
            }

            /// <summary>
            /// -1 by default. Rows that keep -1 appear in the AllRoad legend; rows with a group
            /// number are joined by ConnectLine within their group.
            /// </summary>
            internal int ListPartID
            {
                get { return this.listPartID; }
                set { this.listPartID = value; }
            }

            /// <summary>
            /// Hover highlight flag, set and cleared by panelCanvas_MouseMove.
            /// </summary>
            internal bool Selector
            {
                get { return this.selector; }
                set { this.selector = value; }
            }

            /// <summary>
            /// A value of 1 or more marks a selector row from SelectAligmentPart, which is drawn
            /// first as a gray band and removed by ClearSelector. 0 or less marks ordinary rows.
            /// </summary>
            internal int SelectorID
            {
                get { return this.selectorID; }
                set { this.selectorID = value; }
            }

            internal bool Visible
            {
                get { return this.visible; }
                set { this.visible = value; }
            }

            /// <summary>
            /// True once CalculateScreenPoint has filled Points; drawShape and the legend skip rows
            /// without it.
            /// </summary>
            internal bool Available
            {
                get { return this.available; }
                set { this.available = value; }
            }

            #endregion Inicialization

            internal List<SpaceXYZ> ListSpaceXYZ
            {
                get { return this.listSpaceXYZ; }
                set { this.listSpaceXYZ = value; }
            }

            internal BindingList<CrossSection> ListCrossSection
            {
                get { return this.listCrossSection; }
                set { this.listCrossSection = value; }
            }

            // Úhel tangenty k ose x.
            // Indexy odpovídají indexům ListSpaceXYZ.
            internal List<double?> AngleTangent
            {
                // Index-aligned with ListSpaceXYZ. It may be shorter, and entries may be null; in
                // both cases drawShape draws a circle for that station.
                get { return this.angleTangent; }
                set { this.angleTangent = value; }
            }

            // Body na obrazovce.
            internal PointF[] Points
            {
                // Pixel points built by CalculateScreenPoint, one per world point.
                get { return this.points; }
                set { this.points = value; }
            }

            internal Color ShapeColor
            {
                get { return this.shapeColor; }
                set { this.shapeColor = value; }
            }

            internal float WidthLine
            {
                get { return this.widthLine; }
                set { this.widthLine = value; }
            }

            internal bool VisibleWidthCrossSection
            {
                get { return this.visibleWidthCrossSection; }
                set { this.visibleWidthCrossSection = value; }
            }

            /// <summary>
            /// Box around the row's world points, computed by the Add methods when they assign
            /// points. CalculateExtremumListShape combines these boxes into the full extent.
            /// </summary>
            internal SpaceXYZ SpaceXYZMax { get; set; }

            internal SpaceXYZ SpaceXYZMin { get; set; }

            // Čára trasy na obrazovce.
            internal GraphicsPath path
            {
                // Built in drawShape from Points and reused by the hover hit test until the next
                // paint.
                get;
                set;
            }

            // Indikuje zda s mysí lze uchopit objekt.
            private bool selector = false;

            private bool available = false;  // jsou spočítané body na obrazovce.

            private ShapeTypeEnum shapeType = ShapeTypeEnum.None;

            private DirectionEnum direction = DirectionEnum.Plane;

            private int roadID = -1;                      // road index
            private string roadName = string.Empty;       // road name
            
            private int alignID = -1;                     // alignment index
            private string alignName = string.Empty;      // alignment name

            private BindingList<CrossSection> listCrossSection;

            private bool visibleName = true;              // Jméno je viděné

            private int listPartID = -1;                  // Jeden kus alignmentu jeden listPartID.

            private int selectorID = -1;                  // index Selector

            private bool visible = true;

            /// <summary>
            /// Starts empty rather than null, so a row made without points counts as having none.
            /// </summary>
            private List<SpaceXYZ> listSpaceXYZ = new List<SpaceXYZ>();

            private PointF[] points;

            private List<double?> angleTangent = new List<double?>();

            /// <summary>
            /// Rows whose alignment ID lies past the palette stay black.
            /// </summary>
            private Color shapeColor = System.Drawing.Color.Black;

            /// <summary>
            /// Multiplied by widthCommonLine for the pen; CalculateScreenPoint overwrites it for
            /// selectors.
            /// </summary>
            private float widthLine = 1;

            private bool visibleWidthCrossSection = false;
        }

        /// <summary>
        /// Převod souřadnic mezi světem a obrazovkou.
        /// </summary>
        public class ConvCoord
        {
            /// <summary>
            /// Měřítko v osách.
            /// </summary>
            private SpaceXYZ landScale;

            /// <summary>
            /// Celkové minimum.
            /// </summary>
            private SpaceXYZ totalLandMin;

            /// <summary>
            /// Celkové maximum.
            /// </summary>
            private SpaceXYZ totalLandMax;

            /// <summary>
            /// Velikost obrazovky, ve Windows platí, že 0 je nahoře.
            /// </summary>
            private PointF viewMax;

            /// <summary>
            /// ConvCoord holds the visible world window (landMin to landMax), the full extent it
            /// can reset to, the viewport size and the pixels per world unit, and every conversion
            /// between world and canvas uses these. precisionFloat is the number of decimals
            /// LandToView rounds to.
            /// </summary>
            private int precisionFloat = 5;

            /// <summary>
            /// Minimum prohlížené plochy.
            /// </summary>
            private SpaceXYZ landMin;

            /// <summary>
            /// Maximum prohlížené plochy.
            /// </summary>
            private SpaceXYZ landMax;

            ///<summary>
            /// Lze říct zda je zafixovaný poměr hodnoty a šířky zobrazovaného okna.
            /// </summary>
            private ScaleTypeEnum scaleType = ScaleTypeEnum.identicalXY;

            /// <summary>
            /// Offset pro Land.
            /// </summary>
            private SpaceXYZ landMinOffSet = new SpaceXYZ(0, 0, 0);

            /// <summary>
            /// Minimální interval v zobrazovací ploše.
            /// </summary>
            private SpaceXYZ minSpaceLandinScreen = new SpaceXYZ(2, 2, 2);

            /// <summary>
            /// Typ měřítka.
            /// </summary>
            public enum ScaleTypeEnum
            {
                /// <summary>
                /// Různé měřítko v X a Y.
                /// </summary>
                differentXY = 1,
                /// <summary>
                /// Stejné měřítko v X a Y.
                /// </summary>
                identicalXY = 2
            }

            /// <summary>
            /// Výchozí převod.
            /// </summary>
            public ConvCoord()
            {
                // Default view: 0 to 10 on both axes over a 10 px viewport, with scale 1.
                totalLandMin = new SpaceXYZ(0, 0, 0);
                totalLandMax = new SpaceXYZ(10, 10, 0);
                landMin = new SpaceXYZ(0, 0, 0);
                landMax = new SpaceXYZ(10, 10, 0);
                viewMax = new PointF(10, 10);
                scaleType = ScaleTypeEnum.identicalXY;
                landScale = new SpaceXYZ(1, 1, 1);
            }

            /// <summary>
            /// The given bounds become the full extent, and copies of them become the window, which
            /// SetLandMinMax then adjusts and scales. If either bound is null, nothing is set.
            /// </summary>
            public ConvCoord(PointF _viewMax, SpaceXYZ _totalLandMin, SpaceXYZ _totalLandMax, ScaleTypeEnum _scaleType)
            {
                if (_totalLandMin != null && _totalLandMax != null)
                {
                    totalLandMin = _totalLandMin;
                    totalLandMax = _totalLandMax;
                    landMin = totalLandMin.Clone();
                    landMax = totalLandMax.Clone();
                    viewMax = _viewMax;
                    scaleType = _scaleType;
                    SetLandMinMax(landMin, landMax);
                }
            }

            #region Inicialization

            /// <summary>
            /// Měřítko.
            /// </summary>
            public SpaceXYZ LandScale
            {
                get { return landScale; }
            }

            /// <summary>
            /// Minimum prohlížené plochy.
            /// </summary>
            public SpaceXYZ LandMin
            {
                get { return landMin; }
            }

            /// <summary>
            /// Maximum prohlížené plochy.
            /// </summary>
            public SpaceXYZ LandMax
            {
                get { return this.landMax; }
            }

            /// <summary>
            ///  Lze zafixovat poměr měřítek.
            /// </summary>
            public ScaleTypeEnum ScaleType
            {
                // Setting the scale type resets the window to the full extent.
                set { scaleType = value; SetLandMinMax(null, null); }
                get { return scaleType; }
            }

            #endregion Inicialization

            #region PrivateMethod

            /// <summary>
            /// Spočítá měřítko.
            /// </summary>
            private SpaceXYZ lendScaleChange()
            {
                // Pixels per world unit on each axis; identicalXY uses the smaller of the two so
                // the whole window fits. Example: 800 px over 400 m gives 2 and 600 px over 200 m
                // gives 3, so both become 2. A window of zero width or height keeps the previous
                // scale.
                if ((landMax.X - landMin.X) != 0 && (landMax.Y - landMin.Y) != 0)
                {
                    double landX = viewMax.X == 0 ? 1 : viewMax.X / (landMax.X - landMin.X);
                    double landY = viewMax.Y == 0 ? 1 : viewMax.Y / (landMax.Y - landMin.Y);
                    double landZ = 1;

                    if (scaleType == ScaleTypeEnum.identicalXY)
                    {
                        if (landX > landY)
                        {
                            landX = landY;
                        }
                        else
                        {
                            landY = landX;
                        }
                    }

                    return new SpaceXYZ(landX, landY, landZ);
                }
                return landScale;
            }

            #endregion

            #region PublicMethod

            /// <summary>
            /// Nastaví novou zobrazovanou plochu.
            /// </summary>
            internal void SetLandMinMax(SpaceXYZ _landMin, SpaceXYZ _landMax)
            {
                // The current window and scale are saved so that an axis whose new scale leaves
                // the allowed range can be put back.
                SpaceXYZ tmpLandMin = landMin != null ? landMin.Clone() : totalLandMin;
                SpaceXYZ tmpLandMax = landMax != null ? landMax.Clone() : totalLandMin;

                SpaceXYZ tmpLandScale = landScale != null ? landScale.Clone() : new SpaceXYZ(1.0, 1.0, 1.0);

                if (_landMin == null && _landMin == null)
                {
                    landMin = totalLandMin.Clone();
                    landMax = totalLandMax.Clone();
                }

                // The given bounds are stored as they are, not copied, so the adjustments below
                // change the caller's objects.
                if (_landMin != null)
                    landMin = _landMin;

                if (_landMax != null)
                    landMax = _landMax;

                double xMaxMinDifference = Math.Abs(landMax.X - landMin.X);
                double yMaxMinDifference = Math.Abs(landMax.Y - landMin.Y);

                // Plocha nesmí být menší než minimální interval.
                if (scaleType == ScaleTypeEnum.differentXY)
                {
                    // differentXY keeps each axis at least 2 world units wide, padding both sides
                    // equally. Example: X from 10 to 10.5 becomes 9.25 to 11.25.
                    double xPixSpace = minSpaceLandinScreen.X;
                    if (xMaxMinDifference < xPixSpace)
                    {
                        xMaxMinDifference = (xPixSpace - xMaxMinDifference) / 2;
                        landMin.X = landMin.X - xMaxMinDifference;
                        landMax.X = landMax.X + xMaxMinDifference;
                    }

                    xPixSpace = minSpaceLandinScreen.Y;
                    if (yMaxMinDifference < xPixSpace)
                    {
                        yMaxMinDifference = (xPixSpace - yMaxMinDifference) / 2;
                        landMin.Y = landMin.Y - yMaxMinDifference;
                        landMax.Y = landMax.Y + yMaxMinDifference;
                    }
                }

                if (scaleType == ScaleTypeEnum.identicalXY)
                {
                    // identicalXY widens whichever axis is too short for the viewport's aspect
                    // ratio. offSet is half the extra X width needed to match the Y span; a
                    // negative value is turned into half the extra Y height. Example: with an 800
                    // by 400 viewport, spans of 100 and 100 give 50, so X grows to 200; X span 400
                    // and Y span 100 give -100, turned into 50, so Y grows to 200.
                    double offSet = 0.5 * (yMaxMinDifference * viewMax.X / viewMax.Y - xMaxMinDifference);

                    if (offSet > 0)
                    {
                        landMin.X = landMin.X - offSet;
                        landMax.X = landMax.X + offSet;
                    }
                    else if (offSet < 0)
                    {
                        offSet = -offSet * viewMax.Y / viewMax.X;
                        landMin.Y = landMin.Y - offSet;
                        landMax.Y = landMax.Y + offSet;
                    }
                }

                landScale = lendScaleChange();
                if (landScale != null)
                {
                    // A scale below 0.005 or above 1000 pixels per unit puts back that axis's
                    // previous window and scale, which sets the zoom limits.
                    if (landScale.X < 0.005 || landScale.X > 1000)
                    {
                        landMin.X = tmpLandMin.X;
                        landMax.X = tmpLandMax.X;
                        landScale.X = tmpLandScale.X;
                    }

                    if (landScale.Y < 0.005 || landScale.Y > 1000)
                    {
                        landMin.Y = tmpLandMin.Y;
                        landMax.Y = tmpLandMax.Y;
                        landScale.Y = tmpLandScale.Y;
                    }
                }
            }

            /// <summary>
            /// Změní poměr zobrazované plochy po změně velikosti okna.
            /// </summary>
            internal void SetResize(PointF newViewMax)
            {
                // identicalXY keeps the scale and grows or shrinks the window by the change in
                // pixels; differentXY keeps the window and scales by the size ratio. Example:
                // scale 2 and a width change from 600 to 800 px add 100 units to LandMax.X.
                if (scaleType == ScaleTypeEnum.identicalXY)
                {
                    landMax.X = landMax.X + (newViewMax.X - viewMax.X) / landScale.X;
                    landMax.Y = landMax.Y + (newViewMax.Y - viewMax.Y) / landScale.Y;
                }
                else
                {
                    landScale.X = (double)newViewMax.X / (double)viewMax.X * landScale.X;
                    landScale.Y = (double)newViewMax.Y / (double)viewMax.Y * landScale.Y;
                }
                viewMax = newViewMax;
            }

            /// <summary>
            /// Převod bodu ze světa na obrazovku, Z souřadnice je ignorovaná.
            /// </summary>
            internal PointF LandToView(SpaceXYZ spaceXYZ)
            {
                // x is (X minus LandMin.X) times the X scale, and y is computed the same way, both
                // rounded to precisionFloat decimals. The screen Y is the viewport height minus y,
                // so world Y grows upward. Results outside the int range map to (0,0). Example:
                // LandMin (100,50), scale 2 and height 400 turn world (110,60) into (20,380).
                double x = Math.Round(spaceXYZ.X - landMin.X, precisionFloat);
                double y = Math.Round(spaceXYZ.Y - landMin.Y, precisionFloat);

                if (landScale != null)
                {
                    x = Math.Round((spaceXYZ.X - landMin.X) * landScale.X,
                        precisionFloat);
                    y = Math.Round((spaceXYZ.Y - landMin.Y) * landScale.Y, precisionFloat);
                }

                // Mimo rozsah int.
                if (x > int.MaxValue || x < int.MinValue || y > Int32.MaxValue || y < Int32.MinValue)
                    return new PointF(0, 0);

                return new PointF((float)x, viewMax.Y - (float)y);
            }

            /// <summary>
            /// Převod bodu z obrazovky do světa, Z souřadnice je nulová.
            /// </summary>
            internal SpaceXYZ ViewToLand(PointF PointF)
            {
                // Inverse of LandToView, with Z set to 0: screen (20,380) from that example gives
                // back (110,60).
                return new SpaceXYZ((double)PointF.X / landScale.X + landMin.X, (double)(viewMax.Y - PointF.Y) / landScale.Y + landMin.Y, 0);
            }

            internal SpaceXYZ LandToViewSpaceXYZ(SpaceXYZ spaceXYZ)
            {
                 // Same mapping as LandToView but unrounded, without the range guard, and returned
                 // as a SpaceXYZ; the scale code uses it.
                 return new SpaceXYZ((spaceXYZ.X - landMin.X) * landScale.X, viewMax.Y - ((spaceXYZ.Y - landMin.Y) * landScale.Y), 0);
            }

            internal SpaceXYZ ViewToLandSpaceXYZ(SpaceXYZ PointF)
            {
                return new SpaceXYZ((double)PointF.X / landScale.X + landMin.X, (double)(viewMax.Y - PointF.Y) / landScale.Y + landMin.Y, 0.0);
            }

            /// <summary>
            /// Převod délky v ose X na px.
            /// </summary>
            internal double LandToViewLengthX(double radiusX)
            {
                // Multiplies by the X scale only; without a scale it returns 0.
                if (landScale != null)
                {
                    return (double)(radiusX * landScale.X);
                }
                return 0;
            }

            /// <summary>
            /// Převod délek v osách X a Y na px.
            /// </summary>
            internal SpaceXYZ LandToViewLength(double radiusX, double radiusY)
            {
                if (landScale != null)
                {
                    return new SpaceXYZ(radiusX * landScale.X, radiusY * landScale.Y, 0);
                }

                return null;
            }

            /// <summary>
            /// Převod délek v px na délky ve světě.
            /// </summary>
            internal SpaceXYZ ViewToLandLength(double radiusX, double radiusY)
            {
                if (landScale != null)
                {
                    return new SpaceXYZ(radiusX / landScale.X, radiusY / landScale.Y, 0);
                }
                return null;
            }

            #endregion PublicMethod
        }

        /// <summary>
        /// Terrain cloud: world points in Land, their pixels in Screen at the same indices, and
        /// bounds that ShowTerrain sets and ClearTerrain clears.
        /// </summary>
        public class ListSpaceSrn
        {
            public List<SpaceXYZ> Land
            {
                get { return land; }
                set { land = value; }
            }
            public List<PointF> Screen
            {
                get { return screen; }
                set { screen = value; }
            }

            public SpaceXYZ LandMax { get; set; }
            public SpaceXYZ LandMin { get; set; }

            private List<SpaceXYZ> land = new List<SpaceXYZ>();

            private List<PointF> screen = new List<PointF>();
        }

        /// <summary>
        /// Pomocná matematika.
        /// </summary>
        private class MathTom
        {
            /// <summary>
            /// Euclidean distance: (0,0) to (3,4) gives 5.
            /// </summary>
            public static double Distance(PointF pointA, PointF pointB)
            {
                float dx = pointB.X - pointA.X;
                float dy = pointB.Y - pointA.Y;
                return Math.Sqrt(dx * dx + dy * dy);
            }
        }

        #endregion Inicializace

        /// <summary>
        /// Data for one marker: world points set when it is added, pixel copies refreshed by
        /// CalculateScreenPoint, and Length in pixels, used for invalidation and as the circle
        /// radius.
        /// </summary>
        public class Marker
        {
            /// <summary>
            /// Show indication name on control.
            /// </summary>
            public bool VisibleName
            {
                get { return this.visibleName; }
                set { this.visibleName = value; }
            }

            /// <summary>
            /// Jméno markeru.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Index v listu Marker.
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Barva markeru.
            /// </summary>
            public Color Color { get; set; }

            /// <summary>
            /// Šířka čáry markeru v px.
            /// </summary>
            public int Width { get; set; }

            /// <summary>
            /// Délka markeru v px.
            /// </summary>
            public double Length { get; set; }

            /// <summary>
            /// Úhel tangenty k trase.
            /// </summary>
            public double AngleTangent { get; set; }

            // Středový bod ve světě.
            public SpaceXYZ SpaceXYZCenter { get; set; }
            // Počáteční a koncový bod ve světě.
            public SpaceXYZ SpaceXYZStart { get; set; }
            public SpaceXYZ SpaceXYZEnd { get; set; }

            // Screen point ve Windows px.
            public PointF ScreenXYCenter { get; set; }
            // Konce ve Windows px.
            public PointF ScreenXYStart { get; set; }
            public PointF ScreenXYEnd { get; set; }

            // Staničení a úhly zadané uživatelem.
            public double Station { get; set; }
            public double Azimunt { get; set; }
            public double SkewAngle { get; set; }

            /// <summary>
            /// Typ přidaného markeru (free,trim,pier,abutment).
            /// </summary>
            public MarkerTypeEnum MarkerType { get; set; }

            /// <summary>
            /// Nárysný nebo bokorysný pohled.
            /// </summary>
            public ViewDirection ViewDirection { get; set; }

            private bool visibleName = true;

            /// <summary>
            /// Typ úhlu markeru.
            /// </summary>
            public enum AngleType
            {
                /// <summary>
                /// Bez úhlu.
                /// </summary>
                None = 0,
                /// <summary>
                /// Používá se Azimuth.
                /// </summary>
                Azimunth = 1,
                /// <summary>
                /// Používa se SkewAngle.
                /// </summary>
                SkewAngle = 2,
                /// <summary>
                /// Azimuth i SkewAngle.
                /// </summary>
                AzimunthSkewAngle = 3
            }

            /// <summary>
            /// Typ zobrazení markeru.
            /// </summary>
            public enum MarkerTypeEnum
            {
                None = 0,
                Abutment = 1,
                Pier = 2,
                Trim = 3,
                /// <summary>
                /// Circle markers get no legend row and are numbered M1, M2 when unnamed.
                /// </summary>
                Circle = 4,
                /// <summary>
                /// Drawn as a circle of radius Width with no label; SetMarkerFree creates them.
                /// </summary>
                Free = 5  // Volně umístěný marker.
            }
        }
    }
}
