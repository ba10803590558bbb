using System.Collections.Generic;
using System.Windows.Forms;
using REX.Bridges.Common.Extension.UserPreferences;

namespace REX.Bridges.Common.Application
{
    /// <summary>
    /// Edits the user preferences of the road width: the cross section codes that mark the road's
    /// edges, per country kit. Edits stay in the grid until CopyDataToUserPreferences.
    /// </summary>
    public class RoadWidthUserPreferences : UserControl
    {
        private BUserPreferences _UserPreferences;
        private readonly DataGridView _CodesGrid;

        public RoadWidthUserPreferences()
        {
            _CodesGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true };
            _CodesGrid.Columns.Add("CountryKitName", "Country kit");
            _CodesGrid.Columns.Add("Code", "Code");
            Controls.Add(_CodesGrid);
        }

        public virtual void Initialize(BUserPreferences userPreferences)
        {
            _UserPreferences = userPreferences;
            ReInitialize();
        }

        /// <summary>
        /// Fills the grid again from the stored preferences, dropping unsaved edits.
        /// </summary>
        public virtual void ReInitialize()
        {
            _CodesGrid.Rows.Clear();
            var section = CodesSection;
            if (section == null)
            {
                return;
            }
            foreach (var code in section.Codes)
            {
                _CodesGrid.Rows.Add(code.CountryKitName, code.Code);
            }
        }

        /// <summary>
        /// Replaces the stored codes with the grid's rows.
        /// </summary>
        public virtual void CopyDataToUserPreferences()
        {
            var section = CodesSection;
            if (section == null)
            {
                return;
            }
            var codes = new List<CrossSectionCode>();
            foreach (DataGridViewRow row in _CodesGrid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                var code = row.Cells[1].Value as string;
                if (!string.IsNullOrEmpty(code))
                {
                    codes.Add(new CrossSectionCode(row.Cells[0].Value as string, code));
                }
            }
            section.Codes.Clear();
            section.Codes.AddRange(codes);
        }

        private CrossSectionCodesSection CodesSection
        {
            get
            {
                BUserPreferencesSection section;
                if (_UserPreferences == null || !_UserPreferences.SettingsDictionary.TryGetValue(BUserPreferences.CrossSectionCodesKey, out section))
                {
                    return null;
                }
                return section as CrossSectionCodesSection;
            }
        }
    }
}
