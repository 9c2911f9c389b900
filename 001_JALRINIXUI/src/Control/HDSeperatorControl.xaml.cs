/*
 * A user control with a label text, line brush and line thickness, each registered as a dependency
 * property so it can be set from markup, styles or bindings as well as from code. The constructor
 * only loads the control's XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace JALRINIX.UI.Control
{
    /// <summary>
    /// Interaction logic for HDSeperatorControl.xaml
    /// </summary>
    public partial class HDSeperatorControl : UserControl
    {
        /// <summary>
        /// The default is "Separator", so the label reads "Separator" until Text is set.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
               DependencyProperty.Register("Text", typeof(string), typeof(HDSeperatorControl), new PropertyMetadata("Separator"));
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Defaults to the system ControlDarkDark brush. The property type is SolidColorBrush, so
        /// gradient or other brush kinds cannot be assigned.
        /// </summary>
        public static readonly DependencyProperty LineColorProperty =
             DependencyProperty.Register("LineColor", typeof(SolidColorBrush), typeof(HDSeperatorControl), new PropertyMetadata(SystemColors.ControlDarkDarkBrush));

        public SolidColorBrush LineColor
        {
            get { return (SolidColorBrush)GetValue(LineColorProperty); }
            set { SetValue(LineColorProperty, value); }
        }

        /// <summary>
        /// Line thickness, default 1.0; no validation or coercion is registered, so any double is
        /// accepted.
        /// </summary>
        public static readonly DependencyProperty LineWeightProperty =
            DependencyProperty.Register("LineWeight", typeof(double), typeof(HDSeperatorControl), new PropertyMetadata(1.0));


        public double LineWeight
        {
            get { return (double)GetValue(LineWeightProperty); }
            set { SetValue(LineWeightProperty, value); }
        }
        public HDSeperatorControl()
        {
            InitializeComponent();
        }
    }
}
