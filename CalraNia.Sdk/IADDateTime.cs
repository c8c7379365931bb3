/*
 * Declares a dual COM interface for time zone lookup and UTC/local conversion, where a zone is
 * named either by string or by integer index. Name and index lookups translate between the two
 * forms, and each conversion returns a bool and writes its result to an out parameter.
 * IsDateTimeAmbiguous classifies a local time with DateTimeAmbiguityResult.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("1E5A3F64-AD15-4B4D-ADA0-B3245729B745")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface IADDateTime
{
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool GetTimeZoneNameFromIndex([In] int tzIndex, [MarshalAs(UnmanagedType.BStr)] out string timeZoneName);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool GetTimeZoneIndexFromName([In, MarshalAs(UnmanagedType.BStr)] string timeZoneName, out int tzIndex);

    /// <summary>
    /// ConvertUTCToLocal and ConvertLocalToUTC are overloaded, but each overload has its own
    /// DispId, so late-bound callers pick an overload by that number rather than by name.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool ConvertUTCToLocal([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] DateTime utcTime, out DateTime localTime);

    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool ConvertUTCToLocal([In] int tzIndex, [In] DateTime utcTime, out DateTime localTime);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool ConvertLocalToUTC([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] DateTime localTime, out DateTime utcTime);

    /// <summary>
    /// The four-argument forms add an applyDaylightSavings flag; the three-argument forms take no
    /// such flag.
    /// </summary>
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool ConvertLocalToUTC([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] DateTime localTime, out DateTime utcTime, [In] bool applyDaylightSavings);

    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool ConvertLocalToUTC([In] int tzIndex, [In] DateTime localTime, out DateTime utcTime);

    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool ConvertLocalToUTC([In] int tzIndex, [In] DateTime localTime, out DateTime utcTime, [In] bool applyDaylightSavings);

    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetShortTimeZoneName([In] int tzIndex, [In] DateTime utcTime);

    /// <summary>
    /// A third way to reach a zone index, from an Ntlx name; it fills the same kind of int tzIndex
    /// the index-based methods take.
    /// </summary>
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool GetTimeZoneIndexFromNtlxName([In, MarshalAs(UnmanagedType.BStr)] string ntlxName, out int tzIndex);

    /// <summary>
    /// Unlike the conversion methods, these two take the local time first and the zone name second.
    /// </summary>
    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    DateTimeAmbiguityResult IsDateTimeAmbiguous([In] DateTime localTime, [In, MarshalAs(UnmanagedType.BStr)] string timeZone);

    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool IsStandardTime([In] DateTime localTime, [In, MarshalAs(UnmanagedType.BStr)] string timeZone);
}
