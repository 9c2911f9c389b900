/*
 * Lets the user pick a sub-range between MinValue and MaxValue with the LowerSlider and
 * UpperSlider elements from the control's XAML. When the control loads, it copies LowerValue and
 * UpperValue into the sliders and attaches their change handlers. From then on, each handler
 * pushes the other slider so lower never exceeds upper, recomputes the width beside its thumb, and
 * updates Range. RangeValueChange is raised whenever the gap between the sliders changes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace JALRINIX.UI.Control
{
    /// <summary>
    /// Description for RangeSlider.
    /// </summary>
    public partial class HRangeSliderControl: UserControl
    {
        public static readonly DependencyProperty MinValueProperty =
                DependencyProperty.Register("MinValue", typeof(double), typeof(HRangeSliderControl), new PropertyMetadata(0.0, new PropertyChangedCallback(OnPropertyValueChanged)));
        public double MinValue
        {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public static readonly DependencyProperty MaxValueProperty =
                DependencyProperty.Register("MaxValue", typeof(double), typeof(HRangeSliderControl), new PropertyMetadata(10.0, new PropertyChangedCallback(OnPropertyValueChanged)));
        public double MaxValue
        {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        public static readonly DependencyProperty LowerValueProperty =
            DependencyProperty.Register("LowerValue", typeof(double), typeof(HRangeSliderControl), new UIPropertyMetadata(3.0, new PropertyChangedCallback(OnPropertyValueChanged)));

        public double LowerValue
        {
            get { return (double)GetValue(LowerValueProperty); }
            set
            {
                SetValue(LowerValueProperty, value);
                // This recomputes Range only when the setter runs from code; bindings, styles and
                // XAML attributes call SetValue directly and bypass it.
                SetValue(RangeProperty, UpperValue - LowerValue);
            }
        }

        public static readonly DependencyProperty UpperValueProperty =
            DependencyProperty.Register("UpperValue", typeof(double), typeof(HRangeSliderControl), new UIPropertyMetadata(5.0, new PropertyChangedCallback(OnPropertyValueChanged)));

        public double UpperValue
        {
            get { return (double)GetValue(UpperValueProperty); }
            set
            {
                SetValue(UpperValueProperty, value);
                SetValue(RangeProperty, UpperValue - LowerValue);
            }
        }

        public static readonly DependencyProperty IsSnapToTickEnabledProperty =
            DependencyProperty.Register("IsSnapToTickEnabled", typeof(bool), typeof(HRangeSliderControl), new UIPropertyMetadata(false));


        public bool IsSnapToTickEnabled
        {
            get { return (bool)GetValue(IsSnapToTickEnabledProperty); }
            set { SetValue(IsSnapToTickEnabledProperty, value); }
        }

        public static readonly DependencyProperty TickFrequencyProperty =
            DependencyProperty.Register("TickFrequency", typeof(double), typeof(HRangeSliderControl), new UIPropertyMetadata(1.0));

        public double TickFrequency
        {
            get { return (double)GetValue(TickFrequencyProperty); }
            set { SetValue(TickFrequencyProperty, value); }
        }

        public static readonly DependencyProperty TicksProperty =
            DependencyProperty.Register("Tick", typeof(DoubleCollection), typeof(HRangeSliderControl), new UIPropertyMetadata(default(DoubleCollection)));

        public DoubleCollection TickValues
        {
            get { return (DoubleCollection)GetValue(TicksProperty); }
            set { SetValue(TicksProperty, value); }
        }

        /// <summary>
        /// Defaults to 5, although the default LowerValue 3 and UpperValue 5 give a range of 2;
        /// Loaded overwrites it.
        /// </summary>
        public static readonly DependencyProperty RangeProperty =
            DependencyProperty.Register("Range", typeof(double), typeof(HRangeSliderControl), new UIPropertyMetadata(5.0));

        public double Range
        {
            get { return (double)GetValue(RangeProperty); }
            protected set { SetValue(RangeProperty, value); }
        }

        public static readonly DependencyProperty LeftWidthProperty =
            DependencyProperty.Register("LeftWidth", typeof(double), typeof(HRangeSliderControl), new UIPropertyMetadata(5.0));

        public double LeftWidth
        {
            get { return (double)GetValue(LeftWidthProperty); }
            protected set { SetValue(LeftWidthProperty, value); }
        }

        public static readonly DependencyProperty RightWidthProperty =
            DependencyProperty.Register("RightWidth", typeof(double), typeof(HRangeSliderControl), new UIPropertyMetadata(5.0));

        public double RightWidth
        {
            get { return (double)GetValue(RightWidthProperty); }
            protected set { SetValue(RightWidthProperty, value); }
        }

        public static readonly DependencyProperty TrackBarColorProperty =
            DependencyProperty.Register("TrackBarColor", typeof(Color), typeof(HRangeSliderControl), new UIPropertyMetadata(SystemColors.ControlDarkColor));

        public Color TrackBarColor
        {
            get { return (Color)GetValue(TrackBarColorProperty); }
            set { SetValue(TrackBarColorProperty, value); }
        }

        public static readonly DependencyProperty RangeBarColorProperty =
            DependencyProperty.Register("RangeBarColor", typeof(Color), typeof(HRangeSliderControl), new UIPropertyMetadata(Colors.SkyBlue));

        public Color RangeBarColor
        {
            get { return (Color)GetValue(RangeBarColorProperty); }
            set { SetValue(RangeBarColorProperty, value); }
        }

        /// <summary>
        /// 值改变事件
        /// </summary>
        public event EventHandler RangeValueChange;

        public HRangeSliderControl()
        {
            this.InitializeComponent();
            // The width calculations need the sliders' ActualWidth, which is zero until layout has
            // run, so setup waits for Loaded.
            this.Loaded += new RoutedEventHandler(RangeSlider_Loaded);
        }

        void RangeSlider_Loaded(object sender, RoutedEventArgs e)
        {
            // Throws rather than swapping the values, so UpperValue below LowerValue fails at
            // load; equal values are accepted and give a Range of 0.
            if (this.UpperValue < this.LowerValue)
            {
                throw new Exception("UpperValue must be large than lower value");
            }

            // The handlers are attached before the values are copied, so the two assignments below
            // already run the clamping handlers and may raise RangeValueChange.
            this.LowerSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(LowerSlider_ValueChanged);
            this.UpperSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(UpperSlider_ValueChanged);
            this.UpperSlider.Value = this.UpperValue;
            this.LowerSlider.Value = this.LowerValue;

            // The widths scale by the sliders' laid-out width divided by MaxValue, as in the
            // thumb handlers, which assumes MinValue is 0. With width 200, Max 10 and Upper 5,
            // RightWidth is 100.
            this.RightWidth = this.UpperSlider.ActualWidth * (this.MaxValue - this.UpperSlider.Value) / this.MaxValue;
            // With width 200, Max 10 and Lower 3, LeftWidth is 200 * 3 / 10 = 60.
            this.LeftWidth = this.LowerSlider.ActualWidth * this.LowerSlider.Value / this.MaxValue;

            // Set unconditionally, because the handlers touch Range only when their computed gap
            // differs from it.
            this.Range = UpperValue - LowerValue;
        }

        void UpperSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Moving the upper thumb below the lower one drags the lower slider down, re-entering
            // LowerSlider_ValueChanged. Example: Lower 3, Range 2, Upper moved from 5 to 2. The
            // lower handler sets Lower to 2, raises the event and sets Range to 0. Back here,
            // rangeValue 0 equals Range, so no second event is raised.
            this.LowerSlider.Value = Math.Min(this.UpperSlider.Value, this.LowerSlider.Value);
            this.RightWidth = this.UpperSlider.ActualWidth * (this.MaxValue - this.UpperSlider.Value) / this.MaxValue;
            var rangeValue = this.UpperSlider.Value - this.LowerSlider.Value;
            if (this.Range != rangeValue)
            {
                // The event is raised before Range is updated, so a subscriber reading Range still
                // sees the old gap.
                this.RangeValueChange?.Invoke(this, new RoutedEventArgs());
                this.Range = rangeValue;
            }
        }

        void LowerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Mirror of the upper handler: pushing the lower thumb past the upper one drags the
            // upper slider up, re-entering UpperSlider_ValueChanged.
            this.UpperSlider.Value = Math.Max(this.UpperSlider.Value, this.LowerSlider.Value);
            this.LeftWidth = this.LowerSlider.ActualWidth * this.LowerSlider.Value / this.MaxValue;
            var rangeValue = this.UpperSlider.Value - this.LowerSlider.Value;
            if (this.Range != rangeValue)
            {
                this.RangeValueChange?.Invoke(this, new RoutedEventArgs());
                this.Range = rangeValue;
            }
        }

        /// <summary>
        /// Its body is empty, so this callback does not push later changes of the four properties
        /// to the sliders or recompute the widths.
        /// </summary>
        private static void OnPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {

        }

    }
}
