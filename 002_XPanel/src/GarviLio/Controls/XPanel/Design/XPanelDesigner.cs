/*
 * Supplies the design-surface view of an XPanel. GetDesignTimeHtml renders the real control to a
 * string, a failure shows as its message text, and the verb list adds an About command that opens
 * a dialog.
 */
namespace GarviLio.Controls.XPanel.Design
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using System.IO;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Web.UI.WebControls;

	public sealed class XPanelDesigner : ControlDesigner
	{
        private XPanel xPanel;
        public override DesignerVerbCollection Verbs
        {
            get
            {
                // Built on first access and cached in m_Verbs, so the host gets the same
                // collection on every later call.
                if (m_Verbs == null)
                {
                    // create the verb objects 
                    m_Verbs = new DesignerVerbCollection();
                    m_Verbs.Add(new
                        DesignerVerb("About XPanel...",
                        new EventHandler(OnAboutSelected)));
                }
                return m_Verbs;
            }
        }

        private void OnAboutSelected(object sender, EventArgs args)
        {
            About objAbout = new About();
            objAbout.ShowDialog();
        }


        private DesignerVerbCollection m_Verbs;

		public override string GetDesignTimeHtml()
		{
            // RenderControl runs XPanel.Render, which rebuilds the child tables; when Context is
            // null, as XPanel.IsDesignTime checks, the header shows "[ID]" and no script is
            // registered.
            xPanel = (XPanel)Component;
            using (StringWriter sw = new StringWriter())
            {
                using (HtmlTextWriter tw = new HtmlTextWriter(sw))
                {
                    xPanel.RenderControl(tw);
                    return sw.ToString();
                }
            }
		}

		protected override string GetErrorDesignTimeHtml(Exception e)
		{
			return e.Message;
		}
	}
}
