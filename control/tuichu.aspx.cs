/*
 * Logs the user out by clearing the "ip" and "username" session values on first load, so the pages
 * here that check Session["username"] then redirect to login.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.Model;
using System.Data.SqlClient;
using System.Drawing.Imaging;

public partial class control_tuichu : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       if (!IsPostBack)
       {
           Session["ip"] = null;
           Session["username"] = null;
       }
    }
}
