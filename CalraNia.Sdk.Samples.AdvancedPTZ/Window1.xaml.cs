/*
 * Runs a WPF window that shows video from a recorder in a single pane and sends pan, tilt, zoom,
 * lens, preset, pattern and sequence commands for the camera number typed into the form. Each
 * button and mouse handler that sends a command returns early while _ptzControl is null.
 * InitRecorderFactory sets that field by building the recorder object on a separate MTA thread and
 * blocking until the thread finishes. When the media control reports a successful connection, a
 * PTZ session is started and the camera's feature list is read. UpdatePtzGui then enables only the
 * supported controls and refills the preset, pattern, sequence and step lists, and DisablePtzGui
 * reverses this. The fill methods also work out the next free pattern, sequence and step numbers,
 * which the add handlers pass to the recorder.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;
using CalraNia.Sdk.Recorders;
using CalraNia.Sdk.ControlsLib.Common;
using System.Globalization;
using System.Windows.Threading;

namespace CalraNia.Sdk.Samples.AdvancedPTZ
{
    public partial class Window1 : Window
    {
        #region Ivars
        /// <summary>
        /// Stays false until Window_Loaded has finished setting up the form. The unit-type and
        /// default-port handlers test it so that events raised while the XAML loads, or while
        /// Window_Loaded itself changes controls, do not overwrite the starting values. GenerateURI
        /// also returns an empty string while it is false.
        /// </summary>
        private bool _initialised = false;
        /// <summary>
        /// Camera number passed to every PTZ call. HandleCameraNumberTextChanged keeps it in step
        /// with the camera text box and sets it to -1 when the text is not an integer, for example
        /// "abc" or an empty box.
        /// </summary>
        private int _currentCamera = -1;
        /// <summary>
        /// First unused pattern number. FillPatternComboBox recomputes it and HandleAddPatternClick
        /// passes it to AddPattern. It holds -1 until a pattern list has been filled, and that
        /// value is what gets sent before then.
        /// </summary>
        private int _nextNewPatternID = -1;
        /// <summary>
        /// First unused sequence number. FillSequenceComboBox recomputes it and
        /// HandleAddSequenceClick uses it as the number of the sequence it creates. It is -1 until
        /// a sequence list has been filled.
        /// </summary>
        private int _nextNewSequenceID = -1;
        /// <summary>
        /// Index at which HandleAddSequenceStepClick appends a step. FillSequenceStepsComboBox sets
        /// it to the number of steps in the selected sequence, so three steps give 3, and it is 0
        /// when the step query returns nothing.
        /// </summary>
        private int _nextNewSequenceStepID = -1;
        /// <summary>
        /// True while the nudge box is ticked. In that mode a click on a pan/tilt button sends one
        /// Nudge, and the press and release handlers do nothing. When it is false, pressing starts
        /// a continuous Move and releasing stops it.
        /// </summary>
        private bool _nudgeSelected = false;
        /// <summary>
        /// The admin and event ports are passed only to the Intellex factory call. The media port
        /// constant is the value shown in the port box while the default-port box is ticked, for
        /// every unit type except index 1.
        /// </summary>
        private const int DefaultAdminPort = 5000;
        private const int DefaultMediaPort = 5001;
        private const int DefaultEventPort = 5003;
        /// <summary>
        /// The recorder object, used through its PTZ interface. It stays null until
        /// InitRecorderFactory creates a recorder for unit type 0 or 1, and every command handler
        /// checks it before use.
        /// </summary>
        private IPtz _ptzControl = null;
        /// <summary>
        /// Created in Window_Loaded. HandleMediaControlMediaConnectError locks on it so that
        /// connection-error message boxes raised by several events are built and shown one at a
        /// time.
        /// </summary>
        private object _GUIErrorMessageLockObject;
        #endregion //Ivars // end region Ivars

        public Window1()
        {
            // Builds the controls declared in the XAML. Every named control field used in this
            // class is null until this call has run.
            InitializeComponent();
        }

        #region Form Events

        /// <summary>
        /// Puts the form in its starting state. The default-port box is ticked, so the port box is
        /// locked at DefaultMediaPort, and the credentials are emptied and disabled. The camera is
        /// set to 0, a 1x1 pane with no overlays is loaded, and every PTZ control is disabled.
        /// _initialised is set only at the end, so the change handlers triggered by these
        /// assignments return early instead of recomputing the same fields.
        /// </summary>
        private void Window_Loaded(Object sender, RoutedEventArgs e)
        {
            //Set up the GUI
            _unitAddress.Text = "";
            // Ticking the box can raise HandleDefaultPortFlagChanged. That handler returns early
            // here because _initialised is still false, which is why the port text and enabled
            // state are set by hand on the next lines.
            _defaultPortFlag.IsChecked = true;
            _mediaPort.Text = "" + DefaultMediaPort;
            _mediaPort.IsEnabled=false;
            _userName.Text = "";
            _userName.IsEnabled = false;
            _password.Text = "";
            _password.IsEnabled = false;
            // If this changes the text, HandleCameraNumberTextChanged runs without an _initialised
            // guard, so _currentCamera becomes 0.
            _cameraNumber.Text = "0";

            //Determine the pane layout and overlay settings
            //For this example we will use a simple single pane display, no overlays etc.
            _mediaControl.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"1x1\" Rows=\"1\" Columns=\"1\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /></Layout>");
            // Overlays are switched off so the pane shows only the video stream.
            _mediaControl.SetOverlayProperties(OverlayOptions.None);

            //Disable the PTZ controls
            this.DisablePtzGui();

            //Create lock object
            _GUIErrorMessageLockObject = new Object();

            //allow control to update the GUI
            _initialised = true;
        }

        private void Window_SizeChanged(Object sender, System.Windows.SizeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Sets the credential boxes and the default port to match the chosen unit type. Index 1
        /// fills both credentials with "admin" and unlocks them. Index 0 and every other index
        /// clear and lock them. The port text changes only while the default-port box is ticked:
        /// index 1 gets "554" and the others get DefaultMediaPort (5001). A port typed by hand is
        /// left alone.
        /// </summary>
        private void HandleUnitTypeComboSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection events can fire while the window is still being built, before
            // Window_Loaded has run. Returning here keeps the credential and port boxes at the
            // values Window_Loaded gives them.
            if (!_initialised)
                return;

            switch (_unitTypeCombo.SelectedIndex)
            {
                case 0: //Recorder - no auth, intellex port
                    _userName.IsEnabled = false;
                    _userName.Text = "";
                    _password.IsEnabled = false;
                    _password.Text = "";
                    break;
                case 1: //Video EdgeNVR
                    _userName.IsEnabled = true;
                    _userName.Text = "admin";
                    _password.IsEnabled = true;
                    _password.Text = "admin";
                    break;
                default: //Camera or Recorder - no auth, media port
                    _userName.IsEnabled = false;
                    _userName.Text = "";
                    _password.IsEnabled = false;
                    _password.Text = "";
                    break;
            }
            // IsChecked is a nullable bool, and the null (indeterminate) state leaves the port
            // text untouched, just like an unticked box.
            if (null != _defaultPortFlag.IsChecked)
            {
                if (_defaultPortFlag.IsChecked.Value)
                {
                    // Switching from unit type 0 to 1 with the box ticked changes the port text
                    // from "5001" to "554". Switching back restores "5001".
                    switch (_unitTypeCombo.SelectedIndex)
                    {
                        case 0: //Recorder - no auth, intellex port
                            {
                                _mediaPort.Text = "" + DefaultMediaPort;
                                break;
                            }
                        case 1: //Video EdgeNVR
                            {
                                _mediaPort.Text = "554";
                                break;
                            }
                        default: //Camera or Recorder - no auth, media port
                            {
                                _mediaPort.Text = "" + DefaultMediaPort;
                                break;
                            }

                    }
                }
            }
        }

        /// <summary>
        /// Ticking the box locks the port field and fills in the default for the selected unit
        /// type. Unticking it, or leaving it indeterminate, unlocks the field and empties it so
        /// that a port must be typed. For example, with unit type 1 the box shows "554" while
        /// ticked and becomes an empty editable box once unticked.
        /// </summary>
        private void HandleDefaultPortFlagChanged(object sender, RoutedEventArgs e)
        {
            if (!_initialised)
                return;

            if (null != _defaultPortFlag.IsChecked)
            {
                if (_defaultPortFlag.IsChecked.Value)
                {
                    _mediaPort.IsEnabled = false;
                    switch (_unitTypeCombo.SelectedIndex)
                    {
                        case 0: //Recorder - no auth, intellex port
                            {
                                _mediaPort.Text = "" + DefaultMediaPort;
                                break;
                            }
                        case 1: //Video EdgeNVR
                            {
                                _mediaPort.Text = "554";
                                break;
                            }
                        default: //Camera or Recorder - no auth, media port
                            {
                                _mediaPort.Text = "" + DefaultMediaPort;
                                break;
                            }

                    }
                }
                else
                {
                    _mediaPort.IsEnabled = true;
                    // The old default is cleared so that a stale value is not mistaken for a
                    // chosen port. The URI builders insert "<port>" while this box is empty.
                    _mediaPort.Text = "";
                }
            }
            else
            {
                _mediaPort.IsEnabled = true;
                _mediaPort.Text = "";
            }
        }

        /// <summary>
        /// Runs on every edit of the camera box. TryParse writes 0 into its out argument on
        /// failure, so the explicit -1 is what marks the number as unusable. "12" gives 12, while
        /// "1a" and an empty box give -1. Surrounding spaces and a leading sign are accepted, so
        /// "-3" becomes -3.
        /// </summary>
        private void HandleCameraNumberTextChanged(object sender, TextChangedEventArgs e)
        {
            if (false == int.TryParse(_cameraNumber.Text, out _currentCamera))
            {
                _currentCamera = -1;
            }
        }

        /// <summary>
        /// Initialise the PTZ control factory
        /// </summary>
        /// <param name="recorderType">Type of recorder to attach to (0 = Intellex, 1 = VideoEdge NVR)</param>
        /// <param name="unitAddress">Recorder address</param>
        /// <param name="userName">username for auth</param>
        /// <param name="password">password for auth</param>
        /// <returns>true if successful otherwise false</returns>
        #region InitRecorderFactory
        [MTAThread]
        private bool InitRecorderFactory(int recorderType, string unitAddress, string userName, string password)
        {
            // The media port is read from the port box here, on the calling thread, before the
            // worker thread starts. Only the Intellex branch uses it.
            int mediaPort = 0;
            // Shared with the worker thread through the closure. The worker sets it to false for
            // an unknown type or an exception, and it is read only after WaitOne returns, once the
            // worker has finished writing it.
            bool result = true;

            // Port text that is not an integer, including an empty box, ends the call with false
            // before any thread or recorder is created, and _ptzControl keeps its previous value.
            if (false == Int32.TryParse(_mediaPort.Text, out mediaPort))
            {
                return false;
            }
            // Starts unsignalled. The worker's finally block sets it, so the waiting thread is
            // released whether the factory calls succeed or throw.
            ManualResetEvent isReady = new ManualResetEvent(false);
            // The factory calls run on their own thread, whose apartment is set to MTA below. The
            // calling thread waits for that thread instead of running the calls itself.
            Thread thr = new Thread(delegate()
            {
              try
              {
                RecorderFactory rFactory = new RecorderFactoryClass();
                RecorderClass recorder;
                // recorderType 0 creates an Intellex with the fixed admin and event ports and the
                // parsed media port. Type 1 creates a VideoEdge NVR from the address and
                // credentials only. Any other value sets result to false and leaves _ptzControl as
                // it was.
                switch (recorderType)
                {
                    case 0: //Intellex
                        {
                            // The `as` cast gives null instead of throwing when the created object
                            // is not a RecorderClass. In that case _ptzControl becomes null and
                            // the PTZ handlers keep returning early.
                            recorder = rFactory.CreateIntellex(unitAddress, DefaultAdminPort, mediaPort, DefaultEventPort) as RecorderClass;
                            // The recorder class is stored through the IPtz interface that every
                            // PTZ handler calls.
                            _ptzControl = recorder;
                            break;
                        }
                    case 1: //Video EdgeNVR
                        {
                            // The media port parsed above is not passed on this path. Only the
                            // address and credentials go to the factory.
                            recorder = rFactory.CreateVideoEdgeNvr(unitAddress, userName, password) as RecorderClass;
                            _ptzControl = recorder;
                            break;
                        }
                    default:
                        {
                            result = false;
                            break;
                        }
                }
              }
              catch (Exception)
              {
                // Any exception from creating the factory or the recorder becomes a false result.
                // The exception itself is discarded, so the caller cannot tell which step failed.
                result = false;
              }
              finally
              {
                isReady.Set();
              }
            });
            // The apartment state can only be set before the thread is started, so this call has
            // to come before Start.
            thr.SetApartmentState(ApartmentState.MTA);
            thr.Start();
            // Blocks the calling thread with no timeout until the factory thread signals. If the
            // factory thread throws, it still signals and the result is false.
            isReady.WaitOne();
            // True means the factory calls finished without an exception for a known unit type. It
            // does not mean a connection has been made.
            return result;
        }
        #endregion //InitRecorderFactory 

        #endregion // end region Form Events

        #region PTZ Events
        //Callback handler for the PTZ session
        private void HandlePtzSessionEvent(object o, IPtzSessionEventArgs e)
        {
            // The session event can arrive on a thread other than the window's. DisablePtzGui
            // touches controls, so on a foreign thread it is queued to the window's dispatcher,
            // and on the UI thread it is called directly.
            if (Dispatcher != Dispatcher.CurrentDispatcher)
            {
                Dispatcher.BeginInvoke(new System.Action(delegate()
                {
                    DisablePtzGui();
                }));
            }
            else
            {
                DisablePtzGui();
            }

            // The message box is shown on whichever thread raised the event, after DisablePtzGui
            // has been queued or has run. The camera number comes from the event, not from
            // _currentCamera.
            MessageBox.Show("The session for camera " + e.CameraNumber.ToString(CultureInfo.CurrentCulture) + " has timed out.", "Information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        #region HandleGoToPresetClick
        /// <summary>
        /// Sends the selected preset number for _currentCamera. When the combo has no selection its
        /// SelectionBoxItem is an empty string, and the handler returns silently.
        /// </summary>
        private void HandleGoToPresetClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_presetNumberCombo.SelectionBoxItem.ToString()))
                return;

            // FillPresetComboBox stores each preset number as text, so this parse turns the
            // displayed text back into the number, for example "3" into 3.
            int presetNumber = int.Parse(_presetNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            // Any result other than Success is reported as one generic failure, whatever the code
            // was.
            ResultCode result = _ptzControl.RunPreset(_currentCamera, presetNumber);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to go to preset - " + presetNumber.ToString(CultureInfo.CurrentCulture), "Error");
            }
        }
        #endregion // HandleGoToPresetClick

        #region HandleAddPresetClick
        /// <summary>
        /// Asks the recorder to add a preset without giving a number, so the numbering is left to
        /// the recorder. NotSupported gets its own message and every other failure a generic one.
        /// After a success the list is reloaded so the new preset appears.
        /// </summary>
        private void HandleAddPresetClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;

            ResultCode result = _ptzControl.AddPreset(_currentCamera);
            if (result != ResultCode.Success)
            {
                if (result == ResultCode.NotSupported)
                {
                    MessageBox.Show("Adding a preset is not supported on this camera", "Error");
                    return;
                }
                MessageBox.Show("Failed to add new preset for camera - " + _currentCamera.ToString(CultureInfo.CurrentCulture), "Error");
                return;
            }
            // The refill clears the combo and selects its first entry, so the selection moves back
            // to the first preset.
            FillPresetComboBox(_currentCamera);
        }
        #endregion // HandleAddPresetClick

        #region HandleDeletePresetClick
        /// <summary>
        /// Clears the selected preset on the recorder and then reloads the list so the deleted
        /// number disappears. As with adding, NotSupported has its own message.
        /// </summary>
        private void HandleDeletePresetClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_presetNumberCombo.SelectionBoxItem.ToString()))
                return;

            int presetNumber = int.Parse(_presetNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.ClearPreset(_currentCamera, presetNumber);
            if (result != ResultCode.Success)
            {
                if (result == ResultCode.NotSupported)
                {
                    MessageBox.Show("Deleting a preset is not supported on this camera", "Error");
                    return;
                }
                MessageBox.Show("Failed to delete preset - " + presetNumber.ToString(CultureInfo.CurrentCulture), "Error");
                return;
            }
            // After the reload the first remaining preset becomes selected. If the list comes back
            // null, the combo stays empty.
            FillPresetComboBox(_currentCamera);
        }
        #endregion // HandleDeletePresetClick

        #region HandleSetPresetClick
        /// <summary>
        /// SetPreset is sent for the selected number. The list is not reloaded because the set of
        /// preset numbers does not change.
        /// </summary>
        private void HandleSetPresetClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_presetNumberCombo.SelectionBoxItem.ToString()))
                return;

            int presetNumber = int.Parse(_presetNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.SetPreset(_currentCamera, presetNumber);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to set preset - " + presetNumber.ToString(CultureInfo.CurrentCulture), "Error");
            }
        }
        #endregion // HandleSetPresetClick

        #region HandleRunPatternClick
        /// <summary>
        /// Runs the selected pattern, passing the state of the repeat box along with it. An empty
        /// pattern selection returns silently.
        /// </summary>
        private void HandleRunPatternClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_patternNumberCombo.SelectionBoxItem.ToString()))
                return;

            bool repeat = _repeatPattern.IsChecked.Value;
            int patternNumber = int.Parse(_patternNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.RunPattern(_currentCamera, repeat, patternNumber);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to run pattern - " + patternNumber.ToString(CultureInfo.CurrentCulture), "Error");
            }
        }
        #endregion // HandleRunPatternClick

        #region HandleAddPatternClick
        /// <summary>
        /// The new pattern takes the number that FillPatternComboBox last worked out, for example 2
        /// when patterns 0, 1 and 3 exist. A failure shows the recorder's result code. A success
        /// reloads the list, which also recomputes the next free number.
        /// </summary>
        private void HandleAddPatternClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;

            ResultCode result = _ptzControl.AddPattern(_currentCamera, _nextNewPatternID);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to add new pattern for camera - " + _currentCamera.ToString(CultureInfo.CurrentCulture) + "\nThe operation returned " + result.ToString(), "Error");
                return;
            }
            FillPatternComboBox(_currentCamera);
        }
        #endregion // HandleAddPatternClick

        #region HandleDeletePatternClick
        /// <summary>
        /// Deletes the selected pattern and reloads the list. The reload recomputes
        /// _nextNewPatternID, so a deleted low number becomes the next one offered.
        /// </summary>
        private void HandleDeletePatternClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_patternNumberCombo.SelectionBoxItem.ToString()))
                return;

            int patternNumber = int.Parse(_patternNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.ClearPattern(_currentCamera, patternNumber);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to delete pattern - " + patternNumber.ToString(CultureInfo.CurrentCulture) + "\nThe operation returned " + result.ToString(), "Error");
                return;
            }
            FillPatternComboBox(_currentCamera);
        }
        #endregion // HandleDeletePatternClick

        #region HandleStartPatternClick
        /// <summary>
        /// Starts recording the selected pattern. HandleEndPatternClick closes the recording with
        /// whatever pattern number is selected when it is clicked, so changing the selection in
        /// between sends a different number to EndDefinePattern.
        /// </summary>
        private void HandleStartPatternClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_patternNumberCombo.SelectionBoxItem.ToString()))
                return;

            int patternNumber = int.Parse(_patternNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.BeginDefinePattern(_currentCamera, patternNumber);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to start recording pattern - " + patternNumber.ToString(CultureInfo.CurrentCulture), "Error");
            }
        }
        #endregion // HandleStartPatternClick

        #region HandleEndPatternClick
        /// <summary>
        /// Ends pattern recording for the selected number. Only a failure is reported, and the
        /// pattern list is not reloaded.
        /// </summary>
        private void HandleEndPatternClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_patternNumberCombo.SelectionBoxItem.ToString()))
                return;

            int patternNumber = int.Parse(_patternNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.EndDefinePattern(_currentCamera, patternNumber);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to end recording pattern - " + patternNumber.ToString(CultureInfo.CurrentCulture), "Error");
            }
        }
        #endregion // HandleEndPatternClick

        /// <summary>
        /// Has the same signature as FillSequenceStepsComboBox so that the method can be passed to
        /// Dispatcher.BeginInvoke with the camera as its argument.
        /// </summary>
        private delegate void UpdateSequenceStepsCombo(int camera);
        /// <summary>
        /// Reloads the step list for the newly selected sequence. The refill is queued at
        /// Background priority instead of running inline, so it runs after the current selection
        /// change has been processed and reads the sequence now shown in the combo.
        /// </summary>
        private void HandleSequenceNumberComboSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_initialised)
                return;

            UpdateSequenceStepsCombo fillStepsCombo = new UpdateSequenceStepsCombo(this.FillSequenceStepsComboBox);
            try
            {
                // The camera number is captured when the refill is queued, not when it runs.
                this.Dispatcher.BeginInvoke(fillStepsCombo, System.Windows.Threading.DispatcherPriority.Background, new object[] { this._currentCamera });
            }
            //yeah, this is bad.  Wish I knew a better way off this thread.
            catch (System.Reflection.TargetInvocationException) { }
            catch (System.Exception) { throw; }
        }

        #region HandleRunSequenceClick
        /// <summary>
        /// Runs the selected sequence. Unlike the preset and pattern handlers, an empty selection
        /// here shows a message instead of returning silently.
        /// </summary>
        private void HandleRunSequenceClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_sequenceNumberCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("No sequence has been selected", "Error");
                return;
            }

            int sequenceNumber = int.Parse(_sequenceNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.RunSequence(_currentCamera, sequenceNumber);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to run sequence - " + sequenceNumber.ToString(CultureInfo.CurrentCulture), "Error");
            }
        }
        #endregion // HandleRunSequenceClick

        #region HandleAddSequenceClick
        /// <summary>
        /// Creates a sequence by adding its first step, index 0, built from the selected preset and
        /// the dwell time. The new sequence takes the number stored in _nextNewSequenceID, for
        /// example 2 when sequences 0 and 1 exist. The preset is checked first, then that a dwell
        /// time was typed, then that it parses.
        /// </summary>
        private void HandleAddSequenceClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_presetNumberCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("A preset must be selected before adding a new sequence", "Error");
                return;
            }
            if (string.IsNullOrEmpty(_sequenceDwellTime.Text))
            {
                MessageBox.Show("A dwell time must be provided for the first item in a new sequence", "Error");
                return;
            }

            int dwellTime;
            // TryReadDwellTime shows its own message on bad input, so this line only has to stop.
            if (!TryReadDwellTime(out dwellTime))
                return;
            int presetNumber = int.Parse(_presetNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.AddToSequence(_currentCamera, _nextNewSequenceID, 0, presetNumber, dwellTime);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to add new sequence for camera - " + _currentCamera.ToString(CultureInfo.CurrentCulture) + "\nThe operation returned " + result.ToString(), "Error");
                return;
            }
            // Setting the first entry in the reloaded list can raise the sequence selection
            // handler, which queues a refill of the step list.
            FillSequenceComboBox(_currentCamera);
        }
        #endregion // HandleAddSequenceClick

        #region HandleDeleteSequenceClick
        /// <summary>
        /// Deletes the selected sequence and reloads the sequence list, which also recomputes the
        /// next free sequence number.
        /// </summary>
        private void HandleDeleteSequenceClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_sequenceNumberCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("No sequence has been selected", "Error");
                return;
            }

            int sequenceNumber = int.Parse(_sequenceNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.ClearSequence(_currentCamera, sequenceNumber);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to delete sequence - " + sequenceNumber.ToString(CultureInfo.CurrentCulture) + "\nThe operation returned " + result.ToString(), "Error");
                return;
            }
            FillSequenceComboBox(_currentCamera);
        }
        #endregion // HandleDeleteSequenceClick

        #region HandleAddSequenceStepClick
        /// <summary>
        /// Appends the selected preset with the typed dwell time to the selected sequence, at index
        /// _nextNewSequenceStepID. That index is the current step count, so with three steps the
        /// new step gets index 3. After a success only the step list is reloaded.
        /// </summary>
        private void HandleAddSequenceStepClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_presetNumberCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("A preset must be selected to add to the sequence", "Error");
                return;
            }
            if (string.IsNullOrEmpty(_sequenceNumberCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("No sequence has been selected", "Error");
                return;
            }
            if (string.IsNullOrEmpty(_sequenceDwellTime.Text))
            {
                MessageBox.Show("A dwell time must be provided for this preset in the sequence", "Error");
                return;
            }

            int dwellTime;
            if (!TryReadDwellTime(out dwellTime))
                return;
            int presetNumber = int.Parse(_presetNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            int sequenceNumber = int.Parse(_sequenceNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.AddToSequence(_currentCamera, sequenceNumber, _nextNewSequenceStepID, presetNumber, dwellTime);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to add new step to sequence - " + sequenceNumber.ToString(CultureInfo.CurrentCulture) + "\nThe operation returned " + result.ToString(), "Error");
                return;
            }
            FillSequenceStepsComboBox(_currentCamera);
        }
        #endregion // HandleAddSequenceStepClick

        /// <summary>
        /// Reads the dwell text strictly; non-numeric input is reported to the user and gives false.
        /// </summary>
        private bool TryReadDwellTime(out int dwellTime)
        {
            // NumberStyles.Integer accepts surrounding spaces and a leading sign, so " 10 " gives
            // 10 and "-5" gives -5, while "2.5" fails. No range is checked here; the recorder
            // receives whatever integer parses.
            if (int.TryParse(_sequenceDwellTime.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out dwellTime))
                return true;
            MessageBox.Show("The dwell time must be a whole number", "Error");
            return false;
        }

        #region HandleDeleteSequenceStepClick
        /// <summary>
        /// Removes the selected step from the selected sequence and reloads the step list. The
        /// sequence selection is checked before the step selection, so a missing sequence is
        /// reported first.
        /// </summary>
        private void HandleDeleteSequenceStepClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_sequenceNumberCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("No sequence has been selected", "Error");
                return;
            }
            if (string.IsNullOrEmpty(_sequenceStepsCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("No sequence step has been selected", "Error");
                return;
            }

            int sequenceNumber = int.Parse(_sequenceNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            // The step combo holds 0-based positions written by FillSequenceStepsComboBox, not
            // data read from the steps, so "2" means the third step.
            int stepNumber = int.Parse(_sequenceStepsCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.RemoveFromSequence(_currentCamera, sequenceNumber, stepNumber);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to delete step from sequence - " + sequenceNumber.ToString(CultureInfo.CurrentCulture) + "\nThe operation returned " + result.ToString(), "Error");
                return;
            }
            FillSequenceStepsComboBox(_currentCamera);
        }
        #endregion // HandleDeleteSequenceStepClick

        #region HandleUpdateSequenceStepClick
        /// <summary>
        /// Replaces the preset and dwell time of the selected step. The step selection is checked
        /// only after the preset, sequence and dwell inputs have passed, so those messages come
        /// first. Nothing is reloaded after an update.
        /// </summary>
        private void HandleUpdateSequenceStepClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (string.IsNullOrEmpty(_presetNumberCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("A preset must be selected to update sequence with", "Error");
                return;
            }
            if (string.IsNullOrEmpty(_sequenceNumberCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("No sequence has been selected", "Error");
                return;
            }
            if (string.IsNullOrEmpty(_sequenceDwellTime.Text))
            {
                MessageBox.Show("A dwell time must be provided for this preset in the sequence", "Error");
                return;
            }

            int dwellTime;
            if (!TryReadDwellTime(out dwellTime))
                return;
            int presetNumber = int.Parse(_presetNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            int sequenceNumber = int.Parse(_sequenceNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            if (string.IsNullOrEmpty(_sequenceStepsCombo.SelectionBoxItem.ToString()))
            {
                MessageBox.Show("No sequence step has been selected", "Error");
                return;
            }
            int stepNumber = int.Parse(_sequenceStepsCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            ResultCode result = _ptzControl.UpdateSequence(_currentCamera, sequenceNumber, stepNumber, presetNumber, dwellTime);
            if (result != ResultCode.Success)
            {
                MessageBox.Show("Failed to update sequence - " + sequenceNumber.ToString(CultureInfo.CurrentCulture) + "\nThe operation returned " + result.ToString(), "Error");
            }
        }
        #endregion // HandleUpdateSequenceStepClick

        #region HandleIrisOpenLeftButtonDown
        /// <summary>
        /// Pressing the button starts opening the iris, and releasing it sends IrisStop. The open
        /// and close buttons share the same stop call.
        /// </summary>
        private void HandleIrisOpenLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.IrisOpen(_currentCamera);
        }
        #endregion // HandleIrisOpenLeftButtonDown

        #region HandleIrisOpenLeftButtonUp
        /// <summary>
        /// Releasing the mouse button stops the iris movement that the matching press started.
        /// </summary>
        private void HandleIrisOpenLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.IrisStop(_currentCamera);
        }
        #endregion // HandleIrisOpenLeftButtonUp

        #region HandleIrisCloseLeftButtonDown
        /// <summary>
        /// Pressing starts closing the iris. Like the open button, it relies on the release handler
        /// to stop the movement.
        /// </summary>
        private void HandleIrisCloseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.IrisClose(_currentCamera);
        }
        #endregion // HandleIrisCloseLeftButtonDown

        #region HandleIrisCloseLeftButtonUp
        /// <summary>
        /// Stops the iris closing that the press handler started.
        /// </summary>
        private void HandleIrisCloseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.IrisStop(_currentCamera);
        }
        #endregion // HandleIrisCloseLeftButtonUp

        #region HandleIrisAutoClick
        /// <summary>
        /// A single click hands the iris back to automatic control. There is no matching stop call.
        /// </summary>
        private void HandleIrisAutoClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.IrisAuto(_currentCamera);
        }
        #endregion // HandleIrisAutoClick

        #region HandleFocusNearLeftButtonDown
        /// <summary>
        /// The focus buttons work like the iris buttons: a press starts focusing near or far, and
        /// the release sends FocusStop.
        /// </summary>
        private void HandleFocusNearLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.FocusNear(_currentCamera);
        }
        #endregion // HandleFocusNearLeftButtonDown

        #region HandleFocusNearLeftButtonUp
        /// <summary>
        /// Stops near focusing when the mouse button is released.
        /// </summary>
        private void HandleFocusNearLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.FocusStop(_currentCamera);
        }
        #endregion // HandleFocusNearLeftButtonUp

        #region HandleFocusFarLeftButtonDown
        /// <summary>
        /// Starts far focusing on press. The release handler below sends the stop.
        /// </summary>
        private void HandleFocusFarLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.FocusFar(_currentCamera);
        }
        #endregion // HandleFocusFarLeftButtonDown

        #region HandleFocusFarLeftButtonUp
        /// <summary>
        /// Stops far focusing when the mouse button is released.
        /// </summary>
        private void HandleFocusFarLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.FocusStop(_currentCamera);
        }
        #endregion // HandleFocusFarLeftButtonUp

        #region HandleZoomInLeftButtonDown
        /// <summary>
        /// The zoom buttons use the same press-to-start, release-to-stop pairing, and ZoomStop ends
        /// either direction.
        /// </summary>
        private void HandleZoomInLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.ZoomIn(_currentCamera);
        }
        #endregion //HandleZoomInLeftButtonDown

        #region HandleZoomInLeftButtonUp
        /// <summary>
        /// Stops zooming in when the mouse button is released.
        /// </summary>
        private void HandleZoomInLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.ZoomStop(_currentCamera);
        }
        #endregion //HandleZoomInLeftButtonUp

        #region HandleZoomOutLeftButtonDown
        /// <summary>
        /// Starts zooming out on press.
        /// </summary>
        private void HandleZoomOutLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.ZoomOut(_currentCamera);
        }
        #endregion //HandleZoomOutLeftButtonDown

        #region HandleZoomOutLeftButtonUp
        /// <summary>
        /// Stops zooming out when the mouse button is released.
        /// </summary>
        private void HandleZoomOutLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            _ptzControl.ZoomStop(_currentCamera);
        }
        #endregion //HandleZoomOutLeftButtonUp

        #region HandlePanTiltClick
        /// <summary>
        /// All nine pan/tilt buttons share this handler, which only acts in nudge mode. Each click
        /// sends one Nudge in the direction matching the button's name. The centre button, and any
        /// name not listed, send MoveStop instead.
        /// </summary>
        private void HandlePanTiltClick(object sender, RoutedEventArgs e)
        {
            if (null == _ptzControl)
                return;

            //Clicks only move the camera in nudge mode
            if (!_nudgeSelected)
                return;

            // The handler relies on being attached only to Button controls, and the case labels
            // must match the XAML control names exactly, or the click falls through to MoveStop.
            Button button = (Button)sender;
            switch (button.Name)
            {
                case "_panUpLeftButton":
                    _ptzControl.Nudge(_currentCamera, Direction.UpLeft);
                    break;
                case "_panUpButton":
                    _ptzControl.Nudge(_currentCamera, Direction.Up);
                    break;
                case "_panUpRightButton":
                    _ptzControl.Nudge(_currentCamera, Direction.UpRight);
                    break;
                case "_panLeftButton":
                    _ptzControl.Nudge(_currentCamera, Direction.Left);
                    break;
                case "_panStopButton":
                    _ptzControl.MoveStop(_currentCamera);
                    break;
                case "_panRightButton":
                    _ptzControl.Nudge(_currentCamera, Direction.Right);
                    break;
                case "_panDownLeftButton":
                    _ptzControl.Nudge(_currentCamera, Direction.DownLeft);
                    break;
                case "_panDownButton":
                    _ptzControl.Nudge(_currentCamera, Direction.Down);
                    break;
                case "_panDownRightButton":
                    _ptzControl.Nudge(_currentCamera, Direction.DownRight);
                    break;
                default:
                    _ptzControl.MoveStop(_currentCamera);
                    break;
            }
        }
        #endregion //HandlePanTiltClick

        #region HandlePanTiltLeftButtonDown
        /// <summary>
        /// In continuous mode, pressing a pan/tilt button starts a Move whose speed comes from the
        /// slider. Judging by the buttons, the second argument is pan (left negative), the third is
        /// tilt (down negative) and the fourth is left at 0. For example, with speed 40, up-left
        /// sends (-40, 40, 0).
        /// </summary>
        private void HandlePanTiltLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;

            //Continuous movement only when not in nudge mode
            if (_nudgeSelected)
                return;

            // The cast truncates the slider value, and the result is clamped to 1..100. A value of
            // 0.6 becomes 0 and then 1. A value of 200, possible when the slider maximum is raised
            // to the camera's MaxSpeed, becomes 100.
            int speed = (int)_ptzSpeedSlider.Value;
            if (speed < 1)
                speed = 1;
            if (speed > 100)
                speed = 100;

            Button button = (Button)sender;
            switch (button.Name)
            {
                case "_panUpLeftButton":
                    _ptzControl.Move(_currentCamera, -speed, speed, 0);
                    break;
                case "_panUpButton":
                    _ptzControl.Move(_currentCamera, 0, speed, 0);
                    break;
                case "_panUpRightButton":
                    _ptzControl.Move(_currentCamera, speed, speed, 0);
                    break;
                case "_panLeftButton":
                    _ptzControl.Move(_currentCamera, -speed, 0, 0);
                    break;
                case "_panStopButton":
                    _ptzControl.MoveStop(_currentCamera);
                    break;
                case "_panRightButton":
                    _ptzControl.Move(_currentCamera, speed, 0, 0);
                    break;
                case "_panDownLeftButton":
                    _ptzControl.Move(_currentCamera, -speed, -speed, 0);
                    break;
                case "_panDownButton":
                    _ptzControl.Move(_currentCamera, 0, -speed, 0);
                    break;
                case "_panDownRightButton":
                    _ptzControl.Move(_currentCamera, speed, -speed, 0);
                    break;
                default:
                    _ptzControl.MoveStop(_currentCamera);
                    break;
            }
        }
        #endregion //HandlePanTiltLeftButtonDown

        #region HandlePanTiltLeftButtonUp
        /// <summary>
        /// Releasing any pan/tilt button stops continuous movement. In nudge mode nothing is sent,
        /// because each nudge was a single click.
        /// </summary>
        private void HandlePanTiltLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (null == _ptzControl)
                return;
            if (_nudgeSelected)
                return;

            _ptzControl.MoveStop(_currentCamera);
        }
        #endregion //HandlePanTiltLeftButtonUp

        #region HandleNudgeFlagChanged
        /// <summary>
        /// Treats the null (indeterminate) state as unticked. The slider is disabled in nudge mode
        /// because the Nudge calls take no speed.
        /// </summary>
        private void HandleNudgeFlagChanged(object sender, RoutedEventArgs e)
        {
            _nudgeSelected = false;
            if (null != _nudgeFlag.IsChecked)
            {
                _nudgeSelected = _nudgeFlag.IsChecked.Value;
            }
            _ptzSpeedSlider.IsEnabled = !_nudgeSelected;
        }
        #endregion // HandleNudgeFlagChanged

        #region HandleMediaControlMediaConnectError
        /// <summary>
        /// Builds one message from the result code and the pane id, and holds the lock so that
        /// overlapping connection errors produce their message boxes one after another.
        /// </summary>
        private void HandleMediaControlMediaConnectError(object sender, MediaManagerEventArgs e)
        {
            lock (_GUIErrorMessageLockObject)
            {
                string message = "Could not connect to the requested recorder address. \nAn connection error was encountered.";
                message += "\n\tThe error code was: " + e.Result.ToString();
                message += "\n\tThe error occurred in the stream in pane: " + e.PaneId.ToString(CultureInfo.CurrentCulture);
                MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion // HandleMediaControlMediaConnectError

        #region HandleMediaControlMediaConnectSuccess
        /// <summary>
        /// The work is always queued to the window's dispatcher because it touches controls. It
        /// starts a PTZ session for _currentCamera, reads the camera's features and enables the
        /// matching controls. If either call fails, DisablePtzGui runs, which also stops the video
        /// in pane 0, and a message explains which step failed.
        /// </summary>
        private void HandleMediaControlMediaConnectSuccess(object sender, MediaManagerEventArgs e)
        {
            Dispatcher.BeginInvoke(new System.Action(delegate()
            {
                ResultCode result = _ptzControl.StartSession(_currentCamera);
                if (result != ResultCode.Success)
                {
                    DisablePtzGui();
                    MessageBox.Show("Failed to start PTZ session. The camera may not support PTZ.", "Error");
                    return;
                }

                ICameraFeatureList cameraFeatures;
                // The feature list is read only after the session has started, and it drives every
                // enable flag in UpdatePtzGui.
                result = _ptzControl.GetFeatureList(_currentCamera, out cameraFeatures);
                if (result != ResultCode.Success)
                {
                    DisablePtzGui();
                    MessageBox.Show("Failed to retrieve supported features for this camera.", "Error");
                    return;
                }

                UpdatePtzGui(cameraFeatures);
            }));
        }
        #endregion// HandleMediaControlMediaConnectSuccess
        
        #region HandleMediaControlMediaPipelineError
        /// <summary>
        /// Reports a stream error with its code and pane. Unlike the connect-error handler, it
        /// shows the message without taking the lock.
        /// </summary>
        private void HandleMediaControlMediaPipelineError(object sender, MediaManagerEventArgs e)
        {
            string message = "An error was encountered.";
            message += "\n\tThe error code was: " + e.Result.ToString();
            message += "\n\tThe error occurred in the stream in pane: " + e.PaneId.ToString(CultureInfo.CurrentCulture);
            MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
        }
        #endregion // HandleMediaControlMediaPipelineError

        #endregion // PTZ Events

        #region Utility Functions

        #region StartVideo
        /// <summary>
        /// Stops whatever is playing in pane 0 and then renders the given URI there. A failed stop
        /// is only a warning, because the pane may already be empty. A failed render returns false.
        /// The pane is shown to the user counted from 1, so pane 0 appears as "pane 1".
        /// </summary>
        private bool StartVideo(string streamUri)
        {
            int paneId = 0;

            MediaResultCode result = _mediaControl.MediaStreamStop(paneId);
            if (result != MediaResultCode.Success)
            {
                MessageBox.Show("Failed to clear specified media pane, it may already be blank", "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            result = _mediaControl.MediaStreamRender(paneId, streamUri);
            if (result != MediaResultCode.Success)
            {
                MessageBox.Show("Failed to start specified stream - " + streamUri + " - in pane " + (paneId + 1).ToString(CultureInfo.CurrentCulture), "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            return true;
        }
        #endregion

        //Start or update the PTZ gui
        #region UpdatePtzGui
        private void UpdatePtzGui(ICameraFeatureList cameraFeatures)
        {
            // The four diagonal buttons need both axes. With pan only, for example, left, right
            // and stop are enabled while up, down and the diagonals stay off.
            bool panAndTilt = cameraFeatures.IsPanEnable && cameraFeatures.IsTiltEnable;

            _startSessionButton.IsEnabled = false;
            _stopSessionButton.IsEnabled = true;

            //Movement
            _zoomInButton.IsEnabled = cameraFeatures.IsZoomEnable;
            _zoomOutButton.IsEnabled = cameraFeatures.IsZoomEnable;
            _panUpLeftButton.IsEnabled = panAndTilt;
            _panUpButton.IsEnabled = cameraFeatures.IsTiltEnable;
            _panUpRightButton.IsEnabled = panAndTilt;
            _panLeftButton.IsEnabled = cameraFeatures.IsPanEnable;
            // Stop is enabled when either axis is supported.
            _panStopButton.IsEnabled = cameraFeatures.IsPanEnable || cameraFeatures.IsTiltEnable;
            _panRightButton.IsEnabled = cameraFeatures.IsPanEnable;
            _panDownLeftButton.IsEnabled = panAndTilt;
            _panDownButton.IsEnabled = cameraFeatures.IsTiltEnable;
            _panDownRightButton.IsEnabled = panAndTilt;
            // Enabling the nudge box here is overridden by the IsNudgeEnable assignment further
            // down, which decides its final state.
            _nudgeFlag.IsEnabled = true;
            _ptzSpeedSlider.IsEnabled = true;
            // The slider range follows the camera's maximum speed, but the press handler still
            // clamps the speed it sends to 100.
            _ptzSpeedSlider.Maximum = cameraFeatures.MaxSpeed;

            //Lens
            _focusNearButton.IsEnabled = cameraFeatures.IsFocusEnable;
            _focusFarButton.IsEnabled = cameraFeatures.IsFocusEnable;
            _irisOpenButton.IsEnabled = cameraFeatures.IsIrisEnable;
            _irisAutoButton.IsEnabled = cameraFeatures.IsIrisEnable;
            _irisCloseButton.IsEnabled = cameraFeatures.IsIrisEnable;
            _nudgeFlag.IsEnabled = cameraFeatures.IsNudgeEnable;

            //Presets
            FillPresetComboBox(_currentCamera);
            // The list is filled before the controls are enabled. Add and delete depend on
            // DefinePreset, while the list, go-to and set depend on IsPresetEnable.
            _presetNumberCombo.IsEnabled = cameraFeatures.IsPresetEnable;
            _gotoPresetButton.IsEnabled = cameraFeatures.IsPresetEnable;
            _setPresetButton.IsEnabled = cameraFeatures.IsPresetEnable;
            _addPresetButton.IsEnabled = cameraFeatures.DefinePreset;
            _deletePresetButton.IsEnabled = cameraFeatures.DefinePreset;

            //Patterns
            FillPatternComboBox(_currentCamera);
            // Pattern controls follow the same split: IsPatternEnable for using patterns and
            // DefinePattern for adding and deleting them. Repeat has its own flag.
            _patternNumberCombo.IsEnabled = cameraFeatures.IsPatternEnable;
            _runPatternButton.IsEnabled = cameraFeatures.IsPatternEnable;
            _repeatPattern.IsEnabled = cameraFeatures.IsRepeatPatternEnable;
            _startPatternButton.IsEnabled = cameraFeatures.IsPatternEnable;
            _endPatternButton.IsEnabled = cameraFeatures.IsPatternEnable;
            _addPatternButton.IsEnabled = cameraFeatures.DefinePattern;
            _deletePatternButton.IsEnabled = cameraFeatures.DefinePattern;

            //Sequences
            FillSequenceComboBox(_currentCamera);
            // Sequence add and delete depend on DefineSequence, while the list and the run button
            // depend on IsSequenceEnable.
            _sequenceNumberCombo.IsEnabled = cameraFeatures.IsSequenceEnable;
            _runSequenceButton.IsEnabled = cameraFeatures.IsSequenceEnable;
            _addSequenceButton.IsEnabled = cameraFeatures.DefineSequence;
            _deleteSequenceButton.IsEnabled = cameraFeatures.DefineSequence;

            //Sequence steps
            FillSequenceStepsComboBox(_currentCamera);
            // The step list was just filled from the first sequence, which FillSequenceComboBox
            // selected. Every step control depends only on IsSequenceEnable.
            _sequenceStepsCombo.IsEnabled = cameraFeatures.IsSequenceEnable;
            _sequenceDwellTime.IsEnabled = cameraFeatures.IsSequenceEnable;
            _addSequenceStepButton.IsEnabled = cameraFeatures.IsSequenceEnable;
            _deleteSequenceStepButton.IsEnabled = cameraFeatures.IsSequenceEnable;
            _updateSequenceStepButton.IsEnabled = cameraFeatures.IsSequenceEnable;
        }
        #endregion

        /// <summary>
        /// Wind back PTZ gui if no available PTZ
        /// </summary>
        #region DisablePtzGui
        private void DisablePtzGui()
        {
            // Stops pane 0 first, so a session timeout or a failed session start also blanks the
            // video.
            int paneId = 0;
            MediaResultCode result = _mediaControl.MediaStreamStop(paneId);
            if (result != MediaResultCode.Success)
            {
                // Unlike the same message in StartVideo, this one has no caption or icon.
                MessageBox.Show("Failed to clear specified media pane, it may already be blank");
            }

            // Start and stop are swapped back so that a new session can be requested.
            _startSessionButton.IsEnabled = true;
            _stopSessionButton.IsEnabled = false;

            //Movement
            _zoomInButton.IsEnabled = false;
            _zoomOutButton.IsEnabled = false;
            _panUpLeftButton.IsEnabled = false;
            _panUpButton.IsEnabled = false;
            _panUpRightButton.IsEnabled = false;
            _panLeftButton.IsEnabled = false;
            _panStopButton.IsEnabled = false;
            _panRightButton.IsEnabled = false;
            _panDownLeftButton.IsEnabled = false;
            _panDownButton.IsEnabled = false;
            _panDownRightButton.IsEnabled = false;
            _nudgeFlag.IsEnabled = false;
            // Unchecking the box can raise HandleNudgeFlagChanged, which enables the slider.
            // Disabling the slider on the next line keeps it off whatever that handler did.
            _nudgeFlag.IsChecked = false;
            _ptzSpeedSlider.IsEnabled = false;

            //Lens
            _focusNearButton.IsEnabled = false;
            _focusFarButton.IsEnabled = false;
            _irisOpenButton.IsEnabled = false;
            _irisAutoButton.IsEnabled = false;
            _irisCloseButton.IsEnabled = false;

            //Presets
            _presetNumberCombo.IsEnabled = false;
            _gotoPresetButton.IsEnabled = false;
            _setPresetButton.IsEnabled = false;
            _addPresetButton.IsEnabled = false;
            _deletePresetButton.IsEnabled = false;

            //Patterns
            _patternNumberCombo.IsEnabled = false;
            _runPatternButton.IsEnabled = false;
            _repeatPattern.IsEnabled = false;
            _startPatternButton.IsEnabled = false;
            _endPatternButton.IsEnabled = false;
            _addPatternButton.IsEnabled = false;
            _deletePatternButton.IsEnabled = false;

            //Sequences
            _sequenceNumberCombo.IsEnabled = false;
            _runSequenceButton.IsEnabled = false;
            _addSequenceButton.IsEnabled = false;
            _deleteSequenceButton.IsEnabled = false;
            // The step controls are disabled too, but their contents and the next-ID fields keep
            // their last values until the lists are refilled.
            _sequenceStepsCombo.IsEnabled = false;
            _sequenceDwellTime.IsEnabled = false;
            _addSequenceStepButton.IsEnabled = false;
            _deleteSequenceStepButton.IsEnabled = false;
            _updateSequenceStepButton.IsEnabled = false;
        }
        #endregion //DisablePtzGui

        /// <summary>
        /// Fill drop down box with all presets for specified camera.
        /// </summary>
        /// <param name="cameraNumber">Camera to get preset list for</param>
        #region FillPresetComboBox
        private void FillPresetComboBox(int cameraNumber)
        {
            if (null == _ptzControl)
                return;

            // The combo is cleared before the query, so if the list comes back null it stays
            // empty. The result code of GetPresetList is not checked; only the null test decides
            // what happens.
            _presetNumberCombo.Items.Clear();
            Array presets;
            _ptzControl.GetPresetList(cameraNumber, out presets);
            if (null != presets)
            {
                // Each array element is cast to int as it is read, so the recorder is expected to
                // return integers.
                foreach (int preset in presets)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = preset.ToString(CultureInfo.CurrentCulture);
                    _presetNumberCombo.Items.Add(item);
                }
                // Selecting the first entry gives SelectionBoxItem a value, so the preset handlers
                // have a number to parse straight away.
                _presetNumberCombo.SelectedIndex = 0;
            }
        }
        #endregion //FillPresetComboBox

        /// <summary>
        /// Fill drop down box with all patterns for specified camera.
        /// </summary>
        /// <param name="cameraNumber">Camera to get pattern list for</param>
        #region FillPatternComboBox
        private void FillPatternComboBox(int cameraNumber)
        {
            if (null == _ptzControl)
                return;

            // Same flow as the preset list: clear, query, add each number as text and select the
            // first.
            _patternNumberCombo.Items.Clear();
            Array patterns;
            _ptzControl.GetPatternList(cameraNumber, out patterns);
            if (null != patterns)
            {
                foreach (int pattern in patterns)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = pattern.ToString(CultureInfo.CurrentCulture);
                    _patternNumberCombo.Items.Add(item);
                }
                _patternNumberCombo.SelectedIndex = 0;
            }

            //The next new pattern takes the first free number
            _nextNewPatternID = 0;
            if (null != patterns)
            {
                for (int index = 0; index < patterns.Length; index++)
                {
                    if (_nextNewPatternID != (int)patterns.GetValue(index))
                        break;
                    _nextNewPatternID++;
                }
            }
        }
        #endregion //FillPatternComboBox
 
        /// <summary>
        /// Fill drop down box with all sequences for specified camera.
        /// </summary>
        /// <param name="cameraNumber">Camera to get sequence list for</param>
        #region FillSequenceComboBox
        private void FillSequenceComboBox(int cameraNumber)
        {
            if (null == _ptzControl)
                return;

            // The sequence list is filled the same way as the pattern list.
            _sequenceNumberCombo.Items.Clear();
            Array sequences;
            _ptzControl.GetSequenceList(cameraNumber, out sequences);
            if (null != sequences)
            {
                foreach (int sequence in sequences)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = sequence.ToString(CultureInfo.CurrentCulture);
                    _sequenceNumberCombo.Items.Add(item);
                }
                _sequenceNumberCombo.SelectedIndex = 0;
            }

            //The next new sequence takes the first free number
            _nextNewSequenceID = 0;
            if (null != sequences)
            {
                for (int index = 0; index < sequences.Length; index++)
                {
                    if (_nextNewSequenceID != (int)sequences.GetValue(index))
                        break;
                    _nextNewSequenceID++;
                }
            }
        }
        #endregion //FillSequenceComboBox

        /// <summary>
        /// Fill drop down box with all steps of the selected sequence for specified camera.
        /// </summary>
        /// <param name="cameraNumber">Camera to get sequence steps for</param>
        #region FillSequenceStepsComboBox
        private void FillSequenceStepsComboBox(int cameraNumber)
        {
            if (null == _ptzControl)
                return;
            // With no sequence selected it returns before clearing anything, so the old steps and
            // the old _nextNewSequenceStepID remain.
            if (string.IsNullOrEmpty(_sequenceNumberCombo.SelectionBoxItem.ToString()))
                return;

            int sequenceNumber = int.Parse(_sequenceNumberCombo.SelectionBoxItem.ToString(), CultureInfo.CurrentCulture);
            _sequenceStepsCombo.Items.Clear();
            // Reset before the query so that a null result leaves 0, which makes the next added
            // step the first one.
            _nextNewSequenceStepID = 0;

            Array steps;
            _ptzControl.GetSequenceDetails(cameraNumber, sequenceNumber, out steps);
            if (null != steps)
            {
                for (int step = 0; step < steps.Length; step++)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    // The item shows the step's position, not any detail from the returned array.
                    // HandleDeleteSequenceStepClick and HandleUpdateSequenceStepClick parse this
                    // position back as the step number.
                    item.Content = step;
                    _sequenceStepsCombo.Items.Add(item);
                }
                _sequenceStepsCombo.SelectedIndex = 0;
                // The next step index is the number of existing steps, for example 3 for steps 0
                // to 2.
                _nextNewSequenceStepID = steps.Length;
            }
        }
        #endregion //FillSequenceStepsComboBox

        /// <summary>
        /// Generate a media stream URI for the camera as specified in the GUI
        /// </summary>
        /// <returns>Media Stream URI</returns>
        #region GenerateURI
        private string GenerateURI()
        {
            // Returns an empty string before Window_Loaded has run and for every unit type other
            // than 0 and 1.
            if (!_initialised)
                return "";

            switch (_unitTypeCombo.SelectedIndex)
            {
                case 0: //Intellex
                    return BuildIntellexUri();
                case 1: //Video EdgeNVR
                    return BuildVideoEdgeNvrUri();
                default:
                    return "";
            }
        }
        #endregion //GenerateURI

        #region BuildVideoEdgeNvrUri
        private string BuildVideoEdgeNvrUri()
        {
            string uri = "nvr://";
            uri += string.IsNullOrEmpty(_userName.Text) ? "<user>" : _userName.Text;
            uri += ":" + (string.IsNullOrEmpty(_password.Text) ? "<pass>" : _password.Text);
            uri += "@" + (string.IsNullOrEmpty(_unitAddress.Text) ? "<address>" : _unitAddress.Text);

            // With the default-port box ticked no port is written, even though the box shows
            // "554". Unticked with 8080 typed, the host part becomes "unitA:8080/". The box is
            // expected to be ticked or unticked here, not null.
            if (!_defaultPortFlag.IsChecked.Value)
            {
                uri += ":" + (string.IsNullOrEmpty(_mediaPort.Text) ? "<port>" : _mediaPort.Text) + "/";
            }
            else
            {
                uri += "/";
            }

            uri += "media/" + (string.IsNullOrEmpty(_cameraNumber.Text) ? "<camera>" : _cameraNumber.Text) + "/video/0";
            return uri;
        }
        #endregion

        #region BuildIntellexUri
        private string BuildIntellexUri()
        {
            string uri = "ntlx://";
            uri += string.IsNullOrEmpty(_unitAddress.Text) ? "<address>" : _unitAddress.Text;

            if (!_defaultPortFlag.IsChecked.Value)
            {
                uri += ":" + (string.IsNullOrEmpty(_mediaPort.Text) ? "<port>" : _mediaPort.Text) + "/";
            }
            else
            {
                uri += "/";
            }

            // An empty camera box gives "<camera>" in the path. The camera text is used exactly as
            // typed, not the parsed _currentCamera.
            uri += "video/" + (string.IsNullOrEmpty(_cameraNumber.Text) ? "<camera>" : _cameraNumber.Text) + "/4cif";
            return uri;
        }
        #endregion

        #endregion // end region Utility Functions
    }
}
