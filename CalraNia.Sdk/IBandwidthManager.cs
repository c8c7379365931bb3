/*
 * Declares a dual COM interface that sets and reads a bandwidth limit as a plain int.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("80956EB4-2617-40D5-9AAE-F971FF00D7B6")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface IBandwidthManager
{
    /// <summary>
    /// Unlike the other interfaces, these return a bare int rather than a ResultCode.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int SetBandwidth([In] int BandwidthLimit);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int GetBandwidth();
}
