using System.Windows;
using System.Windows.Controls;

namespace Pelreria.Silverlight.Holidays
{
    /// <summary>
    /// Names a new holiday and picks its site (the site is fixed when canChangeSite is false, as for
    /// Save As). OK writes the names and the site's ID into the holiday; Cancel leaves it as it was.
    /// </summary>
    public partial class HolidayChildWindow : ChildWindow
    {
        private readonly Holiday holiday;

        public HolidayChildWindow(SiteList sites, int currentSiteID, Holiday holiday, bool canChangeSite)
        {
            InitializeComponent();
            this.holiday = holiday;
            App app = (App)Application.Current;
            lblPrimaryName.Text = app.FIRSTLANGUAGELABEL + ":";
            lblSecondaryName.Text = app.SECONDLANGUAGELABEL + ":";
            lblSecondaryName.Visibility = app.SECONDLANGUAGELABEL == "" ? Visibility.Collapsed : Visibility.Visible;
            txtSecondaryName.Visibility = lblSecondaryName.Visibility;
            txtPrimaryName.Text = holiday.PrimaryName;
            txtSecondaryName.Text = holiday.SecondaryName;
            lstSites.ItemsSource = sites;
            lstSites.SelectedValue = currentSiteID;
            lstSites.IsEnabled = canChangeSite;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            holiday.PrimaryName = txtPrimaryName.Text;
            holiday.SecondaryName = txtSecondaryName.Text;
            holiday.SiteID = lstSites.SelectedValue.ToString();
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
