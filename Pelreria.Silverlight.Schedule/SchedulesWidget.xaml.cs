/*
 * Drives a schedule editor: it loads sites and their schedules through DataManager, lets the user
 * pick a site and a schedule from two combo boxes, shows the chosen schedule's intervals in a
 * grid, and creates, edits, saves, copies or deletes schedules. Per-site schedule lists are cached
 * in CurrentScheduleList, keyed by the site ID as a string, with the single key "0" when the
 * enhanced multi-site mode is off. DataManager answers through callbacks, so UI updates made from
 * them are posted through Dispatcher.BeginInvoke. OnLoadDataFinished marks the point where the
 * lists are filled and the first schedule is selected. Selecting an entry in cboSchedules fetches
 * that schedule into CurrentSchedule, after which BindCurrentSchedule and InitializePageView bind
 * it and enable buttons from the user's rights and the schedule's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;
using System.Windows.Browser;
using System.Windows.Input;
using System.Windows.Media.Animation;


namespace Pelreria.Silverlight.Schedule
{
    public partial class SchedulesWidget : UserControl
    {
        #region Variables

        /// <summary>
        /// Sites shown in cboGatewaySites and handed to the edit window. It is assigned only on the
        /// first GetSitesAsyncCompleted, so a later sites answer keeps this list.
        /// </summary>
        private List<LightComponent> CurrentSiteList = null;
        private DataManager dataManager;
        /// <summary>
        /// Raised once the schedule lists have arrived. Its handler binds the schedule combo for
        /// the current site, selects the first entry and clears the busy indicator.
        /// </summary>
        private event EventHandler OnLoadDataFinished;
        /// <summary>
        /// Outstanding LoadScheduleList requests. OnLoadDataFinished fires only when a completion
        /// brings this to exactly zero; single-site mode starts it at 1, so the first completion
        /// fires the event.
        /// </summary>
        private int numberOfRemainingSites;

        #endregion Variables

        #region Properties

        /// <summary>
        /// Read by changeSelectionConfirmationWindow_Closed and passed on to
        /// DoChangeCurrentSchedule, which takes its IDs from the two combo boxes rather than from
        /// this item.
        /// </summary>
        public RadPanelBarItem NewScheduleItemSelection { get; set; }

        /// <summary>
        /// Key into CurrentScheduleList. It is "0" in single-site mode, and null when extended mode
        /// has no sites, which keeps Add disabled through InitializePageView.
        /// </summary>
        public string CurrentGatewaySiteID { get; set; }

        public string CurrentScheduleID { get; set; }

        public Schedule CurrentSchedule { get; set; }

        /// <summary>
        /// Each site ID string maps to the list bound to cboSchedules for that site. A bucket must
        /// be created before its indexer is read, because Dictionary throws KeyNotFoundException
        /// for an absent key.
        /// </summary>
        private Dictionary<string, List<LightComponent>> CurrentScheduleList { get; set; }

        private string CurrentWebKey
        {
            get { return ((App)App.Current).CurrentWebKey; }
        }

        private string FIRSTLANGUAGELABEL
        {
            get
            {
                return ((App)Application.Current).FIRSTLANGUAGELABEL;
            }
        }

        private string SECONDLANGUAGELABEL
        {
            get
            {
                return ((App)Application.Current).SECONDLANGUAGELABEL;
            }
        }
        private bool EXTENDEDSCHEDULE
        {
            get
            {
                return ((App)Application.Current).ExtendedSchedule;
            }
        }

        private bool ENHANCEDSCHEDULE
        {
            get
            {
                return ((App)Application.Current).EnhancedSchedule;
            }
        }
        public Pelreria.Silverlight.Common.AccessExtendedRights? ScheduleRight
        {
            get
            {
                return ((App)(Application.Current)).ScheduleRight;
            }
        }

        /// <summary>
        /// True when ScheduleRight does not allow updates. It is combined with
        /// CurrentSchedule.AllValid to decide whether Save, the validity column and the name boxes
        /// are editable.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return !Pelreria.Silverlight.Common.Authentication.IsUserAbleToUpdateSchedule(ScheduleRight);
            }
        }
        public bool CanSaveAs
        {
            get
            {
                return Pelreria.Silverlight.Common.Authentication.IsUserAbleToSaveAsSchedule(ScheduleRight);
            }
        }
        public bool CanDelete
        {
            get
            {
                return Pelreria.Silverlight.Common.Authentication.IsUserAbleToDeleteSchedule(ScheduleRight);
            }
        }
        public bool CanAdd
        {
            get
            {
                return Pelreria.Silverlight.Common.Authentication.IsUserAbleToAddSchedule(ScheduleRight);
            }
        }
        /// <summary>
        /// A schedule not yet stored on the server carries the ID "-1" until DoSave's AddSchedule
        /// callback writes the real ID. This dereferences CurrentSchedule, so it needs a loaded or
        /// built schedule.
        /// </summary>
        public bool IsNewSchedule
        {
            get
            {
                return CurrentSchedule.ScheduleID == "-1";
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The order matters: the handler is wired and the cache and DataManager are created before
        /// InitializeListsFromScheduleMode starts requests whose callbacks use them.
        /// InitializePageView then sets the buttons for the state where no schedule is loaded yet.
        /// </summary>
        public SchedulesWidget()
        {
            InitializeComponent();
            SetLanguageLabelsAndVisibility();

            this.OnLoadDataFinished += new EventHandler(SchedulesWidget_OnLoadDataFinished);

            CurrentScheduleList = new Dictionary<string, List<LightComponent>>();
            dataManager = new DataManager();
            SetWaitingMode(true);

            InitializeListsFromScheduleMode();

            InitializePageView();
        }

        /// <summary>
        /// In enhanced mode, sites are fetched first and GetSitesAsyncCompleted then requests every
        /// schedule in one call. Otherwise a single bucket "0" is filled by one per-site request.
        /// </summary>
        private void InitializeListsFromScheduleMode()
        {
            CurrentGatewaySiteID = "0";
            if (ENHANCEDSCHEDULE)
            {
                dataManager.GetSitesAsync(CurrentWebKey, GetSitesAsyncCompleted);
            }
            else
            {
                numberOfRemainingSites = 1;
                // The guard keeps an existing "0" bucket, and its entries, when this runs again.
                if (!CurrentScheduleList.ContainsKey("0"))
                {
                    CurrentScheduleList["0"] = new List<LightComponent>();

                }
                LoadScheduleList("0");
            }
        }

        /// <summary>
        /// Sorts the flat result into the existing buckets. For example, an entry with Info2 "3"
        /// and Info1 "12" goes to bucket "12"; one with Info2 "0" and GSI "12" also goes to "12";
        /// one with Info2 "0" and GSI "0" matches neither pass. Entries whose key has no bucket are
        /// dropped, and unlike LoadScheduleList, entries keep the server's order.
        /// </summary>
        private void GetAllSchedulesCompleted(List<LightComponent> schedules, ResponseArgs args)
        {
            List<LightComponent> sched = schedules.Where(s => s.Info2 != "0").ToList(); // exclude logic schedules.
            foreach (var schedule in sched)
            {
                if (CurrentScheduleList.ContainsKey(schedule.Info1))
                {
                    CurrentScheduleList[schedule.Info1].Add(schedule);
                }
            }
            // Second pass: entries with Info2 "0" are filed under their GSI site, as long as GSI
            // is not "0".
            var gsiSchedules = schedules.Where(s => s.GSI != "0" && s.Info2 == "0").ToList();

            foreach (var elem in gsiSchedules)
            {
                if (CurrentScheduleList.ContainsKey(elem.GSI))
                {
                    CurrentScheduleList[elem.GSI].Add(elem);
                }
            }
            //raise the onLoadDataFinished
            Dispatcher.BeginInvoke(delegate
            {
                // Raised on the UI thread because the handler sets ItemsSource and SelectedIndex
                // on cboSchedules.
                OnLoadDataFinished(this, EventArgs.Empty);
            });
        }

        private void SetLanguageLabelsAndVisibility()
        {

            // Each label gets a colon suffix; when the second label is empty, both the second
            // label and its text box are collapsed below.
            tbPrimaryName.Text = FIRSTLANGUAGELABEL + ":";
            tbSecondaryName.Text = SECONDLANGUAGELABEL + ":";

            // Hide the second language if it's not defined.
            tbSecondaryName.Visibility = SECONDLANGUAGELABEL != "" ? Visibility.Visible : Visibility.Collapsed;
            txtSecondaryName.Visibility = SECONDLANGUAGELABEL != "" ? Visibility.Visible : Visibility.Collapsed;

        }
        /// <summary>
        /// Posting through the Dispatcher lets DataManager callbacks running off the UI thread call
        /// this. The flag changes only when the queued delegate runs, after the current UI work.
        /// </summary>
        private void SetWaitingMode(bool isBusy)
        {
            Dispatcher.BeginInvoke(delegate
                {
                    MainPageBusyIndicator.IsBusy = isBusy;
                });
        }
        /// <summary>
        /// With no current site (extended mode without sites), the combo stays unbound. Setting
        /// SelectedIndex to 0 raises cboSchedules_SelectionChanged, which loads that schedule. An
        /// empty bucket leaves CurrentScheduleID unchanged.
        /// </summary>
        private void SchedulesWidget_OnLoadDataFinished(object sender, EventArgs e)
        {
            if (CurrentGatewaySiteID != null)
            {
                cboSchedules.ItemsSource = CurrentScheduleList[CurrentGatewaySiteID];
                if (CurrentScheduleList[CurrentGatewaySiteID].Count > 0)
                {
                    CurrentScheduleID = CurrentScheduleList[CurrentGatewaySiteID][0].ID.ToString();
                    cboSchedules.SelectedIndex = 0;
                }

            }
            
            SetWaitingMode(false);
        }

        /// <summary>
        /// The whole body runs on the UI thread. A server error is rethrown as an Exception from
        /// inside the dispatched delegate, so the lines after it are skipped.
        /// </summary>
        private void GetSitesAsyncCompleted(List<LightComponent> sites, ResponseArgs args)
        {
            Dispatcher.BeginInvoke(delegate
            {
                //Error from the server
                if (args.IsError)
                    throw new Exception(args.Message);
                //sort the Sites
                sites = sites.OrderBy(s => s.Description).ToList();

                //set the Sites
                if (CurrentSiteList == null)
                {
                    // Only the first answer sets the list; the combo is rebound to it either way,
                    // while the loop below uses the newly received sites.
                    CurrentSiteList = sites;
                }
                cboGatewaySites.ItemsSource = CurrentSiteList;

                //setup schedules per Site
                numberOfRemainingSites = CurrentSiteList.Count;
                // Dictionary.Add throws for a key that is already present, as when this runs again
                // from DoCreateRecord. The empty catch swallows that, GetAllSchedules is then not
                // requested, and the buckets keep their contents.
                try
                {
                    foreach (LightComponent site in sites)
                    {
                        CurrentScheduleList.Add(site.ID.ToString(), new List<LightComponent>());
                    }
                    // GetAllSchedulesCompleted only fills buckets created above, so they must
                    // exist before this request.
                    dataManager.GetAllSchedules(CurrentWebKey, GetAllSchedulesCompleted);
                }
                catch (Exception)
                {
                }

                //set the first Site
                if (sites.Count() > 0)
                {
                    // The first site in Description order becomes current. Its string ID is parsed
                    // back to int for SelectedValue. The busy state is cleared later, by
                    // OnLoadDataFinished.
                    CurrentGatewaySiteID = sites[0].ID.ToString();
                    cboGatewaySites.SelectedValue = Int32.Parse(CurrentGatewaySiteID);
                }
                else
                {
                    // With no sites, extended mode leaves no current site and disables Add. The
                    // other mode falls back to "0". The busy state is cleared here because no
                    // schedule request follows.
                    if (EXTENDEDSCHEDULE)
                    {
                        CurrentGatewaySiteID = null;
                        btnAdd.IsEnabled = false;
                    }
                    else
                    {
                        CurrentGatewaySiteID = "0";
                    }
                    SetWaitingMode(false);
                }
            });
        }

        /// <summary>
        /// Fetches one site's schedules. The callback indexes CurrentScheduleList[SiteID], so the
        /// bucket for SiteID has to exist before the answer arrives.
        /// </summary>
        private void LoadScheduleList(string SiteID)
        {
            Action<List<LightComponent>, ResponseArgs> callback = (items, args) =>
                {
                    // New items are sorted by Description and appended after any entries already
                    // in the bucket.
                    CurrentScheduleList[SiteID].AddRange(items.OrderBy(c => c.Description));
                    // The counter is decremented on the callback's thread, and the zero test runs
                    // later on the UI thread before the event is raised.
                    numberOfRemainingSites -= 1;
                    Dispatcher.BeginInvoke(delegate
                        {
                            if (numberOfRemainingSites == 0)
                            {
                                this.OnLoadDataFinished(this, EventArgs.Empty);
                            }
                        });
                };

            dataManager.GetSchedulesBySiteAsync(Int32.Parse(SiteID), CurrentWebKey, callback);
        }

        #endregion Constructors

        #region Event handlers

        /// <summary>
        /// Assumes the XAML column order: 0 and 2 keep their own headers, 1 is the time interval, 3
        /// to 9 are Sunday to Saturday, and 10 to 13 are four holiday columns with their own header
        /// style. Reordering the XAML columns means changing these indexes.
        /// </summary>
        private void gridSchedules_Loaded(object sender, RoutedEventArgs e)
        {
            gridSchedules.Columns[0].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[1].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[1].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblTimeInterval");
            gridSchedules.Columns[2].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[3].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[3].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderSunday");
            gridSchedules.Columns[4].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[4].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderMonday");
            gridSchedules.Columns[5].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[5].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderTuesday");
            gridSchedules.Columns[6].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[6].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderWednesday");
            gridSchedules.Columns[7].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[7].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderThursday");
            gridSchedules.Columns[8].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[8].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderFriday");
            gridSchedules.Columns[9].HeaderStyle = Application.Current.Resources["GridViewHeaderStyle"] as Style;
            gridSchedules.Columns[9].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderSaturday");
            gridSchedules.Columns[10].HeaderStyle = Application.Current.Resources["HolidayHeaderStyle"] as Style;
            gridSchedules.Columns[10].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderHol1");
            gridSchedules.Columns[11].HeaderStyle = Application.Current.Resources["HolidayHeaderStyle"] as Style;
            gridSchedules.Columns[11].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderHol2");
            gridSchedules.Columns[12].HeaderStyle = Application.Current.Resources["HolidayHeaderStyle"] as Style;
            gridSchedules.Columns[12].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderHol3");
            gridSchedules.Columns[13].HeaderStyle = Application.Current.Resources["HolidayHeaderStyle"] as Style;
            gridSchedules.Columns[13].Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelblDaysHeaderHol4");

        }

        /// <summary>
        /// Runs for each row. Column 2 holds a validity image; it is shown and given a context menu
        /// only while the schedule is editable and not AllValid, and collapsed otherwise.
        /// </summary>
        private void gridSchedules_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            DataGridColumn validColumn = gridSchedules.Columns[2];
            if (!IsReadOnly && CurrentSchedule != null && !CurrentSchedule.AllValid)
            {
                validColumn.Visibility = Visibility.Visible;
                // GetCellContent can return null or a non-Image element; in that case the row
                // simply gets no menu.
                Image imgValid = validColumn.GetCellContent(e.Row) as Image;
                if (imgValid != null)
                {
                    CreateContextMenu(imgValid, e.Row.DataContext);
                }
            }
            else
            {
                validColumn.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Builds the four-item menu for one row's validity image. Each item carries the row's
        /// DataContext in Tag, so its click handler knows which interval to apply.
        /// </summary>
        private void CreateContextMenu(Image cellControl, object dataContext)
        {
            RadContextMenu contextMenu = new RadContextMenu();
            // A zero icon column width hides the icon strip. Opening on MouseLeftButtonDown with
            // AttachOnHandledEvents lets a plain left click open the menu even when the image's
            // event is already handled.
            contextMenu.IconColumnWidth = 0;
            contextMenu.AttachOnHandledEvents = true;
            contextMenu.EventName = "MouseLeftButtonDown";

            RadMenuItem menuItem = new RadMenuItem();
            menuItem.Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelnkApplyToAll");
            menuItem.Tag = dataContext;
            menuItem.Click += new RadRoutedEventHandler(menuItemApplyToAllDays_Click);
            contextMenu.Items.Add(menuItem);

            menuItem = new RadMenuItem();
            menuItem.Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelnkApplyToAllExceptHolidays");
            menuItem.Tag = dataContext;
            menuItem.Click += new RadRoutedEventHandler(menuItemApplyToAllDaysExceptHolidays_Click);
            contextMenu.Items.Add(menuItem);

            menuItem = new RadMenuItem();
            menuItem.Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelnkApplyToAllWeekDays");
            menuItem.Tag = dataContext;
            menuItem.Click += new RadRoutedEventHandler(menuItemApplyToAllWeekdays_Click);
            contextMenu.Items.Add(menuItem);

            menuItem = new RadMenuItem();
            menuItem.Header = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SchedulelnkRemoveAllDays");
            menuItem.Tag = dataContext;
            menuItem.Click += new RadRoutedEventHandler(menuItemRemoveFromAllWeekDays_Click);
            contextMenu.Items.Add(menuItem);

            RadContextMenu.SetContextMenu(cellControl, contextMenu);
        }

        /// <summary>
        /// Each menu handler casts Tag back to ScheduleInterval and passes its IntervalIndex to the
        /// matching CurrentSchedule method. A Tag that is not a ScheduleInterval yields null and a
        /// NullReferenceException.
        /// </summary>
        private void menuItemApplyToAllDays_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            ScheduleInterval currentInterval = (sender as RadMenuItem).Tag as ScheduleInterval;
            CurrentSchedule.ApplyToAllDays(currentInterval.IntervalIndex);
        }

        private void menuItemApplyToAllDaysExceptHolidays_Click(object sender, RadRoutedEventArgs e)
        {
            ScheduleInterval currentInterval = (sender as RadMenuItem).Tag as ScheduleInterval;
            CurrentSchedule.ApplyToAllDaysExceptHolidays(currentInterval.IntervalIndex);
        }

        private void menuItemApplyToAllWeekdays_Click(object sender, RadRoutedEventArgs e)
        {
            ScheduleInterval currentInterval = (sender as RadMenuItem).Tag as ScheduleInterval;
            CurrentSchedule.ApplyToWeekDays(currentInterval.IntervalIndex);
        }

        private void menuItemRemoveFromAllWeekDays_Click(object sender, RadRoutedEventArgs e)
        {
            ScheduleInterval currentInterval = (sender as RadMenuItem).Tag as ScheduleInterval;
            CurrentSchedule.RemoveFromAllWeekDays(currentInterval.IntervalIndex);
        }

        /// <summary>
        /// Hand cursor over a check cell, restored to the arrow on leave.
        /// </summary>
        private void imgCheck_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void imgCheck_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void imgCheck_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The cell Grid's DataContext holds a bool. Its ToString gives "True" or "False",
            // which is parsed and negated, so "True" becomes false.
            bool newCheckValue = !Boolean.Parse(((Grid)sender).DataContext.ToString());
            CheckOrUnCheck(sender as Grid, newCheckValue);
        }

        private void CheckOrUnCheck(Grid grid, bool newCheckValue)
        {
            // Toggles are ignored for read-only users and for AllValid schedules, matching the
            // editability test in InitializePageView.
            if (IsReadOnly || CurrentSchedule.AllValid)
            {
                return;
            }
            grid.DataContext = newCheckValue;
            InitializePageView();
        }
        /// <summary>
        /// Recomputes control state on the UI thread. With no schedule, only Add can be enabled,
        /// and only when CanAdd holds and a site is chosen.
        /// </summary>
        private void InitializePageView()
        {
            Dispatcher.BeginInvoke(delegate
                {
                    if (CurrentSchedule == null)
                    {
                        btnAdd.IsEnabled = CanAdd && !string.IsNullOrEmpty(CurrentGatewaySiteID);
                        btnCancel.IsEnabled = false;
                        btnSave.IsEnabled = false;
                        btnSaveAs.IsEnabled = false;
                        btnDelete.IsEnabled = false;
                        gridSchedules.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        gridSchedules.Visibility = Visibility.Visible;
                        btnCancel.IsEnabled = !IsReadOnly;
                        // Save requires update rights and a schedule that is not AllValid. The
                        // read-only image shows in exactly the opposite case, and its tooltip
                        // names the reason: missing rights first, otherwise AllValid.
                        btnSave.IsEnabled = !IsReadOnly && CurrentSchedule != null && !CurrentSchedule.AllValid;
                        imgReadOnly.Visibility = (!IsReadOnly && CurrentSchedule != null && !CurrentSchedule.AllValid) ? Visibility.Collapsed : Visibility.Visible;
                        ToolTipService.SetToolTip(imgReadOnly, IsReadOnly ? Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("ScheduleIsReadOnly") : Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("ScheduleIsAllValid"));
                        // Save As and Delete apply only to schedules already stored (ID not "-1");
                        // Delete additionally refuses AllValid schedules.
                        btnSaveAs.IsEnabled = !IsNewSchedule && CanSaveAs;
                        btnDelete.IsEnabled = !IsNewSchedule && CanDelete && CurrentSchedule != null && !CurrentSchedule.AllValid;
                        txtPrimaryName.IsReadOnly = IsReadOnly;
                        txtSecondaryName.IsReadOnly = IsReadOnly;
                    }
                    // These visibilities depend only on the application flags, so they are set
                    // whether or not a schedule is loaded.
                    chkExtendedSchedule.Visibility = EXTENDEDSCHEDULE ? Visibility.Visible : Visibility.Collapsed;
                        cboGatewaySites.Visibility = ENHANCEDSCHEDULE ? Visibility.Visible : Visibility.Collapsed;
                        tbGatewaySites.Visibility = cboGatewaySites.Visibility;
                });
        }

        /// <summary>
        /// The sender is not used; both IDs are read from the current combo selections, so a combo
        /// without a selection throws here.
        /// </summary>
        private void DoChangeCurrentSchedule(RadPanelBarItem sender)
        {
            CurrentGatewaySiteID = cboGatewaySites.SelectedValue.ToString();
            CurrentScheduleID = cboSchedules.SelectedValue.ToString();
            GetCurrentScheduleFromWCF();
        }

        private void GetCurrentScheduleFromWCF()
        {
            // The callback may run off the UI thread. It stores the schedule there, then binds,
            // refreshes the buttons and clears the busy state on the Dispatcher.
            Action<Schedule, ResponseArgs> callback = ((Schedule schedule, ResponseArgs args) =>
            {
                CurrentSchedule = schedule;

                Dispatcher.BeginInvoke(delegate
                {
                    BindCurrentSchedule();
                    InitializePageView();
                    SetWaitingMode(false);
                });
            });

            dataManager.GetSchedule(CurrentWebKey, CurrentScheduleID, callback);
            // Busy is switched on after the request is issued. The completion's busy-off is itself
            // posted from inside its own dispatched delegate, so it is queued after this busy-on.
            SetWaitingMode(true);
        }

        private void BindCurrentSchedule()
        {
            // Binding is dispatched again so it runs after any pending UI work. DataContext feeds
            // the XAML bindings, such as the name boxes.
            Dispatcher.BeginInvoke(delegate()
            {
                DataContext = this.CurrentSchedule;
                // The grid is cleared first, so a null schedule leaves it empty and a new
                // Intervals source replaces the old one.
                gridSchedules.ItemsSource = null;
                if (CurrentSchedule != null)
                {
                    // The extended box mirrors the schedule's flag and is enabled only when that
                    // flag is already true.
                    chkExtendedSchedule.IsChecked = CurrentSchedule.Extended;
                    chkExtendedSchedule.IsEnabled = CurrentSchedule.Extended;
                    gridSchedules.ItemsSource = CurrentSchedule.Intervals;
                }
            });
        }

        private void changeSelectionConfirmationWindow_Closed(object sender, EventArgs e)
        {
            // Only an accepted (true) result switches the schedule. Removing a new delegate
            // instance afterwards still unsubscribes, because delegate equality compares target
            // and method.
            bool? acceptChanges = new bool?(((ConfirmationWindow)sender).DialogResult.Value);
            if (acceptChanges.HasValue == true && acceptChanges.Value == true)
            {
                // change to new schedule...
                DoChangeCurrentSchedule(this.NewScheduleItemSelection);
            }
            ((ConfirmationWindow)sender).Closed -= new EventHandler(this.changeSelectionConfirmationWindow_Closed);
        }

        /// <summary>
        /// On OK, the current site follows the site stored on the edited schedule, and the buttons
        /// are refreshed.
        /// </summary>
        private void editWindow_Closed(object sender, EventArgs e)
        {
            SchedulesEditWindow currentWindow = sender as SchedulesEditWindow;
            bool? dialogResult = currentWindow.DialogResult;
            if (dialogResult.HasValue && dialogResult.Value == true)
            {
                this.CurrentGatewaySiteID = this.CurrentSchedule.GatewaySiteID.ToString();
                InitializePageView();
            }
        }

        #region Save

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SetWaitingMode(true);
            DoSave();
        }

        /// <summary>
        /// Intervals are validated first. If they fail validation, nothing is sent and only the
        /// busy state is cleared. A new schedule is created with AddSchedule; an existing one is
        /// sent with UpdateSchedule.
        /// </summary>
        private void DoSave()
        {
            Action<int?, ResponseArgs> createCallback;
            Action<ResponseArgs> updateCallback;

            // perform all the validations
            if (CurrentSchedule.ValidateIntervals())
            {
                if (IsNewSchedule)
                {
                    createCallback = (int? newID, ResponseArgs args) =>
                       {
                           // The server's new ID replaces "-1", so IsNewSchedule becomes false and
                           // Save As and Delete can be enabled.
                           CurrentSchedule.ScheduleID = newID.Value.ToString();
                           BindCurrentSchedule();
                           //update the complete list, references are broken...
                           AddScheduleToList(newID);
                           Dispatcher.BeginInvoke(delegate
                           {
                               // The combo is bound to a plain List, so it is detached and
                               // reattached to show the appended entry. The new entry was appended
                               // last, so Count - 1 selects it, and that selection reloads it
                               // through cboSchedules_SelectionChanged.
                               cboSchedules.ItemsSource = null;
                               cboSchedules.ItemsSource = CurrentScheduleList[CurrentGatewaySiteID];
                               cboSchedules.SelectedIndex = CurrentScheduleList[CurrentGatewaySiteID].Count - 1;
                           });
                           InitializePageView();
                           SetWaitingMode(false);
                           ShowConfirmation(Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SaveCompleted"));
                       };
                    dataManager.AddSchedule(CurrentWebKey, CurrentSchedule, createCallback);
                }
                else
                {
                    updateCallback = (ResponseArgs args) =>
                    {
                        Dispatcher.BeginInvoke(delegate
                        {
                            // The cached entry at the selected index takes the saved primary name.
                            // Reattaching the list redraws it, and restoring the index reloads the
                            // schedule through the selection handler.
                            CurrentScheduleList[CurrentGatewaySiteID][cboSchedules.SelectedIndex].Description = CurrentSchedule.PrimaryName;
                            int selectedIndex = cboSchedules.SelectedIndex;
                            cboSchedules.ItemsSource = null;
                            cboSchedules.ItemsSource = CurrentScheduleList[CurrentGatewaySiteID];
                            cboSchedules.SelectedIndex = selectedIndex;
                        });
                        InitializePageView();
                        SetWaitingMode(false);
                        ShowConfirmation(Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("SaveCompleted"));
                    };
                    dataManager.UpdateSchedule(CurrentWebKey, CurrentSchedule, updateCallback);
                }
            }
            else
            {
                SetWaitingMode(false);
            }
        }

        #endregion Save

        /// <summary>
        /// The cache entry gets only a description and an ID, and lands in the current site's
        /// bucket, which must exist.
        /// </summary>
        private void AddScheduleToList(int? newID)
        {
            LightComponent newElem = new LightComponent();
            newElem.Description = CurrentSchedule.PrimaryName;
            newElem.ID = newID.Value;
            CurrentScheduleList[this.CurrentGatewaySiteID].Add(newElem);
        }

        /// <summary>
        /// A known bucket is bound directly; otherwise LoadScheduleList is asked to fill it.
        /// Selecting index 0 triggers the schedule load. The catch swallows the exceptions raised
        /// while the combo has no selected value yet.
        /// </summary>
        private void cboGatewaySites_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (CurrentScheduleList.ContainsKey(cboGatewaySites.SelectedValue.ToString()))
                {
                    cboSchedules.ItemsSource = CurrentScheduleList[cboGatewaySites.SelectedValue.ToString()];
                }
                else
                {
                    LoadScheduleList(cboGatewaySites.SelectedValue.ToString());
                }

                cboSchedules.SelectedIndex = 0;
                CurrentGatewaySiteID = cboGatewaySites.SelectedValue.ToString();
            }
            catch
            {
                // This generates exception on loading...
            }
        }

        /// <summary>
        /// A null selection, as happens when ItemsSource is cleared, drops the current ID and skips
        /// the fetch; any non-null selection reloads from the server.
        /// </summary>
        private void cboSchedules_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cboSchedules.SelectedValue != null)
            {
                CurrentScheduleID = cboSchedules.SelectedValue.ToString();
            }
            else
            {
                CurrentScheduleID = null;
            }
            if (CurrentScheduleID != null)
            {
                GetCurrentScheduleFromWCF();
            }
        }

        /// <summary>
        /// The flag is written to the schedule, then the grid is detached and reattached so it
        /// re-reads Intervals.
        /// </summary>
        private void chkExtendedSchedule_Click(object sender, RoutedEventArgs e)
        {
            CurrentSchedule.Extended = chkExtendedSchedule.IsChecked.Value;

            gridSchedules.ItemsSource = null;
            gridSchedules.ItemsSource = CurrentSchedule.Intervals;

        }

        /// <summary>
        /// Dispatched because it is called from DataManager callbacks.
        /// </summary>
        private void ShowConfirmation(string message)
        {
            Dispatcher.BeginInvoke(delegate
            {
                ConfirmationWindow confirmationWindowError = new ConfirmationWindow(message, ConfirmationWindow.ConfirmationWindowType.OK);
                confirmationWindowError.Show();
            });
        }

        #region CancelChanges

        /// <summary>
        /// Confirmation is asked only when a schedule is loaded; otherwise the cancel runs
        /// directly.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentSchedule != null)
            {
                ConfirmationWindow confirmationWindow = new ConfirmationWindow(Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("LooseChangeConfirmation"), ConfirmationWindow.ConfirmationWindowType.OKCancel);
                confirmationWindow.Closed += new EventHandler(cancelConfirmationWindow_Closed);
                confirmationWindow.Show();
            }
            else
            {
                DoCancelRecord();
            }
        }

        private void cancelConfirmationWindow_Closed(object sender, EventArgs e)
        {
            bool? acceptChanges = new bool?(((ConfirmationWindow)sender).DialogResult.Value);
            if (acceptChanges.HasValue == true && acceptChanges.Value == true)
            {
                DoCancelRecord();
            }
            ((ConfirmationWindow)sender).Closed -= new EventHandler(cancelConfirmationWindow_Closed);
        }

        /// <summary>
        /// Both branches refetch from the server and drop local edits. For a new schedule, the ID
        /// comes from the combo's selection, which is the last stored schedule; with no selection,
        /// the previous ID is kept.
        /// </summary>
        private void DoCancelRecord()
        {
            if (IsNewSchedule)
            {
                CurrentSchedule = null;
                if (cboSchedules.SelectedValue != null)
                {
                    CurrentScheduleID = cboSchedules.SelectedValue.ToString();
                }
                // if new and Cancel pressed, reload the previous schedule.
                GetCurrentScheduleFromWCF();
            }
            else
            {
                GetCurrentScheduleFromWCF();
            }
        }
        #endregion CancelChanges

        #region DeleteSchedule
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {

            // The localized message has the schedule's primary name appended directly.
            ConfirmationWindow confirmationWindow = new ConfirmationWindow(Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("deleteScheduleMessage") + CurrentSchedule.PrimaryName, ConfirmationWindow.ConfirmationWindowType.OKCancel);
            confirmationWindow.Closed += new EventHandler(deleteConfirmationWindow_Closed);
            confirmationWindow.Show();
        }

        private void deleteConfirmationWindow_Closed(object sender, EventArgs e)
        {
            bool? acceptDelete = new bool?(((ConfirmationWindow)sender).DialogResult.Value);
            if (acceptDelete.HasValue == true && acceptDelete.Value == true)
            {
                DoDeleteRecord();
            }
            ((ConfirmationWindow)sender).Closed -= new EventHandler(deleteConfirmationWindow_Closed);
        }

        /// <summary>
        /// The callback does not inspect args; it clears the deleted entry and the current
        /// schedule, then selects the first remaining entry, which reloads it through
        /// cboSchedules_SelectionChanged.
        /// </summary>
        private void DoDeleteRecord()
        {
            Action<ResponseArgs> updateCallback = (ResponseArgs args) =>
            {
                Dispatcher.BeginInvoke(delegate
                {
                    // 1. clean up the global list
                    RemoveScheduleFromList(CurrentSchedule.ScheduleID);
                    // 2. clean up current schedule var
                    CurrentSchedule = null;
                    CurrentScheduleID = null;
                    
                    // Resetting to index 0 after the list was rebound makes the first remaining
                    // schedule current; with an empty list, SelectedValue stays null and no
                    // schedule is loaded.
                    cboSchedules.SelectedIndex = 0;
                    
                    // 3. override the select item
                    if (cboSchedules.SelectedValue != null)
                    {
                        CurrentScheduleID = cboSchedules.SelectedValue.ToString();
                    }

                    SetWaitingMode(false);
                    ShowConfirmation(Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("DeleteCompleted"));
                });
            };
            SetWaitingMode(true);
            dataManager.DeleteSchedule(CurrentWebKey, CurrentSchedule, updateCallback);
        }

        /// <summary>
        /// Single throws unless exactly one cached entry has the parsed ID. The reassignment stores
        /// the same list back, and reattaching the combo shows the removal.
        /// </summary>
        private void RemoveScheduleFromList(string scheduleID)
        {
            List<LightComponent> currentCBOList = CurrentScheduleList[CurrentGatewaySiteID];
            if (currentCBOList.Remove(currentCBOList.Where(s => s.ID == Int32.Parse(scheduleID)).Single()))
            {
                CurrentScheduleList[CurrentGatewaySiteID] = currentCBOList;
                cboSchedules.ItemsSource = null;
                cboSchedules.ItemsSource = CurrentScheduleList[CurrentGatewaySiteID];
            }
        }

        #endregion DeleteSchedule

        #region CreateSchedule

        /// <summary>
        /// Confirmation is asked only when the loaded schedule has unsaved changes.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentSchedule != null && CurrentSchedule.IsDirty)
            {
                ConfirmationWindow confirmationWindow = new ConfirmationWindow(Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("LooseChangeConfirmation"), ConfirmationWindow.ConfirmationWindowType.OKCancel);
                confirmationWindow.Closed += new EventHandler(addConfirmationWindow_Closed);
                confirmationWindow.Show();
            }
            else
            {
                DoCreateRecord();
            }
        }

        private void addConfirmationWindow_Closed(object sender, EventArgs e)
        {
            bool? acceptAdd = new bool?(((ConfirmationWindow)sender).DialogResult.Value);
            if (acceptAdd.HasValue == true && acceptAdd.Value == true)
            {
                DoCreateRecord();
            }
            // Runs whether or not the user accepted, so the buttons match the current schedule.
            InitializePageView();
            ((ConfirmationWindow)sender).Closed -= new EventHandler(addConfirmationWindow_Closed);
        }

        private void DoCreateRecord()
        {
            // An unsaved new schedule is discarded, and the sites are requested again before a
            // fresh one is built.
            if (CurrentSchedule != null && IsNewSchedule)
            {
                CurrentSchedule = null;
                dataManager.GetSitesAsync(CurrentWebKey, GetSitesAsyncCompleted);
            }
            BuildNewObject();
            // Int32.Parse needs a numeric current site ID; InitializePageView keeps Add disabled
            // while it is null or empty. The final true opens the window for a new schedule.
            SchedulesEditWindow addChildWindow = new SchedulesEditWindow(CurrentSiteList, Int32.Parse(this.CurrentGatewaySiteID), CurrentSchedule, true);
            addChildWindow.Show();
            addChildWindow.Closed += new EventHandler(addChildWindow_Closed);
        }

        /// <summary>
        /// The new schedule starts with the application's extended flag, the current site and
        /// localized default names.
        /// </summary>
        private void BuildNewObject()
        {
            CurrentSchedule = new Schedule(EXTENDEDSCHEDULE);

            CurrentSchedule.GatewaySiteID = CurrentGatewaySiteID;
            CurrentSchedule.PrimaryName = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("defaultSchedulePrimary");
            CurrentSchedule.SecondaryName = Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("defaultScheduleSecondary");
        }

        /// <summary>
        /// Shared by the Add and Save As windows. OK keeps the edited schedule locally, with the
        /// site chosen in the window, without saving it. Cancel goes through DoCancelRecord, which
        /// reloads from the server.
        /// </summary>
        private void addChildWindow_Closed(object sender, EventArgs e)
        {
            SchedulesEditWindow currentWindow = sender as SchedulesEditWindow;
            bool? dialogResult = currentWindow.DialogResult;
            if (dialogResult.HasValue && dialogResult.Value == true)
            {
                this.CurrentGatewaySiteID = this.CurrentSchedule.GatewaySiteID.ToString();
                BindCurrentSchedule();
            }
            else
            {
                // cancel changing params.
                DoCancelRecord();
            }
            ((SchedulesEditWindow)sender).Closed -= new EventHandler(addChildWindow_Closed);
        }
        #endregion CreateSchedule
        /// <summary>
        /// As with Add, confirmation is asked only when there are unsaved changes.
        /// </summary>
        private void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentSchedule != null && CurrentSchedule.IsDirty)
            {
                ConfirmationWindow confirmationWindow = new ConfirmationWindow(Pelreria.Silverlight.Common.Localization.ApplicationResources.CurrentInstance.Get("LooseChangeConfirmation"), ConfirmationWindow.ConfirmationWindowType.OKCancel);
                confirmationWindow.Closed += new EventHandler(saveAsConfirmationWindow_Closed);
                confirmationWindow.Show();
            }
            else
            {
                DoSaveAsRecord();
            }
        }

        private void saveAsConfirmationWindow_Closed(object sender, EventArgs e)
        {
            // The copy continues only when the confirmation was accepted.
            if (((ConfirmationWindow)sender).DialogResult == true)
            {
                DoSaveAsRecord();
            }
            ((ConfirmationWindow)sender).Closed -= new EventHandler(saveAsConfirmationWindow_Closed);
        }

        private void DoSaveAsRecord()
        {
            // The copy replaces the current schedule, and Save As stays disabled until
            // InitializePageView runs again. The window is opened with false, unlike Add's true.
            CurrentSchedule = CurrentSchedule.Clone();
            btnSaveAs.IsEnabled = false;
            SchedulesEditWindow addChildWindow = new SchedulesEditWindow(CurrentSiteList, Int32.Parse(this.CurrentGatewaySiteID), CurrentSchedule, false);
            addChildWindow.Show();
            addChildWindow.Closed += new EventHandler(addChildWindow_Closed);
        }


        #endregion Event handlers

    }
}
