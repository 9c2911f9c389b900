/*
 * Edits a bounded integer through a text input and up and down buttons. The Value setter clamps
 * into MinValue..MaxValue, and the two bound setters clamp against each other. The buttons step by
 * Step and raise ValueChanged, while the preview and paste handlers let only digit text into the
 * input.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JALRINIX.UI.Control
{
    /// <summary>
    /// Description for NumberUpdownControl.
    /// </summary>
    public partial class NumberUpdownControl: UserControl
    {
        public static readonly DependencyProperty ValueProperty =
               DependencyProperty.Register("Value", typeof(int), typeof(NumberUpdownControl), new PropertyMetadata(4));

        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set
            {
                // Clamping happens only when this setter runs from code or the buttons; bindings
                // and markup set the dependency property directly.
                if (value < this.MinValue)
                {
                    value = MinValue;
                }
                if (value > this.MaxValue)
                {
                    value = MaxValue;
                } 
                SetValue(ValueProperty, value);
            }
        }

        public static readonly DependencyProperty StepProperty =
                DependencyProperty.Register("Step", typeof(int), typeof(NumberUpdownControl), new PropertyMetadata(1));

        public int Step
        {
            get { return (int)GetValue(StepProperty); }
            set { SetValue(StepProperty, value); }
        }

        public static readonly DependencyProperty MaxValueProperty =
                DependencyProperty.Register("MaxValue", typeof(int), typeof(NumberUpdownControl), new PropertyMetadata(10));

        public int MaxValue
        {
            get { return (int)GetValue(MaxValueProperty); }
            set
            {
                // Each bound clamps against the current other one, so order matters. With Min 0
                // and Max 10, setting Min to 20 gives Min 10; set Max to 30 first, then Min to 20.
                if (value < this.MinValue)
                {
                    value = MinValue;
                } 
                SetValue(MaxValueProperty, value);
            }
        }
        public static readonly DependencyProperty MinValueProperty =
                DependencyProperty.Register("MinValue", typeof(int), typeof(NumberUpdownControl), new PropertyMetadata(0));

        public int MinValue
        {
            get { return (int)GetValue(MinValueProperty); }
            set {
                if (value > this.MaxValue)
                {
                    value = MaxValue;
                }    
                SetValue(MinValueProperty, value); }
        }

        public event EventHandler ValueChanged;

        public NumberUpdownControl()
        {
            this.InitializeComponent();
        }

        private void down_btn_Click(object sender, RoutedEventArgs e)
        {
            if (this.Value - this.Step < this.MinValue)
            {
                return;
            }
            this.Value -= this.Step;
            // ValueChanged is raised only from the buttons, not when a value is typed.
            this.ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void up_btn_Click(object sender, RoutedEventArgs e)
        {
            // A step that would cross the bound is refused rather than clamped: with Value 9, Step
            // 2 and Max 10, up does nothing, so Value never reaches 10 from there.
            if (this.Value + this.Step > this.MaxValue)
            { 
                return;
            }
            this.Value += this.Step;
            this.ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void number_input_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// Matches any non-digit character, so text passes only when every character is 0-9. Empty
        /// text passes, and a minus sign or decimal point is rejected, so negative values cannot be
        /// typed.
        /// </summary>
        private static readonly Regex NumberRegex = new Regex("[^0-9]");
        private static bool IsTextAllowed(string text)
        {
            return !NumberRegex.IsMatch(text);
        }

        private void number_input_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                String text = (String)e.DataObject.GetData(typeof(string));
                if (!IsTextAllowed(text))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                // Pastes with no string form, such as images or files, are cancelled outright.
                e.CancelCommand();
            }
        }
    }
}
