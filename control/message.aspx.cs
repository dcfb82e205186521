/*
 * Shows a result page built from the "z" and "message" parameters. It picks an icon and a heading
 * by z, decodes the message as GB2312, and links back to the referring page. Nothing is set unless
 * both parameters and a referrer are present.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class control_message : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["z"] != null && Request.QueryString["message"] != null && Request.UrlReferrer != null)
        {
            string message_img = Request["z"];
            // Decodes with the GB2312 encoding rather than the request's default.
            string message_text = HttpUtility.UrlDecode(Request["message"], System.Text.Encoding.GetEncoding("gb2312"));

            // "yes", "no" and "what" each pick a matching image and heading; any other value gets
            // the "what" image and the unknown-operation heading.
            if (message_img.Trim() == "yes" || message_img.Trim() == "no" || message_img.Trim() == "what")
            {
                image_mes.ImageUrl = "../images/" + message_img.Trim() + ".png";
                Label_z.Text = "操作成功！";
                if (message_img.Trim() == "no")
                {
                    Label_z.Text = "系统异常！";
                }
                if (message_img.Trim() == "what")
                {
                    Label_z.Text = "没有权限！";
                }
            }
            else
            {
                image_mes.ImageUrl = "../images/what.png";
                Label_z.Text = "未知操作！";
            }
            // HTML-encodes the message so that its text displays literally.
            Label_message.Text = HttpUtility.HtmlEncode(message_text);

            string url = Request.UrlReferrer.ToString();

            HyperLink_url.Text = HttpUtility.HtmlEncode(url);
            // The link text is encoded, but the target is the raw referrer URL.
            HyperLink_url.NavigateUrl = url;

            HyperLink_host.NavigateUrl = url;
        }
    }
}
