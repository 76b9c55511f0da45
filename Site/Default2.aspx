<%@ Page Language="C#" MasterPageFile="~/Kontrol/Kontrol.Master" CodeFile="Default2.aspx.cs" Inherits="Default2" %>
<asp:Content ContentPlaceHolderID="icerik" runat="server"><h1>Yönetim</h1></asp:Content>
