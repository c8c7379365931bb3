/*
 * Three properties numbered 0 to 2, Prompt being the default 0.
 */
namespace Pelreria.Enumeration
{
	public enum SiteAssignationProperties
	{
		Prompt,
		Mandatory,
		Disable
	}
}
