<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="WebStation.Holidays.Holidays" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <input type="hidden" id="SilverlightError" runat="server" />
    <script type="text/javascript">
        function ResizeSilverlight() {
            var host = document.getElementById('HolidaysHost');
            host.style.height = (window.innerHeight - host.offsetTop) + 'px';
        }
        function onSilverlightError(sender, args) {
            document.getElementById('<%= SilverlightError.ClientID %>').value = args.ErrorMessage;
        }
    </script>
    <object id="HolidaysHost" data="data:application/x-silverlight-2," type="application/x-silverlight-2" width="100%" height="100%">
        <param name="source" value="../ClientBin/Pelreria.Silverlight.Holidays.xap" />
        <param name="onError" value="onSilverlightError" />
        <param id="SilverLightInitParams" name="initParams" value="" runat="server" />
    </object>
</asp:Content>
