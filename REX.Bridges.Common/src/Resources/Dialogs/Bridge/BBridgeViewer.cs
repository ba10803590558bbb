/*
 * A road viewer that also draws the extension's bridge over the base paint and keeps it fitted to
 * the control. On load it turns the north picture by the road's Z rotation and sets the alignment
 * part from the road. On each paint it draws the bridge inside the TopLeft–BottomRight area, and
 * on resize it rescales and refreshes. None of this runs in the designer, and load and paint also
 * skip it when the road or bridge is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ELOC = REX.Bridges.Common.Resources.Strings.Bridge.EventsLog;
using IBS = REX.Bridges.Common.Resources.Strings.Bridge;
using IBM = REX.Bridges.Common.Resources.Dialogs.Bridge;

using RDM = RoadDataModel;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using REX.Common.Geometry;

using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Utilities.Tracing;
using REX.Bridges.Common.Utilities.ExtensionMethods;
using REX.Bridges.Common.Commands;
using REX.Bridges.Common.Resources.Maps;
using REX.Bridges.Common.Resources.Dialogs.Road;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	/// <summary>
	/// Summary description for BBridgeViewer.
	/// </summary>
	public class BBridgeViewer : BViewRoad
	{
		public BBridgeViewer()
		{
			InitializeComponent();

			// A resize then triggers a full repaint, so the bridge is redrawn at the new scale.
			ResizeRedraw = true;
		}
		public BBridgeViewer(BExtension extension)
			: base(extension)
		{
			InitializeComponent();

			ResizeRedraw = true;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (DesignMode == false && Extension.Road != null)
			{
				this.RotateNorthPicture(Extension.Road.ZRotationRad);
				this.SetAlignmentPart((RDM.Road.AlignmentPart)Extension.Road);
			}
		}

		protected override void OnPaintCore(object sender, PaintEventArgs pe)
		{
			// The base paints first, so the bridge lands on top of what it drew.
			base.OnPaintCore(sender, pe);

			if (DesignMode == false && Extension.Bridge != null)
			{
				Extension.Bridge.Draw(pe.Graphics, this.PaintSize, this.TopLeft, this.BottomRight);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			if (DesignMode == false)
			{
				this.RescaleAndRefresh();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The container exists only when components were added to it, so it is checked before
			// disposing.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBridgeViewer));
			this.SuspendLayout();
			// 
			// BBridgeViewer
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "BBridgeViewer";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region Fields

		private System.ComponentModel.IContainer components;
		#endregion
	}
}
