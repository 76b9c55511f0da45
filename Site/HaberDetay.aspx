<%@ Page Language="C#" MasterPageFile="~/Home.master" CodeFile="HaberDetay.aspx.cs" Inherits="HaberDetay" %>
<asp:Content ContentPlaceHolderID="icerik" runat="server">
<h1><asp:Literal ID="LtrBaslik" runat="server" /></h1>
<p><asp:Literal ID="LtrDetayResim" runat="server" /></p>
<p>Tarih: <asp:Literal ID="LtrTarih" runat="server" /> Okunma: <asp:Literal ID="LtrHit" runat="server" /></p>
<h2>Yorumlar</h2>
<asp:DataList ID="DLYorumlar" runat="server"><ItemTemplate><b><%# Eval("AdiSoyadi") %></b> <%# Eval("Tarihi") %><br /><%# Eval("Yorumu") %></ItemTemplate></asp:DataList>
<asp:Literal ID="YorumBilgi" runat="server" />
<asp:Panel ID="YorumPaneli" runat="server">
Adınız Soyadınız: <asp:TextBox ID="TxtYorumAdSoyad" runat="server" /><br />
Yorumunuz: <asp:TextBox ID="TxtYorumicerik" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="BtnYorumGonder" runat="server" Text="Gönder" OnClick="BtnYorumGonder_Click" />
</asp:Panel>
<asp:Label ID="LblYorumBilgisi" runat="server" />
</asp:Content>
