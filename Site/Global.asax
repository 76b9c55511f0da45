<%@ Application Language="C#" %>
<%@ Import Namespace="System.Web.Routing" %>
<script runat="server">
        /// <summary>
        /// Runs once per application start, so the routes are registered a single time and shared
        /// by every request.
        /// </summary>
        void Application_Start(object sender, EventArgs e)
        {
            //Uygulama başlatıldığında bu metoda ulaşılacak
            //route tanımları burada toplu olarak yapılır
            RoutingAyarlari(RouteTable.Routes);
        }

        void RoutingAyarlari(RouteCollection routes)
        {
            // Routes are tried in the order they are added, and the first match wins. The search
            // pattern accepts almost any name ending in "_sonuclari.html", so the more specific
            // patterns must stay above it.
            routes.MapPageRoute("haberdetay", //route ismi
                                "{Baslik}_haberi_{HaberId}.html", //url eşleşmesini belirtme
                                "~/HaberDetay.aspx"); //istenen adresin yönlendirme hedefi
            routes.MapPageRoute("kategori", //route ismi
                                "kategori_{KategoriAdi}_{KategoriId}.html", //url eşleşmesini belirtme
                                "~/Kategori.aspx"); //istenen adresin yönlendirme hedefi
            routes.MapPageRoute("aramasayfasi", //route ismi
                                "{str}_sonuclari.html", //url eşleşmesini belirtme
                                "~/HaberAra.aspx"); //istenen adresin yönlendirme hedefi
            routes.MapPageRoute("yazidetay", //route ismi
                                "{yazi}_yazisi_{YaziId}.html", //url eşleşmesini belirtme
                                "~/YaziDetay.aspx"); //istenen adresin yönlendirme hedefi
            // This address has no parameters and matches only this exact name.
            routes.MapPageRoute("fotogaleri", //route ismi
                                "fotogaleri.html", //url eşleşmesini belirtme
                                "~/FotoGaleri.aspx"); //istenen adresin yönlendirme hedefi
        }

        void Application_End(object sender, EventArgs e)
        {
            //  Uygulama kapatıldığında çalışan kod
        }

        void Application_Error(object sender, EventArgs e)
        {
            // Apllication tarafında tetiklenen hataları yakaladığımız odak.
        }

        void Session_Start(object sender, EventArgs e)
        {
            // Yeni bir oturum(Session) başladığında kodu Bu metot içnde çalıştırırız.
        }

        void Session_End(object sender, EventArgs e)
        {
            // Oturum(Session) kapatıldığında çalışan kod.
            // NOT: Sadece sessionstate modu InProc olduğunda çalışacaktır.
        }
</script>
