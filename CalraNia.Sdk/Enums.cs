namespace CalraNia.Sdk
{
    /// <summary>
    /// Result of every SDK call. The success spellings the callers use all equal 0, so any of them
    /// compares equal to a successful return.
    /// </summary>
    public enum ResultCode
    {
        Success = 0,
        SDK_SUCCESS = 0,
        NO_ERROR = 0,
        NoError = 0,
        RC_OK = 0,
        NotSupported = 1,
        SDKObjectDoesNotExist = 2,
    }

    // The enums below appear in the interop signatures only as parameter and property types; no
    // caller names a member of them.
    public enum StreamingAction { }
    public enum RecordSensitivity { }
    public enum RecordResolution { }
    public enum RecordQuality { }
    public enum SupportedSearchTypes { }
    public enum RecorderState { }
    public enum RecorderProtectionStatus { }
    public enum RecorderSecurityStatus { }
    public enum RecorderStorageStatus { }
    public enum RecorderType { }
    public enum RecordMode { }
    public enum RecordState { }
    public enum StorageStatus { }
    public enum ScheduleMode { }
    public enum VideoStandard { }
    public enum PtzAction { }
    public enum tagSearchProgressType { }
}
