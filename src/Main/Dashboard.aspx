<%@ Page Language="C#" Inherits="ISCMS.Main.Dashboard" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>ISCMS dashboard</title>
</head>
<body>
    <form id="form" runat="server">
        Segment <asp:DropDownList ID="Segment" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Filter_Changed" />
        Measure <asp:DropDownList ID="Measure" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Filter_Changed" />
        Chart name <asp:TextBox ID="ChartName" runat="server" Columns="45" />
        Goods <asp:DropDownList ID="GoodsList" runat="server" />
        Period <asp:DropDownList ID="Period" runat="server">
            <asp:ListItem>Monthly</asp:ListItem>
            <asp:ListItem>1st Quarter</asp:ListItem>
            <asp:ListItem>2nd Quarter</asp:ListItem>
            <asp:ListItem>3rd Quarter</asp:ListItem>
            <asp:ListItem>4th Quarter</asp:ListItem>
            <asp:ListItem>1st Semi Annual</asp:ListItem>
            <asp:ListItem>2nd Semi Annual</asp:ListItem>
            <asp:ListItem>Annual</asp:ListItem>
        </asp:DropDownList>
        Month <asp:DropDownList ID="Month" runat="server" />
        Year <asp:TextBox ID="Year" runat="server" Columns="4" />
        <asp:Button ID="Show" runat="server" Text="Show" OnClick="Show_Click" />
        <asp:PlaceHolder ID="ChartHolder" runat="server" />
    </form>
</body>
</html>
