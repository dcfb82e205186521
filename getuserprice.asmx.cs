/*
 * Exposes one ASMX method that passes a date range, given as two strings, and a user id unchanged
 * to the business-layer ES_Company_Payinfo.GetUserPrice and returns its integer result.
 */
using System.Web;
using System.Web.ModelBinding;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.BLL;
using System.Web.Services;

/// <summary>
/// getuserprice 的摘要说明
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class getuserprice : System.Web.Services.WebService
{
    public getuserprice()
    {
    }
    [WebMethod(Description = "获取业务员利润")]
    public int GetUserPriceInfo(string mixdate, string maxdate, int userid)
    {
        int reuslt = 0;
        ES_Company_Payinfo cpinfobll = new ES_Company_Payinfo();
        reuslt = cpinfobll.GetUserPrice(mixdate, maxdate, userid);
        return reuslt;
    }
}
