/*
 * Code-behind for a holidays editor that shows sites and their holidays in a tree view, with a
 * detail form for the selected holiday and create, save, save-as, cancel and delete actions. Each
 * service call follows the same sequence: open the shared client through ClientWrapper, start a
 * Begin call, then in the callback call End, close the wrapper and update the page on the
 * Dispatcher. Sites are loaded once at startup, a site's holiday names are fetched the first time
 * it is selected, and full holiday details are fetched whenever a holiday becomes current.
 * CurrentSite, CurrentHoliday and IsDirty are shared by all handlers, and an ID of "-1" marks a
 * holiday that exists only locally. Unsaved edits are guarded by ConfirmationWindow prompts before
 * any action that would replace the current holiday.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using Pelreria.Silverlight.Common;
using Pelreria.Silverlight.Common.Converters;
using Pelreria.Silverlight.Common.Localization;
using Pelreria.Silverlight.Common.SmartLinkService;
using Telerik.Windows.Controls;
using SelectionChangedEventArgs = Telerik.Windows.Controls.SelectionChangedEventArgs;
using SelectionChangedEventHandler = Telerik.Windows.Controls.SelectionChangedEventHandler;

namespace Pelreria.Silverlight.Holidays
{
    #region Events Handlers
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Sites shown as the tree's root items; each Site caches its own holiday list in Holidays,
        /// where null means not yet fetched.
        /// </summary>
        public SiteList CurrentSitesList { get; set; }
        public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs e);
        /// <summary>
        /// Raised only by this class from the service callbacks when an End call or its result
        /// handling throws; the constructor wires it to MainPage_OnSmartLinkServiceException.
        /// </summary>
        private event ExceptionEventHandler OnSmartLinkServiceException;
        /// <summary>
        /// ID of the pseudo-site that GetSites puts at the top of the list, and the site used by
        /// DoCreateNew when no site is selected.
        /// </summary>
        private const int CO_SystemHolidaysID = 0;
        public Site CurrentSite { get; set; }
        public Holiday CurrentHoliday { get; set; }
        /// <summary>
        /// True exactly when the ReadOnly flag is absent from the application's HolidayRight;
        /// .Value throws InvalidOperationException if HolidayRight is null.
        /// </summary>
        public bool IsReadOnly { get { return !((App)Application.Current).HolidayRight.Value.HasFlag(AccessExtendedRights.ReadOnly); } }
        /// <summary>
        /// Holiday being built by DoCreateNew or DoSaveAs, kept here between showing
        /// HolidayChildWindow and handling its Closed event.
        /// </summary>
        public Holiday newHoliday { get; set; }
        public bool SetToCurrentHoliday { get; set; }
        /// <summary>
        /// Set by CurrentHoliday_PropertyChanged on any property change and cleared after loads,
        /// saves, cancels and deletes; while set, selection changes and the toolbar actions ask for
        /// confirmation first.
        /// </summary>
        public bool IsDirty { get; set; }
        /// <summary>
        /// Delay passed to ShowNotification for success and info messages; the error path passes 6
        /// instead.
        /// </summary>
        const int DEFAULT_NOTIFICATION_DELAY = 3;

        /// <summary>
        /// Read from the App on every access and passed as the first argument of every service
        /// call.
        /// </summary>
        private string CurrentWebKey { get { return ((App)Application.Current).CurrentWebKey; } }
        /// <summary>
        /// Fetched through ClientWrapper on every access rather than cached in a field.
        /// </summary>
        private ISmartLinkServiceContract client { get { return ClientWrapper.GetInstance().Client; } }


        /// <summary>
        /// The page starts busy and stays busy until GetSites' callback finishes;
        /// InitializePageView runs with CurrentHoliday null, so the form begins hidden with only
        /// Add possibly enabled.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            SetWaitingMode(true);
            this.OnSmartLinkServiceException += new ExceptionEventHandler(MainPage_OnSmartLinkServiceException);
            SetLanguageLabels();
            //Create Sites list
            CurrentSitesList = new SiteList();
            // MaxNameChar is parsed with int.Parse, so a non-numeric setting throws here and the
            // page is not built.
            this.txtPrimaryName.MaxLength = int.Parse(((App)Application.Current).MaxNameChar);
            this.txtSecondaryName.MaxLength = int.Parse(((App)Application.Current).MaxNameChar);
            // Registers the page under "Page" so page script can call the [ScriptableMember]
            // methods, such as ResizeTreeView.
            HtmlPage.RegisterScriptableObject("Page", this);
            CurrentHoliday = null;
            SetToCurrentHoliday = false;
            GetSites();
            InitializePageView();            
        }

        /// <summary>
        /// Called from page script with the available height; values of 50 or less are ignored. For
        /// example, 600 sets LayoutRoot to 600 and caps both scroll viewers at 550, leaving 50 for
        /// the rest of the layout.
        /// </summary>
        [ScriptableMember]
        public void ResizeTreeView(object _height)
        {
            double height = double.Parse(_height.ToString());
            if (height > 50)
            {
                this.LayoutRoot.Height = height;
                this.scrollTreeView.MaxHeight = height - 50;
                this.scrollContent.MaxHeight = height - 50;
            }
        }

        /// <summary>
        /// Shared failure handler: a Faulted channel is closed through the wrapper, the busy state
        /// is cleared and an error notification with a delay of 6 is shown.
        /// </summary>
        void MainPage_OnSmartLinkServiceException(object sender, ExceptionEventArgs e)
        {
            if (((SmartLinkServiceContractClient)client).State == CommunicationState.Faulted)
            {
                ClientWrapper.GetInstance().Close();
            }
            SetWaitingMode(false); 
            ShowNotification(ApplicationResources.CurrentInstance.Get("errorCommandInvalid"), NotificationTypes.Error, 6);            
        }
        
        /// <summary>
        /// A holiday selection may replace the current one, so unsaved edits first get an OK/Cancel
        /// prompt; a site selection only makes it current and fetches its holidays if it has none
        /// cached.
        /// </summary>
        private void holidaysTreeView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Holiday holiday = holidaysTreeView.SelectedItem as Holiday;
            if (holiday != null)
            {
                if (IsDirty)
                {
                    ConfirmationWindow confirmationWindows = new ConfirmationWindow(ApplicationResources.CurrentInstance.Get("LooseChangeConfirmation"), ConfirmationWindow.ConfirmationWindowType.OkCancel, null);
                    confirmationWindows.Closed += new EventHandler(changeHolidayConfirmationWindow_Closed);
                    confirmationWindows.Show();
                }
                else
                {
                    DoChangeCurrentHoliday();
                }
            }
            else if (holidaysTreeView.SelectedItem != null)
            {
                // Anything selected that is not a Holiday is treated as a Site.
                Site site = holidaysTreeView.SelectedItem as Site;
                CurrentSite = site;
                if (CurrentSite.Holidays == null)
                { // cache for each site
                    GetHolidaysForTheSite();
                }
            }
        }

        /// <summary>
        /// Creating a holiday discards pending edits, so IsDirty triggers the same confirmation as
        /// a selection change, and addConfirmationWindow_Closed continues on OK.
        /// </summary>
        private void btnCreateNewHoliday_Click(object sender, RoutedEventArgs e)
        {
            if (IsDirty)
            {
                ConfirmationWindow confirmationWindows = new ConfirmationWindow(ApplicationResources.CurrentInstance.Get("LooseChangeConfirmation"), ConfirmationWindow.ConfirmationWindowType.OkCancel, null);
                confirmationWindows.Closed += new EventHandler(addConfirmationWindow_Closed);
                confirmationWindows.Show();
            }
            else
            {
                DoCreateNew();
            }
        }

        /// <summary>
        /// Holiday nodes are leaves, so load-on-demand (and its expander) is only kept on site
        /// nodes.
        /// </summary>
        private void holidaysTreeView_ItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            RadTreeViewItem item = (RadTreeViewItem)e.PreparedItem;
            Holiday holiday = item.Item as Holiday;
            if (holiday != null)
            {
                item.IsLoadOnDemandEnabled = false;
            }
            else
            {
                item.IsLoadOnDemandEnabled = true;
            }
        }

        private void LayoutRoot_KeyDown(Object sender, KeyEventArgs e)
        {
        }
        
        /// <summary>
        /// The secondary label and text box are hidden only when SECONDLANGUAGELABEL equals ""
        /// exactly; a null label leaves them visible.
        /// </summary>
        private void SetLanguageLabels()
        {
            lblPrimaryName.Text = ((App)Application.Current).FIRSTLANGUAGELABEL + ":";
            lblSecondaryName.Text = ((App)Application.Current).SECONDLANGUAGELABEL + ":";
            this.lblSecondaryName.Visibility = ((App)Application.Current).SECONDLANGUAGELABEL == "" ? Visibility.Collapsed : Visibility.Visible;
            this.txtSecondaryName.Visibility = this.lblSecondaryName.Visibility;
        }

        /// <summary>
        /// Queued on the Dispatcher, so the control states are applied after the calling handler
        /// has finished. With no CurrentHoliday the form is hidden and all actions except Add are
        /// disabled, and IsDirty is reset; otherwise the form shows and every action follows
        /// IsReadOnly.
        /// </summary>
        private void InitializePageView()
        {
            this.Dispatcher.BeginInvoke(() =>
            {
                if (CurrentHoliday == null)
                {
                    gridHoliday.Visibility = Visibility.Collapsed;
                    btnCancel.IsEnabled = false;
                    btnSave.IsEnabled = false;
                    btnDelete.IsEnabled = false;
                    btnSaveAs.IsEnabled = false;
                    btnAdd.IsEnabled = !IsReadOnly;
                    txtPrimaryName.IsEnabled = false;
                    txtSecondaryName.IsEnabled = false;
                    IsDirty = false;
                }
                else
                {
                    gridHoliday.Visibility = Visibility.Visible;
                    this.txtPrimaryName.IsReadOnly = this.IsReadOnly;
                    this.txtSecondaryName.IsReadOnly = this.IsReadOnly;
                    this.txtPrimaryName.IsEnabled = true;
                    this.txtSecondaryName.IsEnabled = true;
                    btnCancel.IsEnabled = !IsReadOnly;
                    btnSave.IsEnabled = !IsReadOnly;
                    btnDelete.IsEnabled = !IsReadOnly;
                    btnSaveAs.IsEnabled = !IsReadOnly;
                    btnAdd.IsEnabled = !IsReadOnly;
                }
                // Runs after the per-holiday settings, so the rights pass can still make controls
                // read-only or disabled afterwards.
                this.initializePageFromRights(((App)Application.Current).HolidayRight);
            });
        }

        /// <summary>
        /// Sets the cursor and the busy indicator together; every service call sets this to true,
        /// and its success path or the exception handler sets it back.
        /// </summary>
        private void SetWaitingMode(bool waiting)
        {
            if (waiting == true)
            {
                this.Cursor = Cursors.Wait;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            this.MainPageBusyIndicator.IsBusy = waiting;
        }

        /// <summary>
        /// When the ReadOnly flag is absent, every Control under LayoutRoot that has an IsReadOnly
        /// property is set read-only through reflection; ComboBox, RadioButton and CheckBox lack
        /// one and are disabled instead. The type test is exact, so subclasses of these three are
        /// not matched. A null accessRights throws at .Value.
        /// </summary>
        private void initializePageFromRights(AccessExtendedRights? accessRights)
        {
            if (!accessRights.Value.HasFlag(AccessExtendedRights.ReadOnly))
            {
                // Walks the current visual tree, so controls not yet created when this runs are
                // not affected.
                List<Control> radControls = LayoutRoot.GetVisualDescendants().OfType<Control>().ToList();

                foreach (var radControl in radControls)
                {
                    PropertyInfo readOnlyInfo = radControl.GetType().GetProperty("IsReadOnly");
                    if (readOnlyInfo != null)
                    {
                        readOnlyInfo.SetValue(radControl, true, null);
                    }
                    else if (radControl.GetType() == typeof(ComboBox) || radControl.GetType() == typeof(RadioButton) || radControl.GetType() == typeof(CheckBox))
                    {
                        PropertyInfo enableInfo = radControl.GetType().GetProperty("IsEnabled");
                        if (enableInfo != null)
                        {
                            enableInfo.SetValue(radControl, false, null);
                        }
                    }
                }
            }
        }
       
        #endregion

        #region SMLT Access Methods
        /// <summary>
        /// Requests the "GSISITE" list; the callback rebuilds CurrentSitesList from the result and
        /// resets the tree's source.
        /// </summary>
        private void GetSites()
        {
            AsyncCallback callBack = new AsyncCallback((result) =>
            {
                this.Dispatcher.BeginInvoke(() =>
                {
                    //Create Sites from query
                    CurrentSitesList = new SiteList();
                    // Each row carries DESCRIPTION and PKDATA; the sequence is sorted by
                    // description before the sites are built.
                    var eSmartReturn = client.EndGetListOwner(result).OrderBy(t => t.Columns["DESCRIPTION"].ToString());
                    ClientWrapper.GetInstance().Close();

                    CurrentSitesList = new SiteList();
                    eSmartReturn = eSmartReturn.OrderBy(t => t.Columns["DESCRIPTION"]);

                    foreach (SmartLinkServiceDTO entry in eSmartReturn)
                    {
                        // PKDATA must parse as an Int32 or Int32.Parse throws; Holidays is null so
                        // the site's holidays are fetched on first selection.
                        CurrentSitesList.Add(new Site { Description = entry.Columns["DESCRIPTION"].ToString(), ID = Int32.Parse(entry.Columns["PKDATA"]), Holidays = null });
                    }
                    // The system pseudo-site goes to index 0, ahead of the sorted sites, so it is
                    // the one FirstOrDefault selects below.
                    CurrentSitesList.Insert(0, new Site { Description = ApplicationResources.CurrentInstance.Get("SystemHolidays"), ID = CO_SystemHolidaysID });

                    // The source is set to null first so the tree rebinds even though a SiteList
                    // instance is assigned again.
                    this.holidaysTreeView.ItemsSource = null;
                    this.holidaysTreeView.ItemsSource = CurrentSitesList;
                    // The first site is selected with the SelectionChanged handler detached, so its
                    // holidays are requested once, here, and not by the handler as well.
                    holidaysTreeView.SelectionChanged -= new SelectionChangedEventHandler(holidaysTreeView_SelectionChanged);
                    holidaysTreeView.SelectedItem = CurrentSite = CurrentSitesList.FirstOrDefault();
                    holidaysTreeView.SelectionChanged += new SelectionChangedEventHandler(holidaysTreeView_SelectionChanged);
                    if (holidaysTreeView.SelectedItem != null)
                    {
                        GetHolidaysForTheSite();
                    }
                    SetWaitingMode(false);
                });
            });

            // The wrapper is opened before the call; the callback closes it after EndGetListOwner.
            ClientWrapper.GetInstance().Open();
            client.BeginGetListOwner(CurrentWebKey, "GSISITE", "", callBack, null); 

            SetWaitingMode(true);
        }

        #endregion

        #region Create New

        /// <summary>
        /// On OK the new holiday is started; in every case the busy state is cleared.
        /// </summary>
        private void addConfirmationWindow_Closed(object sender, EventArgs e)
        {
            ConfirmationWindow cw = sender as ConfirmationWindow;
            if (cw.DialogResult == true)
            {
                DoCreateNew();
            }
            SetWaitingMode(false);
        }

        /// <summary>
        /// Prepares an unsaved holiday with ID "-1", today's date, range "1", non-recurring and the
        /// localized default name, then lets HolidayChildWindow edit it. It is added to the tree
        /// and made current only if the window is accepted.
        /// </summary>
        private void DoCreateNew()
        {
            // With no selected site the window is given the system pseudo-site ID 0, but SiteID on
            // the holiday is only filled when a site exists.
            int currentSiteId = (CurrentSite != null) ?  CurrentSite.ID : CO_SystemHolidaysID;
            newHoliday = new Holiday();
            newHoliday.HolidayDate = DateTime.Now;
            newHoliday.HolidayRecurring = false;
            newHoliday.HolidayRange = "1";
            newHoliday.ID = "-1";
            if (CurrentSite != null)
            {
                newHoliday.SiteID = CurrentSite.ID.ToString();
            }
            newHoliday.PrimaryName = ApplicationResources.CurrentInstance.Get("NewHolidayName");
            newHoliday.SecondaryName = ApplicationResources.CurrentInstance.Get("NewHolidayName");            
            InitializePageView();
            HolidayChildWindow ccw = new HolidayChildWindow(CurrentSitesList, currentSiteId 
                                                            , newHoliday, true);
            ccw.Closed += new EventHandler(addChildWindow_Closed);
            ccw.Show();

        }

        /// <summary>
        /// On acceptance the edited holiday becomes current, its site is looked up by SiteID with
        /// Single (which throws unless exactly one site matches), and it is inserted into the tree
        /// and bound to the form. Nothing is sent to the service; that happens on Save.
        /// </summary>
        private void addChildWindow_Closed(object sender, EventArgs e)
        {
            HolidayChildWindow ccw = sender as HolidayChildWindow;
            if (ccw.DialogResult == true)
            {
                this.CurrentHoliday = newHoliday;
                this.DataContext = this.CurrentHoliday;

                this.CurrentSite = CurrentSitesList.Where(t => t.ID.ToString() == CurrentHoliday.SiteID).Single();

                AddNewHolidayToTreeView(newHoliday);

                InitializePageView();
                BindCurentHoliday();
            }

            ((HolidayChildWindow)sender).Closed -= new EventHandler(addChildWindow_Closed);
        }

        /// <summary>
        /// Creates the site's holiday list if it was never fetched and puts the holiday first, so
        /// it appears at the top of that site's node.
        /// </summary>
        public void AddNewHolidayToTreeView(Holiday newHoliday)
        {
            Site site = CurrentSitesList.Where(t => t.ID.ToString() == newHoliday.SiteID).Single();
            if (site.Holidays == null)
            {
                site.Holidays = new HolidayList();
            }
            site.Holidays.Insert(0, newHoliday);
            CurrentHoliday = newHoliday;
            CurrentSite = site;
            // The layout pass runs before the selection is set; the handler is detached so
            // selecting a holiday that is already current does not run DoChangeCurrentHoliday or a
            // dirty-check prompt.
            this.holidaysTreeView.UpdateLayout();
            holidaysTreeView.SelectionChanged -= new SelectionChangedEventHandler(holidaysTreeView_SelectionChanged);
            holidaysTreeView.SelectedItem = newHoliday;
            holidaysTreeView.SelectionChanged += new SelectionChangedEventHandler(holidaysTreeView_SelectionChanged);
        }

        #endregion Create New

        #region Save/SaveAs

        /// <summary>
        /// An ID of "-1" means the holiday was never stored, so it is added; any other ID is sent
        /// as a modification.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SmartLinkServiceDTO dto = BuildDTO();
            if (CurrentHoliday.ID == "-1")
            { //add
                DoAdd(dto);
            }
            else
            {
                DoModify(dto);
            }
        }

        /// <summary>
        /// Copies CurrentHoliday into the column dictionary sent to the service, using the
        /// SmartLink converters for the date and boolean. Appending "" turns the converter result
        /// into a string, and a null result into an empty string.
        /// </summary>
        private SmartLinkServiceDTO BuildDTO()
        {
            SmartLinkServiceDTO holidayDTO = new SmartLinkServiceDTO();

            holidayDTO.Columns = new Dictionary<string, string>();
            holidayDTO.Columns["HolidayDate"] =
                new SmartLinkDateTimeConverter().ConvertTo(CurrentHoliday.HolidayDate, typeof(string)) + "";
            holidayDTO.Columns["HolidayRange"] = CurrentHoliday.HolidayRange;
            holidayDTO.Columns["HolidayRecurring"] =
                new SmartLinkBooleanConverter().ConvertTo(CurrentHoliday.HolidayRecurring, typeof(bool)) + "";
            holidayDTO.Columns["PrimaryName"] = CurrentHoliday.PrimaryName;
            holidayDTO.Columns["SecondaryName"] = CurrentHoliday.SecondaryName;
            holidayDTO.Columns["HolidayID"] = CurrentHoliday.ID;
            holidayDTO.Columns["SiteID"] = CurrentHoliday.SiteID;

            return holidayDTO;
        }

        /// <summary>
        /// On success the server's HOLIDAYID replaces the "-1" placeholder, so a later Save on the
        /// same holiday goes through DoModify.
        /// </summary>
        private void DoAdd(SmartLinkServiceDTO holidayDTO)
        {
            AsyncCallback callBack = new AsyncCallback((result) =>
            {
                this.Dispatcher.BeginInvoke(() =>
                {
                    try
                    {
                        var eSmartReturn = client.EndAddHoliday(result);
                        ClientWrapper.GetInstance().Close();
                        IsDirty = false;
                        // Single throws unless the result has exactly one row; that, like any
                        // other failure here, goes to the exception event.
                        CurrentHoliday.ID = eSmartReturn.Single().Columns["HOLIDAYID"];
                        InitializePageView();
                        SetWaitingMode(false);
                        ShowNotification(ApplicationResources.CurrentInstance.Get("CreationCompleted"), 
                            NotificationTypes.Success, DEFAULT_NOTIFICATION_DELAY);
                    }
                    catch (Exception exc)
                    {
                        OnSmartLinkServiceException(this, new ExceptionEventArgs(exc));
                    }
                });
            });
            SetWaitingMode(true);
            ClientWrapper.GetInstance().Open();
            client.BeginAddHoliday(CurrentWebKey, holidayDTO, callBack, null);
        }

        /// <summary>
        /// Sends the edited holiday; the tree node is not touched, and on success only the dirty
        /// flag, controls and a notification change.
        /// </summary>
        private void DoModify(SmartLinkServiceDTO holidayDTO)
        {
            AsyncCallback callBack = new AsyncCallback((result) =>
            {
                this.Dispatcher.BeginInvoke(() =>
                {
                    try
                    {
                        client.EndModifyHoliday(result);
                        ClientWrapper.GetInstance().Close();
                        IsDirty = false;
                        InitializePageView();
                        SetWaitingMode(false);
                        ShowNotification(ApplicationResources.CurrentInstance.Get("SaveCompleted"), 
                            NotificationTypes.Success, DEFAULT_NOTIFICATION_DELAY);
                    }
                    catch (Exception exc)
                    {
                        OnSmartLinkServiceException(this, new ExceptionEventArgs(exc));
                    }
                });
            });

            ClientWrapper.GetInstance().Open();
            SetWaitingMode(true);
            client.BeginModifyHoliday(CurrentWebKey, holidayDTO, callBack, null);            
        }

        #endregion

        #region Cancel

        /// <summary>
        /// Cancelling drops pending edits, so IsDirty triggers a confirmation before DoCancel.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (IsDirty)
            {
                ConfirmationWindow confirmationWindows = new ConfirmationWindow(ApplicationResources.CurrentInstance.Get("LooseChangeConfirmation"), ConfirmationWindow.ConfirmationWindowType.OkCancel, null);
                confirmationWindows.Closed += new EventHandler(cancelConfirmationWindow_Closed);
                confirmationWindows.Show();
            }
            else
            {
                DoCancel();
            }
        }

        /// <summary>
        /// Discards edits by reloading the holiday from the service, or, for an unsaved "-1"
        /// holiday, by removing it from the site and reloading the site's first holiday instead.
        /// </summary>
        public void DoCancel()
        {
            this.IsDirty = false;
            if (CurrentHoliday.ID == "-1")
            {
                RemoveNewHolidayFromList();

                // After a new holiday is discarded, the first holiday of the current site is
                // reloaded.
                Holiday holiday = CurrentSite.Holidays.FirstOrDefault();
                if (holiday != null)
                {
                    GetCurrentHoliday(int.Parse(holiday.ID));
                }
            }
            else
            {
                GetCurrentHoliday(int.Parse(CurrentHoliday.ID));
            }            
            
            // GetCurrentHoliday has only started its request, so CurrentHoliday is still the old
            // object here. When a "-1" holiday is cancelled its ID is still "-1", no remaining
            // holiday matches, and the site's first holiday is selected. The handler is detached
            // so selection does not start a second load.
            if (CurrentSite.Holidays.FirstOrDefault() != null)
            {
                holidaysTreeView.SelectionChanged -= new SelectionChangedEventHandler(holidaysTreeView_SelectionChanged);
                holidaysTreeView.SelectedItem = CurrentSite.Holidays.FirstOrDefault(t => t.ID == CurrentHoliday.ID) ?? CurrentSite.Holidays.FirstOrDefault();
                holidaysTreeView.SelectionChanged += new SelectionChangedEventHandler(holidaysTreeView_SelectionChanged);
            }
            else
            {
                CurrentHoliday = null;
            }           
            ShowNotification(ApplicationResources.CurrentInstance.Get("CancelCompleted"), NotificationTypes.Success, DEFAULT_NOTIFICATION_DELAY);
        }

        /// <summary>
        /// Removes the first holiday with ID "-1" from the current site; First throws if there is
        /// none.
        /// </summary>
        private void RemoveNewHolidayFromList()
        {
            var newHolidayList = CurrentSitesList.Where(s => s.ID == (CurrentSite.ID)).Single().Holidays.Where(t => t.ID == "-1");
            CurrentSitesList.Where(s => s.ID == (CurrentSite.ID)).Single().Holidays.Remove(newHolidayList.First());
        }

        /// <summary>
        /// On OK the edits are discarded; otherwise the tree selection returns to the current site
        /// without firing the selection handler.
        /// </summary>
        private void cancelConfirmationWindow_Closed(object sender, EventArgs e)
        {
            ConfirmationWindow cw = sender as ConfirmationWindow;
            if (cw.DialogResult == true)
            {                
                DoCancel();
            }
            else
            {
                holidaysTreeView.SelectionChanged -= new SelectionChangedEventHandler(holidaysTreeView_SelectionChanged);
                holidaysTreeView.SelectedItem = CurrentSite;
                holidaysTreeView.SelectionChanged += new SelectionChangedEventHandler(holidaysTreeView_SelectionChanged);
            }

            SetWaitingMode(false);
        }

        #endregion

        #region Delete

        /// <summary>
        /// The page is made busy before the prompt; deleteConfirmationWindow_Closed clears it after
        /// the choice.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            SetWaitingMode(true);
            ConfirmationWindow cw = new ConfirmationWindow(ApplicationResources.CurrentInstance.Get("HolidayDeleteConfirmation"), ConfirmationWindow.ConfirmationWindowType.OkCancel, null);
            cw.Closed += new EventHandler(deleteConfirmationWindow_Closed);
            cw.Show();
        }

        /// <summary>
        /// Only an OK answer deletes; the success notification is shown as soon as DoDelete
        /// returns.
        /// </summary>
        private void deleteConfirmationWindow_Closed(object sender, EventArgs e)
        {
            ConfirmationWindow cw = sender as ConfirmationWindow;
            if (cw.DialogResult == true)
            {
                DoDelete();
                ShowNotification(ApplicationResources.CurrentInstance.Get("DeleteCompleted"), NotificationTypes.Success, DEFAULT_NOTIFICATION_DELAY);
            }
            SetWaitingMode(false);
        }

        /// <summary>
        /// A stored holiday is deleted on the service and dropped from its site in the callback; an
        /// unsaved one is only dropped locally. In both paths the item removed is the tree's
        /// selected holiday, and the site's first remaining holiday becomes current.
        /// </summary>
        private void DoDelete()
        {
            AsyncCallback callBack = new AsyncCallback((result) =>
            {
                this.Dispatcher.BeginInvoke(() =>
                {
                    try
                    {
                        client.EndDeleteHoliday(result);
                        ClientWrapper.GetInstance().Close();
                        CurrentSitesList.Where(s => s.ID == (CurrentSite.ID)).Single().Holidays.Remove((holidaysTreeView.SelectedItem as Holiday));
                        SelectDefaultHolidayAndRefreshUI();
                    }
                    catch (Exception exc)
                    {
                        OnSmartLinkServiceException(this, new ExceptionEventArgs(exc));
                    }
                });
            });

            if (CurrentHolidayHasBeenSaved())
            {
                ClientWrapper.GetInstance().Open();
                SetWaitingMode(true);
                client.BeginDeleteHoliday(CurrentWebKey, int.Parse(CurrentHoliday.ID), callBack, null);
                    
            }
            else
            {
                CurrentSitesList.Where(s => s.ID == (CurrentSite.ID)).Single().Holidays.Remove((holidaysTreeView.SelectedItem as Holiday));
                SelectDefaultHolidayAndRefreshUI();
            }
        }


        /// <summary>
        /// A holiday counts as stored only if its ID parses to a positive integer: "42" gives true,
        /// while "-1", "0" or non-numeric text give false.
        /// </summary>
        private bool CurrentHolidayHasBeenSaved()
        {
            bool holidayWasSaved = false;
            int value;
            if (Int32.TryParse(CurrentHoliday.ID, out value) && value > 0)
            {
                holidayWasSaved = true;
            }

            return holidayWasSaved;
        }

        /// <summary>
        /// The selection handler stays attached here, so selecting h runs
        /// holidaysTreeView_SelectionChanged and loads h from the service; an empty site leaves no
        /// current holiday and the form hidden.
        /// </summary>
        private void SelectDefaultHolidayAndRefreshUI()
        {
            Holiday h = CurrentSite.Holidays.FirstOrDefault();
            if (h != null)
            {
                CurrentHoliday = h;
                holidaysTreeView.SelectedItem = h;
            }
            else
            {
                CurrentHoliday = null;
            }            
            IsDirty = false;
            InitializePageView();
        }

        #endregion Delete

        #region Save As

        
        /// <summary>
        /// Save As starts from the current holiday, so pending edits first get a confirmation and
        /// continue in saveConfirmationWindow_Closed.
        /// </summary>
        private void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            if (IsDirty)
            {
                ConfirmationWindow confirmationWindows = new ConfirmationWindow(ApplicationResources.CurrentInstance.Get("LooseChangeConfirmation"), ConfirmationWindow.ConfirmationWindowType.OkCancel, null);
                confirmationWindows.Closed += new EventHandler(saveConfirmationWindow_Closed);
                confirmationWindows.Show();
            }
            else
            {
                DoSaveAs();
            }
        }

        /// <summary>
        /// On OK the copy is started even though the current edits are left unsaved; the busy state
        /// is cleared either way.
        /// </summary>
        private void saveConfirmationWindow_Closed(object sender, EventArgs e)
        {
            ConfirmationWindow cw = sender as ConfirmationWindow;
            if (cw.DialogResult == true)
            {
                DoSaveAs();
            }
            
            SetWaitingMode(false);
        }

        private void DoSaveAs()
        {
            // Save As copies every field except the ID, which becomes "-1" so the copy is added as
            // a new record. The copy becomes CurrentHoliday only when the dialog is accepted
            // (saveAsChildWindow_Closed).
            newHoliday = new Holiday();
            newHoliday.HolidayDate = CurrentHoliday.HolidayDate;
            newHoliday.HolidayRecurring = CurrentHoliday.HolidayRecurring;
            newHoliday.HolidayRange = CurrentHoliday.HolidayRange;
            newHoliday.ID = "-1";
            newHoliday.PrimaryName = CurrentHoliday.PrimaryName;
            newHoliday.SecondaryName = CurrentHoliday.SecondaryName;
            newHoliday.SiteID = CurrentHoliday.SiteID;
            // The window is opened with the current site's ID and false as its last argument,
            // where DoCreateNew passes true.
            HolidayChildWindow ccw = new HolidayChildWindow(CurrentSitesList, CurrentSite.ID,
                                                    newHoliday, false);
            ccw.Show();
            ccw.Closed += new EventHandler(saveAsChildWindow_Closed);
        }

        /// <summary>
        /// On acceptance the copy becomes current, is inserted at the top of its site's node and is
        /// sent at once through DoAdd, built from CurrentHoliday, which is the copy by then.
        /// </summary>
        private void saveAsChildWindow_Closed(object sender, EventArgs e)
        {
            HolidayChildWindow ccw = sender as HolidayChildWindow;
            if (ccw.DialogResult == true)
            {
                this.CurrentHoliday = newHoliday;
                this.CurrentSite = CurrentSitesList.Where(t => t.ID.ToString() == CurrentHoliday.SiteID).Single();
                AddNewHolidayToTreeView(newHoliday);
                SmartLinkServiceDTO holidayDTO = BuildDTO();
                DoAdd(holidayDTO);
                InitializePageView();
            }
            ((HolidayChildWindow)sender).Closed -= new EventHandler(addChildWindow_Closed);
        }

        #endregion Save As

        #region Holidays TreeView change (EventHandlers & Logic)

        /// <summary>
        /// On OK only the dirty flag is cleared; the busy state is cleared either way.
        /// </summary>
        private void changeSiteConfirmationWindow_Closed(object sender, EventArgs e)
        {
            ConfirmationWindow cw = sender as ConfirmationWindow;
            if (cw.DialogResult == true)
            {

                this.IsDirty = false;
            }
            SetWaitingMode(false);
        }

        
        /// <summary>
        /// Requests the "HOLIDAY" list for CurrentSite and caches the result on the site. Rows
        /// carry only DESCRIPTION and PKDATA, so these holidays have a name and ID but no SiteID or
        /// dates until GetCurrentHoliday loads them.
        /// </summary>
        private void GetHolidaysForTheSite()
        {
            AsyncCallback callBack = new AsyncCallback((result) =>
            {
                // EndGetListOwner runs on the callback's thread; a failure is passed to the
                // Dispatcher for the exception event and the rest is skipped.
                IEnumerable<SmartLinkServiceDTO> holidaysDto;
                try
                {
                    holidaysDto = client.EndGetListOwner(result).OrderBy(t => t.Columns["DESCRIPTION"].ToString());
                    ClientWrapper.GetInstance().Close();
                }
                catch (Exception exc)
                {
                    this.Dispatcher.BeginInvoke(() => OnSmartLinkServiceException(this, new ExceptionEventArgs(exc)));
                    return;
                }
                IsDirty = false;
                HolidayList holidayList = new HolidayList();

                this.Dispatcher.BeginInvoke(() =>
                {
                    foreach (SmartLinkServiceDTO entry in holidaysDto)
                    {
                        holidayList.Add(new Holiday
                        {
                            PrimaryName = entry.Columns["DESCRIPTION"].ToString(),
                            ID = entry.Columns["PKDATA"].ToString(),
                            IsReadOnly = this.IsReadOnly,
                        });
                    }
                    // The list is stored both on the matching entry of CurrentSitesList and on
                    // CurrentSite.
                    CurrentSitesList.Where(t => t.ID == CurrentSite.ID).Single().Holidays = holidayList;
                    CurrentSite.Holidays = holidayList;
                    if(holidayList.Count == 0)
                    {
                        ShowNotification(ApplicationResources.CurrentInstance.Get("NoDataAvailable"),
                            NotificationTypes.Info, DEFAULT_NOTIFICATION_DELAY);
                        // An empty site loses its expander, the form fields are cleared and there
                        // is no current holiday, so InitializePageView hides the form.
                        CurrentSite.IsLoadOnDemandEnabled = false;
                        ClearCurrentAccessLevelFields();
                        CurrentHoliday = null;
                    }
                    else
                    {
                        CurrentSite.IsExpanded = true;
                    }
                    InitializePageView();
                    SetWaitingMode(false);
                });
            });

            ClientWrapper.GetInstance().Open();
            SetWaitingMode(true);
            client.BeginGetListOwner(CurrentWebKey, "HOLIDAY", CurrentSite.ID.ToString(), callBack, null); 
        }


        /// <summary>
        /// Runs the holiday change only on OK; on Cancel the tree keeps the new selection while the
        /// form still shows the previous holiday.
        /// </summary>
        private void changeHolidayConfirmationWindow_Closed(object sender, EventArgs e)
        {
            ConfirmationWindow cw = sender as ConfirmationWindow;
            if (cw.DialogResult == true)
            {
                DoChangeCurrentHoliday();
            }

            SetWaitingMode(false);
        }

        /// <summary>
        /// Makes the tree's selected holiday current. Holidays from GetHolidaysForTheSite have no
        /// SiteID, so SingleOrDefault finds no site and CurrentSite keeps the one selected earlier.
        /// </summary>
        private void DoChangeCurrentHoliday()
        {
            Holiday holiday = holidaysTreeView.SelectedItem as Holiday;
            CurrentHoliday = holiday;

            Site s = CurrentSitesList.Where(t => t.ID.ToString() == holiday.SiteID).SingleOrDefault();
            if (s != null)
            {
                CurrentSite = s;
            }

            // Stored holidays are reloaded from the service; an unsaved "-1" holiday is bound as
            // it is, and its PropertyChanged is wired here because GetCurrentHoliday is not called
            // for it.
            if (holiday.ID != "-1")
            {
                GetCurrentHoliday(int.Parse(holiday.ID));
            }
            else
            {
                if (CurrentHoliday != null)
                {
                    CurrentHoliday.PropertyChanged += new PropertyChangedEventHandler(CurrentHoliday_PropertyChanged);
                }
                this.BindCurentHoliday();
                SetWaitingMode(false);
                InitializePageView();
            }
        }
        #endregion Holidays TreeView change

        #region Get/Populate Current Holiday Info
        /// <summary>
        /// The form fields are cleared before the request, and the callback replaces CurrentHoliday
        /// with a new object built from the single returned row. Its SiteID comes from CurrentSite
        /// and its ID from the argument, not from the row.
        /// </summary>
        private void GetCurrentHoliday(int id)
        {
            AsyncCallback callBack = new AsyncCallback((result) =>
            {
                this.Dispatcher.BeginInvoke(() =>
                {
                    try
                    {
                        var eSmartReturn = client.EndGetHolidayByID(result);
                        ClientWrapper.GetInstance().Close();
                        CurrentHoliday = new Holiday();

                        CurrentHoliday.IsReadOnly = this.IsReadOnly;
                        CurrentHoliday.PrimaryName = eSmartReturn.Single().Columns["PrimaryName"];
                        CurrentHoliday.SecondaryName = eSmartReturn.Single().Columns["SecondaryName"];
                        // Date and boolean columns come back as strings and are read back with the
                        // same SmartLink converters BuildDTO writes with.
                        CurrentHoliday.HolidayDate = (DateTime)new SmartLinkDateTimeConverter().ConvertFrom(eSmartReturn.Single().Columns["HolidayDate"]);
                        CurrentHoliday.HolidayRange = eSmartReturn.Single().Columns["HolidayRange"];
                        CurrentHoliday.HolidayRecurring = (bool)new SmartLinkBooleanConverter().ConvertFrom(eSmartReturn.Single().Columns["HolidayRecurring"]);
                        CurrentHoliday.SiteID = CurrentSite.ID.ToString();
                        CurrentHoliday.ID = id.ToString();
                        // Edits after this point set IsDirty; the flag is cleared only after the
                        // holiday has been bound to the form.
                        CurrentHoliday.PropertyChanged += new PropertyChangedEventHandler(CurrentHoliday_PropertyChanged);
                        BindCurentHoliday();
                        IsDirty = false;
                        SetWaitingMode(false);
                        InitializePageView();
                    }
                    catch (Exception exc)
                    {
                        OnSmartLinkServiceException(this, new ExceptionEventArgs(exc));
                    }
                });
            });

            ClearCurrentAccessLevelFields();
            ClientWrapper.GetInstance().Open();
            client.BeginGetHolidayByID(CurrentWebKey, id.ToString(), callBack, null);
            SetWaitingMode(true);
        }

        /// <summary>
        /// Any property change on the current holiday, whichever property, marks the page dirty.
        /// </summary>
        void CurrentHoliday_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// DataContext is set to null first so the form's bindings refresh even when the same
        /// holiday object is assigned again.
        /// </summary>
        private void BindCurentHoliday()
        {
            this.gridHoliday.DataContext = null;
            this.gridHoliday.DataContext = CurrentHoliday;
        }

        /// <summary>
        /// Resets the name boxes and the date picker, to today, directly on the controls.
        /// </summary>
        private void ClearCurrentAccessLevelFields()
        {
            this.txtPrimaryName.Text = string.Empty;
            this.txtSecondaryName.Text = string.Empty;
            this.dtmHolidayDate.SelectedDate = DateTime.Now;
        }
        #endregion Get/Populate  Current Holiday Info

        #region Error Handling

        /// <summary>
        /// Each call creates and shows its own NotificationMessageWindow on LayoutRoot with the
        /// given type and delay.
        /// </summary>
        private void ShowNotification(string notificationMessage, NotificationTypes NotificationType, int delay)
        {
            NotificationMessageWindow msgWindow = new NotificationMessageWindow(NotificationType, delay, notificationMessage, LayoutRoot);
            msgWindow.Show();
        }

        #endregion Error Handling

        /// <summary>
        /// Selecting all text on focus lets typing replace the whole name, such as the default
        /// new-holiday name.
        /// </summary>
        private void txtSecondaryName_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        private void txtPrimaryName_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).SelectAll();
        }
    }
}
