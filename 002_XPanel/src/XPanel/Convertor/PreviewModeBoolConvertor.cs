/*
 * Maps a GH_PreviewMode value to a checked state. Each control carries one mode as the converter
 * parameter, and a checked state maps back to that mode.
 */
using System;
using System.Windows.Data;
using XPanel.UI;

namespace XPanel.Convertor
{
    public class PreviewModeBoolConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both values must already be GH_PreviewMode. A parameter given as a plain string
            // fails this test and yields false.
            if (parameter is Grasshopper.Kernel.GH_PreviewMode parameterMode && value is Grasshopper.Kernel.GH_PreviewMode valueMode)
            {
                return valueMode == parameterMode;
            }
            return false;


        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || parameter == null) return null;
            // This cast assumes the control sends a bool.
            bool isChecked = (bool)value;

            string param = parameter.ToString();

            // When the control is checked, the parameter's text is parsed into the binding
            // target's enum type. When it is unchecked, null is returned instead of a mode.
            if (isChecked) return Enum.Parse(targetType, param);
            return null;

        }
    }
}
