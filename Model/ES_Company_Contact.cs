/*
 * Describes one contact person of a company as eleven get/set properties over private fields, with
 * no logic between them. The owning company is linked only by the nullable Company_ID number, so
 * an instance can exist with no company, and nothing here checks that the ID refers to a real one.
 */
using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// 公司-客户联系人
	/// </summary>
	[Serializable]
	public class ES_Company_Contact
	{
		public ES_Company_Contact()
		{}
		#region Model
		/// <summary>
		/// Non-nullable, so a new contact reports 0 until an ID is assigned.
		/// </summary>
		private int _company_contact_id;
		private string _company_contact_name;
		/// <summary>
		/// Sex is an int? code rather than text. Null means not given, and no range of codes is
		/// enforced.
		/// </summary>
		private int? _company_contact_sex;
		private string _company_contact_tel;
		private string _company_contact_mobile;
		private string _company_contact_email;
		/// <summary>
		/// State is a free int? with no values defined here, so the code that reads it decides what
		/// it means.
		/// </summary>
		private int? _company_contact_state;
		private int? _company_id;
		private string _company_contact_qq;
		private string _company_contact_msn;
		private string _company_contact_notes;
		/// <summary>
		/// 系统编号
		/// </summary>
		public int Company_Contact_ID
		{
			set{ _company_contact_id=value;}
			get{return _company_contact_id;}
		}
		/// <summary>
		/// 联系人
		/// </summary>
		public string Company_Contact_Name
		{
			set{ _company_contact_name=value;}
			get{return _company_contact_name;}
		}
		/// <summary>
		/// 性别
		/// </summary>
		public int? Company_Contact_Sex
		{
			set{ _company_contact_sex=value;}
			get{return _company_contact_sex;}
		}
		/// <summary>
		/// 办公电话
		/// </summary>
		public string Company_Contact_Tel
		{
			set{ _company_contact_tel=value;}
			get{return _company_contact_tel;}
		}
		/// <summary>
		/// 移动电话
		/// </summary>
		public string Company_Contact_Mobile
		{
			set{ _company_contact_mobile=value;}
			get{return _company_contact_mobile;}
		}
		/// <summary>
		/// 电子邮件
		/// </summary>
		public string Company_Contact_Email
		{
			set{ _company_contact_email=value;}
			get{return _company_contact_email;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public int? Company_Contact_State
		{
			set{ _company_contact_state=value;}
			get{return _company_contact_state;}
		}
		/// <summary>
		/// 所属公司
		/// </summary>
		public int? Company_ID
		{
			set{ _company_id=value;}
			get{return _company_id;}
		}
		/// <summary>
		/// 联系QQ
		/// </summary>
		public string Company_Contact_QQ
		{
			set{ _company_contact_qq=value;}
			get{return _company_contact_qq;}
		}
		/// <summary>
		/// 联系MSN
		/// </summary>
		public string Company_Contact_MSN
		{
			set{ _company_contact_msn=value;}
			get{return _company_contact_msn;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Company_Contact_Notes
		{
			set{ _company_contact_notes=value;}
			get{return _company_contact_notes;}
		}
		#endregion Model

	}
}
