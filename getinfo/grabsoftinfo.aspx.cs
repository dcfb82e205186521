/*
 * Lists the registration ids in a numeric range that are absent from the grab table. On a button
 * click, each id is built from the txt_sr prefix plus a six-digit zero-padded number and counted
 * against SoftInfo_RegID. Each missing id is added to softflag, HTML-encoded and followed by <br>,
 * for the markup to show.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class getinfo_grabsoftinfo : System.Web.UI.Page
{
    public string softflag = "";
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btn_ok_Click(object sender, EventArgs e)
    {
        // Non-numeric input throws; when the start is greater than the end, the loop runs zero
        // times and softflag stays empty.
        int startnum = Convert.ToInt32(txt_startime.Value.Trim());
        int endnum = Convert.ToInt32(txt_endtime.Value.Trim());
        for (int i = startnum; i <= endnum; i++)
        {
            string regid = txt_sr.Text.Trim() + i.ToString().PadLeft(6, '0');
            oa_manage.BLL.Grab_Copyright_SoftInfo bll = new oa_manage.BLL.Grab_Copyright_SoftInfo();
            int recc = bll.GetRecordCount(" SoftInfo_RegID='" + regid.Replace("'", "''") + "'");
            if (recc == 0)
            {
                softflag = softflag + HttpUtility.HtmlEncode(regid) + "<br>";

            }

        }
    }
}
