/*
 * Text helpers: Temizle removes quotes, semicolons, angle brackets and "--", then trims.
 */
using System;

public static class ayarlar
{
    public static string Temizle(string metin)
    {
        foreach (string k in new string[] { "'", "\"", ";", "<", ">", "--" })
        {
            metin = metin.Replace(k, "");
        }
        return metin.Trim();
    }

    public static string sayikontrol(string metin)
    {
        int sayi;
        // "12" passes through unchanged, while "abc" or null gives "0".
        return int.TryParse(metin, out sayi) ? metin : "0";
    }
}
