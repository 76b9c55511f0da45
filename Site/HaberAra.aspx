<%@ Page Language="C#" MasterPageFile="~/Home.master" CodeFile="HaberAra.aspx.cs" Inherits="HaberAra" %>
<asp:Content ContentPlaceHolderID="icerik" runat="server">
<h1><asp:Literal ID="LtrStrArama" runat="server" /></h1>
<p><asp:Literal ID="AramaSonuc" runat="server" /></p>
<asp:DataList ID="DlHaber" runat="server"><ItemTemplate><a href="<%# Uri.EscapeDataString(Eval("Baslik").ToString()) %>_haberi_<%# Eval("HaberId") %>.html"><%# Eval("Baslik") %></a></ItemTemplate></asp:DataList>
</asp:Content>
