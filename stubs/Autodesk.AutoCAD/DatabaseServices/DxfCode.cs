// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): type codes of typed values (the DXF group codes).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DxfCode
    {
        Text = 1,
        BinaryChunk = 310,
        ExtendedDataAsciiString = 1000,
        ExtendedDataRegAppName = 1001
    }
}
