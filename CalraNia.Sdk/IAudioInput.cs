/*
 * Declares a dual COM interface for querying and tuning audio inputs, where every method but
 * GetAudioInputList takes an int audio input index. Codec details are reached in steps:
 * GetAudioInputCodecCount gives how many codecs an input has and GetAudioInputCodecId takes a
 * codec position, the codec id string it returns is what the name, MIME and stream lookups take,
 * and the stream string from GetAudioInputStream then keys the bit-rate and quality getters and
 * setters. All methods return a ResultCode and pass results through out parameters, strings as
 * BSTRs and lists as SAFEARRAYs of 32-bit ints.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("5DD1E7CC-167D-4397-BCD0-2098BC5E7E76")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
public interface IAudioInput
{
    /// <summary>
    /// The encoder comes back two ways, as a name string here and as an int index from
    /// GetAudioInputEncoderIndex.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputEncoder([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr)] out string Encoder);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputEncoderIndex([In] int audioinputIndex, out int EncoderIndex);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputVolume([In] int audioinputIndex, out int Volume);

    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAudioInputVolume([In] int audioinputIndex, [In] int Volume);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputCodecCount([In] int audioinputIndex, out int CodecCount);

    /// <summary>
    /// CameraAssociation arrives as a SAFEARRAY of VT_I4, so each element unpacks to an int in the
    /// returned Array.
    /// </summary>
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputCameraAssociation([In] int audioinputIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array CameraAssociation);

    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputCodecId([In] int audioinputIndex, [In] int nCodecIndex, [MarshalAs(UnmanagedType.BStr)] out string strCodecId);

    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputCodecName([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strCodecId, [MarshalAs(UnmanagedType.BStr)] out string strCodecName);

    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputCodecMime([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strCodecId, [MarshalAs(UnmanagedType.BStr)] out string strMime);

    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputStream([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strCodecId, [MarshalAs(UnmanagedType.BStr)] out string strStream);

    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputCodecBitRate([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strStream, out int nBitRate);

    /// <summary>
    /// nBitRate has no [In] attribute, but as a by-value int it still marshals only into the call,
    /// the same as the [In] quality value.
    /// </summary>
    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAudioInputCodecBitRate([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strStream, int nBitRate);

    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputCodecQuality([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strStream, out int nQuality);

    [DispId(14)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode SetAudioInputCodecQuality([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strStream, [In] int nQuality);

    /// <summary>
    /// Takes no index and returns the list as a SAFEARRAY of 32-bit ints, read through the Array
    /// out parameter.
    /// </summary>
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ResultCode GetAudioInputList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array audioInputList);
}
