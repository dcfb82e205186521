/*
 * Records one withdrawal request and its review as nine get/set properties over private fields.
 * Applicant and reviewer are referenced only by nullable user IDs, and the review fields are
 * independent of the request fields.
 */
using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// 管理系统-撤回申请表
	/// </summary>
	[Serializable]
	public class ES_Withdraw
	{
		public ES_Withdraw()
		{}
		#region Model
		/// <summary>
		/// Plain int key, 0 until assigned.
		/// </summary>
		private int _es_withdrawid;
		private string _es_withdraw_sernum;
		private DateTime? _es_withdraw_datetime;
		private int? _es_withdraw_userid;
		/// <summary>
		/// The setter takes any int or null and does not enforce the 0, 1 and 2 states in the
		/// summary. Setting the flag does not fill in the reviewer or the review date.
		/// </summary>
		private int? _es_withdraw_rewflag;
		private int? _es_withdraw_rewuserid;
		private DateTime? _es_withdraw_rewdatetime;
		/// <summary>
		/// The new registration number and the withdrawal letter are strings, null until the caller
		/// supplies them.
		/// </summary>
		private string _es_withdraw_newregnum;
		private string _es_withdraw_file;
		/// <summary>
		/// 系统编号
		/// </summary>
		public int ES_WithdrawID
		{
			set{ _es_withdrawid=value;}
			get{return _es_withdrawid;}
		}
		/// <summary>
		/// 申请单号
		/// </summary>
		public string ES_Withdraw_SerNum
		{
			set{ _es_withdraw_sernum=value;}
			get{return _es_withdraw_sernum;}
		}
		/// <summary>
		/// 申请日期
		/// </summary>
		public DateTime? ES_Withdraw_Datetime
		{
			set{ _es_withdraw_datetime=value;}
			get{return _es_withdraw_datetime;}
		}
		/// <summary>
		/// ES_User.User_ID
		/// </summary>
		public int? ES_Withdraw_UserID
		{
			set{ _es_withdraw_userid=value;}
			get{return _es_withdraw_userid;}
		}
		/// <summary>
		/// 审核状态（0未审核，1审核不通过，2审核通过）
		/// </summary>
		public int? ES_Withdraw_Rewflag
		{
			set{ _es_withdraw_rewflag=value;}
			get{return _es_withdraw_rewflag;}
		}
		/// <summary>
		/// 审核人
		/// </summary>
		public int? ES_Withdraw_RewUserID
		{
			set{ _es_withdraw_rewuserid=value;}
			get{return _es_withdraw_rewuserid;}
		}
		/// <summary>
		/// 审核日期
		/// </summary>
		public DateTime? ES_Withdraw_RewDatetime
		{
			set{ _es_withdraw_rewdatetime=value;}
			get{return _es_withdraw_rewdatetime;}
		}
		/// <summary>
		/// 撤回编号
		/// </summary>
		public string ES_Withdraw_NewRegNum
		{
			set{ _es_withdraw_newregnum=value;}
			get{return _es_withdraw_newregnum;}
		}
		/// <summary>
		/// 撤回函
		/// </summary>
		public string ES_Withdraw_File
		{
			set{ _es_withdraw_file=value;}
			get{return _es_withdraw_file;}
		}
		#endregion Model

	}
}
