/*
 * Page code-behind whose load handler is empty, so no server-side logic runs when this page loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using CuttingEdge.Imaging;



public partial class getinfo_getnewsoftinfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
      
      
    }
}
