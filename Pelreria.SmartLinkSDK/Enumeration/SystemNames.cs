/*
 * Three names numbered 0 to 2; Global is the default 0.
 */
namespace Pelreria.Enumeration
{
	public enum SystemNames
	{
		Global,
		Corporate,
		SE
	}
}
