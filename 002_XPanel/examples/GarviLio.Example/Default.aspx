<%@ Page Language="C#" %>
<%@ Register TagPrefix="gl" Namespace="GarviLio.Controls.XPanel" Assembly="GarviLio" %>
<html>
<head><title>XPanel example</title></head>
<body>
<form runat="server">
    <gl:XPanel ID="Nav" runat="server" GroupName="main" HeaderText="Navigation"
        HideImageUrl="up.gif" ShowImageUrl="down.gif" NewImageUrl="new.gif">
        <MenuItem Text="Home" NavigateUrl="Default.aspx" Target="_self" />
        <MenuItem Text="News" NavigateUrl="news.aspx" ShowNewImage="true" />
    </gl:XPanel>
    <gl:XPanel ID="Help" runat="server" GroupName="main" HeaderText="Help"
        HideImageUrl="up.gif" ShowImageUrl="down.gif" State="Collapsed">
        <MenuItem Text="Contact" NavigateUrl="contact.aspx" Target="_blank" />
    </gl:XPanel>
</form>
</body>
</html>
