/*
 * Two values: NoTimeAndAttendance 0, the default, and TimeAndAttendance 1.
 */
namespace Pelreria.Enumeration
{
	public enum TimeAndAttendances
	{
		NoTimeAndAttendance,
		TimeAndAttendance
	}
}
