/*
 * Business-layer access to company payment records. Every method forwards its arguments to one
 * shared data-access object and returns the result unchanged, while GetModelList and
 * DataTableToList turn the first table of a query into models through the data-access row mapper.
 * Several updates target single fields, such as money confirmation, finish date or invoice number,
 * keyed by registration number or payment id rather than by a whole model.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 公司交费表
	/// </summary>
	public class ES_Company_Payinfo
	{
		/// <summary>
		/// Shared by all methods and fixed at construction.
		/// </summary>
		private readonly oa_manage.DAL.ES_Company_Payinfo dal=new oa_manage.DAL.ES_Company_Payinfo();
		public ES_Company_Payinfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_Company_Payinfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Company_Payinfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_Payinfo_ID)
		{
			
			return dal.Delete(ES_Payinfo_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_Payinfo_IDlist )
		{
			return dal.DeleteList(ES_Payinfo_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Company_Payinfo GetModel(int ES_Payinfo_ID)
		{
			
			return dal.GetModel(ES_Payinfo_ID);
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
		public List<oa_manage.Model.ES_Company_Payinfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Tables[0] must exist in the returned DataSet, or this index throws.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_Company_Payinfo> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Company_Payinfo> modelList = new List<oa_manage.Model.ES_Company_Payinfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Company_Payinfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows the data-access mapper returns as null are left out of the list.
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
			// Delegates to GetList with an empty condition string.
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
        /// 更新一条数据-更改款项确认状态
        /// </summary>
        public bool UpdatePayinfoMoneyFlag(string regnum)
        {
            // Keyed by a registration-number string rather than a numeric id.
            return dal.UpdatePayinfoMoneyFlag(regnum);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public oa_manage.Model.ES_Company_Payinfo GetModelBycompid(int ES_Payinfo_CustomID)
        {
            // Looks the record up by customer id instead of payment id; the result comes straight
            // from the data-access layer.
            return dal.GetModelBycompid(ES_Payinfo_CustomID);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateByCompid(oa_manage.Model.ES_Company_Payinfo model)
        {
            return dal.UpdateByCompid(model);
        }

        /// <summary>
        /// 更新一条数据-客户审核状态
        /// </summary>
        public bool UpdateReviewByid(oa_manage.Model.ES_Company_Payinfo model)
        {
            return dal.UpdateReviewByid(model);
        }


        /// <summary>
        /// 获得数据列表-有关客户交费信息
        /// </summary>
        public DataSet GetPayinfoByCompid(int compid)
        {
            return dal.GetPayinfoByCompid(compid);
        }

        /// <summary>
        /// 获得数据列表-有关客户交费数据集
        /// </summary>
        public DataSet GetDsByCompid(int compid)
        {
            // Takes the same company id as GetPayinfoByCompid; the two differ only in which
            // data-access query they call.
            return dal.GetDsByCompid(compid);
        }

        /// <summary>
        /// 更新一条数据-完成日期
        /// </summary>
        public bool UpdateFindate(string newfindate, int payid)
        {
            // The new finish date is passed as a string and is not parsed here, so its format is
            // left to the data-access layer.
            return dal.UpdateFindate(newfindate, payid);
        }


        /// <summary>
        /// 获得数据金额
        /// </summary>
        public int GetUserPrice(string mixdate, string maxdate,int userid)
        {
            // Both date bounds are strings passed through unchecked; the total comes back as an
            // int from the data-access layer.
            return dal.GetUserPrice(mixdate, maxdate, userid);
        }


        /// <summary>
        /// 更新一条数据-发票号
        /// </summary>
        public bool UpdateSerNum(string sernum, int payid)
        {
            // Invoice number first and payment id second, matching the data-access signature.
            return dal.UpdateSerNum(sernum, payid);
        }

		#endregion  BasicMethod
	}
}
