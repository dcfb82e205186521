/*
 * Business-layer access to shipment records. Each method forwards to one shared data-access object
 * and returns the result unchanged, and the list helpers map the first table of a query to models
 * through the data-access row mapper. Besides the basic operations, it exposes an update by id, a
 * raw SQL query and a search by user, shipment type and tracking number.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// ES_Express_Information
	/// </summary>
	public class ES_Express_Information
	{
		/// <summary>
		/// Fixed at construction and shared by all methods.
		/// </summary>
		private readonly oa_manage.DAL.ES_Express_Information dal=new oa_manage.DAL.ES_Express_Information();
		public ES_Express_Information()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_Express_Information model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Express_Information model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Express_ID)
		{
			
			return dal.Delete(Express_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Express_Information GetModel(int Express_ID)
		{
			
			return dal.GetModel(Express_ID);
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
		public List<oa_manage.Model.ES_Express_Information> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Assumes the DataSet holds at least one table.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_Express_Information> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Express_Information> modelList = new List<oa_manage.Model.ES_Express_Information>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Express_Information model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Null results from the mapper are dropped rather than added.
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			// An empty table gives an empty, non-null list.
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Uses GetList with an empty condition string.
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
        public bool UpdatebyID(oa_manage.Model.ES_Express_Information model)
        {
            // Separate from Update; which columns each one writes is decided by the data-access
            // methods.
            return dal.UpdatebyID(model);
        }


        /// <summary>
        /// 根据SQL语句获取数据列表
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // The SQL string reaches the data-access layer exactly as passed.
            return dal.GetSqlList(sql);
        }


        /// <summary>
        /// 根据条件查询寄件列表
        /// </summary>
        public DataSet FindByInfo(int userid, int exptype, string expnum)
        {
            // User id, shipment type and tracking-number string are forwarded in this order
            // without checks.
            return dal.FindByInfo(userid, exptype, expnum);
        }


		#endregion  BasicMethod
	}
}
