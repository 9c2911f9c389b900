/*
 * Renders a collapsible menu panel as nested HTML tables: a header row with a title link and an
 * optional arrow image, then a row holding a body table of item links. Items come either from
 * markup, through AddParsedSubObject, or from AddMenuItem in code, and both paths fill the one
 * MenuItems collection. Render clears ChildControlsCreated so CreateChildControls builds the
 * tables from the current property values each time the control is drawn, including in the
 * designer. Both header links call the client function expandit, whose script block is registered
 * once per page at run time.
 */
namespace GarviLio.Controls.XPanel
{
    using System;
    using System.Drawing.Design;
    using System.Drawing;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Web.UI.HtmlControls;
    using Image = System.Web.UI.WebControls.Image;

	/// <summary>
	/// ParseChildren(false) makes the page parser treat inner tags as controls built through
	/// MenuItemBuilder, so MenuItem tags reach AddParsedSubObject instead of being set as
	/// properties.
	/// </summary>
	[
	Designer(typeof(GarviLio.Controls.XPanel.Design.XPanelDesigner)),
	ToolboxData("<{0}:XPanel runat=server></{0}:XPanel>"),
	DefaultProperty("HeaderText"),
	ControlBuilder(typeof(GarviLio.Controls.XPanel.Design.MenuItemBuilder)),
	ParseChildren(false),
	PersistChildren(false)
	]
	public class XPanel: WebControl, INamingContainer
	{
		protected Label MainScriptLabel;

		private const string menuName = "RightNavigationMenu";

		private const string javaScriptVoid = "javascript:void(0)";

		private string hideImageUrl = null;
		private string showImageUrl = null;
		private string newImageUrl = null;
		private string headerText;
		private MenuItems menuItems;
		/// <summary>
		/// The implicit int conversion gives 184 pixels, which CreateChildControls writes to the
		/// outer table as "184px".
		/// </summary>
		private Unit width = 184;
		private FontInfo headerFont;
		private Color headerBackColor = System.Drawing.ColorTranslator.FromHtml("#6699cc");
		private Color headerForeColor = Color.White;
		private Color borderColor = Color.Black;
		private BorderStyle borderStyle = BorderStyle.NotSet;
		private Unit borderWidth = Unit.Empty;
		private string groupName = null;
		/// <summary>
		/// These settings live in plain fields, not view state, so a value set from code lasts only
		/// for the current request unless it is set again.
		/// </summary>
		private State state = State.Expanded;

		public XPanel()
		{
			// MenuItems has no setter, so this instance is the only collection the control ever
			// uses.
			this.menuItems = new MenuItems();
		}

		//Render the XPanel to the page
		protected override void Render(HtmlTextWriter writer)
		{
			// Clearing the flag forces EnsureChildControls to call CreateChildControls again, so
			// the markup reflects property changes made after any earlier build.
			this.ChildControlsCreated = false;
			this.EnsureChildControls();
			base.Render(writer);
		}

		//Add a MenuItem to the Items on the collection.
		public void AddMenuItem(string text, string url, TargetType urlTarget)
		{
			this.MenuItems.Add(new MenuItem(text, url, urlTarget));
		}

		protected override void AddParsedSubObject(object obj)
		{
			// Markup children that are not MenuItem objects, such as literal text, go to the base
			// handling.
			MenuItem item = obj as MenuItem;

			if (null != item)
				this.MenuItems.Add(item);
			else
				base.AddParsedSubObject(obj);
		}

		protected override void CreateChildControls()
		{
			base.CreateChildControls();
			HtmlTableRow row = null;
			HtmlTableCell cell = null;
			HtmlTable moreinfoTable = null;
			HtmlTable basetable = null;

			// Embeds the group name and show-image URL in the body table's ID; with GroupName "g1"
			// and ShowImageUrl "show.gif" it becomes "SectionPanel;g1;show.gif", and null values
			// concatenate as empty text.
			string id = "SectionPanel;" + this.GroupName + ";"+ this.ShowImageUrl;

			string text = this.HeaderText;

			// At run time an empty header stays empty and the title link shows only a non-breaking
			// space; at design time the control ID in brackets is shown instead.
			if (text == null || text.Length == 0)
			{
				if (this.IsDesignTime)
					text = "[" + this.ID + "]";
			}

			basetable = new HtmlTable();
			basetable.CellPadding = 0;
			basetable.CellSpacing = 0;
			basetable.Width = this.Width.ToString();
			basetable.Border = 0;
			basetable.ID = "MenuSection";

			// Only a real style writes a border; with BorderWidth 2 and Solid, each side gets "2px
			// Solid", taking just the numeric Value of the Unit and appending px. An empty
			// BorderWidth gives "0px".
			if (this.BorderStyle != BorderStyle.NotSet && this.BorderStyle !=BorderStyle.None)
			{
				basetable.Attributes.Add("style", "BORDER-RIGHT: " + this.BorderWidth.Value + "px " + this.BorderStyle.ToString() + "; BORDER-TOP: " + this.BorderWidth.Value + "px " + this.BorderStyle.ToString() + "; BORDER-LEFT: " + this.BorderWidth.Value + "px " + this.BorderStyle.ToString() + "; BORDER-BOTTOM: " + this.BorderWidth.Value + "px " + this.BorderStyle.ToString());
				basetable.BorderColor = System.Drawing.ColorTranslator.ToHtml(this.BorderColor);
			}

			row = new HtmlTableRow();
			basetable.Rows.Add(row);

			//Create a title row first
			cell = new HtmlTableCell();
			// The header row is split 95/5 between the title cell and the arrow cell, both painted
			// with HeaderBackColor.
			cell.Width = "95%";
			cell.Height = "19";
			cell.BgColor = System.Drawing.ColorTranslator.ToHtml(this.HeaderBackColor);

			//Create a menu table to hold the menu items and get displayed on the bottom row
			moreinfoTable = new HtmlTable();
			moreinfoTable.ID = id;
			moreinfoTable.Border = 0; moreinfoTable.CellPadding = 0; moreinfoTable.CellSpacing = 0;
			moreinfoTable.Width = "100%";

			//Menu text
			HyperLink titleHyperLink = new HyperLink();
			titleHyperLink.Width = Unit.Percentage(100);
			titleHyperLink.EnableViewState = false;
			titleHyperLink.Text = "&nbsp;" + text;
			titleHyperLink.ForeColor = this.HeaderForeColor;
			// Each font field is copied one by one from HeaderFont, which defaults to the
			// control's own Font.
			titleHyperLink.Font.Bold = this.HeaderFont.Bold;
			titleHyperLink.Font.Italic = this.HeaderFont.Italic;
			titleHyperLink.Font.Name = this.HeaderFont.Name;
			titleHyperLink.Font.Size = this.HeaderFont.Size;
			titleHyperLink.Font.Strikeout = this.HeaderFont.Strikeout;
			titleHyperLink.Font.Underline = this.HeaderFont.Underline;
			// The href does nothing on click, so the onclick handler alone drives the behaviour.
			titleHyperLink.Attributes["href"] = javaScriptVoid;

			titleHyperLink.Style.Add("text-decoration","none");

			// The client ID is built by hand from the inner table's ID, because the table is not in
			// the control tree yet and an early ClientID may be kept (Mono does); this prefix
			// matches the ID it gets once rendered inside this naming container.
			titleHyperLink.Attributes["onclick"] = "expandit('" + this.ClientID + "_" + moreinfoTable.ID + "', '" + this.HideImageUrl + "', '" + this.ShowImageUrl + "', '" + this.GroupName + "')";

			cell.Controls.Add(titleHyperLink);
			row.Cells.Add(cell);

			//Arrow image
			cell = new HtmlTableCell();
			cell.Width = "5%";
			cell.Height = "19";
			cell.Align = "Right";
			cell.BgColor = System.Drawing.ColorTranslator.ToHtml(this.HeaderBackColor);
			cell.NoWrap = true;

			// The arrow link is added only when a hide image is set; otherwise the 5% cell stays
			// empty.
			if (this.HideImageUrl != null && this.HideImageUrl.Length > 0)
			{
				Image arrowImage = new Image();
				arrowImage.ID = "ArrowImage";
				// An expanded panel shows the hide image and a collapsed one the show image,
				// matching the initial display of the body table.
				if (this.State == State.Expanded)
					arrowImage.ImageUrl = this.HideImageUrl;
				else
					arrowImage.ImageUrl = this.ShowImageUrl;
				HyperLink arrowHyperLink = new HyperLink();
				arrowHyperLink.Attributes["href"] = javaScriptVoid;
				// The same expandit call as the title link, with the same arguments.
				arrowHyperLink.Attributes["onClick"] =  "expandit('" + this.ClientID + "_" + moreinfoTable.ID + "', '" + this.HideImageUrl + "', '" + this.ShowImageUrl + "', '" + this.GroupName + "')";
				arrowHyperLink.Text = "Hello";
				arrowHyperLink.Controls.Add(arrowImage);
				cell.Controls.Add(arrowHyperLink);
			}

			row.Cells.Add(cell);
			row = new HtmlTableRow();
			basetable.Rows.Add(row);
			cell = new HtmlTableCell();
			// The single cell spans the header columns so the body table takes the full panel
			// width.
			cell.ColSpan = 3;
			cell.BgColor="#ffffff";
			cell.Height = "1px";
			cell.Width = "100%";

			// The starting visibility comes from State; any change after that happens on the
			// client.
			if (this.State == State.Expanded)
				moreinfoTable.Attributes["style"] = "display:inline";
			else
				moreinfoTable.Attributes["style"] = "display:none";

			cell.Controls.Add(moreinfoTable);
			row.Cells.Add(cell);

			if (null != menuItems)
			{
				// Each item becomes one row: a 2% cell for its optional icon and a 98% cell for
				// its link, both using the item's BackColor and CssClass.
				foreach (MenuItem item  in menuItems)
				{
					row = new HtmlTableRow();
					moreinfoTable.Rows.Add(row);
					cell = new HtmlTableCell();
					cell.Width = "2%";
					cell.BgColor = System.Drawing.ColorTranslator.ToHtml(item.BackColor);
					if(item.CssClass!=null && item.CssClass.Length>0)
						cell.Attributes.Add("class",item.CssClass);

					if (item.ImageUrl != null && item.ImageUrl.Length > 0)
					{
						Image itemImage = new Image();
						itemImage.ImageUrl = item.ImageUrl;
						itemImage.ImageAlign = ImageAlign.Middle;
						cell.Controls.Add(itemImage);
					}

					cell.Controls.Add(new LiteralControl("&nbsp;"));
					row.Controls.Add(cell);
					cell = new HtmlTableCell();
					cell.Width = "98%";
					cell.BgColor = System.Drawing.ColorTranslator.ToHtml(item.BackColor);
					if(item.CssClass!=null && item.CssClass.Length>0)
						cell.Attributes.Add("class",item.CssClass);
					HyperLink menuItemHyperLink = new HyperLink();
					menuItemHyperLink.NavigateUrl = item.NavigateUrl;
					menuItemHyperLink.Text = item.Text;

					// Without a CSS class the item's own colour and font are copied to the link;
					// with one, the class alone styles it.
					if(item.CssClass==string.Empty || item.CssClass.Length==0 || item.CssClass==null)
					{
						menuItemHyperLink.ForeColor = item.ForeColor;
						menuItemHyperLink.Font.Bold = item.Font.Bold;
						menuItemHyperLink.Font.Italic = item.Font.Italic;
						menuItemHyperLink.Font.Name = item.Font.Name;
						menuItemHyperLink.Font.Size = item.Font.Size;
						menuItemHyperLink.Font.Strikeout = item.Font.Strikeout;
						menuItemHyperLink.Font.Underline = item.Font.Underline;
					}
					else
						menuItemHyperLink.CssClass = item.CssClass;

					switch (item.Target)
					{
						case TargetType._blank:
							menuItemHyperLink.Target = "_blank";
                            break;
                        case TargetType._parent:
                            menuItemHyperLink.Target = "_parent";
                            break;
                        case TargetType._self:
                            menuItemHyperLink.Target = "_self";
                            break;
                        case TargetType._top:
                            menuItemHyperLink.Target = "_top";
                            break;
                        // Any value outside the four named targets opens in a new window, like
                        // _blank.
                        default:
                            menuItemHyperLink.Target = "_blank";
                            break;
                    }

                    cell.Controls.Add(menuItemHyperLink);
					// The "new" marker image needs both a panel-wide NewImageUrl and the item's
					// ShowNewImage flag.
					if (this.NewImageUrl != null && item.ShowNewImage)
					{
						Image image = new Image();
						image.ImageUrl = this.NewImageUrl;
						image.ImageAlign = ImageAlign.AbsBottom;
						cell.Controls.Add(new LiteralControl("&nbsp;"));
						cell.Controls.Add(image);
					}
					row.Cells.Add(cell);
				}
			}

			this.Controls.Add(basetable);

			// The script is skipped at design time; at run time the fixed key "RuntimeScript"
			// means only the first XPanel on a page registers it, passing its own ID.
			if (!this.IsDesignTime)
			if (!this.Page.IsClientScriptBlockRegistered("RuntimeScript"))
			{
				this.Page.RegisterClientScriptBlock("RuntimeScript", Script.GetRuntimeScript(this.ID));
			}
		}

		[
		Category("Item"),
		DefaultValue("Items to display within the menu"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public MenuItems MenuItems
		{
			get { return this.menuItems; }
		}

		[
		Category("Appearance"),
		Description("Menu header text"),
		Bindable(true)
		]
		public string HeaderText
		{
			set { this.headerText = value; }
			get { return this.headerText; }
		}

		[
		Category("Appearance"),
		Description("Current visual state of the menu"),
		Bindable(true)
		]
		public State State
		{
			set { this.state = value; }
			get { return this.state; }
		}

        /// <summary>
        /// Kept in a private field rather than the base style; CreateChildControls reads it for the
        /// outer table width.
        /// </summary>
        public override Unit Width
        {
            set { this.width = value; }
            get { return this.width; }
        }

        [
		Category("Appearance"),
		Description("Url for the hide image"),
		Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
		Bindable(true)
		]
		public string HideImageUrl
		{
			set { this.hideImageUrl = value; }
			get { return this.hideImageUrl; }
		}

		[
		Category("Appearance"),
		Description("Url for the show image"),
		Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
		Bindable(true)
		]
		public string ShowImageUrl
		{
			set { this.showImageUrl = value; }
			get { return this.showImageUrl; }
		}

		[
		Category("Appearance"),
		Description("Url for the image to display for menu items designated as 'New'"),
		Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(UITypeEditor)),
		Bindable(true)
		]
		public string NewImageUrl
		{
			set { this.newImageUrl = value; }
			get { return this.newImageUrl; }
		}

		/// <summary>
		/// Hidden from the property grid because CreateChildControls builds its output from the
		/// header, item and border properties instead.
		/// </summary>
		[
		Browsable(false)
		]
		public override Unit Height
		{
			set { base.Height = value; }
			get { return base.Height; }
		}

		[
		Browsable(false)
		]
		public override string CssClass
		{
			set { base.CssClass = value; }
			get { return base.CssClass; }
		}

		[
		Browsable(false)
		]
		public override Color ForeColor
		{
			set { base.ForeColor = value; }
			get { return base.ForeColor; }
		}

		[
		Browsable(false)
		]
		public override FontInfo Font
		{
			get { return base.Font; }
		}

	  	[
		Browsable(false)
		]
		public override Color BackColor
		{
			set { base.BackColor = value; }
			get { return base.BackColor; }
		}

		[
		Category("Appearance"),
		Description("Color used for the menu header background"),
		DefaultValue(typeof(Color), "#6699cc"),
		Bindable(true)
		]
		public Color HeaderBackColor
		{
			set { this.headerBackColor = value; }
			get { return this.headerBackColor; }
		}

		[
		PersistenceMode(PersistenceMode.Attribute),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Appearance"),
		Description("Font used for the menu header"),
		Bindable(true)
		]
		public FontInfo HeaderFont
		{
			get
			{
				// Lazily falls back to the control's own FontInfo object, so until a separate font
				// is assigned, header font changes and Font changes affect the same object.
				if (this.headerFont == null)
					this.headerFont = base.Font;
				return this.headerFont;
			}

			set 
			{
				this.headerFont = value;
			}
		}

		[
		Category("Appearance"),
		Description("Color used for the menu header text"),
		DefaultValue(typeof(Color), "White"),
		Bindable(true)
		]
		public Color HeaderForeColor
		{
			set { this.headerForeColor = value; }
			get { return this.headerForeColor; }
		}

		[
		Category("Appearance"),
		Description("Color of the border of the menu"),
		DefaultValue(typeof(Color), "Black"),
		Browsable(true)
		]
		public override Color BorderColor
		{
			set { this.borderColor = value; }
			get { return this.borderColor; }
		}

		[
		Category("Appearance"),
		Description("Style of the menu border"), Browsable(true)
		]
		public override BorderStyle BorderStyle
		{
			set { this.borderStyle = value; }
			get { return this.borderStyle; }
		}

		[
		Category("Appearance"),
		Description("Width of the menu border"),
		DefaultValue(typeof(Unit), "Unit.Empty"),
		Browsable(true)
		]
		public override Unit BorderWidth
		{
			set { this.borderWidth = value; }
			get { return this.borderWidth; }
		}

		[
		Category("Behavior"),
		Description("Group that this XPanel belongs to"),
		DefaultValue(typeof(Unit), "Unit.Empty"),
		Browsable(true)
		]
		public string GroupName
		{
			set { this.groupName = value; }
			get { return this.groupName; }
		}

		protected virtual bool IsDesignTime
		{
			// Design time is detected by the absence of an HTTP context, which also decides the
			// header placeholder and script registration.
			get { return (this.Context == null); }
		}
	};
}
