// Asks the site that test.sh starts on a fresh copy of Site/App_Data/Haber.sql.
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class SiteTests
{
    /// <summary>
    /// Redirects are not followed, so tests can read the 302 status and its Location header
    /// themselves.
    /// </summary>
    static readonly HttpClient Site = new(new HttpClientHandler { AllowAutoRedirect = false })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/"),
        Timeout = TimeSpan.FromMinutes(2)
    };
    /// <summary>
    /// Static, so it survives the new instance xUnit makes per test. It counts comments posted so
    /// far, letting the admin check expect the 2 seeded pending comments plus these.
    /// </summary>
    static int gonderilenYorum;

    /// <summary>
    /// GETs the page and copies every hidden ASP.NET field named "__…" with its value. The extra
    /// fields, read as name/value pairs, are appended and the form is posted back to the same path.
    /// An odd number of fields leaves a one-item chunk, and f[1] then throws.
    /// </summary>
    static async Task<HttpResponseMessage> PostBack(string path, params string[] fields)
    {
        var html = await Site.GetStringAsync(path);
        var form = Regex.Matches(html, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .Select(m => KeyValuePair.Create(m.Groups[1].Value, m.Groups[2].Value))
            .Concat(fields.Chunk(2).Select(f => KeyValuePair.Create(f[0], f[1])));
        return await Site.PostAsync(path, new FormUrlEncodedContent(form));
    }

    [Fact]
    public async Task SiteCercevesi_MenulerSiraylaAramaSonucSayfasina()
    {
        var html = await Site.GetStringAsync("YazarGirisi.aspx");
        Assert.Equal(3, Regex.Matches(html, "kategori_Ekonomi_2.html\">Ekonomi<").Count);
        // Line endings are removed so "." can match across lines, checking the category order
        // Ekonomi, Spor, Kültür.
        Assert.Matches("Ekonomi_2.*Spor_1.*K%C3%BClt%C3%BCr_3", html.ReplaceLineEndings(""));
        // An image button is posted as its .x/.y click coordinates. The search term is expected
        // back URL-encoded in the redirect.
        var sonuc = await PostBack("Default.aspx", "ctl00$TxtArama", "milli takım", "ctl00$ImageButton1.x", "1", "ctl00$ImageButton1.y", "1");
        Assert.Equal("/milli%20tak%C4%B1m_sonuclari.html", sonuc.Headers.Location.OriginalString);
    }

    [Fact]
    public async Task AnaSayfa_HerKategoriEnFazlaUcHaberle()
    {
        var html = await Site.GetStringAsync("Default.aspx");
        Assert.Contains("<h2><a href=\"kategori_Spor_1.html\">Spor</a></h2>", html);
        Assert.Contains("<a href=\"Derbi%20berabere%20bitti_haberi_1.html\">Derbi berabere bitti</a>", html);
        // Item 3 is expected on the page while item 4 is left out, and item 6 still appears.
        Assert.Contains("_haberi_3.html", html);
        Assert.DoesNotContain("_haberi_4.html", html);
        Assert.Contains("_haberi_6.html", html);
    }

    [Fact]
    public async Task Kategori_AdiVeHaberleriYoksaUyari()
    {
        var spor = await Site.GetStringAsync("kategori_Spor_1.html");
        Assert.Contains("<h1>Spor</h1>", spor);
        Assert.Contains(">Voleybolda şampiyon belli oldu</a>", spor);
        Assert.DoesNotContain("_haberi_5.html", spor);
        var kultur = await Site.GetStringAsync("kategori_K%C3%BClt%C3%BCr_3.html");
        Assert.Contains("<h1>Bu Kategoride Haber Bulunmamaktadır.</h1>", kultur);
    }

    [Fact]
    public async Task HaberDetay_HaberVeYorumlari()
    {
        // The text before "_haberi_" differs from the title here and is arbitrary in other tests,
        // so only the number is expected to pick the item.
        var html = await Site.GetStringAsync("Derbi_haberi_1.html");
        Assert.Contains("<h1>Derbi berabere bitti</h1>", html);
        Assert.Contains("<img src=\"HaberResimleri/150/bos.gif\"align=\"left\"hspace=\"5\"/>Kadıköy'deki maç golsüz sona erdi.", html);
        Assert.Contains("Tarih: 2026-12-01 10:00 Okunma: 120", html);
        Assert.Contains("<b>Ali Yılmaz</b> 2026-12-01 12:00<br />Çok çekişmeli bir maçtı.", html);
        Assert.Contains("Bu habere henüz yorum yapılmamış.", await Site.GetStringAsync("x_haberi_3.html"));
    }

    [Theory]
    [InlineData("x_haberi_99.html")]
    [InlineData("x_haberi_abc.html")]
    public async Task HaberDetay_BilinmeyenHaberAnaSayfaya(string path)
    {
        var cevap = await Site.GetAsync(path);
        Assert.Equal(HttpStatusCode.Found, cevap.StatusCode);
        Assert.Equal("/Default.aspx", cevap.Headers.Location.OriginalString);
    }

    [Fact]
    public async Task Yorum_OnaysizKaydedilirFormGizlenir()
    {
        // 400 × 13 characters gives a 5,200-character comment, checked below to come back in full.
        var uzunYorum = string.Concat(Enumerable.Repeat("Güzel haber. ", 400));
        var cevap = await PostBack("x_haberi_6.html", "ctl00$icerik$TxtYorumAdSoyad", "Can Öz", "ctl00$icerik$TxtYorumicerik", uzunYorum, "ctl00$icerik$BtnYorumGonder", "Gönder");
        // Counted straight after the post, so a later failed assertion does not leave the count
        // behind the database.
        gonderilenYorum++;
        var html = await cevap.Content.ReadAsStringAsync();
        Assert.Contains("Yorumunuz onaylandıktan görünecektir.", html);
        Assert.DoesNotContain("TxtYorumicerik", html);
        var haber = await Site.GetStringAsync("x_haberi_6.html");
        // Although the message speaks of approval, the new comment is expected on the news page at
        // once.
        Assert.Contains("<b>Can Öz</b>", haber);
        Assert.Contains(uzunYorum, haber);
        // Checks the pending count again, now 2 plus every comment posted.
        await AdminCercevesi_OnayBekleyenYorumSayisi();
    }

    [Fact]
    public async Task AdminCercevesi_OnayBekleyenYorumSayisi()
    {
        var html = await Site.GetStringAsync("Default2.aspx");
        Assert.Contains("Admin Menü", html);
        Assert.Contains("Yorum Yönetimi (" + (2 + gonderilenYorum) + ")", html);
    }

    [Theory]
    [InlineData("Borsa_sonuclari.html", "Borsa Arama Sonuçları", "1 Adet Uygun Sonuç Bulunmuştur")]
    [InlineData("ekonomi%27--_sonuclari.html", "ekonomi Arama Sonuçları", "_haberi_6.html")]
    [InlineData("Enflasyonn_sonuclari.html", "Enflasyonn Arama", "Bunu mu aramıştınız: <u style='color:red'>Enflasyon rakamları açıklandı</u>")]
    [InlineData("zzqq_sonuclari.html", "zzqq Arama", "zzqq Aramanıza uygun sonuç bulunamadı.")]
    public async Task Arama_SonucOneriVeyaYok(string path, string baslik, string sonuc)
    {
        var html = await Site.GetStringAsync(path);
        Assert.Contains(baslik, html);
        Assert.Contains(sonuc, html);
    }

    [Fact]
    public async Task YazarGirisi_SiteCercevesinde()
    {
        var html = await Site.GetStringAsync("YazarGirisi.aspx");
        Assert.Contains("<h1>Yazar Girişi</h1>", html);
        Assert.Contains("name=\"ctl00$TxtArama\"", html);
    }
}
