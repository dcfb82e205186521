/*
 * Registration type records are handled by forwarding every call to a DAL.ES_RegType instance. It
 * supports existence checks, add, update, single and batch delete, and filtered, counted and paged
 * reads. Turning a row into a model is done by the DAL's DataRowToModel, and this class only
 * collects the non-null results into a list.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
	/// <summary>
	///ES_RegType
	/// </summary>
	public class ES_RegType
	{
		/// <summary>
		/// A single readonly DAL object is shared by every method.
		/// </summary>
		private readonly oa_manage.DAL.ES_RegType dal=new oa_manage.DAL.ES_RegType();
		public ES_RegType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ES_RegTypeID)
		{
			return dal.Exists(ES_RegTypeID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_RegType model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_RegType model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_RegTypeID)
		{
			
			return dal.Delete(ES_RegTypeID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_RegTypeIDlist)
		{
			// The id-list string is passed as given, and its format is set by the DAL.
			return dal.DeleteList(ES_RegTypeIDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_RegType GetModel(int ES_RegTypeID)
		{
			
			return dal.GetModel(ES_RegTypeID);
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
		public List<oa_manage.Model.ES_RegType> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned DataSet is read.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把表转化成列表
		/// </summary>
		public List<oa_manage.Model.ES_RegType> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_RegType> modelList = new List<oa_manage.Model.ES_RegType>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_RegType model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Null mappings are skipped, so the result can hold fewer entries than
					// dt.Rows.Count.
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
			// Uses the filtered GetList with an empty filter string.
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
			// The paging bounds are forwarded without any checks.
			return dal.GetListByPage( strWhere,  orderby,  startIndex,  endIndex);
		}

		#endregion  BasicMethod
	}
}
