/*
 * Business-layer front for fee invoice records. Methods forward to one private data-access object
 * and return its results. GetModelList maps the first table of a query into typed models through
 * that object's DataRowToModel. Nothing is cached between calls.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// ES_FeeInvoice
	/// </summary>
	public class ES_FeeInvoice
	{
		/// <summary>
		/// The only field; every method of the instance goes through it.
		/// </summary>
		private readonly oa_manage.DAL.ES_FeeInvoice dal=new oa_manage.DAL.ES_FeeInvoice();
		public ES_FeeInvoice()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_FeeInvoice model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// The result of the data-access update is passed back unchanged.
        /// </summary>
        public bool Update(oa_manage.Model.ES_FeeInvoice model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int FeeInvoice_ID)
		{
			
			return dal.Delete(FeeInvoice_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string FeeInvoice_IDlist )
		{
			return dal.DeleteList(FeeInvoice_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_FeeInvoice GetModel(int FeeInvoice_ID)
		{
			
			return dal.GetModel(FeeInvoice_ID);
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
		public List<oa_manage.Model.ES_FeeInvoice> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] is read; a DataSet with no tables makes the indexer throw.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得数据实体
		/// </summary>
		public List<oa_manage.Model.ES_FeeInvoice> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_FeeInvoice> modelList = new List<oa_manage.Model.ES_FeeInvoice>();
			int rowsCount = dt.Rows.Count;
			// An empty table returns an empty list, never null.
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_FeeInvoice model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // Conversion lives in the data-access object. A null model is skipped, so the
                    // list can be shorter than the row count; for example, five rows with one null
                    // give four models.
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
        /// 通过流水号获取费用发票信息
        /// </summary>
        public DataSet GetListBySernum(string sernum)
        {
            return dal.GetListBySernum(sernum);
        }
        /// <summary>
        /// Seven filters are forwarded in declaration order; the date strings are not parsed at
        /// this layer.
        /// </summary>
        public DataSet GetListInReginBySernum(int speed, string sernum, string jiaoma, string taitou, int tuserid, string stardate, string enddate)
        {
            return dal.GetListInReginBySernum(speed, sernum, jiaoma, taitou, tuserid, stardate, enddate);
        }
		#endregion  BasicMethod
	}
}
