<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="WebStation.BasePage" %>
<%@ Import Namespace="System.Threading" %>
<%@ Import Namespace="Pelreria.Util.Context" %>
<%@ Import Namespace="Pelreria.Util.EntraPass.Elevator" %>
<%@ Import Namespace="Pelreria.Util.EntraPass.Relay" %>
<%-- The example of the elevator and relay controls, linked from no menu: for the logged-in operator,
     ControlsExample.aspx?elevator=ID&relay=ID shows that elevator door and that relay in their state. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        CheckLoginStatus();
        UserContext uc = (UserContext)Session["CurrentUser"];
        Doors.Controls.Add(new ElevatorControl(uc, Thread.CurrentThread.CurrentUICulture) { PkData = Request.QueryString["elevator"] });
        Doors.Controls.Add(new RelayControl(uc, Thread.CurrentThread.CurrentUICulture) { PkData = Request.QueryString["relay"] });
    }
</script>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:PlaceHolder ID="Doors" runat="server" />
</asp:Content>
