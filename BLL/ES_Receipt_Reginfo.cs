/*
 * Receipt registration records are handled by forwarding each call to a DAL.ES_Receipt_Reginfo
 * instance. Besides the basic create, read, update, delete, count and paging calls, it offers
 * lookups by user id, by record id and by registration number. It also provides a seven-field
 * search, registration-number updates, and two summary queries over a registration number and
 * start and end date text. Model lists are mapped by the DAL's DataRowToModel, with null results
 * dropped.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
	/// <summary>
	///ES_Receipt_Reginfo
	/// </summary>
	public class ES_Receipt_Reginfo
	{
		/// <summary>
		/// One readonly DAL object per instance backs every method.
		/// </summary>
		private readonly oa_manage.DAL.ES_Receipt_Reginfo dal=new oa_manage.DAL.ES_Receipt_Reginfo();
		public ES_Receipt_Reginfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ES_Receipt_Reginfo_id)
		{
			return dal.Exists(ES_Receipt_Reginfo_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_Receipt_Reginfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Receipt_Reginfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_Receipt_Reginfo_id)
		{
			
			return dal.Delete(ES_Receipt_Reginfo_id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_Receipt_Reginfo_idlist)
		{
			// The id-list string is passed as given, and its format is set by the DAL.
			return dal.DeleteList(ES_Receipt_Reginfo_idlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Receipt_Reginfo GetModel(int ES_Receipt_Reginfo_id)
		{
			
			return dal.GetModel(ES_Receipt_Reginfo_id);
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
		public List<oa_manage.Model.ES_Receipt_Reginfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned DataSet is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把表转化成列表
		/// </summary>
		public List<oa_manage.Model.ES_Receipt_Reginfo> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Receipt_Reginfo> modelList = new List<oa_manage.Model.ES_Receipt_Reginfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Receipt_Reginfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows that map to null are skipped, so the list can be shorter than the
					// table.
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
            // The SQL text goes to the DAL unchanged.
            return dal.GetSqlList(sql);
        }
        /// <summary>
        /// 根据当前登录用户获得回执信息
        /// </summary>
        public DataSet GetListByUserID(int userid)
        {
            return dal.GetListByUserID(userid);
        }
        /// <summary>
        /// 根据ID获得回执信息
        /// </summary>
        public DataSet GetReciptRegInfoByID(int id)
        {
            return dal.GetReciptRegInfoByID(id);
        }
        /// <summary>
        /// 根据id更新回执信息
        /// </summary>
        public bool UpdateByID(oa_manage.Model.ES_Receipt_Reginfo model)
        {
            // This method takes the same model type as Update; which columns each one writes is
            // decided by the DAL.
            return dal.UpdateByID(model);
        }
        /// <summary>
        /// 根据条件查找回执信息
        /// </summary>
        /// <param name="compname">客户公司名称</param>
        /// <param name="sernum">注册号</param>
        /// <param name="userid">登记人</param>
        /// <param name="rectype">回执类型</param>
        /// <param name="ddlname">业务员名称</param>
        public DataSet FindByInfo(string compname, string sernum, int userid, int rectype, string ddlname,string statedate,string enddate)
        {
            // All seven filter values pass through unchanged, including the two date strings,
            // which stay as text and are neither parsed nor checked here.
            return dal.FindByInfo(compname, sernum, userid, rectype, ddlname,statedate,enddate);
        }
        /// <summary>
        /// 增加或修改注册号
        /// </summary>
        public bool UpdateBySernum(int type, int receid, string sernum)
        {
            // The type flag's values are interpreted only by the DAL.
            return dal.UpdateBySernum( type,  receid,  sernum);
        }
        /// <summary>
        /// 根据注册号查询注册信息
        /// </summary>
         public DataSet GetReceiptInfoBySernum(string sernum)
        {
            return dal.GetReceiptInfoBySernum(sernum);
        }
         /// <summary>
         /// 根据ID修改注册号
         /// </summary>
         public bool UpdateSernumByID(int receid, string sernum)
         {
             return dal.UpdateSernumByID(receid, sernum);
         }
         /// <summary>
         /// 软件销售统计表
         /// </summary>
         public DataSet GetRecSoftInfo(string sernum, string stardate, string enddate)
         {
             // Date bounds are passed as strings, so their format must match what the DAL query
             // expects.
             return dal.GetRecSoftInfo(sernum, stardate,enddate);
         }
         /// <summary>
         /// 备用注册号统计
         /// </summary>
         public DataSet GetRecNotSoftInfo(string sernum,string stardate,string enddate)
         {
             // Takes the same three arguments as GetRecSoftInfo but sends them to a separate DAL
             // query.
             return dal.GetRecNotSoftInfo(sernum,stardate,enddate);
         }
        #endregion
	}
}
