/*
 * Door choices 0 to 2; with no empty member, default 0 is Door1.
 */
namespace Pelreria.Enumeration
{
	public enum SelectDoors
	{
		Door1,
		Door2,
		Door1And2
	}
}
