using REX.Bridges.Common.Geometry;
using REX.DBridgesBeamsGirder.Resources.Strings;
using System.ComponentModel;
using Labels = REX.DBridgesBeamsGirder.Resources.Strings.BridgeLayoutControl;

namespace REX.DBridgesBeamsGirder.Resources.Dialogs
{
    /// <summary>
    /// BridgeLayoutControl defined.
    /// </summary>
    internal class BridgeLayoutControl : Bridges.Common.Resources.Dialogs.Bridge.BBridgeLayoutControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public BridgeLayoutControl()
        {
            this.InitializeComponent();
        }

        public BridgeLayoutControl(Bridges.Common.Extension.BExtension extension) : base(extension)
        {
            this.InitializeComponent();
        }

        protected override void AddColumnsInternal()
        {
            base.AddEditBoxColumnAbutment("DisplayIndex", BUnitType.Number, Labels.Columnheader_Index, "Abutments_Index");
            this.AddComboBoxColumnAbutment("StationComboBoxItem", BUnitType.Station, Labels.Columnheader_Station, "Abutments_Station");
            this.AddEditBoxColumnAbutment("SkewAngleEditBoxItem", BUnitType.Angle, Labels.Columnheader_SkewAngle, "Abutments_SkewAngle");
            this.AddEditBoxColumnAbutment("AzimuthEditBoxItem", BUnitType.Angle, Labels.Columnheader_Azimuth, "Abutments_Azimuth");
            var groundAbutmentColumn = base.AddEditBoxColumnAbutment("DisplayGroundLevelEditBoxItem", BUnitType.Length, Labels.Columnheader_GroundElevation, "Abutments_GroundElevation");
            if (Extension.Road.ParentProject.Source == RoadDataModel.Common.LandXMLProject.Sources.LandXML)
            {
                groundAbutmentColumn.ReadOnly = true;
            }

            this.AddEditBoxColumnAbutment("PGLToGroundDistance", BUnitType.Length, Labels.Columnheader_PGLToGroundDistance, "Abutments_PGLToGroundDistance");
            base.AddEditBoxColumnPier("DisplayIndex", BUnitType.Number, Labels.Columnheader_Index, "Piers_Index");
            this.AddComboBoxColumnPier("StationComboBoxItem", BUnitType.Station, Labels.Columnheader_Station, "Piers_Station");
            base.AddEditBoxColumnPier("SkewAngleEditBoxItem", BUnitType.Angle, Labels.Columnheader_SkewAngle, "Piers_SkewAngle");
            base.AddEditBoxColumnPier("AzimuthEditBoxItem", BUnitType.Angle, Labels.Columnheader_Azimuth, "Piers_Azimuth");
            var groundPierColumn = base.AddEditBoxColumnPier("DisplayGroundLevelEditBoxItem", BUnitType.Length, Labels.Columnheader_GroundElevation, "Piers_GroundElevation");
            if (Extension.Road.ParentProject.Source == RoadDataModel.Common.LandXMLProject.Sources.LandXML)
            {
                groundPierColumn.ReadOnly = true;
            }

            this.AddEditBoxColumnPier("PGLToGroundDistance", BUnitType.Length, Labels.Columnheader_PGLToGroundDistance, "Piers_PGLToGroundDistance");
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BridgeLayoutControl));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "BridgeLayoutControl";
            this.ResumeLayout(false);
        }
    }
}
