using RoabrinoZaViewer.Resources.Images;
using RoabrinoZaViewer.Resources.Strings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrinoZa.Components.Viewer
{
    /// <summary>
    /// Graficke okno pro vykreslovani pudorysu a vykresu pro aplikaci Mosty
    /// </summary>
    partial class BViewRoad
    {
        /// <summary>
        /// kontejner komponent
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// uvolnění použitých prostředků
        /// </summary>
        /// <param name="disposing">true, pokud se mají uvolnit spravované prostředky</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BViewRoad));
            this.labelLandMinX = new System.Windows.Forms.Label();
            this.labelLandMaxX = new System.Windows.Forms.Label();
            this.pictureBoxNorth = new System.Windows.Forms.PictureBox();
            this.panelCanvas = new BViewRoad.CanvasControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLegendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleProportionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crossSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelLegendAbove = new BViewRoad.CanvasControl();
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
            this.pictureBoxNorth.Image = RoabrinoZaViewer.Resources.Images.BViewRoad.North;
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

        private System.Windows.Forms.Label labelLandMaxX;
        private System.Windows.Forms.Label labelLandMinX;
        private System.Windows.Forms.PictureBox pictureBoxNorth;
        private BViewRoad.CanvasControl panelCanvas;
        private BViewRoad.CanvasControl panelLegendAbove;
        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.GroupBox groupBoxLegend;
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
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLegendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCrossSection;
        private System.Windows.Forms.ToolStripMenuItem zoomAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crossSectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleProportionalToolStripMenuItem;

        /// <summary>
        /// potomek pro zobrazovui na obrazovce
        /// </summary>
        public class CanvasControl : Panel
        {
            /// <summary>
            /// konstruktor na zobrazeni
            /// </summary>
            public CanvasControl()
            {
                if (!this.DesignMode) this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.UserPaint, true);
                this.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Vykreslovaný marker (opěra, pilíř, omezení, volný bod)
        /// </summary>
        public class Marker
        {
            /// <summary>
            /// typ zadaného úhlu markeru
            /// </summary>
            public enum AngleType { None = 0, Azimunth = 1, SkewAngle = 2, AzimunthSkewAngle = 3 };

            /// <summary>
            /// typ markeru
            /// </summary>
            public enum MarkerTypeEnum { None = 0, Abutment = 1, Pier = 2, Trim = 3, Circle = 4, Free = 5, CrossSection = 6 };

            #region Properties
            /// <summary>
            ///U vykreslovaných markerů -  příznak zobrazení názvu
            /// </summary>
            public bool VisibleName
            {
                set { this.visibleName = value; }
                get { return this.visibleName; }
            }

            /// <summary>
            ///U vykreslovaných markerů -  název(popisek)
            /// </summary>
            public string Name { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - index
            /// </summary>
            public int Id { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - barva
            /// </summary>
            public Color Color { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - šířka čáry
            /// </summary>
            public int Width { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - délka
            /// </summary>
            public double Length { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - úhel tečny
            /// </summary>
            public double AngleTangent { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - topografické souřadnice stanoviště
            /// </summary>
            public BrinoZa.Components.Viewer.Data.SpaceXYZ SpaceXYZCenter { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - topografické souřadnice počáteční
            /// </summary>
            public BrinoZa.Components.Viewer.Data.SpaceXYZ SpaceXYZStart { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - topografické souřadnice koncové
            /// </summary>
            public BrinoZa.Components.Viewer.Data.SpaceXYZ SpaceXYZEnd { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - obrazovkové souřadnice stanoviště
            /// </summary>
            public PointF ScreenXYCenter { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - obrazovkové souřadnice počáteční
            /// </summary>
            public PointF ScreenXYStart { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - obrazovkové souřadnice koncové
            /// </summary>
            public PointF ScreenXYEnd { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - staničení
            /// </summary>
            public double Station { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - orientovaný úhel (azimut)
            /// </summary>
            public double Azimunt { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - úhel skošení
            /// </summary>
            public double SkewAngle { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - typ markeru
            /// </summary>
            public MarkerTypeEnum MarkerType { set; get; }

            /// <summary>
            ///U vykreslovaných markerů - typ vykreslení
            /// </summary>
            public ViewDirection ViewDirection { set; get; }
            #endregion
            #region Fields
            /// <summary>
            /// U vykreslovaných markerů - příznak pro viditelnost
            /// </summary>
            private bool visibleName = true;

            #endregion

            #region Constructors
            /// <summary>
            /// konstruktor markeru
            /// </summary>
            public Marker() { }
            #endregion
        }

        /// <summary>
        /// Souradnice a parametry bodu
        /// </summary>
        /// 
        class Shape
        {
            internal enum DirectionEnum { Plane = 1, Elevation = 2, None=999 };
            /// <summary>
            /// příznaky typu shape
            /// </summary>
            /// 
            internal enum ShapeTypeEnum { Alignment = 1, CrossSection = 2, PartOfAlignment = 3, CrossSectionPartOfAlignment = 4, None = 999 };

            public Shape() { }


            public Shape(int _roadID, string _roadName, int _alignID, string _alignName, Shape.ShapeTypeEnum _shapeType) 
            {
                this.roadID = _roadID;
                this.roadName = _roadName;
                this.alignID = _alignID;
                this.alignName = _alignName;

                this.shapeType = _shapeType;
            }

            #region Properties
            /// <summary>
            /// u každého pole vrací typ objektu 
            /// </summary>
            internal ShapeTypeEnum ShapeType
            {
                set { shapeType = value; }
                get { return shapeType; }
            }

            /// <summary>
            /// u každého pole vrací typ objektu - orientace 
            /// </summary>
            internal DirectionEnum Direction
            {
                set { direction = value; }
                get { return direction; }
            }

            /// <summary>
            /// Id silnice
            /// </summary>
            internal int RoadID
            {
                set { roadID = value; }
                get { return roadID; }
            }

            /// <summary>
            /// Nazev silnice
            /// </summary>
            internal string RoadName
            {
                set { roadName = value; }
                get { return roadName; }
            }

            /// <summary>
            /// Id Alignu
            /// </summary>
            internal int AlignID
            {
                set { alignID = value; }
                get { return alignID; }
            }

            /// <summary>
            /// Nazev Alignu
            /// </summary>
            internal string AlignName
            {
                set { alignName = value; }
                get { return alignName; }
            }

            /// <summary>
            /// Zobrazit nazev Alignu
            /// </summary>
            internal bool VisibleName
            {
                set { visibleName = value; }
                get { return visibleName; }
            }

            /// <summary>
            /// číslo Alignu skládaného z více Align.částí
            /// </summary>
            internal int ListPartID
            {
                set { listPartID = value; }
                get { return listPartID; }
            }

            /// <summary>
            /// příznak vybraného objektu
            /// </summary>
            internal bool Selector
            {
                set { selector = value; }
                get { return selector; }
            }

            /// <summary>
            /// Id vybraného objektu
            /// </summary>
            internal int SelectorID
            {
                set { selectorID = value; }
                get { return selectorID; }
            }

            /// <summary>
            /// příznak vykreslení
            /// </summary>
            internal bool Visible
            {
                set { visible = value; }
                get { return visible; }
            }

            /// <summary>
            /// příznak dostupnosti dat
            /// </summary>
            internal bool Available
            {
                set { available = value; }
                get { return available; }
            }

            /// <summary>
            /// trojice bodu s parametry X, Y, Z souřadnic v prostoru
            /// </summary>
            internal List<BrinoZa.Components.Viewer.Data.SpaceXYZ> ListSpaceXYZ
            {
                set { listSpaceXYZ = value; }
                get { return listSpaceXYZ; }
            }

            /// <summary>
            /// kolekce příčných profilů s aktuální šířkou z aplikace
            /// </summary>
            internal BindingList<BrinoZa.Components.Viewer.Data.CrossSection> ListCrossSection
            {
                set { listCrossSection = value; }
                get { return listCrossSection; }
            }

            /// <summary>
            /// úhly tečny v jednotlivých bodech
            /// </summary>
            ///
            internal List<double?> AngleTangent
            {
                set { angleTangent = value; }
                get { return angleTangent; }
            }

            /// <summary>
            /// dvojice (vektor) s obrazovkovými souřadnicemi 
            /// </summary>
            internal PointF[] Points
            {
                set { points = value; }
                get { return points; }
            }

            /// <summary>
            /// barva vykreslovacího objektu
            /// </summary>
            internal Color ShapeColor
            {
                set { shapeColor = value; }
                get { return shapeColor; }
            }

            /// <summary>
            /// šířka vykreslovací linie
            /// </summary>
            internal float WidthLine
            {
                set { widthLine = value; }
                get { return widthLine; }
            }

            /// <summary>
            /// zobrazit samostatně kreslení šířky dráhy 
            /// </summary>
            public bool VisibleWidthCrossSection
            {
                set { visibleWidthCrossSection = value; }
                get { return visibleWidthCrossSection; }
            }

            /// <summary>
            /// Trojice bodu s max. souřadnicemi
            /// </summary>
            internal BrinoZa.Components.Viewer.Data.SpaceXYZ SpaceXYZMax { set; get; }

            /// <summary>
            /// Trojice bodu s min. souřadnicemi
            /// </summary>
            internal BrinoZa.Components.Viewer.Data.SpaceXYZ SpaceXYZMin { set; get; }

            /// <summary>
            /// grafická cesta vykresleného objektu pro zjištění polohy kurzoru
            /// </summary>
            /// 
            internal System.Drawing.Drawing2D.GraphicsPath path { set; get; }
            #endregion
            #region Fields

            /// <summary>
            /// příznak označeného pole 
            /// </summary>
            private bool selector = false;

            /// <summary>
            /// příznak dostupnosti dat v poli
            /// </summary>
            private bool available = false;

            /// <summary>
            /// kolekce příčných profilů 
            /// </summary>
            BindingList<BrinoZa.Components.Viewer.Data.CrossSection> listCrossSection = null;

            /// <summary>
            /// je nutné aplikovat hodnoty pro zobrazení použitem ListSpaceXYZ a LandScale
            /// </summary>
            private PointF[] points = null;

            /// <summary>
            /// zobrazit samostatně kreslení šířky dráhy 
            /// </summary>
            bool visibleWidthCrossSection = false;

            /// <summary>
            /// ukládá typ zobrazení objektu
            /// </summary>
            private ShapeTypeEnum shapeType = ShapeTypeEnum.None;

            /// <summary>
            /// ukládá příznak orientace objektu v horizontálním / vertikálním rozsahu 
            /// </summary>
            private DirectionEnum direction = DirectionEnum.Plane;

            /// <summary>
            /// ukládá numerický index silnice
            /// </summary>
            private int roadID = -1;

            /// <summary>
            /// ukládá nazev silnice
            /// </summary>
            private string roadName = string.Empty;

            /// <summary>
            /// ukládá numerický index alignmentu
            /// </summary>
            private int alignID = -1;

            /// <summary>
            /// ukládá nazev alignmentu
            /// </summary>
            private string alignName = string.Empty;

            /// <summary>
            /// příznak zobrazení názvu alignmentu
            /// </summary>
            private bool visibleName = true;

            /// <summary>
            /// číslo assembly Alignu , vytvářen skládáním
            /// </summary>
            private int listPartID = -1;

            /// <summary>
            /// ID vybraného objektu
            /// </summary>
            int selectorID = -1;

            /// <summary>
            /// příznak vykreslení obejktu
            /// </summary>
            bool visible = true;

            /// <summary>
            /// pole s body X,Y,Z pro vykreslovaný shape
            /// </summary>
            List<BrinoZa.Components.Viewer.Data.SpaceXYZ> listSpaceXYZ = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();

            /// <summary>
            /// úhel tečny pro každý jednotlivý příčný profil 
            /// </summary>
            List<double?> angleTangent = new List<double?>();

            /// <summary>
            /// ukládá barvu vykreslovacího objektu
            /// </summary>
            Color shapeColor = Color.Black;

            /// <summary>
            /// ukládá šířku linie vykreslovaného objektu
            /// </summary>
            float widthLine = 1.0F;
            #endregion
        }

        /// <summary>
        /// Konverze pro zobrazování na plátno 
        /// </summary>
        public class ConvCoord
        {
            /// <summary>
            /// typ poměru měřítek os X a Y
            /// </summary>
            public enum ScaleTypeEnum { differentXY = 1, identicalXY = 2 };

            /// <summary>
            /// konstruktor ke kreslicí ploše (v pixelech) a topografické (reálné - metry)
            /// </summary>
            public ConvCoord()
            {
                this.totalLandMin = new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, 0.0, 0.0);
                this.totalLandMax = new BrinoZa.Components.Viewer.Data.SpaceXYZ(10.0, 10.0, 0.0);
                this.landMin = new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, 0.0, 0.0);
                this.landMax = new BrinoZa.Components.Viewer.Data.SpaceXYZ(10.0, 10.0, 0.0);
                this.viewMax = new PointF(10.0F, 10.0F);
                this.scaleType = ScaleTypeEnum.identicalXY;
                this.landScale = new BrinoZa.Components.Viewer.Data.SpaceXYZ(1.0, 1.0, 1.0);
            }


            /// <summary>
            /// konstruktor ke kreslicí ploše (v pixelech) a topografické (reálné - metry),
            /// </summary>
            /// <param name="_viewMax">maximální obrazovkové souřadnice</param>
            /// <param name="_totalLandMin">minimální prostorové souřadnice</param>
            /// <param name="_totalLandMax">maximální prostorové souřadnice</param>
            /// <param name="_scaleType">příznak pro typ zobrazení</param>
            public ConvCoord(PointF _viewMax, BrinoZa.Components.Viewer.Data.SpaceXYZ _totalLandMin,
                                                BrinoZa.Components.Viewer.Data.SpaceXYZ _totalLandMax, ScaleTypeEnum _scaleType)
            {
                if (_totalLandMin != null && _totalLandMax != null)
                {
                    this.totalLandMin = _totalLandMin;
                    this.totalLandMax = _totalLandMax;

                    this.landMin = this.totalLandMin.Clone();
                    this.landMax = this.totalLandMax.Clone();

                    this.viewMax = _viewMax;
                    this.scaleType = _scaleType;

                    this.SetLandMinMax(this.landMin, this.landMax);
                }
            }

            private int precisionFloat = 5;
            private BrinoZa.Components.Viewer.Data.SpaceXYZ totalLandMin, totalLandMax;
            /// <summary>
            /// Dvojice bodu s max. rel. souřadnicemi
            /// </summary>
            public BrinoZa.Components.Viewer.Data.SpaceXYZ LandScale { get { return this.landScale; } }
            private BrinoZa.Components.Viewer.Data.SpaceXYZ landScale;

            private System.Drawing.PointF viewMax;

            private BrinoZa.Components.Viewer.Data.SpaceXYZ landMinOffSet = new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, 0.0, 0.0);

            /// <summary>
            /// Nejmenší zobrazitelný prostor, prostorové souřadnice (metry) pro obraz,pokud je nastaveno vyšší 
            /// hodnota, je prostor vycentrován. Prostor menší je zvětšen relativně ke to plně obrazovce 
            /// (nelze zvětšíme velkost hod. až velik.zobraz. pl.)
            /// </summary>
            private BrinoZa.Components.Viewer.Data.SpaceXYZ minSpaceLandinScreen = new BrinoZa.Components.Viewer.Data.SpaceXYZ(2.0, 2.0, 2.0);


            /// <summary>
            /// Dvojice bodu s rel. souřadnicemi omezeného zobrazení prostoru 
            /// </summary>
            public BrinoZa.Components.Viewer.Data.SpaceXYZ LandMin { get { return this.landMin; } }

            /// <summary>
            /// Dvojice bodu s rel. souřadnicemi omezeného zobrazení prostoru 
            /// </summary>
            public BrinoZa.Components.Viewer.Data.SpaceXYZ LandMax { get { return this.landMax; } }

            private BrinoZa.Components.Viewer.Data.SpaceXYZ landMin, landMax;

            /// <summary>
            /// metoda s příznakem typu zobrazení vzhledem ke kreslící ploše
            /// </summary>
            private ScaleTypeEnum scaleType = ScaleTypeEnum.identicalXY;

            /// <summary>
            /// Nastaveni typu zobrazení vzhledem ke kreslící ploše
            /// </summary>
            /// 
            public ScaleTypeEnum ScaleType
            {
                set
                {
                    this.scaleType = value;
                    this.SetLandMinMax(null, null);
                }
                get { return this.scaleType; }
            }

            /// <summary>
            /// funkce stanoví poměr rel. souřadnic ke kreslicí ploše
            /// </summary>
            private BrinoZa.Components.Viewer.Data.SpaceXYZ lendScaleChange()
            {
                if ((this.landMax.X - this.landMin.X) != 0.0 && (this.landMax.Y - this.landMin.Y) != 0.0)
                {
                    double scaleX = this.viewMax.X == 0 ? 1 : this.viewMax.X / (this.landMax.X - this.landMin.X);
                    double scaleY = this.viewMax.Y == 0 ? 1 : this.viewMax.Y / (this.landMax.Y - this.landMin.Y);
                    double scaleZ = 1; // rezervováno
                    if (this.scaleType == ScaleTypeEnum.identicalXY)
                    {
                        if (scaleX > scaleY)
                            scaleX = scaleY;
                        else
                            scaleY = scaleX;
                    }
                    return new BrinoZa.Components.Viewer.Data.SpaceXYZ(scaleX, scaleY, scaleZ);
                }
                else
                    return this.landScale;
            }

            /// <summary>
            /// Nastaveni extremalniho rozsahu zobrazovaného prostre
            /// </summary>
            /// <param name="_landMin">min. prostorové souřadnice</param>
            /// <param name="_landMax">max. prostorové souřadnice</param>
            /// 
            internal void SetLandMinMax(BrinoZa.Components.Viewer.Data.SpaceXYZ _landMin, BrinoZa.Components.Viewer.Data.SpaceXYZ _landMax)
            {
                BrinoZa.Components.Viewer.Data.SpaceXYZ landMinOld = this.landMin != null ? this.landMin.Clone() : this.totalLandMin;
                BrinoZa.Components.Viewer.Data.SpaceXYZ landMaxOld = this.landMax != null ? this.landMax.Clone() : this.totalLandMin;
                BrinoZa.Components.Viewer.Data.SpaceXYZ landScaleOld = this.landScale != null ? this.landScale.Clone() : new BrinoZa.Components.Viewer.Data.SpaceXYZ(1.0, 1.0, 1.0);

                if (_landMin == null && _landMin == null)
                {
                    this.landMin = this.totalLandMin.Clone();
                    this.landMax = this.totalLandMax.Clone();
                }

                if (_landMin != null)
                    this.landMin = _landMin;             // zoom in to area, zoom down

                if (_landMax != null)
                    this.landMax = _landMax;

                // rozměry zobrazovaného prostoru
                double lenX = System.Math.Abs(this.landMax.X - this.landMin.X);
                double lenY = System.Math.Abs(this.landMax.Y - this.landMin.Y);


                if (this.scaleType == ScaleTypeEnum.differentXY)              // zajistit min. pracovní prostor
                {
                    double min = this.minSpaceLandinScreen.X;
                    if (lenX < min)
                    {
                        lenX = (min - lenX) / 2.0;
                        this.landMin.X -= lenX;
                        this.landMax.X += lenX;
                    }

                    min = this.minSpaceLandinScreen.Y;
                    if (lenY < min)
                    {
                        lenY = (min - lenY) / 2.0;
                        this.landMin.Y -= lenY;
                        this.landMax.Y += lenY;
                    }
                }

                if (this.scaleType == ScaleTypeEnum.identicalXY)
                {
                    double adjove = 0.5 * (lenY * this.viewMax.X / this.viewMax.Y - lenX);

                    if (adjove > 0)
                    {
                        this.landMin.X -= adjove;
                        this.landMax.X += adjove;
                    }
                    else if (adjove < 0)
                    {
                        adjove = -adjove * this.viewMax.Y / this.viewMax.X;
                        this.landMin.Y -= adjove;
                        this.landMax.Y += adjove;
                    }
                }
                // přepočet parametrů lin. mapování 
                this.landScale = this.lendScaleChange();

                // protože se zkoušejí další parametry, tak                                                    
                // limitně, pokud jsou přesahove tolerance, vrátíme se k původním parametrům
                if (this.landScale != null)
                {
                    if (this.landScale.X < 0.005 || this.landScale.X > 1000)             // limit měřítka
                    {
                        this.landMin.X = landMinOld.X;
                        this.landMax.X = landMaxOld.X;
                        this.landScale.X = landScaleOld.X;
                    }
                    if (this.landScale.Y < 0.005 || this.landScale.Y > 1000)             // limit měřítka
                    {
                        this.landMin.Y = landMinOld.Y;
                        this.landMax.Y = landMaxOld.Y;
                        this.landScale.Y = landScaleOld.Y;
                    }
                }
            }

            /// <summary>
            /// při resize přepočet rel. souřadnic, 
            /// je nutné přepočítat vrcholy extrému   
            /// </summary>
            /// <param name="newViewMax"> max. souřadnice kresl. plochy</param>
            /// 
            internal void SetResize(PointF newViewMax)
            {
                if (this.scaleType == ScaleTypeEnum.identicalXY)   // jen pokud je zachována stejná napojitost v obou osách
                {
                    this.landMax.X += (newViewMax.X - this.viewMax.X) / this.landScale.X;
                    this.landMax.Y += (newViewMax.Y - this.viewMax.Y) / this.landScale.Y;
                }
                else                                              // v opačném přípdě je nupné přehodnotit i poměr zobrazení 
                {
                    this.landScale.X = ((double)newViewMax.X / (double)this.viewMax.X) * this.landScale.X;
                    this.landScale.Y = ((double)newViewMax.Y / (double)this.viewMax.Y) * this.landScale.Y;
                }
                this.viewMax = newViewMax;
            }


            /// <summary>
            /// Přepočte z rel. souřadnic (reálné metry) na obrazovkové
            /// </summary>
            /// <param name="spaceXYZ">rel. reálné souřadnice</param>
            /// <returns>vrací obrazovkové souřadnici</returns> 
            internal PointF LandToView(BrinoZa.Components.Viewer.Data.SpaceXYZ spaceXYZ)
            {
                // korekce průhybu hodnot - limitní orientační souřadnice pro new Point()
                double xx = Math.Round(spaceXYZ.X - this.landMin.X, this.precisionFloat);
                double yy = Math.Round(spaceXYZ.Y - this.landMin.Y, this.precisionFloat);

                if (this.landScale != null)
                {
                    xx = Math.Round((spaceXYZ.X - this.landMin.X) * this.landScale.X, this.precisionFloat);
                    yy = Math.Round((spaceXYZ.Y - this.landMin.Y) * this.landScale.Y, this.precisionFloat);
                }

                if (xx > int.MaxValue || xx < int.MinValue || yy > int.MaxValue || yy < int.MinValue) 
                    return new PointF(0.0F, 0.0F);

                return new PointF((float)xx, (this.viewMax.Y - (float)yy));
            }

            /// <summary>
            /// Přepočte z obrazovkových na rel. v metrech 
            /// </summary>
            /// <param name="PointF">obrazovkové souřadnice</param>
            /// <returns>přepočtené torografické souřadnice</returns> 
            internal BrinoZa.Components.Viewer.Data.SpaceXYZ ViewToLand(PointF PointF)
            {
                if (this.landScale == null) return new BrinoZa.Components.Viewer.Data.SpaceXYZ(0.0, 0.0, 0.0);

                return new BrinoZa.Components.Viewer.Data.SpaceXYZ(
                    PointF.X / this.landScale.X + this.landMin.X,
                    (this.viewMax.Y - PointF.Y) / this.landScale.Y + this.landMin.Y,
                    0.0);

            }

            /// <summary>
            /// přepočet rel. souřadnic na obrazovkové pro metody pracující s extrémy
            /// </summary>
            /// <param name="spaceXYZ">rel. souřadnice</param>
            /// <returns>obrazovkové souřadnice</returns>
            internal BrinoZa.Components.Viewer.Data.SpaceXYZ LandToViewSpaceXYZ(BrinoZa.Components.Viewer.Data.SpaceXYZ spaceXYZ)
            {
                return new BrinoZa.Components.Viewer.Data.SpaceXYZ(
                    (spaceXYZ.X - this.landMin.X) * this.landScale.X,
                    this.viewMax.Y - (spaceXYZ.Y - this.landMin.Y) * this.landScale.Y,
                    0.0);
            }

            /// <summary>
            /// přepočet obrazovkových na rel. metry stanic pro metodu pracující s topografickými extrémy
            /// </summary>
            internal BrinoZa.Components.Viewer.Data.SpaceXYZ ViewToLandSpaceXYZ(BrinoZa.Components.Viewer.Data.SpaceXYZ PointF)
            {
                return new BrinoZa.Components.Viewer.Data.SpaceXYZ(PointF.X / this.landScale.X + this.landMin.X,
                    (this.viewMax.Y - PointF.Y) / this.landScale.Y + this.landMin.Y, 0.0);

            }

            /// <summary>
            /// Přepočte vodorovnou vzdálenost z souřadnic zeměpisu (reálné metry) na obrazovkové
            /// </summary>
            /// <param name="radiusX"> rel. souřadnice</param>
            /// <returns>obrazovkové souřadnice.</returns>
            internal double LandToViewLengthX(double radiusX)
            {
                if (this.landScale != null)
                    return radiusX * this.landScale.X;

                return 0.0;
            }

            /// <summary>
            /// Přepočte vodorovnou a svislou vzdálenost z souřadnic zeměpisu (reálné metry) na obrazovkové
            /// </summary>
            /// <param name="radiusX"> rel. vodorovná souřadnice</param>
            /// <param name="radiusY"> rel. svislá souřadnice</param>
            /// <returns>obrazovkové souřadnice.</returns>
            /// 
            internal BrinoZa.Components.Viewer.Data.SpaceXYZ LandToViewLength(double radiusX, double radiusY)
            {
                if (this.landScale != null)
                    return new BrinoZa.Components.Viewer.Data.SpaceXYZ(radiusX * this.landScale.X, radiusY * this.landScale.Y);

                return null;
            }

            /// <summary>
            /// Přepočte vodorovnou a svislou vzdálenost z obrazovkové do relativních metrů
            /// </summary>
            /// <param name="radiusX"> obrazovková  svislá souřadnice</param>
            /// <param name="radiusY"> obrazovková  svislá souřadnice</param>
            /// <returns>reálné torografické souřadnice </returns>
            /// 
            internal BrinoZa.Components.Viewer.Data.SpaceXYZ ViewToLandLength(double radiusX, double radiusY)
            {
                if (this.landScale != null)
                    return new BrinoZa.Components.Viewer.Data.SpaceXYZ(radiusX / this.landScale.X, radiusY / this.landScale.Y);

                return null;
            }
        }

        /// <summary>
        /// příznak umístění legendy
        /// </summary>
        public enum legendType { None = 0, Left = 1, Above = 2 };

        /// <summary>
        /// skupina příznaků pro nastavení typu grid
        /// </summary>
        public enum GridType { none = 0, points = 1, lines = 2 };

        /// <summary>
        /// skupina příznaků pro nastavení obsahu legendy
        /// </summary>
        public enum LegendContentType { Road = 2, RoadProfil = 4, RoadAndTerrain = 8, AllRoad = 16 };

        enum screenElement { all = 1, marker = 2, shape = 3, terrain = 4, none = 9 };

        /// <summary>
        /// příznak typu zobrazení (plan. /výškop.)
        /// </summary>
        public enum ViewDirection { Plane = 1, Elevation = 2 };

        enum ScaleEnum { ScaleIn = 1, ScaleOut = 2, }

        /// <summary>
        /// body terénu v rel. a obrazovkových souřadnicích
        /// </summary>
        public class ListSpaceSrn
        {
            /// <summary>
            ///  Pole s body povrchu terénu v rel. souř.
            /// </summary>
            /// 
            public List<BrinoZa.Components.Viewer.Data.SpaceXYZ> Land
            {
                set { this.land = value; }
                get { return this.land; }
            }
            /// <summary>
            ///  Pole s body povrchu terénu v obrazovyk souř.
            /// </summary>
            /// 
            public List<PointF> Screen
            {
                set { screen = value; }
                get { return screen; }
            }

            /// <summary>
            /// Dvojice bodu s max. rel. souřadnicemi
            /// </summary>
            public BrinoZa.Components.Viewer.Data.SpaceXYZ LandMax { get; set; }


            /// <summary>
            /// Dvojice bodu s min. rel. souřadnicemi
            /// </summary>
            public BrinoZa.Components.Viewer.Data.SpaceXYZ LandMin { get; set; }


            // podkladove pole s body topograf. a torografických souřadnic
            private List<BrinoZa.Components.Viewer.Data.SpaceXYZ> land = new List<BrinoZa.Components.Viewer.Data.SpaceXYZ>();
            private List<PointF> screen = new List<PointF>();
        }

        // pomocné matematické funkce
        class MathTom
        {
            /// <summary>
            /// metoda pro stanovení vzdálenosti ve dvojrozměrném souřadnicovém systému
            /// </summary>
            /// <param name="pointA"> první bod</param>
            /// <param name="pointB"> druhý bod</param>
            /// <returns>délka úsečky AB</returns>
            /// 
            public static double Distance(System.Drawing.PointF pointA, System.Drawing.PointF pointB)
            {
                Single dx = pointB.X - pointA.X;
                Single dy = pointB.Y - pointA.Y;
                return Math.Sqrt(dx * dx + dy * dy);
            }
        }
    } //- end of class BViewRoad
} // end of namespace BrinoZa.Components.Viewer
