/*
 * Sectors start at 1, so RollCallSector8 is 8 and 0 has no name.
 */
namespace Pelreria.Enumeration
{
	public enum RollCallSectors
	{
		RollCallSector1 = 1,
		RollCallSector2,
		RollCallSector3,
		RollCallSector4,
		RollCallSector5,
		RollCallSector6,
		RollCallSector7,
		RollCallSector8
	}
}
