<%@ Page MasterPageFile="Site.master" CodeFile="TimeSheet.aspx.cs" Inherits="Timesheet" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:HiddenField ID="hdftxtDate" runat="server" />
<asp:HiddenField ID="hdfWorkItemID" runat="server" />
</asp:Content>
