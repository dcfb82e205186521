/*
 * Lets a logged-in manager file a revision request for the record whose id arrives in the query
 * string. Page_Load fills the name and date boxes from the session user on every request.
 * Button1_Click turns the form into an ES_ApplyRevise row marked unchecked and not deleted. Each
 * outcome is reported by a script that shows an alert and closes the window.
 */
using System;
using System.Data;


public partial class managecp_NewEditComp : System.Web.UI.Page
{
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] == null)//判断管理员是否已经登录系统
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        // This also runs on postback, before the click handler, so txt_user and txt_date are reset
        // to the session user's name and today's date; only txt_cnote keeps what was typed.
        BindInfo();
    }
    //保存
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        if (Request.QueryString["id"] != null)
        {
            int id = Convert.ToInt32(Request.QueryString["id"].ToString());
            oa_manage.BLL.ES_ApplyRevise bll = new oa_manage.BLL.ES_ApplyRevise();
            oa_manage.Model.ES_ApplyRevise mod = new oa_manage.Model.ES_ApplyRevise();
            mod.ES_ApplyRevise_UserName = txt_user.Text.Trim();
            mod.ES_ApplyRevise_DateTime = System.Convert.ToDateTime(txt_date.Text.Trim());
            mod.ES_ApplyRevise_Count = txt_cnote.Text;
            mod.ES_ApplyRevise_Checkflg = 0;
            mod.ES_ApplyRevise_Delflag = 0;
            mod.ES_ApplyRevise_Softid = id;
            // A still-unchecked request (Checkflg 0) for the same id blocks a new one until it has
            // been handled.
            DataSet ds = bll.GetList("ES_ApplyRevise_Softid=" + id + " and ES_ApplyRevise_Checkflg=0");
            if (ds.Tables[0].Rows.Count > 0)
            {
                Response.Write("<script>alert('已经存在记录，待管理员处理后才能再次添加！！！');" +
               "window.opener=null;window.close();</script>");
               return;
            }
            // Any positive return from Add counts as success.
            int c = bll.Add(mod);
            if (c > 0)
            {
                Response.Write("<script>alert('提交完成！！！');" +
                   "window.opener=null;window.close();</script>");
            }
            else
            {
                Response.Write("<script>alert('数据错误，请重新填写！！！');" +
               "window.opener=null;window.close();</script>");
            }

        }
    }
    public void BindInfo()
    {
        DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        txt_user.Text = ds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
        txt_date.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Write("<script>window.opener=null;window.close();</script>");
    }

}
