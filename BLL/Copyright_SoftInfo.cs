using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
	/// <summary>
	///Copyright_SoftInfo
	/// </summary>
	public class Copyright_SoftInfo
	{
		/// <summary>
		/// Each BLL instance creates one DAL object and reuses it in every method. It is readonly,
		/// so it cannot be replaced after construction.
		/// </summary>
		private readonly oa_manage.DAL.Copyright_SoftInfo dal=new oa_manage.DAL.Copyright_SoftInfo();
		public Copyright_SoftInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(oa_manage.Model.Copyright_SoftInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.Copyright_SoftInfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete()
		{
			
			// No key is passed, so the DAL alone decides which rows are removed.
			return dal.Delete();
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.Copyright_SoftInfo GetModel()
		{
			
			// No key argument is passed here either, so which record comes back is decided inside
			// the DAL.
			return dal.GetModel();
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
		public List<oa_manage.Model.Copyright_SoftInfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned DataSet is converted, and any further tables
			// are ignored.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把表转化成列表
		/// </summary>
		public List<oa_manage.Model.Copyright_SoftInfo> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.Copyright_SoftInfo> modelList = new List<oa_manage.Model.Copyright_SoftInfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.Copyright_SoftInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					// The DAL maps each row, and null results are skipped. Three rows with one
					// null mapping give a list of two.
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
			// Calls the filtered overload with an empty filter string, so reading all rows uses
			// the same DAL path as a filtered read.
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
			return dal.GetListByPage( strWhere,  orderby,  startIndex,  endIndex);
		}

		#endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 执行SQL语句，返回记录集
        /// </summary>
        /// <param name="sql">数据库操作字符串</param>
        /// <returns>DataSet结果集</returns>
        public DataSet GetSqlList(string sql)
        {
            return dal.GetSqlList(sql);
        }
        /// <summary>
        /// 执行存储过程，返回记录集
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <param name="tableName">结果表名</param>
        /// <returns>DataSet结果集</returns>
        public DataSet GetSoftInfoBy(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            // The procedure name, parameters and result table name go to the DAL unchanged, with
            // no checks at this layer.
            return dal.GetSoftInfoBy(storedProcName, parameters, tableName);
        }
        #endregion
	}
}
