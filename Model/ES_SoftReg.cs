using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// 软件著作权-业务表
	/// </summary>
	[Serializable]
	public class ES_SoftReg
	{
		public ES_SoftReg()
		{}
		#region Model
		/// <summary>
		/// Plain int key that reads 0 until assigned; every other field starts null.
		/// </summary>
		private int _softreg_id;
		private string _softreg_name;
		private string _softreg_version;
		private int? _softreg_language;
		private int? _softreg_regtype;
		/// <summary>
		/// Nothing ties these four dates together. A release date can be set without a submit date,
		/// and no ordering is checked.
		/// </summary>
		private DateTime? _softreg_signeddate;
		private DateTime? _softreg_submitdate;
		private DateTime? _softreg_releasedate;
		private DateTime? _softreg_expecteddate;
		/// <summary>
		/// Government fee and own price are separate decimal? amounts, and no total is computed
		/// here. Adding two such values where one is null gives null.
		/// </summary>
		private decimal? _softreg_govfees;
		private decimal? _softreg_price;
		/// <summary>
		/// Type and state are both free int? codes, so changing one does not update the other.
		/// </summary>
		private int? _softreg_type;
		private int? _softreg_state;
		/// <summary>
		/// Handler and company are linked only by their numeric IDs, so the objects themselves must
		/// be looked up elsewhere.
		/// </summary>
		private int? _manageuser_id;
		private int? _company_id;
		private string _softreg_regno;
		/// <summary>
		/// The document fields from here down are plain strings, and the code that sets them
		/// decides what they contain, such as a path or a name.
		/// </summary>
		private string _softreg_oldcode;
		private string _softreg_modifycode;
		private string _softreg_oldmanual;
		private string _softreg_modifymanual;
		private string _softreg_appform;
		private string _softreg_receive;
		private string _softreg_certificate;
		/// <summary>
		/// 系统编号
		/// </summary>
		public int SoftReg_ID
		{
			set{ _softreg_id=value;}
			get{return _softreg_id;}
		}
		/// <summary>
		/// 软件名称
		/// </summary>
		public string SoftReg_Name
		{
			set{ _softreg_name=value;}
			get{return _softreg_name;}
		}
		/// <summary>
		/// 版本号
		/// </summary>
		public string SoftReg_Version
		{
			set{ _softreg_version=value;}
			get{return _softreg_version;}
		}
		/// <summary>
		/// 源码语言
		/// </summary>
		public int? SoftReg_Language
		{
			set{ _softreg_language=value;}
			get{return _softreg_language;}
		}
		/// <summary>
		/// 著作权类型
		/// </summary>
		public int? SoftReg_RegType
		{
			set{ _softreg_regtype=value;}
			get{return _softreg_regtype;}
		}
		/// <summary>
		/// 签订日期
		/// </summary>
		public DateTime? SoftReg_SignedDate
		{
			set{ _softreg_signeddate=value;}
			get{return _softreg_signeddate;}
		}
		/// <summary>
		/// 交表日期
		/// </summary>
		public DateTime? SoftReg_SubmitDate
		{
			set{ _softreg_submitdate=value;}
			get{return _softreg_submitdate;}
		}
		/// <summary>
		/// 下证日期
		/// </summary>
		public DateTime? SoftReg_ReleaseDate
		{
			set{ _softreg_releasedate=value;}
			get{return _softreg_releasedate;}
		}
		/// <summary>
		/// 预计送证日期
		/// </summary>
		public DateTime? SoftReg_ExpectedDate
		{
			set{ _softreg_expecteddate=value;}
			get{return _softreg_expecteddate;}
		}
		/// <summary>
		/// 官方费用
		/// </summary>
		public decimal? SoftReg_GovFees
		{
			set{ _softreg_govfees=value;}
			get{return _softreg_govfees;}
		}
		/// <summary>
		/// 我方费用
		/// </summary>
		public decimal? SoftReg_Price
		{
			set{ _softreg_price=value;}
			get{return _softreg_price;}
		}
		/// <summary>
		/// 状态类型
		/// </summary>
		public int? SoftReg_Type
		{
			set{ _softreg_type=value;}
			get{return _softreg_type;}
		}
		/// <summary>
		/// 当前状态
		/// </summary>
		public int? SoftReg_State
		{
			set{ _softreg_state=value;}
			get{return _softreg_state;}
		}
		/// <summary>
		/// 经办人投稿人系统编号
		/// </summary>
		public int? ManageUser_ID
		{
			set{ _manageuser_id=value;}
			get{return _manageuser_id;}
		}
		/// <summary>
		/// 公司系统NO
		/// </summary>
		public int? Company_ID
		{
			set{ _company_id=value;}
			get{return _company_id;}
		}
		/// <summary>
		/// 登记编号
		/// </summary>
		public string SoftReg_RegNo
		{
			set{ _softreg_regno=value;}
			get{return _softreg_regno;}
		}
		/// <summary>
		/// 旧版本编号
		/// </summary>
		public string SoftReg_OldCode
		{
			set{ _softreg_oldcode=value;}
			get{return _softreg_oldcode;}
		}
		/// <summary>
		/// 新版本编号
		/// </summary>
		public string SoftReg_ModifyCode
		{
			set{ _softreg_modifycode=value;}
			get{return _softreg_modifycode;}
		}
		/// <summary>
		/// 旧版本说明书
		/// </summary>
		public string SoftReg_OldManual
		{
			set{ _softreg_oldmanual=value;}
			get{return _softreg_oldmanual;}
		}
		/// <summary>
		/// 新版本说明书
		/// </summary>
		public string SoftReg_ModifyManual
		{
			set{ _softreg_modifymanual=value;}
			get{return _softreg_modifymanual;}
		}
		/// <summary>
		/// 登记申请表
		/// </summary>
		public string SoftReg_AppForm
		{
			set{ _softreg_appform=value;}
			get{return _softreg_appform;}
		}
		/// <summary>
		/// 受理通知
		/// </summary>
		public string SoftReg_Receive
		{
			set{ _softreg_receive=value;}
			get{return _softreg_receive;}
		}
		/// <summary>
		/// 登记证
		/// </summary>
		public string SoftReg_Certificate
		{
			set{ _softreg_certificate=value;}
			get{return _softreg_certificate;}
		}
		#endregion Model

	}
}
