/*
 * Fills the ddl_name drop-down with staff returned for type id 0 on every request, postbacks
 * included. A prompt item with value "1" comes first, then each person's Chinese name with their
 * ManageUser_ID as the value.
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

public partial class express_experesslist : System.Web.UI.Page
{
    /// <summary>
    /// 管理员
    /// </summary>
    BLL.ES_ManageUser userbll = new BLL.ES_ManageUser();
    /// <summary>
    /// 页面加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        BindUserName();
    }
    /// <summary>
    /// 绑定业务人员
    /// </summary>
    public void BindUserName()
    {
        Model.ES_ManageUser mmodel = new Model.ES_ManageUser();
        DataSet ds = userbll.GetUserNamebytypeid(0);
        ddl_name.Items.Clear();
        // The prompt item's value is "1", the same form as a real user id.
        ddl_name.Items.Add(new ListItem("请选择业务人员", "1"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string mid = dr["ManageUser_ID"].ToString().Trim();
            string mname = dr["ManageUser_ChinaName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(mname, mid));      
        }
       
    }
}
