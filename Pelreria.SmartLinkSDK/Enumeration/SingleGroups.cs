/*
 * Link kinds 0 to 2; Nonecomponentlink is 0, the default value.
 */
namespace Pelreria.Enumeration
{
	public enum SingleGroups
	{
		Nonecomponentlink,
		LinkToSingleComponent,
		LinkToGroupComponent
	}
}
