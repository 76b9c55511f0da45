/*
 * Shows a category's name and its news, looking both up by the route value KategoriId over a
 * single connection. When the category has no news, the name is replaced with a message saying so.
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

public partial class Kategori : System.Web.UI.Page
{
    Using system = new Using();
    string KategoriId = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        KategoriId = ayarlar.Temizle(RouteData.Values["KategoriId"].ToString());
        SqlConnection con = system.baglan();
        SqlCommand cmd = new SqlCommand("Select KategoriAdi from Kategoriler Where KategoriId=@KategoriId", con);
        cmd.Parameters.AddWithValue("@KategoriId", KategoriId);
        // ExecuteScalar yields null when no category row matches, and Convert.ToString turns that
        // null into an empty string instead of throwing.
        LtrlKategoriAdi.Text = Convert.ToString(cmd.ExecuteScalar());
        SqlCommand cmdHaber = new SqlCommand("Select * from Haber Where kategoriId=@KategoriId", con);
        cmdHaber.Parameters.AddWithValue("@KategoriId", KategoriId);
        SqlDataAdapter sqp = new SqlDataAdapter(cmdHaber);
        DataTable HaberBilgi = new DataTable();
        sqp.Fill(HaberBilgi);
        cmd.Dispose();
        cmdHaber.Dispose();
        con.Close();
        if (HaberBilgi.Rows.Count > 0)

        {
            DlHaber.DataSource = HaberBilgi;
            DlHaber.DataBind();

        }
        else
        {
            // This overwrites the name set above, so an empty category shows only this message.
            LtrlKategoriAdi.Text = "Bu Kategoride Haber Bulunmamaktadır.";
        }
    }
}
