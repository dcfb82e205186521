/*
 * Withdraws a software certificate by serial number and logs the withdrawal. Button1_Click finds
 * the record, shows its details and refuses records whose ES_Reginfo_TestifyFlag is already 2.
 * Otherwise it sets that flag to 2 with the current time, adds a withdraw entry with review flag 0
 * for the signed-in user, and clears the input on success.
 */
using System; 
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.Model;

public partial class managecp_UpdateWithdraw : System.Web.UI.Page
{
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.BLL.ES_Withdraw wbll = new oa_manage.BLL.ES_Withdraw();
    oa_manage.Model.ES_Withdraw wmod = new oa_manage.Model.ES_Withdraw();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            txt_sernum.Focus();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        DataSet ds = bll.GetSoftInfoBySernumOnTijiao(txt_sernum.Text.Trim());
        DataTable dt = new DataTable();
        dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
            sernum.InnerText = dt.Rows[0]["ES_Reginfo_SerialNum"].ToString();
            zzqname.InnerText = dt.Rows[0]["ES_Reginfo_CompName"].ToString();
            sofrname.InnerText = dt.Rows[0]["ES_Reginfo_SoftName"].ToString();
            regtype.InnerText = dt.Rows[0]["ES_RegCont_Name"].ToString();
            regdate.InnerText = dt.Rows[0]["SpeedReg_Name"].ToString();
            // Sortable format "s", yyyy-MM-ddTHH:mm:ss in local time, passed as text to the
            // update.
            string date = DateTime.Now.ToString("s");

            // Status 2 is checked before the session, so an already updated number is rejected
            // even without a login.
            if (dt.Rows[0]["ES_Reginfo_TestifyFlag"].ToString() == "2")
            {
                Response.Write("<script>alert('当前流水号证书已经更新状态，不能再次更新！');</script>");
                txt_sernum.Text = "";
                txt_sernum.Focus();
                return;
            }
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            bool flag = bll.UpdateSoftCerBySernum(dt.Rows[0]["ES_Reginfo_SerialNum"].ToString(), 2, date);
            if (flag)
            {
                //1、先拿取当前用户的ID
                DataSet ds1 = userbll.GetUserInfoByUserName(Session["username"].ToString());

                //2、将撤回信息更新到撤回信息表
                wmod.ES_Withdraw_SerNum = txt_sernum.Text.Trim();
                // The withdraw row stores the typed serial number and the signed-in user's
                // ManageUser_ID from the first lookup row.
                wmod.ES_Withdraw_UserID = Convert.ToInt32(ds1.Tables[0].Rows[0]["ManageUser_ID"].ToString());
                wmod.ES_Withdraw_Rewflag = 0;
                wmod.ES_Withdraw_Datetime = DateTime.Now;
                int flag1 = wbll.Add(wmod);
                if (flag1 > 0)
                {
                    // Success shows no alert; the cleared, focused box is ready for the next
                    // number.
                    txt_sernum.Text = "";
                    txt_sernum.Focus();
                    return;
                }
                else
                {
                    Response.Write("<script>alert('撤回录入失败！');</script>");
                }
            }
        }
        else
        {
            Response.Write("<script>alert('未找到当前流水号的软件信息！');</script>");
        }
    }
}
