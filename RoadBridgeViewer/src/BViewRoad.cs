/*
 * Hosts a road plan and profile viewer. Public setters turn alignments, alignment parts, point
 * lists, cross sections, terrain points and markers into Shape and Marker entries in listShape and
 * listMarker. Most of them then call CalculateExtremumListShape, which builds a ConvCoord fitted
 * to the combined extent plus a 15 % margin. CalculateScreenPoint projects every land point
 * through that ConvCoord into cached screen points, and panelCanvas_Paint renders scale, terrain,
 * shapes, markers and the rubber band into an off-screen bitmap. Mouse handlers pan, zoom by
 * wheel, rubber band or menu, and hit-test the alignment paths built during the last paint to show
 * names and nearest-point lengths. Any change of the visible window must be followed by
 * CalculateScreenPoint before painting, because drawing reads only the cached screen points.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace BrinoZa.Components.Viewer
{
    /// <summary>
    /// Graficke okno pro vykreslovani pudorysu a vykresu pro aplikaci Mosty
    /// </summary>
    public partial class BViewRoad : UserControl
    {
        #region Constructors
        /// <summary>
        /// konstruktor komponenty
        /// </summary>
        public BViewRoad()
        {
            // InitializeControl runs InitializeComponent itself, so the menu items already exist
            // when their icons are assigned from the image resources below.
            this.InitializeControl();
            this.toolStripMenuItemZoomAll.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.zoom_all;
            this.toolStripMenuItemZoomIn.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.zoom_in;
            this.toolStripMenuItemZoomOut.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.zoom_out;
            this.toolStripMenuItemZoomArea.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.zoom_area;
            this.toolStripMenuItemShowLegendAbove.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.show_legend;
            this.toolStripMenuItemScaleProportional.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.scale;
            this.zoomAllToolStripMenuItem.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.zoom_all;
            this.zoomInToolStripMenuItem.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.zoom_in;
            this.zoomOutToolStripMenuItem.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.zoom_out;
            this.zoomAreaToolStripMenuItem.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.zoom_area;
            this.showLegendToolStripMenuItem.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.show_legend;
            this.scaleProportionalToolStripMenuItem.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.scale;
        }

        /// <summary>
        /// inicializace ovládacích prvků a událostí
        /// </summary>
        private void InitializeControl()
        {
            // Runs before InitializeComponent, while pictureBoxNorth is still null, so the setter
            // only stores the direction; the axis names keep their field defaults "x" and "y"
            // until ViewDiretc is set again.
            this.ViewDiretc = ViewDirection.Plane;
            this.InitializeComponent();
            // Clears whatever text the resources gave the label, so nothing shows until the
            // mouse-move handler fills it.
            this.labelShapeInfo.Text = string.Empty;
            // visibleLegend still holds its default legendType.None here, so both legend menu
            // items end up unchecked although the designer marked them checked.
            this.toolStripMenuItemShowLegendAbove.Checked = this.visibleLegend == legendType.Above;
            this.showLegendToolStripMenuItem.Checked = this.toolStripMenuItemShowLegendAbove.Checked;

            // The cross-section preview is created in code and gets the converter object that is
            // current at construction; it starts hidden and is shown through
            // VisibleDisplayCrossSection.
            this.displayCrossSection = new BDisplayCrossSection();
            this.displayCrossSection.SetUnitsConverter = this.unitsConverter;
            this.displayCrossSection.Location = new Point(10, 10);
            this.displayCrossSection.Size = new Size(200, 140);
            this.displayCrossSection.Visible = false;
            // Added to panelCanvas rather than to this control, so it floats over the drawing and
            // its Location is measured in canvas coordinates.
            this.panelCanvas.Controls.Add(this.displayCrossSection);

            // Resize drives both the layout and the converter resize; see ViewRoad_Resize.
            this.Resize += new EventHandler(this.ViewRoad_Resize);
            this.panelCanvas.MouseMove += new MouseEventHandler(this.panelCanvas_MouseMove);
            this.panelCanvas.MouseDoubleClick += new MouseEventHandler(this.panelCanvas_MouseDoubleClick);
            this.panelCanvas.MouseDown += new MouseEventHandler(this.panelCanvas_MouseDown);
            this.panelCanvas.MouseUp += new MouseEventHandler(this.panelCanvas_MouseUp);
            this.panelCanvas.MouseWheel += new MouseEventHandler(this.panelCanvas_MouseWheel);
            // Hover gives the canvas focus so that it receives wheel events; leaving the canvas
            // moves focus away again.
            this.panelCanvas.MouseHover += new EventHandler(this.panelCanvas_MouseHover);
            this.panelCanvas.MouseLeave += new EventHandler(this.panelCanvas_MouseLeave);
            this.panelCanvas.Paint += new PaintEventHandler(this.panelCanvas_Paint);
            this.groupBoxLegend.Paint += new PaintEventHandler(this.groupBoxLegend_Paint);
            this.pictureBoxLegendAbove.MouseDown += new MouseEventHandler(this.panelLegendAbove_MouseDown);
            this.pictureBoxLegendAbove.MouseMove += new MouseEventHandler(this.panelLegendAbove_MouseMove);
            this.pictureBoxLegendAbove.MouseUp += new MouseEventHandler(this.panelLegendAbove_MouseUp);
            this.pictureBoxLegendAbove.Paint += new PaintEventHandler(this.pictureBoxLegendAbove_Paint);
            // The preview shares the legend's MouseDown and MouseUp handlers, so it uses the same
            // mouseLegendStart and mouseLegendSelect state; only MouseMove differs, moving the
            // preview instead of the legend panel.
            this.displayCrossSection.MouseDown += new MouseEventHandler(this.panelLegendAbove_MouseDown);
            this.displayCrossSection.MouseMove += new MouseEventHandler(this.displayCrossSection_MouseMove);
            this.displayCrossSection.MouseUp += new MouseEventHandler(this.panelLegendAbove_MouseUp);
        }
        #endregion

        #region Properties
        /// <summary>
        /// text položky menu pro zobrazení
        /// </summary>
        /// 
        public virtual String ViewMenuStripItemText { get { return this.toolStripMenuItemView.Text; } }
        /// <summary>
        /// sloučí menu komponenty s předaným menu
        /// </summary>
        public virtual void Merge(MenuStrip menuStrip)
        {
            // ToolStripManager.Merge takes the source first and the target second, so the items of
            // the passed menu are merged into this control's own menuStrip.
            ToolStripManager.Merge(menuStrip, this.menuStrip);
        }

        /// <summary>
        /// zruší sloučení a vrátí původní menu
        /// </summary>
        public virtual void RevertMerge()
        {
            // No parameter is taken, so menuStrip here is this control's own field, and the merge
            // made into it is reverted.
            ToolStripManager.RevertMerge(menuStrip);
        }

        /// <summary>
        /// barva pozadí komponenty
        /// </summary>
        [Browsable(false)]
        public override Color BackColor
        {
            // Hidden from the designer property grid by Browsable(false); reading and writing pass
            // straight through to the base UserControl.
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Places the labels, canvas, legends, preview and north arrow from the current control
        /// size and visibleLegend; called on resize and whenever the legend mode changes.
        /// </summary>
        private void LocateControl()
        {
            Color colorText = SystemColors.GrayText;

            // horní textová pole x, y
            this.labelX.Location = new Point(this.Width - 200, this.Height - 18);
            // labelX sits 200 px and labelY 100 px left of the right edge, both 18 px above the
            // bottom, in the strip kept free below the canvas.
            this.labelX.ForeColor = colorText;

            this.labelY.Location = new Point(this.Width - 100, this.Height - 18);
            this.labelY.ForeColor = colorText;

            // -1 posun pro přeložení levého okraje o linku kterou vytvoří canvasControl
            this.panelCanvas.Location = new Point(this.padding - 1, this.topMargin + this.padding);

            // Without a legend the canvas takes the full width less padding on both sides; the
            // height loses topMargin, two paddings and 20 px for the coordinate labels. Example:
            // Height 400 with padding 0 gives 400 - 30 - 0 - 20 = 350.
            if (this.visibleLegend == legendType.None)
            {
                this.panelCanvas.Size = new Size(this.Width - 2 * this.padding, this.Height - this.topMargin - 2 * this.padding - 20);
                this.panelLegend.Visible = false;
                this.panelLegendAbove.Visible = false;
            }
            else if (this.visibleLegend == legendType.Left)
            {
                // Fixed width of the side legend panel in pixels.
                int left = 160;
                // The canvas gives up the legend width, three paddings and two legend margins.
                // Example: Width 800 with padding 0 leaves 800 - 160 - 0 - 20 = 620 px.
                this.panelCanvas.Size = new Size(this.Width - left - 3 * this.padding - 2 * this.legendHorizontalMargin,
                    this.Height - this.topMargin - 20);
                this.panelLegend.Visible = true;
                // The legend panel starts 160 px, one padding and one margin left of the right
                // edge; with Width 800 and padding 0 that is x = 630, leaving a gap after the
                // canvas, which ends near x = 619.
                this.panelLegend.Location = new Point(this.Width - left - this.padding - this.legendHorizontalMargin,
                    this.topMargin);
                this.panelLegend.Size = new Size(left, this.Height - this.topMargin - this.padding - 20);
                this.labelLandMaxX.Location = new Point(this.Width - 50 + 2 * this.padding, this.topMargin);
                this.panelLegendAbove.Visible = false;
            }
            else if (this.visibleLegend == legendType.Above)
            {
                // The Above mode sizes the canvas like the None mode, because the legend panel
                // floats over the canvas and is moved by dragging instead of taking layout space.
                this.panelCanvas.Size = new Size(this.Width - 2 * this.padding, this.Height - this.topMargin - 2 * this.padding - 20);
                this.panelLegend.Visible = false;
                this.panelLegendAbove.Visible = true;
            }

            // Keeps the 200 x 140 preview at the canvas's lower right, 10 px from its right edge
            // and 40 px above its bottom. Example: a canvas at (-1, 30) of size 798 x 350 gives
            // (587, 200).
            this.displayCrossSection.Location = new Point(this.panelCanvas.Location.X + this.panelCanvas.Width - 200 - 10,
                                                            this.panelCanvas.Location.Y + this.panelCanvas.Height - 140 - 40);
            
            // Applied after every legend mode, so this position of labelLandMaxX is the one that
            // stays.
            this.labelLandMaxX.Location = new Point(this.panelCanvas.Width - 50 + 2 * this.padding, this.topMargin);

            // pictureBoxNorth is a child of panelCanvas, so this keeps it 50 px from the canvas's
            // left edge and 60 px above its bottom whatever the canvas size.
            this.pictureBoxNorth.Location = new Point(50, this.panelCanvas.Height - 60);
        }

        /// <summary>
        /// umístění legendy
        /// </summary>
        [Category("ViewRoad"), Description("VisibleLegend"), DefaultValue(legendType.None)]
        public legendType VisibleLegend
        {
            get { return this.visibleLegend; }
            set
            {
                // Only the Above mode checks the two legend menu items; Left and None leave them
                // unchecked, and the layout is redone at once.
                this.visibleLegend = value;
                this.toolStripMenuItemShowLegendAbove.Checked = this.visibleLegend == legendType.Above;
                this.showLegendToolStripMenuItem.Checked = this.visibleLegend == legendType.Above;
                this.LocateControl();
            }
        }

        /// <summary>
        /// obsah legendy
        /// </summary>
        [Category("ViewRoad"), Description("LegendContent"), DefaultValue(LegendContentType.Road)]
        public LegendContentType LegendContent
        {
            get { return this.legendContent; }
            // Read by createLegend on each legend paint; setting it does not repaint by itself.
            set { this.legendContent = value; }
        }

        /// <summary>
        /// zobrazení náhledu příčného řezu
        /// </summary>
        public bool VisibleDisplayCrossSection
        {
            set
            {
                // Write-only; the flag also gates dragging of the preview in
                // panelLegendAbove_MouseDown and displayCrossSection_MouseMove.
                this.visibleDisplayCrossSection = value;
                this.displayCrossSection.Visible = value;
            }
        }

        /// <summary>
        /// zobrazení položky menu pro náhled příčného řezu
        /// </summary>
        [Category("ViewRoad"), Description("VisibleMenuDisplayCrossSection"), DefaultValue(false)]
        public bool VisibleMenuDisplayCrossSection
        {
            get { return this.visibleMenuDisplayCrossSection; }
            set
            {
                // Showing or hiding the menu entries also shows or hides the preview itself, so
                // the menu state and the preview start out in step.
                this.visibleMenuDisplayCrossSection = value;
                this.toolStripMenuItemCrossSection.Visible = value;
                this.crossSectionToolStripMenuItem.Visible = value;
                this.VisibleDisplayCrossSection = value;
            }
        }

        /// <summary>
        /// typ pomocné mřížky
        /// </summary>
        [Category("ViewRoad"), Description("VisibleGrid"), DefaultValue(GridType.points)]
        public GridType VisibleGrid
        {
            get { return this.visibleGrid; }
            set { this.visibleGrid = value; }
        }

        /// <summary>
        /// vzájemný poměr měřítek os X a Y
        /// </summary>
        [Category("ViewRoad"), Description("ScaleXYProportion"), DefaultValue(ConvCoord.ScaleTypeEnum.identicalXY)]
        public ConvCoord.ScaleTypeEnum ScaleXYProportion
        {
            get { return this.scaleXYProportion; }
            set
            {
                this.scaleXYProportion = value;
                this.toolStripMenuItemScaleProportional.Checked = this.scaleXYProportion == ConvCoord.ScaleTypeEnum.identicalXY;
                // When proportional scaling is turned off while its menu item is hidden, both menu
                // items are made visible so the user can switch it back; turning it on never hides
                // them.
                if (!this.toolStripMenuItemScaleProportional.Checked && !this.toolStripMenuItemScaleProportional.Visible)
                {
                    this.toolStripMenuItemScaleProportional.Visible = true;
                    this.scaleProportionalToolStripMenuItem.Visible = true;
                }
                // Without a converter (no data yet) only the field and the menus change;
                // CalculateExtremumListShape later reads the menu check, not this field, when it
                // builds the converter.
                if (this.convCoord != null)
                {
                    // ScaleType's setter calls SetLandMinMax(null, null), which resets the window
                    // to the full extent, so any zoom is dropped; screen points are recomputed
                    // before the repaint.
                    this.convCoord.ScaleType = this.scaleXYProportion;
                    this.CalculateScreenPoint(screenElement.all);
                    this.panelCanvas.Invalidate();
                }
                // Copies the main menu's check into the context menu item so both menus show the
                // same state.
                this.scaleProportionalToolStripMenuItem.Checked = this.toolStripMenuItemScaleProportional.Checked;
            }
        }

        /// <summary>
        /// společná šířka vykreslovaných linií
        /// </summary>
        public float WidthCommonLine
        {
            // Zero falls back to 1 because the value multiplies every pen width; negative values
            // are stored unchanged.
            set { this.widthCommonLine = value != 0F ? value : 1F; }
        }

        /// <summary>
        /// propojení navazujících částí linií
        /// </summary>
        [Category("ViewRoad"), Description("ConnectLine"), DefaultValue(false)]
        public bool ConnectLine
        {
            get { return this.connectLine; }
            // Read by drawShape on each paint; no repaint is triggered here.
            set { this.connectLine = value; }
        }

        /// <summary>
        /// staničení vykreslit šedě
        /// </summary>
        [Category("ViewRoad"), Description("StationIsGray"), DefaultValue(false)]
        public bool StationIsGray
        {
            get { return this.stationIsGray; }
            // Read by PutRandomColors, so the gray takes effect at the next call of one of the
            // data setters.
            set { this.stationIsGray = value; }
        }

        /// <summary>
        /// zobrazení bodů terénu
        /// </summary>
        public bool VisibleTerrain
        {
            // Only stored: terrain crosses appear at the next paint, and the terrain extent is
            // used at the next CalculateExtremumListShape, and only when no shapes are loaded.
            set { this.visibleTerrain = value; }
        }

        /// <summary>
        /// zobrazení obdélníku výběru terénu
        /// </summary>
        public bool VisibleRectTerrain
        {
            set
            {
                // Repaints when a rectangle exists; the visible window is not refitted to include
                // or exclude the rectangle until CalculateExtremumListShape runs again.
                this.visibleRectTerrain = value;
                if (this.rectTerrain != null)
                    this.panelCanvas.Invalidate();
            }
        }

        /// <summary>
        /// zobrazení směrovky sever
        /// </summary>
        public bool VisiblePictureNorth
        {
            // Hides or shows the arrow directly; ViewDiretc and RotateNorthPicture also depend on
            // its visibility.
            set { this.pictureBoxNorth.Visible = value; }
        }

        /// <summary>
        /// typ zobrazení (plan. /výškop.)
        /// </summary>
        [Category("ViewRoad"), Description("ViewDiretc"), DefaultValue(ViewDirection.Plane)]
        public ViewDirection ViewDiretc
        {
            get { return this.viewDiretc; }
            set
            {
                // The null check covers the call from InitializeControl made before
                // InitializeComponent; only once the controls exist do the arrow and the axis
                // names follow the direction.
                this.viewDiretc = value;
                if (this.pictureBoxNorth != null)
                {
                    // The elevation view has no north, and its axes are distance along the
                    // alignment (resource name) against height Z; the plan view uses X and Y.
                    if (this.viewDiretc == ViewDirection.Elevation)
                    {
                        this.pictureBoxNorth.Visible = false;
                        this.coordinateHorizontalName = RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadAxisXName;
                        this.coordinateVerticalName = "Z";
                    }
                    else
                    {
                        this.pictureBoxNorth.Visible = true;
                        this.coordinateHorizontalName = "X";
                        this.coordinateVerticalName = "Y";
                    }
                }
            }
        }
        #endregion
        #region Fields
        // převodník jednotek

       private BrinoZa.Components.Viewer.Input.IUnitsConverter unitsConverter =
            new BrinoZa.Components.Viewer.Input.BaseUnitsConverter();

        /// <summary>
        /// nastavení převodníku jednotek
        /// </summary>
        public BrinoZa.Components.Viewer.Input.IUnitsConverter SetUnitsConverter { set { this.unitsConverter = value; this.Refresh(); } }

        /// <summary>
        /// převede hodnotu na text v aktuálních jednotkách
        /// </summary>
        private String GetString(double value) { return this.unitsConverter.GetString(value); }

        /// <summary>
        /// převod hodnoty do aktuálních jednotek
        /// </summary>
        private double GetValue(double value) { return this.unitsConverter.GetValue(value); }
        /// <summary>
        /// Rounding is delegated to the current units converter, like GetString and GetValue.
        /// </summary>
        private double Round(double value) { return this.unitsConverter.Round(value); }

        /// <summary>
        /// příznak metrických jednotek
        /// </summary>
        private bool IsMetric() { return this.unitsConverter.IsMetric(); }

        /// <summary>
        /// faktor převodu metrů na jednotky stupnice (1 pro metry, stopy jinak)
        /// </summary>
        private double factorLandToRevitUnit = 1.0;



        /// <summary>
        /// parametr pro zobrazení názvu vodorovné osy
        /// </summary>
        private String coordinateHorizontalName = "x";

        /// <summary>
        /// parametr pro zobrazení názvu svislé osy
        /// </summary>
        private String coordinateVerticalName = "y";

        /// <summary>
        /// typ pomocné mřížky ke stupnici
        /// </summary>
        private GridType visibleGrid = GridType.points;

            
        /// <summary>
        /// nastavení vzájemného poměru souřadnic XY _differentXY_ (stat.viz.) nebo _identicalXY_(prostor.kreslený/ 
        /// poč.bod)
        /// </summary>
        private ConvCoord.ScaleTypeEnum scaleXYProportion = ConvCoord.ScaleTypeEnum.identicalXY;

        /// <summary>
        /// matematická proměnná pro praco s daty 
        /// </summary>
        private List<Shape> listShape = new List<Shape>();

        /// <summary>
        /// indikace bodu v listShape pod kurzorem myši
        /// </summary>
        private Point indicateMousePointShape = new Point(int.MaxValue, 0);

        /// <summary>
        /// Zapnout/vypnout indikaci bodu v listShape pod kurzorem myši
        /// </summary>
        private bool enableIndicateMousePointShape = true;

        /// <summary>
        /// parametr šířky vykreslovacího Shape
        /// </summary>
        private float widthCommonLine = 1.0F;

        /// <summary>
        /// matematická proměnná listu bodů pro větší přehlednost, uvedení jejich extrémů
        /// </summary>
        private ListSpaceSrn listTerrain = new ListSpaceSrn();

        // seznam vykreslovaných markerů

        private List<Marker> listMarker = new List<Marker>();

        /// <summary>
        /// příznak typu zobrazení (plan. /výškop.)
        /// </summary>
        private ViewDirection viewDiretc = ViewDirection.Plane;

        /// <summary>
        /// souřadnice počítání vzdálenosti
        /// </summary>
        private Point mouseStart = new Point(0, 0);
        /// <summary>
        /// Current corner of the rubber-band rectangle while the left button is held.
        /// </summary>
        private Point mouseEnd = new Point(0, 0);
        /// <summary>
        /// Previous corner, kept so MouseMove can invalidate the area of both the old and the new
        /// rectangle.
        /// </summary>
        private Point mouseOldEnd;

        /// <summary>
        /// příznak vybíraného prostoru
        /// </summary>
        private bool mouseSelect = false;

        /// <summary>
        /// Last mouse position processed for coordinates and hit-testing; repeated MouseMove events
        /// at the same spot are skipped.
        /// </summary>
        private System.Drawing.Point mouseLocation = new Point(0, 0);

        /// <summary>
        /// souřadnice myši při posunu legendy
        /// </summary>
        private Point mouseLegendStart = new Point(0, 0);
        /// <summary>
        /// True while a legend or preview drag is in progress; shared by both because they use the
        /// same MouseDown and MouseUp handlers.
        /// </summary>
        private bool mouseLegendSelect = false;

        /// <summary>
        /// převod mezi rel. a obrazovkovými souřadnicemi
        /// </summary>
        private ConvCoord convCoord;

        /// <summary>
        /// paleta barev pro rozlišení objektů
        /// </summary>
        private List<Color> listColor = new List<Color> 
            {Color.FromArgb(51, 153, 255),     Color.FromArgb(51, 209, 255)    ,
             Color.FromArgb(0, 0, 255),        Color.FromArgb(0, 0, 204),          Color.FromArgb(56, 113, 204),
            Color.FromArgb(51, 102, 153),       Color.FromArgb(0, 102, 153),      Color.FromArgb(0, 128, 128),
            Color.FromArgb(51, 153, 51),       Color.FromArgb(104, 153, 0),       Color.FromArgb(104, 153, 0), Color.FromArgb(0, 102, 0) ,
             Color.FromArgb(157, 206, 0),    Color.FromArgb(209, 204, 0),      Color.FromArgb(255, 204, 0),
             Color.FromArgb(255, 153, 51),   Color.FromArgb(255, 101, 0),      Color.FromArgb(204, 0, 0),         Color.FromArgb(204, 0, 112),
             Color.FromArgb(151, 0, 49),     Color.FromArgb(153, 113, 51)}
            /// <summary>
            /// 21 colours. Shapes are coloured by alignment index, so where the code checks only
            /// the upper bound an index of 21 or more keeps the Shape default black;
            /// PutRandomColors picks from this list through its own order table.
            /// </summary>
            ;


        /// <summary>
        /// The default legend shows a single road row; see createLegend.
        /// </summary>
        private LegendContentType legendContent = LegendContentType.Road;
        /// <summary>
        /// Backing field for VisibleMenuDisplayCrossSection; what the UI shows comes from the menu
        /// items' own Visible flags.
        /// </summary>
        private bool visibleMenuDisplayCrossSection = false;

        /// <summary>
        /// Also used by DrawText as an extra offset for top-to-bottom text.
        /// </summary>
        private int topMargin = 30;                                     // výška pásu s horním ukazateml souřadnic
        /// <summary>
        /// Horizontal gap in pixels between the side legend and the control's right edge; it is
        /// counted twice in the canvas width.
        /// </summary>
        private int legendHorizontalMargin = 10;                        // mezera legendy doprava
        /// <summary>
        /// Set through VisibleDisplayCrossSection; gates dragging of the preview.
        /// </summary>
        private bool visibleDisplayCrossSection;
        private bool stationIsGray = false;

        /// <summary>
        /// náhled příčného řezu
        /// </summary>
        private BDisplayCrossSection displayCrossSection;

        /// <summary>
        /// okraj kreslicí plochy
        /// </summary>
        private int padding;

        /// <summary>
        /// umístění legendy
        /// </summary>
        private legendType visibleLegend;

        /// <summary>
        /// zobrazované silnice
        /// </summary>
        private List<BrinoZa.Components.Viewer.Data.RoadDefinition> roads;

        /// <summary>
        /// poslední přidělené ID vybraného objektu
        /// </summary>
        private int listShapeMaxSelectorID;

        /// <summary>
        /// poslední přidělené číslo skládané části
        /// </summary>
        private int listShapePart;

        /// <summary>
        /// When true, drawShape draws a joining segment between consecutive alignment shapes that
        /// carry the same ListPartID.
        /// </summary>
        private bool connectLine;
        /// <summary>
        /// Enables drawing of terrain crosses and lets the terrain set the extent when no shapes
        /// are loaded.
        /// </summary>
        private bool visibleTerrain;
        /// <summary>
        /// Enables drawing of the rotated terrain selection rectangle and its inclusion in the
        /// fitted extent.
        /// </summary>
        private bool visibleRectTerrain;

        /// <summary>
        /// rohy obdélníku výběru terénu
        /// </summary>
        private List<BrinoZa.Components.Viewer.Data.SpaceXYZ> rectTerrain;

        /// <summary>
        /// poslední přidělené ID markeru
        /// </summary>
        private int listMarkerMaxID;
        #endregion

        #region Mouse events
        /// <summary>
        /// Moving focus to the menu strip takes it off the canvas, so wheel zooming stops until the
        /// mouse hovers over the canvas again; the labels go back to the bare axis names.
        /// </summary>
        private void panelCanvas_MouseLeave(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.menuStrip.Focus();
                this.labelX.Text = this.coordinateHorizontalName;
                this.labelY.Text = this.coordinateVerticalName;
            }
        }

        /// <summary>
        /// A panel receives MouseWheel only while focused, so focus is taken on hover.
        /// </summary>
        private void panelCanvas_MouseHover(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                Panel panel = sender as Panel;
                if (panel != null)
                    panel.Focus();
            }
        }

        /// <summary>
        /// Only single clicks start an action; the second press of a double click is left to
        /// panelCanvas_MouseDoubleClick.
        /// </summary>
        private void panelCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && e.Clicks == 1)
            {
                // The shape name label is hidden during a pan or selection and shown again in
                // MouseUp.
                this.labelShapeInfo.Visible = false;
                if (e.Button == MouseButtons.Middle)
                {
                    // The middle button starts panning: mouseStart becomes the anchor that
                    // MouseMove compares against, and any pending rectangle selection is
                    // cancelled.
                    this.mouseStart = e.Location;
                    this.mouseSelect = false;
                    this.panelCanvas.Cursor = Cursors.NoMove2D;
                    return;
                }
                if (e.Button == MouseButtons.Left)
                {
                    // The left button starts a rubber-band zoom; start, end and previous end all
                    // begin at the press point, so the first invalidation covers nothing stale.
                    this.mouseStart = e.Location;
                    this.mouseEnd = e.Location;
                    this.mouseOldEnd = e.Location;
                    this.mouseSelect = true;
                    this.panelCanvas.Cursor = Cursors.Cross;
                }
            }
        }

        /// <summary>
        /// Component-wise difference value_from - value with an empty name; used for pan offsets
        /// and for shifting the window corners.
        /// </summary>
        private BrinoZa.Components.Viewer.Data.SpaceXYZ subtractionSpace(BrinoZa.Components.Viewer.Data.SpaceXYZ value_from, BrinoZa.Components.Viewer.Data.SpaceXYZ value)
        {
            return new BrinoZa.Components.Viewer.Data.SpaceXYZ(value_from.X - value.X, value_from.Y - value.Y, value_from.Z - value.Z, "");
        }

        private void panelCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                // Rubber band: only the area covering the start, the previous and the new corner
                // is invalidated, which erases the old dashed frame and lets viewDraw draw the new
                // one.
                if (this.mouseSelect && e.Button == MouseButtons.Left)
                {
                    this.mouseOldEnd = new Point(this.mouseEnd.X, this.mouseEnd.Y);
                    this.mouseEnd = e.Location;
                    Rectangle invalidRect = this.PointToRectangle(this.mouseStart, this.mouseOldEnd, this.mouseEnd);
                    // A rectangle drawn with a 1 px pen covers one pixel more than its width and
                    // height, so the invalid area is grown by one in both directions.
                    invalidRect.Width = invalidRect.Width + 1;
                    invalidRect.Height = invalidRect.Height + 1;
                    this.panelCanvas.Invalidate(invalidRect);
                    return;
                }

                if (e.Button == MouseButtons.Middle)
                {
                    // Pan: both positions are turned into land coordinates and the window is moved
                    // by their difference with the opposite sign, so the content follows the
                    // cursor. Example: at 2 px per unit a 50 px drag to the right gives shift X =
                    // 25, the window moves 25 left, and the drawing appears 50 px further right.
                    if (this.convCoord != null)
                    {
                        BrinoZa.Components.Viewer.Data.SpaceXYZ landStart = this.convCoord.ViewToLand(this.mouseStart);
                        BrinoZa.Components.Viewer.Data.SpaceXYZ landEnd = this.convCoord.ViewToLand(e.Location);
                        BrinoZa.Components.Viewer.Data.SpaceXYZ shift = this.subtractionSpace(landEnd, landStart);
                        this.convCoord.SetLandMinMax(this.subtractionSpace(this.convCoord.LandMin, shift), this.subtractionSpace(this.convCoord.LandMax, shift));
                        // Resetting the anchor makes each MouseMove apply only the movement since
                        // the previous event; without it the shift would be added again on every
                        // event.
                        this.mouseStart = e.Location;
                        this.CalculateScreenPoint(screenElement.all);
                        // Refresh paints at once instead of waiting for the next idle paint, so
                        // the drawing tracks the cursor.
                        this.panelCanvas.Refresh();
                    }
                    return;
                }

                // MouseMove can fire without the position changing; such events are ignored here.
                if (this.mouseLocation != e.Location)
                {
                    this.mouseLocation = e.Location;
                    if (this.convCoord != null)
                    {
                        // The coordinates are formatted by the units converter's GetString, so
                        // they match the scale labels.
                        BrinoZa.Components.Viewer.Data.SpaceXYZ land = this.convCoord.ViewToLand(e.Location);
                        this.labelX.Text = this.coordinateHorizontalName + "= " + this.GetString(land.X);
                        this.labelY.Text = this.coordinateVerticalName + "= " + this.GetString(land.Y);
                    }

                    if (this.listShape != null && this.listShape.Count > 0)
                    {
                        GraphicsPath path = null;
                        Pen penSelect = new Pen(Color.Red, this.widthCommonLine);
                        // Drawing here goes straight to the screen, outside Paint; anything drawn
                        // this way is overwritten by the next full paint.
                        Graphics graphics = this.panelCanvas.CreateGraphics();
                        // Wide hit pen: IsOutlineVisible counts the cursor as a hit if it lies
                        // under this 9 px stroke, that is, within about 4.5 px of the line.
                        Pen penHit = new Pen(Color.Red, 9F);
                        bool redraw = false;
                        bool hit = false;
                        // Index into listShape of the shape under the cursor, -1 when there is
                        // none.
                        int selectedIndex = -1;
                        int mouseX = e.X;
                        int mouseY = e.Y;
                        int index = -1;
                        this.labelShapeInfo.Visible = false;

                        // hledání objektu pod kurzorem
                        foreach (Shape shape in this.listShape)
                        {
                            index++;
                            bool onScreen = false;
                            if (shape.Points != null)
                            {
                                foreach (PointF point in shape.Points)
                                {
                                    // A shape is tested only if at least one of its screen points
                                    // lies strictly inside the canvas; shapes entirely off-screen
                                    // are skipped.
                                    if (point.X > 0F && point.X < this.panelCanvas.Width && point.Y > 0F && point.Y < this.panelCanvas.Height)
                                    {
                                        onScreen = true;
                                        break;
                                    }
                                }
                            }
                            if (onScreen)
                            {
                                path = shape.path;
                                // Only alignment shapes with a path are tested; the path is built
                                // in drawShape, so a shape that has not yet been painted cannot be
                                // hit.
                                if (path != null && shape.ShapeType == Shape.ShapeTypeEnum.Alignment)
                                {
                                    Pen penShape = new Pen(shape.ShapeColor, this.widthCommonLine * shape.WidthLine);
                                    // Selection overlays (SelectorID above 0) are tested with
                                    // their own, already wide, pen; ordinary shapes are tested
                                    // with the 9 px hit pen.
                                    if (shape.SelectorID > 0)
                                        hit = path.IsOutlineVisible(mouseX, mouseY, penShape);
                                    else
                                        hit = path.IsOutlineVisible(mouseX, mouseY, penHit);
                                    if (hit)
                                    {
                                        // The first hit in list order wins and the search stops.
                                        selectedIndex = index;
                                        break;
                                    }
                                    penShape.Dispose();
                                }
                            }
                        }

                        // zrušení předchozího výběru
                        index = -1;
                        foreach (Shape shape in this.listShape)
                        {
                            index++;
                            // Every other shape still marked as selected is unmarked, and ordinary
                            // ones are redrawn in their own colour over the red highlight.
                            if (shape.Selector && index != selectedIndex)
                            {
                                shape.Selector = false;
                                if (shape.SelectorID < 1)
                                {
                                    Pen penShape = new Pen(shape.ShapeColor, this.widthCommonLine * shape.WidthLine);
                                    path = shape.path;
                                    if (path != null && shape.ShapeType == Shape.ShapeTypeEnum.Alignment)
                                    {
                                        graphics.DrawPath(penShape, path);
                                        redraw = true;
                                    }
                                    penShape.Dispose();
                                }
                            }
                        }

                        // Nothing is under the cursor: the label text is cleared and the area
                        // around the old indicator dot is invalidated so the dot disappears;
                        // int.MaxValue in X marks that there is no indicator.
                        if (selectedIndex == -1)
                        {
                            this.labelShapeInfo.Text = string.Empty;
                            if (this.enableIndicateMousePointShape && this.indicateMousePointShape.X != int.MaxValue)
                            {
                                // The dot is a 6 px circle drawn from (x - 3, y - 3), so a 7 x 7
                                // area from the same corner covers it, pen included.
                                Rectangle rect = new Rectangle(this.indicateMousePointShape.X - 3, this.indicateMousePointShape.Y - 3, 7, 7);
                                this.panelCanvas.Invalidate(rect);
                                this.indicateMousePointShape.X = int.MaxValue;
                            }
                        }
                        else
                        {
                            // The label is placed at the cursor, 2 px higher.
                            this.labelShapeInfo.Location = new Point(e.X, e.Y - 2);
                            Shape selectedShape = this.listShape[selectedIndex];
                            // The name and the red highlight are produced only when the shape
                            // becomes selected, not on every move over it.
                            if (!selectedShape.Selector)
                            {
                                selectedShape.Selector = true;
                                if (selectedShape.VisibleName)
                                {
                                    string name = selectedShape.AlignName;
                                    // A missing alignment name is replaced with the resource text
                                    // for an unnamed object.
                                    name = !string.IsNullOrEmpty(name) ? name : RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadNonName;
                                    this.labelShapeInfo.Text = name;
                                }
                                else
                                    this.labelShapeInfo.Text = string.Empty;

                                path = selectedShape.path;
                                // Overlays are not highlighted in red; only ordinary alignment
                                // shapes are.
                                if (selectedShape.SelectorID < 1 && path != null && selectedShape.ShapeType == Shape.ShapeTypeEnum.Alignment)
                                {
                                    graphics.DrawPath(penSelect, path);
                                    redraw = true;
                                }
                            }

                            if (this.enableIndicateMousePointShape)
                            {
                                // Finds the screen point of the hovered shape closest to the
                                // cursor by a linear scan over all its points.
                                PointF[] points = selectedShape.Points;
                                if (points != null && points.Length != 0)
                                {
                                    int nearestIndex = 0;
                                    double nearestDistance = int.MaxValue;
                                    for (int i = 0; i < points.Length; i++)
                                    {
                                        // The test depends only on the cursor, so when the cursor
                                        // is outside the canvas no distance is taken,
                                        // nearestDistance stays int.MaxValue, and the indicator is
                                        // cleared below.
                                        if (e.X > 0 && e.Y > 0 && e.X < this.panelCanvas.Width && e.Y < this.panelCanvas.Height)
                                        {
                                            double distance = MathTom.Distance(e.Location, points[i]);
                                            if (nearestDistance > distance)
                                            {
                                                nearestIndex = i;
                                                nearestDistance = distance;
                                            }
                                        }
                                    }

                                    // Invalidates the old dot's area; when there was no dot the
                                    // rectangle stays at the canvas origin.
                                    Rectangle rect = new Rectangle(0, 0, 7, 7);
                                    if (this.indicateMousePointShape.X != int.MaxValue)
                                    {
                                        rect.X = this.indicateMousePointShape.X - 3;
                                        rect.Y = this.indicateMousePointShape.Y - 3;
                                    }
                                    this.panelCanvas.Invalidate(rect);

                                    if (nearestDistance != int.MaxValue)
                                    {
                                        // Screen points are truncated to whole pixels for the
                                        // indicator.
                                        this.indicateMousePointShape = new Point((int)points[nearestIndex].X, (int)points[nearestIndex].Y);
                                        rect.X = this.indicateMousePointShape.X - 3;
                                        rect.Y = this.indicateMousePointShape.Y - 3;
                                        this.panelCanvas.Invalidate(rect);
                                        // For ordinary plan shapes the label adds the Length of
                                        // the matching land point; ListSpaceXYZ and Points share
                                        // indexes because CalculateScreenPoint builds Points one
                                        // for one from ListSpaceXYZ.
                                        if (selectedShape.SelectorID < 1 && selectedShape.Direction == Shape.DirectionEnum.Plane)
                                        {
                                            string name = selectedShape.AlignName;
                                            name = !string.IsNullOrEmpty(name) ? name : RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadNonName;
                                            double length = selectedShape.ListSpaceXYZ[nearestIndex].Length;
                                            this.labelShapeInfo.Text = name + ", " + RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadLength + ": " + this.GetString(length);
                                        }
                                    }
                                    else
                                        this.indicateMousePointShape.X = int.MaxValue;
                                }
                            }
                        }

                        // Direct drawing above can leave remnants, so a full repaint follows
                        // whenever something was drawn directly.
                        if (redraw)
                            this.panelCanvas.Invalidate();

                        penSelect.Dispose();
                        graphics.Dispose();
                        penHit.Dispose();
                    }
                    // Shown after each processed move; its text may be empty.
                    this.labelShapeInfo.Visible = true;
                }
            }
        }

        /// <summary>
        /// Ends a pan or a rubber-band zoom and restores the cursor.
        /// </summary>
        private void panelCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.convCoord != null && !this.DesignMode)
            {
                this.labelShapeInfo.Visible = true;
                this.panelCanvas.Cursor = Cursors.Default;
                // Zooms only when the drag has both a nonzero width and a nonzero height; a click
                // or a purely horizontal or vertical drag does not change the window.
                if (this.mouseSelect && e.Button == MouseButtons.Left && this.mouseStart.X != this.mouseEnd.X && this.mouseStart.Y != this.mouseEnd.Y)
                {
                    this.mouseSelect = false;
                    // Screen Y grows downwards, so the land minimum comes from the left and lower
                    // screen corner. Example: a drag from (100, 50) to (300, 200) gives viewMin
                    // (100, 200) and viewMax (300, 50).
                    PointF viewMin = new PointF(Math.Min(this.mouseStart.X, this.mouseEnd.X), Math.Max(this.mouseStart.Y, this.mouseEnd.Y));
                    PointF viewMax = new PointF(Math.Max(this.mouseStart.X, this.mouseEnd.X), Math.Min(this.mouseStart.Y, this.mouseEnd.Y));
                    BrinoZa.Components.Viewer.Data.SpaceXYZ landMin = this.convCoord.ViewToLand(viewMin);
                    BrinoZa.Components.Viewer.Data.SpaceXYZ landMax = this.convCoord.ViewToLand(viewMax);
                    // SetLandMinMax may still widen one axis to keep identical XY scaling, or keep
                    // the old axis range when the new scale falls outside 0.005 to 1000.
                    this.convCoord.SetLandMinMax(landMin, landMax);
                    // Screen points must be recomputed for the new window before the repaint.
                    this.CalculateScreenPoint(screenElement.all);
                    this.panelCanvas.Refresh();
                }
            }
        }

        private void panelCanvas_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && this.convCoord != null && e.Delta != 0)
            {
                // Wheel down (negative Delta) zooms out by 1.9; wheel up zooms in by 1/1.9.
                double zoomStep = 1.9;
                double factor = 1.0;
                if (e.Delta < 0)
                    factor = zoomStep;
                else if (e.Delta > 0)
                    factor = 1.0 / zoomStep;

                // The new screen window is scaled by factor around the cursor, so the land point
                // under it stays put. Example: width 800, x = 200 and factor 1.9 give left -180
                // and right 200 + 600 * 1.9 = 1340, a window 1520 = 800 * 1.9 px wide with the
                // cursor still at a quarter of it.
                BrinoZa.Components.Viewer.Data.SpaceXYZ landMin = this.convCoord.ViewToLand(new PointF((float)(e.X * (1.0 - factor)), (float)((this.panelCanvas.Height - e.Y) * factor + e.Y)));
                // Y is handled the same way, with the top edge at y * (1 - factor) and the bottom
                // edge at y + (H - y) * factor; ViewToLand flips Y, so these become the land
                // maximum and minimum.
                BrinoZa.Components.Viewer.Data.SpaceXYZ landMax = this.convCoord.ViewToLand(new PointF((float)((this.panelCanvas.Width - e.X) * factor + e.X), (float)(e.Y * (1.0 - factor))));
                this.convCoord.SetLandMinMax(landMin, landMax);
                this.CalculateScreenPoint(screenElement.all);
                ((Panel)sender).Refresh();
            }
        }

        private void panelCanvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking with the left button resets the window to the full extent kept in
            // the converter.
            if (!this.DesignMode && this.convCoord != null && e.Button == MouseButtons.Left)
            {
                // Null for both corners means that the total extent is copied back into the
                // window.
                this.convCoord.SetLandMinMax(null, null);
                this.CalculateScreenPoint(screenElement.all);
                // Refresh repaints the whole control, legends included.
                this.Refresh();
            }
        }

        private void panelLegendAbove_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                // A drag can start only while the floating legend or the preview is shown; both
                // use this handler.
                if (this.visibleLegend == legendType.Above || this.visibleDisplayCrossSection)
                {
                    this.mouseLegendStart = e.Location;
                    this.mouseLegendSelect = true;
                    this.panelLegendAbove.Focus();
                }
            }
        }

        /// <summary>
        /// Moves the floating legend by the mouse offset since the press; e is relative to the
        /// picture box, which moves with the panel, so mouseLegendStart need not be updated.
        /// </summary>
        private void panelLegendAbove_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && this.visibleLegend == legendType.Above && this.mouseLegendSelect)
            {
                Point location = this.panelLegendAbove.Location;
                int x = location.X - this.mouseLegendStart.X + e.X;
                int y = location.Y - this.mouseLegendStart.Y + e.Y;
                // Clamps the panel's top-left corner to at most 80 px from the canvas's right edge
                // and 60 px from its bottom, and not below 0. Example: a canvas width of 600
                // allows x from 0 to 520.
                if (x < 0)
                    x = 0;
                else if (x > this.panelCanvas.Width - 80)
                    x = this.panelCanvas.Width - 80;
                if (y < 0)
                    y = 0;
                else if (y > this.panelCanvas.Height - 60)
                    y = this.panelCanvas.Height - 60;
                this.panelLegendAbove.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// The same drag logic for the preview, clamped against the canvas size in the same way.
        /// </summary>
        private void displayCrossSection_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && this.visibleDisplayCrossSection && this.mouseLegendSelect)
            {
                Point location = this.displayCrossSection.Location;
                int x = location.X - this.mouseLegendStart.X + e.X;
                int y = location.Y - this.mouseLegendStart.Y + e.Y;
                if (x < 0)
                    x = 0;
                else if (x > this.panelCanvas.Width - 80)
                    x = this.panelCanvas.Width - 80;
                if (y < 0)
                    y = 0;
                else if (y > this.panelCanvas.Height - 60)
                    y = this.panelCanvas.Height - 60;
                this.displayCrossSection.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Ends any legend or preview drag.
        /// </summary>
        private void panelLegendAbove_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
                this.mouseLegendSelect = false;
        }
        #endregion

        #region Menu events
        private void toolStripMenuItemZoomIn_Click(object sender, EventArgs e)
        {
            // Zooms in by 1.2; see changeScale for the resulting window.
            this.changeScale(1.2, ScaleEnum.ScaleIn);
        }

        private void toolStripMenuItemZoomOut_Click(object sender, EventArgs e)
        {
            // Zooming out uses the same 1.2 factor in the opposite direction.
            this.changeScale(1.2, ScaleEnum.ScaleOut);
        }

        private void toolStripMenuItemZoomAll_Click(object sender, EventArgs e)
        {
            // The same full-extent reset as a double click.
            if (this.convCoord != null)
            {
                this.convCoord.SetLandMinMax(null, null);
                this.CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Refresh();
            }
        }

        /// <summary>
        /// Shared by both menus: mirrors the check into both items, stores the field directly so
        /// the visibility logic of the ScaleXYProportion setter does not run, and refits the
        /// window.
        /// </summary>
        private void toolStripMenuItemScaleProportionalClick(bool stateChecked)
        {
            this.toolStripMenuItemScaleProportional.Checked = stateChecked;
            this.scaleProportionalToolStripMenuItem.Checked = stateChecked;
            this.scaleXYProportion = stateChecked ? ConvCoord.ScaleTypeEnum.identicalXY : ConvCoord.ScaleTypeEnum.differentXY;
            if (this.convCoord != null)
            {
                this.convCoord.ScaleType = this.scaleXYProportion;
                this.CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Invalidate();
            }
        }

        private void toolStripMenuItemScaleProportional_Click(object sender, EventArgs e)
        {
            this.toolStripMenuItemScaleProportionalClick(this.toolStripMenuItemScaleProportional.Checked);
        }

        private void scaleProportionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripMenuItemScaleProportionalClick(this.scaleProportionalToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Shared by both legend items: checked selects the floating legend above the canvas,
        /// unchecked removes the legend; the side legend is never chosen from the menu.
        /// </summary>
        private void showLegendAbowToolStripMenuItemClick(bool stateCheck)
        {
            this.toolStripMenuItemShowLegendAbove.Checked = stateCheck;
            this.showLegendToolStripMenuItem.Checked = stateCheck;
            if (stateCheck)
                this.visibleLegend = legendType.Above;
            else
                this.visibleLegend = legendType.None;
            this.LocateControl();
        }

        private void showLegendAbowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // contextMenuStrip.Click is also bound here; its sender is the strip rather than a
            // menu item, so the cast yields null and nothing happens.
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
                this.showLegendAbowToolStripMenuItemClick(menuItem.Checked);
        }

        private void toolStripMenuItemCrossSection_Click(object sender, EventArgs e)
        {
            // Both menus drive the preview and copy their check into each other.
            this.VisibleDisplayCrossSection = this.toolStripMenuItemCrossSection.Checked;
            this.crossSectionToolStripMenuItem.Checked = this.toolStripMenuItemCrossSection.Checked;
        }

        private void crossSectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.VisibleDisplayCrossSection = this.crossSectionToolStripMenuItem.Checked;
            this.toolStripMenuItemCrossSection.Checked = this.crossSectionToolStripMenuItem.Checked;
        }

        private void ViewRoad_Resize(object sender, EventArgs e)
        {
            // Layout runs first, so the converter is resized to the new canvas size.
            this.LocateControl();
            if (this.convCoord != null)
            {
                // SetResize adapts the converter to the new canvas size, and SetLandMinMax(null,
                // null) then resets the window to the full extent, so a resize drops any zoom or
                // pan.
                this.convCoord.SetResize(new PointF(this.panelCanvas.Width, this.panelCanvas.Height));
                this.convCoord.SetLandMinMax(null, null);
            }
            // Runs even without a converter; CalculateScreenPoint then only clears the indicator.
            this.CalculateScreenPoint(screenElement.all);
            this.panelCanvas.Invalidate();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Bounding rectangle of two points and an optional third; width and height are max - min,
        /// so a rectangle through a single point has size 0.
        /// </summary>
        private Rectangle PointToRectangle(Point value1, Point value2, Point? value3)
        {
            Point min = new Point(Math.Min(value1.X, value2.X), Math.Min(value1.Y, value2.Y));
            Point max = new Point(Math.Max(value1.X, value2.X), Math.Max(value1.Y, value2.Y));
            if (value3.HasValue)
            {
                Point third = value3.Value;
                min.X = Math.Min(min.X, third.X);
                min.Y = Math.Min(min.Y, third.Y);
                max.X = Math.Max(max.X, third.X);
                max.Y = Math.Max(max.Y, third.Y);
            }
            return new Rectangle(min.X, min.Y, max.X - min.X, max.Y - min.Y);
        }

        /// <summary>
        /// Zooms about the window centre by changing both axes by the same fraction of their
        /// extent; callers pass 1.2.
        /// </summary>
        private void changeScale(double scale, ScaleEnum scaleType)
        {
            if (this.convCoord != null)
            {
                double minX = this.convCoord.LandMin.X;
                double minY = this.convCoord.LandMin.Y;
                double maxX = this.convCoord.LandMax.X;
                double maxY = this.convCoord.LandMax.Y;
                // deltaX is −0.2 times the width of the visible range.
                // Example: for 0–100, zoom in gives 20–80 and zoom out gives −20–120. The Z of 1.0
                // set below is not used by SetLandMinMax.
                double deltaX = (maxX - minX) * (1.0 - scale);
                // deltaY follows the same rule on the Y range.
                double deltaY = (maxY - minY) * (1.0 - scale);
                // Placeholders; for both ScaleEnum values one of the branches below replaces them.
                BrinoZa.Components.Viewer.Data.SpaceXYZ newMin = new BrinoZa.Components.Viewer.Data.SpaceXYZ();
                BrinoZa.Components.Viewer.Data.SpaceXYZ newMax = new BrinoZa.Components.Viewer.Data.SpaceXYZ();
                if (scaleType == ScaleEnum.ScaleOut)
                {
                    newMin = new BrinoZa.Components.Viewer.Data.SpaceXYZ(minX + deltaX, minY + deltaY, 1.0, "");
                    newMax = new BrinoZa.Components.Viewer.Data.SpaceXYZ(maxX - deltaX, maxY - deltaY, 1.0, "");
                }
                else if (scaleType == ScaleEnum.ScaleIn)
                {
                    newMin = new BrinoZa.Components.Viewer.Data.SpaceXYZ(minX - deltaX, minY - deltaY, 1.0, "");
                    newMax = new BrinoZa.Components.Viewer.Data.SpaceXYZ(maxX + deltaX, maxY + deltaY, 1.0, "");
                }
                // SetLandMinMax may still adapt the window for identical XY scaling or the scale
                // limits.
                this.convCoord.SetLandMinMax(newMin, newMax);
                this.CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Refresh();
            }
        }

        /// <summary>
        /// Walks the points in order and returns false at the first one that fails the tests, true
        /// otherwise; an empty list returns true and a null list throws.
        /// </summary>
        private bool IsCorrectSpaceXYZ(List<BrinoZa.Components.Viewer.Data.SpaceXYZ> listSpaceXYZ)
        {
            foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ spaceXYZ in listSpaceXYZ)
            {
                if (spaceXYZ == null || spaceXYZ.X == double.NaN || spaceXYZ.Y == double.NaN || spaceXYZ.Z == double.NaN)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same check over every point of every inner list; an empty outer list returns true.
        /// </summary>
        private bool IsCorrectSpaceXYZ(List<List<BrinoZa.Components.Viewer.Data.SpaceXYZ>> listListSpaceXYZ)
        {
            foreach (List<BrinoZa.Components.Viewer.Data.SpaceXYZ> listSpaceXYZ in listListSpaceXYZ)
            {
                foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ spaceXYZ in listSpaceXYZ)
                {
                    if (spaceXYZ == null || spaceXYZ.X == double.NaN || spaceXYZ.Y == double.NaN || spaceXYZ.Z == double.NaN)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same check for a single point; null returns false.
        /// </summary>
        private bool IsCorrectSpaceXYZ(BrinoZa.Components.Viewer.Data.SpaceXYZ spaceXYZ)
        {
            if (spaceXYZ == null || spaceXYZ.X == double.NaN || spaceXYZ.Y == double.NaN || spaceXYZ.Z == double.NaN)
                return false;
            return true;
        }

        /// <summary>
        /// Builds shapes from roads: for each alignment one axis shape and one cross-section shape,
        /// both keyed by the road and alignment positions in the lists, then refits the window and
        /// repaints. roads must be set and not null.
        /// </summary>
        private void AddDataRoads()
        {
            // An empty road list adds nothing and leaves the converter as it was.
            if (this.roads.Count > 0)
            {
                Shape shape;
                int roadIndex = 0;
                string roadName, alignName;
                foreach (BrinoZa.Components.Viewer.Data.RoadDefinition road in this.roads)
                {
                    int alignIndex = 0;
                    foreach (BrinoZa.Components.Viewer.Data.Alignment alignment in road.Alignments)
                    {
                        // Unnamed roads and alignments get the resource text for an unnamed object
                        // followed by their index; for example, index 2 yields that text plus "2".
                        roadName = string.IsNullOrEmpty(road.Name) ? RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadNonName + roadIndex.ToString() : road.Name;
                        alignName = string.IsNullOrEmpty(alignment.Name) ? RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadNonName + alignIndex.ToString() : alignment.Name;

                        // osa
                        shape = new Shape(roadIndex, roadName, alignIndex, alignName, Shape.ShapeTypeEnum.Alignment);
                        // The colour follows the alignment index within its road, so the first
                        // alignment of every road gets the same colour; indexes past the palette
                        // keep black.
                        if (alignIndex < this.listColor.Count)
                            shape.ShapeColor = this.listColor[alignIndex];
                        // The axis shape gets the alignment's main points; it is kept only if that
                        // list is not null, and its bounding box feeds the overall extent.
                        shape.ListSpaceXYZ = alignment.GetMainAlignmentPoints();
                        this.IsCorrectSpaceXYZ(shape.ListSpaceXYZ);
                        if (shape.ListSpaceXYZ != null)
                        {
                            shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                            shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                            this.listShape.Add(shape);
                        }

                        // příčné řezy
                        shape = new Shape(roadIndex, roadName, alignIndex, alignName, Shape.ShapeTypeEnum.CrossSection);
                        if (alignIndex < this.listColor.Count)
                            shape.ShapeColor = this.listColor[alignIndex];
                        // The cross-section shape keeps three parallel lists (sections, centre
                        // points and tangent angles) with one entry for each section whose point
                        // was found.
                        BindingList<BrinoZa.Components.Viewer.Data.CrossSection> shownSections = new BindingList<BrinoZa.Components.Viewer.Data.CrossSection>();

                        List<BrinoZa.Components.Viewer.Data.SpaceXYZ> points = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
                        List<double?> angles = new List<double?>();
                        double[] tangent = null;
                        BrinoZa.Components.Viewer.Data.CrossSectionCollection crossSections = alignment.PureCrossectionsList;
                        // Sorting happens before the loop, so the points are collected in the
                        // order the sort leaves the collection.
                        crossSections.SortCrossSectionsBySTA();
                        foreach (BrinoZa.Components.Viewer.Data.CrossSection crossSection in crossSections)
                        {
                            double station = crossSection.Sta;
                            // Sections whose station yields no point are skipped in all three
                            // lists, which keeps the lists the same length.
                            BrinoZa.Components.Viewer.Data.SpaceXYZ point = alignment.GetPointAtLength(station, null);
                            if (point != null)
                            {
                                // tangent is declared outside the loop, so a point without a
                                // horizontal segment reuses the parameters of the last point that
                                // had one.
                                if (point.HorizontalSegment != null)
                                    tangent = point.HorizontalSegment.GetTangentParameters(point);
                                points.Add(point);
                                shownSections.Add(crossSection);
                                // Only a three-element result gives an angle, -atan(t[0] / t[1]);
                                // for example, t[0] = 1 and t[1] = 1 give -pi/4. Otherwise the
                                // entry is null, and drawShape draws a small circle instead of a
                                // tick.
                                if (tangent != null && tangent.Length == 3)
                                    angles.Add(-Math.Atan(tangent[0] / tangent[1]));
                                else
                                    angles.Add(null);
                            }
                        }
                        this.IsCorrectSpaceXYZ(points);
                        // A new Shape starts with an empty, non-null point list, so this block
                        // runs every time.
                        if (shape.ListSpaceXYZ != null)
                        {
                            shape.ListCrossSection = shownSections;
                            shape.ListSpaceXYZ = points;
                            shape.AngleTangent = angles;
                            shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                            shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                            this.listShape.Add(shape);
                        }
                        alignIndex++;
                    }
                    roadIndex++;
                }
                // The refit covers every shape now in listShape; screen points are then projected
                // and the canvas repainted.
                this.convCoord = this.CalculateExtremumListShape();
                this.CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Refresh();
            }
        }

        /// <summary>
        /// Adds one polyline shape from raw points; a null list adds nothing. The caller supplies
        /// the part number used by connectLine and by the legend filter.
        /// </summary>
        private void AddListSpaceXYZ(string _roadName, int _roadID, string _alignName, int _alignID, int _listPartID, bool visibleLineName,
            List<BrinoZa.Components.Viewer.Data.SpaceXYZ> _listSpaceXYZ, ViewDirection _viewDirection)
        {
            if (_listSpaceXYZ != null)
            {
                string alignName = _alignName == null ? string.Empty : _alignName;
                Shape shape = new Shape(_roadID, _roadName, _alignID, alignName, Shape.ShapeTypeEnum.Alignment);
                // Negative alignment IDs use the first palette colour; IDs past the palette keep
                // black.
                if (_alignID < this.listColor.Count)
                {
                    if (_alignID < 0)
                        shape.ShapeColor = this.listColor[0];
                    else
                        shape.ShapeColor = this.listColor[_alignID];
                }

                // The elevation view turns each point into (Length, Z): distance along the
                // alignment becomes the horizontal axis and height the vertical one, and Z is set
                // to 0.
                if (_viewDirection == ViewDirection.Elevation)
                {
                    List<BrinoZa.Components.Viewer.Data.SpaceXYZ> elevation = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
                    foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ point in _listSpaceXYZ)
                        elevation.Add(new BrinoZa.Components.Viewer.Data.SpaceXYZ(point.Length, (double)point.Z, 0.0, ""));
                    _listSpaceXYZ = elevation;
                }

                // Direction tells the hover code whether lengths apply (plan only) and tells
                // drawShape whether tick angles apply.
                shape.Direction = _viewDirection == ViewDirection.Plane ? Shape.DirectionEnum.Plane : Shape.DirectionEnum.Elevation;
                shape.ListPartID = _listPartID;
                shape.ListSpaceXYZ = _listSpaceXYZ;
                shape.VisibleName = visibleLineName;
                // The extremes are taken from the possibly converted list, so an elevation shape's
                // box is in length and height.
                shape.SpaceXYZMax = this.SpaceXYZExtremum(_listSpaceXYZ, true);
                shape.SpaceXYZMin = this.SpaceXYZExtremum(_listSpaceXYZ, false);
                this.listShape.Add(shape);
            }
        }

        /// <summary>
        /// Builds a cross-section shape from section objects using their centre points; sections
        /// without a centre point are skipped.
        /// </summary>
        private void AddDateCrossSection(string _roadName, int _roadID, string _alignName, int _alignID,
            BindingList<BrinoZa.Components.Viewer.Data.CrossSection> _listCrossSection, ViewDirection _viewDirection)
        {
            string alignName = _alignName == null ? string.Empty : _alignName;
            Shape shape = new Shape(_roadID, _roadName, _alignID, alignName, Shape.ShapeTypeEnum.CrossSection);
            // Width mode: drawShape draws each tick with the section's left and right widths
            // instead of a fixed 5 px.
            shape.VisibleWidthCrossSection = true;
            // Out-of-range IDs, -1 included, fall back to the first palette colour.
            if (_alignID > -1 && _alignID < this.listColor.Count)
                shape.ShapeColor = this.listColor[_alignID];
            else
                shape.ShapeColor = this.listColor[0];

            BindingList<BrinoZa.Components.Viewer.Data.CrossSection> crossSections = new BindingList<BrinoZa.Components.Viewer.Data.CrossSection>();
            List<BrinoZa.Components.Viewer.Data.SpaceXYZ> points = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
            List<double?> angles = new List<double?>();
            double[] tangent = null;
            foreach (BrinoZa.Components.Viewer.Data.CrossSection crossSection in _listCrossSection)
            {
                double station = crossSection.Sta;
                BrinoZa.Components.Viewer.Data.SpaceXYZ center = crossSection.CenterPoint;
                if (center != null)
                {
                    // Plan: centre points and the horizontal tangent angle; a section without a
                    // horizontal segment reuses the tangent of the previous one.
                    if (_viewDirection == ViewDirection.Plane)
                    {
                        crossSections.Add(crossSection);
                        points.Add(center);
                        if (center.HorizontalSegment != null)
                            tangent = center.HorizontalSegment.GetTangentParameters(center);
                        if (tangent != null && tangent.Length == 3)
                            angles.Add(-Math.Atan(tangent[0] / tangent[1]));
                        else
                            angles.Add(null);
                    }
                    else if (_viewDirection == ViewDirection.Elevation)
                    {
                        // Elevation: the point is (station, Z). An angle is added only when a
                        // vertical segment exists and yields three values, so AngleTangent can be
                        // shorter than the point list; drawShape checks the count and does not use
                        // angles for elevation shapes.
                        crossSections.Add(crossSection);
                        points.Add(new BrinoZa.Components.Viewer.Data.SpaceXYZ(station, (double)center.Z, 0.0, ""));
                        if (center.VerticalSegment != null)
                        {
                            tangent = center.VerticalSegment.GetTangentParameters(center);
                            if (tangent != null && tangent.Length == 3)
                                angles.Add(-Math.Atan(tangent[0] / tangent[1]));
                        }
                        else
                            angles.Add(null);
                    }
                }
            }
            this.IsCorrectSpaceXYZ(points);
            // Always true for a new Shape, whose point list starts empty rather than null.
            if (shape.ListSpaceXYZ != null)
            {
                shape.Direction = _viewDirection == ViewDirection.Plane ? Shape.DirectionEnum.Plane : Shape.DirectionEnum.Elevation;
                shape.ListCrossSection = crossSections;
                shape.ListSpaceXYZ = points;
                shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                shape.AngleTangent = angles;
                this.listShape.Add(shape);
            }
        }

        /// <summary>
        /// Adds the axis and cross-section shapes of one alignment part, each with its own new part
        /// number, then refits the window; callers do the repaint.
        /// </summary>
        private void AddDateAlignPart(string _roadName, int _roadID, int _alignID, BrinoZa.Components.Viewer.Data.AlignmentPart _alignmentPart)
        {
            // A null part name becomes empty, without the unnamed fallback used for whole
            // alignments.
            string alignName = _alignmentPart.Name == null ? string.Empty : _alignmentPart.Name;

            // osa
            Shape shape = new Shape(_roadID, _roadName, _alignID, alignName, Shape.ShapeTypeEnum.Alignment);
            if (_alignID > -1 && _alignID < this.listColor.Count)
                shape.ShapeColor = this.listColor[_alignID];
            else
                shape.ShapeColor = this.listColor[0];
            shape.ListSpaceXYZ = _alignmentPart.GetMainAlignmentPoints();
            if (shape.ListSpaceXYZ != null)
            {
                shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                // listShapePart is first raised to at least 0 and then incremented, so part
                // numbers start at 1 and the two shapes never share one; connectLine does not join
                // them.
                if (this.listShapePart < 0)
                    this.listShapePart = 0;
                this.listShapePart++;
                shape.ListPartID = this.listShapePart;
                this.listShape.Add(shape);
            }

            // příčné řezy
            shape = new Shape(_roadID, _roadName, _alignID, alignName, Shape.ShapeTypeEnum.CrossSection);
            if (_alignID > -1 && _alignID < this.listColor.Count)
                shape.ShapeColor = this.listColor[_alignID];
            else
                shape.ShapeColor = this.listColor[0];

            List<BrinoZa.Components.Viewer.Data.SpaceXYZ> points = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
            BindingList<BrinoZa.Components.Viewer.Data.CrossSection> crossSections = new BindingList<BrinoZa.Components.Viewer.Data.CrossSection>();
            List<double?> angles = new List<double?>();
            double[] tangent = null;
            int index = 0;
            foreach (BrinoZa.Components.Viewer.Data.CrossSection crossSection in _alignmentPart.CrossSections)
            {
                // Reads, through its index, the same element the loop is on; index advances for
                // every section, skipped ones included.
                BrinoZa.Components.Viewer.Data.SpaceXYZ center = _alignmentPart.CrossSections[index].CenterPoint;
                if (center != null)
                {
                    crossSections.Add(crossSection);
                    points.Add(center);
                    // As elsewhere, a missing segment reuses the tangent of the previous section.
                    if (center.HorizontalSegment != null)
                        tangent = center.HorizontalSegment.GetTangentParameters(center);
                    if (tangent != null && tangent.Length == 3)
                        angles.Add(-Math.Atan(tangent[0] / tangent[1]));
                    else
                        angles.Add(null);
                }
                index++;
            }
            shape.ListCrossSection = crossSections;
            shape.ListSpaceXYZ = points;
            shape.AngleTangent = angles;
            // Part shapes draw their ticks with the section widths.
            shape.VisibleWidthCrossSection = true;
            if (this.listShapePart < 0)
                this.listShapePart = 0;
            this.listShapePart++;
            shape.ListPartID = this.listShapePart;
            if (shape.ListSpaceXYZ != null)
            {
                shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                this.listShape.Add(shape);
            }
            // The window is refitted to include the new shapes; no repaint happens here.
            this.convCoord = this.CalculateExtremumListShape();
            this.CalculateScreenPoint(screenElement.all);
        }

        /// <summary>
        /// Adds the axis and cross-section shapes of a whole alignment with the given IDs, refits
        /// the window and projects screen points, without repainting.
        /// </summary>
        private void AddDateAlign(string _roadName, int _roadID, int _alignID, BrinoZa.Components.Viewer.Data.Alignment _alignment)
        {
            // Unnamed alignments get the unnamed resource text followed by the alignment ID.
            string alignName = string.IsNullOrEmpty(_alignment.Name) ? RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadNonName + _alignID.ToString() : _alignment.Name;

            // osa
            Shape shape = new Shape(_roadID, _roadName, _alignID, alignName, Shape.ShapeTypeEnum.Alignment);
            if (_alignID < this.listColor.Count)
                shape.ShapeColor = this.listColor[_alignID];
            // The axis shape is added whatever its point list holds.
            shape.ListSpaceXYZ = _alignment.GetMainAlignmentPoints();
            shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
            shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
            this.listShape.Add(shape);

            // příčné řezy
            shape = new Shape(_roadID, _roadName, _alignID, alignName, Shape.ShapeTypeEnum.CrossSection);
            if (_alignID < this.listColor.Count)
                shape.ShapeColor = this.listColor[_alignID];
            // No tangent angles are built here, so drawShape draws these stations as small
            // circles.
            shape.ListCrossSection = new BindingList<BrinoZa.Components.Viewer.Data.CrossSection>();
            List<BrinoZa.Components.Viewer.Data.SpaceXYZ> points = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
            int index = 0;
            foreach (BrinoZa.Components.Viewer.Data.CrossSection crossSection in _alignment.PureCrossectionsList)
            {
                // Index-based read of the element the loop is on; sections without a centre point
                // are skipped.
                BrinoZa.Components.Viewer.Data.SpaceXYZ center = _alignment.PureCrossectionsList[index].CenterPoint;
                if (center != null)
                {
                    shape.ListCrossSection.Add(crossSection);
                    points.Add(center);
                }
                index++;
            }
            shape.ListSpaceXYZ = points;
            if (shape.ListSpaceXYZ != null)
            {
                shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                this.listShape.Add(shape);
            }
            this.convCoord = this.CalculateExtremumListShape();
            this.CalculateScreenPoint(screenElement.all);
        }

        private void pictureBoxLegendAbove_Paint(object sender, PaintEventArgs e)
        {
            // Draws the legend into the picture box, then sizes the box to the drawn content and
            // the surrounding panel to fit; when the legend is taller than 220 px the panel is
            // capped at 220 px high and given 20 px of extra width.
            if (this.visibleLegend == legendType.Above)
            {
                Size legendSize = this.createLegend(e.Graphics);
                this.pictureBoxLegendAbove.Size = new Size(legendSize.Width, legendSize.Height);
                // Example: a 150 x 100 legend gives a 153 x 102 panel; a 150 x 300 legend gives
                // 170 x 220.
                this.panelLegendAbove.Size = legendSize.Height > 220 ? new Size(legendSize.Width + 20, 220) : new Size(legendSize.Width + 3, legendSize.Height + 2);
            }
        }

        private void groupBoxLegend_Paint(object sender, PaintEventArgs e)
        {
            // The side legend paints only in Left mode and ignores the returned size.
            if (!this.DesignMode && this.visibleLegend == legendType.Left)
                this.createLegend(e.Graphics);
        }

        /// <summary>
        /// Draws legend rows 20 px apart starting at y = 30, each with a 22 px sample from x = 10
        /// to 32 and its text 10 px to the right, and returns the size needed for all rows.
        /// </summary>
        private Size createLegend(Graphics graphics)
        {
            Font font = new Font("Microsoft Sans Serif", 8F);
            SolidBrush brush = new SolidBrush(Color.Black);
            Size size = new Size();
            Pen pen = null;
            Point lineStart = new Point(10, 30);
            Point lineEnd = new Point(32, 30);
            int rowHeight = 20;

            if (this.listShape != null && this.listShape.Count > 0)
            {
                // The three fixed legend modes start with one blue road row; Road uses the road
                // text, the other two use the road-profile text.
                if (this.legendContent == LegendContentType.Road || this.legendContent == LegendContentType.RoadProfil || this.legendContent == LegendContentType.RoadAndTerrain)
                {
                    float penWidth = 10F;
                    pen = new Pen(Color.FromArgb(51, 153, 255), penWidth);
                    string text = this.legendContent == LegendContentType.Road ? RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadLegend_Road : RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadLegend_RoadProfile;
                    graphics.DrawLine(pen, lineStart, lineEnd);
                    graphics.DrawString(text, font, brush, lineEnd.X + 10, lineEnd.Y - 6);
                    Size textSize = TextRenderer.MeasureText(text, font);
                    if (textSize.Width > size.Width)
                        size.Width = textSize.Width;
                    lineStart.Y += rowHeight;
                    lineEnd.Y += rowHeight;
                }

                // RoadAndTerrain adds a green terrain row below it.
                if (this.legendContent == LegendContentType.RoadAndTerrain)
                {
                    float penWidth = 10F;
                    string text = RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadLegend_TerainProfile;
                    pen = new Pen(Color.FromArgb(153, 204, 0), penWidth);
                    graphics.DrawLine(pen, lineStart, lineEnd);
                    graphics.DrawString(text, font, brush, lineEnd.X + 10, lineEnd.Y - 6);
                    Size textSize = TextRenderer.MeasureText(text, font);
                    if (textSize.Width > size.Width)
                        size.Width = textSize.Width;
                    lineStart.Y += rowHeight;
                    lineEnd.Y += rowHeight;
                }
                else if (this.legendContent == LegendContentType.AllRoad)
                {
                    // AllRoad lists the shapes whose ListPartID is still below 0, such as those
                    // from AddDataRoads and SelectAligmentPart, that are visible, projected and
                    // have points.
                    foreach (Shape shape in this.listShape)
                    {
                        if (shape.ListPartID < 0 && shape.Visible && shape.Available && shape.ListSpaceXYZ.Count > 0)
                        {
                            // The sample pen width follows the shape but is capped at 10 px.
                            float penWidth = shape.WidthLine < 10F ? shape.WidthLine : 10F;
                            pen = new Pen(shape.ShapeColor, penWidth);
                            string text = shape.AlignName;
                            if (text == null)
                                text = string.Empty;
                            // Axes get a horizontal sample; cross sections get a vertical tick 10
                            // px right of the sample start and the stations text after the name.
                            if (shape.ShapeType == Shape.ShapeTypeEnum.Alignment)
                                graphics.DrawLine(pen, lineStart, lineEnd);
                            if (shape.ShapeType == Shape.ShapeTypeEnum.CrossSection)
                            {
                                graphics.DrawLine(pen, new PointF(lineStart.X + 10, lineStart.Y - 10), new PointF(lineStart.X + 10, lineStart.Y + 6));
                                text = text + " " + RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadStations;
                            }
                            graphics.DrawString(text, font, brush, lineEnd.X + 10, lineEnd.Y - 6);
                            lineStart.Y += rowHeight;
                            lineEnd.Y += rowHeight;
                            Size textSize = TextRenderer.MeasureText(text, font);
                            if (textSize.Width > size.Width)
                                size.Width = textSize.Width;
                            pen.Dispose();
                        }
                    }
                }
            }

            // Marker samples are vertical strokes shifted 10 px right of the line samples.
            lineStart.X += 10;
            if (this.listMarker != null && this.listMarker.Count > 0)
            {
                // At most one row per marker type, in the order the types first occur in
                // listMarker; Circle and CrossSection markers get no row.
                bool abutmentShown = false;
                bool pierShown = false;
                bool trimShown = false;
                bool freeShown = false;
                string text;
                foreach (Marker marker in this.listMarker)
                {
                    if (!abutmentShown && marker.MarkerType == Marker.MarkerTypeEnum.Abutment)
                    {
                        pen = new Pen(marker.Color, marker.Width);
                        graphics.DrawLine(pen, new PointF(lineStart.X, lineStart.Y - 6), new PointF(lineStart.X, lineStart.Y + 10));
                        text = RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadAbutment;
                        graphics.DrawString(text, font, brush, lineEnd.X + 10, lineEnd.Y - 6);
                        lineStart.Y += rowHeight;
                        lineEnd.Y += rowHeight;
                        Size textSize = TextRenderer.MeasureText(text, font);
                        if (textSize.Width > size.Width)
                            size.Width = textSize.Width;
                        abutmentShown = true;
                        pen.Dispose();
                    }
                    else if (!pierShown && marker.MarkerType == Marker.MarkerTypeEnum.Pier)
                    {
                        pen = new Pen(marker.Color, marker.Width);
                        graphics.DrawLine(pen, new PointF(lineStart.X, lineStart.Y - 6), new PointF(lineStart.X, lineStart.Y + 10));
                        text = RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadPier;
                        graphics.DrawString(text, font, brush, lineEnd.X + 10, lineEnd.Y - 6);
                        lineStart.Y += rowHeight;
                        lineEnd.Y += rowHeight;
                        Size textSize = TextRenderer.MeasureText(text, font);
                        if (textSize.Width > size.Width)
                            size.Width = textSize.Width;
                        pierShown = true;
                        pen.Dispose();
                    }
                    else if (!trimShown && marker.MarkerType == Marker.MarkerTypeEnum.Trim)
                    {
                        pen = new Pen(marker.Color, marker.Width);
                        graphics.DrawLine(pen, new PointF(lineStart.X, lineStart.Y - 6), new PointF(lineStart.X, lineStart.Y + 10));
                        text = RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadTrim;
                        graphics.DrawString(text, font, brush, lineEnd.X + 10, lineEnd.Y - 6);
                        lineStart.Y += rowHeight;
                        lineEnd.Y += rowHeight;
                        Size textSize = TextRenderer.MeasureText(text, font);
                        if (textSize.Width > size.Width)
                            size.Width = textSize.Width;
                        trimShown = true;
                        pen.Dispose();
                    }
                    else if (!freeShown && marker.MarkerType == Marker.MarkerTypeEnum.Free)
                    {
                        pen = new Pen(marker.Color, marker.Width);
                        // Free markers show as a 4 px circle instead of a stroke.
                        graphics.DrawEllipse(pen, lineStart.X - 2, lineStart.Y - 2, 4, 4);
                        text = RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadMarkerFree;
                        graphics.DrawString(text, font, brush, lineEnd.X + 10, lineEnd.Y - 6);
                        lineStart.Y += rowHeight;
                        lineEnd.Y += rowHeight;
                        Size textSize = TextRenderer.MeasureText(text, font);
                        if (textSize.Width > size.Width)
                            size.Width = textSize.Width;
                        freeShown = true;
                        pen.Dispose();
                    }
                }
                font.Dispose();
                brush.Dispose();
            }
            // Width = sample end x (32) + widest text + 20; height = next row's y + 10. Example:
            // two rows with 80 px of text give (132, 80).
            return new Size(lineEnd.X + size.Width + 20, lineEnd.Y + 10);
        }

        /// <summary>
        /// Returns a new point with the X and Y that point had on entry and Z 0, or null when point
        /// or either bound is null.
        /// </summary>
        private static BrinoZa.Components.Viewer.Data.SpaceXYZ envelope(BrinoZa.Components.Viewer.Data.SpaceXYZ point,
            BrinoZa.Components.Viewer.Data.SpaceXYZ boundaryMin, BrinoZa.Components.Viewer.Data.SpaceXYZ boundaryMax)
        {
            if (point != null && boundaryMin != null && boundaryMax != null)
            {
                double tolerance = 1000.0;
                double pointX = point.X;
                double pointY = point.Y;
                if (point.X < boundaryMin.X - tolerance)
                    point.X = boundaryMin.X;
                else if (point.X > boundaryMax.X + tolerance)
                    point.X = boundaryMax.X;
                if (point.Y < boundaryMin.Y - tolerance)
                    point.Y = boundaryMin.Y;
                else if (point.Y > boundaryMax.Y + tolerance)
                    point.Y = boundaryMax.Y;
                return new BrinoZa.Components.Viewer.Data.SpaceXYZ(pointX, pointY, 0.0, "");
            }
            return null;
        }

        /// <summary>
        /// Fits a new converter to the data: the union of all non-empty shape boxes or, when there
        /// are no shapes, the terrain box if terrain is shown; the terrain rectangle is taken in
        /// when it is shown. A 15 % margin is added on each side.
        /// </summary>
        private ConvCoord CalculateExtremumListShape()
        {
            BrinoZa.Components.Viewer.Data.SpaceXYZ landMax = new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, 0.0, 0.0, "");
            BrinoZa.Components.Viewer.Data.SpaceXYZ landMin = new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, 0.0, 0.0, "");
            bool available = false;

            if (this.listShape != null && this.listShape.Count > 0)
            {
                List<BrinoZa.Components.Viewer.Data.SpaceXYZ> listMin = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
                List<BrinoZa.Components.Viewer.Data.SpaceXYZ> listMax = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
                foreach (Shape shape in this.listShape)
                {
                    // Shapes without points are left out, so their default origin boxes do not
                    // pull the extent towards 0.
                    if (shape.ListSpaceXYZ.Count > 0)
                    {
                        listMin.Add(shape.SpaceXYZMin);
                        listMax.Add(shape.SpaceXYZMax);
                    }
                }
                // The extremes of the per-shape boxes give the overall box.
                landMin = this.SpaceXYZExtremum(listMin, false);
                landMax = this.SpaceXYZExtremum(listMax, true);
                if (this.rectTerrain != null && this.visibleRectTerrain)
                {
                    BrinoZa.Components.Viewer.Data.SpaceXYZ rectMin = this.SpaceXYZExtremum(this.rectTerrain, false);
                    BrinoZa.Components.Viewer.Data.SpaceXYZ rectMax = this.SpaceXYZExtremum(this.rectTerrain, true);
                    landMin = envelope(rectMin, landMin, landMax);
                    landMax = envelope(rectMax, landMin, landMax);
                }
                available = true;
            }
            else if (this.visibleTerrain && this.listTerrain != null && this.listTerrain.Land.Count > 0 && this.listTerrain.LandMin != null && this.listTerrain.LandMax != null)
            {
                // Cloned so that the margin added below does not move the stored terrain extremes.
                landMin = this.listTerrain.LandMin.Clone();
                landMax = this.listTerrain.LandMax.Clone();
                if (this.rectTerrain != null && this.visibleRectTerrain)
                {
                    BrinoZa.Components.Viewer.Data.SpaceXYZ rectMin = this.SpaceXYZExtremum(this.rectTerrain, false);
                    BrinoZa.Components.Viewer.Data.SpaceXYZ rectMax = this.SpaceXYZExtremum(this.rectTerrain, true);
                    landMin = envelope(rectMin, landMin, landMax);
                    landMax = envelope(rectMax, landMin, landMax);
                }
                available = true;
            }

            if (available)
            {
                // okraj 15 % kolem zobrazovaných dat
                double margin = Math.Abs(landMax.X - landMin.X) * 0.15;
                // Example: X from 0 to 100 becomes -15 to 115.
                landMin.X -= margin;
                landMax.X += margin;
                margin = Math.Abs(landMax.Y - landMin.Y) * 0.15;
                landMin.Y -= margin;
                landMax.Y += margin;
                // The scale type comes from the main menu check, which ScaleXYProportion and the
                // menu handlers keep in step.
                ConvCoord.ScaleTypeEnum scaleType = this.toolStripMenuItemScaleProportional.Checked ? ConvCoord.ScaleTypeEnum.identicalXY : ConvCoord.ScaleTypeEnum.differentXY;
                // Sized to the canvas; the result is assigned to the field and returned, and
                // callers assign it to convCoord again.
                return this.convCoord = new ConvCoord(new PointF(this.panelCanvas.Width, this.panelCanvas.Height), landMin, landMax, scaleType);
            }
            // No data: a default converter for a 10 x 10 view over 0..10, not tied to the canvas
            // size.
            return new ConvCoord();
        }

        /// <summary>
        /// Projects land points to screen points for shapes, markers and terrain with the current
        /// converter; it must run after every change of window or data and before painting, which
        /// reads only the cached screen points.
        /// </summary>
        private void CalculateScreenPoint(screenElement scrElement)
        {
            // Any indicator dot refers to old screen positions, so it is dropped.
            this.indicateMousePointShape.X = int.MaxValue;
            if (this.convCoord != null)
            {
                if (scrElement == screenElement.all || scrElement == screenElement.shape)
                {
                    if (this.listShape != null && this.listShape.Count > 0)
                    {
                        List<PointF> points;
                        // Width for selection overlays: the screen length of twice the default
                        // line width, rounded to whole pixels.
                        float selectorWidth = (float)Math.Round(this.convCoord.LandToViewLengthX(2.0 * BrinoZa.Components.Viewer.Data.Constants.DefaultLineWidth));
                        if (selectorWidth == float.NaN)
                            selectorWidth = 21F;
                        foreach (Shape shape in this.listShape)
                        {
                            // Shapes without points keep their old Points and Available state.
                            if (shape.ListSpaceXYZ.Count > 0)
                            {
                                points = new List<PointF>();
                                foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ point in shape.ListSpaceXYZ)
                                    points.Add(this.convCoord.LandToView(point));
                                shape.Points = points.ToArray();
                                // Available is set only here, so a shape is drawn only after it
                                // has been projected at least once, and Points is non-null
                                // whenever Available is true.
                                shape.Available = true;
                                if (shape.SelectorID > 0)
                                {
                                    // Overlays are repainted translucent gray (alpha 50) at the
                                    // overlay width, replacing the colour and width set in
                                    // SelectAligmentPart.
                                    shape.ShapeColor = Color.FromArgb(50, 102, 102, 102);
                                    shape.WidthLine = selectorWidth;
                                }
                            }
                        }
                    }
                }

                // The shape option also updates markers and terrain, which use the same converter.
                if (scrElement == screenElement.all || scrElement == screenElement.shape || scrElement == screenElement.marker)
                {
                    if (this.listMarker != null && this.listMarker.Count > 0)
                    {
                        foreach (Marker marker in this.listMarker)
                        {
                            // Markers need all three land points; others keep their previous
                            // screen points.
                            if (marker.SpaceXYZCenter != null && marker.SpaceXYZStart != null && marker.SpaceXYZEnd != null)
                            {
                                marker.ScreenXYCenter = this.convCoord.LandToView(marker.SpaceXYZCenter);
                                marker.ScreenXYStart = this.convCoord.LandToView(marker.SpaceXYZStart);
                                marker.ScreenXYEnd = this.convCoord.LandToView(marker.SpaceXYZEnd);
                            }
                        }
                    }
                }

                if (scrElement == screenElement.all || scrElement == screenElement.shape || scrElement == screenElement.terrain)
                {
                    if (this.listTerrain != null && this.listTerrain.Land.Count > 0)
                    {
                        List<PointF> screen = new List<PointF>();
                        for (int i = 0; i < this.listTerrain.Land.Count; i++)
                            screen.Add(this.convCoord.LandToView(this.listTerrain.Land[i]));
                        // The old screen list is cleared and replaced by a fresh one of the same
                        // length as Land.
                        this.listTerrain.Screen.Clear();
                        this.listTerrain.Screen = screen;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the X and Y extremes independently, so the result need not be one of the points,
        /// and Z is 0. Example: (1, 5) and (3, 2) give max (3, 5) and min (1, 2). A null or empty
        /// list gives the origin.
        /// </summary>
        private BrinoZa.Components.Viewer.Data.SpaceXYZ SpaceXYZExtremum(List<BrinoZa.Components.Viewer.Data.SpaceXYZ> list, bool maximum)
        {
            if (list != null && list.Count > 0)
            {
                double x = list[0].X;
                double y = list[0].Y;
                if (maximum)
                {
                    for (int i = 1; i < list.Count; i++)
                    {
                        if (list[i].X > x)
                            x = list[i].X;
                        if (list[i].Y > y)
                            y = list[i].Y;
                    }
                }
                else
                {
                    // Starting at 0 compares the first point with itself, which changes nothing.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].X < x)
                            x = list[i].X;
                        if (list[i].Y < y)
                            y = list[i].Y;
                    }
                }
                return new BrinoZa.Components.Viewer.Data.SpaceXYZ(x, y, 0.0, "");
            }
            return new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, 0.0, 0.0, "");
        }

        /// <summary>
        /// Colours only shapes with AlignID -1, the ones added from bare point or section lists;
        /// shapes with IDs keep their palette colour.
        /// </summary>
        private void PutRandomColors()
        {
            int colorIndex = 0;
            // Only the first two entries of the order table are reached, since colorIndex goes
            // back to 0 once it passes 1; named shapes therefore alternate between listColor[1]
            // and listColor[2].
            int[] colorOrder = new int[] { 1, 2, 6, 12, 18, 0, 10, 13, 19 };
            foreach (Shape shape in this.listShape)
            {
                if (shape.AlignID == -1)
                {
                    // Order of precedence: gray cross sections when StationIsGray is set, then
                    // green for shapes whose name is hidden, then the alternating colours.
                    if (this.stationIsGray && shape.ShapeType == Shape.ShapeTypeEnum.CrossSection)
                        shape.ShapeColor = Color.FromArgb(192, 192, 192);
                    else if (!shape.VisibleName)
                        shape.ShapeColor = Color.FromArgb(153, 204, 0);
                    else
                    {
                        if (colorIndex > 1)
                            colorIndex = 0;
                        shape.ShapeColor = this.listColor[colorOrder[colorIndex]];
                        colorIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the rubber-band frame from mouseStart to mouseEnd with a dashed pen, 10 px on and
        /// 10 px off.
        /// </summary>
        private void SelectRectScreen(Graphics G)
        {
            Pen pen = new Pen(SystemColors.ControlDark, 1F);
            pen.DashStyle = DashStyle.Dash;
            pen.DashPattern = new float[] { 10F, 10F };
            G.DrawRectangle(pen, this.PointToRectangle(this.mouseStart, this.mouseEnd, null));
            pen.Dispose();
        }

        /// <summary>
        /// Draws text turned 90 degrees counterclockwise. After RotateTransform(-90) a drawing
        /// point (u, v) lands on screen at (v, -u), so (-(Y + offset), X) puts the text start at
        /// (X, Y + offset), reading upwards; the second rotation undoes the first.
        /// </summary>
        private void DrawText(string text, PointF location, Graphics graphics, bool fromTopToBottom)
        {
            Font font = new Font("Microsoft Sans Serif", 8F);
            Size textSize = TextRenderer.MeasureText(text, font);
            // Top-to-bottom placement moves the start down by the text width plus topMargin.
            int offset = fromTopToBottom ? textSize.Width + this.topMargin : 0;
            graphics.RotateTransform(-90F);
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            graphics.DrawString(text, font, Brushes.Black, -(location.Y + offset), location.X);
            graphics.RotateTransform(90F);
            font.Dispose();
        }

        /// <summary>
        /// Returns a number format: N0 for magnitudes of 1 or more, otherwise enough decimals to
        /// show two significant places. Example: 0.05 gives -log10 = 1.30, plus 2 = 3.30, truncated
        /// to N3.
        /// </summary>
        private string calculatePrecision(double value)
        {
            string format = "N0";
            value = Math.Abs(value);
            if (value < 1.0)
                format = "N" + ((int)(-Math.Log10(value) + 2.0)).ToString();
            return format;
        }

        /// <summary>
        /// For magnitudes of 1 or more, rounds to leftID significant digits: exponent counts the
        /// integer digits and the number is rounded at that position. Example: 1234.5 with leftID 2
        /// has exponent 4 and factor 100, and 12.345 rounds to 12, giving 1200.
        /// </summary>
        private double roundStrong(double number, int leftID)
        {
            int exponent = 0;
            double factor = 1.0;
            double result = 0.0;
            if (number == 0.0)
            {
                result = 0.0;
            }
            else if (Math.Abs(number) >= 1.0)
            {
                while (Math.Truncate(Math.Abs(number) / Math.Pow(10.0, exponent)) > 0.0)
                    exponent++;
                factor = Math.Pow(10.0, exponent - leftID);
                number /= factor;
                // Math.Round rounds halves to even, so 1250 with leftID 2 gives 12.5, rounded to
                // 12, which is 1200.
                number = Math.Round(number, 0);
                result = number * factor;
            }
            else
            {
                while (Math.Truncate(Math.Abs(number) * Math.Pow(10.0, exponent)) < 0.0)
                    exponent++;
                // Below 1 in magnitude the value ends up rounded to leftID decimal places; for
                // example, 0.347 with leftID 2 gives 0.35.
                number = Math.Round(number, exponent + leftID);
                result = number;
            }
            return result;
        }

        /// <summary>
        /// Finds a round land value whose screen position lies between from and to pixels right of,
        /// and above, the screen position of land (0, 0). It returns {screen X, land X, screen Y,
        /// land Y}, and the land values serve as tick steps.
        /// </summary>
        private double[] scaleRound(double _pointScreenFrom, double _pointScreenTo)
        {
            BrinoZa.Components.Viewer.Data.SpaceXYZ origin = this.convCoord.LandToViewSpaceXYZ(new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, 0.0, 0.0, ""));
            BrinoZa.Components.Viewer.Data.SpaceXYZ screenFrom = new BrinoZa.Components.Viewer.Data.SpaceXYZ(_pointScreenFrom + origin.X, -_pointScreenFrom + origin.Y, 0.0, "");
            BrinoZa.Components.Viewer.Data.SpaceXYZ screenTo = new BrinoZa.Components.Viewer.Data.SpaceXYZ(_pointScreenTo + origin.X, -_pointScreenTo + origin.Y, 0.0, "");
            BrinoZa.Components.Viewer.Data.SpaceXYZ screenMiddle = new BrinoZa.Components.Viewer.Data.SpaceXYZ((screenTo.X + screenFrom.X) / 2.0, (screenTo.Y + screenFrom.Y) / 2.0, 0.0, "");
            // The search starts from the land value at the middle of the pixel window.
            BrinoZa.Components.Viewer.Data.SpaceXYZ landMiddle = this.convCoord.ViewToLandSpaceXYZ(screenMiddle);
            double rounded;
            BrinoZa.Components.Viewer.Data.SpaceXYZ screenRounded;

            int digits = 0;
            // Adds one significant digit per pass until the rounded value falls inside the window;
            // in non-metric mode the rounding is done in converted units and then converted back.
            // Example: at 2 px per unit with from 35 and to 85 the middle is 60 px, land 30;
            // roundStrong(30, 1) = 30 lies at 60 px, inside, so the step is 30.
            do
            {
                digits++;
                rounded = this.roundStrong(this.factorLandToRevitUnit * landMiddle.X, digits) / this.factorLandToRevitUnit;
                screenRounded = this.convCoord.LandToViewSpaceXYZ(new BrinoZa.Components.Viewer.Data.SpaceXYZ(rounded, 0.0, 0.0, ""));
            } while (screenRounded.X < screenFrom.X || screenRounded.X > screenTo.X);

            double[] result = new double[4];
            result[0] = screenRounded.X;
            result[1] = rounded;

            digits = 0;
            // The Y search is the same, but screen Y grows downwards, so its window test is
            // reversed.
            do
            {
                digits++;
                rounded = this.roundStrong(this.factorLandToRevitUnit * landMiddle.Y, digits) / this.factorLandToRevitUnit;
                screenRounded = this.convCoord.LandToViewSpaceXYZ(new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, rounded, 0.0, ""));
            } while (screenRounded.Y > screenFrom.Y || screenRounded.Y < screenTo.Y);

            result[2] = screenRounded.Y;
            result[3] = rounded;
            return result;
        }

        /// <summary>
        /// Builds the tick values for both axes: list 0 holds the X ticks with Y = 0 and list 1 the
        /// Y ticks with X = 0, each named with the text from the units converter.
        /// </summary>
        private List<List<BrinoZa.Components.Viewer.Data.SpaceXYZ>> scaleLandMake(double pointScreenFrom, double pointScreenTo)
        {
            bool isMetric = this.IsMetric();
            // Feet per metre in non-metric mode, 1 otherwise; scaleRound reads this land-to-unit
            // factor.
            this.factorLandToRevitUnit = isMetric ? 1.0 : 3.280839895;
            double[] scale = this.scaleRound(pointScreenFrom, pointScreenTo);
            // The steps are taken as magnitudes, since a rounded value left of or below the origin
            // can be negative.
            double stepX = Math.Abs(scale[1]);
            double stepY = Math.Abs(scale[3]);
            BrinoZa.Components.Viewer.Data.SpaceXYZ landMin = this.convCoord.LandMin;
            BrinoZa.Components.Viewer.Data.SpaceXYZ landMax = this.convCoord.LandMax;
            List<List<BrinoZa.Components.Viewer.Data.SpaceXYZ>> result = new List<List<BrinoZa.Components.Viewer.Data.SpaceXYZ>>();
            List<BrinoZa.Components.Viewer.Data.SpaceXYZ> list = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
            BrinoZa.Components.Viewer.Data.SpaceXYZ point;
            double value;

            // stupnice osy X, nejvýše 30 dílků
            double index = Math.Truncate(landMin.X / stepX);
            // If the step would give more than 30 ticks it is widened to a thirtieth of the span.
            // Example: a span from 0 to 1000 with step 30 needs 34 ticks, so the step becomes 1000
            // / 30 = 33.33.
            if (Math.Ceiling((landMax.X - index * stepX) / stepX) > 30.0)
            {
                stepX = (landMax.X - index * stepX) / 30.0;
                index = Math.Truncate(landMin.X / stepX);
            }
            // Ticks run from the truncated start index up to, but excluding, landMax; Truncate
            // rounds towards zero, so a minimum of 25 with step 10 starts at 20 and a minimum of
            // -25 starts at -20.
            while (index * stepX < landMax.X)
            {
                value = index * stepX;
                point = new BrinoZa.Components.Viewer.Data.SpaceXYZ(value, 0.0, 0.0, "");
                // Tick names are formatted by the units converter, so they match the coordinate
                // labels.
                point.Name = this.GetString(value);
                list.Add(point);
                index++;
            }
            result.Add(list);

            // stupnice osy Y, nejvýše 30 dílků
            list = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
            index = Math.Truncate(landMin.Y / stepY);
            // The same 30-tick limit applies to Y.
            if (Math.Ceiling((landMax.Y - index * stepY) / stepY) > 30.0)
            {
                stepY = (landMax.Y - index * stepY) / 30.0;
                index = Math.Truncate(landMin.Y / stepY);
            }
            while (index * stepY < landMax.Y)
            {
                value = index * stepY;
                point = new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, value, 0.0, "");
                point.Name = this.GetString(value);
                list.Add(point);
                index++;
            }
            result.Add(list);
            return result;
        }

        /// <summary>
        /// Draws the scale (ticks, labels and optional grid on all four edges), then the axis-name
        /// symbol at the lower left.
        /// </summary>
        private void scalePointMake(Graphics G)
        {
            Color colorText = SystemColors.GrayText;
            Pen penScale = new Pen(colorText, 1F);
            Pen penGrid = new Pen(SystemColors.ControlLight, 1F);
            Brush brushText = new SolidBrush(colorText);
            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // Default pixel window of 35 to 85 px from the origin; scaleRound picks a round step
            // inside it.
            double scaleFrom = 35.0;
            double scaleTo = 85.0;
            int tick = 5;

            if (this.convCoord != null)
            {
                double maxX = Math.Max(Math.Abs(this.convCoord.LandMin.X), Math.Abs(this.convCoord.LandMax.X));
                int textWidth = TextRenderer.MeasureText(this.GetString(maxX), font).Width;
                // When the widest coordinate label is wider than 35 px, the window starts at the
                // label width so that tick labels do not overlap.
                if (textWidth > 35)
                {
                    scaleFrom = textWidth;
                    scaleTo = textWidth + 50;
                }
            }

            int height = this.panelCanvas.Height;
            int width = this.panelCanvas.Width;
            List<List<BrinoZa.Components.Viewer.Data.SpaceXYZ>> scaleLand = this.scaleLandMake(scaleFrom, scaleTo);

            // stupnice osy X
            double subStepX = 0.0;
            int subCountX = 0;
            // Minor ticks need at least three major ticks: one minor tick when the majors are more
            // than 40 px apart, two when they are more than 60 px apart. Example: a 90 px spacing
            // gives two minor ticks 30 px apart.
            if (scaleLand[0].Count > 2)
            {
                double first = this.convCoord.LandToViewSpaceXYZ(scaleLand[0][0]).X;
                subStepX = this.convCoord.LandToViewSpaceXYZ(scaleLand[0][1]).X - first;
                if (subStepX > 40.0)
                    subCountX++;
                if (subStepX > 60.0)
                    subCountX++;
                subStepX /= subCountX + 1;
            }
            // Each X tick is drawn at the top and the bottom: minor ticks 5 px long, major ticks
            // 10 px at the top and 15 px at the bottom; the minor ticks follow each major one.
            foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ scalePoint in scaleLand[0])
            {
                double screenX = this.convCoord.LandToViewSpaceXYZ(scalePoint).X;
                for (int i = 1; i <= subCountX; i++)
                {
                    int subX = (int)(screenX + i * subStepX);
                    G.DrawLine(penScale, subX, 0, subX, tick);
                    G.DrawLine(penScale, subX, height - tick, subX, height);
                }
                int posX = (int)screenX;
                G.DrawLine(penScale, posX, 0, posX, 2 * tick);
                G.DrawLine(penScale, posX, height - 3 * tick, posX, height);
                Size textSize = TextRenderer.MeasureText(scalePoint.Name, font);
                screenX -= textSize.Width / 2;
                // Labels and grid lines appear only for ticks whose centred label fits inside the
                // canvas; grid lines also stay 50 px from the sides and 35 px from the top and
                // bottom.
                if (screenX > 0.0 && screenX + textSize.Width < width)
                {
                    if (this.visibleGrid == GridType.lines && posX > 50 && posX < width - 50)
                        G.DrawLine(penGrid, posX, 7 * tick, posX, height - 7 * tick);
                    posX = (int)screenX;
                    // Labels are drawn 15 px from the top and just above the bottom ticks.
                    G.DrawString(scalePoint.Name, font, brushText, posX, 3 * tick);
                    G.DrawString(scalePoint.Name, font, brushText, posX, height - textSize.Height - 4 * tick);
                }
            }

            // stupnice osy Y
            double subStepY = 0.0;
            int subCountY = 0;
            if (scaleLand[1].Count > 2)
            {
                double first = this.convCoord.LandToViewSpaceXYZ(scaleLand[1][0]).Y;
                // Y ticks go up the screen, so the spacing is negated to a positive value for the
                // 40 and 60 px tests and made negative again afterwards, placing the minor ticks
                // above each major one.
                subStepY = -(this.convCoord.LandToViewSpaceXYZ(scaleLand[1][1]).Y - first);
                if (subStepY > 40.0)
                    subCountY++;
                if (subStepY > 60.0)
                    subCountY++;
                subStepY = -subStepY / (subCountY + 1);
            }
            foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ scalePoint in scaleLand[1])
            {
                double screenY = this.convCoord.LandToViewSpaceXYZ(scalePoint).Y;
                for (int i = 1; i <= subCountY; i++)
                {
                    int subY = (int)(screenY + i * subStepY);
                    G.DrawLine(penScale, 0, subY, tick, subY);
                    G.DrawLine(penScale, width - tick, subY, width, subY);
                    // In point mode each minor Y row gets a 1 px dot at every major and minor X
                    // position.
                    if (this.visibleGrid == GridType.points)
                    {
                        foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ pointX in scaleLand[0])
                        {
                            int gridX = (int)this.convCoord.LandToViewSpaceXYZ(pointX).X;
                            G.DrawLine(penScale, gridX, subY, gridX + 1, subY);
                            for (int j = 1; j <= subCountX; j++)
                            {
                                int subX = (int)(gridX + j * subStepX);
                                G.DrawLine(penScale, subX, subY, subX + 1, subY);
                            }
                        }
                    }
                }
                int posY = (int)screenY;
                G.DrawLine(penScale, 0, posY, 2 * tick, posY);
                G.DrawLine(penScale, width - 2 * tick, posY, width, posY);
                // The same dots on each major Y row.
                if (this.visibleGrid == GridType.points)
                {
                    foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ pointX in scaleLand[0])
                    {
                        int gridX = (int)this.convCoord.LandToViewSpaceXYZ(pointX).X;
                        G.DrawLine(penScale, gridX, posY, gridX + 1, posY);
                        for (int j = 1; j <= subCountX; j++)
                        {
                            int subX = (int)(gridX + j * subStepX);
                            G.DrawLine(penScale, subX, posY, subX + 1, posY);
                        }
                    }
                }
                Size textSize = TextRenderer.MeasureText(scalePoint.Name, font);
                screenY -= textSize.Height / 2;
                // Y labels appear only between 25 px from the top and 35 px plus the label height
                // from the bottom.
                if (screenY > 5 * tick && screenY + textSize.Height + 7 * tick < height)
                {
                    if (this.visibleGrid == GridType.lines)
                        G.DrawLine(penGrid, 7 * tick, posY, width - 7 * tick, posY);
                    // Y labels start at the tick's own Y, not centred on it, at the left and right
                    // edges.
                    G.DrawString(scalePoint.Name, font, brushText, 3 * tick, posY);
                    G.DrawString(scalePoint.Name, font, brushText, width - textSize.Width - 3 * tick, posY);
                }
            }

            // popis os
            int margin = 10;
            // Axis symbol 10 px from the lower-left corner: the vertical axis name above a 20 px
            // vertical stroke, the horizontal axis name right of a 20 px horizontal stroke.
            G.DrawString(this.coordinateVerticalName, font, brushText, margin, height - 35 - margin);
            G.DrawLine(penScale, margin, height - 20 - margin, margin, height - margin);
            G.DrawString(this.coordinateHorizontalName, font, brushText, 20 + margin, height - 15 - margin);
            G.DrawLine(penScale, margin, height - margin, 20 + margin, height - margin);

            penScale.Dispose();
            penGrid.Dispose();
            brushText.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// Draws one shape; the ref arguments carry the last end point and part number of the
        /// previous alignment drawn during this paint, which connectLine uses to bridge consecutive
        /// parts.
        /// </summary>
        private void drawShape(Shape shape, Graphics G, ref PointF? tmpConnectLastEnd, ref int tmpConnectLastListPartID)
        {
            // Antialiasing stays set on G for everything drawn later in this paint.
            G.SmoothingMode = SmoothingMode.AntiAlias;
            if (shape.Visible)
            {
                if (shape.ShapeType == Shape.ShapeTypeEnum.Alignment && shape.Available)
                {
                    Pen pen = new Pen(shape.ShapeColor, this.widthCommonLine * shape.WidthLine);
                    pen.LineJoin = LineJoin.Round;
                    Pen penSelect = new Pen(Color.Red, this.widthCommonLine);
                    if (shape.Points.Length > 1)
                    {
                        // The path is rebuilt on every paint and kept on the shape, because hover
                        // hit-testing reads it.
                        shape.path = new GraphicsPath();
                        shape.path.AddLines(shape.Points);
                        // Selected ordinary shapes are drawn in red at the common width, overlays
                        // in light gray at least 11 px wide, and all other shapes with their own
                        // pen.
                        if (shape.Selector && shape.SelectorID <= 0)
                        {
                            G.DrawPath(penSelect, shape.path);
                        }
                        else if (shape.SelectorID > 0)
                        {
                            Color colorSelector = Color.FromArgb(192, 192, 192);
                            float widthSelector = this.widthCommonLine * shape.WidthLine;
                            if (widthSelector < 11F)
                                widthSelector = 11F;
                            Pen penSelector = new Pen(colorSelector, widthSelector);
                            penSelector.LineJoin = LineJoin.Round;
                            penSelector.Alignment = PenAlignment.Center;
                            penSelector.StartCap = LineCap.NoAnchor;
                            penSelector.EndCap = LineCap.NoAnchor;
                            G.DrawPath(penSelector, shape.path);
                        }
                        else
                        {
                            G.DrawPath(pen, shape.path);
                        }

                        // With connectLine, a segment joins this shape's first point to the last
                        // point of the previous alignment if both share a ListPartID; only
                        // alignments with two or more points update that state.
                        if (this.connectLine)
                        {
                            if (tmpConnectLastEnd.HasValue && tmpConnectLastListPartID == shape.ListPartID)
                                G.DrawLine(pen, tmpConnectLastEnd.Value, shape.Points[0]);
                            tmpConnectLastEnd = shape.Points[shape.Points.Length - 1];
                            tmpConnectLastListPartID = shape.ListPartID;
                        }
                    }
                    else if (shape.Points.Length == 1)
                    {
                        // A single point shows as a 2 px circle.
                        G.DrawEllipse(pen, shape.Points[0].X - 1F, shape.Points[0].Y - 1F, 2F, 2F);
                    }
                    penSelect.Dispose();
                    pen.Dispose();
                }

                // Stations: a tick or a circle for each visible section, and station labels spaced
                // more than 50 px apart.
                if (shape.ShapeType == Shape.ShapeTypeEnum.CrossSection && shape.Available && shape.Points.Count() > 1)
                {
                    Pen pen = new Pen(shape.ShapeColor, this.widthCommonLine * shape.WidthLine);
                    // ListCrossSection and Points are indexed together; the builders fill them in
                    // parallel.
                    int lastIndex = shape.ListCrossSection.Count - 1;
                    double minDistance = 50.0;
                    double distanceFromLast, distanceFromEnd;
                    PointF lastLabel = shape.Points[0];
                    // The first and last stations are labelled whether or not they are on screen.
                    this.drawString(shape.ListCrossSection[0].Sta, shape.Points[0], pen, G);
                    PointF endLabel = shape.Points[lastIndex];
                    this.drawString(shape.ListCrossSection[lastIndex].Sta, shape.Points[lastIndex], pen, G);

                    for (int i = 0; i <= lastIndex; i++)
                    {
                        // Only points within 10 px of the canvas are drawn.
                        if (shape.Points[i].X > -10F && shape.Points[i].X < this.panelCanvas.Width + 10 && shape.Points[i].Y > -10F && shape.Points[i].Y < this.panelCanvas.Height + 10)
                        {
                            // Plan sections with a known angle get a tick across the axis;
                            // otherwise, in elevation or without an angle, a 2 px circle is drawn.
                            if (i < shape.AngleTangent.Count && shape.AngleTangent[i].HasValue && shape.Direction != Shape.DirectionEnum.Elevation)
                            {
                                double angle = shape.AngleTangent[i].Value;
                                // The default tick half-length is 5 px; with widths shown it
                                // becomes the screen length of RightWidth, and 5 px again if that
                                // is 0.
                                double length = 5.0;
                                if (shape.VisibleWidthCrossSection && this.convCoord != null)
                                {
                                    length = this.convCoord.LandToViewLengthX(shape.ListCrossSection[i].RightWidth);
                                    if (length == 0.0)
                                        length = 5.0;
                                }
                                // Offset is (sin a, cos a) * length, truncated to whole pixels.
                                // Example: angle 0 and length 8 give (0, 8), so the right end is 8
                                // px below the point and the left end 8 px above.
                                PointF offset = new PointF((int)(length * Math.Sin(angle)), (int)(length * Math.Cos(angle)));
                                PointF right = new PointF(shape.Points[i].X + offset.X, shape.Points[i].Y + offset.Y);
                                // The left half uses LeftWidth when it differs from RightWidth, so
                                // asymmetric sections draw asymmetric ticks.
                                if (shape.VisibleWidthCrossSection && shape.ListCrossSection[i].RightWidth != shape.ListCrossSection[i].LeftWidth)
                                {
                                    if (this.convCoord != null)
                                    {
                                        length = this.convCoord.LandToViewLengthX(shape.ListCrossSection[i].LeftWidth);
                                        if (length == 0.0)
                                            length = 5.0;
                                    }
                                    offset = new PointF((int)(length * Math.Sin(angle)), (int)(length * Math.Cos(angle)));
                                }
                                PointF left = new PointF(shape.Points[i].X - offset.X, shape.Points[i].Y - offset.Y);
                                G.DrawLine(pen, right, left);
                            }
                            else
                            {
                                G.DrawEllipse(pen, shape.Points[i].X - 2F, shape.Points[i].Y - 2F, 4F, 4F);
                            }

                            // Distances to the last labelled point and to the end label, each less
                            // 50 px; a positive value means far enough.
                            distanceFromLast = -minDistance + Math.Sqrt(Math.Pow(lastLabel.X - shape.Points[i].X, 2.0) + Math.Pow(lastLabel.Y - shape.Points[i].Y, 2.0));
                            distanceFromEnd = -minDistance + Math.Sqrt(Math.Pow(endLabel.X - shape.Points[i].X, 2.0) + Math.Pow(endLabel.Y - shape.Points[i].Y, 2.0));
                            // A point is labelled when it is more than 50 px from the last label
                            // and from the end label, with the first and last points always
                            // qualifying. Example: points every 20 px get a label at every third
                            // point.
                            if ((distanceFromLast > 0.0 || i == 0) && (distanceFromEnd > 0.0 || i == lastIndex))
                            {
                                lastLabel = new PointF(shape.Points[i].X, shape.Points[i].Y);
                                this.drawString(shape.ListCrossSection[i].Sta, shape.Points[i], pen, G);
                            }
                        }
                    }
                    pen.Dispose();
                }
            }
        }

        /// <summary>
        /// Draws a station value in blue 3 mm text at the point.
        /// </summary>
        private void drawString(double value, PointF insertPoint, Pen pen, Graphics G)
        {
            SolidBrush brush = new SolidBrush(Color.Blue);
            Font font = new Font("Arial", 3F, FontStyle.Regular, GraphicsUnit.Millimeter, (byte)1);
            string text = this.GetString(value);
            // If the converter gives no text, whole numbers and values of 10 or more get no
            // decimals and the others get two; for example, 12.34 gives "12" and 2.5 gives "2.50".
            if (text == null)
                text = value % 1.0 == 0.0 || Math.Abs(value) >= 10.0 ? value.ToString("N0") : value.ToString("N2");
            G.DrawString(text, font, brush, insertPoint);
            brush.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// Paints one frame in layers, each over the previous: scale, terrain crosses, overlay
        /// shapes, ordinary shapes, markers, indicator dot, terrain rectangle and rubber band.
        /// </summary>
        private void viewDraw(Graphics G)
        {
            try
            {
                // Any exception from the scale drawing is caught, so the data still paints.
                this.scalePointMake(G);
            }
            catch
            {
            }

            // Terrain points are 5 px light-gray crosses at the cached screen positions.
            if (this.visibleTerrain && this.listTerrain != null)
            {
                Pen penTerrain = new Pen(Color.LightGray, 1F);
                foreach (PointF point in this.listTerrain.Screen)
                {
                    G.DrawLine(penTerrain, point.X - 2F, point.Y, point.X + 2F, point.Y);
                    G.DrawLine(penTerrain, point.X, point.Y - 2F, point.X, point.Y + 2F);
                }
                penTerrain.Dispose();
            }

            // One connect state spans both passes and starts with no previous end.
            PointF? connectLastEnd = null;
            int connectLastListPartID = -1;
            foreach (Shape shape in this.listShape)
            {
                // Overlays are drawn first, so the ordinary lines stay visible on top of the wide
                // gray bands.
                if (shape.SelectorID > 0)
                    this.drawShape(shape, G, ref connectLastEnd, ref connectLastListPartID);
            }
            foreach (Shape shape in this.listShape)
            {
                if (shape.SelectorID <= 0)
                    this.drawShape(shape, G, ref connectLastEnd, ref connectLastListPartID);
            }

            // Per-type counters give unnamed markers default names A1, A2, P1, M1 and so on, in
            // list order.
            int abutmentCount = 0;
            int pierCount = 0;
            int circleCount = 0;
            int freeCount = 0;
            foreach (Marker marker in this.listMarker)
            {
                Pen pen = new Pen(marker.Color, this.widthCommonLine * marker.Width);
                SolidBrush brush = new SolidBrush(marker.Color);
                if (marker.MarkerType == Marker.MarkerTypeEnum.Abutment)
                {
                    G.DrawLine(pen, marker.ScreenXYStart, marker.ScreenXYEnd);
                    abutmentCount++;
                    string name = marker.Name != null ? marker.Name : "A" + abutmentCount.ToString();
                    G.DrawString(name, this.Font, brush, marker.ScreenXYStart.X, marker.ScreenXYStart.Y);
                }
                else if (marker.MarkerType == Marker.MarkerTypeEnum.Pier)
                {
                    G.DrawLine(pen, marker.ScreenXYStart, marker.ScreenXYEnd);
                    pierCount++;
                    string name = marker.Name != null ? marker.Name : "P" + pierCount.ToString();
                    G.DrawString(name, this.Font, brush, marker.ScreenXYStart.X, marker.ScreenXYStart.Y);
                }
                else if (marker.MarkerType == Marker.MarkerTypeEnum.Circle)
                {
                    // The circle radius is the marker Length taken directly in pixels; for markers
                    // from SetFullFreeMarker that is the screen length computed at creation.
                    int radius = Math.Abs((int)marker.Length);
                    G.DrawEllipse(pen, marker.ScreenXYCenter.X - radius, marker.ScreenXYCenter.Y - radius, 2 * radius, 2 * radius);
                    circleCount++;
                    string name = marker.Name != null ? marker.Name : "M" + circleCount.ToString();
                    G.DrawString(name, this.Font, brush, marker.ScreenXYStart.X, marker.ScreenXYStart.Y);
                }
                else if (marker.MarkerType == Marker.MarkerTypeEnum.Free)
                {
                    // Free markers: a circle of radius Width pixels around the centre, without
                    // text.
                    int radius = marker.Width;
                    G.DrawEllipse(pen, marker.ScreenXYCenter.X - radius, marker.ScreenXYCenter.Y - radius, 2 * radius, 2 * radius);
                    freeCount++;
                }
                pen.Dispose();
                brush.Dispose();
            }

            // Red 6 px circle at the nearest point found during hover.
            if (this.enableIndicateMousePointShape && this.indicateMousePointShape.X != int.MaxValue)
            {
                Pen penIndicate = new Pen(Color.Red, 1F);
                G.DrawEllipse(penIndicate, this.indicateMousePointShape.X - 3, this.indicateMousePointShape.Y - 3, 6, 6);
                penIndicate.Dispose();
            }

            if (this.visibleRectTerrain && this.rectTerrain != null)
            {
                // Closed polyline through the four corners and back to the first;
                // TerrainSelectionRectangle always stores exactly four.
                PointF[] rect = new PointF[5];
                rect[0] = this.convCoord.LandToView(this.rectTerrain[0]);
                rect[1] = this.convCoord.LandToView(this.rectTerrain[1]);
                rect[2] = this.convCoord.LandToView(this.rectTerrain[2]);
                rect[3] = this.convCoord.LandToView(this.rectTerrain[3]);
                rect[4] = this.convCoord.LandToView(this.rectTerrain[0]);
                Pen penRect = new Pen(Color.Green, 2F);
                G.DrawLines(penRect, rect);
                penRect.Dispose();
            }

            // Drawn last so that the frame stays on top.
            if (this.mouseSelect)
                this.SelectRectScreen(G);
        }

        private void panelCanvas_Paint(object sender, PaintEventArgs e)
        {
            // Paints through an off-screen bitmap the size of the whole control's client area and
            // copies it at (0, 0); nothing is drawn until a converter exists.
            if (this.convCoord != null)
            {
                Bitmap buffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height, e.Graphics);
                Graphics graphics = Graphics.FromImage(buffer);
                this.viewDraw(graphics);
                e.Graphics.DrawImageUnscaled(buffer, 0, 0);
                graphics.Dispose();
                buffer.Dispose();
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// natočí směrovku sever o zadaný úhel
        /// </summary>
        /// <param name="angleInRadian">úhel v radiánech</param>
        public void RotateNorthPicture(double angleInRadian)
        {
            // Rotates the north arrow image about its centre by the given angle, always starting
            // from the unrotated resource image so angles do not accumulate; nothing happens while
            // the arrow is hidden.
            if (this.pictureBoxNorth.Visible)
            {
                Bitmap north = RoabrinoZaViewer.Resources.Images.BViewRoad.North;
                Size size = north.Size;
                // The square's side is the image diagonal plus 1, truncated, so any rotation fits.
                // Example: 30 x 40 gives a diagonal of 50 and a side of 51.
                float side = (float)Math.Truncate(Math.Sqrt((double)(north.Size.Width * north.Size.Width + north.Size.Height * north.Size.Height)) + 1.0);
                Bitmap rotated = new Bitmap((int)side, (int)side);
                Matrix matrix = new Matrix();
                double angleInDegree = 180.0 * angleInRadian / Math.PI;
                // Radians are converted to degrees and the rotation is about the centre of the
                // square; the image is drawn centred in it.
                matrix.RotateAt((float)angleInDegree, new PointF(side / 2F, side / 2F));
                Graphics graphics = Graphics.FromImage(rotated);
                graphics.Transform = matrix;
                graphics.DrawImage(north, (side - size.Width) / 2F, (side - size.Height) / 2F, size.Width, size.Height);
                this.pictureBoxNorth.Image = rotated;
                north.Dispose();
                graphics.Dispose();
                matrix.Dispose();
            }
        }

        public void SetListSpaceXYZ(string _roadName, int _roadID, string _alignName, int _alignID,
            List<BrinoZa.Components.Viewer.Data.SpaceXYZ> _listSpaceXYZ, ViewDirection _viewDirection)
        {
            // Adds one polyline of at least two points as its own part, refits the window
            // (dropping any zoom), colours and repaints; a null list throws and shorter lists are
            // ignored.
            this.IsCorrectSpaceXYZ(_listSpaceXYZ);
            if (_listSpaceXYZ.Count > 1)
            {
                this.listShapePart++;
                bool visibleLineName = true;
                this.AddListSpaceXYZ(_roadName, _roadID, _alignName, _alignID, this.listShapePart, visibleLineName, _listSpaceXYZ, _viewDirection);
                this.convCoord = this.CalculateExtremumListShape();
                this.CalculateScreenPoint(screenElement.all);
                this.PutRandomColors();
                this.Refresh();
            }
        }

        public void SetListSpaceXYZ(List<BrinoZa.Components.Viewer.Data.SpaceXYZ> _listSpaceXYZ, ViewDirection _viewDirection)
        {
            // Anonymous variant: road and alignment IDs are -1, so PutRandomColors colours the
            // shape.
            this.IsCorrectSpaceXYZ(_listSpaceXYZ);
            if (_listSpaceXYZ.Count > 1)
            {
                this.listShapePart++;
                bool visibleLineName = true;
                this.AddListSpaceXYZ(string.Empty, -1, string.Empty, -1, this.listShapePart, visibleLineName, _listSpaceXYZ, _viewDirection);
                this.convCoord = this.CalculateExtremumListShape();
                this.CalculateScreenPoint(screenElement.all);
                this.PutRandomColors();
                this.Refresh();
            }
        }

        public void SetListsSpaceXYZ(List<List<BrinoZa.Components.Viewer.Data.SpaceXYZ>> _listsSpaceXYZ, bool visibleLineName, ViewDirection _viewDirection)
        {
            // Adds several polylines under one shared part number, so connectLine joins them into
            // one line; the window is refitted once afterwards.
            this.IsCorrectSpaceXYZ(_listsSpaceXYZ);
            if (_listsSpaceXYZ.Count > 0)
            {
                string alignName = string.Empty;
                this.listShapePart++;
                int partNumber = 0;
                foreach (List<BrinoZa.Components.Viewer.Data.SpaceXYZ> listSpaceXYZ in _listsSpaceXYZ)
                {
                    if (_listsSpaceXYZ.Count > 0)
                    {
                        string partName = null;
                        bool found = false;
                        // The part name comes from the first point in the sublist that has a
                        // horizontal (plan) or vertical (elevation) part name.
                        if (_viewDirection == ViewDirection.Plane)
                        {
                            foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ point in listSpaceXYZ)
                            {
                                if (point != null && !string.IsNullOrEmpty(point.HorizontalPartName))
                                {
                                    found = true;
                                    partName = point.HorizontalPartName;
                                    break;
                                }
                            }
                        }
                        else if (_viewDirection == ViewDirection.Elevation)
                        {
                            foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ point in listSpaceXYZ)
                            {
                                if (point != null && !string.IsNullOrEmpty(point.VerticalPartName))
                                {
                                    found = true;
                                    partName = point.VerticalPartName;
                                    break;
                                }
                            }
                        }

                        // Named sublists are numbered in order among themselves, such as "Name 1"
                        // and "Name 2"; unnamed ones get an empty name and do not advance the
                        // count.
                        if (found)
                        {
                            partNumber++;
                            alignName = partName + " " + partNumber.ToString("N0");
                        }
                        else
                            alignName = string.Empty;

                        // Empty sublists are added too; they are left out of the extent later.
                        this.AddListSpaceXYZ(string.Empty, -1, alignName, -1, this.listShapePart, visibleLineName, listSpaceXYZ, _viewDirection);
                    }
                }
                this.convCoord = this.CalculateExtremumListShape();
                this.CalculateScreenPoint(screenElement.all);
                this.PutRandomColors();
                this.Refresh();
            }
        }

        public void SetListCrossSectionAsSpaceXYZ(List<BrinoZa.Components.Viewer.Data.SpaceXYZ> _listSpaceXYZ, ViewDirection _viewDirection)
        {
            // Treats each non-null point as a section centre; the station is parsed from the
            // point's Name with the current culture, and is 0 when it does not parse.
            this.IsCorrectSpaceXYZ(_listSpaceXYZ);
            if (_listSpaceXYZ.Count > 1)
            {
                BindingList<BrinoZa.Components.Viewer.Data.CrossSection> crossSections = new BindingList<BrinoZa.Components.Viewer.Data.CrossSection>();
                foreach (BrinoZa.Components.Viewer.Data.SpaceXYZ point in _listSpaceXYZ)
                {
                    if (point != null)
                    {
                        BrinoZa.Components.Viewer.Data.CrossSection crossSection = new BrinoZa.Components.Viewer.Data.CrossSection();
                        crossSection.CenterPoint = point;
                        double station;
                        if (double.TryParse(point.Name, out station))
                            crossSection.Sta = station;
                        else
                            crossSection.Sta = 0.0;
                        crossSections.Add(crossSection);
                    }
                }
                // Anonymous IDs, so PutRandomColors sets the colour; the sections are drawn with
                // their widths.
                this.AddDateCrossSection(string.Empty, -1, string.Empty, -1, crossSections, _viewDirection);
                this.convCoord = this.CalculateExtremumListShape();
                this.CalculateScreenPoint(screenElement.all);
                this.PutRandomColors();
                this.Refresh();
            }
        }

        public void SetListCrossSection(BindingList<BrinoZa.Components.Viewer.Data.CrossSection> _listCrossSection, ViewDirection _viewDirection)
        {
            // Needs at least two sections; fewer are ignored.
            if (_listCrossSection.Count > 1)
            {
                this.AddDateCrossSection(string.Empty, -1, string.Empty, -1, _listCrossSection, _viewDirection);
                this.convCoord = this.CalculateExtremumListShape();
                this.CalculateScreenPoint(screenElement.all);
                this.PutRandomColors();
                this.Refresh();
            }
        }

        public void SetAlignmentPart(string _roadName, int _roadID, int _alignID, BrinoZa.Components.Viewer.Data.AlignmentPart _alignmentPart)
        {
            // AddDateAlignPart adds the part's shapes and refits; colouring and repainting follow
            // here.
            this.AddDateAlignPart(_roadName, _roadID, _alignID, _alignmentPart);
            this.PutRandomColors();
            this.Refresh();
        }

        public void SetAlignmentPart(BrinoZa.Components.Viewer.Data.AlignmentPart _alignmentPart)
        {
            // Anonymous variant: IDs -1 and no road name.
            this.AddDateAlignPart(null, -1, -1, _alignmentPart);
            this.PutRandomColors();
            this.Refresh();
        }

        public void SetAlignment(string _roadName, int _roadID, int _alignID, BrinoZa.Components.Viewer.Data.Alignment _alignment)
        {
            // Adds a whole alignment, refits, colours and repaints.
            this.AddDateAlign(_roadName, _roadID, _alignID, _alignment);
            this.PutRandomColors();
            this.Refresh();
        }

        public void SetRoads(List<BrinoZa.Components.Viewer.Data.RoadDefinition> _roads, List<BrinoZa.Components.Viewer.Data.TrimDescriptor> listTrimDesc)
        {
            // Replaces all shapes with those built from the roads, then adds the alignment part of
            // each trim that has one; markers and terrain are kept.
            this.ClearData();
            this.roads = _roads;
            this.AddDataRoads();
            if (listTrimDesc != null)
            {
                foreach (BrinoZa.Components.Viewer.Data.TrimDescriptor trim in listTrimDesc)
                {
                    // Each trim part gets its own two shapes and its own refit.
                    if (trim.AlignmentPart != null)
                        this.AddDateAlignPart(string.Empty, trim.RoadId, trim.AlignmentId, trim.AlignmentPart);
                }
            }
            this.PutRandomColors();
            this.Refresh();
        }

        public void SetRoads(List<BrinoZa.Components.Viewer.Data.RoadDefinition> _roads)
        {
            // The same as the overload above, without trims.
            this.ClearData();
            this.roads = _roads;
            this.AddDataRoads();
            this.PutRandomColors();
            this.Refresh();
        }

        public void ClearData()
        {
            // Removes shapes only: markers, terrain, the converter and the ID counters stay, and
            // nothing is repainted.
            this.listShape.Clear();
        }

        public void SelectAligmentPart(List<BrinoZa.Components.Viewer.Data.TrimDescriptor> listTrimDesc)
        {
            // Adds a highlighted overlay for each trim range that lies inside its alignment, or
            // inside the trim's own part, without refitting the window; the trims' start and end
            // lengths must have values.
            if (this.roads != null && listTrimDesc != null && listTrimDesc.Count > 0)
            {
                foreach (BrinoZa.Components.Viewer.Data.TrimDescriptor trim in listTrimDesc)
                {
                    int roadId = trim.RoadId;
                    int alignmentId = trim.AlignmentId;
                    double startLength = trim.StartLength.Value;
                    double endLength = trim.EndLength.Value;
                    // Road and alignment IDs index the roads given to SetRoads; trims beyond those
                    // lists are skipped.
                    if (roadId < this.roads.Count && alignmentId < this.roads[roadId].Alignments.Count)
                    {
                        // The allowed range is the alignment from Start to Start + Length,
                        // narrowed to the part's Start..End when the part contains the trim.
                        double start = this.roads[roadId].Alignments[alignmentId].Start;
                        double end = this.roads[roadId].Alignments[alignmentId].Length + start;
                        if (trim.AlignmentPart != null && startLength >= trim.AlignmentPart.Start && endLength <= trim.AlignmentPart.End)
                        {
                            start = trim.AlignmentPart.Start;
                            end = trim.AlignmentPart.End;
                        }

                        if (startLength >= start && endLength <= end)
                        {
                            BrinoZa.Components.Viewer.Data.Alignment alignment = this.roads[roadId].Alignments[alignmentId];
                            List<BrinoZa.Components.Viewer.Data.SpaceXYZ> points = null;
                            // Points come from the part when it contains the trim, otherwise from
                            // the whole alignment, between the trim lengths.
                            if (trim.AlignmentPart != null && startLength >= trim.AlignmentPart.Start && endLength <= trim.AlignmentPart.End)
                                points = trim.AlignmentPart.GetMainAlignmentPoints(trim.StartLength.Value, trim.EndLength.Value);
                            else
                                points = alignment.GetMainAlignmentPoints(trim.StartLength.Value, trim.EndLength.Value);

                            string alignName = alignment.Name;
                            if (string.IsNullOrEmpty(alignName))
                                alignName = RoabrinoZaViewer.Resources.Strings.BViewRoad.ViewRoadTrim;
                            string startText = this.GetString(trim.StartLength.Value);
                            string endText = this.GetString(trim.EndLength.Value);
                            // The name becomes "name ( start - end )" with the converter's texts
                            // when both are given.
                            if (startText != null && endText != null)
                                alignName = alignName + " ( " + startText + " - " + endText + " )";

                            string roadName = this.roads[roadId].Name;
                            if (roadName == null)
                                roadName = string.Empty;

                            Shape shape = new Shape(roadId, roadName, alignmentId, alignName, Shape.ShapeTypeEnum.Alignment);
                            // The overlay copies the colour of the first shape of the same road
                            // and alignment; CalculateScreenPoint later replaces it with
                            // translucent gray.
                            foreach (Shape item in this.listShape)
                            {
                                if (alignmentId == item.AlignID && roadId == item.RoadID)
                                {
                                    shape.ShapeColor = item.ShapeColor;
                                    break;
                                }
                            }
                            shape.WidthLine = 3F;
                            // Each overlay gets the next selector ID, starting at 1; ClearSelector
                            // removes overlays by that ID.
                            this.listShapeMaxSelectorID++;
                            shape.SelectorID = this.listShapeMaxSelectorID;
                            shape.ListSpaceXYZ = points;
                            shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                            shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                            this.listShape.Add(shape);
                        }
                    }
                }
                // Only screen points are recomputed; the window stays as it is.
                this.CalculateScreenPoint(screenElement.shape);
                this.panelCanvas.Invalidate();
                this.panelLegendAbove.Refresh();
            }
        }

        public void SelectAligmentPart(int roadID, string roadName, int alignID, string alignName, List<BrinoZa.Components.Viewer.Data.SpaceXYZ> SpaceXYZCollection)
        {
            // Adds an overlay from the given points; a null list adds nothing.
            if (SpaceXYZCollection != null)
            {
                if (roadName == null)
                    roadName = string.Empty;
                if (alignName == null)
                    alignName = string.Empty;

                Shape shape = new Shape(roadID, roadName, alignID, alignName, Shape.ShapeTypeEnum.Alignment);
                foreach (Shape item in this.listShape)
                {
                    if (alignID == item.AlignID && roadID == item.RoadID)
                    {
                        shape.ShapeColor = item.ShapeColor;
                        break;
                    }
                }
                shape.WidthLine = 3F;
                this.listShapeMaxSelectorID++;
                shape.SelectorID = this.listShapeMaxSelectorID;
                shape.ListSpaceXYZ = SpaceXYZCollection;
                shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                this.listShape.Add(shape);
                this.CalculateScreenPoint(screenElement.shape);
                this.panelCanvas.Invalidate();
                this.panelLegendAbove.Refresh();
            }
        }

        public void ClearSelector(int clearID)
        {
            // Removes every overlay with the given ID, walking backwards so RemoveAt does not skip
            // entries.
            if (this.listShape != null)
            {
                int index = this.listShape.Count;
                while (index > 0)
                {
                    index--;
                    if (this.listShape[index].SelectorID == clearID)
                        this.listShape.RemoveAt(index);
                }
                this.panelCanvas.Invalidate();
            }
        }

        public void ClearSelector()
        {
            // Removes every overlay, meaning every shape with a positive selector ID.
            if (this.listShape != null)
            {
                int index = this.listShape.Count;
                while (index > 0)
                {
                    index--;
                    if (this.listShape[index].SelectorID > 0)
                        this.listShape.RemoveAt(index);
                }
                this.panelCanvas.Invalidate();
            }
        }

        public int? SetRoadMarker(string markerName, double station, Marker.AngleType angleType, double angleDegree, double? lengthLeft, double? lengthRight,
            BrinoZa.Components.Viewer.Data.AlignmentPart alignmentPart, ViewDirection viewDirection, Marker.MarkerTypeEnum markerType)
        {
            double azimunth = 0.0;
            double skewAngle = 0.0;
            // Only Azimunth and SkewAngle fill an angle; None and AzimunthSkewAngle pass 0 for
            // both.
            if (angleType == Marker.AngleType.Azimunth)
                azimunth = angleDegree;
            else if (angleType == Marker.AngleType.SkewAngle)
                skewAngle = angleDegree;
            return this.setMatkerToListMarker(markerName, station, azimunth, skewAngle, angleType, lengthLeft, lengthRight, alignmentPart, viewDirection, markerType);
        }

        public int? SetRoadMarker(string markerName, double station, double skewAngleDegree, BrinoZa.Components.Viewer.Data.AlignmentPart alignmentPart,
            ViewDirection viewDirection, Marker.MarkerTypeEnum markerType)
        {
            // Skew-angle variant without lengths: both lengths default to 1 and the marker turns
            // yellow.
            return this.setMatkerToListMarker(markerName, station, 0.0, skewAngleDegree, Marker.AngleType.SkewAngle, null, null, alignmentPart, viewDirection, markerType);
        }

        public int? SetRoadMarker(string markerName, double station, BrinoZa.Components.Viewer.Data.AlignmentPart alignmentPart,
            ViewDirection viewDirection, Marker.MarkerTypeEnum markerType)
        {
            // No angle: the marker follows the tangent only.
            return this.setMatkerToListMarker(markerName, station, 0.0, 0.0, Marker.AngleType.None, null, null, alignmentPart, viewDirection, markerType);
        }

        public int? SetMarkerFree(BrinoZa.Components.Viewer.Data.SpaceXYZ localizate)
        {
            // Adds a green point marker at a land position and returns null without a converter;
            // its Name holds the screen position at creation, which later zooms do not update.
            if (this.convCoord == null)
                return null;

            Marker marker = new Marker();
            marker.Width = 2;
            marker.Station = marker.Length = marker.Azimunt = marker.SkewAngle = marker.AngleTangent = 0.0;
            marker.Color = Color.Green;
            marker.ViewDirection = ViewDirection.Plane;
            marker.MarkerType = Marker.MarkerTypeEnum.Free;
            marker.SpaceXYZCenter = localizate;
            marker.SpaceXYZStart = marker.SpaceXYZEnd = localizate;
            marker.ScreenXYCenter = this.convCoord.LandToView(localizate);
            // Screen start and end begin at (0, 0); CalculateScreenPoint projects them later
            // because the land start and end are set.
            marker.ScreenXYStart = marker.ScreenXYEnd = new PointF();
            marker.Name = "PointF ( " + marker.ScreenXYCenter.X.ToString() + ", " + marker.ScreenXYCenter.Y.ToString() + " )";
            // IDs start at 0 and increase by one per marker; nothing is repainted here.
            marker.Id = this.listMarkerMaxID++;
            this.listMarker.Add(marker);
            return marker.Id;
        }

        public int? SetFullFreeMarker(string markerName, double azimunth, double skewAngle, Marker.AngleType angleType, double? lengthLeft, double? lengthRight,
            BrinoZa.Components.Viewer.Data.SpaceXYZ localizate, ViewDirection viewDirection, Marker.MarkerTypeEnum markerType)
        {
            // Builds a line marker across the alignment at a point. Its direction comes from the
            // alignment tangent, an azimuth, or the tangent plus a skew, and its length from the
            // left and right lengths. Returns the ID, or null without a converter or point.
            if (this.convCoord == null)
                return null;

            if (localizate != null)
            {
                // The station is rounded with the shared rounding constant and is used for the
                // elevation centre.
                double station = Math.Round(localizate.Length, BrinoZa.Components.Viewer.Data.Constants.DoubleRoundValue);
                PointF screenCenter = new PointF();
                double azimuthRad = 0.0;
                double angleTangent = 0.0;
                BrinoZa.Components.Viewer.Data.SpaceXYZ center = localizate.Clone();
                double[] tangent = null;
                // Plan needs a horizontal segment; elevation needs a vertical one, and there the
                // centre becomes (station, Z). Without the matching segment the screen centre
                // stays at (0, 0).
                if (viewDirection == ViewDirection.Plane && center.HorizontalSegment != null)
                {
                    screenCenter = this.convCoord.LandToView(center);
                    tangent = center.HorizontalSegment.GetTangentParameters(center);
                }
                else if (viewDirection == ViewDirection.Elevation && center.VerticalSegment != null)
                {
                    // In elevation, tangent stays null, so angleTangent stays 0 and only an
                    // azimuth turns the marker.
                    center.VerticalSegment.GetTangentParameters(center);
                    center = new BrinoZa.Components.Viewer.Data.SpaceXYZ(station, (double)center.Z, 0.0, "");
                    screenCenter = this.convCoord.LandToView(center);
                }
                // Degrees to radians with the sign flipped; for example, 90 degrees gives -pi/2.
                azimuthRad = Math.PI * azimunth / -180.0;
                angleTangent = 0.0;
                // The tangent angle is used unless the type is Azimunth, and SkewAngle adds the
                // negated skew in radians; for example, 30 degrees adds -pi/6.
                if (angleType != Marker.AngleType.Azimunth && tangent != null && tangent.Length == 3)
                {
                    angleTangent = -Math.Atan(tangent[0] / tangent[1]);
                    if (angleType == Marker.AngleType.SkewAngle)
                        angleTangent += Math.PI * skewAngle / -180.0;
                }

                // Defaults are red and 5 px, kept for abutments, free markers and None; the cases
                // set the other types.
                Color color = Color.Red;
                int width = 5;
                switch (markerType)
                {
                    case Marker.MarkerTypeEnum.Pier:
                        color = Color.FromArgb(0, 102, 0);
                        width = 3;
                        break;
                    case Marker.MarkerTypeEnum.Trim:
                        color = Color.Green;
                        width = 2;
                        break;
                    case Marker.MarkerTypeEnum.Circle:
                        color = Color.Red;
                        width = 2;
                        break;
                    case Marker.MarkerTypeEnum.CrossSection:
                        color = Color.Gray;
                        width = 2;
                        break;
                }

                // A missing length becomes 1 and turns the marker yellow.
                if (!lengthLeft.HasValue)
                {
                    lengthLeft = 1.0;
                    color = Color.Yellow;
                }
                if (!lengthRight.HasValue)
                {
                    lengthRight = 1.0;
                    color = Color.Yellow;
                }

                // Screen length: twice the larger side length times the larger axis scale, plus 1.
                // Example: lengths 4 and 6 at 10 px per unit give 2 * 60 + 1 = 121.
                double maxLength = Math.Max(lengthLeft.Value, lengthRight.Value);
                maxLength *= Math.Max(this.convCoord.LandScale.X, this.convCoord.LandScale.Y);
                int markerLength = (int)(2.0 * maxLength + 1.0);

                // Vectors (L, -L), so that with theta = angleTangent + azimuthRad, start = centre
                // + (R sin theta, -R cos theta) and end = centre + (-L sin theta, L cos theta), on
                // opposite sides. Example: theta 0 with R = L = 2 puts start 2 below and end 2
                // above the centre in land Y.
                BrinoZa.Components.Viewer.Data.SpaceXYZ left = new BrinoZa.Components.Viewer.Data.SpaceXYZ(lengthLeft.Value, -lengthLeft.Value, 0.0, "");
                BrinoZa.Components.Viewer.Data.SpaceXYZ right = new BrinoZa.Components.Viewer.Data.SpaceXYZ(lengthRight.Value, -lengthRight.Value, 0.0, "");
                BrinoZa.Components.Viewer.Data.SpaceXYZ start = new BrinoZa.Components.Viewer.Data.SpaceXYZ(
                    Math.Sin(angleTangent + azimuthRad) * right.X + center.X,
                    Math.Cos(angleTangent + azimuthRad) * right.Y + center.Y, 0.0, "");
                BrinoZa.Components.Viewer.Data.SpaceXYZ end = new BrinoZa.Components.Viewer.Data.SpaceXYZ(
                    Math.Sin(angleTangent + Math.PI + azimuthRad) * left.X + center.X,
                    Math.Cos(angleTangent + Math.PI + azimuthRad) * left.Y + center.Y, 0.0, "");

                Marker marker = new Marker();
                // The ID is taken before the increment, as in SetMarkerFree.
                marker.Id = this.listMarkerMaxID++;
                marker.Name = markerName;
                marker.Station = localizate.Length;
                marker.Length = markerLength;
                marker.Color = color;
                marker.Width = width;
                marker.Azimunt = azimunth;
                marker.SkewAngle = skewAngle;
                marker.ViewDirection = viewDirection;
                marker.MarkerType = markerType;
                marker.SpaceXYZCenter = center;
                marker.SpaceXYZStart = start;
                marker.SpaceXYZEnd = end;
                marker.ScreenXYCenter = screenCenter;
                marker.ScreenXYStart = this.convCoord.LandToView(start);
                marker.ScreenXYEnd = this.convCoord.LandToView(end);
                marker.AngleTangent = angleTangent;
                this.listMarker.Add(marker);

                // The invalidated square extends the marker length plus 8 px per name character (2
                // without a name) on each side of the centre. Example: length 121 and the name
                // "P1" give 137, a 274 px square.
                int textLength = !string.IsNullOrEmpty(markerName) ? markerName.Length * 8 : 2;
                markerLength += textLength;
                Rectangle rect = new Rectangle((int)screenCenter.X - markerLength, (int)screenCenter.Y - markerLength, 2 * markerLength, 2 * markerLength);
                this.panelCanvas.Invalidate(rect);
                return marker.Id;
            }
            return null;
        }

        private int? setMatkerToListMarker(string markerName, double station, double azimunth, double skewAngle, Marker.AngleType angleType,
            double? lengthLeft, double? lengthRight, BrinoZa.Components.Viewer.Data.AlignmentPart alignmentPart, ViewDirection viewDirection, Marker.MarkerTypeEnum markerType)
        {
            // Maps a station on an alignment part to a point and passes it to SetFullFreeMarker;
            // stations outside Start..Start + Length after rounding return null.
            if (this.convCoord == null)
                return null;

            int roundValue = BrinoZa.Components.Viewer.Data.Constants.DoubleRoundValue;
            double stationRound = Math.Round(station, roundValue);
            if (Math.Round(stationRound, roundValue) >= Math.Round(alignmentPart.Start, roundValue)
                && Math.Round(stationRound, roundValue) <= Math.Round(alignmentPart.Start + alignmentPart.Length, roundValue))
            {
                BrinoZa.Components.Viewer.Data.SpaceXYZ point = alignmentPart.GetPointAtLength(stationRound, null);
                // The point keeps the caller's unrounded station as its Length, which becomes the
                // marker's Station.
                point.Length = station;
                return this.SetFullFreeMarker(markerName, azimunth, skewAngle, angleType, lengthLeft, lengthRight, point, viewDirection, markerType);
            }
            return null;
        }

        public void ClearMarkers()
        {
            // Removes the markers one by one through ClearMarker so each one's screen area is
            // invalidated; the floating legend is repainted when shown.
            if (this.listMarker != null)
            {
                while (this.listMarker.Count > 0)
                    this.ClearMarker(this.listMarker[0]);
            }
            if (this.visibleLegend == legendType.Above)
                this.panelLegendAbove.Invalidate();
        }

        public void ClearMarker(int ID)
        {
            if (this.listMarker != null)
            {
                // The first marker with the ID is removed; an unknown ID does nothing.
                Marker marker = this.listMarker.FirstOrDefault(item => item.Id == ID);
                if (marker != null)
                    this.ClearMarker(marker);
            }
        }

        public void ClearAbutments()
        {
            // Iterates over a copy because ClearMarker removes from listMarker; the type is
            // matched by its enum name.
            foreach (Marker marker in this.listMarker.ToList())
            {
                if (marker.MarkerType.ToString() == "Abutment")
                    this.ClearMarker(marker);
            }
        }

        public void ClearPiers()
        {
            foreach (Marker marker in this.listMarker.ToList())
            {
                if (marker.MarkerType.ToString() == "Pier")
                    this.ClearMarker(marker);
            }
        }

        public void ClearMarker(Marker marker)
        {
            // Invalidates a square extending the marker Length plus 8 px per name character on
            // each side of the centre, then removes the marker.
            int textLength = !string.IsNullOrEmpty(marker.Name) ? marker.Name.Length * 8 : 2;
            int size = (int)marker.Length + textLength;
            Rectangle rect = new Rectangle((int)(marker.ScreenXYCenter.X - size), (int)(marker.ScreenXYCenter.Y - size), 2 * size, 2 * size);
            this.panelCanvas.Invalidate(rect);
            this.listMarker.Remove(marker);
        }

        public void TerrainSelectionRectangle(BrinoZa.Components.Viewer.Data.SpaceXYZ leftBottom, BrinoZa.Components.Viewer.Data.SpaceXYZ rightTop, double angleRad)
        {
            // Stores a four-corner terrain rectangle whose top corners are turned about the bottom
            // ones, then refits and repaints; when either corner is null the rectangle is only
            // cleared, without refit or repaint.
            this.rectTerrain = null;
            if (leftBottom != null && rightTop != null)
            {
                BrinoZa.Components.Viewer.Data.SpaceXYZ cornerLeftBottom = leftBottom;
                BrinoZa.Components.Viewer.Data.SpaceXYZ cornerRightBottom = new BrinoZa.Components.Viewer.Data.SpaceXYZ(rightTop.X, leftBottom.Y, 0.0, "");
                BrinoZa.Components.Viewer.Data.SpaceXYZ cornerLeftTop = new BrinoZa.Components.Viewer.Data.SpaceXYZ(leftBottom.X, rightTop.Y, 0.0, "");
                BrinoZa.Components.Viewer.Data.SpaceXYZ cornerRightTop = rightTop;
                // The passed angle is turned into its complement, so pi/2 gives 0.
                angleRad = Math.PI / 2.0 - angleRad;
                // The top corners are passed to GeomUtility.RoatatePoint together with their
                // bottom corners; the bottom corners stay in place.
                cornerLeftTop = BrinoZa.Components.Viewer.Data.GeomUtility.RoatatePoint(cornerLeftTop, cornerLeftBottom, angleRad);
                cornerRightTop = BrinoZa.Components.Viewer.Data.GeomUtility.RoatatePoint(cornerRightTop, cornerRightBottom, angleRad);
                this.rectTerrain = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
                // The corner order left-bottom, right-bottom, right-top, left-top is what viewDraw
                // closes into an outline.
                this.rectTerrain.Add(cornerLeftBottom);
                this.rectTerrain.Add(cornerRightBottom);
                this.rectTerrain.Add(cornerRightTop);
                this.rectTerrain.Add(cornerLeftTop);
                this.convCoord = this.CalculateExtremumListShape();
                this.CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Invalidate();
            }
        }

        public void ShowTerrain(List<BrinoZa.Components.Viewer.Data.TopographyPoint> points)
        {
            // Replaces the terrain points and their extremes, then refits and repaints; null or
            // empty input changes nothing. The terrain box sets the extent only when there are no
            // shapes and terrain is visible.
            if (points != null && points.Count > 0)
            {
                this.listTerrain.Land.Clear();
                foreach (BrinoZa.Components.Viewer.Data.TopographyPoint topographyPoint in points)
                {
                    BrinoZa.Components.Viewer.Data.SpaceXYZ point = new BrinoZa.Components.Viewer.Data.SpaceXYZ(topographyPoint);
                    this.listTerrain.Land.Add(point);
                }
                this.listTerrain.LandMax = this.SpaceXYZExtremum(this.listTerrain.Land, true);
                this.listTerrain.LandMin = this.SpaceXYZExtremum(this.listTerrain.Land, false);
                this.convCoord = this.CalculateExtremumListShape();
                this.CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Invalidate();
            }
        }

        public void ClearTerrain()
        {
            // Empties the terrain and its extremes so it no longer affects later refits; the
            // window itself is not refitted here.
            this.listTerrain.Land.Clear();
            this.listTerrain.Screen.Clear();
            this.listTerrain.LandMin = null;
            this.listTerrain.LandMax = null;
            this.panelCanvas.Invalidate();
        }

        public void SetDataCrossSection(double W1, double W2, double S1, double S2, double offSet)
        {
            // Forwards the values to the preview control.
            this.displayCrossSection.SetDataCrossSection(W1, W2, S1, S2, offSet);
        }

        public void SetRefresh()
        {
            // Refits the window to all data and repaints, dropping any zoom; does nothing until a
            // converter exists.
            if (this.convCoord != null)
            {
                this.convCoord = this.CalculateExtremumListShape();
                this.CalculateScreenPoint(screenElement.all);
                this.panelCanvas.Invalidate();
            }
        }

        public void RefreshCrossSection(BrinoZa.Components.Viewer.Data.AlignmentPart _alignmentPart)
        {
            // Rebuilds the station points of the cross-section shape when the list holds exactly
            // one axis shape followed by one cross-section shape, as after a single
            // SetAlignmentPart; the window is not refitted.
            if (this.listShape != null && this.listShape.Count == 2
                && this.listShape[0].ShapeType == Shape.ShapeTypeEnum.Alignment && this.listShape[1].ShapeType == Shape.ShapeTypeEnum.CrossSection)
            {
                foreach (Shape shape in this.listShape)
                {
                    if (shape.ShapeType == Shape.ShapeTypeEnum.CrossSection)
                    {
                        List<BrinoZa.Components.Viewer.Data.SpaceXYZ> points = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
                        BindingList<BrinoZa.Components.Viewer.Data.CrossSection> crossSections = new BindingList<BrinoZa.Components.Viewer.Data.CrossSection>();
                        List<double?> angles = new List<double?>();
                        double[] tangent = null;
                        foreach (BrinoZa.Components.Viewer.Data.CrossSection crossSection in _alignmentPart.CrossSections)
                        {
                            double station = crossSection.Sta;
                            // Points come from the part by station, and sections without a point
                            // are skipped in all three lists.
                            BrinoZa.Components.Viewer.Data.SpaceXYZ point = _alignmentPart.GetPointAtLength(station, null);
                            if (point != null)
                            {
                                crossSections.Add(crossSection);
                                points.Add(point);
                                // As elsewhere, a missing segment reuses the previous tangent.
                                if (point.HorizontalSegment != null)
                                    tangent = point.HorizontalSegment.GetTangentParameters(point);
                                if (tangent != null && tangent.Length == 3)
                                    angles.Add(-Math.Atan(tangent[0] / tangent[1]));
                                else
                                    angles.Add(null);
                            }
                        }
                        shape.ListCrossSection = crossSections;
                        shape.ListSpaceXYZ = points;
                        shape.AngleTangent = angles;
                        shape.VisibleWidthCrossSection = true;
                        if (shape.ListSpaceXYZ != null)
                        {
                            shape.SpaceXYZMax = this.SpaceXYZExtremum(shape.ListSpaceXYZ, true);
                            shape.SpaceXYZMin = this.SpaceXYZExtremum(shape.ListSpaceXYZ, false);
                        }
                        this.CalculateScreenPoint(screenElement.all);
                        this.Refresh();
                    }
                }
            }
        }

        public int GetAlignmentCount()
        {
            // Counts cross-section shapes. Every builder of alignments and alignment parts adds
            // exactly one per alignment, and the cross-section list setters add one per call.
            if (this.listShape != null)
                return this.listShape.Where(cs => cs.ShapeType == Shape.ShapeTypeEnum.CrossSection).Count();
            return 0;
        }
        #endregion
    } // end of class
} // end of namespace BrinoZa.Components.Viewer
