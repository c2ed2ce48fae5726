/*
 * Converts an inspection state code into a short display label. It uses the same "0", "1" and "2"
 * codes as InspectionStateConverter: no violation, rectifying and rectified.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using WisdomSiteManagement.Common;

namespace WisdomSiteManagement.Converters
{
    public class InspectionStateTextBlockConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;
            // A null value returns an empty label instead of failing at ToString below.
            if (value == null)
            {
                return result;
            }
            switch (value.ToString())
            {
                case "0":
                    result = "无违规";
                    break;
                case "1":
                    result = "整改中";
                    break;
                case "2":
                    result = "整改完";
                    break;
                // Unknown codes, such as "3", also give an empty label.
                default:
                    break;
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
