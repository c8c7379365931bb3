/*
 * Declares a dual COM interface of paired getters and setters for alarm settings: recording
 * duration, sensitivity, resolution and quality, plus on/off flags for latch, unit alarm output,
 * display, video loss and message alarms. Every method returns a ResultCode; getters deliver the
 * value through an out parameter and setters take it by value. DispIds run from 2 to 19, with each
 * getter on an even number and its setter on the next odd one.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("6F004CD8-0D81-477B-B88D-17B0C2F94143")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
public interface IAlarmSetting
{
    /// <summary>
    /// RecordDuration is a bare int; any limit on it is enforced on the COM side, not by this
    /// declaration.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAlarmRecordDuration(out int RecordDuration);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAlarmRecordDuration([In] int RecordDuration);

    /// <summary>
    /// Sensitivity, resolution and quality use the RecordSensitivity, RecordResolution and
    /// RecordQuality enums, which cross COM as their underlying integer values, so renumbering
    /// those enums changes what the COM side receives.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAlarmRecordSensitivity(out RecordSensitivity RecordSensitivity);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAlarmRecordSensitivity([In] RecordSensitivity RecordSensitivity);

    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAlarmRecordResolution(out RecordResolution RecordResolution);

    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAlarmRecordResolution([In] RecordResolution RecordResolution);

    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAlarmRecordQuality(out RecordQuality RecordQuality);

    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAlarmRecordQuality([In] RecordQuality RecordQuality);

    /// <summary>
    /// From here on each setting is a bool flag, which marshals across this COM interface as a
    /// VARIANT_BOOL.
    /// </summary>
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAlarmLatchMessage(out bool LatchMessage);

    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAlarmLatchMessage([In] bool LatchMessage);

    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAlarmUnitAlarmOut(out bool UnitAlarmOut);

    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAlarmUnitAlarmOut([In] bool UnitAlarmOut);

    [DispId(14)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAlarmDisplayMessage(out bool DisplayMessage);

    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAlarmDisplayMessage([In] bool DisplayMessage);

    [DispId(16)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAlarmVideoLoss(out bool VideoLoss);

    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAlarmVideoLoss([In] bool VideoLoss);

    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAlarmMessageAlarm(out bool MessageAlarm);

    /// <summary>
    /// The attribute order differs from the other methods, which has no effect; DispId 19 keeps it
    /// paired with GetAlarmMessageAlarm at 18.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(19)]
    ResultCode SetAlarmMessageAlarm([In] bool MessageAlarm);
}
