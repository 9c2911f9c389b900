/*
 * Chooses the DataTemplate that shows each input parameter of a loaded definition. The choice is
 * driven by the short Name of the parameter's ComponentType. Each branch looks up a resource key
 * with FindResource on the container, which throws if the key is not reachable from that
 * container's resources. Every key used here must therefore exist. Number, integer and string
 * inputs share the text box template, as do all unlisted types. Sliders, times, colours, toggles,
 * gradients, panels, file paths and geometry types each get their own template. Value lists are
 * split further by the item's runtime class.
 */
using HD.Grasshopper.Component;
using System.Windows;
using System.Windows.Controls;

namespace XPanel.UI.Selector
{
    internal class GHInputParamTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;
            DataTemplate dataTemplate = null;
            // If the item is not an HDParamBase, or the container is not a FrameworkElement, the
            // selector returns a null template.
            if (element != null && item != null && item is HDParamBase)
            {
                var param = item as HDParamBase;

                // Matching uses the exact, case-sensitive short type name, without the namespace.
                switch (param.ComponentType.Name)
                {
                    case "Param_Number":
                    case "Param_Integer":
                    case "Param_String":
                        dataTemplate = element.FindResource("TextBox_Selector") as DataTemplate;
                        break;
                    case "GH_NumberSlider":
                        dataTemplate = element.FindResource("Slider_Selector") as DataTemplate;
                        break;
                    case "Param_Time":
                        dataTemplate = element.FindResource("DateTime_Selector") as DataTemplate;
                        break;
                    case "Param_Colour":
                    // A colour parameter and a colour swatch share one template.
                    case "GH_ColourSwatch":
                        dataTemplate = element.FindResource("Color_Selector") as DataTemplate;
                        break;
                    case "GH_BooleanToggle":
                        dataTemplate = element.FindResource("Toggle_Selector") as DataTemplate;
                        break;
                    case "GH_GradientControl":
                        dataTemplate = element.FindResource("Gradient_Selector") as DataTemplate;
                        break;
                    case "GH_Panel":
                        dataTemplate = element.FindResource("TextPanel_Selector") as DataTemplate;
                        break;
                    case "GH_ValueList":
                        // A GH_ValueList item is split by its own class. An HDValueListParam gets
                        // the dropdown template and an HDCheckListParam gets the check list
                        // template. Any other class leaves the template null.
                        var dropDownParam = item as HDValueListParam;
                        if (dropDownParam != null)
                        {
                            dataTemplate = element.FindResource("DropdownList_Selector") as DataTemplate;
                        }
                        else
                        {
                            var listParam = item as HDCheckListParam;
                            if (listParam != null)
                            {
                                dataTemplate = element.FindResource("CheckList_Selector") as DataTemplate;
                            }

                        }
                        break;
                    case "Param_FilePath":
                        dataTemplate = element.FindResource("FilePath_Selector") as DataTemplate;
                        break;
                    // Thirteen geometry and reference types share one template. Param_Plane is not
                    // among them, so it falls to the default text box template.
                    case "Param_Point":
                    case "Param_Mesh":
                    case "Param_Box":
                    case "Param_Brep":
                    case "Param_Curve":
                    case "Param_Rectangle":
                    case "Param_Guid":
                    case "Param_Surface":
                    case "Param_Arc":
                    case "Param_Circle":
                    case "Param_Vector":
                    case "Param_Line":
                    case "Param_Geometry":
                        dataTemplate = element.FindResource("GeometryBase_Selector") as DataTemplate;
                        break;
                    // Any type name not listed above gets the text box template.
                    default:
                        dataTemplate = element.FindResource("TextBox_Selector") as DataTemplate;
                        break;
                }

            }
            return dataTemplate;
        }
    }
}
