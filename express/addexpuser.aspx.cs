/*
 * Adds or edits one express recipient for the company given by the id query parameter; recid
 * selects edit mode. On first load it shows the company name and, in edit mode, fills the form
 * from the stored recipient. Button1_Click builds a model from the form and the session user, then
 * inserts or updates it. A company may have at most one recipient whose Recipients_Address_Updown
 * is 1, which the alert calls the default address. Button2 returns to that company's recipient
 * list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL = oa_manage.BLL;
using Model = oa_manage.Model;
using DAL = oa_manage.DAL;

public partial class express_addexpuser : System.Web.UI.Page
{
    public string compname = "";
    BLL.ES_Express_Recipient exbll = new BLL.ES_Express_Recipient();
    DAL.ES_Express_Recipient exdal = new DAL.ES_Express_Recipient();
    BLL.ES_ManageUser userbll = new BLL.ES_ManageUser();
    DataSet ds = new DataSet();
    public string id = "";
    public string recid = "";
    /// <summary>
    /// The id and recid fields are set only on first load, so postback handlers read the query
    /// string again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // checktxt() runs in the browser and can cancel the postback by returning false.
        Button1.Attributes.Add("onclick", "return checktxt();");

        if (!IsPostBack)
        {
            // Without a session user, the parent frame goes to login and no data is bound.
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }

            if (Request.QueryString["id"] != null)
            {
                id = Request.QueryString["id"].ToString();
                if (id != "")
                {
                    BindInfo();
                }
            }
            if (Request.QueryString["recid"] != null)
            {
                recid = Request.QueryString["recid"].ToString();
                if (recid != "")
                {
                    BindInfoExPress(recid);

                }
            }

        }
    }
    //添加或者修改客户收件人信息
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The session is checked again on submit, because a postback can arrive after the session
        // has expired.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        DataSet usds = userbll.GetUserInfoByUserName(Session["username"].ToString());

        Model.ES_Express_Recipient exmodel = new Model.ES_Express_Recipient();
        exmodel.Recipients_AddDate = DateTime.Now;
        exmodel.Recipients_Address = txt_devaddress.Text.Trim();
        // The company id comes straight from the query string; int.Parse throws if id is absent or
        // not numeric.
        exmodel.Recipients_CompID = int.Parse(Request.QueryString["id"].ToString());
        exmodel.Recipients_Mobile = txt_devphone.Text.Trim();
        exmodel.Recipients_Name = txt_devname.Text.Trim();
        exmodel.Recipients_Tel = txt_devtel.Text.Trim();
        exmodel.Recipients_UserID = int.Parse((usds.Tables[0].Rows[0])["ManageUser_ID"].ToString());
        exmodel.Recipients_Email = txt_email.Text.Trim();
        // The three drop-downs hold integer values; Updown value 1 marks the default address and
        // is checked below.
        exmodel.Recipients_Address_Updown = int.Parse(ddl_addflag0.SelectedValue);
        exmodel.Recipients_Address_Flag = int.Parse(ddl_addflag.SelectedValue);
        exmodel.Recipients_Type = int.Parse(ddl_exnametype.SelectedValue);
        if (Request.QueryString["recid"] == null)
        {
            //查询是否已经存在默认地址


            DataSet resds = exbll.GetList(" Recipients_CompID=" + exmodel.Recipients_CompID + "");
            // Add path: the company's existing recipients are scanned, and result becomes 1 if any
            // of them is already the default.
            DataTable restb = new DataTable();
            restb = resds.Tables[0];
            int result = 0;
            for (int i = 0; i < restb.Rows.Count; i++)
            {
                int flag = Convert.ToInt32(restb.Rows[i]["Recipients_Address_Updown"]);
                if (flag == 1)
                {
                    result = 1;
                }
            }

            // A second default is refused; a non-default recipient is added whatever the existing
            // rows hold.
            if (result == 1 && exmodel.Recipients_Address_Updown == 1)
            {
                Response.Write("<script>alert('已经有默认地址，请修改为其他级别！');</script>");
                return;
            }

            try
            {
                int res = exbll.Add(exmodel);
                if (res > 0)
                {
                    Response.Redirect("../Message.aspx?message=成功添加收件人信息!&z=yes&oldurl=addexp", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=添加收件人信息失败!&z=no&oldurl=addexp", false);
                }
            }
            catch (Exception err)
            {
                // On an exception, its message is passed to the message page in the URL with z=no.
                Response.Redirect("../Message.aspx?message=" + err.Message.ToString() + "&z=no&oldurl=addexp", false);
            }
        }
        else
        {
            // Edit path: the uniqueness check runs only when this recipient is being made the
            // default.
            int flag = int.Parse(ddl_addflag0.SelectedValue);
            //判断是否已经存在默认地址
            if (flag == 1)
            {
                // The recipient being edited is excluded by id, so keeping it as the default does
                // not conflict with itself.
                DataSet resds = exbll.GetList(" Recipients_CompID=" + exmodel.Recipients_CompID + " and Recipients_ID<>" + Convert.ToInt32(Request.QueryString["recid"]));
                DataTable restb = new DataTable();
                restb = resds.Tables[0];
                int result = 0;
                for (int i = 0; i < restb.Rows.Count; i++)
                {
                    int resflag = Convert.ToInt32(restb.Rows[i]["Recipients_Address_Updown"]);
                    if (resflag == 1)
                    {
                        result = 1;
                    }


                }

                if (result == 1)
                {
                    Response.Write("<script>alert('已经有默认地址，请修改为其他级别！');</script>");
                    return;
                }

                exmodel.Recipients_ID = Convert.ToInt32(Request.QueryString["recid"].ToString());
                bool result1 = exbll.Update(exmodel);

                if (result1)
                {
                    Response.Redirect("../Message.aspx?message=成功修改收件人信息!&z=yes&oldurl=addexp", false);
                    return;
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改收件人信息失败!&z=no&oldurl=addexp", false);
                    return;
                }


            }
            else
            {
                // A recipient that is not the default is updated with no check.
                exmodel.Recipients_ID = Convert.ToInt32(Request.QueryString["recid"].ToString());
                bool result1 = exbll.Update(exmodel);

                if (result1)
                {
                    Response.Redirect("../Message.aspx?message=成功修改收件人信息!&z=yes&oldurl=addexp", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改收件人信息失败!&z=no&oldurl=addexp", false);
                }

            }




        }
    }
    /// <summary>
    /// 绑定信息
    /// </summary>
    public void BindInfo()
    {
        BLL.ES_Company cbll = new BLL.ES_Company();
        Model.ES_Company cmodel = new Model.ES_Company();
        int id = int.Parse(Request.QueryString["id"].ToString());

        // The name is read from the first row of the lookup, so a company id with no match throws
        // here.
        DataSet cds = cbll.GetCompInfoById(id);
        compname = cds.Tables[0].Rows[0]["Company_Name"].ToString();


    }
    //绑定快递分发人员
    public void BindInfoExPress(string recid)
    {
        Model.ES_Express_Recipient exmodel = new Model.ES_Express_Recipient();
        exbll = new BLL.ES_Express_Recipient();
        exdal = new DAL.ES_Express_Recipient();
        // This edit lookup goes straight to the data layer, and each text field is trimmed into
        // its box.
        exmodel = exdal.GetModel(int.Parse(recid));
        txt_devaddress.Text = exmodel.Recipients_Address.Trim();
        txt_devphone.Text = exmodel.Recipients_Mobile.Trim();
        txt_devname.Text = exmodel.Recipients_Name.Trim();
        txt_devtel.Text = exmodel.Recipients_Tel.Trim();
        txt_email.Text = exmodel.Recipients_Email.Trim();
        // Drop-downs are selected by the stored integer values converted to strings.
        ddl_addflag0.SelectedValue = exmodel.Recipients_Address_Updown.ToString();
        ddl_addflag.SelectedValue = exmodel.Recipients_Address_Flag.ToString();
        ddl_exnametype.SelectedValue = exmodel.Recipients_Type.ToString();

    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Returns to the recipient list with the same company id.
        int id = int.Parse(Request.QueryString["id"].ToString());
        Response.Redirect("expuserlist.aspx?id=" + id + "");
    }
}
