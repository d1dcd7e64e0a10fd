<%@ Page Language="C#" Inherits="MenuItemSetting_listMenuItem" %>
<form id="frmMenuItemSetting" runat="server">
    <asp:Label ID="Label1" runat="server" />
    <div id="result" runat="server"></div>
</form>
