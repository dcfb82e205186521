/*
 * On first load, reads the integer query parameters id and recid, loads the matching company and
 * express recipient through the business layer, and copies the company name and the recipient's
 * name, mobile, phone, address and email into public string fields. Postbacks skip the lookup, so
 * the fields stay empty then.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL = oa_manage.BLL;
using Model = oa_manage.Model;

public partial class express_ExperssReginfo :System.Web.UI.Page
{
    public string compname = "";
    public string username = "";
    public string phone = "";
    public string tel = "";
    public string address = "";
    public string email = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindCompExp();
        }
    }

    public void BindCompExp()
    {
        // Convert.ToInt32 returns 0 for a missing parameter, so an absent id or recid becomes a
        // lookup of record 0.
        int id = Convert.ToInt32(Request.QueryString["id"]);
        int recid = Convert.ToInt32(Request.QueryString["recid"]);

        //绑定公司信息
        BLL.ES_Company cbll = new BLL.ES_Company();
        Model.ES_Company cmodel = new Model.ES_Company();
        cmodel = cbll.GetModel(id);

        // The company name is trimmed; the recipient values below are copied as stored.
        compname = cmodel.Company_Name.ToString().Trim();

        //绑定快递收件人信息
        BLL.ES_Express_Recipient ecbll = new BLL.ES_Express_Recipient();
        Model.ES_Express_Recipient ecmodel = new Model.ES_Express_Recipient();
        ecmodel = ecbll.GetModel(recid);

        username = ecmodel.Recipients_Name;
        phone = ecmodel.Recipients_Mobile;
        tel = ecmodel.Recipients_Tel;
        address = ecmodel.Recipients_Address;
        email = ecmodel.Recipients_Email;


    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
   
    protected void Button2_Click(object sender, EventArgs e)
    {

    }
}
