namespace CalraNia.Sdk.ControlsLib.UserControls
{
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using CalraNia.Sdk.ControlsLib.Common;
    using CalraNia.Sdk;

    public partial class MediaRendererV2
    {
        /// <summary>
        /// Takes the video control object from the ActiveX host and subscribes the renderer's
        /// handlers to its streaming, playback, PTZ and external interaction events. The host has
        /// no object before its window exists; then nothing is set and a later call (the created
        /// event, SetPaneLayout) does the work.
        /// </summary>
        private void SetVideoControlInstance()
        {
            _videoControlInstance = (VideoControlClass)_axControl.GetOcx();
            if (_videoControlInstance == null) return;

            Subscribe(typeof(VideoControlEvents), 11, new VideoControlEvents_MediaPaneFeatureInfoEventHandler(videoControl_MediaPaneFeatureInfo));
            Subscribe(typeof(StreamingEvents), 1, new StreamingEvents_StreamingStartedEventHandler(videoControl_StreamingStarted));
            Subscribe(typeof(StreamingEvents), 2, new StreamingEvents_StreamingStoppedEventHandler(videoControl_StreamingStopped));
            Subscribe(typeof(StreamingEvents), 3, new StreamingEvents_StreamingStatusEventHandler(videoControl_StreamingStatus));
            Subscribe(typeof(StreamingEvents), 4, new StreamingEvents_StreamingSelectionChangeEventHandler(_videoControl_StreamingSelectionChange));
            Subscribe(typeof(PlaybackEvents), 1, new PlaybackEvents_PlaybackStatusEventHandler(_videoControl_PlaybackStatus));
            Subscribe(typeof(VideoPtzEvents), 1, new VideoPtzEvents_CameraControlSessionEventHandler(videoControl_CameraControlSession));
            Subscribe(typeof(ExternalVideoPtzEvents), 1, new ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler(_videoControlInstance_ExternalCameraPtzBeginRequest));
            Subscribe(typeof(ExternalVideoPtzEvents), 2, new ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler(_videoControlInstance_ExternalCameraControlAction));
            Subscribe(typeof(ExternalVideoPtzEvents), 3, new ExternalVideoPtzEvents_AddVirtualPresetEventHandler(_videoControlInstance_AddVirtualPreset));
            Subscribe(typeof(ExternalVideoPtzEvents), 4, new ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler(_videoControlInstance_RemoveVirtualPreset));
            Subscribe(typeof(ExternalVideoPtzEvents), 5, new ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler(videoControl_UpdateVirtualPreset));
            Subscribe(typeof(ExternalVideoPtzEvents), 6, new ExternalVideoPtzEvents_SetVirtualPresetEventHandler(videoControl_SetVirtualPreset));
            _instanceSet = true;
        }

        /// <summary>
        /// Called by the SDK when a virtual preset of a camera is updated; raises UpdateVirtualPresetEvent.
        /// </summary>
        private void videoControl_UpdateVirtualPreset(int paneId, VirtualPresetItem virtualPreset)
        {
            Task.Factory.StartNew(new UpdateVirtualPresetClosure { owner = this, paneId = paneId, virtualPreset = virtualPreset }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
        }

        /// <summary>
        /// Called by the SDK when a camera is set to a virtual preset; raises SetVirtualPresetEvent.
        /// </summary>
        private void videoControl_SetVirtualPreset(int paneId, VirtualPresetItem virtualPreset)
        {
            Task.Factory.StartNew(new SetVirtualPresetClosure { owner = this, paneId = paneId, virtualPreset = virtualPreset }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
        }

        /// <summary>
        /// Adds a handler to one event of the video control, named by its source interface and
        /// DispId, through the control's connection point.
        /// </summary>
        private void Subscribe(System.Type sourceInterface, int dispId, System.Delegate handler)
        {
            ComEventsHelper.Combine(_videoControlInstance, sourceInterface.GUID, dispId, handler);
        }
    }
}
