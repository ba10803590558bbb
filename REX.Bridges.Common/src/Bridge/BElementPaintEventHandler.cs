using System.Drawing;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Provides the image with which an element is painted.
    /// </summary>
    public delegate Image BElementPaintEventHandler(object sender, BElementPaintEventArgs e);
}
