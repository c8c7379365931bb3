/*
 * A WPF dialog collects an address, a username, a password and two numeric ports for a VideoEdge
 * NVR unit, and returns them as a UnitInfo through NewUnit. Window_Loaded fills in defaults,
 * including prefilled credentials and ports 80 and 554. The two check box handlers switch each
 * port between its fixed default and an empty, editable field. OK validates the fields and builds
 * the UnitInfo with the credentials; Cancel leaves NewUnit null.
 */
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace CalraNia.Sdk.Samples.AdvancedLiveVideo
{
    /// <summary>
    /// Interaction logic for DialogAddVideoEdgeNvr.xaml
    /// </summary>
    public partial class DialogAddVideoEdgeNvr : Window
    {
        /// <summary>
        /// Null unless OK succeeds. The caller treats a null value after the window closes as
        /// "nothing added".
        /// </summary>
        private UnitInfo _theVideoEdgeNvr;
        public UnitInfo NewUnit
        {
            get
            {
                return _theVideoEdgeNvr;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DialogAddVideoEdgeNvr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called whenever the dialog window is loaded; we use
        /// this opportunity to initialize the dialog controls.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Clears the result at load so only a successful OK produces a unit.
            _theVideoEdgeNvr = null;
            _unitAddress.Text = "";
            // Credentials are prefilled as plain text boxes, so OK passes the non-empty check
            // unless the user erases them.
            _username.Text = "admin";
            _password.Text = "admin";
            // Ports start read-only with the default values; these must stay in step with the
            // values the flag handlers restore.
            _defaultAdminPortFlag.IsChecked = true;
            _adminRequired.Visibility = Visibility.Hidden;
            _adminPort.IsEnabled = false;
            _adminPort.Text = "80";
            _defaultMediaPortFlag.IsChecked = true;
            _mediaRequired.Visibility = Visibility.Hidden;
            _mediaPort.IsEnabled = false;
            _mediaPort.Text = "554";
            _unitAddress.Focus();
        }

        /// <summary>
        /// Called whenever the Default Port Admin flag is toggled.
        /// </summary>
        private void HandleDefaultAdminPortFlagChanged(object sender, RoutedEventArgs e)
        {
            // A null IsChecked (indeterminate) is treated like unchecked. Unchecking empties the
            // field so a port must be typed, and re-checking restores 80.
            if (_defaultAdminPortFlag.IsChecked != null)
            {
                if (_defaultAdminPortFlag.IsChecked.Value)
                {
                    _adminRequired.Visibility = Visibility.Hidden;
                    _adminPort.IsEnabled = false;
                    _adminPort.Text = "80";
                }
                else
                {
                    _adminRequired.Visibility = Visibility.Visible;
                    _adminPort.IsEnabled = true;
                    _adminPort.Text = "";
                }
            }
            else
            {
                _adminRequired.Visibility = Visibility.Visible;
                _adminPort.IsEnabled = true;
                _adminPort.Text = "";
            }
        }

        /// <summary>
        /// Called whenever the Default Port Media flag is toggled.
        /// </summary>
        private void HandleDefaultPortMediaFlagChanged(object sender, RoutedEventArgs e)
        {
            // Same pattern for the media port: checked restores 554 read-only, while unchecked or
            // null gives an empty, editable field.
            if (_defaultMediaPortFlag.IsChecked != null)
            {
                if (_defaultMediaPortFlag.IsChecked.Value)
                {
                    _mediaRequired.Visibility = Visibility.Hidden;
                    _mediaPort.IsEnabled = false;
                    _mediaPort.Text = "554";
                }
                else
                {
                    _mediaRequired.Visibility = Visibility.Visible;
                    _mediaPort.IsEnabled = true;
                    _mediaPort.Text = "";
                }
            }
            else
            {
                _mediaRequired.Visibility = Visibility.Visible;
                _mediaPort.IsEnabled = true;
                _mediaPort.Text = "";
            }
        }

        /// <summary>
        /// Called whenever the OK button is clicked.
        /// </summary>
        private void HandleOkClick(object sender, RoutedEventArgs e)
        {
            // Used only as the TryParse output; the stored values come from the second parse
            // below.
            int dummyInt = -1;

            // Validation order is address, admin port, media port, username, then password. The
            // first failure shows a message, focuses that field and returns without creating a
            // unit.
            if (string.IsNullOrEmpty(_unitAddress.Text))
            {
                MessageBox.Show("You must provide a DNS name or IP address for the VideoEdge NVR", "Error");
                _unitAddress.Focus();
                return;
            }
            // int.TryParse accepts any 32-bit integer, including zero and negatives; only empty or
            // non-numeric text stops here.
            if (string.IsNullOrEmpty(_adminPort.Text) || !int.TryParse(_adminPort.Text, out dummyInt))
            {
                MessageBox.Show("You must provide a valid numeric value for the VideoEdge NVR administration port", "Error");
                _adminPort.Focus();
                return;
            }
            if (string.IsNullOrEmpty(_mediaPort.Text) || !int.TryParse(_mediaPort.Text, out dummyInt))
            {
                MessageBox.Show("You must provide a valid numeric value for the VideoEdge NVR media port", "Error");
                _mediaPort.Focus();
                return;
            }
            // Username and password are only tested for being non-empty.
            if (string.IsNullOrEmpty(_username.Text))
            {
                MessageBox.Show("You must provide a username for connecting to the VideoEdge NVR", "Error");
                _username.Focus();
                return;
            }
            if (string.IsNullOrEmpty(_password.Text))
            {
                MessageBox.Show("You must provide a password for connecting to the VideoEdge NVR", "Error");
                _password.Focus();
                return;
            }

            // Unlike the Intellex dialog, this unit is built with credentials and has no event
            // port. Parse cannot throw because both texts passed TryParse above.
            _theVideoEdgeNvr = new UnitInfo(UnitType.VideoEdgeNvr, _unitAddress.Text, _username.Text, _password.Text);
            _theVideoEdgeNvr.AdminPort = int.Parse(_adminPort.Text);
            _theVideoEdgeNvr.MediaPort = int.Parse(_mediaPort.Text);

            this.Close();
        }

        /// <summary>
        /// Called whenever the Cancel button is clicked.
        /// </summary>
        private void HandleCancelClick(object sender, RoutedEventArgs e)
        {
            // Clearing the result here means a Cancel after a failed OK attempt still leaves
            // NewUnit null.
            _theVideoEdgeNvr = null;
            this.Close();
        }
    }
}
