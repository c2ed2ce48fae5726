/*
 * Converts an inspection state code into an image path for WPF binding. The value's string form
 * "0", "1" or "2" selects one of three images under Consts.AppImageLocationPath.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using WisdomSiteManagement.Common;

namespace WisdomSiteManagement.Converters
{
    public class InspectionStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;

            // The value must not be null because ToString is called on it directly. Both a string
            // "1" and an int 1 select Reforming.png.
            switch (value.ToString())
            {
                case "0":
                    result = $"{Consts.AppImageLocationPath}ReformOK.png";
                    break;
                case "1":
                    result = $"{Consts.AppImageLocationPath}Reforming.png";
                    break;
                case "2":
                    result = $"{Consts.AppImageLocationPath}Reformed.png";
                    break;
                // Any other code falls through and returns an empty string, so no image path is
                // produced.
                default:
                    break;
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way binding is supported.
            throw new NotSupportedException();
        }
    }
}
