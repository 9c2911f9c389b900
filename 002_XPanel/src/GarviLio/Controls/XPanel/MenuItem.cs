using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace GarviLio.Controls.XPanel {
	/// <summary>
	/// Class that holds all the properites needed for the individual menu items.
	/// </summary>
	[TypeConverter(typeof(MenuItemTypeConverter)), DefaultProperty("ID")]
	[Serializable()]
	public class MenuItem {
		/// <summary>
		/// Declaring fields
		/// </summary>
		private string navigateURL = string.Empty;
		private string text = string.Empty;
		private bool showNewImage = false;
		private TargetType urlTarget = TargetType._top;
		private string cssClass = string.Empty;
		private string id = string.Empty;
		private Color foreColor = Color.Black;
		private Color backColor = Color.White;
		private string imageURL = string.Empty;
		private FontInfo font;

		/// <summary>
		/// Font used for the menu item
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		Description("Font used for the menu item"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public FontInfo Font {
			get { return font; }
			set { font = value; }
		}

		/// <summary>
		/// Color used for the background of the menu item
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(typeof(Color), "White"),
		Description("Color used for the menu item background")
		]
		public Color BackColor {
			get { return backColor; }
			set { backColor = value; }
		}

		/// <summary>
		/// Color used for the font color of the menu item
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(typeof(Color), "Black"),
		Description("Color used for the menu item text")
		]
		public Color ForeColor {
			get { return foreColor; }
			set { foreColor = value; }
		}

		/// <summary>
		/// ID of the menu item for recognition on the server side
		/// </summary>
		[
		DefaultValue(""),
		ParenthesizePropertyName(true)
		]
		public string ID {
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// URL of the menu item when clicked
		/// </summary>
		[
		Browsable(true),
		Category("Navigation"),
		Description("URL of the menu item")
		]
		public string NavigateUrl {
			get { return navigateURL; }
			set { navigateURL = value; }
		}

		/// <summary>
		/// URL of the image to show instead of text in the menu item
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("URL of the image for the menu item")
		]
		public string ImageUrl {
			get { return imageURL; }
			set { imageURL = value; }
		}

		/// <summary>
		/// Text on the menu item
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Text of the menu item")
		]
		public string Text {
			get { return text; }
			set { text = value; }
		}

		/// <summary>
		/// CSS class to apply to the menu item
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		DefaultValue(""),
		Description("CSS Class name to be applied to the menu item")
		]
		public string CssClass {
			get { return cssClass; }
			set { cssClass = value; }
		}

		/// <summary>
		/// Show or hide the 'New' image next to the menu item
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Indicates whether to show the 'New' image next to menu item")
		]
		public bool ShowNewImage {
			get { return showNewImage; }
			set { showNewImage = value; }
		}

		/// <summary>
		/// Target window when clicking the menu item
		/// </summary>
		[
		Browsable(true),
		Category("Navigation"),
		Description("Window target of the menu item")
		]
		public TargetType Target {
			get { return urlTarget; }
			set { urlTarget = value; }
		}

		/// <summary>
		/// String value to show in the Properties window for all objects of type MenuItem
		/// </summary>
		/// <returns>Returns a string value "Menu Item"</returns>
		public override string ToString() {
			// Fixed text, so every item looks the same in the Properties window whatever its Text.
			return "Menu Item";
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public MenuItem() {
			// FontInfo has no public constructor, so one is taken from a new Style; each item owns
			// its own FontInfo, not shared with other items.
			font = new Style().Font;
		}

		/// <summary>
		/// Constructor for the menu items
		/// </summary>
		/// <param name="text">name of the menu item</param>
		/// <param name="navigateURL">url of the menu item</param>
		/// <param name="urlTarget">window to open the url</param>
		public MenuItem(string text, string navigateURL, TargetType urlTarget) {
			this.text = text;
			this.navigateURL = navigateURL;
			this.Target = urlTarget;
			font = new Style().Font;
		}
	}

	/// <summary>
	/// Class to create a new MenuItem using the Properties window
	/// </summary>
	internal class MenuItemTypeConverter : TypeConverter {
		/// <summary>
		/// Determines if conversion is possible using the Instance Descriptor
		/// </summary>
		/// <param name="context">Details about the context</param>
		/// <param name="destinationType">Type of the destination object</param>
		/// <returns></returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			// Declaring InstanceDescriptor support lets the designer ask ConvertTo for a
			// constructor call that rebuilds the item.
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the type to an InstanceDescriptor
		/// </summary>
		/// <param name="context">Context of the MenuItem entity</param>
		/// <param name="culture">Current culture of the operating system</param>
		/// <param name="value">Current value of the entity</param>
		/// <param name="destinationType">Entitity to convert to</param>
		/// <returns>Returns an instance descriptor object</returns>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			if (destinationType == typeof(InstanceDescriptor)) {
				Type[] types = {
								   typeof(string),
								   typeof(string),
								   typeof(TargetType)
							   };

				// The types array must match the three-argument MenuItem constructor exactly; if
				// that signature changes, GetConstructor returns null.
				ConstructorInfo ci = typeof(MenuItem).GetConstructor(types);
				MenuItem m = (MenuItem) value;
				// Argument order follows the constructor: text, address, target. Only these three
				// are passed and the descriptor is marked complete, so the other properties are
				// not carried by it.
				object[] newargs = { m.Text, m.NavigateUrl, m.Target };
				InstanceDescriptor id = new InstanceDescriptor(ci, newargs, true);

				return id;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// MenuItemCollection class for XPanel
	/// </summary>
	[Serializable()]
	[DefaultProperty("Item")]
	public class MenuItems : CollectionBase {

		/// <summary>
		/// Default Constructor
		/// </summary>
		public MenuItems() { }

		/// <summary>
		/// Add method for adding entries to the MenuItemCollection
		/// </summary>
		/// <param name="menuItem">MenuItem to add to collection</param>
		public void Add(MenuItem menuItem) { List.Add(menuItem); }

		/// <summary>
		/// Remove method to remove an entry to the MenuItemCollection
		/// </summary>
		/// <param name="menuItem">MenuIten to remove from collection</param>
		public void Remove(MenuItem menuItem) { List.Remove(menuItem); }

		/// <summary>
		/// Index for accessing information inside the MenuItemCollection
		/// </summary>
		public MenuItem this[ int index  ] {
			get { return (MenuItem) List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Get the index of a certain item
		/// </summary>
		/// <param name="menuItem">The menu item to search for</param>
		/// <returns>The index in the collection, otherwise -1</returns>
		public int IndexOf(MenuItem menuItem) {
			return List.IndexOf(menuItem);
		}
	}

	/// <summary>
	/// The Script class is used to retrieve the JavaScript that is needed to make the XPanel
	/// expandable/collapsable.
	/// </summary>
	public class Script {
		/// <summary>
		/// Returns the script depending on the browser's capabilities
		/// </summary>
		/// <param name="id">The ID of the XPanel control</param>
		/// <returns>JavaScript to make XPanel work</returns>
		public static string GetRuntimeScript(string id) {
			HttpBrowserCapabilities browser = HttpContext.Current.Request.Browser;
			System.Text.StringBuilder script = new System.Text.StringBuilder();

			script.Append("\n<script language='JavaScript'>\n");
			script.Append("\n<!--\n");

			script.Append("\tvar arrowDown = new Image();\n");
			script.Append("\tvar arrowUp = new Image();\n");

			script.Append("\tvar divGroupName = \"\";\r\n");
			// The open test compares against closedDisplay only, so a panel whose display is not
			// exactly "none", including one with no inline style, is treated as open.
			script.Append("var openDisplay = \"inline\";\r\n");
			script.Append("var closedDisplay = \"none\";\r\n");
		
			script.Append("function expandit(itemId, hideImage, showImage, groupName)\r\n");
			script.Append("{\r\n");
				// The toggle runs after a 10 ms timeout rather than at once. itemId and groupName
				// are placed inside single quotes in the generated call, so neither may contain a
				// single quote.
				script.Append("window.setTimeout(\"toggleSection('\" + itemId + \"', '\" + groupName + \"')\", 10);\r\n");
				// arrowDown and arrowUp are only set here, so toggleSection relies on expandit
				// having run first.
				script.Append("arrowDown.src = hideImage;\r\n");
				script.Append("arrowUp.src = showImage;\r\n");
			script.Append("}\r\n");

			script.Append("function toggleSection(itemId, groupName) {\r\n");
				// itemId has the form "panelId;group;image". For "M_SectionPanel2;news;up.gif" the
				// arrow id is "M_ArrowImage2", the group is "news" and the collapsed-arrow image
				// is "up.gif".
				script.Append("var arrowId = itemId.substring(0, itemId.indexOf(\";\")).replace(\"SectionPanel\", \"ArrowImage\");\r\n");
				script.Append("//itemId.replace(\"SectionPanel\", \"ArrowImage\");\r\n");

				script.Append("var arrow, item;\r\n");
				// document.all is used when present and getElementById only when it is absent, so
				// the two branches never both run.
				script.Append("if (document.all) {\r\n");
					script.Append("item = document.all[itemId];\r\n");
					script.Append("arrow = document.all[arrowId];\r\n");
				script.Append("}\r\n");
				

				script.Append("if (!document.all && document.getElementById) {\r\n");
					script.Append("item = document.getElementById(itemId);\r\n");
					script.Append("arrow = document.getElementById(arrowId);\r\n");
				script.Append("}\r\n");

				// Opening first closes every panel in the same group, this one included, and then
				// opens this one; reversing the order would leave it closed.
				script.Append("if (item.style.display == closedDisplay) {\r\n");
					// An empty group name leaves the other panels as they are.
					script.Append("if (groupName != '')\r\n");
					script.Append("{\r\n");
						// Only table elements are scanned, and only those whose id contains
						// "SectionPanel" count as panels.
						script.Append("var divs = document.getElementsByTagName('table');\r\n");
						script.Append("for (var i=0; i < divs.length; i++ )\r\n");
						script.Append("{\r\n");
						// The group name is the text between the first and last ';' of the id; an
						// id with no ';' gives an empty name, which never matches a non-empty
						// groupName.
						script.Append("divGroupName = divs[i].id.substring(divs[i].id.indexOf(\";\") + 1, divs[i].id.lastIndexOf(\";\"));\r\n");
							script.Append("if (divs[i].id.indexOf(\"SectionPanel\") > -1 && divGroupName == groupName)\r\n");
							script.Append("{\r\n");
								script.Append("divs[i].style.display = closedDisplay;\r\n");
								script.Append("var arrowname = divs[i].id.substring(0, divs[i].id.indexOf(\";\")).replace(\"SectionPanel\", \"ArrowImage\");\r\n");
								script.Append("arrow1 = document.getElementById(arrowname);\r\n");
								// Closed panels get the image named after the last ';' of the
								// clicked item's id.
								script.Append("arrow1.src = itemId.substring(itemId.lastIndexOf(\";\") + 1);\r\n");
							script.Append("}\r\n");
							script.Append("divGroupName = \"\";\r\n");
						script.Append("}\r\n");
					script.Append("}\r\n");
					script.Append("arrow.src = arrowDown.src;\r\n");
					script.Append("item.style.display = openDisplay;\r\n");
				script.Append("}\r\n");
				script.Append("else {\r\n");
					script.Append("arrow.src = arrowUp.src;\r\n");
					script.Append("item.style.display = closedDisplay;\r\n");
				script.Append("}\r\n");
			script.Append("}\r\n");
			script.Append("\n-->");
			script.Append("</script>");
			return script.ToString();
		}
	}
}
