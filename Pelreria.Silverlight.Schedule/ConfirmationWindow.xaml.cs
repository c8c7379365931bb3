/*
 * Shows a modal prompt and reports the answer through the ChildWindow's DialogResult. The
 * constructor stores the window type, adjusts the buttons and sets the prompt text. The confirm
 * button or Enter then sets DialogResult to true, and the cancel button or Escape sets it to
 * false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Pelreria.Silverlight.Schedule
{
    public partial class ConfirmationWindow : ChildWindow
    {
        public enum ConfirmationWindowType
        {
            YesNO,
            YesCancel,
            OKCancel,
            OK
        }

        private ConfirmationWindowType CurrentWindowType { get; set; }
        private object[] WindowParams { get; set; }
        public bool WindowResult { get; set; }

        public ConfirmationWindow(string InviteText, ConfirmationWindowType _type, params string[] _Params)
        {
            InitializeComponent();
            // The type must be stored before SetButtonText runs, because that method reads
            // CurrentWindowType.
            CurrentWindowType = _type;
            WindowParams = _Params;

            SetButtonText();
            SetInviteText(InviteText);
        }

        private void SetInviteText(string InviteText)
        {
            txtInvite.Text = InviteText;
        }

        /// <summary>
        /// Only the OK type changes the layout, by collapsing the cancel button. The other three
        /// types keep the buttons exactly as the XAML defines them.
        /// </summary>
        private void SetButtonText()
        {
            switch (CurrentWindowType)
            {
                case ConfirmationWindowType.YesNO:
                    break;
                case ConfirmationWindowType.YesCancel:
                    break;
                case ConfirmationWindowType.OKCancel:
                    break;
                case ConfirmationWindowType.OK:
                    CancelButton.Visibility = Visibility.Collapsed;
                    break;
                default:
                    break;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // On a ChildWindow, assigning DialogResult also closes the window.
            DialogResult = false;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        private void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        /// <summary>
        /// Enter and Escape call the same handlers as the buttons, so the keyboard gives the same
        /// DialogResult as the mouse. Escape still sets false in OK mode, even though the cancel
        /// button is collapsed there.
        /// </summary>
        private void LayoutRoot_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ConfirmButton.Focus();
                ConfirmButton_Click(sender, e);
            }

            if (e.Key == Key.Escape)
            {
                CancelButton.Focus();
                CancelButton_Click(sender, e);
            }
        }
    }
}
