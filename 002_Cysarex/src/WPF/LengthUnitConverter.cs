using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using CYSAREX.Properties;
using AtRevitGuiWrapper;


namespace WPF
{
    /// <summary>
    /// Convert length double value by the unit status.
    /// </summary>
    [ValueConversion( typeof( Double ), typeof( String ) )]
    public class LengthUnitConverter : IMultiValueConverter
    {
        /// <summary>
        /// To convert source values to a value to bind to the target property.
        /// </summary>
        /// <param name="value">The double value to be converted.</param>
        /// <param name="targetType">Targetted type of converting which is always "string".</param>
        /// <param name="parameter">Converter parameter (not used).</param>
        /// <param name="culture">Culture info.</param>
        /// <returns>Display value.</returns>
        public object Convert( object[] value, Type targetType, object parameter, CultureInfo culture )
        {
            try
            {
                // The unit comes from user settings, not from the binding, so changing the setting
                // alone does not refresh a binding already shown.
                int iUnits = Settings.Default.VehicleDialogDisplayUnit;

                // Either bound value can be unset while the view is still loading; an empty string
                // avoids a failing cast.
                if( value[0] == DependencyProperty.UnsetValue || value[1] == DependencyProperty.UnsetValue )
                {
                    return string.Empty;
                }

                // Index 1 is the unit the value is stored in and index 0 is the value, so the
                // MultiBinding must list them in that order.
                int native_units = (int)value[1];
                double dblValue = (double)value[0];

                // A negative length means "not applicable" and is checked before scaling, so the
                // sign of the scale factor never matters.
                if( dblValue < 0.0 )
                {
                    return Resources.NOT_APPLICABLE;
                }

                double scale_factor = 1.0;

                CUnitConverter converter = new CUnitConverter( native_units, iUnits );
                scale_factor = converter.GetScalingFactor();

                double converted = dblValue * scale_factor;

                // The unit picks the decimals: inches and centimetres give one, millimetres none,
                // and every other unit two. For example 3.456 shows "3.5", "3" or "3.46".
                if( iUnits == converter.Inches() || iUnits == converter.CM() )
                {
                    return converted.ToString( "#0.0" );
                }
                else if( iUnits == converter.MM() )
                {
                    return converted.ToString( "#0" );
                }
                else
                {
                    return converted.ToString( "#0.00" );
                }
            }
            catch( Exception e )
            {
                // Any cast or conversion failure is shown to the user and then shown as blank, so
                // one bad field does not break the whole dialog.
                MessageBox.Show( e.Message, "Length Unit Converter", MessageBoxButton.OK, MessageBoxImage.Error );

                return string.Empty;
            }
        }


        /// <summary>
        /// To convert a value back to values that are used in the binding source.
        /// </summary>
        /// <param name="value">The UI display value.</param>
        /// <param name="targetType">Target type of converting.</param>
        /// <param name="parameter">Converter parameter (not used).</param>
        /// <param name="culture">Culture info.</param>
        /// <returns>It returns nothing.</returns>
        public object[] ConvertBack( object value, Type[] targetType, object parameter, CultureInfo culture )
        {
            // This binding is one-way only.
            throw new NotSupportedException( "Cannot convert back" );
        }
    }
}
