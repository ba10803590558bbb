/*
 * Enumerations of bridge part kinds, with Any as zero, and of reference kinds, with None as zero.
 */
using REX.DBridgeContinuousGirders.Resources.Strings;

namespace REX.DBridgeContinuousGirders.Main
{
    public enum PartTypeEnum
    {
        Any = 0,
        Abutment,
        Pier,
        Bearing,
        GirderSet,
        GirderType,
        Deck,
        Roadway,
        Barrier,
        GenerationSetting
    }

    public enum ReferenceType
    {
        None = 0,
        Previous,
        First,
        Auto,
        This
    }
}
