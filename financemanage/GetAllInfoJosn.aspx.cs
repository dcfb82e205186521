/*
 * Serves AJAX-style requests for the finance pages. It answers each GET with plain text or JSON,
 * chosen by the "type" query value, instead of rendering markup. Page_Load checks the session,
 * then hands off to one handler. That handler reads its own query parameter, queries a
 * business-logic class and writes the result straight to the response. Only the "upend" handler is
 * permission-gated, and it replies 1 or 0. The two statistics handlers build JSON by hand from
 * year and user tables, keeping every count array in the same order as the year list.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using oa_manage.BLL;
using oa_manage.DBUtility;

public partial class financemanage_GetAllInfoJosn : System.Web.UI.Page
{
    /// <summary>
    /// Shared scratch table that the two lookup handlers overwrite with the first table of their
    /// query result before serializing it.
    /// </summary>
    DataTable dt = new DataTable();
    /// <summary>
    /// Permission lookup used only by the "upend" branch; a returned value of 0 is treated as no
    /// access.
    /// </summary>
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Work happens only on the first GET; a postback to this page writes nothing.
        if (!IsPostBack)
        {
            // Without a logged-in session, the reply is a script that sends the enclosing frame to
            // the login page instead of data.
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // The branches are separate ifs, but type holds one value, so at most one handler
            // runs; an unknown or missing type yields an empty response.
            string type = Request.QueryString["type"];
            if (type == "upend")
            {
                //光盘编号只由审核款项页更新，按该页的权限
                if (umr.GetPermissionsValue("/financemanage/ReviewSoftMoney.aspx", Session["username"].ToString()) == 0)
                {
                    Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                    Response.Write("<script>parent.location.href='../index.aspx';</script>");
                    return;
                }
                UpBinkEndID();
            }            
            if (type == "getmoney")
            {
                // Convert.ToInt32 turns a missing parameter into 0 and throws on non-numeric text,
                // so bad input surfaces as an error rather than an empty result.
                int compid = Convert.ToInt32(Request.QueryString["compid"]);
                GetAllMoneyByid(compid);
            }
            if (type == "getacc")
            {
                int accid = Convert.ToInt32(Request.QueryString["accid"]);
                GetAccName(accid);
            }
            if (type == "usersum")
            {
                int getnum = Convert.ToInt32(Request.QueryString["getnum"]);
                GetCompCountByUserid(getnum);
            }
            if (type == "yearsum")
            {
                int getnum = Convert.ToInt32(Request.QueryString["getnum"]);
                GetCompCountByYear(getnum);
            }
        }
    }
    /// <summary>
    /// 更新光盘发放编号方法
    /// </summary>
    public void UpBinkEndID()
    {
        // Replies with 1 when the update reports success and 0 otherwise, as plain text rather
        // than JSON.
        int result = 0;
        string idendstr = "";
        ES_PlayMoney_Bank bll = new ES_PlayMoney_Bank();
        string endids=Request.QueryString["endid"];        
        // The comma-separated list of ids is quoted by ChangeString, making it an IN-style list,
        // before the update call.
        idendstr = ChangeString(endids);
        bool b = bll.UpdateBinkRegid(idendstr);
        if (b)
            result = 1;
        Response.Write(result);
    }
    /// <summary>
    /// 编号加上单引号
    /// </summary>
    public static string ChangeString(string str)
    {
       StringBuilder sb = new StringBuilder();

             // Each item loses its surrounding single quotes, then any inner quote is doubled; for
             // example, "a,'b',c'd" becomes 'a','b','c''d'. Split always returns at least one
             // element, so an empty input becomes '' and the Remove below never sees an empty
             // builder; a null input throws.
             foreach (string s in str.Split(','))
             {
                 string item = s.Trim('\'').Replace("'", "''");
                 sb.Append(string.Format("'{0}',", item));

             }
             // Drops the comma left after the last quoted item.
             return sb.Remove(sb.Length - 1, 1).ToString();
    }
    /// <summary>
    /// 根据ID获取登记信息
    /// </summary>
    /// <param name="compid"></param>
    public void GetAllMoneyByid(int compid)
    {
        ES_PlayMoney_Bank_RegInfo_Maping bll = new ES_PlayMoney_Bank_RegInfo_Maping();
        // Only the first table of the returned set is serialized, so the reply is a JSON rendering
        // of that table's rows.
        DataSet ds = bll.GetBinkInfoByCompID(compid);
        dt = new DataTable();
        dt = ds.Tables[0];
        string djosn = DateToJosn.DateTableToJson(dt);
        Response.Write(djosn);
    }
    /// <summary>
    /// 查询账户
    /// </summary>
    /// <param name="accid"></param>
    public void GetAccName(int accid)
    {
        ES_Manage_Account bll = new ES_Manage_Account();
        // The id is an int, so the filter text holds only a number, such as " Account_ID=5".
        DataSet ds = bll.GetList(" Account_ID=" + accid + "");
        dt = new DataTable();
        dt = ds.Tables[0];
        string djosn = DateToJosn.DateTableToJson(dt);
        Response.Write(djosn);
    }
    /// <summary>
    /// 根据用户统计登记信息
    /// </summary>
    /// <param name="type">1登记和,2配盘登记</param>
    public void GetCompCountByUserid(int type)
    {
        // The output shape is {"yearcount":[year
        // labels],"username":[names],"<name>":[counts],...}, with one count array per user, each
        // aligned index by index with yearcount.
        StringBuilder jsonyear = new StringBuilder();
        StringBuilder jsonuserName = new StringBuilder();
        StringBuilder josncount = new StringBuilder();
        josncount.Append("{");
        ES_Performance bll = new ES_Performance();
        DataSet a = bll.GetListByYear("");
        DataTable dtyear = a.Tables[0];
        if (dtyear.Rows.Count > 0)
        {
            for (int i = 0; i < dtyear.Rows.Count; i++)
            {
                // Each year is emitted as a quoted label with the 年 suffix appended, so a year
                // value Y becomes "Y年".
                jsonyear.Append("\"" + dtyear.Rows[i]["ES_Performance_Year"].ToString() + "年\"");
                if (i < dtyear.Rows.Count - 1)
                {
                    jsonyear.Append(",");
                }
            }
            josncount.Append("\"yearcount\":[" + jsonyear + "],");
        }
        // Users come from the performance table, and their names are resolved one by one through
        // ES_ManageUser, so each user costs a model lookup here and another in the count loop
        // below.
        DataSet b = bll.GetListByUserid("");
        DataTable dtuserid = b.Tables[0];
        if (dtuserid.Rows.Count > 0)
        {
            for (int j = 0; j < dtuserid.Rows.Count; j++)
            {
                ES_ManageUser usbll = new ES_ManageUser();
                oa_manage.Model.ES_ManageUser usmodel = new oa_manage.Model.ES_ManageUser();
                usmodel = usbll.GetModel(Convert.ToInt32(dtuserid.Rows[j]["ES_Performance_UserID"]));
                jsonuserName.Append("\"" + usmodel.ManageUser_ChinaName + "\"");
                if (j < dtuserid.Rows.Count - 1)
                {
                    jsonuserName.Append(",");
                }
            }
            josncount.Append("\"username\":[" + jsonuserName + "],");
        }

        // For every user, this walks the years in the same order as yearcount. Type 1 counts via
        // GetCountByYear and type 2 via GetCountByPackNum; any other type leaves each user's array
        // empty.
        for (int k = 0; k < dtuserid.Rows.Count; k++)
        {
            ES_ManageUser usbll = new ES_ManageUser();
            oa_manage.Model.ES_ManageUser usmodel = new oa_manage.Model.ES_ManageUser();
            usmodel = usbll.GetModel(Convert.ToInt32(dtuserid.Rows[k]["ES_Performance_UserID"]));
            StringBuilder jsoncount = new StringBuilder();
            for (int i = 0; i < dtyear.Rows.Count; i++)
            {
                if (type == 1)
                {
                    int getcomcount = bll.GetCountByYear(Convert.ToInt32(Convert.ToInt32(dtyear.Rows[i]["ES_Performance_Year"])), Convert.ToInt32(dtuserid.Rows[k]["ES_Performance_UserID"]));
                    jsoncount.Append("" + getcomcount + "");
                    if (i < dtyear.Rows.Count - 1)
                    {
                        jsoncount.Append(",");
                    }
                    
                }
                if (type == 2)
                {
                    int getpackcomcount = bll.GetCountByPackNum(Convert.ToInt32(Convert.ToInt32(dtyear.Rows[i]["ES_Performance_Year"])), Convert.ToInt32(dtuserid.Rows[k]["ES_Performance_UserID"]));
                    jsoncount.Append("" + getpackcomcount + "");
                    if (i < dtyear.Rows.Count - 1)
                    {
                        jsoncount.Append(",");
                    }
                    
                }
            }
            // The user's display name becomes the JSON key, so the client finds counts under the
            // same strings listed in username.
            josncount.Append("\""+usmodel.ManageUser_ChinaName+"\":["+jsoncount+"]");
            if (k < dtuserid.Rows.Count - 1)
            {
                josncount.Append(",");
            }
        }
        josncount.Append("}");
        Response.Write(josncount);
    }
    /// <summary>
    /// 根据年统计登记信息
    /// </summary>
    /// <param name="type">1登记和,2配盘登记</param>
    public void GetCompCountByYear(int type)
    {
        // The output shape is {"yearcount":[year labels],"yearsum":[totals]}. Both arrays are
        // filled in one pass, so index i of each refers to the same year; with no years, the reply
        // is just {}.
        StringBuilder jsonyear = new StringBuilder();
        StringBuilder josncountall = new StringBuilder();
        StringBuilder josncount = new StringBuilder();
        josncount.Append("{");
        ES_Performance bll = new ES_Performance();
        DataSet a = bll.GetListByYear("");
        DataTable dtyear = a.Tables[0];
        if (dtyear.Rows.Count > 0)
        {
            for (int i = 0; i < dtyear.Rows.Count; i++)
            {
                jsonyear.Append("\"" + dtyear.Rows[i]["ES_Performance_Year"].ToString() + "年\"");
                if (i < dtyear.Rows.Count - 1)
                {
                    jsonyear.Append(",");
                }
                if (type == 1)
                {
                    // Passes 0 where the per-user report passes a user id, giving one figure per
                    // year instead of one per user.
                    int getcomcount = bll.GetCountByYear(Convert.ToInt32(Convert.ToInt32(dtyear.Rows[i]["ES_Performance_Year"])), 0);
                    josncountall.Append("" + getcomcount + "");
                    if (i < dtyear.Rows.Count - 1)
                    {
                        josncountall.Append(",");
                    }
                    
                }
                if (type == 2)
                {
                    // Same pattern for type 2, counting through GetCountByPackNum; any other type
                    // value leaves yearsum empty.
                    int getpackcomcount = bll.GetCountByPackNum(Convert.ToInt32(Convert.ToInt32(dtyear.Rows[i]["ES_Performance_Year"])),0);
                    josncountall.Append("" + getpackcomcount + "");
                    if (i < dtyear.Rows.Count - 1)
                    {
                        josncountall.Append(",");
                    }
                    
                }
            }
            josncount.Append("\"yearcount\":["+jsonyear+"],\"yearsum\":["+josncountall+"]");
        }
        josncount.Append("}");
        Response.Write(josncount);
    }

}
