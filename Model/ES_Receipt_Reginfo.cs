/*
 * Holds one detail line of a receipt as ten get/set properties over private fields. The parent
 * receipt is referenced only through the nullable ES_Receipt_ID number. Many detail rows can point
 * at the same receipt, and nothing here checks that it exists.
 */
using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// ES_Receipt的登记明细表
	/// </summary>
	[Serializable]
	public class ES_Receipt_Reginfo
	{
		public ES_Receipt_Reginfo()
		{}
		#region Model
		private int _es_receipt_reginfo_id;
		private int? _es_receipt_id;
		private string _es_receipt_reginfo_copname;
		private string _es_receipt_reginfo_sernum;
		/// <summary>
		/// Money uses decimal?, so amounts stay exact, and null means no amount was entered rather
		/// than zero.
		/// </summary>
		private decimal? _es_receipt_reginfo_money;
		/// <summary>
		/// Both type fields are free int? codes with no values defined in this class.
		/// </summary>
		private int? _es_receipt_reginfo_type;
		private int? _es_receipttype;
		private int? _es_receiptuserid;
		/// <summary>
		/// Only callers set the input date; the class does not stamp the current time.
		/// </summary>
		private DateTime? _es_receiptinputdate;
		/// <summary>
		/// Count is a string, so a non-numeric value can be stored and summing quantities requires
		/// parsing.
		/// </summary>
		private string _es_receipt_reginfo_count;
		/// <summary>
		/// 系统编号
		/// </summary>
		public int ES_Receipt_Reginfo_id
		{
			set{ _es_receipt_reginfo_id=value;}
			get{return _es_receipt_reginfo_id;}
		}
		/// <summary>
		/// ES_Receipt的ESNO
		/// </summary>
		public int? ES_Receipt_ID
		{
			set{ _es_receipt_id=value;}
			get{return _es_receipt_id;}
		}
		/// <summary>
		/// 公司
		/// </summary>
		public string ES_Receipt_Reginfo_CopName
		{
			set{ _es_receipt_reginfo_copname=value;}
			get{return _es_receipt_reginfo_copname;}
		}
		/// <summary>
		/// 序列号
		/// </summary>
		public string ES_Receipt_Reginfo_Sernum
		{
			set{ _es_receipt_reginfo_sernum=value;}
			get{return _es_receipt_reginfo_sernum;}
		}
		/// <summary>
		/// 收费
		/// </summary>
		public decimal? ES_Receipt_Reginfo_Money
		{
			set{ _es_receipt_reginfo_money=value;}
			get{return _es_receipt_reginfo_money;}
		}
		/// <summary>
		/// 类型
		/// </summary>
		public int? ES_Receipt_Reginfo_Type
		{
			set{ _es_receipt_reginfo_type=value;}
			get{return _es_receipt_reginfo_type;}
		}
		/// <summary>
		/// 款项类型
		/// </summary>
		public int? ES_ReceiptType
		{
			set{ _es_receipttype=value;}
			get{return _es_receipttype;}
		}
		/// <summary>
		/// 填开人
		/// </summary>
		public int? ES_ReceiptUserID
		{
			set{ _es_receiptuserid=value;}
			get{return _es_receiptuserid;}
		}
		/// <summary>
		/// 填表日期
		/// </summary>
		public DateTime? ES_ReceiptInputDate
		{
			set{ _es_receiptinputdate=value;}
			get{return _es_receiptinputdate;}
		}
		/// <summary>
		/// 数量
		/// </summary>
		public string ES_Receipt_Reginfo_Count
		{
			set{ _es_receipt_reginfo_count=value;}
			get{return _es_receipt_reginfo_count;}
		}
		#endregion Model

	}
}
