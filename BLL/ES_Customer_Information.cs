/*
 * Business-logic layer for customer records that forwards every operation to one DAL instance. On
 * top of the standard CRUD, paging and count calls, it adds reassignment of a customer's owner, a
 * DAL-ordered listing, and a per-record change of customer type. GetModelList pulls a DataSet from
 * the DAL and maps its first table row by row, dropping rows the DAL mapper cannot turn into a
 * model.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 业务逻辑类ES_Customer_Information
	/// </summary>
	public class ES_Customer_Information
	{
		/// <summary>
		/// Shared by all methods; it is created once per business object and never replaced.
		/// </summary>
		private readonly oa_manage.DAL.ES_Customer_Information dal=new oa_manage.DAL.ES_Customer_Information();
		public ES_Customer_Information()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_Customer_Information model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Customer_Information model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_Customer_Information_ID)
		{
			
			return dal.Delete(ES_Customer_Information_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_Customer_Information_IDlist )
		{
			// The batch of IDs is one string passed through untouched; parsing and format are left
			// to the DAL.
			return dal.DeleteList(ES_Customer_Information_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Customer_Information GetModel(int ES_Customer_Information_ID)
		{
			
			return dal.GetModel(ES_Customer_Information_ID);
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
		public List<oa_manage.Model.ES_Customer_Information> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table is converted, so the DAL query must return at least one.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_Customer_Information> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Customer_Information> modelList = new List<oa_manage.Model.ES_Customer_Information>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Customer_Information model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows mapped to null are skipped, so the result may have fewer entries than
					// the table.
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
			// Calls this class's own GetList(string) overload with an empty condition instead of
			// calling the DAL directly.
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

		//更新实际归属人
		public bool Updatebyid(int  userid,int customid){
			// Argument order is user first, then customer; swapping them compiles silently because
			// both are int.
			return dal.Updatebyid(userid,customid);
		}

		//查询论公海、私海排序
		public DataSet GetListOrderCustom()
		{
			// Takes no filter; ordering and selection are fixed inside the DAL.
			return dal.GetListOrderCustom();
		}


		//批量更改客户类型
		public bool UpdateTypebyid(int cusid,int custype)
		{
			// Changes a single record per call, so a batch change means one call per customer ID.
			return dal.UpdateTypebyid(cusid, custype);
		}
	}
}
