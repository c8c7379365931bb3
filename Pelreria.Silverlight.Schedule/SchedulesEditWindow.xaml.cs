/*
 * Edits a schedule's names and gateway site in a child window. The constructor sets the labels,
 * fills the site list when the app's EnhancedSchedule flag is on, and copies the current names
 * into the text boxes. OK or Enter writes the values back into the schedule passed in and sets
 * DialogResult to true. Cancel or Escape sets DialogResult to false and writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Linq;

namespace Pelreria.Silverlight.Schedule
{
    public partial class SchedulesEditWindow : ChildWindow
    {

        /// <summary>
        /// Read from the application object on each access, so doOK checks the flag again rather
        /// than using a stored copy.
        /// </summary>
        bool ENHANCEDSCHEDULE
        {
            get {
                return ((App)Application.Current).EnhancedSchedule;
            }
        }
        public Schedule CurrentSchedule { get; set; }

        public SchedulesEditWindow(List<LightComponent> Sites, int CurrentSiteID, Schedule currentSchedule, Boolean canUpdateGatewaySite)
        {
            InitializeComponent();

            SetLabels();

            if(ENHANCEDSCHEDULE)
                LoadSitesList(Sites, CurrentSiteID);

            CurrentSchedule = currentSchedule;
            txtPrimaryName.Text = currentSchedule.PrimaryName;
            txtSecondaryName.Text = currentSchedule.SecondaryName;

            // Only the list's enabled state depends on canUpdateGatewaySite; its items come from
            // LoadSitesList.
            if (canUpdateGatewaySite)
            {
                lstSites.IsEnabled = true;
            }
            else
            {
                lstSites.IsEnabled = false;
            }
        }

        private void SetLabels()
        {
            // When SECONDLANGUAGELABEL is empty, the second-language label and text box are
            // hidden, leaving only the primary name field.
            lblPrimaryName.Text = ((App)Application.Current).FIRSTLANGUAGELABEL + ":";

            lblSecondaryName.Text = ((App)Application.Current).SECONDLANGUAGELABEL != "" ? ((App)Application.Current).SECONDLANGUAGELABEL + ":" : "";
            lblSecondaryName.Visibility = ((App)Application.Current).SECONDLANGUAGELABEL != "" ? Visibility.Visible : Visibility.Collapsed;

            txtSecondaryName.Visibility = ((App)Application.Current).SECONDLANGUAGELABEL != "" ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Binds the sites by their ID and Description properties. A positive CurrentSiteID selects
        /// the matching site by value; otherwise the first site is selected. In that case Sites
        /// must not be empty, because First throws on an empty sequence.
        /// </summary>
        private void LoadSitesList(List<LightComponent> Sites, int CurrentSiteID)
        {
            lstSites.ItemsSource = Sites;
            lstSites.SelectedValuePath = "ID";
            lstSites.DisplayMemberPath = "Description";

            if (CurrentSiteID > 0)
                lstSites.SelectedValue = CurrentSiteID;
            else
                lstSites.SelectedItem = lstSites.Items.First();
        }

        private void doCancel()
        {
            DialogResult = false;
        }

        private void LayoutRoot_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                doOK();
            }
            else if (e.Key == Key.Escape)
            {
                doCancel();
            }
        }

        /// <summary>
        /// Writes into CurrentSchedule, the same object the caller passed in, and raises
        /// PropertyChanged for each changed value. Without EnhancedSchedule the site list was never
        /// filled, so the gateway site is set to "0" instead of being read from the list.
        /// </summary>
        private void doOK()
        {
            CurrentSchedule.PrimaryName = txtPrimaryName.Text;
            CurrentSchedule.SecondaryName = txtSecondaryName.Text; 
            if (ENHANCEDSCHEDULE)
                CurrentSchedule.GatewaySiteID = lstSites.SelectedValue.ToString();
            else
                CurrentSchedule.GatewaySiteID = "0";

            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            doCancel();
        }

        private void ChildWindow_Closed(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            doOK();
        }
    }
}
