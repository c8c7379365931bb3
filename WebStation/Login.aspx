<%@ Page Language="C#" Inherits="WebStation.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>WebStation</title>
</head>
<body>
    <form id="LoginForm" runat="server">
        <asp:TextBox ID="txtUserName" runat="server" />
        <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        <asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
        <asp:Label ID="lblError" runat="server" />
    </form>
</body>
</html>
