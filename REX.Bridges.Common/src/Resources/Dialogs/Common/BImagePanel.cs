/*
 * Paints Image over BackColor, shrunk to fit if needed and centred inside a 2-pixel margin plus
 * ImagePadding, and adds a one-pixel border in BorderColor. The fitted picture is cached as a
 * panel-sized bitmap in _SizedImageCore. That bitmap is built lazily on first paint, cleared when
 * Image changes, and disposed on resize so the next paint rebuilds it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	public class BImagePanel : BPanel
	{
		private Color _BorderColor = Color.Empty;
		private Image _Image;
		/// <summary>
		/// This is the cached bitmap drawn at (0,0); null means it must be rebuilt.
		/// </summary>
		private Image _SizedImageCore;
		/// <summary>
		/// Holds the size at which the image was last drawn into the cache.
		/// </summary>
		private Size _SizedSizeCore;
		private Padding _ImagePadding = new Padding(0);

		[DefaultValue("Empty")]
		public virtual Color BorderColor
		{
			get
			{
				return this._BorderColor;
			}
			set
			{
				this._BorderColor = value;
			}
		}

		public virtual Image Image
		{
			get
			{
				return this._Image;
			}
			set
			{
				if (value != this._Image)
				{
					this._Image = value;
					this._SizedImageCore = null;
					this.Invalidate();
				}
			}
		}

		protected virtual Image SizedImageCore
		{
			get
			{
				if (this._SizedImageCore == null)
				{
					// The bitmap is built the first time it is read after being cleared.
					this.SizedImageCore = this.GetSizedImageCore();
				}
				return this._SizedImageCore;
			}
			set
			{
				this._SizedImageCore = value;
			}
		}

		protected virtual Size SizedSizeCore
		{
			get
			{
				return this._SizedSizeCore;
			}
			set
			{
				this._SizedSizeCore = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		public virtual Padding ImagePadding
		{
			get
			{
				return this._ImagePadding;
			}
			set
			{
				this._ImagePadding = value;
			}
		}

		public BImagePanel()
		{
			this.InitializeControl();
		}

		public BImagePanel(REX.Bridges.Common.Extension.BExtension extension) : base(extension)
		{
			this.InitializeControl();
		}

		private void InitializeControl()
		{
			if (!base.DesignMode)
			{
				base.ResizeRedraw = true;
				base.DoubleBuffered = true;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The cached bitmap is transparent outside the image, so the background is filled
			// first.
			e.Graphics.FillRectangle(new SolidBrush(this.BackColor), 0, 0, base.Width, base.Height);
			if (this.SizedImageCore != null)
			{
				e.Graphics.DrawImage(this.SizedImageCore, 0, 0);
			}
			// The right and bottom edges use Width-1 and Height-1 because DrawRectangle covers one
			// pixel more than its size.
			e.Graphics.DrawRectangle(new Pen(this.BorderColor), 0, 0, base.Width - 1, base.Height - 1);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (this._SizedImageCore != null)
			{
				// The old bitmap is disposed because its size no longer matches the panel.
				this._SizedImageCore.Dispose();
			}
			this._SizedImageCore = null;
		}

		/// <summary>
		/// Returns null when there is no Image. A picture that fits is drawn at natural size and
		/// centred. A larger one is scaled by the smaller of the two ratios. For example, a 200x100
		/// image in a 100x40 area uses ratio 0.4, giving 80x40 drawn at x offset 10.
		/// </summary>
		protected virtual Image GetSizedImageCore()
		{
			Image image = null;
			if (this.Image != null)
			{
				int num = base.Width - 4 - this.ImagePadding.Horizontal;
				int num2 = base.Height - 4 - this.ImagePadding.Vertical;
				// When no cached bitmap exists, as when the getter builds one, the fit test
				// compares against the image's own size.
				int num3 = (this._SizedImageCore != null) ? this.SizedSizeCore.Width : this.Image.Width;
				int num4 = (this._SizedImageCore != null) ? this.SizedSizeCore.Height : this.Image.Height;
				int num5 = 0;
				int num6 = 0;
				int num7 = 0;
				int num8 = 0;
				if (num >= num3 && num2 >= num4)
				{
					num6 = this.Image.Height;
					num5 = this.Image.Width;
					num7 = (int)((double)(num - num5) / 2.0);
					num8 = (int)((double)(num2 - num6) / 2.0);
				}
				else if (this.Image.Width > num || this.Image.Height > num2)
				{
					num5 = Math.Min(num, this.Image.Width);
					num6 = Math.Min(num2, this.Image.Height);
					double num9 = (double)num5 / (double)this.Image.Width;
					double num10 = (double)num6 / (double)this.Image.Height;
					if (num9 < num10)
					{
						num6 = (int)((double)this.Image.Height * num9);
						num8 = (int)((double)(num2 - num6) / 2.0);
					}
					else
					{
						num5 = (int)((double)this.Image.Width * num10);
						num7 = (int)((double)(num - num5) / 2.0);
					}
				}
				// The bitmap covers the whole panel, so the offsets include the 2-pixel margin and
				// the padding.
				image = new Bitmap(base.Width, base.Height);
				using (Graphics graphics = Graphics.FromImage(image))
				{
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.DrawImage(this.Image, num7 + 2 + this.ImagePadding.Left, num8 + 2 + this.ImagePadding.Top, num5, num6);
					graphics.Flush();
				}
				this.SizedSizeCore = new Size(num5, num6);
			}
			return image;
		}

		/// <summary>
		/// Overridden with an empty body, so a change of extension does nothing here.
		/// </summary>
		protected override void OnExtensionChanged()
		{
		}
	}
}
