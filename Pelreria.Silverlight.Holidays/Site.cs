using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Pelreria.Silverlight.Holidays
{
    /// <summary>
    /// A site of the holidays tree (ID 0 is the system holidays). Holidays stays null until the
    /// site's holidays have been read.
    /// </summary>
    public class Site : INotifyPropertyChanged
    {
        private HolidayList holidays;

        public int ID { get; set; }
        public string Description { get; set; }

        public HolidayList Holidays
        {
            get { return holidays; }
            set { holidays = value; OnPropertyChanged("Holidays"); }
        }

        public bool IsExpanded { get; set; }
        public bool IsLoadOnDemandEnabled { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class SiteList : ObservableCollection<Site> { }
}
