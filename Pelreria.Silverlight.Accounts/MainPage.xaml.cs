/*
 * Shows the user's accounts in a combo box and switches the server-side session to the chosen one.
 * The constructor requests the ACCOUNT owner list. On the UI thread, its callback builds a sorted
 * list with a "no account" entry first, binds it, preselects the account from App.AccountID and
 * enables logout unless index 0 is selected. Login and logout both go through SwitchAccount, whose
 * callback hands the account's fields plus the server's returned values to the page's JavaScript
 * SetAccount function. Each service call opens the shared ClientWrapper before Begin and closes it
 * after End.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using Pelreria.Silverlight.Common.SmartLinkService;
using Pelreria.Silverlight.Common;
using Pelreria.Silverlight.Common.Localization;

namespace Pelreria.Silverlight.Accounts
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Owner type code sent to the service to request account records.
        /// </summary>
        private const string CO_ACCOUNT = "ACCOUNT";

        /// <summary>
        /// ID of the "no account" entry; BindData treats an AccountID of "0" as no selection, and
        /// logout looks up the entry by this ID and switches to it.
        /// </summary>
        private const int NO_ACCOUNT_ID = 0;
        public string CurrentWebKey
        {
            get
            {
                return ((App)App.Current).CurrentWebKey;
            }
        }

        public string AccountID
        {
            get
            {
                return ((App)App.Current).AccountID;
            }
        }
        public bool OperatorBadgeCanBeRequested
        {
            get
            {
                return ((App)App.Current).OperatorBadgeCanBeRequested;
            }
        }

        private List<AccountModel> Accounts = new List<AccountModel>();

        public MainPage()
        {            
            InitializeComponent();
            
            LoadAccounts();            
        }

        /// <summary>
        /// Index 0 is always the "no account" entry, so logout is enabled only while a real account
        /// is selected; this runs after binding and after each switch completes.
        /// </summary>
        private void InitializePageView()
        {
            if (cboAccounts.SelectedIndex == 0)
                btnLogout.IsEnabled = false;
            else
                btnLogout.IsEnabled = true;
        }
        private void LoadAccounts()
        {
            ClientWrapper.GetInstance().Open();
            var fieldList = new List<string>();
            fieldList.Add("CredentialEnabled");
            ClientWrapper.GetInstance().Client.BeginGetListOwnerExtended(CurrentWebKey, CO_ACCOUNT, "", fieldList, false, new System.AsyncCallback(LoadAccountsCompleted), null);
        }
        private void LoadAccountsCompleted(IAsyncResult result)
        {
            List<SmartLinkServiceDTO> accountListDTO = ClientWrapper.GetInstance().Client.EndGetListOwnerExtended(result);
            ClientWrapper.GetInstance().Close();

            // Controls are touched only through the Dispatcher, so the list is built and bound on
            // the UI thread.
            Dispatcher.BeginInvoke(() =>
            {
                BuildAccountList(accountListDTO);
                BindData();
                InitializePageView();
            });
        }

        private void BuildAccountList(List<SmartLinkServiceDTO> accountListDTO)
        {
            // Sorted by DESCRIPTION before insertion, e.g. "Beta","Alpha" become Alpha, Beta;
            // PKDATA must parse as an Int32, and CredentialEnabled is true only for "1". Accounts
            // is only appended to, so it is filled once, from the constructor's load.
            foreach (var item in accountListDTO.OrderBy(t => t.Columns["DESCRIPTION"]))
            {
                var account = new AccountModel();
                account.ID = Int32.Parse(item.Columns["PKDATA"]);
                account.Description = item.Columns["DESCRIPTION"];
                account.CredentialEnabled = item.Columns["CredentialEnabled"] == "1" ? true : false;
                this.Accounts.Add(account);
            }
            // The "no account" entry is inserted after sorting so it always sits at index 0, which
            // InitializePageView and BindData rely on; its ID is NO_ACCOUNT_ID, so logout can find
            // it.
            this.Accounts.Insert(0, new AccountModel { ID = NO_ACCOUNT_ID, Description = ApplicationResources.CurrentInstance.Get("NoAccount"), CredentialEnabled = this.OperatorBadgeCanBeRequested });
        }

        private void BindData()
        {
            this.cboAccounts.ItemsSource = this.Accounts;

            // An empty AccountID or "0" selects the "no account" entry; any other value, e.g.
            // "17", is parsed and set as the selected value.
            if (!string.IsNullOrEmpty(AccountID) && AccountID != NO_ACCOUNT_ID.ToString())
            {
                this.cboAccounts.SelectedValue = Int32.Parse(this.AccountID);
            }
            else
            {
                this.cboAccounts.SelectedIndex = 0;
            }
        }

        private void SwitchAccount(AccountModel account)
        {
            ClientWrapper.GetInstance().Open();
            // The account is passed as async state so that the callback can report exactly which
            // account was switched to.
            ClientWrapper.GetInstance().Client.BeginSwitchAccount(CurrentWebKey, account.ID, new System.AsyncCallback(SwitchAccountCompleted), account);
        }
        private void SwitchAccountCompleted(IAsyncResult result)
        {
            List<SmartLinkServiceDTO> objectListDTO = ClientWrapper.GetInstance().Client.EndSwitchAccount(result);
            ClientWrapper.GetInstance().Close();

            Dispatcher.BeginInvoke(() =>
            {
                AccountModel account = (AccountModel)result.AsyncState;
                List<string> keyPairList = new List<string>();
                keyPairList.Add(account.ID.ToString());
                keyPairList.Add(account.Description);
                keyPairList.Add(account.CredentialEnabled ? "1" : "0");
                // The list starts with ID, Description and "1"/"0", followed by the values of the
                // first returned row in column order; e.g. account 17 "Alpha", enabled, with
                // columns x and y, gives 17, Alpha, 1, x, y.
                foreach (var keyPair in objectListDTO[0].Columns)
                {
                    keyPairList.Add(keyPair.Value);
                }

                HtmlPage.Window.Invoke("SetAccount", keyPairList);

                InitializePageView();
            });
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, no switch is requested.
            if (this.cboAccounts.SelectedItem != null)
                SwitchAccount(this.cboAccounts.SelectedItem as AccountModel);            
        }

        private void btnLogout_Click(object sender, RoutedEventArgs e)
        {
            // Selecting the "no account" entry before switching means that, once the switch
            // completes, InitializePageView sees index 0 and disables logout.
            AccountModel account = this.Accounts.Where(a => a.ID == NO_ACCOUNT_ID).SingleOrDefault();
            this.cboAccounts.SelectedItem = account;
            SwitchAccount(account);            
        }
    }

    /// <summary>
    /// Item bound to the combo box; ID is the value passed to SwitchAccount, and CredentialEnabled
    /// is sent to the page as "1" or "0".
    /// </summary>
    public class AccountModel
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public bool CredentialEnabled { get; set; }
    }
}
