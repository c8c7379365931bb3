namespace CalraNia.Sdk.ControlsLib.Common
{
    using System;
    using System.Reflection;

    /// <summary>Mode of the video control: live video, synchronised streaming or clip playback.</summary>
    public enum VideoMode { Standard = 0, Streaming = 1, Playback = 2 }

    /// <summary>
    /// Members of the video control that its interop declares on no interface. They are reached
    /// late-bound, by name, through the control's IDispatch.
    /// </summary>
    public static class VideoControlExtensions
    {
        extension(VideoControlClass videoControl)
        {
            /// <summary>The control's current mode.</summary>
            public VideoMode VideoControlMode
            {
                get { return (VideoMode)Convert.ToInt32(Invoke(videoControl, "VideoControlMode", BindingFlags.GetProperty)); }
                set { Invoke(videoControl, "VideoControlMode", BindingFlags.SetProperty, (int)value); }
            }

            /// <summary>True while the control's video device is available.</summary>
            public bool VideoDeviceStatus
            {
                get { return Convert.ToBoolean(Invoke(videoControl, "VideoDeviceStatus", BindingFlags.GetProperty)); }
            }
        }

        private static object Invoke(VideoControlClass videoControl, string name, BindingFlags kind, params object[] args)
        {
            return typeof(VideoControlClass).InvokeMember(name, kind, null, videoControl, args);
        }
    }
}
