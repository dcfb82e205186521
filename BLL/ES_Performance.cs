/*
 * Business-logic layer for performance records that forwards each call to one DAL instance. Beyond
 * the standard CRUD, paging and count operations, it updates a record located by year and month,
 * lists by year, and returns yearly totals for one user as plain integers. Typed lists come from
 * GetModelList, which maps the first table of a DAL query through the DAL's row mapper and skips
 * rows that map to null.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 业务逻辑类ES_Performance
	/// </summary>
	public class ES_Performance
	{
		/// <summary>
		/// One DAL object per business object, used by every method.
		/// </summary>
		private readonly oa_manage.DAL.ES_Performance dal=new oa_manage.DAL.ES_Performance();
		public ES_Performance()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ES_Performance_ID)
		{
			return dal.Exists(ES_Performance_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_Performance model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Performance model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_Performance_ID)
		{
			
			return dal.Delete(ES_Performance_ID);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Performance GetModel(int ES_Performance_ID)
		{
			
			return dal.GetModel(ES_Performance_ID);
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
		public List<oa_manage.Model.ES_Performance> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Requires the DAL result to have a first table; others are ignored.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_Performance> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Performance> modelList = new List<oa_manage.Model.ES_Performance>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Performance model;
				for (int n = 0; n < rowsCount; n++)
				{
					// A null from the mapper drops that row from the result.
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		/// <summary>
		/// 根据条件得到所有记录数</summary>
		public int  GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage( strWhere, orderby, startIndex, endIndex);
		}
		#endregion  BasicMethod
		//指定月份更新出口量、进口量
		public bool UpdateByYearAndMonth(oa_manage.Model.ES_Performance model)
		{
			// The model itself carries the year and month that select the row, so those fields
			// must be set before calling.
			return dal.UpdateByYearAndMonth(model);
		}


		/// <summary>
		/// 获得某年的所有出口量
		/// </summary>
		public DataSet GetListByYear(string strWhere)
		{
			// Despite the name, the year condition arrives as a free-form string passed straight
			// to the DAL.
			return dal.GetListByYear(strWhere);
		}


		/// <summary>
		/// 计算某年指定销售的全年出口量
		/// </summary>
		public  int GetCountByYear(int  yearname,int userid)
		{
			// Year and user ID are both int; passing them in the wrong order still compiles.
			return dal.GetCountByYear(yearname, userid);
		}

		/// <summary>
		/// 计算某年指定销售的全年进口量
		/// </summary>
		public int GetCountByPackNum(int yearname, int userid)
		{
			// Same signature as GetCountByYear but returns a different yearly total, so the two
			// are easy to mix up.
			return dal.GetCountByPackNum(yearname, userid);
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetListByUserid(string strWhere)
		{
			// Takes a condition string rather than an int user ID, unlike the other per-user
			// lookups in this layer.
			return dal.GetListByUserid(strWhere);
		}
	}
}
