using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using CYSAREX.Properties;


namespace WPF
{
    /// <summary>
    /// Convert integer value to string with UI display such as 1 to "YES", any other value to "NO".
    /// </summary>
    [ValueConversion( typeof( int ), typeof( String ) )]
    public class CustomConverter : IValueConverter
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
            // The direct unbox throws when the value is null or not a boxed int; a boxed long or
            // short fails here too.
            if( (int)value == 1 )
            {
                return Resources.YES;
            }
            else
            {
                // Every value other than 1, including 0 and negatives, shows NO.
                return Resources.NO;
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
            // Returning UnsetValue leaves the source untouched if the binding is ever made
            // two-way.
            return DependencyProperty.UnsetValue;
        }
    }
}
