/*
 * Turns a DeviceTypes value into a bitmap image for data binding, in one direction only. Convert
 * unboxes the bound value, picks a relative image path per enum case and wraps it in a new
 * BitmapImage, while ConvertBack refuses to convert.
 */
using System;
using System.Windows.Data;
using Pelreria.Silverlight.Devices;
using System.Windows.Media.Imaging;

namespace Pelreria.Silverlight.Converters
    {
    public class DevicesImageConverter : IValueConverter
        {

        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
            {
            // Unboxing throws InvalidCastException when the bound value is not a DeviceTypes, and
            // NullReferenceException when it is null.
            DeviceTypes enumValue = (DeviceTypes)value;
            // An enum value with no matching case below keeps this empty path.
            string imagePath = "";

            switch (enumValue)
                {
                case DeviceTypes.CONTROLLER:
                    {
                    imagePath = "/Images/Controller.png";
                    break;
                    }

                case DeviceTypes.DOOR:
                    {
                    imagePath = "/Images/Door.png";
                    break;
                    }

                case DeviceTypes.SITE:
                    {
                    imagePath = "/Images/Site.png";
                    break;
                    }

                case DeviceTypes.INPUT:
                    {
                    imagePath = "/Images/InputInAlarm.png";
                    break;
                    }

                case DeviceTypes.OUTPUT:
                    {
                    imagePath = "/Images/Output.png";
                    break;
                    }

                case DeviceTypes.RELAY:
                    {
                    imagePath = "/Images/Relay Yellow.png";
                    break;
                    }
                }

            // A fresh BitmapImage is built on every call, so bound items never share one image
            // instance.
            return new BitmapImage(new Uri(imagePath, UriKind.Relative));
            }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
            // Only one-way bindings work; a two-way binding that writes back raises this
            // exception.
            throw new System.NotSupportedException();
            }
        }
    }
