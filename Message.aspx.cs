/*
 * Shows a result page after an operation. The z query value picks an icon and a status text, the
 * message value is shown as plain text, and the oldurl value picks where the link leads back into
 * the application. Nothing is set unless z, message and a referrer are all present. The chosen
 * target goes into the public host field and onto two hyperlinks. IsLocalUrl checks the one case
 * where the target is taken from the query string itself.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Message : System.Web.UI.Page
{
    /// <summary>
    /// The field is public so the page markup can read it. It stays empty when the outer check
    /// fails.
    /// </summary>
    public string host = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["z"] != null && Request.QueryString["message"] != null && Request.UrlReferrer != null)
        {
            //判断整张来源路径标志位
            string Urlzhuan = Request["z"];
            // The message is decoded as GB2312 bytes, so it must have been URL-encoded in that
            // encoding, or its characters come out wrong.
            string message = System.Web.HttpUtility.UrlDecode(Request["message"],System.Text.Encoding.GetEncoding("gb2312"));
            // Only these three values have matching images, and each value doubles as the file
            // name. For example, "yes" gives images/yes.png with the text "操作成功！".
            if (Urlzhuan.Trim() == "yes" || Urlzhuan.Trim() == "no" || Urlzhuan.Trim() == "what")
            {
                image_mes.ImageUrl = "images/" + Urlzhuan.Trim() + ".png";
                Label_z.Text = "操作成功！";
                if (Urlzhuan.Trim() == "no")
                {
                    Label_z.Text = "系统异常！";
                }
                if (Urlzhuan.Trim() == "what")
                {
                    Label_z.Text = "没有权限！";
                }
            }
            else
            {
                image_mes.ImageUrl = "images/what.png"; 
                Label_z.Text = "未知操作！";
            }
            // HTML-encoding makes the message appear literally in the label instead of being read
            // as markup.
            Label_message.Text = HttpUtility.HtmlEncode(message);
            //判断跳转路径标志位
            if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "rewurl")
            {
                host = "/managecp/ReviewSoftInfoList.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "money")
            {
                host = "/managecp/CompSoftInfoList.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "rewmoney")
            {
                // Only "rewmoney" takes a caller-supplied target, and only when IsLocalUrl accepts
                // it. Otherwise it falls back to a fixed finance list.
                if (!string.IsNullOrEmpty(Request.QueryString["oldurlinfo"]) && IsLocalUrl(Request.QueryString["oldurlinfo"]))
                {
                    host = Request.QueryString["oldurlinfo"].ToString();
                }
                else
                {
                    host = "/financemanage/FinanceCompSoftInfoList.aspx";
                }
            }


            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "rec")
            {
                host = "/managecp/ReceiptInfoList.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "receipt")
            {
                host = "/financemanage/FinanceCompSoftInfoList.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "receiptlist")
            {
                host = "/financemanage/FinanceReceiptList.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "fapiao")
            {
                host = "/financemanage/FinanceReceiptInfoList.aspx";
            }


            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "zhengshu")
            {
                host = "/managecp/CompSoftInfoList.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "genggai")
            {
                host = "/systemmanage/DelegateInfo.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "mail")
            {
                host = "/sendmail/mailinfolist.aspx";
            } 
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "sendmail")
            {
                host = "/sendmail/customerlist.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "mailtemp")
            {
                host = "/sendmail/mailinfolist.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "rewcomp")
            {
                host = "/managecp/ReviewCompInfoList.aspx";
            }

            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "hetong")
            {
                host = "/managecp/CompactList.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "hetongfile")
            {
                host = "/managecp/CompactList.aspx";
            }




            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "call")
            {
                host = "/customerinfo/CustomerList.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "newcall")
            {
                host = "/sendmail/customerlist.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "fee")
            {
                host = "/managecp/AddFeeInvoice.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "addexp")
            {
                host = "/managecp/CompanyList.aspx";
            }
            else if (Request.QueryString["oldurl"] != null && Request.QueryString["oldurl"] == "reglist")
            {
                host = "/managecp/CompSoftInfoList.aspx";
            }
            else
            {
                // Any other or missing oldurl sends the user back to the referring page, which the
                // outer check guarantees is not null.
                host = Request.UrlReferrer.ToString();
            }
            // The visible text is encoded for display, while the NavigateUrl properties receive
            // the raw path.
            HyperLink_url.Text = HttpUtility.HtmlEncode(host);
            HyperLink_url.NavigateUrl = host;
            HyperLink_host.NavigateUrl = host;
        }
    }

    private static bool IsLocalUrl(string url)
    {
        foreach (char ch in url)
        {
            if (char.IsControl(ch))
            {
                return false;
            }
        }
        string value = url.Trim();
        if (value.StartsWith("//") || value.StartsWith("/\\") || value.StartsWith("\\"))
        {
            return false;
        }
        int colon = value.IndexOf(':');
        int sep = value.IndexOfAny(new char[] { '/', '?', '#' });
        if (colon >= 0 && (sep < 0 || colon < sep))
        {
            return false;
        }
        Uri uri;
        return Uri.TryCreate(value, UriKind.Relative, out uri);
    }
}
