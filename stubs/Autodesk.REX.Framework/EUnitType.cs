// Stand-in for the extension framework (Autodesk.REX.Framework): unit kinds, under every name the parts use
// (unit categories, engine kinds and the DFM's unit types).
namespace Autodesk.REX.Framework
{
    public enum EUnitType
    {
        SCT_UDEFT_NONE = 0,
        SCT_UDEFT_LENGTH = 1,
        SCT_UDEFT_ANGLE = 2,
        UDT_PERCENT = 3,
        SCT_UDEFT_STRING = 4,
        LENGTH = SCT_UDEFT_LENGTH,
        Length = SCT_UDEFT_LENGTH,
        ANGLE = SCT_UDEFT_ANGLE,
        Angle = SCT_UDEFT_ANGLE,
        Text = SCT_UDEFT_STRING,
        REXDFMUT_LengthClassic = 5,
        REXDFMUT_NewLengthClassic = 6,
        REXDFMUT_AngleFirstType = 9,
        REXDFMUT_AngleSecondType = 10,
        REXDFMUT_Percentage = 11,
        REXDFMUT_STATION = 56
    }
}
