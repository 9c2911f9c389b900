// Stand-in for RhinoCommon, which can't be had here. Rhino is a CAD host: this is a plain
// host with no viewport and no dialogs. Picking objects and the colour and file dialogs
// answer "cancelled", GetPlugInObject answers null, and the one document keeps the objects
// that are added to it.
using System;
using System.Collections.Generic;
using System.Drawing;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.PlugIns;

namespace Rhino
{
    public static class RhinoApp
    {
        /// <summary>
        /// Nothing in this stub raises Initialized, while Rhino raises it once when it has finished
        /// starting up.
        /// </summary>
        public static event EventHandler Initialized;

        public static object GetPlugInObject(string plugInName) => null;
    }

    public class RhinoDoc
    {
        public static RhinoDoc ActiveDoc { get; } = new RhinoDoc();
        public ViewTable Views { get; } = new ViewTable();
        public ObjectTable Objects { get; } = new ObjectTable();
    }
}

namespace Rhino.DocObjects
{
    [Flags]
    public enum ObjectType { Point = 1, Curve = 2, Surface = 4, Brep = 8, Mesh = 16, AnyObject = 31 }

    public class RhinoObject
    {
        public Guid Id { get; } = Guid.NewGuid();
        public GeometryBase Geometry { get; internal set; }
    }

    public class ObjRef
    {
        readonly RhinoObject obj;
        public ObjRef(RhinoObject obj) { this.obj = obj; }
        public Guid ObjectId => obj.Id;
        public GeometryBase Geometry() => obj.Geometry;
    }
}

namespace Rhino.DocObjects.Tables
{
    public class ObjectTable
    {
        readonly List<RhinoObject> objects = new List<RhinoObject>();
        public int Count => objects.Count;

        public Guid Add(GeometryBase geometry)
        {
            var obj = new RhinoObject { Geometry = geometry };
            lock (objects) objects.Add(obj);
            return obj.Id;
        }

        public RhinoObject FindId(Guid id) => objects.Find(o => o.Id == id);
    }

    public class ViewTable
    {
        public RhinoView ActiveView { get; } = new RhinoView();
        /// <summary>
        /// Redraw does nothing here, while in Rhino it redraws every view of the document.
        /// </summary>
        public void Redraw() { }
    }
}

namespace Rhino.Display
{
    public class RhinoView
    {
        public RhinoViewport ActiveViewport { get; } = new RhinoViewport();
    }

    public class RhinoViewport
    {
        /// <summary>There is no viewport here to move: only whether the box could be zoomed to.</summary>
        public bool ZoomBoundingBox(BoundingBox box) => box.IsValid;
    }
}

namespace Rhino.Geometry
{
    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public override string ToString() => FormattableString.Invariant($"{X},{Y},{Z}");
    }

    public struct BoundingBox
    {
        /// <summary>
        /// This constructor marks every box valid whatever its corners, while Rhino's IsValid is
        /// false when Min lies above Max on any axis; here only Empty, the default value, is
        /// invalid.
        /// </summary>
        public BoundingBox(Point3d min, Point3d max) { Min = min; Max = max; IsValid = true; }
        public static BoundingBox Empty => default(BoundingBox);
        public Point3d Min { get; }
        public Point3d Max { get; }
        public bool IsValid { get; }

        public static BoundingBox Union(BoundingBox a, BoundingBox b)
        {
            if (!a.IsValid) return b;
            if (!b.IsValid) return a;
            return new BoundingBox(
                new Point3d(Math.Min(a.Min.X, b.Min.X), Math.Min(a.Min.Y, b.Min.Y), Math.Min(a.Min.Z, b.Min.Z)),
                new Point3d(Math.Max(a.Max.X, b.Max.X), Math.Max(a.Max.Y, b.Max.Y), Math.Max(a.Max.Z, b.Max.Z)));
        }
    }

    public abstract class GeometryBase
    {
        public abstract BoundingBox GetBoundingBox(bool accurate);
    }

    public class Point : GeometryBase
    {
        public Point(Point3d location) { Location = location; }
        public Point3d Location { get; }
        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Location, Location);
        public override string ToString() => Location.ToString();
    }
}

namespace Rhino.Input
{
    public enum GetResult { Cancel, Object }
}

namespace Rhino.Input.Custom
{
    public class GetObject
    {
        readonly List<ObjRef> picked = new List<ObjRef>();
        public ObjectType GeometryFilter { get; set; }
        public int ObjectCount => picked.Count;
        public void SetCommandPrompt(string prompt) { }

        /// <summary>No one picks here: the pick is always cancelled.</summary>
        public GetResult GetMultiple(int minimumNumber, int maximumNumber) => GetResult.Cancel;
        public ObjRef Object(int index) => picked[index];
    }
}

namespace Rhino.Commands
{
    public enum Result { Success, Cancel, Failure }
    public enum RunMode { Interactive, Scripted }

    public abstract class Command
    {
        public abstract string EnglishName { get; }
        protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);
    }
}

namespace Rhino.PlugIns
{
    public enum PlugInLoadTime { Disabled, AtStartup, WhenNeeded }
    public enum LoadReturnCode { Success, ErrorShowDialog, ErrorNoDialog }

    public abstract class PlugIn
    {
        public virtual PlugInLoadTime LoadTime => PlugInLoadTime.WhenNeeded;
        protected virtual LoadReturnCode OnLoad(ref string errorMessage) => LoadReturnCode.Success;
    }
}

namespace Rhino.UI
{
    public class PanelEventArgs : EventArgs
    {
        public PanelEventArgs(Guid panelId) { PanelId = panelId; }
        public Guid PanelId { get; }
    }

    public class ShowPanelEventArgs : PanelEventArgs
    {
        public ShowPanelEventArgs(Guid panelId, bool show) : base(panelId) { Show = show; }
        public bool Show { get; }
    }

    public static class Panels
    {
        static readonly Dictionary<Type, object> panels = new Dictionary<Type, object>();
        public static event EventHandler<ShowPanelEventArgs> Show;
        public static event EventHandler<PanelEventArgs> Closed;

        public static void RegisterPanel(PlugIn plugIn, Type panelType, string caption, Icon icon) => panels[panelType] = null;

        public static void OpenPanel(Type panelType, bool makeSelectedPanel)
        {
            if (!panels.ContainsKey(panelType)) return;
            if (panels[panelType] == null) panels[panelType] = Activator.CreateInstance(panelType);
            Show?.Invoke(null, new ShowPanelEventArgs(panelType.GUID, true));
        }

        public static T GetPanel<T>(RhinoDoc doc) where T : class => panels.TryGetValue(typeof(T), out object panel) ? (T)panel : null;
    }

    public static class Dialogs
    {
        public static bool ShowColorDialog(ref Color color) => false;
        /// <summary>
        /// Writes the title and message to the console, where Rhino shows a message box.
        /// </summary>
        public static void ShowMessage(string message, string title) => Console.WriteLine(title + ": " + message);
    }

    public class OpenFileDialog
    {
        public string FileName { get; set; }
        public bool ShowOpenDialog() => false;
    }
}
