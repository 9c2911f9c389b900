/*
 * Checks that a Grasshopper definition read by GHParser becomes an HGH_Document whose input and
 * output wrappers follow and drive the underlying components. Each test loads data/sample.gh
 * afresh and waits for its first solution. It then sets wrapper values, writes or clears component
 * data, toggles value-list items, switches the preview, or bakes an output into
 * RhinoDoc.ActiveDoc. Finally it reads the result back from the wrapper and from the Grasshopper
 * object found by its component id.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using HD.Grasshopper;
using HD.Grasshopper.Component;
using HD.Grasshopper.Type;
using Rhino;
using Xunit;

namespace Tests
{
    public class HDGrasshopperTests
    {
        /// <summary>Loads the sample definition and runs its first solution, as the panel does.</summary>
        private static HGH_Document Load()
        {
            HGH_Document doc = new GHParser(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.gh")).Load();
            // RunSolution returns a task, and Wait blocks until the first solution is done so the
            // outputs already hold data.
            doc.RunSolution().Wait();
            return doc;
        }

        /// <summary>
        /// Single throws when no parameter or more than one has the nickname, so the sample's
        /// nicknames must be unique.
        /// </summary>
        private static HDParamBase Input(HGH_Document doc, string name) => doc.InputParams.Single(p => p.NickName == name);

        private static OutputParam Output(HGH_Document doc, string name) => doc.OutputParams.Single(p => p.NickName == name);

        [Fact]
        public void LoadingSortsInputsAndOutputsInDocumentOrder()
        {
            HGH_Document doc = Load();

            // Each entry joins a nickname to the type of the Grasshopper object behind it, and the
            // lists are compared in order, so a slider shows as GH_NumberSlider.
            Assert.Equal(new[] { "Length:GH_NumberSlider", "Label:Param_String", "Mode:GH_ValueList", "Layers:GH_ValueList", "Colour:GH_ColourSwatch", "Pt:Param_Point" },
                doc.InputParams.Select(p => p.NickName + ":" + p.ComponentType.Name));
            Assert.Equal(new[] { "Length out:Param_Number", "Label out:Param_String", "Layers out:Param_String", "Preview:GH_CustomPreviewComponent" },
                doc.OutputParams.Select(p => p.NickName + ":" + p.ComponentType.Name));
            // IsType needs the exact type: value lists become HDValueListParam (Mode) or
            // HDCheckListParam (Layers), while the slider stays a plain HDParamBase.
            Assert.IsType<HDValueListParam>(Input(doc, "Mode"));
            Assert.IsType<HDCheckListParam>(Input(doc, "Layers"));
            Assert.IsType<HDParamBase>(Input(doc, "Length"));
            Assert.Equal(new[] { "Red", "Other" }, Input(doc, "Colour").Values.Cast<ColorValue>().Select(c => c.Name));
            // The first solution already filled the outputs: Length out reads 4, and the preview
            // point reads 1,2,3.
            Assert.Equal("4", Output(doc, "Length out").Data);
            Assert.Equal("1,2,3", Output(doc, "Preview").Data);
        }

        [Fact]
        public void PreviewFollowsTheDocumentAndStaysHarmlessOnceDisposed()
        {
            HGH_Document doc = Load();
            GH_Document ghDoc = doc.FindObject(Input(doc, "Length").ComponentId, true).OnPingDocument();

            Assert.Equal(GH_PreviewMode.Shaded, ghDoc.PreviewMode);
            doc.Preview(false);
            Assert.Equal(GH_PreviewMode.Disabled, ghDoc.PreviewMode);

            // Preview after Dispose must neither throw nor turn the preview back on, and a second
            // Dispose must not throw either.
            doc.Dispose();
            doc.Preview(true);
            doc.Dispose();
            Assert.Equal(GH_PreviewMode.Disabled, ghDoc.PreviewMode);
        }

        [Fact]
        public void SettingAValueSolvesAndTextThatIsNoNumberIsIgnored()
        {
            HGH_Document doc = Load();
            HDParamBase slider = Input(doc, "Length");
            List<string> changes = new List<string>();
            Output(doc, "Length out").PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            // Setting the value solves at once, with no await, and raises PropertyChanged for Data
            // on the output.
            slider.Value = 7.0;
            Assert.Equal("7", Output(doc, "Length out").Data);
            Assert.Contains("Data", changes);

            // Text that is no number leaves the slider at 7, while numeric text such as 2.5 is
            // parsed and solved.
            slider.Value = "not a number";
            Assert.Equal(7.0, slider.Value);
            slider.Value = "2.5";
            Assert.Equal("2.5", Output(doc, "Length out").Data);

            HDParamBase label = Input(doc, "Label");
            label.Value = "typed";
            Assert.Equal("typed", Output(doc, "Label out").Data);

            HDParamBase colour = Input(doc, "Colour");
            // A ColorValue sets the swatch's colour to blue, and the wrapper keeps the name Other.
            colour.Value = new ColorValue(Color.Blue, "Other");
            Assert.Equal(Color.Blue, ((GH_ColourSwatch)doc.FindObject(colour.ComponentId, true)).SwatchColour);
            Assert.Equal("Other", ((ColorValue)colour.Value).Name);
        }

        [Fact]
        public async System.Threading.Tasks.Task SetParamDataThenClearDataFillsAndEmptiesTheOutput()
        {
            HGH_Document doc = Load();
            IGH_DocumentObject label = doc.FindObject(Input(doc, "Label").ComponentId, true);

            // SetParamData fills the component without solving, so the test awaits RunSolution;
            // the output joins the two items with Environment.NewLine.
            HGH_Document.SetParamData(label, new List<object> { "a", "b" });
            await doc.RunSolution();
            Assert.Equal("a" + Environment.NewLine + "b", Output(doc, "Label out").Data);

            HGH_Document.ClearData(label);
            // ClearData alone does not solve; ExpireSolution(true) makes Grasshopper recompute,
            // after which the output is empty.
            label.ExpireSolution(true);
            Assert.Equal("", Output(doc, "Label out").Data);
        }

        [Fact]
        public async System.Threading.Tasks.Task ValueListsSelectTheirItems()
        {
            HGH_Document doc = Load();
            HDParamBase checkList = Input(doc, "Layers");
            var roof = checkList.Values.Cast<ValueListItem>().Single(i => i.Name == "Roof");
            GH_ValueList layers = (GH_ValueList)doc.FindObject(checkList.ComponentId, true);

            // Layers is a check list, so selecting Roof adds to the selection and Walls stays
            // selected; deselecting Roof leaves only the first item.
            roof.IsSelected = true;
            Assert.Equal(new[] { true, true }, layers.ListItems.Select(i => i.Selected));
            await doc.RunSolution();
            Assert.Equal("walls" + Environment.NewLine + "roof", Output(doc, "Layers out").Data);
            roof.IsSelected = false;
            Assert.Equal(new[] { true, false }, layers.ListItems.Select(i => i.Selected));

            HDParamBase dropDown = Input(doc, "Mode");
            GH_ValueList mode = (GH_ValueList)doc.FindObject(dropDown.ComponentId, true);
            // Mode is a drop-down, so choosing the second item selects it alone, and the list's
            // volatile data becomes that item's value, 2.0.
            dropDown.Value = dropDown.Values[1];
            Assert.Equal(new[] { false, true }, mode.ListItems.Select(i => i.Selected));
            Assert.Equal("Fine", ((ValueListItem)dropDown.Value).Name);
            Assert.Equal(2.0, mode.VolatileData.Single());
        }

        [Fact]
        public void BakingAddsTheGeometryToTheActiveDocument()
        {
            HGH_Document doc = Load();
            // ActiveDoc is one static document shared by every test, so the count is compared with
            // its value before baking instead of with zero.
            int before = RhinoDoc.ActiveDoc.Objects.Count;

            List<Guid> ids = Output(doc, "Preview").BakeGeometry();

            Assert.Equal(before + 1, RhinoDoc.ActiveDoc.Objects.Count);
            // The stub's Point formats its location as x,y,z, so the baked object's geometry must
            // read 1,2,3.
            Assert.Equal("1,2,3", RhinoDoc.ActiveDoc.Objects.FindId(ids.Single()).Geometry.ToString());
        }

        [Fact]
        public void LoadingAFileThatIsNoDefinitionThrowsWithAMessage()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not a definition");

            // Any exception type passes, and only the message text is checked.
            var error = Assert.ThrowsAny<Exception>(() => new GHParser(path).Load());
            Assert.Contains("not be read as a Grasshopper definition", error.Message);
        }
    }
}
