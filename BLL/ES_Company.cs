/*
 * Business-layer access to company base-information records. Most methods forward to one shared
 * data-access object unchanged, including review updates, name and tax-number checks, per-user
 * queries and a raw SQL query. DataTableToList is the exception: it maps each DataRow to a model
 * here, column by column, instead of asking the data-access layer. GetModelList depends on that
 * mapper, so every column it reads must be present in the table that GetList returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 公司基本信息表
	/// </summary>
	public class ES_Company
	{
		/// <summary>
		/// Readonly data-access object created with this instance; every forwarding method uses it.
		/// </summary>
		private readonly oa_manage.DAL.ES_Company dal=new oa_manage.DAL.ES_Company();
		public ES_Company()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Company_ID)
		{
			return dal.Exists(Company_ID);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_Company model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Company model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Company_ID)
		{
			
			return dal.Delete(Company_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Company_IDlist )
		{
			return dal.DeleteList(Company_IDlist );
		}

        /// <summary>
        /// 一审数据库验证-这税号是否已经存在？
        /// </summary>
        public bool YanMore(int Company_ID, int userid)
        {
            // Takes both the company id and a user id; the result is whatever the data-access
            // check returns, with no extra logic here.
            return dal.YanMore(Company_ID, userid);
        }


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Company GetModel(int Company_ID)
		{
			
			return dal.GetModel(Company_ID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<oa_manage.Model.ES_Company> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table is mapped; a DataSet with no tables makes this index throw.
			return DataTableToList(ds.Tables[0]);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<oa_manage.Model.ES_Company> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Company> modelList = new List<oa_manage.Model.ES_Company>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Company model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // A fresh model per row, so any field whose column is skipped below keeps the
                    // model's default value.
                    model = new oa_manage.Model.ES_Company();
                    // Each column is read only when it is not null and its text is not empty. A
                    // database NULL arrives as DBNull, whose ToString is empty, so NULL columns
                    // are skipped rather than parsed. Reading a column name the table lacks throws
                    // from the DataRow indexer.
                    if (dt.Rows[n]["Company_ID"] != null && dt.Rows[n]["Company_ID"].ToString() != "")
					{
                        // int.Parse throws FormatException on text such as "12.0" and
                        // OverflowException on values outside int range; either one aborts the
                        // whole conversion.
                        model.Company_ID = int.Parse(dt.Rows[n]["Company_ID"].ToString());
					}
                    if (dt.Rows[n]["Company_Name"] != null && dt.Rows[n]["Company_Name"].ToString() != "")
					{
                        model.Company_Name = dt.Rows[n]["Company_Name"].ToString();
					}
                    if (dt.Rows[n]["Company_Address"] != null && dt.Rows[n]["Company_Address"].ToString() != "")
					{
                        model.Company_Address = dt.Rows[n]["Company_Address"].ToString();
					}
                    if (dt.Rows[n]["Company_Legal"] != null && dt.Rows[n]["Company_Legal"].ToString() != "")
					{
                        model.Company_Legal = dt.Rows[n]["Company_Legal"].ToString();
					}
                    if (dt.Rows[n]["Company_RegCapital"] != null && dt.Rows[n]["Company_RegCapital"].ToString() != "")
					{
                        // decimal.Parse uses the current culture, so the text "1500.50" gives
                        // 1500.50 only where the dot is the decimal separator.
                        model.Company_RegCapital = decimal.Parse(dt.Rows[n]["Company_RegCapital"].ToString());
					}
                    if (dt.Rows[n]["Company_Establish"] != null && dt.Rows[n]["Company_Establish"].ToString() != "")
					{
                        // DateTime.Parse also follows the current culture; text it cannot read
                        // throws and stops the list from being built.
                        model.Company_Establish = DateTime.Parse(dt.Rows[n]["Company_Establish"].ToString());
					}
                    if (dt.Rows[n]["Company_RegNum"] != null && dt.Rows[n]["Company_RegNum"].ToString() != "")
					{
                        model.Company_RegNum = dt.Rows[n]["Company_RegNum"].ToString();
					}
                    if (dt.Rows[n]["ManageUser_ID"] != null && dt.Rows[n]["ManageUser_ID"].ToString() != "")
					{
                        model.ManageUser_ID = int.Parse(dt.Rows[n]["ManageUser_ID"].ToString());
					}
                    if (dt.Rows[n]["Company_Scanning"] != null && dt.Rows[n]["Company_Scanning"].ToString() != "")
					{
                        model.Company_Scanning = dt.Rows[n]["Company_Scanning"].ToString();
					}
                    if (dt.Rows[n]["Company_Notes"] != null && dt.Rows[n]["Company_Notes"].ToString() != "")
					{
                        model.Company_Notes = dt.Rows[n]["Company_Notes"].ToString();
					}
                    if (dt.Rows[n]["Company_Type"] != null && dt.Rows[n]["Company_Type"].ToString() != "")
					{
                        model.Company_Type = int.Parse(dt.Rows[n]["Company_Type"].ToString());
					}
                    if (dt.Rows[n]["Company_AddTime"] != null && dt.Rows[n]["Company_AddTime"].ToString() != "")
					{
                        model.Company_AddTime = DateTime.Parse(dt.Rows[n]["Company_AddTime"].ToString());
					}
                    if (dt.Rows[n]["Company_Delflag"] != null && dt.Rows[n]["Company_Delflag"].ToString() != "")
					{
                        model.Company_Delflag = int.Parse(dt.Rows[n]["Company_Delflag"].ToString());
					}
                    if (dt.Rows[n]["Company_Delivery_Name"] != null && dt.Rows[n]["Company_Delivery_Name"].ToString() != "")
                    {
                        model.Company_Delivery_Name = dt.Rows[n]["Company_Delivery_Name"].ToString();
                    }
                    if (dt.Rows[n]["Company_Delivery_Tel"] != null && dt.Rows[n]["Company_Delivery_Tel"].ToString() != "")
                    {
                        model.Company_Delivery_Tel = dt.Rows[n]["Company_Delivery_Tel"].ToString();
                    }
                    if (dt.Rows[n]["Company_Delivery_Phone"] != null && dt.Rows[n]["Company_Delivery_Phone"].ToString() != "")
                    {
                        model.Company_Delivery_Phone = dt.Rows[n]["Company_Delivery_Phone"].ToString();
                    }
                    if (dt.Rows[n]["Company_Delivery_Address"] != null && dt.Rows[n]["Company_Delivery_Address"].ToString() != "")
                    {
                        model.Company_Delivery_Address = dt.Rows[n]["Company_Delivery_Address"].ToString();
                    }
					// Every row is added, with no null check, so the list holds exactly one model
					// per row.
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Reuses GetList with an empty condition string.
			return GetList("");
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

        /// <summary>
        /// 判断公司名称是否存在
        /// </summary>
        public int CheckExitByName(string compname,int userid)
        {
            // This overload also takes a user id and returns an int from the data-access layer,
            // unlike the DataSet overload further down.
            return dal.CheckExitByName(compname, userid);
        }


        /// <summary>
        /// 根据ID获取该用户数据
        /// </summary>
        public DataSet GetListByUserID(int userid)
        {
            return dal.GetListByUserID(userid);
        }

        /// <summary>
        /// 获取所有的商标管理项
        /// </summary>
        public DataSet GetListByUserOfManage()
        {
            return dal.GetListByUserOfManage();
        }


        /// <summary>
        /// 根据SQL语句获取数据列表
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // The SQL text goes to the data-access layer exactly as given; nothing is checked or
            // altered here.
            return dal.GetSqlList(sql);
        }

        /// <summary>
        /// 根据条件查询基本信息表
        /// </summary>
        public DataSet FindByInfo(string title, int userid,string stardate,string enddate)
        {
            // Title, user id and both date strings are passed unchanged; the date strings are not
            // parsed or validated in this layer.
            return dal.FindByInfo(title, userid, stardate, enddate);
        }


        /// <summary>
        /// 根据时间和结构查询该客户数据
        /// </summary>
        public DataSet GetCompinfoByUser(string title, int userid, string stardate, string enddate)
        {
            return dal.GetCompinfoByUser(title, userid, stardate, enddate);
        }



        /// <summary>
		/// 判断公司名称是否存在
		/// </summary>
        public DataSet CheckExitByName(string name)
        {
            // Overload resolution picks this version when only a name is given.
            return dal.CheckExitByName(name);
        }

        /// <summary>
		/// 根据ID获取该信息
		/// </summary>
        public DataSet GetCompInfoById(int compid)
        {
            return dal.GetCompInfoById(compid);
        }

        /// <summary>
        /// 更新一条数据-一审通过
        /// </summary>
        public bool ReviewUpdateByid(oa_manage.Model.ES_Company model,int userid)
        {
            // The user id travels alongside the model to the data-access update.
            return dal.ReviewUpdateByid(model,userid);
        }

        /// <summary>
        /// 更新一条数据-一审通过-后台处理
        /// </summary>
        public bool ReviewUpdateInfo(oa_manage.Model.ES_Company model)
        {
            return dal.ReviewUpdateInfo(model);
        }


        /// <summary>
        /// 更新商标个数
        /// </summary>
        public bool UpCompRecord(int record,int compid)
        {
            // Record count comes first and company id second; swapping the two ints would still
            // compile.
            return dal.UpCompRecord(record,compid);
        }

		#endregion  BasicMethod
	}
}
