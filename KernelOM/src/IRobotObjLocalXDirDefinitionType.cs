/*
 * No values are given, so the members are 0, 1 and 2 in order, and the enum's default is
 * UNDEFINED.
 */
namespace KernelOM
{
	public enum IRobotObjLocalXDirDefinitionType
	{
		I_OLXDDT_UNDEFINED,
		I_OLXDDT_CARTESIAN,
		I_OLXDDT_POLAR
	}
}
