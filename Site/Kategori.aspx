<%@ Page Language="C#" MasterPageFile="~/Home.master" CodeFile="Kategori.aspx.cs" Inherits="Kategori" %>
<asp:Content ContentPlaceHolderID="icerik" runat="server">
<h1><asp:Literal ID="LtrlKategoriAdi" runat="server" /></h1>
<asp:DataList ID="DlHaber" runat="server"><ItemTemplate><a href="<%# Uri.EscapeDataString(Eval("Baslik").ToString()) %>_haberi_<%# Eval("HaberId") %>.html"><%# Eval("Baslik") %></a></ItemTemplate></asp:DataList>
</asp:Content>
