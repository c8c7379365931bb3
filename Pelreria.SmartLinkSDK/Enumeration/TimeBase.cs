/*
 * Time bases numbered 0 to 2, Base60hz as the default 0.
 */
namespace Pelreria.Enumeration
{
	public enum TimeBase
	{
		Base60hz,
		Base50hz,
		BaseXTAL
	}
}
