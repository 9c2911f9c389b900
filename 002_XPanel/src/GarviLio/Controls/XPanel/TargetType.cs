namespace GarviLio.Controls.XPanel
{
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// Enumeration for the target of the link.
	/// </summary>
	public enum TargetType
	{
		/// <summary>
		/// XPanel maps each member to the HTML link target of the same name.
		/// </summary>
		_blank,
		_parent,
		_self,
		_top
	};
}
