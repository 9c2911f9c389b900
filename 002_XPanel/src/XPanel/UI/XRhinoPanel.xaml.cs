/*
 * Code-behind for the Rhino panel that loads a Grasshopper definition and shows its inputs and
 * outputs as WPF controls. The loaded definition lives in Doc. IsDocLoad tells bindings whether
 * there are inputs to show, and both properties raise PropertyChanged when set. Most handlers read
 * a Guid from the sender's Tag and look up the matching object in Doc. They then change that
 * object's data (picked geometry, a file path or cleared data) and run the solution again so the
 * outputs refresh. Slider handlers write slider values back to their binding sources at chosen
 * moments.
 */
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.Gradient;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using HD.Grasshopper;
using HD.Grasshopper.Component;
using HD.Grasshopper.Type;
using Microsoft.Win32;
using Rhino;
using Rhino.Geometry;
using Rhino.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Markup;
using XPanel.UI.Selector;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using MenuItem = System.Windows.Controls.MenuItem;
using Slider = System.Windows.Controls.Slider;
using TextBox = System.Windows.Controls.TextBox;

namespace XPanel.UI
{
    /// <summary>
    /// Interaction logic for XRhinoPanel.xaml
    /// </summary>
    
    
    [Guid("DDD2A4E8-6B57-413C-B730-6EE0E3574F9A")]
    public partial class XRhinoPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by the Doc and IsDocLoad setters, even when the value is unchanged, so that
        /// bindings on those names re-read them.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            var args = new PropertyChangedEventArgs(propertyName);
            this.PropertyChanged?.Invoke(this, args);
        }
        #region Fields

        /// <summary>
        /// Holds the parsed definition; it stays null until a file is loaded.
        /// </summary>
        HGH_Document _Doc = null;
        bool _isDocload = false;
        #endregion

        #region
        public HGH_Document Doc
        { 
            get { return _Doc; }
            set 
            { 
                _Doc = value;
                OnPropertyChanged(nameof(Doc));
            }
        }

        public bool IsDocLoad 
        { 
            get { return _isDocload; }
            set 
            { 
                _isDocload = value;
                OnPropertyChanged(nameof(IsDocLoad));
            }
        }
        #endregion
        public XRhinoPanel()
        {
            InitializeComponent();
            // WPF bindings in this control use its Language as their default culture, so numbers
            // and dates in bound text are formatted and parsed as zh-cn.
            this.Language = XmlLanguage.GetLanguage("zh-cn");
        }
        #region 
        /// <summary>
        /// When the dropdown closes on the entry named Other (in any letter case), a Rhino colour
        /// dialog opens, starting from that entry's colour. If the user confirms, the last item is
        /// replaced with a new Other entry holding the picked colour. The list keeps its length,
        /// and the custom colour stays at the end.
        /// </summary>
        private void ColorComboBox_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;
            if (box == null) return;

            ColorValue colorGH = box.SelectedItem as ColorValue;

            if (colorGH == null) return;

            System.Drawing.Color rhinoColor = colorGH.Color;

            if (colorGH.Name.ToLower() == "other")
            {
                if (Dialogs.ShowColorDialog(ref rhinoColor))
                {
                    var gHColorValues = box.ItemsSource.OfType<ColorValue>().ToList();

                    // RemoveAt followed by Insert at Count replaces the last item, which assumes
                    // the Other entry is last.
                    gHColorValues.RemoveAt(gHColorValues.Count - 1);
                    gHColorValues.Insert(gHColorValues.Count, new ColorValue(rhinoColor, "Other"));
                    // A new list is assigned to ItemsSource so the ComboBox rebuilds its items
                    // from the new colour, and only then can the new entry be selected.
                    box.ItemsSource = gHColorValues;
                    box.SelectedItem = gHColorValues[gHColorValues.Count - 1];
                }
            }
        }

        private void BakeBtn_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button.Tag == null) return;

            // Tag holds the component Guid as text, and Guid.Parse throws if the text is not a
            // Guid.
            Guid Id = Guid.Parse(button.Tag.ToString());

            // First throws if no output parameter has this Id, so the button's Tag must come from
            // Doc.OutputParams.
            var param = Doc.OutputParams.Where(item => item.ComponentId == Id).First();
            param.BakeGeometry();

            Dialogs.ShowMessage("Object has added to Rhino Document!", "Message");
        }



        /// <summary>
        /// 使用共用的方法进行Select 操作。 并返回一个结果集
        /// </summary>
        private List<object> SelectedGeometry(System.Type ComponentType, bool IsSingle)
        {
            try
            {
                List<object> obj = new List<object>();
                // Dispatches on the parameter's short type name to the matching XSelector picker.
                // IsSingle is passed on and asks for one object or several. An unlisted type
                // returns the empty list, which callers treat like a cancelled pick.
                switch (ComponentType.Name)
                {
                    case "Param_Rectangle":
                        obj = XSelector.GetRectangleReference(IsSingle);
                        break;
                    case "Param_Point":
                        obj = XSelector.GetPointReference(IsSingle);
                        break;
                    case "Param_Plane":
                        obj = XSelector.GetPlaneReference(IsSingle);
                        break;
                    case "Param_Mesh":
                        obj = XSelector.GetMeshReference(IsSingle);
                        break;
                    case "Param_Brep":
                        obj = XSelector.GetBrepReference(IsSingle);
                        break;
                    case "Param_Curve":
                        obj = XSelector.GetCurveReference(IsSingle);
                        break;
                    case "Param_Surface":
                        obj = XSelector.GetSurfaceReference(IsSingle);
                        break;
                    case "Param_Arc":
                        obj = XSelector.GetArcReference(IsSingle);
                        break;
                    case "Param_Circle":
                        obj = XSelector.GetCircleReference(IsSingle);
                        break;
                    case "Param_Vector":
                        obj = XSelector.GetVectorReference(IsSingle);
                        break;
                    case "Param_Guid":
                        obj = XSelector.GetGuidReference(IsSingle);
                        break;
                    case "Param_Geometry":
                        obj = XSelector.GetGeometryReference(IsSingle);
                        break;
                    case "Param_Box":
                        obj = XSelector.GetBoxReference(IsSingle);
                        break;
                    case "Param_Line":
                        obj = XSelector.GetLineReference(IsSingle);
                        break;

                    default:
                        break;
                }
                return obj;
            }
            catch (Exception ex)
            {

                // Any exception from picking is shown to the user and turned into null, which
                // every caller checks before using the result.
                Dialogs.ShowMessage(ex.Message, "Message");
                return null;
            }
        }

        #endregion

        #region 
        private void SelectedFile_Click(object sender, RoutedEventArgs e)
        {
            Button Btn = sender as Button;

            Guid Id = Guid.Parse(Btn.Tag.ToString());

            IGH_Param param = Doc.FindObject(Id, true) as IGH_Param;
            try
            {
                if (param == null) return;
                // The chosen path is read from the list's first item.
                List<object> args = XSelector.GetFilePath();
                // Grasshopper's script helpers are invoked by method name. Persistent data is
                // cleared first so the parameter holds only the new path.
                Grasshopper.Utility.InvokeMethod(param, "Script_ClearPersistentData");
                Grasshopper.Utility.InvokeMethod(param, "Script_AddPersistentData", args);
                Doc.RunSolution();
                // An empty list makes this index throw after the solve, and the catch below shows
                // the error.
                Btn.ToolTip = args[0].ToString();
            }
            catch (Exception ex)
            {

                Dialogs.ShowMessage(ex.Message, "Message");
            }
        }

        private void SaveMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            Guid Id = Guid.Parse(menuItem.Tag.ToString());

            // Checking with Any first keeps First from throwing. A Tag that matches no output
            // makes this handler do nothing.
            if (Doc.OutputParams.Any(item => item.ComponentId == Id))
            {
                var param = Doc.OutputParams.Where(item => item.ComponentId == Id).First();

                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();

                saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                // FilterIndex is 1-based, so 2 preselects All files.
                saveFileDialog.FilterIndex = 2;
                saveFileDialog.FileName = "newfile.txt";
                // ShowDialog returns a nullable bool; cancelling gives false and nothing is
                // written.
                if (saveFileDialog.ShowDialog().Value)
                {

                    // Passing false overwrites an existing file instead of appending to it.
                    using (StreamWriter writer = new StreamWriter(saveFileDialog.FileName, false))
                    {
                        // If Data is not a string, it is written in its text form.
                        writer.Write(param.Data);
                        writer.Flush();
                        writer.Close();
                    }
                }

            }
        }

        #endregion

        #region 
        private void ZoomToContentItem_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button.Tag == null) return;
            Guid Id = Guid.Parse(button.Tag.ToString());

            IGH_DocumentObject document = Doc.FindObject(Id, true);

            // Only objects with a preview have a ClippingBox; any other object is ignored. The
            // active Rhino viewport is zoomed to fit that box.
            if (document is IGH_PreviewObject preview)
            {
                RhinoDoc.ActiveDoc.Views.ActiveView.ActiveViewport.ZoomBoundingBox(preview.ClippingBox);
            }
        }
        private void SetOneGeometryItemClick(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem.Tag == null) return;

            Guid Id = Guid.Parse(menuItem.Tag.ToString());
            var obj = Doc.FindObject(Id, true);
            if (obj == null) return;
            // obj.GetType() is the parameter's own runtime class, and its Name selects the picker
            // in SelectedGeometry. Passing true asks for a single object.
            var args = SelectedGeometry(obj.GetType(), true);
            if (args == null) return;
            // An empty list means the pick was cancelled or the type has no picker. In that case
            // the parameter is left unchanged and no solve runs.
            if (args.Count != 0)
            {
                // The picked objects are stored on the parameter, and the solution then runs so
                // the outputs reflect them.
                HGH_Document.SetParamData(obj, args);
                Doc.RunSolution();
            }
        }
        /// <summary>
        /// Works the same as the menu item version, but is triggered by a button.
        /// </summary>
        private void SetOneGeometryBtnClick(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button.Tag == null) return;

            Guid Id = Guid.Parse(button.Tag.ToString());

            var obj = Doc.FindObject(Id, true);
            if (obj == null) return;

            var args = SelectedGeometry(obj.GetType(), true);
            if (args == null) return;
            // if click cancel.将直接返回
            if (args.Count != 0)
            {
                HGH_Document.SetParamData(obj, args);
                Doc.RunSolution();
            }

        }
        private void SetMultipleGeometryItemClick(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem.Tag == null) return;

            Guid Id = Guid.Parse(menuItem.Tag.ToString());

            var obj = Doc.FindObject(Id, true);

            if (obj == null) return;

            // Passing false lets the user pick several objects, which all go to the parameter
            // together.
            var args = SelectedGeometry(obj.GetType(), false);

            if (args == null) return;
            // if click cancel.将直接返回

            if (args.Count != 0)
            {
                HGH_Document.SetParamData(obj, args);
                Doc.RunSolution();
            }

        }

        /// <summary>
        /// Opens the button's own context menu on a normal click, placed against the button.
        /// </summary>
        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton button = sender as ToggleButton;
            button.IsEnabled = true;
            ContextMenu menu = ContextMenuService.GetContextMenu(button);
            menu.PlacementTarget = button;
            menu.IsOpen = true;
        }

        private void ClearDataItemClick(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem.Tag == null) return;

            Guid Id = Guid.Parse(menuItem.Tag.ToString());

            var obj = Doc.FindObject(Id, true);
            // After the data is cleared, ExpireSolution(true) expires the object and asks
            // Grasshopper to recompute.
            HGH_Document.ClearData(obj);
            obj.ExpireSolution(true);
        }
        #endregion
        #region 
        private void LoadGHFile(string filePath)
        {
           
            // IsDocLoad drops to false before the old definition is disposed and the new one is
            // parsed.
            IsDocLoad = false;

            if (Doc != null)
                Doc.Dispose();

            // The definition is loaded from a copy under a random Guid name in ApplicationData;
            // the copy is deleted once parsed, or once parsing fails.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Guid.NewGuid().ToString()
               + ".gh");
            // File.Copy throws if the source file is missing. Like any failure here, that
            // exception reaches the message box in OpenGrasshopper_File.
            File.Copy(filePath, path);
            try
            {
                GHParser parser = new GHParser(path);
                Doc = parser.Load();
                // IsDocLoad becomes true only for a definition with at least one input. A
                // definition with outputs only still loads, but IsDocLoad stays false.
                if (Doc.InputParams.Count != 0)
                    IsDocLoad = true;
            }
            finally
            {
                File.Delete(path);
            }
            // Clears the stale entries from Grasshopper's recent-files list, but only when that
            // list exists.
            if (Instances.MruServer != null)
            {
                Instances.MruServer.ClearMissingRecords();
            }

            // Wait blocks the calling thread until the solution task completes, so the outputs are
            // computed before the handler returns.
            Doc.RunSolution().Wait();
        }

        /// <summary>
        /// Any exception from copying, parsing or solving is caught here and shown in a message
        /// box.
        /// </summary>
        private void OpenGrasshopper_File(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            try
            {
                openFileDialog.Filter = "Grasshopper File(*.gh)| *.gh";

                if (openFileDialog.ShowDialog().Value)
                {
                    LoadGHFile(openFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {

                Dialogs.ShowMessage(ex.Message, "Message");
            }
        }
        /// <summary>
        /// Reruns the solution so the new set of checked items takes effect.
        /// </summary>
        private void CheckListCheckBox_Click(object sender, RoutedEventArgs e)
        {
            Doc.RunSolution();
        }

        private void ClearFile_Click(object sender, RoutedEventArgs e)
        {
            Doc?.Dispose();
            IsDocLoad = false;
        }

        #endregion

        #region
        /// <summary>
        /// Pushes the slider's value to its binding source only when a drag ends. A binding whose
        /// UpdateSourceTrigger is Explicit writes back only through calls like this one.
        /// </summary>
        private void slider_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                BindingExpression bindingExpression = slider.GetBindingExpression(Slider.ValueProperty);
                // GetBindingExpression returns null when Value has no binding, so this line
                // requires one.
                bindingExpression.UpdateSource();
            }
        }
        /// <summary>
        /// When the number box next to a slider loses focus, the slider pushes its value to the
        /// source, the same way a finished drag does. Only the box's direct Grid parent is
        /// searched, and the first Slider in that Grid is used.
        /// </summary>
        private void _editBox_LostFocus(object sender, RoutedEventArgs e)
        {

            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                Grid grid = VisualTreeHelper.GetParent(textBox) as Grid;
                if (grid != null)
                {
                    Slider slider = grid.Children.OfType<Slider>().FirstOrDefault();
                    if (slider != null)
                    {
                        BindingExpression bindingExpression = slider.GetBindingExpression(Slider.ValueProperty);
                        bindingExpression.UpdateSource();
                    }

                }

            }
        }

        #endregion
    }
}
