/*
 * Business-logic layer for sent-mail log records, with each call forwarded to one DAL instance.
 * Besides the standard CRUD, batch delete, paging and counts, it updates a record's counter and
 * type by mail ID, runs searches by user, date range and several filters, and lists the current
 * day's entries. It has no typed list conversion, so every query result comes back as a raw
 * DataSet.
 */
using System.Data;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 业务逻辑类ES_SendMailInfo
	/// </summary>
	public class ES_SendMailInfo
	{
		/// <summary>
		/// Created with this object and shared by every method.
		/// </summary>
		private readonly oa_manage.DAL.ES_SendMailInfo dal=new oa_manage.DAL.ES_SendMailInfo();
		public ES_SendMailInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ES_SendMailInfo_ID)
		{
			return dal.Exists(ES_SendMailInfo_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_SendMailInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_SendMailInfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_SendMailInfo_ID)
		{
			
			return dal.Delete(ES_SendMailInfo_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_SendMailInfo_IDlist )
		{
			// The batch of IDs is a single string handed to the DAL without parsing.
			return dal.DeleteList(ES_SendMailInfo_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_SendMailInfo GetModel(int ES_SendMailInfo_ID)
		{
			
			return dal.GetModel(ES_SendMailInfo_ID);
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
		public DataSet GetAllList()
		{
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

		//更改计数
		public bool UpdateNumByMailid(int mailid)
		{
			// Only the mail ID is passed; how the counter changes is decided in the DAL.
			return dal.UpdateNumByMailid(mailid);
		}

		//更改类型
		public bool UpdateTypeByMailid(int mailid)
		{
			return dal.UpdateTypeByMailid(mailid);
		}

		//id更改所有
		public bool UpdateByID(oa_manage.Model.ES_SendMailInfo model)
		{
			// Separate from Update, so the DAL decides which columns each one writes from the same
			// model.
			return dal.UpdateByID(model);
		}

		//根据id获得列表
		public DataSet GetListByUserID(int userid)
		{
			return dal.GetListByUserID(userid);
		}


		public DataSet GetSqlList(string sql)
		{
			// The SQL text is forwarded exactly as the caller built it.
			return dal.GetSqlList(sql);
		}

		//根据条件日志查询
		public DataSet FindByInfo(int userid, string title, int type, int succ, string email)
		{
			// All five filters go to the DAL together; how zero or empty filters are handled is
			// decided there.
			return dal.FindByInfo(userid, title, type, succ,email);
		}

		//批量更改邮件类型
		public bool UpdateTypeByID(int sendid,int custype)
		{
			// Changes one record per call, so a batch change means one call per ID.
			return dal.UpdateTypeByID(sendid, custype);
		}

		//获得今日列表
		public DataSet GetListOfToday(int userid, string callourid)
		{
			// The second filter is a string ID passed through with the user ID; "today" is worked
			// out inside the DAL.
			return dal.GetListOfToday(userid, callourid);
		}

		public DataSet GetWorkByDate(string mixdate, string maxdate, int userid)
		{
			// Both date bounds are strings, so their format must match what the DAL query compares
			// against.
			return dal.GetWorkByDate(mixdate, maxdate, userid);
		}
	}
}
