/*
 * Drives a window that connects to one recorder, downloads recorded clips for the checked cameras
 * over a recent time window, and plays a downloaded channel in a single video pane. The retrieve
 * click validates the form, rebuilds the recorder object from the unit-type combo and port fields,
 * then starts a clip search whose ID is kept so it can be cancelled. Recorder events report
 * progress, completion and errors, and they reach the controls through dispatcher-queued helpers.
 * The `_initialised` flag keeps the combo and checkbox handlers inert until `Window_Loaded` has
 * set the form's starting values.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Globalization;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.Recorders;

namespace CalraNia.Sdk.Samples.DateTimeSearch
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Layout XML with a single 1x1 pane whose Id is 0, which is why every stop and playback
        /// call below targets pane 0.
        /// </summary>
        const String LAYOUT_SINGLE_PANE = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" " +
                                                   "Name=\"1x1\" Rows=\"1\" Columns=\"1\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" " +
                                                   "ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /></Layout>";
        
        #region Private Members

        /// <summary>
        /// Recorder for the current retrieval, replaced on each retrieve click; null until the
        /// first successful creation.
        /// </summary>
        private RecorderClass _recorder;
        /// <summary>
        /// ID returned by `RetrieveClips`, used by Cancel and cleared when a retrieval completes;
        /// empty or null means no search is in progress.
        /// </summary>
        private string _currentSearchID;
        /// <summary>
        /// Set only at the end of `Window_Loaded`, so `Checked` or `SelectionChanged` events raised
        /// while the defaults are being assigned are ignored by the handlers.
        /// </summary>
        private bool _initialised;

        #endregion Private Members

        #region Constructor
        
        public Window1()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Private methods

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The port, username and password enabled states are set here directly, because the
            // flag handlers skip their own work while `_initialised` is still false.
            _unitAddress.Text = "";
            _adminPortDefaultFlag.IsChecked = true;
            _adminPort.Text = "5000";
            _adminPort.IsEnabled = false;
            _mediaPortDefaultFlag.IsChecked = true;
            _mediaPort.Text = "5001";
            _mediaPort.IsEnabled = false;
            _userName.Text = "";
            _userName.IsEnabled = false;
            _password.Text = "";
            _password.IsEnabled = false;

            // The layout must be applied before the overlays and before any stream is started in
            // pane 0.
            _mediaControl.SetPaneLayout(LAYOUT_SINGLE_PANE);
            OverlayOptions overlays = OverlayOptions.Timestamp | OverlayOptions.CameraTitle | OverlayOptions.Camera | OverlayOptions.Status;
            _mediaControl.SetOverlayProperties(overlays);

            _recorder = null;
            _initialised = true;
        }

        /// <summary>
        /// Unit-type index 1 turns on the credential fields with defaults and uses ports 554 for
        /// media and 80 for admin; any other index disables the credentials and uses 5001 and 5000.
        /// </summary>
        private void HandleUnitTypeComboSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_initialised)
                return;

            switch (_unitTypeCombo.SelectedIndex)
            {
                case 1:
                    _userName.IsEnabled = true;
                    _userName.Text = "admin";
                    _password.IsEnabled = true;
                    _password.Text = "admin";
                    break;

                default:
                    _userName.IsEnabled = false;
                    _userName.Text = "";
                    _password.IsEnabled = false;
                    _password.Text = "";
                    break;
            }

			// Port defaults are rewritten only when their "use default" box is checked, so a port
			// the user typed in survives a change of unit type.
			if (_mediaPortDefaultFlag.IsChecked == true)
            {
                switch (_unitTypeCombo.SelectedIndex)
                {
                    case 1:				
						_mediaPort.Text = "554";
                        break;

                    default:
                        _mediaPort.Text = "5001";
                        break;
                }
            }

			if (_adminPortDefaultFlag.IsChecked == true)
            {
                switch (_unitTypeCombo.SelectedIndex)
                {
                    case 1:
						_adminPort.Text = "80";
                        break;

                    default:
                        _adminPort.Text = "5000";
                        break;
                }
            }
        }

        /// <summary>
        /// Checking the flag locks the media port to the default for the current unit type (554 for
        /// index 1, otherwise 5001); unchecking unlocks it and clears it so the user must type a
        /// value.
        /// </summary>
        private void HandleDefaultMediaPortFlagChanged(object sender, RoutedEventArgs e)
        {
            if (!_initialised)
                return;

            if (_mediaPortDefaultFlag.IsChecked == true)
            {
                _mediaPort.IsEnabled = false;
                switch (_unitTypeCombo.SelectedIndex)
                {
                    case 1:
                        _mediaPort.Text = "554";
                        break;

                    default:
                        _mediaPort.Text = "5001";
                        break;
                }
            }
            else
            {
                _mediaPort.IsEnabled = true;
                _mediaPort.Text = "";
            }
        }

        /// <summary>
        /// Same pattern as the media-port flag, with 80 for unit type 1 and 5000 otherwise.
        /// </summary>
        private void HandleDefaultAdminPortFlagChanged(object sender, RoutedEventArgs e)
        {
            if (!_initialised)
                return;

            if (_adminPortDefaultFlag.IsChecked == true)
            {
                _adminPort.IsEnabled = false;
                switch (_unitTypeCombo.SelectedIndex)
                {
                    case 1:
                        _adminPort.Text = "80";
                        break;

                    default:
                        _adminPort.Text = "5000";
                        break;
                }
            }
            else
            {
                _adminPort.IsEnabled = true;
                _adminPort.Text = "";
            }
        }

        /// <summary>
        /// Shows the pipeline result code and the pane in which the failing stream was playing.
        /// </summary>
        private void HandleMediaControlMediaPipelineError(object sender, MediaManagerEventArgs e)
        {
            String errorText = "An error was encountered.";
            errorText += "\n\tThe error code was: " + e.Result;
            errorText += "\n\tThe error occurred in the stream in pane: " + e.PaneId.ToString(CultureInfo.CurrentCulture);

            System.Windows.MessageBox.Show(errorText, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Resets the progress bar, file name and channel list and stops pane 0 before validating,
        /// so a failed validation still leaves the earlier results cleared.
        /// </summary>
        private void HandleRetrieveButtonClick(object sender, RoutedEventArgs e)
        {
            SetDownloadProgress(0);
            _filenameTextbox.Text = "";
            _fileStreamSelector.Items.Clear();
            _mediaControl.MediaStreamStop(0);

            if (!ValidateUserData())
                return;

            // Creating the recorder releases any previous one; a null result here means the
            // unit-type index matched no factory case.
            CreateRecorderObject();
            if (_recorder == null)
            {
                MessageBox.Show("Unable to create recorder object for clip retrieval", "Error");
                return;
            }

            // Event handlers are attached for each retrieval and detached on completion or cancel,
            // so a handler is not left attached across runs.
            HookClipRetrieveEventHandlers();

            List<Int32> searchList = new List<Int32>();
            // Every child of the grid is cast to `CheckBox`, so the grid must hold only
            // checkboxes; each box's `Tag` carries its camera index as text.
            foreach (CheckBox thisCheckbox in _cameraSelectionGrid.Children)
            {
                if (thisCheckbox.IsChecked == true)
                {
                    searchList.Add(Convert.ToInt32(thisCheckbox.Tag, CultureInfo.CurrentCulture));
                }
            }
            Int32[] cameraSearchList = searchList.ToArray();

            // The start time is now plus the duration combo tag in minutes; for example, a tag of
            // "-30" gives a window from 30 minutes ago up to the current UTC time.
            RetrieveClipArgsClass clipArgs = new RetrieveClipArgsClass()
            {
                CameraIndices = cameraSearchList,
                GetAudio = _audioFlag.IsChecked == true,
                UtcStartTime = DateTime.Now.ToUniversalTime().AddMinutes(Convert.ToDouble((_durationCombo.SelectedItem as ComboBoxItem).Tag, CultureInfo.CurrentCulture)),
                UtcEndTime = DateTime.Now.ToUniversalTime(),
                Format = "iso"
            };

            // `RetrieveClips` returns at once with a search ID, and results arrive later through
            // the recorder events.
            _currentSearchID = _recorder.RetrieveClips(clipArgs);
        }

        private void HandleCancelButtonClick(object sender, RoutedEventArgs e)
        {
            // Cancel is sent only when a search ID is held; the handlers are detached and the
            // progress bar is reset either way.
            if (!String.IsNullOrEmpty(_currentSearchID))
            {
                _recorder.CancelRetrieveClips(_currentSearchID);
            }

            UnhookClipRetrieveEventHandlers();
            SetDownloadProgress(0);
        }

        /// <summary>
        /// Playback needs both a downloaded file name and at least one channel entry, which the
        /// completion handler supplies.
        /// </summary>
        private void HandlePlayStreamButtonClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(_filenameTextbox.Text))
                return;

            if (_fileStreamSelector.Items.Count == 0)
                return;

            _mediaControl.MediaStreamStop(0);

            ComboBoxItem item = _fileStreamSelector.SelectedItem as ComboBoxItem;
            String channel = item.Content.ToString();
            // The combo entries are strings built from the recorder's channel values by
            // `SetStreamList`, so they parse back to the channel number to play from the file.
            Int32 channelNumber = Int32.Parse(channel, CultureInfo.CurrentCulture);
            _mediaControl.MediaStreamPlayback(0, channelNumber, _filenameTextbox.Text);
        }

        #region Recorder Events

        /// <summary>
        /// Clears progress, shows the downloaded file, fills the channel list and detaches the
        /// handlers; `_currentSearchID` is cleared last so a later Cancel sends no request for a
        /// finished search.
        /// </summary>
        private void HandleClipRetrieveCompleteEvent(Recorder recorder, IClipRetrieveCompleteEventArgs args)
        {
            SetDownloadProgress(0);
            SetFilenameText(args.FileName);
            LoadStreamComboBox(args.AvailableCameraChannel);
            UnhookClipRetrieveEventHandlers();

            _currentSearchID = null;
        }

        /// <summary>
        /// Progress events only move the bar; the bar is not reset until completion or cancel.
        /// </summary>
        private void HandleClipRetrieveProgressEvent(Recorder recorder, IClipRetrieveProgressEventArgs args)
        {
            SetDownloadProgress(args.PercentageComplete);
        }

        /// <summary>
        /// Only a message is shown; the handlers and the search ID are left as they were.
        /// </summary>
        private void HandleClipRetrieveErrorEvent(Recorder recorder, IClipRetrieveErrorEventArgs args)
        {
            MessageBox.Show("The clip download has failed", "Error", MessageBoxButton.OK);
        }

        #endregion //Recorder Events

        #region Support Functions

        /// <summary>
        /// Reads the fields again rather than trusting validation: a port that fails the
        /// digits-only parse falls back to that unit type's default.
        /// </summary>
        private void CreateRecorderObject()
        {
            if (_recorder != null)
            {
                // The recorder is a COM object, so the previous instance is fully released before
                // a new one takes its place.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }

            RecorderFactory recorderFactory = new RecorderFactory();
            switch (_unitTypeCombo.SelectedIndex)
            {
                // Unit type 0 takes admin and media ports plus a fixed third port value of 5003;
                // unit type 1 takes credentials and only the admin port.
                case 0:
                    Int32 adminPort;
                    // `NumberStyles.None` accepts digits only, so text such as " 80" or "+80"
                    // fails and the default port is used.
                    if (!Int32.TryParse(_adminPort.Text, NumberStyles.None, CultureInfo.CurrentCulture, out adminPort))
                        adminPort = 5000;

                    Int32 mediaPort;
                    if ( !Int32.TryParse(_mediaPort.Text, NumberStyles.None, CultureInfo.CurrentCulture, out mediaPort) )
                        mediaPort = 5001;

                    _recorder = recorderFactory.CreateIntellex(_unitAddress.Text, 
                                                               adminPort, mediaPort, 5003)
                                                               as RecorderClass;
                    break;

                case 1:
                    if (!Int32.TryParse(_adminPort.Text, NumberStyles.None, CultureInfo.CurrentCulture, out adminPort))
                           adminPort = 80;

                    _recorder = recorderFactory.CreateVideoEdgeNvr( _unitAddress.Text, 
                                                                    _userName.Text, 
                                                                    _password.Text, adminPort) 
                                                                    as RecorderClass;
                    break;

                // Any other index leaves `_recorder` null, which the retrieve handler reports as a
                // creation failure.
                default:
                    _recorder = null;
                    break;
            }
        }

        /// <summary>
        /// Checks the fields in form order and stops at the first problem, showing a message and
        /// moving focus to that field; returns true only when every check passes.
        /// </summary>
        private bool ValidateUserData()
        {
            if (string.IsNullOrEmpty(_unitAddress.Text))
            {
                MessageBox.Show("You must provide a DNS name or IP address for the recorder", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                _unitAddress.Focus();
                return false;
            }

            Int32 port = -1;
            // With `NumberStyles.None`, any sign, space or non-digit makes the parse fail, so only
            // plain digit strings pass.
            if (string.IsNullOrEmpty(_adminPort.Text) || !Int32.TryParse(_adminPort.Text, NumberStyles.None, CultureInfo.CurrentCulture, out port) || port < 0)
            {
                MessageBox.Show("You must provide an administration port number", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                _adminPort.Focus();
                return false;
            }

            port = -1;
            if (string.IsNullOrEmpty(_mediaPort.Text) || !Int32.TryParse(_mediaPort.Text, NumberStyles.None, CultureInfo.CurrentCulture, out port) || port < 0)
            {
                MessageBox.Show("You must provide a media port number", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                _mediaPort.Focus();
                return false;
            }

            // The username and password are required only while their fields are enabled, which
            // happens for unit type 1.
            if (_userName.IsEnabled && string.IsNullOrEmpty(_userName.Text))
            {
                MessageBox.Show("You must provide a username for the specified recorder", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                _userName.Focus();
                return false;
            }

            if (_password.IsEnabled && string.IsNullOrEmpty(_password.Text))
            {
                MessageBox.Show("You must provide a password for the specified recorder", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                _password.Focus();
                return false;
            }

            // At least one camera must be checked, matching the list that the retrieve handler
            // builds from the same grid.
            bool atLeastOneCamChecked = false;
            foreach (CheckBox thisCheckbox in _cameraSelectionGrid.Children)
            {
                if (thisCheckbox.IsChecked == true)
                    atLeastOneCamChecked = true;
            }
            if (!atLeastOneCamChecked)
            {
                MessageBox.Show("You must select at least one camera", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Queues the progress value on the window's dispatcher at background priority, so the bar
        /// is updated on the UI thread whichever thread raises the progress event.
        /// </summary>
        private void SetDownloadProgress(double progress)
        {
            // The delegate binds the bar's `SetValue` so `BeginInvoke` can pass the dependency
            // property and value as arguments.
            UpdateProgressBarDelegate progressUpdater = _downloadProgress.SetValue;
            try
            {
                Dispatcher.BeginInvoke(progressUpdater, DispatcherPriority.Background, ProgressBar.ValueProperty, progress);
            }
            catch (System.Reflection.TargetInvocationException)
            { }
            catch (System.Exception)
            { throw; }
        }

        private delegate void UpdateProgressBarDelegate(DependencyProperty dp, object value);

        /// <summary>
        /// Queues the file name onto the text box in the same way, at background priority, using
        /// the window's dispatcher.
        /// </summary>
        private void SetFilenameText(string filename)
        {
           UpdateFilenameTextDelegate filenameUpdater = _filenameTextbox.SetValue;
            try
            {
                Dispatcher.BeginInvoke(filenameUpdater, DispatcherPriority.Background, TextBox.TextProperty, filename);
            }
            catch (System.InvalidOperationException)
            { }
            catch (System.Exception)
            { throw;}
        }

        private delegate void UpdateFilenameTextDelegate(DependencyProperty dp, object value);

        /// <summary>
        /// Hands the channel array to `SetStreamList` on the combo's dispatcher, so the item list
        /// is rebuilt on the UI thread.
        /// </summary>
        private void LoadStreamComboBox(Array streamIds)
        {
            UpdateStreamComboDelegate filenameUpdater = SetStreamList;
            try
            {
                _fileStreamSelector.Dispatcher.BeginInvoke(filenameUpdater, streamIds);
            }
            catch (System.InvalidOperationException)
            { }
            catch (System.Exception)
            { throw; }
        }

        private delegate void UpdateStreamComboDelegate(Array streamIds);

        /// <summary>
        /// An empty array returns early and leaves the list as it was, which after a retrieve click
        /// is already empty.
        /// </summary>
        private void SetStreamList(Array streamIds)
        {
            if (streamIds.Length == 0)
                return;

            _fileStreamSelector.Items.Clear();
            for (int ii = 0; ii < streamIds.Length; ++ii)
            {
                ComboBoxItem comboBoxItem = new ComboBoxItem();
                comboBoxItem.Content = streamIds.GetValue(ii).ToString();
                _fileStreamSelector.Items.Add(comboBoxItem);
            }
            // The first channel is selected so that Play has a selected item to read.
            _fileStreamSelector.SelectedIndex = 0;
        }

        #endregion

        #endregion Private methods
    }
}
