/*
 * Six format names numbered 0 to 5; HH_DDDDD is the default 0.
 */
namespace Pelreria.Enumeration
{
	public enum WiegandFormat
	{
		HH_DDDDD,
		HHHH_DDDDD,
		DDDDDDDD,
		DDDDDDDDDD,
		HH_HHHH,
		HHHH_HHHH
	}
}
