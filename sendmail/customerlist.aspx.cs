/*
 * Code-behind for a page whose load handler does nothing, so the page shows only what its markup
 * renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;

public partial class sendmail_customerlist : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
