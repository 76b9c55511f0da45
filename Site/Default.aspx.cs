/*
 * Lists every category in the RpKat repeater and, as each repeater item is bound, fills that
 * item's nested DlHaber list with up to three news rows from its category; Page_Load binds the
 * repeater, and that binding is what raises althaber once per item.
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

public partial class _Default : System.Web.UI.Page
{
    Using system = new Using();
    protected void Page_Load(object sender, EventArgs e)
    {
        Kategori();



    }

    private void Kategori()
    {
        RpKat.DataSource = system.GetDataTable("Select * from Kategoriler");
        RpKat.DataBind();
    }
    
    /// <summary>
    /// Called with each repeater item; a null KategoriId becomes DBNull, which matches no rows in
    /// the query, so that item's list binds empty.
    /// </summary>
    protected void althaber(object sender, RepeaterItemEventArgs e)
    {
        DataList Dltum = (DataList)e.Item.FindControl("DlHaber");
        SqlConnection con = system.baglan();
        SqlCommand cmd = new SqlCommand("Select top 3 * from Haber Where KategoriId=@KategoriId", con);
        cmd.Parameters.AddWithValue("@KategoriId", DataBinder.Eval(e.Item.DataItem,"KategoriId") ?? DBNull.Value);
        SqlDataAdapter sqp = new SqlDataAdapter(cmd);
        DataTable dt = new DataTable();
        sqp.Fill(dt);
        cmd.Dispose();
        con.Close();
        Dltum.DataSource = dt;
        Dltum.DataBind();

    }
}
