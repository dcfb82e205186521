/*
 * Registration content records are handled by forwarding to a DAL.ES_RegCont instance. It supports
 * existence checks, inserts, updates, single and batch deletes, filtered and paged reads, and
 * record counts. Model lists come from the DAL's DataRowToModel, so column mapping lives there,
 * and this class only skips rows that map to null.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
	/// <summary>
	///ES_RegCont
	/// </summary>
	public class ES_RegCont
	{
		/// <summary>
		/// One readonly DAL object per instance, used by all methods.
		/// </summary>
		private readonly oa_manage.DAL.ES_RegCont dal=new oa_manage.DAL.ES_RegCont();
		public ES_RegCont()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ES_RegCont_ID)
		{
			return dal.Exists(ES_RegCont_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_RegCont model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_RegCont model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_RegCont_ID)
		{
			
			return dal.Delete(ES_RegCont_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_RegCont_IDlist)
		{
			// The id-list string goes to the DAL unchanged.
			return dal.DeleteList(ES_RegCont_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_RegCont GetModel(int ES_RegCont_ID)
		{
			
			return dal.GetModel(ES_RegCont_ID);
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
		public List<oa_manage.Model.ES_RegCont> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the result is mapped.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把表转化成列表
		/// </summary>
		public List<oa_manage.Model.ES_RegCont> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_RegCont> modelList = new List<oa_manage.Model.ES_RegCont>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_RegCont model;
				for (int n = 0; n < rowsCount; n++)
				{
					// A null mapping drops the row, so four rows with one null result give three
					// models.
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
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Calls the filtered overload with an empty filter string.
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
			// The paging range passes through unchanged; what startIndex and endIndex cover is
			// decided by the DAL.
			return dal.GetListByPage( strWhere,  orderby,  startIndex,  endIndex);
		}

		#endregion  BasicMethod
	}
}
