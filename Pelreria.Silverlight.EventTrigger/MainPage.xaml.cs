/*
 * Runs the trigger editing page. Loading, adding, updating and deleting go through DataManager
 * with the web key from App, and each one is finished by a callback. After every change the
 * trigger list is read again, and LoadEventTriggersCompleted fills the combo box.
 * currentEventTrigger is shared by Save, SaveAs, Delete and the Create button. Its ID shows
 * whether the form is a new trigger ("-1") or the one selected in the list, and its state decides
 * which entry is selected again after a reload. Two checkboxes show or hide extra tabs.
 */
namespace Pelreria.Silverlight.EventTrigger
{

    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;



    public partial class MainPage : UserControl
    {
        
        DataManager dataManager;       
        /// <summary>
        /// Set by Create and SaveAs, replaced in Save, and cleared by Delete. It is read again when
        /// the list has loaded, to choose the entry to select.
        /// </summary>
        EventTrigger currentEventTrigger;

        public MainPage()
        {
            InitializeComponent();
            dataManager = new DataManager();   
            LoadEventTriggers();
            LoadComponentTypes();
            LoadEventTypes();
        }

        private void LoadEventTypes()
        {
            List<EventType> newEventList = new List<EventType>();

            // Makes 100 unchecked items with IDs "0" to "99", described as "Event Type 0" to
            // "Event Type 99".
            for (int i = 0; i < 100; i++)
            {
                EventType newEvent = new EventType();
                newEvent.ID = i.ToString();
                newEvent.Description = "Event Type " + i.ToString();
                newEvent.IsChecked = false;
                newEventList.Add(newEvent);
            }
            chkListEventTypes.ItemsSource = newEventList;
        }

        private void LoadEventTriggers()
        {
            dataManager.GetEventTriggers(((App.Current) as App).CurrentWebKey, LoadEventTriggersCompleted);
        }

        private void LoadEventTriggersCompleted(List<LightComponent> eventTriggers)
        {
            // The paths are set before ItemsSource so the items are shown by Description from the
            // start. SelectedValue then returns the int ID, whereas EventTrigger.ID is a string.
            // The list comes on the service's thread; the combo box is set on the UI thread.
            Dispatcher.BeginInvoke(() =>
            {
                cboEventTriggers.SelectedValuePath = "ID";
                cboEventTriggers.DisplayMemberPath = "Description";
                cboEventTriggers.ItemsSource = eventTriggers;
                if (currentEventTrigger != null) cboEventTriggers.SelectedValue = int.Parse(currentEventTrigger.ID);
            });
        }
        
        /// <summary>
        /// Saves the form: a created or copied trigger (ID "-1") is added, otherwise the trigger
        /// selected in the list is modified; the list is then read again.
        /// </summary>
        private void Save()
        {
            // Every trigger except a new one (ID "-1") is rebuilt from the combo box selection.
            // The int ID from SelectedValue becomes the string ID, so the form edits the selected
            // trigger.
            if (currentEventTrigger == null || currentEventTrigger.ID != "-1")
                currentEventTrigger = new EventTrigger { ID = cboEventTriggers.SelectedValue.ToString() };
            currentEventTrigger.PrimaryName = txtPrimaryLanguage.Text;
            currentEventTrigger.SecondaryName = txtSecondaryLanguage.Text;
            currentEventTrigger.DisableTrigger = chkDisableTrigger.IsChecked == true;
            string webKey = ((App.Current) as App).CurrentWebKey;
            if (currentEventTrigger.ID == "-1")
                dataManager.AddEventTrigger(webKey, currentEventTrigger, id => { currentEventTrigger.ID = id.ToString(); LoadEventTriggers(); });
            else
                dataManager.UpdateEventTrigger(webKey, currentEventTrigger, LoadEventTriggers);
        }

        /// <summary>Adds the form as a new trigger, whatever is selected.</summary>
        private void SaveAs()
        {
            // A new trigger has the ID "-1", so Save takes the add branch even when a list entry
            // is selected.
            currentEventTrigger = new EventTrigger();
            Save();
        }

        private void Delete()
        {
            // With no current trigger, the reload after the delete selects nothing.
            currentEventTrigger = null;
            dataManager.DeleteEventTrigger(((App.Current) as App).CurrentWebKey, cboEventTriggers.SelectedValue.ToString(), LoadEventTriggers);
        }

        /// <summary>
        /// Event Filters
        /// </summary>
        private void LoadComponentFilters()
        {

        }

        private void LoadFilterTypes()
        {            
            
        }

        #region Component
        
        private void LoadComponentTypes()
        {
            
        }

        private void LoadTriggersGroup()
        { 
        
        }

        private void LoadComponents(string ComponentType)
        { 
            
        }
        #endregion

        #region

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        { 
            
        }

        #endregion

        private void btnAddExtendedFilter_Click(object sender, RoutedEventArgs e)
        {
                        
        }

        private void btnDeleteExtendedFilter_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            Save();
        }

        private void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            SaveAs();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            Delete();
        }

        private void chkUseExtendedFilter_Click(object sender, RoutedEventArgs e)
        {
            // Value is read directly, so the box is treated as two-state: checked shows the tab,
            // unchecked collapses it.
            if (chkUseExtendedFilter.IsChecked.Value)
            {
                tabExtendedFilter.Visibility = Visibility.Visible;
            }
            else
            {
                tabExtendedFilter.Visibility = Visibility.Collapsed; 
            }
        }

        private void chkUseTaskVariable_Click(object sender, RoutedEventArgs e)
        {
            if (chkUseTaskVariable.IsChecked.Value)
            {
                tabVariables.Visibility = Visibility.Visible;
            }
            else
            {
                tabVariables.Visibility = Visibility.Collapsed;
            }
        }

        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            // Only the form is reset, to the defaults of a new trigger; the combo box selection
            // stays, but Save will add rather than update because the ID is "-1".
            currentEventTrigger = new EventTrigger();
            txtPrimaryLanguage.Text = currentEventTrigger.PrimaryName;
            txtSecondaryLanguage.Text = currentEventTrigger.SecondaryName;
            chkDisableTrigger.IsChecked = currentEventTrigger.DisableTrigger;
        }        
    }
}
