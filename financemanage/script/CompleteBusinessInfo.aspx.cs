/*
 * Lists one staff member's registration and payment records for a chosen year and month in a grid,
 * exports a similar list to Excel, and saves that person's record count and profit total for the
 * month. Page_Load checks the session and permission and fills the staff list once. Each button
 * handler repeats that check, because postbacks skip it. btn_addnum_Click reuses Button1_Click to
 * bind the grid, then reads the count and total back from the labels that the binding wrote. So
 * the labels and the mysum1 field are the shared state between the steps.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.DBUtility;
using oa_manage.BLL;
using oa_manage.Model;

public partial class financemanage_script_CompleteBusinessInfo : System.Web.UI.Page
{
    /// <summary>
    /// Running total that GvList_Info_RowDataBound builds while the grid binds. A new page object
    /// is made for each request, so the total starts at 0 on every bind.
    /// </summary>
    public int mysum1;
    /// <summary>
    /// Read from the ProfitFile key in appSettings when the page object is made, which is once per
    /// request.
    /// </summary>
    public string ProfitFile = System.Configuration.ConfigurationManager.AppSettings["ProfitFile"];
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");//判断用户名和密码是否为空 
        Button1.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(Button1, ""));//执行文件上传时禁用按钮
        
        GvList_Info.Attributes.Add("style", "word-break:keep-all;word-wrap:normal");
        GvList_Info.Attributes.Add("style", "word-break:break-all;word-wrap:break-word");
        if (!IsPostBack)
        {
            if (Session["username"] == null)    //记录登录状态
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int result = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (result == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }

            BindUserName();//绑定业务人员
        }
    }

    //绑定业务人员
    public void BindUserName()
    {
        // Staff are fetched by type id 0, and ManageUser_ID becomes the value of each list item.
        DataSet ds = userbll.GetUserNamebytypeid(0);
        ddl_name.Items.Clear();
        // The placeholder item has value "0". btn_addnum_Click rejects that value, but
        // Button1_Click and Button2_Click pass it to the query unchanged.
        ddl_name.Items.Add(new ListItem("请选择业务人员", "0"));
       for (int i=0;i<ds.Tables[0].Rows.Count;i++)
        {
            string username_id =ds.Tables[0].Rows[i]["ManageUser_ID"].ToString().Trim();
            string username = ds.Tables[0].Rows[i]["ManageUser_ChinaName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(username, username_id));
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        if (umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
        // Convert.ToInt32 parses the selected values, so the staff and month lists must hold
        // numeric values.
        int userid = Convert.ToInt32(ddl_name.SelectedValue);
        string companyname = "";
        string liushui = "";
        int month = Convert.ToInt32(ddl_Month.SelectedValue);
        string year = sel_year.Items[sel_year.SelectedIndex].Value;
        // Button1_Click queries with shenhe 1, while the export in Button2_Click uses 3 with the
        // same regtype. So the grid and the Excel file can list different rows for the same
        // choices.
        int shenhe = 1;
        int regtype = 3;
         DataSet dsRegInfo = bll.GetBusineSoftInfoByUser(userid, companyname, liushui, month, shenhe, regtype, year);
        DataTable dsRe = new DataTable();
        // Columns are added to the table the business layer returned, not to a copy. Each added
        // column is filled per row in the loop below, giving the grid integer and "yyyy-MM-dd"
        // forms of the raw fields.
        dsRe = dsRegInfo.Tables[0]; ;
        dsRe.Columns.Add("zongfeiyong", typeof(int));
        dsRe.Columns.Add("guanfei", typeof(int));
        dsRe.Columns.Add("lirun", typeof(int));
        dsRe.Columns.Add("subdate", typeof(string));
        dsRe.Columns.Add("yufudate",typeof(string));
        dsRe.Columns.Add("yufunum", typeof(int));
        dsRe.Columns.Add("yufuaccname", typeof(string));
        dsRe.Columns.Add("finishdate", typeof(string));
        dsRe.Columns.Add("finishnum", typeof(int));
        dsRe.Columns.Add("finishaccname", typeof(string));



                for (int i = 0; i < dsRe.Rows.Count; i++)
                {
                    oa_manage.BLL.ES_Manage_Account accser = new oa_manage.BLL.ES_Manage_Account();
                    oa_manage.Model.ES_Manage_Account caccmodel = new oa_manage.Model.ES_Manage_Account();
                    //付款账户转换为中文
                    int preacc = Convert.ToInt32(dsRe.Rows[i]["ES_Payinfo_PrepaidAccount"]);
                    // Account id 0 or below means no prepaid account, so yufuaccname, yufunum and
                    // yufudate stay DBNull for that row.
                    if (preacc > 0)
                    {
                        caccmodel = accser.GetModel(preacc);
                        // Account id 9 is wrapped in a blue span. The grid must render this field
                        // without HTML encoding for the color to show.
                        if (preacc == 9)
                        {
                            dsRe.Rows[i]["yufuaccname"] = "<span style='color:#0000FF'>" + caccmodel.Account_ShowName + "</span>";
                        }
                        else
                        {
                            dsRe.Rows[i]["yufuaccname"] = caccmodel.Account_ShowName;
                        }
                        dsRe.Rows[i]["yufunum"] = Convert.ToInt32(dsRe.Rows[i]["ES_Payinfo_PrepaidNum"]);
                        // The prepaid date is formatted only when present. An empty value would
                        // make Convert.ToDateTime throw.
                        if (dsRe.Rows[i]["ES_Payinfo_PrepaidDate"].ToString() != "")
                        {
                            dsRe.Rows[i]["yufudate"] = Convert.ToDateTime(dsRe.Rows[i]["ES_Payinfo_PrepaidDate"]).ToString("yyyy-MM-dd");
                        }
                       
                    }
                    oa_manage.BLL.ES_Manage_Account finishaccser = new oa_manage.BLL.ES_Manage_Account();
                    oa_manage.Model.ES_Manage_Account finishaccmodel = new oa_manage.Model.ES_Manage_Account();
                    // Unlike the prepaid account, the finish account's model is fetched before the
                    // id is checked. Its name is filled only when the id is positive, using the
                    // same blue span for id 9.
                    int finishacc = Convert.ToInt32(dsRe.Rows[i]["ES_Payinfo_FinishAccount"]);
                    finishaccmodel = finishaccser.GetModel(finishacc);
                    //付款账户转换为中文
                    if (finishacc > 0)
                    {
                        if (finishacc == 9)
                        {
                            dsRe.Rows[i]["finishaccname"] = "<span style='color:#0000FF'>" + finishaccmodel.Account_ShowName + "</span>";
                        }
                        else
                        {
                            dsRe.Rows[i]["finishaccname"] = finishaccmodel.Account_ShowName;
                        }
                 }
                    // These conversions run for every row with no empty check. A DBNull amount
                    // becomes 0 through Convert.ToInt32. A DBNull date becomes DateTime.MinValue
                    // and shows as 0001-01-01. A non-empty string that is not a date throws.
                    dsRe.Rows[i]["finishnum"] = Convert.ToInt32(dsRe.Rows[i]["ES_Payinfo_FinishNum"]);
                    dsRe.Rows[i]["finishdate"] = Convert.ToDateTime(dsRe.Rows[i]["ES_Payinfo_FinishDate"]).ToString("yyyy-MM-dd");
                    dsRe.Rows[i]["subdate"] = Convert.ToDateTime(dsRe.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
                    dsRe.Rows[i]["guanfei"] = Convert.ToInt32(dsRe.Rows[i]["ES_Reginfo_GovPrice"]);
                    dsRe.Rows[i]["zongfeiyong"] = Convert.ToInt32(dsRe.Rows[i]["ES_Reginfo_TotalPrice"]);
                    dsRe.Rows[i]["lirun"] = Convert.ToInt32(dsRe.Rows[i]["ES_Payinfo_ProfitTotal"]);


        }
        if (dsRe.Rows.Count > 0)
        {
            // lab_packnum receives the row count only when rows exist. btn_addnum_Click resets it
            // to "0" beforehand, so an empty result saves 0.
            lab_packnum.Text = dsRe.Rows.Count.ToString(); 
            lab_info.Visible = false;
            GvList_Info.DataSource = dsRe;
            GvList_Info.DataBind();
        }
        else
        {
            // An empty table is still bound, so rows from an earlier search are cleared from the
            // grid.
            GvList_Info.DataSource = dsRe;
            GvList_Info.DataBind();
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";
           
        }

    }

    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        //合计值
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView rowView = (DataRowView)e.Row.DataItem;
            // Column 13 of the bound row is added by position, not by name. If the query's column
            // order changes, a different field is summed. For example, three rows with 100, 250
            // and 50 in that column give mysum1 = 400.
            mysum1 += Convert.ToInt32(rowView[13]);
        }

        // The footer is bound after all data rows, so mysum1 is final here. It is written to
        // footer cell 11 and to lab_count, which btn_addnum_Click reads as the month's amount.
        if (e.Row.RowType == DataControlRowType.Footer)
        {
            e.Row.Cells[0].Text = "合计";
            e.Row.Cells[11].Text = mysum1.ToString();
            lab_count.Text = mysum1.ToString();
        }

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");
        }
    }
    //共计
    public decimal ReturnTotal(int col)
    {
        // Adds up the text of the given cell in every grid row as a decimal. Each non-null cell
        // text must parse, or Convert.ToDecimal throws.
        decimal sum = 0;
        foreach (GridViewRow dr in GvList_Info.Rows)
        {
            if (dr.Cells[col].Text != null)
            {
                sum += Convert.ToDecimal(dr.Cells[col].Text);
            }
        }
        return sum;
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        if (umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
        int userid = Convert.ToInt32(ddl_name.SelectedValue);
        string companyname = "";
        string liushui = "";
        int month = Convert.ToInt32(ddl_Month.SelectedValue);
        // The export uses shenhe 3 and writes raw price and profit strings, not the integer
        // columns added for the grid.
        int shenhe = 3;
        int regtype = 3;
        string year = sel_year.Items[sel_year.SelectedIndex].Value;
        DataSet dsRegInfo = bll.GetBusineSoftInfoByUser(userid, companyname, liushui, month, shenhe, regtype, year);
        DataTable dsRe = new DataTable();
        dsRe = dsRegInfo.Tables[0];//包含汇集情况数据信息

        DataTable newDataTable = new DataTable();
        newDataTable.Columns.Add("编号", typeof(string));
        newDataTable.Columns.Add("提交日期", typeof(string));
        newDataTable.Columns.Add("姓名", typeof(string));
        newDataTable.Columns.Add("公司名称", typeof(string));
        newDataTable.Columns.Add("软件名称", typeof(string));
        newDataTable.Columns.Add("流水号", typeof(string));
        newDataTable.Columns.Add("登记类型", typeof(string));
        newDataTable.Columns.Add("工作日", typeof(string));
        newDataTable.Columns.Add("官方费用", typeof(string));
        newDataTable.Columns.Add("总费用", typeof(string));
        newDataTable.Columns.Add("利润额", typeof(string));
        newDataTable.Columns.Add("是否审核", typeof(string));
        newDataTable.Columns.Add("是否结款", typeof(string));
        newDataTable.Columns.Add("利润月份", typeof(string));


        for (int i = 0; i < dsRe.Rows.Count; i++)
        {
            DataRow myDataRow = newDataTable.NewRow();
            // Row numbers start at 1 and follow the query's row order.
            myDataRow["编号"] = i+1;
            myDataRow["提交日期"] = Convert.ToDateTime(dsRe.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            myDataRow["姓名"] = dsRe.Rows[i]["ManageUser_ChinaName"].ToString();
            myDataRow["公司名称"] = dsRe.Rows[i]["ES_Reginfo_CompName"].ToString();
            myDataRow["软件名称"] = dsRe.Rows[i]["ES_Reginfo_SoftName"].ToString();
            myDataRow["流水号"] = dsRe.Rows[i]["ES_Reginfo_SerialNum"].ToString();
            myDataRow["登记类型"] = dsRe.Rows[i]["ES_RegTypeName"].ToString();
            myDataRow["工作日"] = dsRe.Rows[i]["SpeedReg_Name"].ToString();
            myDataRow["官方费用"] = dsRe.Rows[i]["ES_Reginfo_GovPrice"].ToString();
            myDataRow["总费用"] = dsRe.Rows[i]["ES_Reginfo_TotalPrice"].ToString();
            myDataRow["利润额"] = dsRe.Rows[i]["ES_Payinfo_ProfitTotal"].ToString();
            // Any review value other than "1", including empty, is shown as not reviewed.
            if (dsRe.Rows[i]["ES_Payinfo_Review"].ToString() == "1")
            {
                myDataRow["是否审核"] = "已审核";
            }
            else
            {
                myDataRow["是否审核"] = "未审核";
            }
            // Only money flags 0, 1 and 2 are mapped. Any other value leaves the cell DBNull, so
            // the export shows it empty.
            if (dsRe.Rows[i]["ES_Reginfo_MoneyFlag"].ToString() == "0")
            {
                myDataRow["是否结款"] = "未打款";
            }
            if (dsRe.Rows[i]["ES_Reginfo_MoneyFlag"].ToString() == "1")
            {
                myDataRow["是否结款"] = "已付款";
            }
            if (dsRe.Rows[i]["ES_Reginfo_MoneyFlag"].ToString() == "2")
            {
                myDataRow["是否结款"] = "已结款";
            }
            // The reporting month is joined to the month suffix as text. An empty value gives just
            // the suffix.
            myDataRow["利润月份"] = dsRe.Rows[i]["ES_Payinfo_ReportingMonth"].ToString() + "月份";

            //将myDataRow添加到myDataTable中
            newDataTable.Rows.Add(myDataRow);
        }


        if (dsRe.Rows.Count > 0)
        {
            lab_info.Visible = false;
            // The Excel export runs only when the query returned rows. Otherwise only the message
            // label changes.
            DateToExcel.ExportExcel(newDataTable);
        }
        else
        {
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";
       }
    }

   

   //统计利润额
    protected void btn_addnum_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        if (umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        oa_manage.BLL.ES_Performance bll = new oa_manage.BLL.ES_Performance();
        oa_manage.Model.ES_Performance model = new oa_manage.Model.ES_Performance();
        int userid = Convert.ToInt32(ddl_name.SelectedValue);
        // Value 0 is the placeholder from BindUserName, so no record is saved without a chosen
        // staff member.
        if (userid == 0)
        {
            Response.Write("<script language=javascript>alert('未选择人员，请选择！！！');</script>");
            return;
        }
        int month = Convert.ToInt32(ddl_Month.SelectedValue);
        int year = Convert.ToInt32(sel_year.Items[sel_year.SelectedIndex].Value);
        oa_manage.BLL.ES_ManageUser neruser = new oa_manage.BLL.ES_ManageUser();
        DataSet dsN = neruser.GetUserInfoByUserName(Session["username"].ToString());
        // The reviewer is the logged-in user, looked up by session name. The first returned row
        // must exist, or Rows[0] throws.
        model.ES_Performance_RewUserID = int.Parse(dsN.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        model.ES_Performance_UserID = userid;
        model.ES_Performance_Year = year;
        // Resetting both labels before Button1_Click means an empty result, or a bind that writes
        // no footer, leaves "0" for PackNum and Amount. Otherwise the values from the previous
        // postback would be kept in view state.
        lab_packnum.Text = "0";
        lab_count.Text = "0";
        // Button1_Click rebinds the grid with the same choices. Its bind writes lab_packnum (the
        // row count) and lab_count (the column 13 total), which the next two lines read. It also
        // repeats the session and permission check and writes the grid to the response.
        Button1_Click(sender, e);
        model.ES_Performance_PackNum = Convert.ToInt32(lab_packnum.Text.Trim());
        model.ES_Performance_Amount = Convert.ToInt32(lab_count.Text.Trim());
        // The month is checked only after the grid has been rebound, so with month 0 the grid is
        // still refreshed before the alert.
        if (month > 0)
        {
            model.ES_Performance_Month = month;
        }
        else
        {
            Response.Write("<script language=javascript>alert('未选择月份，请选择！！！');</script>");
            return;
        }
        // Year, month and user id are all parsed integers, so the filter text is built only from
        // numbers.
        DataSet ds = bll.GetList(" ES_Performance_Year=" + year  + " and ES_Performance_Month=" + month+" and ES_Performance_UserID="+userid+"");
        // At most one record is kept per user, year and month: an existing match is updated,
        // otherwise a new record is added. For example, saving 2023, month 5 twice updates the
        // record the first save added.
        if (ds.Tables[0].Rows.Count > 0)
        {
            bool flg = bll.UpdateByYearAndMonth(model);
            if (flg)
            {
                Response.Write("<script language=javascript>alert('成功更新" + year + "-" + month + "利润！！！');</script>");
                return;
            }
            else
            {
                Response.Write("<script language=javascript>alert('更新" + year + "-" + month + "利润失败！！！');</script>");
                return;
            }

        }
        else
        {
            // Add returns an int, and any value above 0 counts as success.
            int flg = bll.Add(model);
            if (flg>0)
            {
                Response.Write("<script language=javascript>alert('成功添加" + year + "-" + month + "利润！！！');</script>");
                return;
            }
            else
            {
                Response.Write("<script language=javascript>alert('添加" + year + "-" + month + "利润失败！！！');</script>");
                return;
            }

        }
    }

}
