/*
 * Chooses the DataTemplate for each output parameter shown in the panel. Unlike the input
 * selector, it lowercases the component type name before matching, so a case label can only match
 * if it is written in lower case. Geometry parameters and the preview and text-tag components
 * share the normal output template. The two vector display components get the vector template. Any
 * other output is shown with the text panel template.
 */
using HD.Grasshopper;
using System;
using System.Windows;
using System.Windows.Controls;

namespace XPanel.UI.Selector
{
    internal class GHOutputParamTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;
            DataTemplate dataTemplate = null;
            // If the item is not an OutputParam, or the container is not a FrameworkElement, the
            // selector returns a null template.
            if (element != null && item != null && item is OutputParam)
            {
                var param = item as OutputParam;

                switch (param.ComponentType.Name.ToLower())
                {
                    case "param_point":
                    case "param_mesh":
                    case "param_box":
                    case "param_brep":
                    case "param_curve":
                    case "param_rectangle":
                    case "param_surface":
                    case "param_arc":
                    case "param_circle":
                    case "param_vector":
                    case "param_line":
                    case "param_geometry":
                    case "gh_custompreviewcomponent":
                    case "gh_texttag3dcomponent":
                    case "gh_texttagcomponent":
                        dataTemplate = element.FindResource("OutputNormal_Selector") as DataTemplate;
                        break;
                    case "component_vectordisplay":
                    case "component_vectordisplay2":
                        dataTemplate = element.FindResource("OutputVector_Selector") as DataTemplate;
                        break;
                    case "GH_Panel":
                        dataTemplate = element.FindResource("OutputTextPanel_Selector") as DataTemplate;
                        break;
                    // Every unlisted output, whatever its type, is shown as text.
                    default:
                        dataTemplate = element.FindResource("OutputTextPanel_Selector") as DataTemplate;
                        break;

                }

            }
            return dataTemplate;
        }
    }
}
