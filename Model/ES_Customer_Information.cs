/*
 * Holds one customer company record, with contact details and several counters and flags, as
 * sixteen get/set properties over private fields. Address, phone and fax are strings, so they keep
 * the format they were entered in. The integer fields are nullable, so an unset value reads back
 * as null rather than 0. Setters store values as given, so nothing here keeps the view count, the
 * delete flag and the cooperation flag consistent with each other.
 */
using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// 服务-客户信息
	/// </summary>
	[Serializable]
	public class ES_Customer_Information
	{
		public ES_Customer_Information()
		{}
		#region Model
		private int _es_customer_information_id;
		private string _es_customer_information_comprovince;
		private string _es_customer_information_compcity;
		private string _es_customer_information_compname;
		private string _es_customer_information_compaddress;
		private string _es_customer_information_complinkman;
		private string _es_customer_information_compemail;
		private string _es_customer_information_comptel;
		/// <summary>
		/// The postal code is a string, which keeps leading zeros that an int would drop.
		/// </summary>
		private string _es_customer_information_compcode;
		private string _es_customer_information_compphone;
		private string _es_customer_information_compfax;
		private int? _es_customer_information_type;
		/// <summary>
		/// The setter accepts any value, including null, and does not enforce the 1 and 2 meanings
		/// in the summary.
		/// </summary>
		private int? _es_customer_information_delflae;
		/// <summary>
		/// A nullable counter. Applying ++ to a null int? leaves it null, so code that counts views
		/// has to start from 0 explicitly.
		/// </summary>
		private int? _es_customer_information_viewnum;
		/// <summary>
		/// Stores only the numeric ID of the user who added the record; no user lookup happens
		/// here.
		/// </summary>
		private int? _es_customer_information_userid;
		/// <summary>
		/// Like the delete flag, this is a free int? with no values defined in this class.
		/// </summary>
		private int? _es_customer_information_cooperflae;
		/// <summary>
		/// Plain int key. An instance built by the empty constructor reports 0 here, and callers
		/// must not mistake that for a stored row.
		/// </summary>
		public int ES_Customer_Information_ID
		{
			set{ _es_customer_information_id=value;}
			get{return _es_customer_information_id;}
		}
		/// <summary>
		/// 战略合作伙伴公司-省
		/// </summary>
		public string ES_Customer_Information_ComProvince
		{
			set{ _es_customer_information_comprovince=value;}
			get{return _es_customer_information_comprovince;}
		}
		/// <summary>
		/// 战略合作伙伴公司-城市
		/// </summary>
		public string ES_Customer_Information_CompCity
		{
			set{ _es_customer_information_compcity=value;}
			get{return _es_customer_information_compcity;}
		}
		/// <summary>
		/// 战略合作伙伴公司-公司名称
		/// </summary>
		public string ES_Customer_Information_CompName
		{
			set{ _es_customer_information_compname=value;}
			get{return _es_customer_information_compname;}
		}
		/// <summary>
		/// 战略合作伙伴公司-公司地址
		/// </summary>
		public string ES_Customer_Information_CompAddress
		{
			set{ _es_customer_information_compaddress=value;}
			get{return _es_customer_information_compaddress;}
		}
		/// <summary>
		/// 战略合作伙伴公司-公司联系人
		/// </summary>
		public string ES_Customer_Information_CompLinkMan
		{
			set{ _es_customer_information_complinkman=value;}
			get{return _es_customer_information_complinkman;}
		}
		/// <summary>
		/// 战略合作伙伴公司-联系人Email
		/// </summary>
		public string ES_Customer_Information_CompEmail
		{
			set{ _es_customer_information_compemail=value;}
			get{return _es_customer_information_compemail;}
		}
		/// <summary>
		/// 战略合作伙伴公司-联系人电话
		/// </summary>
		public string ES_Customer_Information_CompTel
		{
			set{ _es_customer_information_comptel=value;}
			get{return _es_customer_information_comptel;}
		}
		/// <summary>
		/// 战略合作伙伴公司-邮编
		/// </summary>
		public string ES_Customer_Information_CompCode
		{
			set{ _es_customer_information_compcode=value;}
			get{return _es_customer_information_compcode;}
		}
		/// <summary>
		/// 战略合作伙伴公司-联系人手机
		/// </summary>
		public string ES_Customer_Information_CompPhone
		{
			set{ _es_customer_information_compphone=value;}
			get{return _es_customer_information_compphone;}
		}
		/// <summary>
		/// 战略合作伙伴公司-公司传真
		/// </summary>
		public string ES_Customer_Information_CompFax
		{
			set{ _es_customer_information_compfax=value;}
			get{return _es_customer_information_compfax;}
		}
		/// <summary>
		/// 战略合作伙伴公司-类型
		/// </summary>
		public int? ES_Customer_Information_Type
		{
			set{ _es_customer_information_type=value;}
			get{return _es_customer_information_type;}
		}
		/// <summary>
		/// 战略合作伙伴公司-是否已删除（1为未删除，2为已删除）
		/// </summary>
		public int? ES_Customer_Information_DelFlae
		{
			set{ _es_customer_information_delflae=value;}
			get{return _es_customer_information_delflae;}
		}
		/// <summary>
		/// 战略合作伙伴公司-浏览次数
		/// </summary>
		public int? ES_Customer_Information_ViewNum
		{
			set{ _es_customer_information_viewnum=value;}
			get{return _es_customer_information_viewnum;}
		}
		/// <summary>
		/// 战略合作伙伴公司-添加人
		/// </summary>
		public int? ES_Customer_Information_UserID
		{
			set{ _es_customer_information_userid=value;}
			get{return _es_customer_information_userid;}
		}
		/// <summary>
		/// 战略合作伙伴公司-是否合作
		/// </summary>
		public int? ES_Customer_Information_CooperFlae
		{
			set{ _es_customer_information_cooperflae=value;}
			get{return _es_customer_information_cooperflae;}
		}
		#endregion Model

	}
}
