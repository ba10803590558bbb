/*
 * Members are fixed at 1 to 3, so the default value 0 matches none of them.
 */
namespace KernelOM
{
	public enum IRobotNonlinearLinkSemiAxisType
	{
		I_NLSAT_POSITIVE = 1,
		I_NLSAT_NEGATIVE = 2,
		I_NLSAT_ANY = 3
	}
}
