/*
 * Creates a new contract record or edits an existing one for the logged-in manager. On first
 * request, Page_Load sends the parent frame to the login page when the session has no username.
 * Otherwise it loads the record named by the query-string id into the form, reads the user's
 * English name into sortname and fills the agency list. Button2_Click builds a contract model from
 * the posted form. Whether the id key is in the query string decides between updating that record,
 * allowed only when its stored user ID matches the current user's, and inserting a new one.
 */
using System;
using System.Web.UI.WebControls;
using oa_manage.BLL;
using System.Data;
using oa_manage.DBUtility;

public partial class managecp_AddCompact : System.Web.UI.Page
{
    /// <summary>
    /// Maps the session username to a user row; the load code and the click handler both take the
    /// first row of the result.
    /// </summary>
    ES_ManageUser userbll = new ES_ManageUser();

    public string sortname = "";
    public string id = "";
    protected void Page_Load(object sender, EventArgs e)
    {
       
        // Returning the result of the client function checktxt means a false return cancels the
        // postback, so Button2_Click runs only after that check passes.
        Button2.Attributes.Add("onclick", "return checktxt();");
        if (!IsPostBack)
        {
            //是否登录有效
            if (Session["username"] == null)
            {
                // The script is written into the response and return skips the rest of the load,
                // so no data is bound for an anonymous visitor.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }

            if (Request.QueryString["id"] != null)
            {
                id = Request.QueryString["id"].ToString();
                // An empty id (?id=) is skipped, so the form stays blank as for a new contract.
                if (id != "")
                {
                    BindInfo(id);
                }
            }
            
            // Rows[0] assumes the username exists; a missing user row throws here.
            DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            sortname = userds.Tables[0].Rows[0]["ManageUser_EeglishName"].ToString();
            DdlMenu_bind();
           
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        oa_manage.Model.ES_Compact model = new oa_manage.Model.ES_Compact();
        ES_Compact bll = new ES_Compact();
        // The session is checked again because a postback can arrive after the session has
        // expired.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());


        // typenum holds "0" for the placeholder added in DdlMenu_bind, so "no agency" is saved as
        // 0. Non-numeric values make Convert.ToInt32 throw.
        model.ES_Compact_AgencyID = Convert.ToInt32(typenum.Value);
        model.ES_Compact_InvoiceID = Convert.ToInt32(sel_fapiao.Value);

        model.ES_Compact_Amount = Convert.ToInt32(txt_signum.Text);
        model.ES_Compact_CompName= txt_compname.Text.Trim();
        model.ES_Compact_Remark = txt_remark.Text;
        // The review flag is reset to 0 for both inserts and updates.
        model.ES_Compact_ReviewFlag = 0;
        model.ES_Compact_SerNum = txt_sernum.Value;
        model.ES_Compact_SignDate = Convert.ToDateTime(txt_regdate.Text);
        model.ES_Compact_UserID = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        // The presence of the key, not its value, selects the update branch. With id=0 nothing is
        // written and no redirect is made, and with an empty id the Convert.ToInt32 call below
        // throws.
        if (Request.QueryString["id"] != null)
        {
            int id = Convert.ToInt32(Request.QueryString["id"].ToString());
            if (id != 0)
            {
                DataSet owner = bll.GetModelByID(id);
                // The owner is compared as strings. For example, a record stored with user 7 and
                // edited by user 9 gives "7" != "9", so the failure page is shown and nothing is
                // written.
                if (owner.Tables[0].Rows.Count == 0 || owner.Tables[0].Rows[0]["ES_Compact_UserID"].ToString() != model.ES_Compact_UserID.ToString())
                {
                    // Redirect with false does not end the response, so the return is what keeps
                    // the update from running.
                    Response.Redirect("../Message.aspx?message=修改登记合同失败!&z=no&oldurl=hetong", false);
                    return;
                }
                model.ES_Compact_ID = id;
                bool result = bll.UpdateInfoByid(model);
                if (result)
                {
                    Response.Redirect("../Message.aspx?message=成功修改合同信息!&z=yes&oldurl=hetong", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改登记合同失败!&z=no&oldurl=hetong", false);
            
                }
            }
        }
        else
        {
            // Any result above zero counts as a successful insert.
            int result = bll.Add(model);
            if (result > 0)
            {
                Response.Redirect("../Message.aspx?message=成功添加合同信息!&z=yes", false);
           
            }
            else
            {
                Response.Redirect("../Message.aspx?message=添加合同信息失败!&z=yes", false);
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("CompactList.aspx");
    }
    public void DdlMenu_bind()
    {
        ES_System_Company bll = new ES_System_Company();
        oa_manage.Model.ES_System_Company model = new oa_manage.Model.ES_System_Company();

        // Only companies matching the condition Company_Delflag=1 are listed.
        DataSet ds = bll.GetList(" Company_Delflag=1 ");
        // Items are cleared first so the placeholder and the company rows are not appended twice.
        typenum.Items.Clear();  //清空 
        typenum.Items.Add(new ListItem("未选择代理公司", "0"));
        string value, text;
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            // Each option's value is the trimmed Company_ID and its text is the trimmed
            // Company_Name.
            value = row["Company_ID"].ToString().Trim();
            text = row["Company_Name"].ToString().Trim();
            typenum.Items.Add(new ListItem(text, value));
        }
    }
    public void BindInfo(string id)
    {
        ES_Compact bll = new ES_Compact();
        DataSet ds = new DataSet();
        ds = bll.GetModelByID(Convert.ToInt32(id));
        // Only the table count is checked, so an id with no matching row throws at Rows[0].
        if (ds.Tables.Count > 0)
        {
            // The stored agency and invoice IDs go into separate fields rather than being selected
            // in the lists.
            txt_gettypenum.Value = ds.Tables[0].Rows[0]["ES_Compact_AgencyID"].ToString();
            txt_fapiao.Value = ds.Tables[0].Rows[0]["ES_Compact_InvoiceID"].ToString();

            txt_signum.Text = ds.Tables[0].Rows[0]["ES_Compact_Amount"].ToString();
            txt_compname.Text = ds.Tables[0].Rows[0]["ES_Compact_CompName"].ToString();
            txt_remark.Text = ds.Tables[0].Rows[0]["ES_Compact_Remark"].ToString();
            txt_sernum.Value = ds.Tables[0].Rows[0]["ES_Compact_SerNum"].ToString();
            // The date is written as yyyy-MM-dd, the text that Convert.ToDateTime parses back in
            // Button2_Click.
            txt_regdate.Text = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Compact_SignDate"]).ToString("yyyy-MM-dd");
        }
    }
}
