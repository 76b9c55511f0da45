/*
 * Shows one news item chosen by the route value HaberId, with its image, body, date, hit count and
 * comments, and redirects to Default.aspx when no item matches. Page_Load sets the HaberId field,
 * and the comment button handler reuses it to insert a new comment with Onay set to 0.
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

public partial class HaberDetay : System.Web.UI.Page
{
    Using system = new Using();
    string HaberId = "";
    public string HaberAdi = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        HaberId = ayarlar.sayikontrol(ayarlar.Temizle(RouteData.Values["HaberId"].ToString()));

        SqlConnection con = system.baglan();
        SqlCommand cmdHaber = new SqlCommand("Select * from Haber Where HaberId=@HaberId", con);
        cmdHaber.Parameters.AddWithValue("@HaberId", HaberId);
        DataTable HaberTablo = new DataTable();
        new SqlDataAdapter(cmdHaber).Fill(HaberTablo);
        DataRow dr = HaberTablo.Rows.Count > 0 ? HaberTablo.Rows[0] : null;
        // Stays null when no news row exists, because the comments query runs only for a found
        // item; the dr check below keeps it from being read while it is null.
        DataTable Yorumlar = null;
        if (dr != null)
        {
            SqlCommand cmdYorum = new SqlCommand("Select * from Yorumlar Where HaberId=@HaberId", con);
            cmdYorum.Parameters.AddWithValue("@HaberId", HaberId);
            Yorumlar = new DataTable();
            new SqlDataAdapter(cmdYorum).Fill(Yorumlar);
            cmdYorum.Dispose();
        }
        cmdHaber.Dispose();
        con.Close();
        if (dr!=null)
        {
            HaberAdi=dr["Baslik"].ToString();
            LtrBaslik.Text = HaberAdi;
            // Builds an image tag from the Resmi file name under HaberResimleri/150 and puts the
            // Detay text after it, so the image floats left of the body.
            LtrDetayResim.Text = "<img src=\"HaberResimleri/150/"+dr["Resmi"].ToString()+ "\"align=\"left\"hspace=\"5\"/>" + dr["Detay"].ToString();
            LtrTarih.Text=dr["EklenmeTarihi"].ToString();
            LtrHit.Text=dr["Hit"].ToString();
            if (Yorumlar.Rows.Count>0)
            {
                DLYorumlar.DataSource = Yorumlar;
                DLYorumlar.DataBind();
            } 
            else
            {
                YorumBilgi.Text = "Bu habere henüz yorum yapılmamış.";
            }
        } 
        else
        {
            Response.Redirect("Default.aspx");
        }

    }

    /// <summary>
    /// On postback Page_Load runs before this handler, so HaberId already holds the route value;
    /// after the insert, the form panel is hidden.
    /// </summary>
    protected void BtnYorumGonder_Click(object sender, EventArgs e)
    {
        SqlConnection con = system.baglan();
        SqlCommand cmd = new SqlCommand("Insert into Yorumlar(HaberId,AdiSoyadi,Yorumu,Tarihi,Onay) values(@HaberId,@AdiSoyadi,@Yorumu,@Tarihi,@Onay)", con);
        cmd.Parameters.Add("HaberId",HaberId);
        cmd.Parameters.Add("AdiSoyadi",TxtYorumAdSoyad.Text);
        cmd.Parameters.Add("Yorumu", TxtYorumicerik.Text);
        cmd.Parameters.Add("Tarihi", DateTime.Now.ToString());
        cmd.Parameters.Add("Onay", "0");
        cmd.ExecuteNonQuery();
        cmd.Dispose();
        con.Close();

        YorumPaneli.Visible = false;
        LblYorumBilgisi.Text = "Yorumunuz onaylandıktan görünecektir.";
    
    
    }
}
