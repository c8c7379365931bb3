/*
 * Defines the choices for video pane overlays and pane permissions, and gives each enum a fixed
 * Guid so COM clients see a stable type identity. The date-time and text-effect enums each pick
 * one value. Overlay options and pane permissions are powers of two, so several can be joined into
 * one value with bitwise OR.
 */
namespace CalraNia.Sdk {
    
    
    [System.Runtime.InteropServices.Guid("19943D11-A735-433D-905C-549D5520F25F")]
    public enum OverlayDateTimeType {
        
        /// <summary>
        /// Selects one time source; the values run in sequence rather than as bits, so they are not
        /// combined.
        /// </summary>
        OverlayDateTimeType_RecorderTime = 0,
        
        OverlayDateTimeType_LocalTime = 1,
        
        OverlayDateTimeType_UtcTime = 2,
    }

    [System.Runtime.InteropServices.Guid("52CC2126-5870-466F-8A95-C7F592ED051E")]
    public enum OverlayOptionsType {
        
        /// <summary>
        /// Zero clears every bit, so as a combined value it means no overlay element is shown.
        /// </summary>
        OverlayOptionsType_None = 0,
        
        OverlayOptionsType_StreamingControl = 1,
        
        OverlayOptionsType_PaneBorder = 2,
        
        OverlayOptionsType_CameraControl = 4,
        
        OverlayOptionsType_CameraName = 8,
        
        OverlayOptionsType_RecorderName = 16,
        
        OverlayOptionsType_LiveAudio = 32,
        
        OverlayOptionsType_MonitorId = 64,
        
        OverlayOptionsType_DateTime = 128,
        
        OverlayOptionsType_FrameRate = 256,
        
        OverlayOptionsType_Alarm = 512,
        
        OverlayOptionsType_Highlight = 1024,
        
        OverlayOptionsType_Bandwidth = 2048,
    }

    [System.Runtime.InteropServices.Guid("3528CE26-5875-4A3F-BAF9-90ED3CAC072A")]
    public enum OverlayTextEffectType {
        
        OverlayTextEffectType_None = 0,
        
        OverlayTextEffectType_DropShadowEffect = 1,
    }

    [System.Runtime.InteropServices.Guid("A0A9C7BE-2C59-4E15-8135-598F4B17168F")]
    public enum PanePermissions {
        
        PanePermissions_None = 0,
        
        PanePermissions_LiveAudio = 1,
        
        PanePermissions_StreamingPlayback = 2,
        
        PanePermissions_DomeFeature = 4,
        
        PanePermissions_DomeProgramming = 8,
        
        PanePermissions_DomePan = 16,
        
        PanePermissions_DomeTilt = 32,
        
        PanePermissions_DomeZoom = 64,
        
        PanePermissions_DomeFocus = 128,
        
        PanePermissions_DomeIris = 256,
        
        PanePermissions_DomePreset = 512,
        
        PanePermissions_DomePattern = 1024,
        
        PanePermissions_DomeSequence = 2048,
        
        PanePermissions_DomeModifyPreset = 4096,
        
        PanePermissions_DomeModifyPattern = 8192,
        
        PanePermissions_DomeModifySequence = 16384,
        
        /// <summary>
        /// Combines DomeFeature, Pan, Tilt, Zoom, Focus, Iris, Preset, Pattern and Sequence:
        /// 4+16+32+64+128+256+512+1024+2048 = 4084, which leaves out DomeProgramming.
        /// </summary>
        PanePermissions_AllDomeRun = 4084,
        
        /// <summary>
        /// Combines DomeProgramming with the three Modify bits: 8+4096+8192+16384 = 28680, which
        /// shares no bit with AllDomeRun.
        /// </summary>
        PanePermissions_AllDomeModify = 28680,
    }
}
