/*
 * Business-logic layer for file-type records, a thin pass-through to one DAL instance covering
 * add, update, delete, lookup, lists, counts and paging. GetModelList converts the first table of
 * a DAL query into models through the DAL's row mapper.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 业务逻辑类ES_FileType
	/// </summary>
	public class ES_FileType
	{
		/// <summary>
		/// Created with this object and used by every method, so all calls share one DAL instance.
		/// </summary>
		private readonly oa_manage.DAL.ES_FileType dal=new oa_manage.DAL.ES_FileType();
		public ES_FileType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_FileType model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_FileType model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_FileTypeID)
		{
			
			return dal.Delete(ES_FileTypeID);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_FileType GetModel(int ES_FileTypeID)
		{
			
			return dal.GetModel(ES_FileTypeID);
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
		public List<oa_manage.Model.ES_FileType> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Depends on the DAL returning a DataSet with at least one table, as only Tables[0] is
			// read.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_FileType> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_FileType> modelList = new List<oa_manage.Model.ES_FileType>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_FileType model;
				for (int n = 0; n < rowsCount; n++)
				{
					// A null result from the mapper leaves that row out rather than adding a null
					// entry.
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			// Returns an empty list, not null, when the table has no rows.
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Routed through this class's GetList(string) with an empty condition, so changes to
			// that overload also apply here.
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
	}
}
