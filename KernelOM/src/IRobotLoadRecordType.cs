/*
 * Lists load record kinds as integer codes, the type that IRobotLoadRecordMngr takes when it adds
 * or creates a record.
 */
namespace KernelOM
{
    using System.Runtime.InteropServices;

    public enum IRobotLoadRecordType
    {
        I_LRT_NODE_FORCE = 0,
        I_LRT_NODE_DISPLACEMENT = 1,
        I_LRT_BAR_DILATATION = 2,
        I_LRT_BAR_FORCE_CONCENTRATED = 3,
        I_LRT_BAR_MOMENT_DISTRIBUTED = 4,
        I_LRT_BAR_UNIFORM = 5,
        I_LRT_BAR_TRAPEZOIDALE = 6,
        /// <summary>
        /// FHidden hides this member in type library browsers, and I_LRT_DEAD below has the same
        /// value, 7.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        I_LRT_BAR_DEAD = 7,
        I_LRT_BAR_THERMAL = 8,
        I_LRT_LINEAR = 0x15,
        I_LRT_LINEAR_3D = 0x13,
        I_LRT_NODE_AUXILIARY = 20,
        I_LRT_POINT_AUXILIARY = 0x17,
        I_LRT_IN_3_POINTS = 0x16,
        I_LRT_PRESSURE = 0x18,
        I_LRT_THERMAL_IN_3_POINTS = 0x19,
        I_LRT_IN_CONTOUR = 0x1c,
        I_LRT_NODE_FORCE_MASS = 30,
        I_LRT_BAR_FORCE_CONCENTRATED_MASS = 0x21,
        I_LRT_BAR_UNIFORM_MASS = 0x23,
        I_LRT_BAR_TRAPEZOIDALE_MASS = 0x24,
        I_LRT_MASS_ACTIVATION = 0x27,
        I_LRT_SPECTRUM_VALUE = 40,
        I_LRT_UNIFORM = 0x1a,
        /// <summary>
        /// Several names share a value: 8 here and in I_LRT_BAR_THERMAL, 7 in I_LRT_DEAD and
        /// I_LRT_BAR_DEAD, and 0x17 in I_LRT_POINT_AUXILIARY and I_LRT_NODE_FORCE_IN_POINT. Because
        /// of this, ToString on such a value may return either name.
        /// </summary>
        I_LRT_THERMAL = 8,
        I_LRT_NODE_FORCE_IN_POINT = 0x17,
        I_LRT_LINEAR_ON_EDGES = 0x45,
        I_LRT_DEAD = 7,
        I_LRT_SURFACE_ON_OBJECT = 70,
        I_LRT_MOBILE_POINT_FORCE = 0x35,
        I_LRT_MOBILE_DISTRIBUTED = 0x37,
        I_LRT_NODE_VELOCITY = 10,
        I_LRT_NODE_ACCELERATION = 11
    }
}
