/*
 * Relay states numbered from 0 in declaration order, so Deactivate is 0 and ActivateAlarmSystem is
 * 7.
 */
namespace Pelreria.Enumeration
{
	public enum RelayStates
	{
		Deactivate,
		ActivateOperator,
		ActivateSchedule,
		ActivateInput,
		ActivateEvent,
		ActivateAreaOpen,
		ActivateAreaFull,
		ActivateAlarmSystem,
		ActivateAlarmSystemArm,
		ActivateAlarmSystemDisarm,
		ActivateAlarmSystemStatus,
		ActivateAlarmSystemPostpone,
		ActivateAlarmSystemEntryDelay,
		ActivateAlarmSystemExitDelay,
		ActivateAlarmSystemArmingDelay,
		ActivateAlarmSystemPreventDelay,
		ActivateAlarmSystemPreventArming,
		ActivateAlarmSystemAlarm1,
		ActivateAlarmSystemAlarm2,
		ActivateAlarmSystemBell,
		/// <summary>
		/// Last value, 20; inserting a member above shifts every later number.
		/// </summary>
		ActivateAlarmSystemExtendedAccessDelay
	}
}
