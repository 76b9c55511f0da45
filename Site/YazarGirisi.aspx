<%@ Page Language="C#" MasterPageFile="~/Home.master" CodeFile="YazarGirisi.aspx.cs" Inherits="YazarGirisi" %>
<asp:Content ContentPlaceHolderID="icerik" runat="server"><h1>Yazar Girişi</h1></asp:Content>
