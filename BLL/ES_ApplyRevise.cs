/*
 * Business-layer wrapper for apply-revise records. Every method hands its arguments straight to
 * one data-access object and returns its result unchanged, except the list helpers, which turn the
 * first table of a returned DataSet into model objects. No checks are made here, so filters,
 * ordering text and id lists reach the data-access layer exactly as callers pass them.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 申请更正
	/// </summary>
	public class ES_ApplyRevise
	{
		/// <summary>
		/// Created once per instance and shared by every method; readonly, so it cannot be swapped
		/// after construction.
		/// </summary>
		private readonly oa_manage.DAL.ES_ApplyRevise dal=new oa_manage.DAL.ES_ApplyRevise();
		public ES_ApplyRevise()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ES_ApplyRevise_id)
		{
			return dal.Exists(ES_ApplyRevise_id);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_ApplyRevise model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_ApplyRevise model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_ApplyRevise_id)
		{
			
			return dal.Delete(ES_ApplyRevise_id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_ApplyRevise_idlist )
		{
			return dal.DeleteList(ES_ApplyRevise_idlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_ApplyRevise GetModel(int ES_ApplyRevise_id)
		{
			
			return dal.GetModel(ES_ApplyRevise_id);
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
		public List<oa_manage.Model.ES_ApplyRevise> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the DataSet is read; an empty Tables collection would make
			// this index throw.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_ApplyRevise> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_ApplyRevise> modelList = new List<oa_manage.Model.ES_ApplyRevise>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_ApplyRevise model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Conversion of each row is left to the data-access layer; rows it maps to
					// null are dropped, so the list can be shorter than the row count.
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			// An empty table gives an empty list, never null.
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Goes through this class's own GetList, so both paths share one data-access call.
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
        /// 更新一条数据
        /// </summary>
        public bool UpdateByRewID(oa_manage.Model.ES_ApplyRevise model)
        {
            return dal.UpdateByRewID(model);
        }

		#endregion  BasicMethod
	}
}
