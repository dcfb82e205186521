/*
 * Serves an arithmetic captcha as a GIF image. Each load picks two random digits and an operator,
 * and keeps the numeric answer only in session under "ValidCode". It then draws the question text,
 * such as "7-3=", over silver noise lines with a blue-to-dark-red gradient and writes the image as
 * the whole response body.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ValidCode : System.Web.UI.Page
{
    private const double PI = 3.1415926535897932384626433832795;
    private const double PI2 = 6.283185307179586476925286766559;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The answer must be in session before the image is sent, because the login page reads
        // "ValidCode" on the next postback; only the question text reaches the client.
        CreateCheckCodeImage(GenerateCheckCode());
    }

    private string GenerateCheckCode()
    {
        int number;
        int j;
        string checkCode = String.Empty;

        System.Random random = new Random();

            // Next(1, 10) excludes its upper bound, so both operands are 1 to 9; sums range 2 to
            // 18 and differences 0 to 8.
            number = random.Next(1, 10);
            j = random.Next(1, 10);
        // Next(1, 3) yields 1 or 2; 2 selects subtraction and 1 falls through to the default
        // addition branch.
        int style = random.Next(1,3);
        string stylestring = style.ToString();
        switch (stylestring)
        {
            case "2":
                // Swapping keeps the difference non-negative, so the answer never needs a minus
                // sign; for example, 3 and 7 become "7-3=" with answer "4".
                if (number < j)
                {
                    int temp = number;
                    number = j;
                    j = temp;
                }
                checkCode = number + "-" + j + "=";
                // The answer is stored as text because login compares it directly with the text
                // box contents.
                Session["ValidCode"] = (number - j).ToString();       
                break;
            default:
                // For example, 5 and 8 produce "5+8=" and store "13".
                checkCode = number + "+" + j + "=";
                Session["ValidCode"] = (number + j).ToString();
                break;
        }        
        return checkCode;
    }

    private Bitmap TwistImage(Bitmap srcBmp, bool bXDir, double dMultValue, double dPhase)
    {
        System.Drawing.Bitmap destBmp = new Bitmap(srcBmp.Width, srcBmp.Height);
        Graphics graph = Graphics.FromImage(destBmp);
        graph.FillRectangle(new SolidBrush(Color.White), 0, 0,
        destBmp.Width, destBmp.Height);
        graph.Dispose();

        double dBaseAxisLen = bXDir ? destBmp.Height : destBmp.Width;

        for (int i = 0; i < destBmp.Width; i++)
        {
            for (int j = 0; j < destBmp.Height; j++)
            {
                double dx = bXDir ? (PI2 * j) / dBaseAxisLen : (PI2 * i) / dBaseAxisLen;
                dx += dPhase;
                double dy = System.Math.Sin(dx);

                int nOldX = 0, nOldY = 0;
                nOldX = bXDir ? i + (int)(dy * dMultValue) : i;
                nOldY = bXDir ? j : j + (int)(dy * dMultValue);

                Color color = srcBmp.GetPixel(i, j);
                if (nOldX >= 0 && nOldX < destBmp.Width
                 && nOldY >= 0 && nOldY < destBmp.Height)
                {
                    destBmp.SetPixel(nOldX, nOldY, color);
                }
            }
        }


        return destBmp;
    }

    private void CreateCheckCodeImage(string checkCode)
    {
        // No image or response is produced for empty or whitespace text, so the page returns
        // without writing a GIF.
        if (checkCode == null || checkCode.Trim() == String.Empty)
            return;

        // Width allows 15 pixels per character, so "9+9=" (4 characters) gives a 60 by 25 bitmap.
        System.Drawing.Bitmap image = new Bitmap((int)Math.Ceiling((checkCode.Length * 15.0)), 25);
        Graphics g = Graphics.FromImage(image);

        try
        {
            //生成随机生成器 
            Random random = new Random();

            //	清空图片背景色 
            g.Clear(Color.White);

            //画图片的背景噪音线 
            for (int i = 0; i < 12; i++)
            {
                // Each of the 12 lines gets independent random endpoints anywhere inside the
                // image.
                int x = random.Next(image.Width);
                int x2 = random.Next(image.Width);
                int y = random.Next(image.Height);
                int y2 = random.Next(image.Height);
                g.DrawLine(new Pen(Color.Silver), x, y, x2, y2);
            }

            Font font = new System.Drawing.Font("Arial", 16, (FontStyle.Bold | FontStyle.Italic));//描画文字
            // The gradient spans the whole image at a 1.2 degree angle, so the colour of each
            // character depends on its position.
            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height), Color.Blue, Color.DarkRed, (float)1.2, true);
            g.DrawString(checkCode, font, brush, 1, 1);//描画文字

            //画图片的边框线
            g.DrawRectangle(new Pen(Color.Silver), 0, 0, image.Width - 1, image.Height - 1);

            //保存图片数据 
            MemoryStream stream = new MemoryStream();
            // The image is encoded into memory first so it can be sent as a single byte array.
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Gif);

            //输出图片流 
            Response.ClearContent();
            // ClearContent runs first and drops any buffered page output, so the body holds only
            // the GIF bytes.
            Response.ContentType = "image/Gif";
            Response.BinaryWrite(stream.ToArray());
        }
        finally
        {
            // The graphics object and bitmap are released here even if drawing or writing throws.
            g.Dispose();
            image.Dispose();
        }
    }
}
