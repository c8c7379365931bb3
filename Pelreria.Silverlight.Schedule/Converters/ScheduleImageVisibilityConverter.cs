/*
 * Turns a boolean binding value into a Visibility, with the converter parameter choosing whether
 * true shows or hides the element; conversion is one-way only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Pelreria.Silverlight.Schedule.Converters
{
    public class ScheduleImageVisibilityConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is read through its text, so a bool or the strings "True" and "False" work
            // and anything else throws.
            var isVisible = bool.Parse(value.ToString());

            if (parameter != null)
            {
                switch (parameter.ToString())
                {
                    case "Checked":
                        return isVisible ? Visibility.Visible : Visibility.Collapsed;
            
                    case "UnChecked":
                        return isVisible ? Visibility.Collapsed : Visibility.Visible;

                    // An unknown parameter, like a null one, leaves the element visible.
                    default:
                        return Visibility.Visible;
                }
                
            }
            return Visibility.Visible;
                
        }
    
        

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }



}
