/*
 * Lists the environments a generation run can target; Engine exposes one as GenerationContext.
 */
namespace BrinoZa.Core.Generation
{
    public enum Context
    {
        StandAlone,
        Revit,
        Civil3D
    }
}
