/*
 * Declares the COM interop surface of a recorder server: a recorder coclass interface, a PTZ
 * interface whose every member names the pane it acts on, and a factory that builds a connected
 * Recorder from an address with ports or with credentials. Every member is InternalCall, so the
 * runtime's COM interop carries each call to the server object and no managed body runs. The
 * CoClass attributes let callers write new RecorderFactory() or new Recorder(), which C# turns
 * into COM activation of the class named by the attribute. The factory's Create methods are the
 * way to a Recorder for a given unit.
 */
namespace CalraNia.Sdk.Recorders
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>The recorder coclass interface; its IID is IRecorder's.</summary>
    [ComImport, Guid("F8B86280-FD73-4699-B380-91583836E2D6"), CoClass(typeof(RecorderClass))]
    public interface Recorder : IRecorder, NotificationEvents_Event { }

    /// <summary>
    /// The video control's PTZ members by pane, as VideoControlClass implements them explicitly.
    /// The IID is not the server's own (its type library is not at hand).
    /// </summary>
    [ComImport, Guid("1DB5DC8B-5CFF-4D3E-91CF-F41695C5F066"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IVideoPtz2
    {
        /// <summary>
        /// The interface is dual, so a late-bound caller reaches each member by its DispId and an
        /// early-bound one by its slot, which follows declaration order. Neither the numbering nor
        /// the order of these lines can change unless the server's interface changes the same way.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] ResultCode StartSession([In] int paneId);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] ResultCode StopSession([In] int paneId);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] ResultCode ConfigurationMenu([In] int paneId);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] ResultCode Flip([In] int paneId);
        /// <summary>
        /// Focus, iris and zoom members take a Start flag after the pane. The pan and tilt members
        /// below take an int speed instead. Both are passed to the server unchanged.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] ResultCode FocusOut([In] int paneId, [In] bool Start);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] ResultCode FocusIn([In] int paneId, [In] bool Start);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] ResultCode IrisAuto([In] int paneId);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] ResultCode IrisIn([In] int paneId, [In] bool Start);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] ResultCode IrisOut([In] int paneId, [In] bool Start);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] ResultCode PanLeft([In] int paneId, [In] int speed);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] ResultCode PanRight([In] int paneId, [In] int speed);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] ResultCode TiltUp([In] int paneId, [In] int speed);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] ResultCode TiltDown([In] int paneId, [In] int speed);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] ResultCode ZoomIn([In] int paneId, [In] bool Start);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] ResultCode ZoomOut([In] int paneId, [In] bool Start);
        /// <summary>
        /// Presets are addressed by pane plus preset id, except AddPreset, which takes the pane
        /// alone.
        /// </summary>
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)] ResultCode AddPreset([In] int paneId);
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)] ResultCode ClearPreset([In] int paneId, [In] int presetId);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)] ResultCode RunPreset([In] int paneId, [In] int presetId);
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetPreset([In] int paneId, [In] int presetId);
        /// <summary>
        /// The three pattern-definition members and RunPattern all take the pattern id. In
        /// RunPattern it comes last, after the repeat flag, and arguments are matched by position.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] ResultCode CancelDefinePattern([In] int paneId, [In] int patternId);
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)] ResultCode BeginDefinePattern([In] int paneId, [In] int patternId);
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)] ResultCode EndDefinePattern([In] int paneId, [In] int patternId);
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)] ResultCode RunPattern([In] int paneId, [In] bool repeat, [In] int patternId);
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)] ResultCode RunSequence([In] int paneId, [In] int sequenceId);
    }

    /// <summary>
    /// Creates a connected recorder object for a unit. The IID and CLSID are not the server's own.
    /// </summary>
    [ComImport, Guid("8C200256-B9DA-4F24-9DD8-F1BC2A09B57F"), CoClass(typeof(RecorderFactoryClass)), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface RecorderFactory
    {
        /// <summary>
        /// Each Create returns the Recorder interface as a COM interface pointer, and its strings
        /// go as BSTRs. CreateIntellex takes three separate port numbers and no credentials.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] Recorder CreateIntellex([In, MarshalAs(UnmanagedType.BStr)] string address, [In] int adminPort, [In] int mediaPort, [In] int eventPort);
        /// <summary>
        /// The two CreateVideoEdgeNvr overloads share a name but carry DispIds 2 and 3, which is
        /// how a dispatch caller tells them apart. The second adds an admin port.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] Recorder CreateVideoEdgeNvr([In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] Recorder CreateVideoEdgeNvr([In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] int adminPort);
    }

    /// <summary>
    /// The Guid here is the CLSID used for activation. ClassInterfaceType.None means the class
    /// exposes only RecorderFactory and no generated class interface.
    /// </summary>
    [ComImport, Guid("CABD7A6F-A8DE-4296-ACC8-80001BA0DDC6"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RecorderFactoryClass : RecorderFactory
    {
        /// <summary>
        /// These extern, runtime-implemented members forward to the COM object. Their DispIds and
        /// signatures must match RecorderFactory's member by member.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] public virtual extern Recorder CreateIntellex([In, MarshalAs(UnmanagedType.BStr)] string address, [In] int adminPort, [In] int mediaPort, [In] int eventPort);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] public virtual extern Recorder CreateVideoEdgeNvr([In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] public virtual extern Recorder CreateVideoEdgeNvr([In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] int adminPort);
    }
}
