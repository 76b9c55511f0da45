/*
 * Searches news by the route value Str, matching it anywhere in the title or the body, and binds
 * the matches to DlHaber with a count message. When nothing matches, DidYouMean looks for one
 * similar-sounding title to suggest, and otherwise reports that there are no results.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class HaberAra : System.Web.UI.Page
{
    Using system = new Using();
    string Str = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        Str = ayarlar.Temizle(RouteData.Values["Str"].ToString());

        LtrStrArama.Text = HttpUtility.HtmlEncode(Str) + " Arama Sonuçları";

        SqlConnection con = system.baglan();
        // The term is wrapped in % inside the SQL while still being passed as a parameter, so a
        // search for ekonomi becomes LIKE '%ekonomi%'.
        SqlCommand cmd = new SqlCommand("Select * from Haber Where Baslik like '%' + @Str + '%' or Detay like '%' + @Str + '%'", con);
        cmd.Parameters.AddWithValue("@Str", Str);
        SqlDataAdapter sqp = new SqlDataAdapter(cmd);
        DataTable dt = new DataTable();
        sqp.Fill(dt);
        cmd.Dispose();
        con.Close();
        if (dt !=null && dt.Rows.Count>0)

        {
            DlHaber.DataSource = dt;
            DlHaber.DataBind();
            AramaSonuc.Text = dt.Rows.Count + " Adet Uygun Sonuç Bulunmuştur";


        }
        else

        {
            // DidYouMean sets the status text, then the list is bound to null so that it renders
            // no rows.
            DidYouMean(Str);
            DlHaber.DataSource = null;
            DlHaber.DataBind();
        }

    }
    public void DidYouMean(string keyword)



    {
        Str = ayarlar.Temizle(RouteData.Values["Str"].ToString());
        SqlConnection con = system.baglan();
        SqlCommand cmd=new SqlCommand();
        // DIFFERENCE compares the SOUNDEX codes of the two strings and gives a score from 0 to 4;
        // requiring 3 or more keeps only close-sounding titles, and top 1 gives a single
        // suggestion.
        cmd.CommandText = "Select top 1 * from Haber Where DIFFERENCE(Baslik, @Keyword) >=3";
        cmd.Parameters.AddWithValue("@Keyword", keyword);
        cmd.Connection = con;
        SqlDataAdapter sqp=new SqlDataAdapter(cmd);
        DataTable ds=new DataTable();
        sqp.Fill(ds);
        cmd.Dispose();
        con.Close();
        if (ds!=null && ds.Rows.Count>0)

        {
            AramaSonuc.Text = string.Format("Bunu mu aramıştınız: <u style='color:red'>{0}</u>", ds.Rows[0]["Baslik"].ToString());
        }
        else
        {
            AramaSonuc.Text = HttpUtility.HtmlEncode(Str) + " Aramanıza uygun sonuç bulunamadı.  ";
        }
    }


}
