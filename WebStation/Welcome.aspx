<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="WebStation.BasePage" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        CheckLoginStatus();
    }
</script>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <ws:CustomLabelControl ID="lblWelcome" runat="server" CustomLabelID="1" EnableViewState="false" />
    <% if (Session["AlertNoAccess"] != null) { Session.Remove("AlertNoAccess"); %>
    <p><%= GetGlobalResourceObject("AppResource", "NoAccess") %></p>
    <% } %>
</asp:Content>
