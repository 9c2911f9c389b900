// Stand-in for Grasshopper, which can't be had here: opens a definition written in a small XML
// form of this stand-in's own, one element a document object, in document order:
//
// <definition>
//   <object type="GH_NumberSlider" id="GUID" name="Length" min="0" max="10" value="4"/>
//   <object type="GH_BooleanToggle" name="On" value="true"/>
//   <object type="GH_Panel" name="Note" value="Some text"/>
//   <object type="GH_ColourSwatch" name="Colour" value="#FF0000"/>
//   <object type="GH_GradientControl" name="Ramp"><grip t="0" colour="#000000"/><grip t="1" colour="#FFFFFF"/></object>
//   <object type="GH_ValueList" name="Mode" mode="DropDown|CheckList"><item name="A" expression="1" selected="true"/></object>
//   <object type="Param_Number" name="Result" source="GUID GUID"><data>1.5</data></object>
//   <object type="GH_CustomPreviewComponent" name="Preview"><input name="G" source="GUID"/></object>
// </definition>
//
// type is the name of an object class of this stand-in; id is optional (a new one is made);
// source lists the ids of the objects wired into a parameter, or into a component's input.
// A parameter's data elements hold its persistent data: numbers and times in the invariant
// culture, colours as HTML colours, points as x,y,z.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Grasshopper.Kernel
{
    public class GH_DocumentIO
    {
        public GH_Document Document { get; private set; }

        /// <summary>Reads the definition at path; false when the file is missing or is no definition.</summary>
        public bool Open(string path)
        {
            try
            {
                var root = XElement.Load(path);
                if (root.Name != "definition") return false;
                var doc = new GH_Document();
                var wires = new List<(IGH_Param, XElement)>();
                foreach (var element in root.Elements("object"))
                {
                    var type = typeof(GH_Document).Assembly.GetTypes().Single(t => t.Name == (string)element.Attribute("type") && typeof(GH_DocumentObject).IsAssignableFrom(t));
                    var obj = (GH_DocumentObject)Activator.CreateInstance(type);
                    obj.NickName = (string)element.Attribute("name");
                    obj.InstanceGuid = (Guid?)element.Attribute("id") ?? Guid.NewGuid();
                    obj.Read(element);
                    doc.AddObject(obj, false);
                    if (obj is IGH_Param param)
                        wires.Add((param, element));
                    if (obj is IGH_Component component)
                        wires.AddRange(element.Elements("input").Select(i => (component.Params.Input.Single(p => p.NickName == (string)i.Attribute("name")), i)));
                }
                foreach (var (param, element) in wires)
                    foreach (var id in ((string)element.Attribute("source") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        param.AddSource((IGH_Param)doc.FindObject(Guid.Parse(id), true));
                Document = doc;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
