/*
 * Paints the themed tab-pane background when visual styles are available and places children
 * inside a fixed inset from its padding. When UseShadow is false the background is drawn at a size
 * from BTabPanel.GetSizeForNoShadow. Default margin, padding and size come from BDefaultValue.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BSingleTabPanel : BPanel
    {
        #region VisualStyles

        /// <summary>
        /// Returns null when visual styles are off or unsupported, or when the tab-pane element is
        /// not defined. These checks run on each access. Otherwise one renderer is created once and
        /// shared by all instances.
        /// </summary>
        public static VisualStyleRenderer VisualStyleRendererCore 
        { 
            get 
            {
                if (!System.Windows.Forms.Application.RenderWithVisualStyles || 
                    !VisualStyleRenderer.IsSupported || 
                    !VisualStyleRenderer.IsElementDefined(VisualStyleElementCore)) 
                { 
                    return null; 
                }
                if (_VisualStyleRendererCore == null) 
                {
                    _VisualStyleRendererCore = new VisualStyleRenderer(VisualStyleElementCore);
                }
                return _VisualStyleRendererCore;
            } 
        }

        #endregion VisualStyles

        #region Public properties

        [DefaultValue(true)]
        public virtual bool UseShadow
        {
            get { return _UseShadow; }
            set { _UseShadow = value; }
        }
        private bool _UseShadow = true;
        
        #endregion Public properties

        /// <summary>
        /// Without a renderer only the base painting shows.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            VisualStyleRenderer visualStyleRenderer = VisualStyleRendererCore;
            if (visualStyleRenderer != null)
            {
                Size visualstyleRenderSize = UseShadow ? Size : BTabPanel.GetSizeForNoShadow(Size);
                Rectangle fillRectangle = new Rectangle(Point.Empty, visualstyleRenderSize);
                visualStyleRenderer.DrawBackground(e.Graphics, fillRectangle);
            }
        }

        #region Constructors

        public BSingleTabPanel()
            : base() { }

        #endregion Constructors

        #region Declaration

        private static readonly Padding BMargin = BDefaultValue.Forms.BSingleTabPanel.BMargin;
        private static readonly Padding BPadding = BDefaultValue.Forms.BSingleTabPanel.BPadding;
        private static readonly Size BSize = BDefaultValue.Forms.BSingleTabPanel.BSize;

        protected static readonly VisualStyleElement VisualStyleElementCore = VisualStyleElement.Tab.Pane.Normal;
        private static VisualStyleRenderer _VisualStyleRendererCore = null;

        #endregion Declaration

        #region Layout

        protected override Padding DefaultMargin { get { return BMargin; } }
        protected override Padding DefaultPadding { get { return BPadding; } }
        protected override Size DefaultSize { get { return BSize; } }

        /// <summary>
        /// Children sit 4 pixels in from the left, 2 from the top, and 4 from the right and bottom,
        /// inside Padding, with width and height never below zero. For example, at 100 by 50 with
        /// padding 3 this gives (7, 5, 86, 38).
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get 
            { 
                return new Rectangle(Padding.Left + 4, Padding.Top + 2,
                                     BExMath.Max(Width - Padding.Horizontal - 8, 0),
                                     BExMath.Max(Height - Padding.Vertical - 6, 0));
            }
        }

        #endregion Layout
    }
}
