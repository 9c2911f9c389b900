/*
 * Converts between a Grasshopper GH_Gradient and a WPF LinearGradientBrush for data binding.
 * Convert walks the gradient's grips in index order and turns each one into a GradientStop. The
 * stop's offset is the grip's Parameter, and its colour is the grip's left colour, copied channel
 * for channel (alpha, red, green, blue). ConvertBack does the reverse and builds a new GH_Gradient
 * with one grip per stop. Input of any other type gives null in both directions. Only the left
 * colour is read, so a grip's right colour never reaches the brush.
 */
using System;
using System.Windows.Data;
using grasshopper = Grasshopper;

namespace XPanel.Convertor
{
    public class GH_GradientConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The as cast gives null for a null binding value and for any object that is not a
            // GH_Gradient; in both cases the target gets null instead of a brush.
            grasshopper.GUI.Gradient.GH_Gradient gH_GradientValue = value as grasshopper.GUI.Gradient.GH_Gradient;
            if (gH_GradientValue == null)
            {
                return null;
            }
            else
            {
                System.Windows.Media.GradientStopCollection gradientStops = new System.Windows.Media.GradientStopCollection();
                // A gradient with zero grips produces a brush with no stops.
                for (int i = 0; i < gH_GradientValue.GripCount; i++)
                {
                    grasshopper.GUI.Gradient.GH_Grip cur_grip = gH_GradientValue[i];
                    double offset = cur_grip.Parameter;
                    System.Drawing.Color color = cur_grip.ColourLeft;
                    // The byte channels map one to one, so a grip colour of A=255, R=10, G=20,
                    // B=30 becomes the same ARGB WPF colour.
                    System.Windows.Media.Color wpf_color = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
                    System.Windows.Media.GradientStop gradientStop = new System.Windows.Media.GradientStop(wpf_color, offset);
                    gradientStops.Add(gradientStop);
                }
                // The stops keep grip order, and the brush uses this constructor's default
                // direction.
                System.Windows.Media.LinearGradientBrush linearGradientBrush = new System.Windows.Media.LinearGradientBrush(gradientStops);
                return linearGradientBrush;

            }


        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Windows.Media.LinearGradientBrush wpf_Gradient = value as System.Windows.Media.LinearGradientBrush;
            if (wpf_Gradient == null) return null;
            else
            {
                grasshopper.GUI.Gradient.GH_Gradient gH_Gradient = new grasshopper.GUI.Gradient.GH_Gradient();
                // Each stop becomes one grip, added in stop order. For example, stops at offsets 0
                // and 1 give a gradient with two grips at parameters 0 and 1.
                for (int i = 0; i < wpf_Gradient.GradientStops.Count; i++)
                {
                    var stopCur = wpf_Gradient.GradientStops[i];
                    double offset = stopCur.Offset;
                    System.Windows.Media.Color color = stopCur.Color;
                    System.Drawing.Color c = System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
                    grasshopper.GUI.Gradient.GH_Grip gH_Grip = new grasshopper.GUI.Gradient.GH_Grip(offset, c);
                    gH_Gradient.AddGrip(gH_Grip);
                }
                return gH_Gradient;
            }


        }
    }
}
