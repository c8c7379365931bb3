/*
 * Rights numbered 0 to 2; Visible is the default 0.
 */
namespace Pelreria.Enumeration
{
	public enum VisibilityRights
	{
		Visible,
		Invisible,
		ReadOnly
	}
}
