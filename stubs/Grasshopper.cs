// Stand-in for Grasshopper, which can't be had here. It has no editor and no canvas; its
// document does the small real work the plug-in needs: it holds objects and their wires,
// fills each parameter's data in wire order (from its sources, else from its persistent data;
// a special object's data comes from its value), raises SolutionEnd, and bakes geometry into
// a RhinoDoc. A parameter's data is a flat list of values, not a data tree.
// An object is expired when it is new and when ExpireSolution is called on it, which also
// expires its recipients and, through a component's input, the component. A solution
// recalculates the expired objects only (NewSolution(true) expires every object first);
// the others keep their data.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Grasshopper.GUI.Gradient;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino;
using Rhino.Geometry;

namespace Grasshopper
{
    public static class Instances
    {
        public static bool AutoHideBanner { get; set; }
        public static bool AutoShowBanner { get; set; }
        public static GH_ComponentServer ComponentServer { get; } = new GH_ComponentServer();

        /// <summary>Null: the editor, which keeps the recent-file list, is never loaded here.</summary>
        public static GH_MruServer MruServer => null;
    }

    public static class Utility
    {
        public static object InvokeMethod(object obj, string methodName, params object[] args)
        {
            var method = obj.GetType().GetMethod(methodName) ?? throw new MissingMethodException(obj.GetType().Name, methodName);
            return method.Invoke(obj, args);
        }
    }
}

namespace Grasshopper.Plugin
{
    /// <summary>Never handed out here, since GetPlugInObject("Grasshopper") answers null.</summary>
    public class GH_RhinoScriptInterface
    {
        public bool IsEditorLoaded() => false;
        public void DisableBanner() { }
        public void LoadEditor() { }
        public void HideEditor() { }
    }
}

namespace Grasshopper.GUI.Canvas
{
    /// <summary>There is no canvas here; the type only gives the namespace the plug-in names.</summary>
    public class GH_Canvas { }
}

namespace Grasshopper.GUI.Gradient
{
    public class GH_Grip
    {
        public GH_Grip(double parameter, Color colour) { Parameter = parameter; ColourLeft = colour; }
        public double Parameter { get; }
        public Color ColourLeft { get; }
    }

    public class GH_Gradient
    {
        readonly List<GH_Grip> grips = new List<GH_Grip>();
        public int GripCount => grips.Count;
        public GH_Grip this[int index] => grips[index];
        public void AddGrip(GH_Grip grip) => grips.Add(grip);
    }
}

namespace Grasshopper.Kernel
{
    public enum GH_PreviewMode { Disabled, Shaded }

    public class GH_ComponentServer
    {
        public void DestroyLoadingUI() { }
    }

    public class GH_MruServer
    {
        public void ClearMissingRecords() { }
    }

    public interface IGH_DocumentObject
    {
        Guid InstanceGuid { get; }
        string NickName { get; }
        GH_Document OnPingDocument();
        void ExpireSolution(bool recompute);
    }

    public interface IGH_Param : IGH_DocumentObject
    {
        IList<IGH_Param> Sources { get; }
        IList<IGH_Param> Recipients { get; }
        int SourceCount { get; }
        IList<object> VolatileData { get; }
        void AddSource(IGH_Param source);
    }

    public interface IGH_Component : IGH_DocumentObject
    {
        GH_ComponentParamServer Params { get; }
    }

    public interface IGH_PreviewObject
    {
        BoundingBox ClippingBox { get; }
    }

    public interface IGH_BakeAwareObject
    {
        void BakeGeometry(RhinoDoc doc, List<Guid> obj_ids);
    }

    public class GH_ComponentParamServer
    {
        public List<IGH_Param> Input { get; } = new List<IGH_Param>();
        public List<IGH_Param> Output { get; } = new List<IGH_Param>();
    }

    public class GH_Document : IDisposable
    {
        readonly List<IGH_DocumentObject> objects = new List<IGH_DocumentObject>();
        public IList<IGH_DocumentObject> Objects => objects.AsReadOnly();
        public GH_PreviewMode PreviewMode { get; set; } = GH_PreviewMode.Shaded;
        public event EventHandler SolutionEnd;

        public bool AddObject(IGH_DocumentObject obj, bool update)
        {
            ((GH_DocumentObject)obj).Document = this;
            objects.Add(obj);
            return true;
        }

        /// <summary>The top-level objects and the inputs of the components.</summary>
        IEnumerable<IGH_DocumentObject> AllObjects => objects.Concat(objects.OfType<IGH_Component>().SelectMany(c => c.Params.Input));

        public IGH_DocumentObject FindObject(Guid id, bool topLevelOnly)
        {
            return (topLevelOnly ? objects : AllObjects).FirstOrDefault(o => o.InstanceGuid == id);
        }

        public void NewSolution(bool expireAllObjects)
        {
            lock (objects)
            {
                if (expireAllObjects)
                    foreach (GH_DocumentObject obj in AllObjects)
                        obj.Expired = true;
                foreach (GH_DocumentObject obj in objects)
                    obj.Solve();
            }
            SolutionEnd?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose() => objects.Clear();
    }

    public abstract class GH_DocumentObject : IGH_DocumentObject, IGH_PreviewObject, IGH_BakeAwareObject
    {
        internal GH_Document Document;
        internal GH_DocumentObject Owner;
        public Guid InstanceGuid { get; internal set; } = Guid.NewGuid();
        public string NickName { get; set; }

        /// <summary>True from creation and from ExpireSolution until the object is solved.</summary>
        internal bool Expired = true;

        /// <summary>The values that this object previews and bakes.</summary>
        internal abstract IEnumerable<object> PreviewData { get; }

        public BoundingBox ClippingBox =>
            PreviewData.OfType<GeometryBase>().Aggregate(BoundingBox.Empty, (box, g) => BoundingBox.Union(box, g.GetBoundingBox(false)));

        public GH_Document OnPingDocument() => Document ?? Owner?.OnPingDocument();

        public void ExpireSolution(bool recompute)
        {
            Expire();
            if (recompute) OnPingDocument()?.NewSolution(false);
        }

        /// <summary>Expires this object and what lies downstream of it; what is expired already has that done.</summary>
        internal virtual void Expire()
        {
            if (Expired) return;
            Expired = true;
            Owner?.Expire();
        }

        public void BakeGeometry(RhinoDoc doc, List<Guid> obj_ids)
        {
            foreach (var geometry in PreviewData.OfType<GeometryBase>().ToList())
                obj_ids.Add(doc.Objects.Add(geometry));
        }

        /// <summary>Recalculates the object, once its sources are solved, when it is expired.</summary>
        internal abstract void Solve();

        /// <summary>Reads this object's own settings from its element in a definition file.</summary>
        internal virtual void Read(XElement element) { }
    }

    public abstract class GH_Param : GH_DocumentObject, IGH_Param
    {
        public IList<IGH_Param> Sources { get; } = new List<IGH_Param>();
        public IList<IGH_Param> Recipients { get; } = new List<IGH_Param>();
        public int SourceCount => Sources.Count;
        public IList<object> VolatileData { get; } = new List<object>();
        internal override IEnumerable<object> PreviewData => VolatileData;

        /// <summary>The data of a parameter that has no source.</summary>
        protected abstract IEnumerable<object> LocalData();

        public void AddSource(IGH_Param source)
        {
            Sources.Add(source);
            source.Recipients.Add(this);
        }

        internal override void Expire()
        {
            if (Expired) return;
            base.Expire();
            foreach (GH_Param recipient in Recipients)
                recipient.Expire();
        }

        internal override void Solve()
        {
            if (!Expired) return;
            Expired = false;
            foreach (GH_Param source in Sources)
                source.Solve();
            var data = Sources.Count > 0 ? Sources.SelectMany(s => s.VolatileData).ToList() : LocalData().ToList();
            VolatileData.Clear();
            foreach (var item in data)
                VolatileData.Add(item);
        }
    }

    public abstract class GH_PersistentParam : GH_Param
    {
        public List<object> PersistentData { get; } = new List<object>();
        protected override IEnumerable<object> LocalData() => PersistentData;
        public void Script_ClearPersistentData() => PersistentData.Clear();
        public void Script_AddPersistentData(List<object> data) => PersistentData.AddRange(data);

        /// <summary>Turns the text of a data element in a definition file into a value of this parameter.</summary>
        internal virtual object Parse(string text) => text;

        internal override void Read(XElement element) => PersistentData.AddRange(element.Elements("data").Select(d => Parse(d.Value)));
    }

    public abstract class GH_Component : GH_DocumentObject, IGH_Component
    {
        public GH_ComponentParamServer Params { get; } = new GH_ComponentParamServer();
        internal override IEnumerable<object> PreviewData => Params.Input.SelectMany(p => p.VolatileData);

        protected void AddInput(GH_Param param, string nickName)
        {
            param.NickName = nickName;
            param.Owner = this;
            Params.Input.Add(param);
        }

        internal override void Solve()
        {
            if (!Expired) return;
            Expired = false;
            foreach (GH_Param input in Params.Input)
                input.Solve();
        }
    }
}

namespace Grasshopper.Kernel.Components
{
    /// <summary>Previews its geometry in a colour; it has no output.</summary>
    public class GH_CustomPreviewComponent : GH_Component
    {
        public GH_CustomPreviewComponent()
        {
            AddInput(new Param_Geometry(), "G");
            AddInput(new Param_Colour(), "M");
        }

        internal override IEnumerable<object> PreviewData => Params.Input[0].VolatileData;
    }
}

namespace Grasshopper.Kernel.Parameters
{
    public class Param_Number : GH_PersistentParam
    {
        internal override object Parse(string text) => double.Parse(text, CultureInfo.InvariantCulture);
    }

    public class Param_Integer : GH_PersistentParam
    {
        internal override object Parse(string text) => int.Parse(text, CultureInfo.InvariantCulture);
    }

    public class Param_String : GH_PersistentParam { }

    public class Param_FilePath : GH_PersistentParam { }

    public class Param_Time : GH_PersistentParam
    {
        internal override object Parse(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture);
    }

    public class Param_Colour : GH_PersistentParam
    {
        internal override object Parse(string text) => ColorTranslator.FromHtml(text);
    }

    public class Param_Point : GH_PersistentParam
    {
        internal override object Parse(string text)
        {
            var xyz = text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return new Rhino.Geometry.Point(new Point3d(xyz[0], xyz[1], xyz[2]));
        }
    }

    public class Param_Geometry : GH_PersistentParam
    {
        internal override object Parse(string text) => new Param_Point().Parse(text);
    }
}

namespace Grasshopper.Kernel.Special
{
    public class GH_SliderBase
    {
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 1;
        public decimal Value { get; set; }
    }

    public class GH_NumberSlider : GH_Param
    {
        public GH_SliderBase Slider { get; } = new GH_SliderBase();
        public decimal CurrentValue => Slider.Value;

        /// <summary>Moves the slider to the value, kept within its range.</summary>
        public bool SetSliderValue(decimal value)
        {
            Slider.Value = Math.Min(Slider.Maximum, Math.Max(Slider.Minimum, value));
            return Slider.Value == value;
        }

        protected override IEnumerable<object> LocalData() { yield return (double)CurrentValue; }

        internal override void Read(XElement element)
        {
            Slider.Minimum = (decimal)element.Attribute("min");
            Slider.Maximum = (decimal)element.Attribute("max");
            SetSliderValue((decimal)element.Attribute("value"));
        }
    }

    public class GH_BooleanToggle : GH_Param
    {
        public bool Value { get; set; }
        protected override IEnumerable<object> LocalData() { yield return Value; }
        internal override void Read(XElement element) => Value = (bool)element.Attribute("value");
    }

    public class GH_Panel : GH_Param
    {
        public string UserText { get; set; } = "";
        protected override IEnumerable<object> LocalData() { yield return UserText; }
        internal override void Read(XElement element) => UserText = (string)element.Attribute("value") ?? "";
    }

    public class GH_ColourSwatch : GH_Param
    {
        public Color SwatchColour { get; set; }
        protected override IEnumerable<object> LocalData() { yield return SwatchColour; }
        internal override void Read(XElement element) => SwatchColour = ColorTranslator.FromHtml((string)element.Attribute("value"));
    }

    public class GH_GradientControl : GH_Param
    {
        public GH_Gradient Gradient { get; set; } = new GH_Gradient();
        protected override IEnumerable<object> LocalData() { yield return Gradient; }

        internal override void Read(XElement element)
        {
            foreach (var grip in element.Elements("grip"))
                Gradient.AddGrip(new GH_Grip((double)grip.Attribute("t"), ColorTranslator.FromHtml((string)grip.Attribute("colour"))));
        }
    }

    public enum GH_ValueListMode { DropDown, CheckList }

    public class GH_ValueListItem
    {
        public GH_ValueListItem(string name, string expression) { Name = name; Expression = expression; }
        public string Name { get; }
        public string Expression { get; }
        public bool Selected { get; set; }

        /// <summary>A number when the expression is one, else its text without quotes.</summary>
        public object Value => double.TryParse(Expression, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? (object)number : Expression.Trim('"');
    }

    public class GH_ValueList : GH_Param
    {
        public GH_ValueListMode ListMode { get; set; }
        public List<GH_ValueListItem> ListItems { get; } = new List<GH_ValueListItem>();

        /// <summary>Selects the item at index and no other.</summary>
        public void SelectItem(int index)
        {
            for (int i = 0; i < ListItems.Count; i++)
                ListItems[i].Selected = i == index;
        }

        protected override IEnumerable<object> LocalData() => ListItems.Where(i => i.Selected).Select(i => i.Value);

        internal override void Read(XElement element)
        {
            ListMode = (GH_ValueListMode)Enum.Parse(typeof(GH_ValueListMode), (string)element.Attribute("mode") ?? "DropDown");
            foreach (var item in element.Elements("item"))
                ListItems.Add(new GH_ValueListItem((string)item.Attribute("name"), (string)item.Attribute("expression")) { Selected = (bool?)item.Attribute("selected") ?? false });
        }
    }
}
