using System.Runtime.InteropServices;
using System.Windows;
using CalraNia.Sdk.Recorders;

namespace CalraNia.Sdk.Samples.AdvancedPTZ
{
    public partial class Window1
    {
        #region HandleStartSessionClick
        /// <summary>
        /// Connects to the recorder set in the GUI, listens for its PTZ session events and starts
        /// the camera's video. The PTZ session itself starts when the video connects
        /// (HandleMediaControlMediaConnectSuccess).
        /// </summary>
        private void HandleStartSessionClick(object sender, RoutedEventArgs e)
        {
            if (!InitRecorderFactory(_unitTypeCombo.SelectedIndex, _unitAddress.Text, _userName.Text, _password.Text) || null == _ptzControl)
            {
                MessageBox.Show("Failed to connect to the recorder.", "Error");
                return;
            }

            ComEventsHelper.Combine(_ptzControl, typeof(PtzEvents).GUID, 1, new PtzEvents_PtzSessionEventEventHandler(HandlePtzSessionEvent));
            StartVideo(GenerateURI());
        }
        #endregion //HandleStartSessionClick

        #region HandleStopSessionClick
        /// <summary>
        /// Ends the camera's PTZ session, stops listening for its session events and winds the
        /// GUI back, which also stops the video.
        /// </summary>
        private void HandleStopSessionClick(object sender, RoutedEventArgs e)
        {
            if (null != _ptzControl)
            {
                _ptzControl.StopSession(_currentCamera);
                ComEventsHelper.Remove(_ptzControl, typeof(PtzEvents).GUID, 1, new PtzEvents_PtzSessionEventEventHandler(HandlePtzSessionEvent));
            }

            DisablePtzGui();
        }
        #endregion //HandleStopSessionClick
    }
}
