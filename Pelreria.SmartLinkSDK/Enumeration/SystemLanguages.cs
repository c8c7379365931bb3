/*
 * Two language slots: Primary is 0 and default, Secondary is 1.
 */
namespace Pelreria.Enumeration
{
	public enum SystemLanguages
	{
		Primary,
		Secondary
	}
}
