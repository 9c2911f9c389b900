/*
 * Tells the ASP.NET parser which control type to build for child tags inside an XPanel.
 */
namespace GarviLio.Controls.XPanel.Design
{
	using System;
	using System.Collections;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using System.Web.UI;
	using System.Web.UI.Design;

	public class MenuItemBuilder:  ControlBuilder
	{
        public override Type GetChildControlType(string tagName, IDictionary attributes)
        {
            // Case-insensitive substring match, so "cc:MenuItem" yields MenuItem; any other tag
            // gets null, as from the base builder.
            if (tagName.ToLower().IndexOf("menuitem") >= 0)
                return typeof(MenuItem);
            else
                return null;
        }
    }
}
