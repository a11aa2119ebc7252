/*
 * Shows a nullable bool as localized yes, no or null resource text; conversion back returns
 * UnsetValue, so the binding leaves its source unchanged.
 */
using System;
using System.Windows.Data;

namespace WPF
{
    [ValueConversion(typeof(bool?), typeof(string))]
    public class BoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = value as bool?;

            if (val == true) return CYSAREX.Properties.Resources.YES;
            if (val == false) return CYSAREX.Properties.Resources.NO;
            // Covers null and any non-bool value, since the as-cast yields null for both.
            return CYSAREX.Properties.Resources.NULL;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return System.Windows.DependencyProperty.UnsetValue;
        }
    }
}
