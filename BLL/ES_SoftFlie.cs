/*
 * Business-layer front for stored file records tied to a registration. Methods forward to one
 * private data-access object. DataTableToList builds models by hand, parsing numeric and date
 * columns by name. Update and Delete return nothing, so callers get no success flag.
 */
using System;
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// ES_SoftFlie
	/// </summary>
	public class ES_SoftFlie
	{
		/// <summary>
		/// Sole field, shared by every method of the instance.
		/// </summary>
		private readonly oa_manage.DAL.ES_SoftFlie dal=new oa_manage.DAL.ES_SoftFlie();
		public ES_SoftFlie()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SoftFlie_ID)
		{
			return dal.Exists(SoftFlie_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_SoftFlie model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(oa_manage.Model.ES_SoftFlie model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SoftFlie_ID)
		{
			
			dal.Delete(SoftFlie_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_SoftFlie GetModel(int SoftFlie_ID)
		{
			
			return dal.GetModel(SoftFlie_ID);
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
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_SoftFlie> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] is mapped; a DataSet with no tables throws on this index.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得数据实体
		/// </summary>
		public List<oa_manage.Model.ES_SoftFlie> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_SoftFlie> modelList = new List<oa_manage.Model.ES_SoftFlie>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_SoftFlie model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new oa_manage.Model.ES_SoftFlie();
					// DBNull becomes an empty string, so the parse is skipped and the default
					// stays; a non-numeric value makes int.Parse throw for the whole call.
					if(dt.Rows[n]["SoftFlie_ID"].ToString()!="")
					{
						model.SoftFlie_ID=int.Parse(dt.Rows[n]["SoftFlie_ID"].ToString());
					}
					model.SoftFlie_Name= dt.Rows[n]["SoftFlie_Name"].ToString();
					model.SoftFlie_Path= dt.Rows[n]["SoftFlie_Path"].ToString();
					model.SoftFlie_Type= dt.Rows[n]["SoftFlie_Type"].ToString();
					if(dt.Rows[n]["SoftFlie_Size"].ToString()!="")
					{
						model.SoftFlie_Size=int.Parse(dt.Rows[n]["SoftFlie_Size"].ToString());
					}
					if(dt.Rows[n]["SoftFlie_AddTime"].ToString()!="")
					{
						// DateTime.Parse follows the current culture, so a date string in another
						// format can throw or be read differently; DBNull leaves the default.
						model.SoftFlie_AddTime=DateTime.Parse(dt.Rows[n]["SoftFlie_AddTime"].ToString());
					}
					if(dt.Rows[n]["SoftFlie_ChangeTime"].ToString()!="")
					{
						model.SoftFlie_ChangeTime=DateTime.Parse(dt.Rows[n]["SoftFlie_ChangeTime"].ToString());
					}
					if(dt.Rows[n]["SoftFlie_Delflag"].ToString()!="")
					{
						model.SoftFlie_Delflag=int.Parse(dt.Rows[n]["SoftFlie_Delflag"].ToString());
					}
					if(dt.Rows[n]["SoftReg_ID"].ToString()!="")
					{
						// Example: a row with SoftReg_ID 42 and a DBNull SoftFlie_Size gives
						// SoftReg_ID 42 and SoftFlie_Size left at its default.
						model.SoftReg_ID=int.Parse(dt.Rows[n]["SoftReg_ID"].ToString());
					}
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
		/// 执行SQL获得数据列表
		/// </summary>
		public DataSet GetSqlList(string sql)
		{
			// The SQL text is forwarded exactly as given.
			return dal.GetSqlList(sql);
		}

		#endregion  BasicMethod
	}
}
