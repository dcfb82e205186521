/*
 * Holds one registered-software record as nine string properties, each reading and writing its own
 * private backing field with no checks or conversion. Nothing is computed, so any property left
 * unset reads back as null. The class is marked serializable, so binary serialization captures its
 * private fields.
 */
using System;
using System.Data.SqlClient;
namespace oa_manage.Model
{
	/// <summary>
	/// 著作权软件信息表
	/// </summary>
	[Serializable]
	public class Copyright_SoftInfo
	{
		/// <summary>
		/// The empty constructor leaves every field null, so a record can exist with no
		/// registration number at all.
		/// </summary>
		public Copyright_SoftInfo()
		{}
		#region Model
		private string _softinfo_regid;
		private string _softinfo_regcategories;
		private string _softinfo_regname;
		private string _softinfo_regshortname;
		private string _softinfo_regversion;
		private string _softinfo_regcompname;
		/// <summary>
		/// Both dates are kept as raw strings here, unlike the same-named DateTime? properties in
		/// Grab_Copyright_SoftInfo, so no parsing or format check happens when they are set.
		/// </summary>
		private string _softinfo_regpubdate;
		private string _softinfo_regdate;
		private string _softinfo_regyear;
		/// <summary>
		/// 登记号
		/// </summary>
		public string SoftInfo_RegID
		{
			set{ _softinfo_regid=value;}
			get{return _softinfo_regid;}
		}
		/// <summary>
		/// 软件分类
		/// </summary>
		public string SoftInfo_RegCategories
		{
			set{ _softinfo_regcategories=value;}
			get{return _softinfo_regcategories;}
		}
		/// <summary>
		/// 软件全称
		/// </summary>
		public string SoftInfo_RegName
		{
			set{ _softinfo_regname=value;}
			get{return _softinfo_regname;}
		}
		/// <summary>
		/// 软件简称
		/// </summary>
		public string SoftInfo_RegShortName
		{
			set{ _softinfo_regshortname=value;}
			get{return _softinfo_regshortname;}
		}
		/// <summary>
		/// 软件版本号
		/// </summary>
		public string SoftInfo_RegVersion
		{
			set{ _softinfo_regversion=value;}
			get{return _softinfo_regversion;}
		}
		/// <summary>
		/// 著作权人
		/// </summary>
		public string SoftInfo_RegCompName
		{
			set{ _softinfo_regcompname=value;}
			get{return _softinfo_regcompname;}
		}
		/// <summary>
		/// 首次发表日期
		/// </summary>
		public string SoftInfo_RegPubDate
		{
			set{ _softinfo_regpubdate=value;}
			get{return _softinfo_regpubdate;}
		}
		/// <summary>
		/// 登记日期
		/// </summary>
		public string SoftInfo_RegDate
		{
			set{ _softinfo_regdate=value;}
			get{return _softinfo_regdate;}
		}
		/// <summary>
		/// 年份
		/// </summary>
		public string SoftInfo_RegYear
		{
			set{ _softinfo_regyear=value;}
			get{return _softinfo_regyear;}
		}
		#endregion Model

	}
}
