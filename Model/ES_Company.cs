/*
 * Carries one company row as twenty-three get/set properties over private fields. Only Company_ID
 * is a non-nullable number. Every other number and date is nullable, so an unset column reads back
 * as null rather than 0 or DateTime.MinValue. No property validates, converts or updates another,
 * so callers must keep fields such as the delete flag and the verify fields consistent.
 */
using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// 公司表
	/// </summary>
	[Serializable]
	public class ES_Company
	{
		/// <summary>
		/// Creating an instance leaves Company_ID at 0 and every other field null until it is set.
		/// </summary>
		public ES_Company()
		{}
		#region Model
		/// <summary>
		/// A plain int, so an instance that was never given an ID cannot be told apart from one
		/// whose ID really is 0.
		/// </summary>
		private int _company_id;
		private string _company_name;
		private string _company_address;
		private string _company_legal;
		/// <summary>
		/// Decimal keeps the capital amount exact, and null means no amount was supplied, which
		/// differs from a capital of 0.
		/// </summary>
		private decimal? _company_regcapital;
		private DateTime? _company_establish;
		private string _company_regnum;
		/// <summary>
		/// Holds only the numeric ID of the handling user; no user object is loaded or checked
		/// here.
		/// </summary>
		private int? _manageuser_id;
		private string _company_scanning;
		private string _company_notes;
		private int? _company_type;
		private DateTime? _company_addtime;
		/// <summary>
		/// The setter accepts any int or null and does not enforce the 1 and 2 states in the
		/// summary, so callers that test for deletion must also handle null and other values.
		/// </summary>
		private int? _company_delflag;
		private string _company_delivery_name;
		private string _company_delivery_tel;
		private string _company_delivery_phone;
		private string _company_delivery_address;
		/// <summary>
		/// The three verify fields are independent nullable values, so setting the type does not
		/// fill in the operator or the date.
		/// </summary>
		private int? _company_verifytype;
		private int? _company_verifynameid;
		private DateTime? _company_verifydate;
		/// <summary>
		/// Stored as a string even though the summary describes a count, so a caller must parse it
		/// before incrementing it.
		/// </summary>
		private string _company_editapplycount;
		private DateTime? _company_editapplydate;
		private int? _company_reorder;
		/// <summary>
		/// 公司NO
		/// </summary>
		public int Company_ID
		{
			set{ _company_id=value;}
			get{return _company_id;}
		}
		/// <summary>
		/// 公司名称
		/// </summary>
		public string Company_Name
		{
			set{ _company_name=value;}
			get{return _company_name;}
		}
		/// <summary>
		/// 公司地址
		/// </summary>
		public string Company_Address
		{
			set{ _company_address=value;}
			get{return _company_address;}
		}
		/// <summary>
		/// 法定代表人
		/// </summary>
		public string Company_Legal
		{
			set{ _company_legal=value;}
			get{return _company_legal;}
		}
		/// <summary>
		/// 注册资本
		/// </summary>
		public decimal? Company_RegCapital
		{
			set{ _company_regcapital=value;}
			get{return _company_regcapital;}
		}
		/// <summary>
		/// 成立日期
		/// </summary>
		public DateTime? Company_Establish
		{
			set{ _company_establish=value;}
			get{return _company_establish;}
		}
		/// <summary>
		/// 营业执照号
		/// </summary>
		public string Company_RegNum
		{
			set{ _company_regnum=value;}
			get{return _company_regnum;}
		}
		/// <summary>
		/// 经办人NO
		/// </summary>
		public int? ManageUser_ID
		{
			set{ _manageuser_id=value;}
			get{return _manageuser_id;}
		}
		/// <summary>
		/// 公司扫描件
		/// </summary>
		public string Company_Scanning
		{
			set{ _company_scanning=value;}
			get{return _company_scanning;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Company_Notes
		{
			set{ _company_notes=value;}
			get{return _company_notes;}
		}
		/// <summary>
		/// 公司类型
		/// </summary>
		public int? Company_Type
		{
			set{ _company_type=value;}
			get{return _company_type;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime? Company_AddTime
		{
			set{ _company_addtime=value;}
			get{return _company_addtime;}
		}
		/// <summary>
		/// 标识，为1是表示正常状态，为2时表示该公司已经被删除。
		/// </summary>
		public int? Company_Delflag
		{
			set{ _company_delflag=value;}
			get{return _company_delflag;}
		}
		/// <summary>
		/// 送证资料接收人姓名
		/// </summary>
		public string Company_Delivery_Name
		{
			set{ _company_delivery_name=value;}
			get{return _company_delivery_name;}
		}
		/// <summary>
		/// 送证资料接收人手机
		/// </summary>
		public string Company_Delivery_Tel
		{
			set{ _company_delivery_tel=value;}
			get{return _company_delivery_tel;}
		}
		/// <summary>
		/// 送证资料接收人座机
		/// </summary>
		public string Company_Delivery_Phone
		{
			set{ _company_delivery_phone=value;}
			get{return _company_delivery_phone;}
		}
		/// <summary>
		/// 送证资料接收人地址
		/// </summary>
		public string Company_Delivery_Address
		{
			set{ _company_delivery_address=value;}
			get{return _company_delivery_address;}
		}
		/// <summary>
		/// 操作类型
		/// </summary>
		public int? Company_verifyType
		{
			set{ _company_verifytype=value;}
			get{return _company_verifytype;}
		}
		/// <summary>
		/// 操作人
		/// </summary>
		public int? Company_verifyNameID
		{
			set{ _company_verifynameid=value;}
			get{return _company_verifynameid;}
		}
		/// <summary>
		/// 操作日期
		/// </summary>
		public DateTime? Company_verifyDate
		{
			set{ _company_verifydate=value;}
			get{return _company_verifydate;}
		}
		/// <summary>
		/// 公司修改申请次数
		/// </summary>
		public string Company_EditApplyCount
		{
			set{ _company_editapplycount=value;}
			get{return _company_editapplycount;}
		}
		/// <summary>
		/// 公司修改申请时间
		/// </summary>
		public DateTime? Company_EditApplyDate
		{
			set{ _company_editapplydate=value;}
			get{return _company_editapplydate;}
		}
		/// <summary>
		/// 公司正再申请修改
		/// </summary>
		public int? Company_Reorder
		{
			set{ _company_reorder=value;}
			get{return _company_reorder;}
		}
		#endregion Model

	}
}
