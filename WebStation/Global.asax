<%@ Application Language="C#" Inherits="WebStation.Global" %>
