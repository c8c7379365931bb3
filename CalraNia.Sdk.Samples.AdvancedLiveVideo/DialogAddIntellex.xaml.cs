/*
 * A WPF dialog collects a network address and three numeric ports for an Intellex unit, and hands
 * the result back as a UnitInfo through NewUnit. Window_Loaded puts every field in its default
 * state. Each "default port" check box handler switches its port field between a fixed, read-only
 * default and an empty, editable field. The OK handler validates the fields in order and builds
 * the UnitInfo only when every check passes; Cancel clears it. The caller reads NewUnit after the
 * window closes, and a null value means no unit was created.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace CalraNia.Sdk.Samples.AdvancedLiveVideo
{
    /// <summary>
    /// Interaction logic for DialogAddIntellex.xaml
    /// </summary>
    public partial class DialogAddIntellex : Window
    {
        /// <summary>
        /// Null until OK passes every check. It is set back to null on load and on Cancel, so
        /// closing the window any way other than a successful OK leaves NewUnit null.
        /// </summary>
        private UnitInfo _theIntellex;
        public UnitInfo NewUnit
        {
            get
            {
                return _theIntellex;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DialogAddIntellex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called whenever the dialog window is loaded; we use
        /// this opportunity to initialize the dialog controls.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Resets the result so a null NewUnit after closing means OK never succeeded during
            // this showing.
            _theIntellex = null;
            _unitAddress.Text = "";
            // Each port starts in default mode: box checked, field disabled, "required" marker
            // hidden and default text filled in. These values must match the ones the flag
            // handlers write when a box is re-checked.
            _defaultAdminPortFlag.IsChecked = true;
            _adminRequired.Visibility = Visibility.Hidden;
            _adminPort.IsEnabled = false;
            _adminPort.Text = "5000";
            _defaultMediaPortFlag.IsChecked = true;
            _mediaRequired.Visibility = Visibility.Hidden;
            _mediaPort.IsEnabled = false;
            _mediaPort.Text = "5001";
            _defaultEventPortFlag.IsChecked = true;
            _eventRequired.Visibility = Visibility.Hidden;
            _eventPort.IsEnabled = false;
            _eventPort.Text = "5003"; 
            _unitAddress.Focus();
        }

        /// <summary>
        /// Called whenever the OK button is clicked.
        /// </summary>
        private void HandleOkClick(object sender, RoutedEventArgs e)
        {
            // Receives only the TryParse output and is never read; the stored values are parsed
            // again after all checks pass.
            int dummyInt = -1;

            // Checks stop at the first failure and move focus to that field so the user can
            // correct it. The address is only tested for being non-empty, not for format.
            if (String.IsNullOrEmpty(_unitAddress.Text))
            {
                MessageBox.Show("You must provide a DNS name or IP address for the Intellex", "Error");
                _unitAddress.Focus();
                return;
            }
            // Int32.TryParse accepts any 32-bit integer, so text such as "0", "-5" or "70000"
            // passes this check; only empty or non-numeric text is refused.
            if (String.IsNullOrEmpty(_adminPort.Text) || !Int32.TryParse(_adminPort.Text, out dummyInt))
            {
                MessageBox.Show("You must provide a valid numeric value for the Intellex administration port", "Error");
                _adminPort.Focus();
                return;
            }
            if (String.IsNullOrEmpty(_mediaPort.Text) || !Int32.TryParse(_mediaPort.Text, out dummyInt))
            {
                MessageBox.Show("You must provide a valid numeric value for the Intellex media port", "Error");
                _mediaPort.Focus();
                return;
            }
            if (String.IsNullOrEmpty(_eventPort.Text) || !Int32.TryParse(_eventPort.Text, out dummyInt))
            {
                MessageBox.Show("You must provide a valid numeric value for the Intellex event port", "Error");
                _eventPort.Focus();
                return;
            }

            // Parse cannot fail here because each text already passed TryParse. The result is
            // filled in before Close, so it is ready when the caller regains control.
            _theIntellex = new UnitInfo(UnitType.Intellex, _unitAddress.Text);
            _theIntellex.AdminPort = Int32.Parse(_adminPort.Text);
            _theIntellex.MediaPort = Int32.Parse(_mediaPort.Text);
            _theIntellex.EventPort = Int32.Parse(_eventPort.Text);

            this.Close();
        }

        /// <summary>
        /// Called whenever the Cancel button is clicked.
        /// </summary>
        private void HandleCancelClick(object sender, RoutedEventArgs e)
        {
            // Cancel discards any result, so NewUnit reads null afterwards.
            _theIntellex = null;
            this.Close();
        }

        /// <summary>
        /// Called whenever the Default Port Admin flag is toggled.
        /// </summary>
        private void HandleDefaultAdminPortFlagChanged(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool. A null (indeterminate) state is handled like
            // unchecked: the field becomes editable and blank. Unchecking clears the text so the
            // user must type a port, and re-checking restores 5000.
            if (_defaultAdminPortFlag.IsChecked != null)
            {
                if (_defaultAdminPortFlag.IsChecked.Value)
                {
                    _adminRequired.Visibility = Visibility.Hidden;
                    _adminPort.IsEnabled = false;
                    _adminPort.Text = "5000";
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
            // Same pattern as the admin flag: checked restores 5001 read-only, while unchecked or
            // null gives an empty, editable field.
            if (_defaultMediaPortFlag.IsChecked != null)
            {
                if (_defaultMediaPortFlag.IsChecked.Value)
                {
                    _mediaRequired.Visibility = Visibility.Hidden;
                    _mediaPort.IsEnabled = false;
                    _mediaPort.Text = "5001";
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
        /// Called whenever then Default Port Event flag is toggled.
        /// </summary>
        private void HandleDefaultEventPortFlagChanged(object sender, RoutedEventArgs e)
        {
            // Same pattern again: checked restores 5003 read-only, while unchecked or null gives
            // an empty, editable field.
            if (_defaultEventPortFlag.IsChecked != null)
            {
                if (_defaultEventPortFlag.IsChecked.Value)
                {
                    _eventRequired.Visibility = Visibility.Hidden;
                    _eventPort.IsEnabled = false;
                    _eventPort.Text = "5003";
                }
                else
                {
                    _eventRequired.Visibility = Visibility.Visible;
                    _eventPort.IsEnabled = true;
                    _eventPort.Text = "";
                }
            }
            else
            {
                _eventRequired.Visibility = Visibility.Visible;
                _eventPort.IsEnabled = true;
                _eventPort.Text = "";
            }
        }
    }
}
