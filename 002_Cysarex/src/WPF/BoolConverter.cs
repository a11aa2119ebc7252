using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using CYSAREX.Properties;


namespace WPF
{
    /// <summary>
    /// Convert boolean value to string with UI display such as "true" to "YES", "false" to "NO".
    /// </summary>
    [ValueConversion( typeof( bool? ), typeof( String ) )]
    public class BoolConverter : IValueConverter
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
            // The "as" cast yields null for a null or non-bool value, so anything that is not a
            // bool shows the NULL text rather than throwing.
            bool? boolValue = value as bool?;

            // Comparing a nullable bool with true or false is false when it holds null, which is
            // what lets null fall through to the last branch.
            if( boolValue == true )
            {
                return Resources.YES;
            }
            else if( boolValue == false )
            {
                return Resources.NO;
            }
            else
            {
                return Resources.NULL;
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
            // UnsetValue tells WPF no value was produced, so the binding source is left unchanged.
            return DependencyProperty.UnsetValue;
        }
    }
}
