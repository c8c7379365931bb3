/*
 * Cab choices numbered 0 to 3, with NoSelection as default 0.
 */
namespace Pelreria.Enumeration
{
	public enum SelectCabs
	{
		NoSelection,
		Cab1,
		Cab2,
		Cab1And2
	}
}
