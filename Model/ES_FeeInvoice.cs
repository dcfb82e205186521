/*
 * Represents one invoice or payment entry as eleven get/set properties over private fields, with
 * no checks or derived values. Account, handler and payment method are referenced only by int?
 * codes, so they are resolved to names outside this class.
 */
using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// 发票信息
	/// </summary>
	[Serializable]
	public class ES_FeeInvoice
	{
		public ES_FeeInvoice()
		{}
		#region Model
		private int _feeinvoice_id;
		/// <summary>
		/// The serial number is a string, and no uniqueness is checked here.
		/// </summary>
		private string _feeinvoice_sernum;
		private string _feeinvoice_payment;
		private int? _feeinvoice_banktype;
		/// <summary>
		/// Fill and audit dates are independent nullables. Nothing requires the audit date to be
		/// set or to follow the fill date.
		/// </summary>
		private DateTime? _feeinvoice_filldate;
		private DateTime? _feeinvoice_auditdate;
		/// <summary>
		/// The received amount is an int?, so it holds whole units only. A fractional amount cannot
		/// be stored here, unlike the decimal? money field in ES_Receipt_Reginfo.
		/// </summary>
		private int? _feeinvoice_paymentmount;
		private string _feeinvoice_govbill;
		private string _feeinvoice_remarks;
		private int? _feeinvoice_userid;
		private int? _feeinvoice_paymentypes;
		/// <summary>
		/// 系统编号
		/// </summary>
		public int FeeInvoice_ID
		{
			set{ _feeinvoice_id=value;}
			get{return _feeinvoice_id;}
		}
		/// <summary>
		/// 发票流水号
		/// </summary>
		public string FeeInvoice_SerNum
		{
			set{ _feeinvoice_sernum=value;}
			get{return _feeinvoice_sernum;}
		}
		/// <summary>
		/// 收费项目
		/// </summary>
		public string FeeInvoice_Payment
		{
			set{ _feeinvoice_payment=value;}
			get{return _feeinvoice_payment;}
		}
		/// <summary>
		/// 开票账号
		/// </summary>
		public int? FeeInvoice_BankType
		{
			set{ _feeinvoice_banktype=value;}
			get{return _feeinvoice_banktype;}
		}
		/// <summary>
		/// 填开日期
		/// </summary>
		public DateTime? FeeInvoice_FillDate
		{
			set{ _feeinvoice_filldate=value;}
			get{return _feeinvoice_filldate;}
		}
		/// <summary>
		/// 审核日期
		/// </summary>
		public DateTime? FeeInvoice_AuditDate
		{
			set{ _feeinvoice_auditdate=value;}
			get{return _feeinvoice_auditdate;}
		}
		/// <summary>
		/// 收款金额
		/// </summary>
		public int? FeeInvoice_PaymentMount
		{
			set{ _feeinvoice_paymentmount=value;}
			get{return _feeinvoice_paymentmount;}
		}
		/// <summary>
		/// 政府单
		/// </summary>
		public string FeeInvoice_GovBill
		{
			set{ _feeinvoice_govbill=value;}
			get{return _feeinvoice_govbill;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string FeeInvoice_Remarks
		{
			set{ _feeinvoice_remarks=value;}
			get{return _feeinvoice_remarks;}
		}
		/// <summary>
		/// 经办人
		/// </summary>
		public int? FeeInvoice_Userid
		{
			set{ _feeinvoice_userid=value;}
			get{return _feeinvoice_userid;}
		}
		/// <summary>
		/// 收款方式
		/// </summary>
		public int? FeeInvoice_PaymenTypes
		{
			set{ _feeinvoice_paymentypes=value;}
			get{return _feeinvoice_paymentypes;}
		}
		#endregion Model

	}
}
