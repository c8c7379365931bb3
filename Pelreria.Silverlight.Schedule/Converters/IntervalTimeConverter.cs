using System;
using System.Windows.Data;
using System.Globalization;

namespace Pelreria.Silverlight.Schedule.Converters
{
    /// <summary>
    /// Converts minutes after midnight to "hh:mm" text and back for the schedule editor.
    /// </summary>
    public class IntervalTimeConverter : IValueConverter
    {
        private const int TIME_LENGTH = 5;
        private const string HOURS_MINUTES_FORMAT = "{0:00}:{1:00}";
        private const string MASK_PLACEHOLDER="_";
        private const string ZERO_PLACEHOLDER="0";
        private const string TWENTY_FOUR_HOUR_AS_STRING = "24:00";
        private const string ZERO_HOUR_AS_STRING = "00:00";
        private const int TWENTY_FOUR_HOURS_IN_MINUTES = 60 * 24;

        /// <summary>
        /// Converts the int value to a string value
        /// </summary>
        /// <param name="value">int value</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">No Used</param>
        /// <param name="culture">Culture used</param>
        /// <returns>String with the converted vaue</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int timeAsMinutesFromMidnight = (int)value;
            string strTime=string.Empty;
            // 1440 is special-cased because TimeSpan would roll it to 1 day 0 hours and show
            // "00:00"; end of day must read "24:00".
            if (timeAsMinutesFromMidnight == TWENTY_FOUR_HOURS_IN_MINUTES)
            {
                strTime = TWENTY_FOUR_HOUR_AS_STRING;
            }
            else
            {
                // Only Hours and Minutes are shown, so values over 1440 wrap; for example 1500
                // shows "01:00".
                strTime = string.Format(HOURS_MINUTES_FORMAT, TimeSpan.FromMinutes(timeAsMinutesFromMidnight).Hours,
                    TimeSpan.FromMinutes(timeAsMinutesFromMidnight).Minutes);
            }
            
            return strTime;
            
        }

        /// <summary>
        /// Converts a String value to an int value
        /// </summary>
        /// <param name="value">String value</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Not used</param>
        /// <param name="culture">Culture used</param>
        /// <returns>Int converted value</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            // Only exact five-character input like "hh:mm" is converted; any other length yields
            // null.
            if (value.ToString().Length == TIME_LENGTH)
            {
                // Mask placeholders become zeros, so a partly typed "1_:3_" reads as 10:30.
                string timeAsString = value.ToString().Replace(MASK_PLACEHOLDER, ZERO_PLACEHOLDER);
                if (timeAsString == string.Empty)
                {
                    timeAsString = ZERO_HOUR_AS_STRING;
                }
                
                // Characters 3-4 are minutes and 0-1 hours; "24:00" gives 1440, matching Convert,
                // and non-digits throw.
                int minutes = int.Parse(timeAsString.Substring(3, 2));
                int hours = int.Parse(timeAsString.Substring(0, 2));
                return (hours * 60) + minutes;
            }
            return null;
        }
    }
}
