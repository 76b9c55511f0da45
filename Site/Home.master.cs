/*
 * Binds three category repeaters on every page load, each from the same query ordered by Sira, and
 * sends the search box text to a results page when the image button is clicked.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Home : System.Web.UI.MasterPage
{
    Using system = new Using();
    protected void Page_Load(object sender, EventArgs e)
    {
        kategoricek();



    }

    private void kategoricek()
    {
        // Each repeater runs its own query, so the table is read three times per request.
        RpKategorilerSoL.DataSource = system.GetDataTable("Select * from Kategoriler order by Sira");
        RpKategorilerSoL.DataBind();
      RpKategorilerUst.DataSource = system.GetDataTable("Select * from Kategoriler order by Sira");
        RpKategorilerUst.DataBind();
        RpKategorilerAlt.DataSource = system.GetDataTable("Select * from Kategoriler order by Sira");
        RpKategorilerAlt.DataBind();

    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Escaping keeps spaces and slashes from breaking the relative URL, so "a b" becomes
        // "a%20b_sonuclari.html".
        Response.Redirect(Uri.EscapeDataString(TxtArama.Text) + "_sonuclari.html");
    }
}
