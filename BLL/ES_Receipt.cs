/*
 * Business-layer front for receipt records. Each method passes its arguments to one private
 * data-access object and returns what it gives back, including the booleans of the update and
 * delete calls. There are two insert paths, Add and AddOne, each forwarding to its own data-access
 * method. GetModelList maps the first table of a query into models through the data-access
 * object's DataRowToModel and drops any row that maps to null.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// ES_Receipt
	/// </summary>
	public class ES_Receipt
	{
		/// <summary>
		/// Sole field; every call of this instance goes through it.
		/// </summary>
		private readonly oa_manage.DAL.ES_Receipt dal=new oa_manage.DAL.ES_Receipt();
		public ES_Receipt()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ES_ReceiptID)
		{
			return dal.Exists(ES_ReceiptID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_Receipt model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int AddOne(oa_manage.Model.ES_Receipt model)
		{
			// Forwards to a different data-access insert than Add, so the two should not be
			// swapped without checking what each writes.
			return dal.AddOne(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Receipt model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_ReceiptID)
		{
			
			return dal.Delete(ES_ReceiptID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_ReceiptIDlist )
		{
			// The ID list is a single string and is not parsed here.
			return dal.DeleteList(ES_ReceiptIDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Receipt GetModel(int ES_ReceiptID)
		{
			
			return dal.GetModel(ES_ReceiptID);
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
		public List<oa_manage.Model.ES_Receipt> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table is mapped; the indexer throws if none exists.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得数据实体
		/// </summary>
		public List<oa_manage.Model.ES_Receipt> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Receipt> modelList = new List<oa_manage.Model.ES_Receipt>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Receipt model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Null results are skipped, so the list length can fall below the row count.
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
			return GetList("");
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Uses the same filter string form as GetList and GetListByPage.
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere,orderby,startIndex,endIndex);
		}

		/// <summary>
		/// 执行SQL获得数据列表
		/// </summary>
		public DataSet GetSqlList(string sql)
		{
			// The SQL text passes through as written.
			return dal.GetSqlList(sql);
		}
        /// <summary>
        /// 通过用户ID查找
        /// </summary>
        public DataSet GetListByUserID(int userid)
        {
            return dal.GetListByUserID(userid);
        }

        /// <summary>
        /// 通过公司名称、流水号、用户ID查找
        /// </summary>
        public DataSet FindByInfo(string compname, string sernum, int userid)
        {
            // compname and sernum are adjacent strings, so swapping them compiles but queries the
            // wrong fields.
            return dal.FindByInfo(compname, sernum, userid);
        }
        /// <summary>
        /// 通过ID查找
        /// </summary>
        public DataSet GetListByRecid(int id)
        {
            return dal.GetListByRecid(id);
        }
        /// <summary>
        /// 通过RecID 修改一条数据
        /// </summary>
        public bool UpdateByID(oa_manage.Model.ES_Receipt model)
        {
            // Unlike Update, this goes to the data-access UpdateByID; which key selects the row is
            // decided there.
            return dal.UpdateByID(model);
        }

        /// <summary>
        /// 通过流水号查找
        /// </summary>
        public DataSet GetReceiptInfoBySernum(string sernum)
        {
            return dal.GetReceiptInfoBySernum(sernum);
        }
        public DataSet GetReceiptInfoByFileid(int num)
        {
            // Takes a numeric argument, where the neighbouring lookup takes a serial-number
            // string.
            return dal.GetReceiptInfoByFileid(num);
        }
		#endregion  BasicMethod
	}
}
