/*
 * Page with an empty load handler; it holds no state and runs no queries.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class YazarGirisi : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
