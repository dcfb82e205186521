/*
 * Sends HTML mail through an SMTP server with System.Net.Mail. SendMailByinfo copies its arguments
 * into the private fields, which the properties also expose. It then builds and sends a separate
 * message to each comma-separated recipient, with the same sender, subject, body and
 * semicolon-separated attachments. Any exception while building or sending ends the call with
 * false, so the caller learns success or failure but not the cause.
 */
using System;
using System.Web;
using System.IO;

public class SendMail
{
    #region 构造函数
    public SendMail()
    {
    }
    #endregion

    #region 字段
    /// <summary>
    /// Every field starts as an empty string. SendMailByinfo overwrites each one from its
    /// parameters before reading it, so values set earlier through the properties are replaced.
    /// </summary>
    private string m_To = "";
    private string m_From = "";
    private string m_Subject = "";
    private string m_Body = "";
    private string m_Host = "";
    private string m_UserName = "";
    private string m_Password = "";
    private string m_File = "";
    #endregion

    #region 属性
    /// <summary>
    /// 收件人邮箱，多个以逗号（英文半角，“,”）相隔
    /// </summary>
    public string TO
    {
        set { m_To = value; }
        get { return m_To; }
    }
    /// <summary>
    /// 发件人邮箱
    /// </summary>
    public string From
    {
        set { m_From = value; }
        get { return m_From; }
    }
    /// <summary>
    /// 邮件标题
    /// </summary>
    public string Subject
    {
        set { m_Subject = value; }
        get { return m_Subject; }
    }
    /// <summary>
    /// 邮件内容
    /// </summary>
    public string Body
    {
        set { m_Body = value; }
        get { return m_Body; }
    }
    /// <summary>
    /// 发送邮箱的 SMTP 主机名
    /// </summary>
    public string Host
    {
        set { m_Host = value; }
        get { return m_Host; }
    }
    /// <summary>
    /// 发送邮箱账号
    /// </summary>
    public string UserName
    {
        set { m_UserName = value; }
        get { return m_UserName; }
    }
    /// <summary>
    /// 发送邮箱密码
    /// </summary>
    public string Password
    {
        set { m_Password = value; }
        get { return m_Password; }
    }
    /// <summary>
    /// 附件位置
    /// </summary>
    public string File
    {
        set { m_File = value; }
        get { return m_File; }
    }  
    #endregion

    /// <summary>
    /// 初始化发送信息
    /// </summary>
     ///<param name="to">收件人邮箱</param>
    ///<param name="from">发件人邮箱</param>
    /// <param name="subject">邮件标题</param>
    /// <param name="body">邮件内容</param>
    /// <param name="host">发件人邮箱 SMTP 主机名</param>
    /// <param name="userName">发件人邮箱账号</param>
    /// <param name="password">发件人邮箱密码</param>
    /// <param name="fileName">附件的文件名（绝对路径）</param>
    /// <returns>成功返回true 失败返回false</returns>
    public bool SendMailByinfo(string  to,string from,string showname, string subject, string body, string  host,
                       string  userName, string  password,string fileName)
    {
       
        // The arguments are stored before the try block, so afterwards the properties report the
        // values of the last call, even when that call failed.
        m_To=to;
        m_From=from;
        m_Subject=subject;
        m_Body=body;
        m_Host=host;
        m_UserName=userName;
        m_Password=password;
        m_File = fileName;

        try
        {
             
            //多个邮箱地址string.spilt()分离
            char[] Separatorto ={ ',' };
            string[] Resultto = m_To.Split(Separatorto);

            System.Net.Mail.MailAddressCollection lisdr = new System.Net.Mail.MailAddressCollection(); 
            // Each pass builds and sends its own message with a single To address, so three
            // recipients mean three separate sends. If the second send fails, the first has
            // already gone out and the method still returns false.
            for (int jj = 0; jj < Resultto.Length; jj++)
            {
                //设置收件人，添加一个收件人，可选抄送人和密送人
                System.Net.Mail.MailAddress sendTo = new System.Net.Mail.MailAddress(Resultto[jj]);
                lisdr.Add(sendTo);
                //设置发送方邮件地址和显示名称
                System.Net.Mail.MailAddress fromAddress = new System.Net.Mail.MailAddress(m_From,showname);

                //初始化一个邮件类
                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(fromAddress, sendTo);
                message.Subject = m_Subject;//设置邮件标题
                message.Body = m_Body;//设置邮件内容
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.IsBodyHtml = true;//邮件内容是否为Html格式
                message.Priority = System.Net.Mail.MailPriority.High;//设置邮件优先级

                char[] Separatorfile ={ ';' };
                // Attachment paths are split on semicolons and empty entries are skipped, so an
                // empty m_File or a trailing ';' adds no attachment.
                string[] ResultFile = m_File.Split(Separatorfile);
                //邮件附件可选
                for (int i = 0; i < ResultFile.Length; i++)
                {
                    if (ResultFile[i] != "")
                    {
                        // Each path is opened as an octet-stream attachment, and its file-system
                        // creation, write and access times are copied into the Content-Disposition
                        // header. A missing file throws here and ends the whole call with false.
                        System.Net.Mail.Attachment file = new System.Net.Mail.Attachment(ResultFile[i], System.Net.Mime.MediaTypeNames.Application.Octet);
                        System.Net.Mime.ContentDisposition disposition = file.ContentDisposition;
                        disposition.CreationDate = System.IO.File.GetCreationTime(ResultFile[i]);
                        disposition.ModificationDate = System.IO.File.GetLastWriteTime(ResultFile[i]);
                        disposition.ReadDate = System.IO.File.GetLastAccessTime(ResultFile[i]);
                        message.Attachments.Add(file);
                    }
                }

                //初始化邮件发送器
                System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                //设置发送邮件的SMTP服务器
                smtp.Host = m_Host;
                // A new client is configured for each recipient with the stored host and account
                // credentials, and Send blocks until the server accepts or rejects the message.
                smtp.Credentials = new System.Net.NetworkCredential(m_UserName, m_Password);//设置当前发送凭证（用户名和密码）
                smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                smtp.Send(message);
                 
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
