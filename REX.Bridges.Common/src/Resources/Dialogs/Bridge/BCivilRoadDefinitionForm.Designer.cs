namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    partial class BCivilRoadDefinitionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BCivilRoadDefinitionForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ButtonEdit = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ButtonOptions = new System.Windows.Forms.Button();
            this.topLbl = new System.Windows.Forms.Label();
            this.topologyProfileCombo = new System.Windows.Forms.ComboBox();
            this.ProfileName = new System.Windows.Forms.Label();
            this.AlignmentName = new System.Windows.Forms.Label();
            this.AlignmentLbl = new System.Windows.Forms.Label();
            this.regionLbl = new System.Windows.Forms.Label();
            this.profileLbl = new System.Windows.Forms.Label();
            this.baseLineLbl = new System.Windows.Forms.Label();
            this.corridorRegionCombo = new System.Windows.Forms.ComboBox();
            this.corridorBaseLineCombo = new System.Windows.Forms.ComboBox();
            this.corridorCombo = new System.Windows.Forms.ComboBox();
            this.corridorLbl = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ButtonEdit);
            this.panel1.Controls.Add(this.ButtonCancel);
            this.panel1.Controls.Add(this.ButtonOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ButtonEdit
            // 
            resources.ApplyResources(this.ButtonEdit, "ButtonEdit");
            this.ButtonEdit.Name = "ButtonEdit";
            this.ButtonEdit.UseVisualStyleBackColor = true;
            this.ButtonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            resources.ApplyResources(this.ButtonOK, "ButtonOK");
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.ButtonOptions);
            this.groupBox1.Controls.Add(this.topLbl);
            this.groupBox1.Controls.Add(this.topologyProfileCombo);
            this.groupBox1.Controls.Add(this.ProfileName);
            this.groupBox1.Controls.Add(this.AlignmentName);
            this.groupBox1.Controls.Add(this.AlignmentLbl);
            this.groupBox1.Controls.Add(this.regionLbl);
            this.groupBox1.Controls.Add(this.profileLbl);
            this.groupBox1.Controls.Add(this.baseLineLbl);
            this.groupBox1.Controls.Add(this.corridorRegionCombo);
            this.groupBox1.Controls.Add(this.corridorBaseLineCombo);
            this.groupBox1.Controls.Add(this.corridorCombo);
            this.groupBox1.Controls.Add(this.corridorLbl);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ButtonOptions
            // 
            resources.ApplyResources(this.ButtonOptions, "ButtonOptions");
            this.ButtonOptions.Name = "ButtonOptions";
            this.ButtonOptions.UseVisualStyleBackColor = true;
            this.ButtonOptions.Click += new System.EventHandler(this.ButtonOptions_Click);
            // 
            // topLbl
            // 
            resources.ApplyResources(this.topLbl, "topLbl");
            this.topLbl.Name = "topLbl";
            // 
            // topologyProfileCombo
            // 
            this.topologyProfileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.topologyProfileCombo.FormattingEnabled = true;
            resources.ApplyResources(this.topologyProfileCombo, "topologyProfileCombo");
            this.topologyProfileCombo.Name = "topologyProfileCombo";
            // 
            // ProfileName
            // 
            resources.ApplyResources(this.ProfileName, "ProfileName");
            this.ProfileName.Name = "ProfileName";
            // 
            // AlignmentName
            // 
            resources.ApplyResources(this.AlignmentName, "AlignmentName");
            this.AlignmentName.Name = "AlignmentName";
            // 
            // AlignmentLbl
            // 
            resources.ApplyResources(this.AlignmentLbl, "AlignmentLbl");
            this.AlignmentLbl.Name = "AlignmentLbl";
            // 
            // regionLbl
            // 
            resources.ApplyResources(this.regionLbl, "regionLbl");
            this.regionLbl.Name = "regionLbl";
            // 
            // profileLbl
            // 
            resources.ApplyResources(this.profileLbl, "profileLbl");
            this.profileLbl.Name = "profileLbl";
            // 
            // baseLineLbl
            // 
            resources.ApplyResources(this.baseLineLbl, "baseLineLbl");
            this.baseLineLbl.Name = "baseLineLbl";
            // 
            // corridorRegionCombo
            // 
            this.corridorRegionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.corridorRegionCombo.FormattingEnabled = true;
            resources.ApplyResources(this.corridorRegionCombo, "corridorRegionCombo");
            this.corridorRegionCombo.Name = "corridorRegionCombo";
            this.corridorRegionCombo.SelectedIndexChanged += new System.EventHandler(this.corridorRegionCombo_SelectedIndexChanged);
            // 
            // corridorBaseLineCombo
            // 
            this.corridorBaseLineCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.corridorBaseLineCombo.FormattingEnabled = true;
            resources.ApplyResources(this.corridorBaseLineCombo, "corridorBaseLineCombo");
            this.corridorBaseLineCombo.Name = "corridorBaseLineCombo";
            this.corridorBaseLineCombo.SelectedIndexChanged += new System.EventHandler(this.corridorBaseLineCombo_SelectedIndexChanged);
            // 
            // corridorCombo
            // 
            this.corridorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.corridorCombo.FormattingEnabled = true;
            resources.ApplyResources(this.corridorCombo, "corridorCombo");
            this.corridorCombo.Name = "corridorCombo";
            this.corridorCombo.SelectedIndexChanged += new System.EventHandler(this.corridorCombo_SelectedIndexChanged);
            // 
            // corridorLbl
            // 
            resources.ApplyResources(this.corridorLbl, "corridorLbl");
            this.corridorLbl.Name = "corridorLbl";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "BCivilRoadDefinitionForm";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox corridorCombo;
        private System.Windows.Forms.Label corridorLbl;
        private System.Windows.Forms.Label regionLbl;
        private System.Windows.Forms.Label profileLbl;
        private System.Windows.Forms.Label baseLineLbl;
        private System.Windows.Forms.ComboBox corridorRegionCombo;
        private System.Windows.Forms.ComboBox corridorBaseLineCombo;
        private System.Windows.Forms.Label AlignmentName;
        private System.Windows.Forms.Label AlignmentLbl;
        private System.Windows.Forms.Label ProfileName;
        private System.Windows.Forms.Label topLbl;
        private System.Windows.Forms.ComboBox topologyProfileCombo;
        private System.Windows.Forms.Button ButtonEdit;
        private System.Windows.Forms.Button ButtonOptions;




    }
}
