/*
 * Whether an XPanel's item table starts visible or hidden when rendered.
 */
namespace GarviLio.Controls.XPanel
{
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public enum State
	{
		Collapsed,
		Expanded
	};
}
