/*
 * On first load, reads the company id from the id query parameter into the public compid field; on
 * postbacks or without the parameter it stays 0.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;

public partial class express_expuserlist : System.Web.UI.Page
{
    public int compid;
   
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["id"] != null)
            {
                compid = Convert.ToInt32(Request.QueryString["id"].ToString());
            }
        }
    }
}
