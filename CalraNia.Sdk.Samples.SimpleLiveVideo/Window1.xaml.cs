using System;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using System.IO;
using CalraNia.Sdk.ControlsLib.Common;


namespace CalraNia.Sdk.Samples.SimpleLiveVideo
{
    public partial class Window1 : Window
    {
        // This is a sample Layout for a single test pane
        private const string LAYOUT_SINGLE_PANE =
"<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
"<Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"1x1\" Rows=\"1\" Columns=\"1\" AspectRatio=\"4:3\">" +
"<Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" />" +
"</Layout>";

        // This is a sample Layout for 4 video panes
        private const string LAYOUT_X2 =
"<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
"<Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"2x2\" Rows=\"2\" Columns=\"2\" AspectRatio=\"4:3\">" +
"<Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" />" +
"<Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" />" +
"<Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"false\" />" +
"<Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" />" +
"</Layout>";

        // This is a sample Layout for 9 pane video
        private const string LAYOUT_X3 =
"<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
"<Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"3x3\" Rows=\"3\" Columns=\"3\" AspectRatio=\"4:3\">" +
"<Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" />" +
"<Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" />" +
"<Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"2\" IsMasterPane=\"false\" />" +
"<Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"false\" />" +
"<Pane Id=\"4\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" />" +
"<Pane Id=\"5\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"2\" IsMasterPane=\"false\" />" +
"<Pane Id=\"6\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"0\" IsMasterPane=\"false\" />" +
"<Pane Id=\"7\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"1\" IsMasterPane=\"false\" />" +
"<Pane Id=\"8\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"2\" IsMasterPane=\"false\" />" +
"</Layout>";

        // This is a sample Layout for 16 pane video
        private const string LAYOUT_X4 =
"<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
"<Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"4x4\" Rows=\"4\" Columns=\"4\" AspectRatio=\"4:3\">" +
"<Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" />" +
"<Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" />" +
"<Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"2\" IsMasterPane=\"false\" />" +
"<Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"3\" IsMasterPane=\"false\" />" +
"<Pane Id=\"4\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"true\" />" +
"<Pane Id=\"5\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" />" +
"<Pane Id=\"6\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"2\" IsMasterPane=\"false\" />" +
"<Pane Id=\"7\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"3\" IsMasterPane=\"false\" />" +
"<Pane Id=\"8\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"0\" IsMasterPane=\"false\" />" +
"<Pane Id=\"9\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"1\" IsMasterPane=\"false\" />" +
"<Pane Id=\"10\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"2\" IsMasterPane=\"false\" />" +
"<Pane Id=\"11\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"3\" IsMasterPane=\"false\" />" +
"<Pane Id=\"12\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"0\" IsMasterPane=\"false\" />" +
"<Pane Id=\"13\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"1\" IsMasterPane=\"false\" />" +
"<Pane Id=\"14\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"2\" IsMasterPane=\"false\" />" +
"<Pane Id=\"15\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"3\" IsMasterPane=\"false\" />" +
"</Layout>";

        #region private members
        /// <summary>
        /// Set only at the end of Window_Loaded. Setting IsChecked or Text there raises Checked and
        /// TextChanged, and the handlers return early until this is true. So Window_Loaded has to
        /// apply the port, overlay, URI and layout state itself.
        /// </summary>
        private bool _initialised = false;
        /// <summary>
        /// Always 1, 4, 9 or 16 once SetVideoLayout has run.
        /// </summary>
        private int _currentLayoutPaneCount;
        #endregion

        #region constructor
        public Window1()
        {
            //Make sure the components are initialised
            InitializeComponent();
        }

        #endregion

        #region event handlers

        #region window
        // Load up the video once the window is fully loaded
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Set some default values
            // Media Unit Address set to empty
            // Media port defaults to 5001
            // User name and password default to empty
            // Stream URI generates a basic uri for trying out the system
            #region Viewer setup
            _unitAddress.Text = "";
            _cameraNumber.Text = "0";
            // This raises HandleDefaultPortFlagChanged, but that handler returns while
            // _initialised is false. That is why the port text, enabled state and marker are set
            // by hand on the next lines. They must match the Intellex branch of that handler,
            // because the unit type combo starts at index 0.
            _defaultPortFlag.IsChecked = true;
            _mediaPort.Text = "5001";
            _mediaPort.IsEnabled = false;
            _mediaRequired.Visibility = Visibility.Collapsed;
            _userName.Text = "";
            _userName.IsEnabled = false;
            _usernameRequired.Visibility = Visibility.Collapsed;
            _password.Text = "";
            _password.IsEnabled = false;
            _passwordRequired.Visibility = Visibility.Collapsed;
            _streamURI.Text = "";
            // Disabled so the box only displays the generated address that Play reads.
            _streamURI.IsEnabled = false;
            #endregion

            // Display Settings
            // Set all items to one except streaming
            // Order, Seq, Title, Time, Date are all overlay options
            _enableOverlayFlag.IsChecked = true;
            // These Checked and Unchecked events are also swallowed by the _initialised guard, so
            // the overlay options are pushed to the renderer explicitly below.
            _enableStreamingFlag.IsChecked = false;

            //Set the default overlay display options in the media renderer
            this.MediaControl.SetOverlayProperties(GetOverlayDisplaySettings());

            // Set the initialized flag so that the events in the window will start running
            _initialised = true;

            // Set some defaults
            GenerateURI();
            // Must run after _initialised is set, or its guard returns. It fills the pane combo
            // that GetPaneNumber reads, so Play cannot run with an empty pane list.
            SetVideoLayout();
            // Stays disabled until a Play call renders successfully.
            _stopButton.IsEnabled = false;
        }
        #endregion

        #region UI elements

        #region stream panel details
        //Select Layout Combo Box Event Handler
        private void HandleVideoLayoutComboSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reset the Display items for the layout selected
            SetVideoLayout();
        }

        //Select Device Type Combo Box Event Handler
        private void HandleUnitTypeComboSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Don't run until the window has completed loading
            if (_initialised == false) return;

            // Refresh the Stream URI text
            GenerateURI();

            // Set up according to the device type selected
            //  If it is Intellex, use teh default port and do not enable the username & password
            switch (_unitTypeCombo.SelectedIndex)
            {
                // Switching type always overwrites the credential boxes. Intellex clears them, and
                // the NVR branch loads admin/admin, so anything the user typed is lost. Unknown
                // indexes are treated as Intellex.
                case 0: // Intellex
                default:
                    _userName.IsEnabled = false;
                    _userName.Text = "";
                    _usernameRequired.Visibility = Visibility.Collapsed;
                    _password.IsEnabled = false;
                    _password.Text = "";
                    _passwordRequired.Visibility = Visibility.Collapsed;
                    break;
                case 1: // VideoEdge NVR
                    _userName.IsEnabled = true;
                    _userName.Text = "admin";
                    _usernameRequired.Visibility = Visibility.Visible;
                    _password.IsEnabled = true;
                    _password.Text = "admin";
                    _passwordRequired.Visibility = Visibility.Visible;
                    break;
            }

            // Use default port for Intellex
            if (_defaultPortFlag.IsChecked.HasValue && _defaultPortFlag.IsChecked.Value)
            {
                // The port is replaced only while the default flag is checked. A port the user
                // typed is kept across unit type changes.
                switch (_unitTypeCombo.SelectedIndex)
                {
                    case 0: // Intellex
                    default:
                        _mediaPort.Text = "5001";
                        break;
                    case 1: // VideoEdge NVR
                        _mediaPort.Text = "554";
                        break;
                }
            }
        }

        //Enter the unit address Text Box Event Handler
        private void HandleUnitAddressTextChanged(object sender, TextChangedEventArgs e)
        {
            // Refresh the Stream URI text
            GenerateURI();
        }

        //Select the username Text Box Event Handler
        private void HandleUsernameTextChanged(object sender, TextChangedEventArgs e)
        {
            // Refresh the Stream URI text
            GenerateURI();
        }

        //Select the password Text Box Event Handler
        private void HandlePasswordTextChanged(object sender, TextChangedEventArgs e)
        {
            // Refresh the Stream URI text
            GenerateURI();
        }

        //Select the camera number Text Box Event Handler
        private void HandleCameraNumberTextChanged(object sender, TextChangedEventArgs e)
        {
            // Refresh the Stream URI text
            GenerateURI();
        }

        //Media Port event handler
        private void HandleMediaPortTextChanged(object sender, TextChangedEventArgs e)
        {
            // The port text also changes from the default port and unit type handlers. This keeps
            // the URI in step whatever the source of the change.
            GenerateURI();
        }

        //Default port checkbox handler
        //  Set the port to the intellex default port if checked
        private void HandleDefaultPortFlagChanged(object sender, RoutedEventArgs e)
        {
            // Don't run until the window is initialised
            if (_initialised == false) return;

            // If checked the default port will be set for the device
            if (_defaultPortFlag.IsChecked.HasValue && _defaultPortFlag.IsChecked.Value)
            {
                // The default port stays in the box only so that Play's numeric check passes. The
                // URI builders leave it out while this flag is checked.
                _mediaPort.IsEnabled = false;
                switch (_unitTypeCombo.SelectedIndex)
                {
                    case 0: // Intellex
                    default:
                        _mediaPort.Text = "5001";
                        _mediaRequired.Visibility = Visibility.Collapsed;
                        break;
                    case 1: // VideoEdge NVR
                        _mediaPort.Text = "554";
                        _mediaRequired.Visibility = Visibility.Collapsed;
                        break;
                }
            }
            else
            {
                // Intellex Port - User entered port
                _mediaPort.IsEnabled = true;
                _mediaRequired.Visibility = Visibility.Visible;
                // Clearing the port means Play rejects the form until a number is typed, and the
                // URI shows <port> meanwhile.
                _mediaPort.Text = "";
            }

            // Refresh the Stream URI text
            GenerateURI();
        }
        #endregion

        #region stream overlay options
        // Build the overlay options from the display settings
        private OverlayOptions GetOverlayDisplaySettings()
        {
            // Set up the dispaly attributes for the overlay
            OverlayOptions tmpDisplayOps = OverlayOptions.None;

            // Add streaming indicator
            // It is off by default, but can be enabled
            if (_enableStreamingFlag.IsChecked.HasValue && _enableStreamingFlag.IsChecked.Value)
            {
                tmpDisplayOps |= OverlayOptions.StreamingIndicatorLabel;
            }

            // Add the basic set of overlays, all enabled,  except the decoder state indicator 
            // The Format, State indicators can be toggled off, as with the OSD overlay items
            if (_enableOverlayFlag.IsChecked.HasValue && _enableOverlayFlag.IsChecked.Value)
            {
                // Both boxes unchecked leaves OverlayOptions.None, which turns every overlay off.
                // The options combine bitwise, so each checkbox adds its own set independently.
                tmpDisplayOps = tmpDisplayOps | OverlayOptions.OSDDate | OverlayOptions.OSDOrderSeq |
                        OverlayOptions.OSDTime | OverlayOptions.OSDTitle | OverlayOptions.FormatStateLabel |
                        OverlayOptions.TimestampIndicatorLabel | OverlayOptions.TimestampEnabled;
            }

            return tmpDisplayOps;
        }

        // Apply the display options for the Overlay when they change
        // This will only update once the window is initialized 
        private void HandleDisplaySettingsChanged(object sender, RoutedEventArgs e)
        {
            // Only run if the window has completed loading
            if (_initialised == false) return;

            // Rebuilds the whole option set from both checkboxes, so the renderer receives one
            // combined value rather than the single change.
            this.MediaControl.SetOverlayProperties(GetOverlayDisplaySettings());
        }

        #endregion

        #region control buttons

        // Play button - start displaying a video from the specified url
        private void HandlePlayClick(object sender, RoutedEventArgs e)
        {
            // Holds the parse result only, and the parsed value is discarded. Camera and port
            // reach the renderer as text inside the URI. Any Int32 text passes, including negative
            // numbers.
            int tmpIntValue = -1;
            // Check that there is a unit address enabled
            if (string.IsNullOrEmpty(_unitAddress.Text))
            {
                MessageBox.Show("You must provide a DNS name or IP address for the recorder", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                _unitAddress.Focus();
                return;
            }

            // Check that there is a camera number provided
            // It must also be in a numeric string
            if (string.IsNullOrEmpty(_cameraNumber.Text) || !Int32.TryParse(_cameraNumber.Text, out tmpIntValue))
            {
                MessageBox.Show("You must provide a numeric camera number", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                _cameraNumber.Focus();
                return;
            }

            // Check that there is a media port number provided
            // It must also be in a numeric string
            if (string.IsNullOrEmpty(_mediaPort.Text) || !Int32.TryParse(_mediaPort.Text, out tmpIntValue))
            {
                MessageBox.Show("You must provide a numeric media port number", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                _mediaPort.Focus();
                return;
            }

            // Check that there is a username if required for the device type
            if (_usernameRequired.Visibility == Visibility.Visible)
            {
                if (string.IsNullOrEmpty(_userName.Text))
                {
                    MessageBox.Show("You must provide a username for the specified recorder", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    _userName.Focus();
                    return;
                }
            }

            // Check that there is a password if required for the device type
            if (_passwordRequired.Visibility == Visibility.Visible)
            {
                if (string.IsNullOrEmpty(_password.Text))
                {
                    MessageBox.Show("You must provide a password for the specified recorder", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    _password.Focus();
                    return;
                }
            }

            // Set the key display parameters
            string tmpUriText = "";
            int tmpPaneNumber = -1;
            MediaResultCode tmpResult = MediaResultCode.Success;

            // The stream box is disabled, so this is always the text last built by GenerateURI
            // from the fields checked above. It is not free user input.
            tmpUriText = _streamURI.Text.ToString();
            // Pane number is zero based
            tmpPaneNumber = this.GetPaneNumber() - 1;

            // Make sure the pane is blank - clear it first 
            tmpResult = this.MediaControl.MediaStreamStop(tmpPaneNumber);
            // A failed stop only warns, and rendering still goes ahead, because stopping a pane
            // that is already blank can report a failure.
            if (tmpResult != MediaResultCode.Success)
            {
                MessageBox.Show("Failed to clear specified media pane, it may already be blank", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            // Play the stream using the url provided 
            tmpResult = this.MediaControl.MediaStreamRender(tmpPaneNumber, tmpUriText);

            if (tmpResult != MediaResultCode.Success)
            {
                // Adds one back so the message shows the same pane number as the combo.
                MessageBox.Show("Failed to start specified stream - " + tmpUriText + " - in pane " +
                (tmpPaneNumber + 1).ToString(CultureInfo.CurrentCulture) + ". The error code was: " + tmpResult.ToString(), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Enable the stop button
            _stopButton.IsEnabled = true;
        }

        // Stop button - stop displaying a stream in the specified pane
        private void HandleStopClick(object sender, RoutedEventArgs e)
        {
            // Stops whichever pane is selected now, not the pane last played. A layout change
            // resets the selection to pane 1.
            int tmpPaneNumber = -1;
            MediaResultCode tmpResult = MediaResultCode.Success;

            // Stop the stream in the specified pane
            tmpPaneNumber = this.GetPaneNumber() - 1;
            tmpResult = this.MediaControl.MediaStreamStop(tmpPaneNumber);

            // Only this error path shows a message. A successful stop leaves the Stop button
            // enabled.
            if (tmpResult != MediaResultCode.Success)
            {
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Failed to clear specified media pane, it may already be blank, error code {0}", tmpResult.ToString()));
                return;
            }
        }

        #endregion

        #endregion UI elements

        #region medie control

        //Event Handlers
        //Connect to stream success event handler
        private void HandleMediaControlMediaConnectSuccess(object sender, MediaManagerEventArgs e)
        {
        }

        // Connect to stream error event handler
        private void HandleMediaControlMediaConnectError(object sender, MediaManagerEventArgs e)
        {
            string tmpMessageBoxText = "Could not connect to the requested recorder address. \n" +
                "An connection error was encountered.";
            tmpMessageBoxText += "\n\tThe error code was: " + e.Result.ToString();
            tmpMessageBoxText += "\n\tThe error occurred in the stream in pane: " + e.PaneId.ToString(CultureInfo.CurrentCulture);

            MessageBox.Show(tmpMessageBoxText, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        // Connect to stream pipeline error event handler
        private void HandleMediaControlMediaPipelineError(object sender, MediaManagerEventArgs e)
        {
            string tmpMessageBoxText = "An error was encountered.";
            tmpMessageBoxText += "\n\tThe error code was: " + e.Result.ToString();
            tmpMessageBoxText += "\n\tThe error occurred in the stream in pane: " + e.PaneId.ToString(CultureInfo.CurrentCulture);

            MessageBox.Show(tmpMessageBoxText, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        // State change event handler
        private void HandleMediaControlPaneStateChange(object sender, MediaStateChangeEventArgs e)
        {
        }
        #endregion

        #endregion event handlers

        #region methods

        #region media renderer controls
        // Generate a URI used to connect to the video feed
        private void GenerateURI()
        {
            string tmpUri = "";

            // Don't do anything until the window is initialized
            if (_initialised == false) return;

            // Only indexes 0 and 1 exist in the combo. Any other index produces an empty address.
            switch (_unitTypeCombo.SelectedIndex)
            {
                // Intellex
                case 0:
                    // Format ntlx://<address>/video/<camera>
                    tmpUri = BuildIntellexUri();
                    break;
                // VideoEdge NVR
                case 1:
                    // Format nvr://<user>:<pass>@<address>/media/<camera>/video/0
                    // nvr://<user>:<pass>@<address>:<port>/media/<camera>/video/0
                    tmpUri = BuildVideoEdgeNvrUri();
                    break;
                default:
                    tmpUri = "";
                    break;
            }

            _streamURI.Text = tmpUri;
        }
        private string BuildVideoEdgeNvrUri()
        {
            string tmpUriString = "";

            // Make up the address in the format shown above
            tmpUriString = "nvr://";

            // Check for username
            if (!string.IsNullOrEmpty(_userName.Text))
            {
                tmpUriString += _userName.Text;
            }
            else
            {
                tmpUriString += "<user>";
            }
            // Check for password
            if (!string.IsNullOrEmpty(_password.Text))
            {
                tmpUriString += ":" + _password.Text;
            }
            else
            {
                tmpUriString += ":<pass>";
            }

            // Add "@"
            tmpUriString += "@";
            // Add the NVR Address
            if (!string.IsNullOrEmpty(_unitAddress.Text))
            {
                tmpUriString += _unitAddress.Text;
            }
            else
            {
                tmpUriString += "<address>";
            }

            // Add the port number if needed
            if (!_defaultPortFlag.IsChecked.Value)
            {
                if (!string.IsNullOrEmpty(_mediaPort.Text))
                {
                    tmpUriString += ":" + _mediaPort.Text + "/";
                }
                else
                {
                    tmpUriString += ":<port>/";
                }
            }
            else
            {
                tmpUriString += "/";
            }

            // Add the camera number
            if (!string.IsNullOrEmpty(_cameraNumber.Text))
            {
                tmpUriString += "media/" + _cameraNumber.Text + "/video/0";
            }
            else
            {
                tmpUriString += "media/<camera>/video/0";
            }

            return tmpUriString;
        }
        private string BuildIntellexUri()
        {
            string tmpUriString = "";
            // Make up the address in the format shown above
            tmpUriString = "ntlx://";

            // Check for the unit address
            if (!string.IsNullOrEmpty(_unitAddress.Text))
            {
                tmpUriString += _unitAddress.Text;
            }
            else
            {
                tmpUriString += "<address>";
            }

            // Add the port number if needed
            if (!_defaultPortFlag.IsChecked.Value)
            {
                if (!string.IsNullOrEmpty(_mediaPort.Text))
                {
                    tmpUriString += ":" + _mediaPort.Text + "/";
                }
                else
                {
                    tmpUriString += ":<port>/";
                }
            }
            else
            {
                tmpUriString += "/";
            }

            // Check for the camera number
            if (!string.IsNullOrEmpty(_cameraNumber.Text))
            {
                tmpUriString += "video/" + _cameraNumber.Text;
            }
            else
            {
                tmpUriString += "video/<camera>";
            }
            return tmpUriString;
        }

        //Set video layout control
        private void SetVideoLayout()
        {
            // Don't do anything untill the window is initialized
            if (_initialised == false) return;

            // Find out which layout is selected
            switch (_videoLayoutCombo.SelectedIndex)
            {
                // 1x1 Layout
                case 0:
                default:
                    // Must equal the number of Pane elements in the layout passed below, because
                    // the pane combo offers exactly this many entries. The default branch maps any
                    // unexpected index to the single pane layout.
                    _currentLayoutPaneCount = 1;
                    this.MediaControl.SetPaneLayout(LAYOUT_SINGLE_PANE);
                    break;
                case 1: // 2x2 Layout
                    _currentLayoutPaneCount = 4;
                    this.MediaControl.SetPaneLayout(LAYOUT_X2);
                    break;
                case 2: // 3x3 Layout
                    _currentLayoutPaneCount = 9;
                    this.MediaControl.SetPaneLayout(LAYOUT_X3);
                    break;
                case 3: // 4x4 Layout
                    _currentLayoutPaneCount = 16;
                    this.MediaControl.SetPaneLayout(LAYOUT_X4);
                    break;
            }

            // Populate the pane number combo box with the correct number of entries
            _paneNumberCombo.Items.Clear();

            // Pane number
            for (int paneNumber = 1; paneNumber <= _currentLayoutPaneCount; paneNumber++)
            {
                // The content is read back by GetPaneNumber, so it must stay a plain digit string.
                ComboBoxItem paneItem = new ComboBoxItem();
                paneItem.Content = paneNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
                _paneNumberCombo.Items.Add(paneItem);
            }

            // Select Pane 1 - default to it
            _paneNumberCombo.SelectedIndex = 0;
        }

        // Get the selected pane number
        private int GetPaneNumber()
        {
            // Text is one of the digit strings "1" to "16" written by SetVideoLayout, so it fits
            // Int16. An empty Text would make Convert throw, which is why SetVideoLayout always
            // selects the first entry after refilling.
            int paneNum = Convert.ToInt16(_paneNumberCombo.Text.ToString(CultureInfo.InvariantCulture), 
                CultureInfo.InvariantCulture);
            return paneNum;
        }
        #endregion

        #endregion methods
    }
}
