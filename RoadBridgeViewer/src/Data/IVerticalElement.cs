using RoabrinoZaViewer.Data;

namespace BrinoZa.Components.Viewer.Data
{
    /// <summary>
    /// Element of the vertical alignment a point lies on.
    /// </summary>
    public interface IVerticalElement : IElement
    {
    }
}
