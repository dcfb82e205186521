/*
 * Checks only whether the request is a postback and then does nothing in either case, so the
 * response comes from the page markup alone.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.BLL;

public partial class financemanage_FinanceUpdateInfoStytelJosn : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

           
            
        }
    }
}
