using RoabrinoZaViewer.Data;

namespace BrinoZa.Components.Viewer.Data
{
    /// <summary>
    /// Element of the horizontal alignment a point lies on.
    /// </summary>
    public interface IHorizontalElement : IElement
    {
    }
}
