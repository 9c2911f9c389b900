/*
 * A Rhino command named XPanel that opens the XRhinoPanel panel. When Rhino constructs it, it
 * stores itself as the shared Instance.
 */
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;

namespace XPanel
{
    public class XPanelCommand : Command
    {
        public XPanelCommand() => Instance = this;

        public static XPanelCommand Instance { get; private set; }

        public override string EnglishName => "XPanel";

        protected override Result RunCommand(Rhino.RhinoDoc doc, RunMode mode)
        {
            Panels.OpenPanel(typeof(UI.XRhinoPanel), true);
            return Result.Success;
        }
    }
}
