/*
 * Ten actions numbered 0 to 9; NoAction, 0, is the default value.
 */
namespace Pelreria.Enumeration
{
	public enum TripleSwipeAction
	{
		NoAction,
		ArmingAlarmSystemOrPartition,
		ToggleDoorLock,
		TempoUnlockDoor,
		ToggleRelay,
		TempoActivateRelay,
		LockDoor,
		UnlockDoor,
		ActivateRelay,
		DeactivateRelay
	}
}
