/*
 * Describes one outgoing mail target, a company and contact with its address, along with send
 * bookkeeping, as sixteen get/set properties over private fields. It refers to the published
 * message through ES_SetMailInfo_ID and to a customer through ES_SendMailInfo_CustomerID, both
 * nullable ints, so either link may be absent. No property reacts to another, so callers recording
 * a send must update the count, the send flag and related fields themselves.
 */
using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// 发布信息内容表
	/// </summary>
	[Serializable]
	public class ES_SendMailInfo
	{
		public ES_SendMailInfo()
		{}
		#region Model
		/// <summary>
		/// Plain int key that reads 0 until assigned; all other fields start null.
		/// </summary>
		private int _es_sendmailinfo_id;
		private int? _es_sendmailinfo_comptype;
		private string _es_sendmailinfo_mail;
		private string _es_sendmailinfo_compname;
		private string _es_sendmailinfo_compaddress;
		private string _es_sendmailinfo_linkname;
		private string _es_sendmailinfo_linktel;
		private string _es_sendmailinfo_linkphone;
		private DateTime? _es_sendmailinfo_adddate;
		/// <summary>
		/// Applying ++ to a null int? gives null, so a counter read from an empty column must be
		/// set to 0 before it is incremented.
		/// </summary>
		private int? _es_sendmailinfo_sendnum;
		private int? _es_sendmailinfo_userid;
		/// <summary>
		/// The delete flag and the send flag are separate fields, so marking a row deleted does not
		/// change its send state.
		/// </summary>
		private int? _es_sendmailinfo_flag;
		/// <summary>
		/// This ID has SetMailInfo rather than SendMailInfo in its name, and the property keeps
		/// that spelling, so searches for it must use the name as written.
		/// </summary>
		private int? _es_setmailinfo_id;
		private int? _es_sendmailinfo_sendflag;
		private int? _es_sendmailinfo_customerid;
		/// <summary>
		/// Customer level is an int? code stored as given; no range is checked.
		/// </summary>
		private int? _es_sendmailinfo_customerlevel;
		/// <summary>
		/// 系统编号
		/// </summary>
		public int ES_SendMailInfo_ID
		{
			set{ _es_sendmailinfo_id=value;}
			get{return _es_sendmailinfo_id;}
		}
		/// <summary>
		/// 公司类型
		/// </summary>
		public int? ES_SendMailInfo_CompType
		{
			set{ _es_sendmailinfo_comptype=value;}
			get{return _es_sendmailinfo_comptype;}
		}
		/// <summary>
		/// 邮箱
		/// </summary>
		public string ES_SendMailInfo_Mail
		{
			set{ _es_sendmailinfo_mail=value;}
			get{return _es_sendmailinfo_mail;}
		}
		/// <summary>
		/// 公司名称
		/// </summary>
		public string ES_SendMailInfo_CompName
		{
			set{ _es_sendmailinfo_compname=value;}
			get{return _es_sendmailinfo_compname;}
		}
		/// <summary>
		/// 公司地址
		/// </summary>
		public string ES_SendMailInfo_CompAddress
		{
			set{ _es_sendmailinfo_compaddress=value;}
			get{return _es_sendmailinfo_compaddress;}
		}
		/// <summary>
		/// 联系人
		/// </summary>
		public string ES_SendMailInfo_LinkName
		{
			set{ _es_sendmailinfo_linkname=value;}
			get{return _es_sendmailinfo_linkname;}
		}
		/// <summary>
		/// 联系电话
		/// </summary>
		public string ES_SendMailInfo_LinkTel
		{
			set{ _es_sendmailinfo_linktel=value;}
			get{return _es_sendmailinfo_linktel;}
		}
		/// <summary>
		/// 联系手机
		/// </summary>
		public string ES_SendMailInfo_LinkPhone
		{
			set{ _es_sendmailinfo_linkphone=value;}
			get{return _es_sendmailinfo_linkphone;}
		}
		/// <summary>
		/// 添加日期
		/// </summary>
		public DateTime? ES_SendMailInfo_AddDate
		{
			set{ _es_sendmailinfo_adddate=value;}
			get{return _es_sendmailinfo_adddate;}
		}
		/// <summary>
		/// 发送次数
		/// </summary>
		public int? ES_SendMailInfo_SendNum
		{
			set{ _es_sendmailinfo_sendnum=value;}
			get{return _es_sendmailinfo_sendnum;}
		}
		/// <summary>
		/// 操作人
		/// </summary>
		public int? ES_SendMailInfo_UserID
		{
			set{ _es_sendmailinfo_userid=value;}
			get{return _es_sendmailinfo_userid;}
		}
		/// <summary>
		/// 是否删除
		/// </summary>
		public int? ES_SendMailInfo_Flag
		{
			set{ _es_sendmailinfo_flag=value;}
			get{return _es_sendmailinfo_flag;}
		}
		/// <summary>
		/// 发布信息ESNO
		/// </summary>
		public int? ES_SetMailInfo_ID
		{
			set{ _es_setmailinfo_id=value;}
			get{return _es_setmailinfo_id;}
		}
		/// <summary>
		/// 发送状态
		/// </summary>
		public int? ES_SendMailInfo_SendFlag
		{
			set{ _es_sendmailinfo_sendflag=value;}
			get{return _es_sendmailinfo_sendflag;}
		}
		/// <summary>
		/// 客户ESNO
		/// </summary>
		public int? ES_SendMailInfo_CustomerID
		{
			set{ _es_sendmailinfo_customerid=value;}
			get{return _es_sendmailinfo_customerid;}
		}
		/// <summary>
		/// 客户等级
		/// </summary>
		public int? ES_SendMailInfo_CustomerLevel
		{
			set{ _es_sendmailinfo_customerlevel=value;}
			get{return _es_sendmailinfo_customerlevel;}
		}
		#endregion Model

	}
}
