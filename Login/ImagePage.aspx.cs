/*
 * Generates a random five-character verification code, keeps it in session state and returns it as
 * a JPEG picture drawn with noise dots, mixed colours and fonts, and a line beside each character.
 * Page_Load builds the code. DrawImage stores it under "CheckCode". CreateImages renders the
 * picture and writes its bytes as the whole response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Text;


public partial class Login_ImagePage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Turning off caching makes every request draw a fresh code and image instead of reusing a
        // stored copy.
        Response.Cache.SetCacheability(HttpCacheability.NoCache);
        string allChar = "ABCEFGHKLMNPQRSTYZ123456789";
        Random Rand = new Random();
        string validateCode = string.Empty;
        for (int y = 0; y < 5; y++)
        {
            // Each pick is uniform over the 27 characters of allChar, and repeats are allowed.
            validateCode += allChar.Substring(Rand.Next(allChar.Length), 1);
        }

        DrawImage(5, validateCode);//生成其验证的图片
    }
    //生成验证图片的代码
    protected void DrawImage(int code, string key)
    {
        Session["CheckCode"] = key;
        CreateImages(Session["CheckCode"].ToString());
    }

    protected void CreateImages(string checkCode)
    {

        // Each character gets 15 pixels of width, so a five-character code gives a 75 by 30
        // bitmap.
        int iwidth = checkCode.Length * 15;
        Bitmap image = new Bitmap(iwidth, 30);
        Graphics g = Graphics.FromImage(image);
        g.Clear(System.Drawing.Color.LightCyan);
        //	定义颜色
        Color[] c = { Color.Black, Color.Red, Color.DarkBlue, Color.Green, Color.Orange, Color.Brown, Color.DarkCyan, Color.Purple, Color.SkyBlue };
        //	定义字体
        string[] font = { "Verdana", "Microsoft Sans Serif", "Comic Sans MS", "Arial", "宋体", "Comic Sans MS" };

        Random rand = new Random();
        //	产生150个干扰点
        for (int i = 0; i < 150; i++)
        {

            int x = rand.Next(image.Width);
            int y = rand.Next(image.Height);
            g.DrawPie(new Pen(Color.LightGray, 0), x, y, 6, 6, 1, 1);
        }
        Random rand1 = new Random();
        //	产生图片验证码
        for (int i = 0; i < checkCode.Length; i++)
        {
            // Only the first seven of the nine colours can be chosen here.
            int cindex = rand.Next(7);

            int findex = rand.Next(6);

            Font f = new System.Drawing.Font(font[findex], 14, System.Drawing.FontStyle.Bold);

            Brush b = new System.Drawing.SolidBrush(c[cindex]);//画图片的文字颜色

            int ii = 4;

            // The second and fourth characters (i = 1 and 3) are drawn at y = 2 and the others at
            // y = 4, which staggers them slightly. Their x positions are 3 + 12i: 3, 15, 27, 39,
            // 51.
            if ((i + 1) % 2 == 0)
            {

                ii = 2;

            }

            g.DrawString(checkCode.Substring(i, 1), f, b, 3 + (i * 12), ii);

            // The pen width is parsed from "1." plus a digit from 0 to 4, so it ranges from 1.0 to
            // 1.4.
            g.DrawLine(new Pen(b, float.Parse("1." + rand1.Next(5).ToString())), rand1.Next(i * 12 + 2), ii + rand1.Next(2, 20), 12 + i * 12, ii + rand1.Next(8, 19));

        }
        g.DrawRectangle(new Pen(Color.Red, 0), 100, 0, image.Width - 1, image.Height - 1);
        MemoryStream ms = new MemoryStream();
        image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
        // Clearing the buffered output leaves only the JPEG bytes in the response body.
        Response.ClearContent();
        Response.ContentType = "image/Jpeg";
        Response.BinaryWrite(ms.ToArray());
        g.Dispose();
        image.Dispose();
    }
}
