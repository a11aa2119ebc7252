using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using CYSAREX.Properties;


namespace WPF
{
    /// <summary>
    /// Convert double value to string with UI display such as -1.0 to "N/A".
    /// </summary>
    [ValueConversion( typeof( Double ), typeof( String ) )]
    public class DoubleToStringConverter : IValueConverter
    {
        /// <summary>
        /// Convert the native value to it's UI display string.
        /// </summary>
        /// <param name="value">The native value to be converted.</param>
        /// <param name="targetType">Target type of converting which is always "string".</param>
        /// <param name="parameter">Converter parameter (not used).</param>
        /// <param name="culture">Culture info.</param>
        /// <returns>Display value.</returns>
        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            // The unbox throws on null or a non-double, so the bound property must be a double.
            double degrees = (double)value;

            // A negative value marks the item as not applicable, so -1.0 shows N/A while 0.0 shows
            // "0.0".
            if( degrees < 0.0 )
            {
                return Resources.NOT_APPLICABLE;
            }
            else
            {
                // One decimal, rounded: 12.34 shows "12.3" and 0.06 shows "0.1".
                return degrees.ToString( "#0.0" );
            }
        }


        /// <summary>
        /// Convert the UI display string to it's native value. (no use in our case)
        /// </summary>
        /// <param name="value">The UI display value.</param>
        /// <param name="targetType">Target type of converting.</param>
        /// <param name="parameter">Converter parameter (not used).</param>
        /// <param name="culture">Culture info.</param>
        /// <returns></returns>
        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
