/*
 * Marks a software registration's certificate as updated, using a serial number typed into the
 * form. Button1_Click looks up the record and shows its details. If the testify flag is already 7
 * it refuses; otherwise it sets the flag to 7 with the current time and clears and refocuses the
 * input for the next serial.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.DAL;
using oa_manage.Common;
using oa_manage.BLL;
using System.Data.OleDb;
using oa_manage.Model;

public partial class managecp_UpdateCertificate : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
               Response.Write("<script>parent.location.href='../login.aspx';</script>");
               return;
            }
            // Focuses the serial box on first load only, so it is ready for input.
            txt_sernum.Focus();
        }
       
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        oa_manage.BLL.ES_Company_Reginfo regbll = new oa_manage.BLL.ES_Company_Reginfo();
        // An empty result shows a not-found alert; when several rows match, only the first is
        // used.
        DataSet ds = regbll.GetSoftInfoBySernumOnTijiao(txt_sernum.Text.Trim());
        DataTable dt = new DataTable();
        dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
            sernum.InnerText = dt.Rows[0]["ES_Reginfo_SerialNum"].ToString();
            zzqname.InnerText = dt.Rows[0]["ES_Reginfo_CompName"].ToString();
            sofrname.InnerText = dt.Rows[0]["ES_Reginfo_SoftName"].ToString();
            regtype.InnerText = dt.Rows[0]["ES_RegCont_Name"].ToString();
            regdate.InnerText = dt.Rows[0]["SpeedReg_Name"].ToString();
            
            // Format "s" gives a sortable yyyy-MM-ddTHH:mm:ss string in server local time.
            var reg_Date = DateTime.Now.ToString("s");
            // Flag 7 marks a certificate that was already updated, so a repeat is rejected without
            // writing.
            if(dt.Rows[0]["ES_Reginfo_TestifyFlag"].ToString()=="7")
            {
                Response.Write("<script>alert('当前流水号证书已经更新状态，不能再次更新！');</script>");
                txt_sernum.Text = "";
                txt_sernum.Focus();
                return;
            }
            // If the update fails, the serial stays in the box, so the user can retry.
            bool flagret = regbll.UpdateSoftCerBySernum(dt.Rows[0]["ES_Reginfo_SerialNum"].ToString(), 7, reg_Date);
            if(flagret)
            {
                txt_sernum.Text = "";
                txt_sernum.Focus();    
            }

        
        }
        else
        {
            Response.Write("<script>alert('未找到当前流水号的软件信息！');</script>");
        }
    
    }
}
