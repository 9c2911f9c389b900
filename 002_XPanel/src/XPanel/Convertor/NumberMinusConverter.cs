/*
 * A one-way binding converter that subtracts the fixed MinusNumber from a numeric value.
 */
using System;
using System.Windows.Data;

namespace XPanel.Convertor
{
    public class NumberMinusConverter : IValueConverter
    {
        /// <summary>
        /// This is set on the converter instance. With the default of 0, the value only changes
        /// type to double.
        /// </summary>
        public double MinusNumber = 0;
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var widthNum = System.Convert.ToDouble(value);
            return widthNum - MinusNumber;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only source-to-target conversion is supported, so a binding that writes back throws
            // here.
            throw new NotSupportedException();
        }
    }
}
