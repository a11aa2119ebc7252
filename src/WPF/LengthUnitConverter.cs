/*
 * Formats a length for display in the unit chosen in the vehicle dialog settings. A multi-binding
 * supplies the length and the id of its internal unit, a native converter gives the factor between
 * that unit and the display unit, and the scaled value is rounded to a unit-dependent number of
 * decimals. Converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace WPF
{
    [System.Windows.Data.ValueConversion(typeof(System.Double), typeof(System.String))]
    public class LengthUnitConverter : IMultiValueConverter
    {
        public object Convert(System.Object[] value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                int DisplayUnits = CYSAREX.Properties.Settings.Default.VehicleDialogDisplayUnit;

                // Returns empty text while either bound value is still unset, before the casts
                // below would throw.
                if (value[0] == DependencyProperty.UnsetValue || value[1] == DependencyProperty.UnsetValue) return String.Empty;

                int InternalUnitid = (int)value[1];
                double lengthInternal = (double)value[0];

                // Any negative length is shown as the not-applicable text instead of a number.
                if (lengthInternal < 0.0) return CYSAREX.Properties.Resources.NOT_APPLICABLE;

                double FactorInternalToDisplay = 1.0;

                var unitconverter = new AtRevitGuiWrapper.CUnitConverter(InternalUnitid, DisplayUnits);
                FactorInternalToDisplay = unitconverter.GetScalingFactor();


                // Example: with a factor of 1000, an internal 2.5 becomes 2500.
                var length = lengthInternal * FactorInternalToDisplay;

                // Inches and centimetres use one decimal, millimetres none, all others two; 2500
                // in millimetres prints "2500".
                if (DisplayUnits == unitconverter.Inches() || DisplayUnits == unitconverter.CM())
                {
                    return length.ToString("#0.0");
                }
                if (DisplayUnits == unitconverter.MM())
                {
                    return length.ToString("#0");
                }

                return length.ToString("#0.00");

            }
            catch (Exception ex)
            {
                // Any failure, such as a bound value of the wrong type failing a cast, is shown in
                // a message box and yields empty text rather than an exception thrown into the
                // binding.
                System.Windows.MessageBox.Show(ex.Message, "Length Unit Converter", MessageBoxButton.OK, MessageBoxImage.Error);
                return String.Empty;
            }
        }

        public System.Object[] ConvertBack(System.Object value, System.Type[] targetType, System.Object parameter,System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException("Cannot convert back");
        }
    }
}
