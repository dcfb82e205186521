/*
 * Code-behind for a page whose load handler performs no work at all.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class getinfo_newsoft_newgetsoftinfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
