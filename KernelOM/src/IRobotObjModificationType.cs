/*
 * Values are set explicitly and are out of order, so the default value 0 matches none of the
 * members.
 */
namespace KernelOM
{
	public enum IRobotObjModificationType
	{
		I_OMT_NONE = 17,
		I_OMT_EXTRUSION = 7,
		I_OMT_LATHE = 8,
		I_OMT_PYRAMID = 9
	}
}
