<%@ Page Language="C#" MasterPageFile="~/Home.master" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<asp:Content ContentPlaceHolderID="icerik" runat="server">
<asp:Repeater ID="RpKat" runat="server" OnItemDataBound="althaber"><ItemTemplate>
<h2><a href="kategori_<%# Uri.EscapeDataString(Eval("KategoriAdi").ToString()) %>_<%# Eval("KategoriId") %>.html"><%# Eval("KategoriAdi") %></a></h2>
<asp:DataList ID="DlHaber" runat="server"><ItemTemplate><a href="<%# Uri.EscapeDataString(Eval("Baslik").ToString()) %>_haberi_<%# Eval("HaberId") %>.html"><%# Eval("Baslik") %></a></ItemTemplate></asp:DataList>
</ItemTemplate></asp:Repeater>
</asp:Content>
