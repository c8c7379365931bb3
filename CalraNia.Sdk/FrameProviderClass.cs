/*
 * Declares a creatable COM class whose events come from the _IFrameProviderEvents source interface
 * named in ComSourceInterfaces.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("CA7B0AA5-578D-40BF-9486-78D8A76E5188")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[ComSourceInterfaces("CalraNia.Sdk._IFrameProviderEvents\0\0")]
public class FrameProviderClass : IFrameProvider, FrameProvider, _IFrameProviderEvents_Event, IImageCapture
{
    /// <summary>
    /// Returns a ResultCode and hands back the image as a byte SAFEARRAY along with its height and
    /// width; stream URI and date-time go in as BSTRs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern ResultCode GetSnapshot([In, MarshalAs(UnmanagedType.BStr)] string streamUri, [In, MarshalAs(UnmanagedType.BStr)] string dateTime, [In] int timeout, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);
}
