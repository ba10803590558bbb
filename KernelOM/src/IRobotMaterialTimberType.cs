/*
 * Timber material codes 0 to 5, including two older variants.
 */
namespace KernelOM
{
    public enum IRobotMaterialTimberType
    {
        I_MTT_NORMAL = 0,
        I_MTT_GLUE_LAMINATED = 1,
        I_MTT_KERTO_S = 2,
        I_MTT_KERTO_Q = 3,
        I_MTT_KERTO_S_OLD = 4,
        I_MTT_KERTO_Q_OLD = 5
    }
}
