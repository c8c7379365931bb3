/*
 * Holds one editable holiday. Every property setter goes through one helper, which stores the
 * value and raises PropertyChanged only when the value differs. HolidayList is an observable
 * collection of these holidays for binding.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Pelreria.Silverlight.Holidays
{
    /// <summary>
    /// A holiday as the page edits it. ID "-1" marks one not saved yet; SiteID is the site's ID as
    /// text. Every change is announced, which the page uses to know about unsaved edits.
    /// </summary>
    public class Holiday : INotifyPropertyChanged
    {
        private string id;
        private string siteID;
        private string primaryName;
        private string secondaryName;
        private DateTime holidayDate;
        private bool holidayRecurring;
        private string holidayRange;
        private bool isReadOnly;

        public string ID { get { return id; } set { Set(ref id, value, "ID"); } }
        public string SiteID { get { return siteID; } set { Set(ref siteID, value, "SiteID"); } }
        public string PrimaryName { get { return primaryName; } set { Set(ref primaryName, value, "PrimaryName"); } }
        public string SecondaryName { get { return secondaryName; } set { Set(ref secondaryName, value, "SecondaryName"); } }
        public DateTime HolidayDate { get { return holidayDate; } set { Set(ref holidayDate, value, "HolidayDate"); } }
        public bool HolidayRecurring { get { return holidayRecurring; } set { Set(ref holidayRecurring, value, "HolidayRecurring"); } }
        public string HolidayRange { get { return holidayRange; } set { Set(ref holidayRange, value, "HolidayRange"); } }
        public bool IsReadOnly { get { return isReadOnly; } set { Set(ref isReadOnly, value, "IsReadOnly"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        private void Set<T>(ref T field, T value, string propertyName)
        {
            // This is the static object.Equals, so two nulls count as equal and strings are
            // compared by value: setting PrimaryName to the same text raises nothing. A DateTime
            // or bool is boxed for the comparison.
            if (Equals(field, value)) return;
            field = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Adding or removing holidays raises CollectionChanged; only an edit inside a holiday raises
    /// its PropertyChanged.
    /// </summary>
    public class HolidayList : ObservableCollection<Holiday> { }
}
