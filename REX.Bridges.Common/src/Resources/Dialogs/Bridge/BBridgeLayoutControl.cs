/*
 * Shows a bridge's abutments and piers in two grids beside a road plan view, and keeps one marker
 * per support on that view. On load it lets subclasses add the grid columns, then hooks the
 * extension's bridge-changing and bridge-changed events and binds to the current bridge. The
 * changing handler unhooks and unbinds the old lists; the changed handler hooks and binds the new
 * ones. List change events then add, replace or remove markers, tracked in a map from support to
 * marker id. Editing certain columns in the first row can, after a yes/no prompt, copy that value
 * down to every other row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Resources.Dialogs.Road;
using BViewRoad = REX.Bridges.Common.Resources.Dialogs.Road.BViewRoad;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public partial class BBridgeLayoutControl : BUserControl
    {
        /// <summary>
        /// Set by the CellParsing handler to the data property of the column the user last
        /// committed. OnElementsListChanged offers the copy only when a first-row change matches
        /// this name, so changes to other properties never prompt.
        /// </summary>
        private string _CopyFromFirstDataPropertyName;

        /// <summary>
        /// Maps each support to the id the road view returned for its marker, so that marker can be
        /// replaced or removed when its support changes or leaves its list.
        /// </summary>
        private Dictionary<BSupport, int> _markerList = new Dictionary<BSupport, int>();

        #region Constructors
        public BBridgeLayoutControl()
        {
            InitializeComponent();
        }

        public BBridgeLayoutControl(BExtension extension)
            : base(extension)
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Remove, Clear and Arrange need at least one pier; the Add button is not touched here.
        /// </summary>
        protected virtual void PresetButtonsEnabled()
        {
            bool noPier = Bridge.WithPiers.Piers.Count < 1;
            _PiersRemoveButton.Enabled = !noPier;
            _PiersClearButton.Enabled = !noPier;
            _PiersArrangeButton.Enabled = !noPier;
        }
        #region UI update
        protected virtual void OnExtensionDataBridgeChanging(object sender, EventArgs e)
        {
            OnExtensionDataBridgeChanging();
        }

        /// <summary>
        /// Removes exactly the four handlers that OnExtensionDataBridgeChanged adds, so the current
        /// lists stop driving this control, and unbinds both grids before the bridge is replaced.
        /// The road and markers are then redrawn from whatever Bridge returns at this point.
        /// </summary>
        protected virtual void OnExtensionDataBridgeChanging()
        {
            if (Bridge != null)
            {
                Bridge.WithAbutments.Abutments.ListChanged -= OnBridgeAbutmentsChanged;
                Bridge.WithPiers.Piers.ListChanged -= OnBridgePiersChanged;
                Bridge.WithPiers.Piers.ListChanged -= OnElementsListChanged;
                Bridge.WithAbutments.Abutments.ListChanged -= OnElementsListChanged;

                _AbutmentsDataGridView.DataSource = null;
                _PiersDataGridView.DataSource = null;

                PresetButtonsEnabled();

                ReloadDataDraw();
                DrawMarkers();
            }
        }

        protected virtual void OnExtensionDataBridgeChanged(object sender, EventArgs e)
        {
            OnExtensionDataBridgeChanged();
        }

        /// <summary>
        /// Each list gets its own marker handler plus the shared copy handler; the changing handler
        /// must mirror these four subscriptions, or handlers would run twice after a second change.
        /// </summary>
        protected virtual void OnExtensionDataBridgeChanged()
        {
            if (Bridge != null)
            {
                Bridge.WithAbutments.Abutments.ListChanged += OnBridgeAbutmentsChanged;
                Bridge.WithPiers.Piers.ListChanged += OnBridgePiersChanged;
                Bridge.WithAbutments.Abutments.ListChanged += OnElementsListChanged;
                Bridge.WithPiers.Piers.ListChanged += OnElementsListChanged;

                _AbutmentsDataGridView.DataSource = Bridge.WithAbutments.Abutments;
                _PiersDataGridView.DataSource = Bridge.WithPiers.Piers;

                PresetButtonsEnabled();

                ReloadDataDraw();
                DrawMarkers();
            }
        }
        #endregion
        #region _DataGridview events
        /// <summary>
        /// Column auto-generation is turned off before AddColumnsInternal so the grids show only
        /// the explicitly added columns. Columns exist before display indexes are refreshed and
        /// before the grids are bound. The extension data is touched only outside design mode.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _AbutmentsDataGridView.AutoGenerateColumns = false;
            _PiersDataGridView.AutoGenerateColumns = false;

            _AbutmentsDataGridView.CellParsing += OnDataGridViewCellValuePushed;
            _PiersDataGridView.CellParsing += OnDataGridViewCellValuePushed;

            _AbutmentsDataGridView.ScrollBars = ScrollBars.Both;
            _PiersDataGridView.ScrollBars = ScrollBars.Both;

            AddColumnsInternal();

            BEx.RefreshDisplayIndexes(_AbutmentsDataGridView);
            BEx.RefreshDisplayIndexes(_PiersDataGridView);

            if (!DesignMode)
            {
                // Rotation is passed as stored, in radians.
                _ViewRoad.RotateNorthPicture(this.Extension.Data.Road.ZRotationRad);
                this.Extension.Data.BridgeChanging += OnExtensionDataBridgeChanging;
                this.Extension.Data.BridgeChanged += OnExtensionDataBridgeChanged;
                OnExtensionDataBridgeChanged();
            }

        }

        /// <summary>
        /// Handles CellParsing, which fires while an edited value is being parsed and before it
        /// reaches the bound item, so the property name is recorded before the ItemChanged that the
        /// commit raises.
        /// </summary>
        protected virtual void OnDataGridViewCellValuePushed(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView != null)
            {
                DataGridViewColumn dataGridViewColumn = dataGridView.Columns[e.ColumnIndex];
                _CopyFromFirstDataPropertyName = dataGridViewColumn.DataPropertyName;
            }
        }
        #endregion

        /// <summary>
        /// Clears all markers on the view, then adds one for every pier and every abutment of the
        /// current bridge.
        /// </summary>
        private void DrawMarkers()
        {
            _ViewRoad.ClearMarket();

            foreach (BPier pier in (Bridge as IBridgeWithPiers).Piers)
            {
                SetRoadMarker(pier, BViewRoad.Marker.MarkerTypeEnum.Pier);
            }

            foreach (BAbutment abutment in (Bridge as IBridgeWithAbutments).Abutments)
            {
                SetRoadMarker(abutment, BViewRoad.Marker.MarkerTypeEnum.Abutment);
            }
        }

        private void SetRoadMarker(BSupport dp, BViewRoad.Marker.MarkerTypeEnum markerType)
        {
            // A support already in the map has its old marker removed first, so each support keeps
            // one marker and the Add below never hits a duplicate key.
            if (_markerList.ContainsKey(dp))
            {
                ClearRoadMarker(dp);
            }

            // w1 and w2 are plan distances from the alignment point to the left and right edge
            // points. Example: alignment point (0,0) and left point (3,4) give w1 = 5.
            BCrossSection cs = Bridge.RoadWrapper.GetCrossSection(dp.Station, dp.SkewAngleForCrossSection);
            double w1 = Math.Sqrt(Math.Pow(cs.AlignmentPoint.X - cs.PointLeft.X, 2) + Math.Pow(cs.AlignmentPoint.Y - cs.PointLeft.Y, 2));
            double w2 = Math.Sqrt(Math.Pow(cs.AlignmentPoint.X - cs.PointRight.X, 2) + Math.Pow(cs.AlignmentPoint.Y - cs.PointRight.Y, 2));

            // Skew is kept in radians but the view takes degrees: π/6 becomes 30.
            double skewAngle = dp.SkewAngle * 180 / Math.PI;
            int? markerID = _ViewRoad.SetRoadMarker("", dp.StationInLandXMLUnits, BViewRoad.Marker.AngleType.SkewAngle, skewAngle,
                w1, w2, Bridge.RoadWrapper.Road, BViewRoad.ViewDirection.plane, markerType);
            // A null id means the view made no marker, so nothing is recorded and ClearRoadMarker
            // later skips this support.
            if (markerID != null) _markerList.Add(dp, (int)markerID);
        }

        private void ClearRoadMarker(BSupport dp)
        {
            if (_markerList.ContainsKey(dp))
            {
                _ViewRoad.ClearMarket(_markerList[dp]);
                _markerList.Remove(dp);
            }
        }

        /// <summary>
        /// The view is cleared and the alignment redrawn only when both a bridge and a road exist;
        /// otherwise its previous content stays.
        /// </summary>
        private void ReloadDataDraw()
        {
            if (Bridge != null && this.Extension.Data.Road != null)
            {
                _ViewRoad.ClearData();
                _ViewRoad.SetAlignmentPart(this.Extension.Data.Road);
            }
        }

        #region AddColumn
        /// <summary>
        /// Hook for subclasses to add grid columns through the helpers below; OnLoad calls it once,
        /// before binding. The base adds none, and with auto-generation off the grids would then
        /// have no columns.
        /// </summary>
        protected virtual void AddColumnsInternal()
        {
        }

        protected BDataGridViewEditBoxColumn AddEditBoxColumnPier(string dataPropertyName, BUnitType unitType, string headerText, string columnName)
        {
            return this.AddEditBoxColumnCore(_PiersDataGridView, dataPropertyName, unitType, headerText, columnName);
        }

        protected BDataGridViewEditBoxColumn AddEditBoxColumnAbutment(string dataPropertyName, BUnitType unitType, string headerText, string columnName)
        {
            return this.AddEditBoxColumnCore(_AbutmentsDataGridView, dataPropertyName, unitType, headerText, columnName);
        }

        protected BDataGridViewComboBoxColumn AddComboBoxColumnPier(string dataPropertyName, BUnitType unitType, string headerText, string columnName)
        {
            return this.AddComboBoxColumnCore(_PiersDataGridView, dataPropertyName, unitType, headerText, columnName);
        }

        protected BDataGridViewComboBoxColumn AddComboBoxColumnAbutment(string dataPropertyName, BUnitType unitType, string headerText, string columnName)
        {
            return this.AddComboBoxColumnCore(_AbutmentsDataGridView, dataPropertyName, unitType, headerText, columnName);
        }

        /// <summary>
        /// The unit type goes to the column's constructor; the column binds to dataPropertyName and
        /// is right-aligned.
        /// </summary>
        private BDataGridViewEditBoxColumn AddEditBoxColumnCore(DataGridView dataGrid, string dataPropertyName, BUnitType unitType, string headerText, string columnName)
        {
            BDataGridViewEditBoxColumn result = new BDataGridViewEditBoxColumn(unitType);
            result.DataPropertyName = dataPropertyName;
            result.HeaderText = headerText;
            result.Name = columnName;
            result.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGrid.Columns.Add(result);
            return result;
        }

        private BDataGridViewComboBoxColumn AddComboBoxColumnCore(DataGridView dataGrid, string dataPropertyName, BUnitType unitType, string headerText, string columnName)
        {
            BDataGridViewComboBoxColumn result = new BDataGridViewComboBoxColumn(unitType);
            result.DataPropertyName = dataPropertyName;
            result.HeaderText = headerText;
            result.Name = columnName;
            result.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGrid.Columns.Add(result);
            return result;
        }
        #endregion

        /// <summary>
        /// For ItemAdded and ItemChanged, NewIndex is the affected row, so that abutment's marker
        /// is placed or replaced. A deleted item has no index left, so for ItemDeleted and Reset
        /// the map is scanned for abutments no longer in the list.
        /// </summary>
        protected virtual void OnBridgeAbutmentsChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemChanged)
            {
                var dp = (Bridge as IBridgeWithAbutments).Abutments[e.NewIndex];
                SetRoadMarker(dp, BViewRoad.Marker.MarkerTypeEnum.Abutment);
            }
            if (e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.Reset)
            {
                // The keys are copied first because ClearRoadMarker removes entries from
                // _markerList, and changing a dictionary while enumerating it throws.
                Dictionary<BSupport, int> toCheck = new Dictionary<BSupport, int>();
                foreach (BSupport dp in _markerList.Keys)
                {
                    toCheck.Add(dp, _markerList[dp]);
                }
                foreach (BSupport dp in toCheck.Keys)
                {
                    if (dp is BAbutment && !(Bridge as IBridgeWithAbutments).Abutments.Contains(dp as BAbutment))
                    {
                        ClearRoadMarker(dp);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling as for abutments, limited to piers; afterwards the buttons are refreshed
        /// because the pier count may have reached or left zero.
        /// </summary>
        protected virtual void OnBridgePiersChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemChanged)
            {
                var dp = Bridge.WithPiers.Piers[e.NewIndex];
                SetRoadMarker(dp, BViewRoad.Marker.MarkerTypeEnum.Pier);
            }
            if (e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.Reset)
            {
                Dictionary<BSupport, int> toCheck = new Dictionary<BSupport, int>();
                foreach (BSupport dp in _markerList.Keys)
                {
                    toCheck.Add(dp, _markerList[dp]);
                }
                foreach (BSupport dp in toCheck.Keys)
                {
                    if (dp is BPier && !(Bridge as IBridgeWithPiers).Piers.Contains(dp as BPier))
                    {
                        ClearRoadMarker(dp);
                    }
                }
            }
            PresetButtonsEnabled();
        }

        protected virtual void OnPiersAddButtonClick(object sender, EventArgs e)
        {
            (Bridge as IBridgeWithPiers).AddPier();
        }

        protected virtual void OnPiersRemoveButtonClick(object sender, EventArgs e)
        {
            // Row indexes are passed in the order SelectedRows yields them, with no sorting here.
            List<int> indexes = new List<int>(_PiersDataGridView.SelectedRows.Count);
            foreach (DataGridViewRow row in _PiersDataGridView.SelectedRows)
            {
                indexes.Add(row.Index);
            }
            (Bridge as IBridgeWithPiers).RemovePiers(indexes);
        }

        protected virtual void OnPiersClearButtonClick(object sender, EventArgs e)
        {
            (Bridge as IBridgeWithPiers).ClearPiers();
        }

        protected virtual void OnPiersArrangeButtonClick(object sender, EventArgs e)
        {
            (Bridge as IBridgeWithPiers).ArrangePiers();
        }

        #endregion

        #region Property
        /// <summary>
        /// Read from the extension on every access, so it always follows the bridge the extension
        /// currently holds.
        /// </summary>
        public virtual BBridge Bridge
        {
            get { return Extension.Bridge; }
        }

        protected DataGridView PiersDataGridView
        {
            get { return _PiersDataGridView; }
        }

        protected DataGridView AbutmentsDataGridView
        {
            get { return _AbutmentsDataGridView; }
        }
        #endregion

        /// <summary>
        /// Shared by both lists; sender tells which one changed. It acts only on an ItemChanged of
        /// row 0 whose property is the one the user just committed and is one of the three named
        /// properties. The prompt appears only when the list has more than one item.
        /// </summary>
        private void OnElementsListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged
                && e.PropertyDescriptor != null && e.NewIndex == 0
                && e.PropertyDescriptor.Name == _CopyFromFirstDataPropertyName)
            {
                if (e.PropertyDescriptor.Name == "SkewAngleEditBoxItem" ||
                    e.PropertyDescriptor.Name == "AzimuthEditBoxItem" ||
                    e.PropertyDescriptor.Name == "DisplayGroundLevelEditBoxItem")
                {
                    // Whichever cast succeeds tells which list raised the event; the other stays
                    // null.
                    ICollection<BPier> piers = sender as ICollection<BPier>;
                    ICollection<BAbutment> abutments = sender as ICollection<BAbutment>;
                    if (piers != null && piers.Count > 1)
                    {
                        if (MessageBox.Show(string.Format(Texts.MSG_COPYDATACOLUMN, Texts.MSG_Piers), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            CopyFromFirstRow(_PiersDataGridView, e.PropertyDescriptor.Name);
                        }
                    }
                    else if (abutments != null && abutments.Count > 1)
                    {
                        if (MessageBox.Show(string.Format(Texts.MSG_COPYDATACOLUMN, Texts.MSG_Abutments), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            CopyFromFirstRow(_AbutmentsDataGridView, e.PropertyDescriptor.Name);
                        }
                    }
                }

            }
        }

        #region Helper
        /// <summary>
        /// Looks up the first column bound to the given property and leaves the grid unchanged if
        /// none is found. It then writes row 0's cell value into every later row. Example: with
        /// three rows and 15 in row 0, rows 1 and 2 get 15. Those writes are to rows whose index is
        /// above 0, so OnElementsListChanged does not prompt for them.
        /// </summary>
        protected virtual void CopyFromFirstRow(DataGridView dataGridView, string name)
        {
            int index = -1;
            for (int i = 0; i < dataGridView.Columns.Count; ++i)
            {
                if (dataGridView.Columns[i].DataPropertyName == name)
                {
                    index = i;
                    break;
                }
            }
            if (index > -1)
            {
                for (int i = 1; i < dataGridView.Rows.Count; ++i)
                {
                    dataGridView.Rows[i].Cells[index].Value = dataGridView.Rows[0].Cells[index].Value;
                }
            }
        }
        #endregion
    }
}
