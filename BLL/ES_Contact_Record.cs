/*
 * Contact-record operations are forwarded to a DAL.ES_Contact_Record instance, and query tables
 * are turned into model lists by hand. Each row becomes one model. Integer columns go through
 * int.Parse, the two date columns go through DateTime.Parse, and Contact_Record_Content is copied
 * as text. Its Company_Contact_ID column has the same name as the id column read by
 * ES_Company_Contact.
 */
using System;
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
    /// <summary>
    /// 联系情况
    /// </summary>
    public class ES_Contact_Record
    {
        /// <summary>
        /// One readonly DAL object per instance, used by every method.
        /// </summary>
        private readonly oa_manage.DAL.ES_Contact_Record dal=new oa_manage.DAL.ES_Contact_Record();
        public ES_Contact_Record()
        { }
		#region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
        // Returns the largest id as reported by the DAL; nothing is reserved or incremented here.
        return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Contact_Record_ID)
		{
			return dal.Exists(Contact_Record_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_Contact_Record model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(oa_manage.Model.ES_Contact_Record model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Contact_Record_ID)
		{			
			dal.Delete(Contact_Record_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Contact_Record GetModel(int Contact_Record_ID)
		{
			
			return dal.GetModel(Contact_Record_ID);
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
		public List<oa_manage.Model.ES_Contact_Record> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned DataSet is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把表转化成列表
		/// </summary>
		public List<oa_manage.Model.ES_Contact_Record> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Contact_Record> modelList = new List<oa_manage.Model.ES_Contact_Record>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Contact_Record model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new oa_manage.Model.ES_Contact_Record();
					// An empty or NULL id leaves the model's default value, while non-numeric text
					// makes int.Parse throw and stops the whole conversion.
					if(dt.Rows[n]["Contact_Record_ID"].ToString()!="")
					{
						model.Contact_Record_ID=int.Parse(dt.Rows[n]["Contact_Record_ID"].ToString());
					}
					if(dt.Rows[n]["Company_Contact_ID"].ToString()!="")
					{
						model.Company_Contact_ID=int.Parse(dt.Rows[n]["Company_Contact_ID"].ToString());
					}
					if(dt.Rows[n]["Contact_Record_Date"].ToString()!="")
					{
						// DateTime.Parse reads the text under the current culture, so a day-month
						// string can be read as month-day. Text that is not a date throws.
						model.Contact_Record_Date=DateTime.Parse(dt.Rows[n]["Contact_Record_Date"].ToString());
					}
					// Content is copied as text, and a NULL value becomes "".
					model.Contact_Record_Content= dt.Rows[n]["Contact_Record_Content"].ToString();
					if(dt.Rows[n]["Contact_Record_Type"].ToString()!="")
					{
						model.Contact_Record_Type=int.Parse(dt.Rows[n]["Contact_Record_Type"].ToString());
					}
					if(dt.Rows[n]["Contact_Record_State"].ToString()!="")
					{
						model.Contact_Record_State=int.Parse(dt.Rows[n]["Contact_Record_State"].ToString());
					}
					if(dt.Rows[n]["Contact_Record_NextDate"].ToString()!="")
					{
						// The next-contact date uses the same parse rule, and an empty column
						// leaves the model's default.
						model.Contact_Record_NextDate=DateTime.Parse(dt.Rows[n]["Contact_Record_NextDate"].ToString());
					}
					if(dt.Rows[n]["Contact_Record_Pross"].ToString()!="")
					{
						model.Contact_Record_Pross=int.Parse(dt.Rows[n]["Contact_Record_Pross"].ToString());
					}
					// One model is added per row, so the result always has dt.Rows.Count entries.
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}
        /// <summary>
        /// 执行SQL语句，返回记录集
        /// </summary>
        /// <param name="sql">数据库操作字符串</param>
        /// <returns>DataSet结果集</returns>
        public DataSet GetSqlList(string sql)
        {
            // The SQL string goes to the DAL unchanged.
            return dal.GetSqlList(sql);
        }
		#endregion  BasicMethod

    }
}
