using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.Kernel;
using Grasshopper.Plugin;
using HD.Grasshopper.Component;
using Rhino;
using Rhino.PlugIns;
using Rhino.UI;
using System;
using XPanel.UI;
namespace XPanel
{
    ///<summary>
    /// <para>Every RhinoCommon .rhp assembly must have one and only one PlugIn-derived
    /// class. DO NOT create instances of this class yourself. It is the
    /// responsibility of Rhino to create an instance of this class.</para>
    /// <para>To complete plug-in information, please also see all PlugInDescription
    /// attributes in AssemblyInfo.cs (you might need to click "Project" ->
    /// "Show All Files" to see it in the "Solution Explorer" window).</para>
    ///</summary>
    public class XPanelPlugin : PlugIn
    {
        /// <summary>
        /// Loading at startup lets the Initialized handler start Grasshopper before the panel is
        /// first opened.
        /// </summary>
        public override PlugInLoadTime LoadTime => PlugInLoadTime.AtStartup;
        public XPanelPlugin()
        {
            Instance = this;
         
            // RhinoApp_Initialized starts Grasshopper, and AttachPanelHandlers attaches the Show
            // and Closed panel handlers.
            RhinoApp.Initialized += RhinoApp_Initialized;
            RhinoApp.Initialized += AttachPanelHandlers;
        }

        private void AttachPanelHandlers(object sender, EventArgs e)
        {
            Panels.Closed += Panels_Closed;
            Panels.Show += Panels_Show;
        
        }

        private void Panels_Show(object sender, ShowPanelEventArgs e)
        {
            // Show fires for every panel, so only events whose id matches this panel's Guid
            // attribute are handled.
            if (e.PanelId == typeof(XRhinoPanel).GUID)
            {
                XRhinoPanel panel = Panels.GetPanel<XRhinoPanel>(RhinoDoc.ActiveDoc);
                // Turns on preview of the loaded definition while the panel is visible; before a
                // definition is loaded Doc is null and there is nothing to preview.
                panel.Doc?.Preview(true);
                RhinoDoc.ActiveDoc.Views.Redraw();
            }
        }

        private void Panels_Closed(object sender, PanelEventArgs e)
        {
         
            // When the panel closes, its preview is switched off and the views are redrawn so its
            // geometry disappears.
            if (e.PanelId == typeof(XRhinoPanel).GUID)
            {
                XRhinoPanel panel = Panels.GetPanel<XRhinoPanel>(RhinoDoc.ActiveDoc);
                panel.Doc?.Preview(false);
                RhinoDoc.ActiveDoc?.Views.Redraw();
            }
        }

        private void RhinoApp_Initialized(object sender, EventArgs e)
        {
            RunHeadlessGrasshopper();
        
        }
  
        private static void RunHeadlessGrasshopper()
        {
            //Load GH Solver in Headless mode
            var gh = Rhino.RhinoApp.GetPlugInObject("Grasshopper") as GH_RhinoScriptInterface;
            // Nothing is done when Grasshopper is missing or its editor is already loaded, so a
            // second load never happens.
            if (gh == null || gh.IsEditorLoaded())
                return;

            // The editor is loaded and then hidden at once, so the solver is available while no
            // Grasshopper window stays visible.
            gh.DisableBanner();
            gh.LoadEditor();
            gh.HideEditor();
            Instances.AutoHideBanner = false;
            Instances.AutoShowBanner = false;
            Instances.ComponentServer.DestroyLoadingUI();
        }

        protected override LoadReturnCode OnLoad(ref string errorMessage)
        {
            // The panel has to be registered before OpenPanel in XPanelCommand can find it by
            // type.
            Panels.RegisterPanel(this, typeof(XRhinoPanel), "XPanel", null);
            return base.OnLoad(ref errorMessage);
        }

        ///<summary>Gets the only instance of the XPanelPlugin plug-in.</summary>
        public static XPanelPlugin Instance { get; private set; }


    }
}
