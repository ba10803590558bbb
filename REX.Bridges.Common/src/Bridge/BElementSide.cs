/*
 * Describes element sides as bit values. Single-bit members each take one position inside separate
 * bit groups: Inner/Outer, Left/Right, Front/Back, Top/Bottom, Horizontal/Vertical and
 * Tangent/Cross/Plane. Named combinations such as LeftInner or FrontRight are ORs of those bits,
 * so masking a combined side recovers its parts. BElementSides repeats the same bit values under
 * Flags, so casting between the two enums keeps each bit's meaning. BElementSetCount and
 * BStationCount are small counts that start at zero.
 */
namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// The numeric value is the count minus one (One is 0, Two is 1), so casting to int does not
    /// give the count.
    /// </summary>
    public enum BElementSetCount
    {
        One = 0,
        Two,
    }

    public enum BElementSide
    {
        #region Center

        /// <summary>
        /// Zero has no bits, so masking any side with Center always yields zero; test Center by
        /// equality instead.
        /// </summary>
        Center = 0,

        #endregion

        #region Left

        /// <summary>
        /// Left and Right are bits 4 and 5 (16 and 32); combinations keep these bits, e.g.
        /// FrontLeft is 256 | 16 = 272, so masking with Left still finds it.
        /// </summary>
        Left = 1 << 4,

        #endregion

        #region Right

        Right = 1 << 5,

        #endregion

        #region LeftInner

        /// <summary>
        /// C# allows an enum member to reference a later one; here 16 | 1 = 17.
        /// </summary>
        LeftInner = Left | Inner,

        #endregion

        #region RightInner

        RightInner = Right | Inner,

        #endregion

        #region LeftOuter

        LeftOuter = Left | Outer,

        #endregion

        #region RightOuter

        RightOuter = Right | Outer,

        #endregion

        #region Both

        /// <summary>
        /// Left and right.
        /// </summary>
        Both = Left | Right,

        #endregion

        #region Inner

        /// <summary>
        /// Inner and Outer take the lowest bits (1 and 2), below Left and Right, so LeftOuter = 16
        /// | 2 = 18 has no overlap.
        /// </summary>
        Inner = 1 << 0,

        #endregion

        #region Outer

        Outer = 1 << 1,

        #endregion

        #region Front

        /// <summary>
        /// Front and Back are bits 8 and 9 (256 and 512); FrontRight is 256 | 32 = 288.
        /// </summary>
        Front = 1 << 8,

        #endregion

        #region Back

        Back = 1 << 9,

        #endregion

        #region FrontLeft

        FrontLeft = Front | Left,

        #endregion

        #region FrontRight

        FrontRight = Front | Right,

        #endregion

        #region BackLeft

        BackLeft = Back | Left,

        #endregion

        #region BackRight

        BackRight = Back | Right,

        #endregion

        #region Top

        /// <summary>
        /// Top and Bottom are bits 12 and 13 (4096 and 8192).
        /// </summary>
        Top = 1 << 12,

        #endregion

        #region Bottom

        Bottom = 1 << 13,

        #endregion

        #region Horizontal

        /// <summary>
        /// Horizontal and Vertical are bits 16 and 17; TopHorizontal is 4096 | 65536 = 69632.
        /// </summary>
        Horizontal = 1 << 16,

        #endregion

        #region Vertical

        Vertical = 1 << 17,

        #endregion

        #region Tangent

        /// <summary>
        /// Tangent, Cross and Plane use bits 20 to 22, above every other group.
        /// </summary>
        Tangent = 1 << 20,

        #endregion

        #region Cross

        Cross = 1 << 21,

        #endregion

        #region Plane

        Plane = 1 << 22,

        #endregion

        #region LeftVertical

        LeftVertical = Left | Vertical,

        #endregion

        #region PlaneVertical

        PlaneVertical = Tangent | Vertical,

        #endregion

        #region RightVertical

        RightVertical = Right | Vertical,

        #endregion

        #region FrontVertical

        FrontVertical = Front | Vertical,

        #endregion

        #region CrossVertical

        CrossVertical = Cross | Vertical,

        #endregion

        #region BackVertical

        /// <summary>
        /// Back | Vertical, so BackVertical is distinct from Vertical.
        /// </summary>
        BackVertical = Back | Vertical,

        #endregion

        #region TopHorizontal

        TopHorizontal = Top | Horizontal,

        #endregion

        #region TangentHorizontal

        TangentHorizontal = Tangent | Horizontal,

        #endregion

        #region BottomHorizontal

        BottomHorizontal = Bottom | Horizontal,

        #endregion
    }

    /// <summary>
    /// Unlike BElementSide, this type is marked Flags, so ToString lists combined names. Each
    /// member has the same bit value as its BElementSide namesake.
    /// </summary>
    [System.Flags]
    public enum BElementSides
    {
        #region Center

        /// <summary>
        /// BElementSide.Center에 대응한다.
        /// </summary>
        Center = 0,

        #endregion

        #region Inner

        /// <summary>
        /// BElementSide.Inner에 대응한다.
        /// </summary>
        Inner = 1 << 0,

        #endregion

        #region Outer

        /// <summary>
        /// BElementSide.Outer에 대응한다.
        /// </summary>
        Outer = 1 << 1,

        #endregion

        #region Left

        /// <summary>
        /// BElementSide.Left에 대응한다.
        /// </summary>
        Left = 1 << 4,

        #endregion

        #region Right

        /// <summary>
        /// BElementSide.Right에 대응한다.
        /// </summary>
        Right = 1 << 5,

        #endregion

        #region Front

        /// <summary>
        /// BElementSide.Front에 대응한다.
        /// </summary>
        Front = 1 << 8,

        #endregion

        #region Back

        /// <summary>
        /// BElementSide.Back에 대응한다.
        /// </summary>
        Back = 1 << 9,

        #endregion

        #region Top

        /// <summary>
        /// BElementSide.Top에 대응한다.
        /// </summary>
        Top = 1 << 12,

        #endregion

        #region Bottom

        /// <summary>
        /// BElementSide.Bottom에 대응한다.
        /// </summary>
        Bottom = 1 << 13,

        #endregion

        #region Horizontal

        /// <summary>
        /// BElementSide.Horizontal에 대응한다.
        /// </summary>
        Horizontal = 1 << 16,

        #endregion

        #region Vertical

        /// <summary>
        /// BElementSide.Vertical에 대응한다.
        /// </summary>
        Vertical = 1 << 17,

        #endregion

        #region Tangent

        /// <summary>
        /// BElementSide.Tangent에 대응한다.
        /// </summary>
        Tangent = 1 << 20,

        #endregion

        #region Cross

        /// <summary>
        /// BElementSide.Cross에 대응한다.
        /// </summary>
        Cross = 1 << 21,

        #endregion

        #region Plane

        /// <summary>
        /// BElementSide.Plane에 대응한다.
        /// </summary>
        Plane = 1 << 22,

        #endregion
    }

    /// <summary>
    /// Zero-based like BElementSetCount: Two has the numeric value 1.
    /// </summary>
    public enum BStationCount
    {
        One = 0,
        Two,
    }
}
