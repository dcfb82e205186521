/*
 * Describes one account, with its name, account details, bank and a display alias, as six get/set
 * properties over private fields. Unlike the other model classes here, it carries no Serializable
 * attribute.
 */
namespace oa_manage.Model
{
	/// <summary>
	/// ES_Manage_Account:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class ES_Manage_Account
	{
		public ES_Manage_Account()
		{}
		#region Model
		/// <summary>
		/// The int ID stays 0 until it is assigned, and every string field starts null.
		/// </summary>
		private int _account_id;
		private string _account_name;
		private string _account_infonum;
		private string _account_bankaccount;
		private string _account_remark;
		/// <summary>
		/// The alias is separate from Account_Name, so setting one never changes the other.
		/// </summary>
		private string _account_showname;
		/// <summary>
		/// 系统编号
		/// </summary>
		public int Account_ID
		{
			set{ _account_id=value;}
			get{return _account_id;}
		}
		/// <summary>
		/// 账户名称
		/// </summary>
		public string Account_Name
		{
			set{ _account_name=value;}
			get{return _account_name;}
		}
		/// <summary>
		/// 账户信息
		/// </summary>
		public string Account_InfoNum
		{
			set{ _account_infonum=value;}
			get{return _account_infonum;}
		}
		/// <summary>
		/// 开户银行
		/// </summary>
		public string Account_BankAccount
		{
			set{ _account_bankaccount=value;}
			get{return _account_bankaccount;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Account_Remark
		{
			set{ _account_remark=value;}
			get{return _account_remark;}
		}
		/// <summary>
		/// 发票抬头别名
		/// </summary>
		public string Account_ShowName
		{
			set{ _account_showname=value;}
			get{return _account_showname;}
		}
		#endregion Model

	}
}
