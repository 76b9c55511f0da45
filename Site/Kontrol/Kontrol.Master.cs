/*
 * On each request for a page using this master, counts Yorumlar rows with Onay=0, adds that count
 * to the comment link's text, and sets the admin menu label.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class Kontrol_Kontrol : System.Web.UI.MasterPage
{
    private Using system = new Using();
    private string Onaysiz = "";
    private string Onayli = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        Onaysiz = system.GetDataCell("Select Count(*) as Toplam from Yorumlar Where Onay=0");
        // The count is compared as text, so only an exact "0" leaves the link plain; a result of
        // "3" gives "Yorum Yönetimi (3)".
        if (Onaysiz == "0")
        {
            HprYorum.Text = "Yorum Yönetimi";
        }
        else
        {
            HprYorum.Text = "Yorum Yönetimi (" + Onaysiz + ")";
        }
        Lbladminlink.Text = "Admin Menü";
    }
}
