using System.Runtime.InteropServices;

namespace CalraNia.Sdk.Samples.DateTimeSearch
{
    public partial class Window1
    {
        #region Recorder Event Hooks

        /// <summary>
        /// Attaches the clip retrieval handlers to the recorder's ClipRetrieveEvents (DispIds 1 to
        /// 3: progress, error, complete) through its connection point.
        /// </summary>
        private void HookClipRetrieveEventHandlers()
        {
            ComEventsHelper.Combine(_recorder, typeof(ClipRetrieveEvents).GUID, 1, new ClipRetrieveEvents_ClipRetrieveProgressEventEventHandler(HandleClipRetrieveProgressEvent));
            ComEventsHelper.Combine(_recorder, typeof(ClipRetrieveEvents).GUID, 2, new ClipRetrieveEvents_ClipRetrieveErrorEventEventHandler(HandleClipRetrieveErrorEvent));
            ComEventsHelper.Combine(_recorder, typeof(ClipRetrieveEvents).GUID, 3, new ClipRetrieveEvents_ClipRetrieveCompleteEventEventHandler(HandleClipRetrieveCompleteEvent));
        }

        /// <summary>
        /// Detaches the handlers again; without a recorder there is nothing attached.
        /// </summary>
        private void UnhookClipRetrieveEventHandlers()
        {
            if (_recorder == null)
                return;

            ComEventsHelper.Remove(_recorder, typeof(ClipRetrieveEvents).GUID, 1, new ClipRetrieveEvents_ClipRetrieveProgressEventEventHandler(HandleClipRetrieveProgressEvent));
            ComEventsHelper.Remove(_recorder, typeof(ClipRetrieveEvents).GUID, 2, new ClipRetrieveEvents_ClipRetrieveErrorEventEventHandler(HandleClipRetrieveErrorEvent));
            ComEventsHelper.Remove(_recorder, typeof(ClipRetrieveEvents).GUID, 3, new ClipRetrieveEvents_ClipRetrieveCompleteEventEventHandler(HandleClipRetrieveCompleteEvent));
        }

        #endregion //Recorder Event Hooks
    }
}
