<%@ WebHandler Language="C#" Class="Pelreria.Util.Web.ImageHandlerCS" %>
