/*
 * Shows a prompt text in a child window and closes it with an answer: the confirm button or Enter
 * sets DialogResult true, and the cancel button or Escape sets it false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Pelreria.Silverlight.Common
{
    /// <summary>
    /// Asks the operator to confirm; DialogResult tells the answer when Closed is raised.
    /// </summary>
    public partial class ConfirmationWindow : ChildWindow
    {
        public enum ConfirmationWindowType
        {
            OkCancel
        }

        public ConfirmationWindow(string inviteText, ConfirmationWindowType type, params string[] parameters)
        {
            InitializeComponent();
            txtInvite.Text = inviteText;
        }

        private void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void LayoutRoot_KeyUp(object sender, KeyEventArgs e)
        {
            // Setting DialogResult closes the ChildWindow, so Enter and Escape give the same
            // answers as the two buttons; any other key leaves the window open.
            if (e.Key == Key.Enter) DialogResult = true;
            else if (e.Key == Key.Escape) DialogResult = false;
        }
    }
}
