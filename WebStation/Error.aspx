<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <title>WebStation</title>
</head>
<body>
    <p>Error <%= Server.HtmlEncode(Request.QueryString["errorID"]) %></p>
    <p><a href="Login.aspx">Login</a></p>
</body>
</html>
