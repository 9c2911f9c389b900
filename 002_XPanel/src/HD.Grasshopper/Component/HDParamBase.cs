/*
 * Wraps one definition object as a panel input whose Value reads and writes whatever that object
 * holds. The constructor fills Values for value lists and colour inputs and sets selectedColor,
 * which the getter returns before it looks at the object's type. Setting Value goes through Write,
 * which either sets a control's own property or converts the value and replaces a parameter's
 * persistent data through HGH_Document.SetParamData. The solution is expired and recomputed, and
 * PropertyChanged raised, only when Write succeeds.
 */
using Grasshopper.GUI.Gradient;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using HD.Grasshopper.Type;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace HD.Grasshopper.Component
{
    /// <summary>
    /// An input of a definition. Value reads the object's current value; setting it writes the
    /// value into the object and solves the definition again.
    /// </summary>
    public class HDParamBase : INotifyPropertyChanged
    {
        protected readonly IGH_DocumentObject Obj;
        /// <summary>
        /// Non-null only for colour inputs, so it also marks them; Write replaces it on each colour
        /// change.
        /// </summary>
        private ColorValue selectedColor;

        public event PropertyChangedEventHandler PropertyChanged;

        public HDParamBase(IGH_DocumentObject obj)
        {
            Obj = obj;
            if (obj is GH_ValueList list)
            {
                Values = list.ListItems.Select(item => new ValueListItem(item)).ToList();
            }
            else if (obj is GH_ColourSwatch || obj is Param_Colour)
            {
                // The list holds the current colour and ends with "Other", which the panel
                // replaces with the colour picked in Rhino.
                Color color = obj is GH_ColourSwatch swatch ? swatch.SwatchColour
                    : ((Param_Colour)obj).PersistentData.OfType<Color>().FirstOrDefault();
                // Named by the colour's HTML form, so the list shows the current colour first.
                selectedColor = new ColorValue(color, ColorTranslator.ToHtml(color));
                Values = new List<ColorValue> { selectedColor, new ColorValue(color, "Other") };
            }
        }

        public Guid ComponentId => Obj.InstanceGuid;

        public System.Type ComponentType => Obj.GetType();

        public string NickName => Obj.NickName;

        /// <summary>
        /// The items of a value list or a colour input; null for other inputs.
        /// </summary>
        public IList Values { get; }

        public double Minimum => Obj is GH_NumberSlider slider ? (double)slider.Slider.Minimum : 0;

        public double Maximum => Obj is GH_NumberSlider slider ? (double)slider.Slider.Maximum : 0;

        public virtual object Value
        {
            get
            {
                // Checked before the switch because Param_Colour is an IGH_Param and would
                // otherwise answer with its raw first item rather than the ColorValue the list
                // holds.
                if (selectedColor != null) return selectedColor;
                switch (Obj)
                {
                    case GH_NumberSlider slider: return (double)slider.CurrentValue;
                    case GH_BooleanToggle toggle: return toggle.Value;
                    case GH_Panel panel: return panel.UserText;
                    case GH_GradientControl gradient: return gradient.Gradient;
                    // Any other parameter gives its first computed item, or null when it has none.
                    case IGH_Param param: return param.VolatileData.FirstOrDefault();
                    default: return null;
                }
            }
            set
            {
                // A rejected value leaves the object as it was, with no solve and no event.
                if (!Write(value)) return;
                Obj.ExpireSolution(true);
                OnPropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Writes the value into the object; false when text for a number is not a number.
        /// </summary>
        private bool Write(object value)
        {
            double number;
            switch (Obj)
            {
                case GH_NumberSlider slider:
                    if (!TryNumber(value, out number)) return false;
                    // A number beyond decimal's range makes this cast throw OverflowException.
                    slider.SetSliderValue((decimal)number);
                    return true;
                case GH_BooleanToggle toggle:
                    // Takes a bool or text such as "true"; other text throws FormatException.
                    toggle.Value = Convert.ToBoolean(value);
                    return true;
                case GH_Panel panel:
                    panel.UserText = value?.ToString() ?? "";
                    return true;
                case GH_GradientControl gradient:
                    gradient.Gradient = value as GH_Gradient;
                    return true;
                case GH_ColourSwatch swatch:
                    selectedColor = (ColorValue)value;
                    swatch.SwatchColour = selectedColor.Color;
                    return true;
                // Unlike the swatch, a colour parameter falls through and has its persistent data
                // replaced with the plain Color.
                case Param_Colour _:
                    selectedColor = (ColorValue)value;
                    value = selectedColor.Color;
                    break;
                case Param_Number _:
                    if (!TryNumber(value, out number)) return false;
                    value = number;
                    break;
                case Param_Integer _:
                    // Integers only: "2.5" fails and returns false, while a double 3.0 becomes "3"
                    // and parses.
                    if (!int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out int integer)) return false;
                    value = integer;
                    break;
                case Param_String _:
                    value = value?.ToString();
                    break;
            }
            // Parameter types with no case also reach this line, with the value unchanged. The
            // methods are called by name, so an object without them throws MissingMethodException.
            HGH_Document.SetParamData(Obj, new List<object> { value });
            return true;
        }

        private static bool TryNumber(object value, out double number)
        {
            // Formatting and parsing both use the invariant culture, so 2.5 round-trips as "2.5",
            // while "2,5" and null fail.
            return double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
