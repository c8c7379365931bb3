/*
 * Drives a window that connects to a recorder of one of two unit types, lists its cameras and asks
 * it to raise an alarm on the chosen camera, either plainly or with a duration or a message.
 * Connect validates the form, builds a COM recorder object through a factory and fills the camera
 * list, and it enables the alarm controls only after all of that succeeds. Disconnect releases the
 * object, and ResetGUI returns the form to its disconnected state. The _recorder field is shared
 * by the connect, disconnect and alarm handlers and is null whenever no connection exists. The
 * _initialised flag keeps the change handlers idle until Window_Loaded has set the starting
 * values.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using CalraNia.Sdk.Recorders;

namespace CalraNia.Sdk.Samples.GenerateAlarmSample
{

    /// ----------------------------------------------------------------------------------------
    /// <summary>
    /// Interaction logic for window1.xaml
    /// </summary>
    /// ----------------------------------------------------------------------------------------
    public partial class Window1
    {
        /// <summary>
        /// Null until a connect creates it, and null again after DeleteRecorderObject releases it;
        /// LoadCameraList and DisplayErrorMessage both test for null before using it.
        /// </summary>
        private RecorderClass _recorder;
        /// <summary>
        /// Stays false until Window_Loaded finishes, so the unit-type and default-port handlers
        /// ignore events raised while controls are still being given their starting values.
        /// </summary>
        private bool _initialised;

        /// ------------------------------------------------------------------------------------
        public Window1()
        {
            InitializeComponent();
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the Window.Loaded event
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The starting values match what the handlers below set for unit type index 0: the
            // default port box is ticked and locked at 5000, and the credential boxes are empty
            // and disabled.
            _unitAddress.Text = "";
            _adminPortDefaultFlag.IsChecked = true;
            _adminPort.Text = "5000";
            _adminPort.IsEnabled = false;
            _userName.Text = "";
            _userName.IsEnabled = false;
            _password.Text = "";
            _password.IsEnabled = false;
            _recorder = null;
            // Set only after the assignments above, so any Checked or selection event those
            // assignments raise reaches the guarded handlers while the flag is still false and is
            // ignored.
            _initialised = true;
            ResetGUI();
        }


        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the connect button click event
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void HandleConnectButtonClick(object sender, RoutedEventArgs e)
        {
            // Clearing the form first removes a stale camera list from an earlier connection, even
            // when validation fails below.
            ResetGUI();

            if (!ValidateRecorderData())
                return;

            // rc records overall success so the wait cursor is restored in one place before either
            // exit path.
            var rc = true;
            Mouse.OverrideCursor = Cursors.Wait;
            CreateRecorderObject();

            // A null recorder is reported here without returning; LoadCameraList then returns
            // false for it, which sets rc to false and ends the handler.
            if (_recorder == null)
            {
                MessageBox.Show("Unable to create recorder object", "Error");
            }

            if (!LoadCameraList())
            {
                rc = false;
            }

            Mouse.OverrideCursor = null;

            // On failure the controls stay in the disconnected state that ResetGUI left, with only
            // Connect enabled.
            if (!rc)
                return;

            // everything is ok
            _connectButton.IsEnabled = false;
            // The alarm controls are enabled only after a camera list has loaded, so the generate
            // handlers run only while a recorder exists.
            _disconnectButton.IsEnabled = true;
            _alarmDuration.IsEnabled = true;
            _alarmMessage.IsEnabled = true;
            _generateAlarmButton.IsEnabled = true;
            _generateAlarmDurationButton.IsEnabled = true;
            _generateAlarmMessageButton.IsEnabled = true;

        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the disconnect button click event
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void HandleDisconnectButtonClick(object sender, RoutedEventArgs e)
        {
            // The recorder is released before the reset because ResetGUI changes only controls and
            // leaves the COM object held.
            DeleteRecorderObject();
            ResetGUI();
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the generate alarm button click event
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void HandleGenerateAlarmButtonClick(object sender, RoutedEventArgs e)
        {
            // Camera validation runs first, so an empty selection shows a message instead of
            // reaching the recorder.
            if (!ValidateCameraData())
                return;

            var cameraId = GetSelectedCamera();

            // int.MinValue is the marker GetSelectedCamera returns when nothing is selected; it is
            // skipped silently because ValidateCameraData has already reported that case.
            if (cameraId != int.MinValue)
            {
                // Only a result other than RC_OK is shown to the user; a success gives no
                // feedback.
                ResultCode rc = _recorder.GenerateAlarm(cameraId);

                if (rc != ResultCode.RC_OK)
                {
                    DisplayErrorMessage(rc);
                }
            }
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the generate alarm with duration button click event
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void HandleGenerateAlarmDurationButtonClick(object sender, RoutedEventArgs e)
        {
            if (!ValidateCameraData())
                return;

            var cameraId = GetSelectedCamera();
            var duration = 0;

            // NumberStyles.Integer allows surrounding whitespace and a leading sign, so " 30 "
            // gives 30 and "-5" gives -5, which is passed to the recorder as is; empty or
            // non-numeric text such as "30s" shows the message below instead.
            if (int.TryParse(_alarmDuration.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out duration))
            {

                if (cameraId != int.MinValue)
                {
                    ResultCode rc = _recorder.GenerateAlarmWithDuration(cameraId, duration);

                    if (rc != ResultCode.RC_OK)
                    {
                        DisplayErrorMessage(rc);
                    }
                }

            }
            else
            {
                MessageBox.Show("Invalid duration, must be an integer value");
            }
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the generate alarm with message button click event
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void HandleGenerateAlarmMessageButtonClick(object sender, RoutedEventArgs e)
        {
            if (!ValidateCameraData())
                return;

            var cameraId = GetSelectedCamera();
            // Whitespace is trimmed from both ends; an empty message is still sent, since only the
            // camera selection is checked.
            var message = _alarmMessage.Text.Trim();

            if (cameraId != int.MinValue)
            {
                ResultCode rc = _recorder.GenerateAlarmWithMessage(cameraId, message);

                if (rc != ResultCode.RC_OK)
                {
                    DisplayErrorMessage(rc);
                }
            }
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the unit type combo selection changed event
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void HandleUnitTypeComboSelectionChanged(object sender,
                                                         System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_initialised)
                return;

            // Indexes 0 and 1 are the only unit types handled; any other index leaves the
            // credential fields and the port as they were.
            switch (_unitTypeCombo.SelectedIndex)
            {
                //IntelleX

                case 0:

                    _userName.IsEnabled = false;
                    _userName.Text = "";
                    _password.IsEnabled = false;
                    _password.Text = "";
                    break;
                //VideoEdge NVR

                case 1:

                    // This unit type uses credentials, so both fields are enabled and prefilled
                    // with admin; ValidateRecorderData then requires both to be non-empty.
                    _userName.IsEnabled = true;
                    _userName.Text = "admin";
                    _password.IsEnabled = true;
                    _password.Text = "admin";
                    break;
            }

            // The port is overwritten only while the default flag is ticked, so a port the user
            // typed survives a unit type change; a null IsChecked also leaves the port unchanged.
            if (_adminPortDefaultFlag.IsChecked.HasValue)
            {
                if (_adminPortDefaultFlag.IsChecked.Value)
                {
                    switch (_unitTypeCombo.SelectedIndex)
                    {

                        //IntelleX
                        case 0:

                            _adminPort.Text = "5000";
                            break;
                        //VideoEdge NVR

                        case 1:

                            _adminPort.Text = "80";
                            break;
                    }
                }
            }

        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the default admin port flag changed event
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void HandleDefaultAdminPortFlagChanged(object sender, RoutedEventArgs e)
        {
            if (!_initialised)
                return;

            // A ticked flag locks the port box to the default for the current unit type. An
            // unticked or indeterminate (null) flag unlocks the box and clears it, so the user
            // must type a port before ValidateRecorderData accepts the form.
            if (_adminPortDefaultFlag.IsChecked.HasValue)
            {
                if (_adminPortDefaultFlag.IsChecked.Value)
                {
                    _adminPort.IsEnabled = false;
                    switch (_unitTypeCombo.SelectedIndex)
                    {

                        //IntelleX
                        case 0:

                            _adminPort.Text = "5000";
                            break;
                        //VideoEdge NVR

                        case 1:

                            _adminPort.Text = "80";
                            break;
                    }
                }
                else
                {
                    _adminPort.IsEnabled = true;
                    _adminPort.Text = "";
                }
            }
            else
            {
                _adminPort.IsEnabled = true;
                _adminPort.Text = "";
            }
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Reset the GUI
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void ResetGUI()
        {
            // Returns the form to its disconnected state: no cameras, only Connect enabled, and
            // the alarm inputs emptied and disabled. It does not touch _recorder, so a disconnect
            // must also call DeleteRecorderObject.
            _cameraNumber.Items.Clear();
            _cameraNumber.IsEnabled = false;
            _connectButton.IsEnabled = true;
            _disconnectButton.IsEnabled = false;
            _alarmDuration.Text = string.Empty;
            _alarmDuration.IsEnabled = false;
            _alarmMessage.Text = string.Empty;
            _alarmMessage.IsEnabled = false;
            _generateAlarmButton.IsEnabled = false;
            _generateAlarmDurationButton.IsEnabled = false;
            _generateAlarmMessageButton.IsEnabled = false;
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// This method checks that the user has provided valid data in the unit name/address
        /// and administrator port number fields. If the data is incorrect, an error message
        /// will be displayed.
        /// </summary>
        /// <returns>
        /// True if there is no problem; otherwise, false.
        /// </returns>
        /// ------------------------------------------------------------------------------------
        private bool ValidateRecorderData()
        {
            // Checks run in the order address, port, username, password; the first failure shows a
            // message, moves focus to that field and returns false, so at most one error is shown
            // per click.
            bool isValid = !String.IsNullOrEmpty(_unitAddress.Text);
            if (!isValid)
            {
                MessageBox.Show("You must provide a DNS name or IP address for the recorder",
                                "Error",
                                MessageBoxButton.OK,
                                MessageBoxImage.Hand);

                _unitAddress.Focus();
                return false;
            }
            int portNumber = -1;
            // NumberStyles.None admits digits only, so "5000" passes while " 5000", "+80" and "-1"
            // all fail to parse and show the port message.
            isValid = (!String.IsNullOrEmpty(_adminPort.Text)) &&
                    (Int32.TryParse(_adminPort.Text, NumberStyles.None, CultureInfo.CurrentCulture, out portNumber)) &&
                    (!(portNumber < 0));
            if (!isValid)
            {
                MessageBox.Show("You must provide an administration port number",
                                "Error",
                                MessageBoxButton.OK,
                                MessageBoxImage.Hand);

                _adminPort.Focus();
                return false;
            }



            // The credentials are checked only when their boxes are enabled, which the unit type
            // handler does for index 1.
            if (_userName.IsEnabled)
            {
                isValid = !String.IsNullOrEmpty(_userName.Text);
                if (!isValid)
                {
                    MessageBox.Show("You must provide a username for the specified recorder",
                                    "Error",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Hand);

                    _userName.Focus();
                    return false;
                }
            }
            if (_password.IsEnabled)
            {
                isValid = !String.IsNullOrEmpty(_password.Text);
                if (!isValid)
                {
                    MessageBox.Show("You must provide a password for the specified recorder",
                                    "Error",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Hand);

                    _password.Focus();
                    return false;
                }
            }

            return true;
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Check that the camera data is valid
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private bool ValidateCameraData()
        {
            // check that a camera has been selected

            if (_cameraNumber.SelectedIndex == -1)
            {
                MessageBox.Show("You must select at least one camera",
                    "Error",
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                _cameraNumber.Focus();
                return false;
            }
            return true;
        }


        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the selected camera number in the camera combo box.
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private Int32 GetSelectedCamera()
        {
            // Returns int.MinValue when nothing is selected, a value the callers compare against.
            // Otherwise the item's text is parsed, so an item shown as 3 gives 3, and text that is
            // not an integer makes Convert.ToInt32 throw FormatException.
            if (_cameraNumber.SelectedIndex != -1)
            {
                object obj = _cameraNumber.SelectedItem;
                return Convert.ToInt32(obj.ToString(), CultureInfo.CurrentCulture);
            }
            return int.MinValue;
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// This method deletes the recorder object, if it exists
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void DeleteRecorderObject()
        {
            if (_recorder != null)
            {
                // FinalReleaseComObject drops every reference this wrapper holds on the COM object
                // at once; the field is then nulled so later null checks treat the window as
                // disconnected.
                Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }
        }

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// This method creates the recorder object for the selected unit type
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void CreateRecorderObject()
        {
            // Any previous recorder is released first, so reconnecting does not leave the old COM
            // object held.
            DeleteRecorderObject();
            var recorderFactory = new RecorderFactoryClass();
            Int32 port;
            bool success;


            switch (_unitTypeCombo.SelectedIndex)
            {
                //IntelleX
                case 0:
                    // ValidateRecorderData has already parsed this text with the same style, so
                    // the 5000 fallback applies only when that check is bypassed. The "as
                    // RecorderClass" cast yields null when the factory result is not that class,
                    // and the connect handler reports that case.
                    success = Int32.TryParse(_adminPort.Text, NumberStyles.None, CultureInfo.CurrentCulture, out port);
                    if (!success)
                    {
                        port = 5000;
                    }
                    // Video Port: 5001, Alarm Port: 5003
                    _recorder =
                        recorderFactory.CreateIntellex(_unitAddress.Text, port, 5001, 5003) as RecorderClass;

                    break;

                case 1:
                    // The same parse-or-default pattern as the case above, with 80 as the fallback
                    // port for this unit type.
                    success = Int32.TryParse(_adminPort.Text, NumberStyles.None, CultureInfo.CurrentCulture, out port);
                    if (!success)
                    {
                        port = 80;
                    }
                    _recorder = recorderFactory.CreateVideoEdgeNvr(_unitAddress.Text,
                                                                   _userName.Text,
                                                                   _password.Text,
                                                                   port) as RecorderClass;

                    break;
                // Any other unit type index leaves no recorder, which the connect handler reports
                // as a failure to create the recorder object.
                default:
                    _recorder = null;
                    break;
            }

        }


        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// This method loads the camera list
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private Boolean LoadCameraList()
        {
            if (_recorder == null)
                return false;

            Array inputCameras;
            // inputCameras is read only after an RC_OK result; any other code is shown and treated
            // as a failed load.
            var rc = _recorder.GetCameraList(out inputCameras);
            if (rc == ResultCode.RC_OK)
            {
                // An empty list counts as failure, so Connect does not enable the alarm controls
                // when there is no camera to target.
                if (inputCameras.Length == 0)
                {
                    MessageBox.Show("There are no camera(s) configured on recorder.", "Error");
                    return false;
                }


                // Clearing before adding keeps entries from an earlier load from being duplicated.
                _cameraNumber.Items.Clear();
                _cameraNumber.IsEnabled = true;

                for (var i = 0; i < inputCameras.Length; i++)
                {
                    _cameraNumber.Items.Add(inputCameras.GetValue(i));
                }
                // Selecting the first element, whose text GetSelectedCamera later parses, lets an
                // alarm button work without the user picking a camera.
                _cameraNumber.SelectedItem = inputCameras.GetValue(0);
            }
            else
            {
                DisplayErrorMessage(rc);
                return false;
            }
            return true;
        }


        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Displays an error message using resultCode as a parameter
        /// </summary>
        /// ------------------------------------------------------------------------------------
        private void DisplayErrorMessage(ResultCode resultCode)
        {
            // Nothing is shown when no recorder exists, so an error code reported after a
            // disconnect passes silently.
            if (_recorder == null)
                return;
            var msg = "An error was encountered.";
            // Concatenating the enum writes the ResultCode member name, or its number when the
            // value has no defined name.
            msg = msg + "\nThe error code was: " + resultCode;
            MessageBox.Show(msg, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }
}
