/*
 * Mail template records are handled by forwarding each operation to a DAL.ES_MailTemp instance.
 * This includes batch delete by an id-list string, record counting and paged reads. Row mapping is
 * left to the DAL's DataRowToModel, and this class only collects the non-null results.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
using oa_manage.DAL;
namespace oa_manage.BLL
{
	/// <summary>
	///ES_MailTemp
	/// </summary>
	public class ES_MailTemp
	{
		/// <summary>
		/// One readonly DAL object per instance, shared by all methods.
		/// </summary>
		private readonly oa_manage.DAL.ES_MailTemp dal=new oa_manage.DAL.ES_MailTemp();
		public ES_MailTemp()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MailTemp_ID)
		{
			return dal.Exists(MailTemp_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(oa_manage.Model.ES_MailTemp model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_MailTemp model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MailTemp_ID)
		{
			
			return dal.Delete(MailTemp_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string MailTemp_IDlist)
		{
			// The id-list string goes to the DAL as given, and its format is defined there.
			return dal.DeleteList(MailTemp_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_MailTemp GetModel(int MailTemp_ID)
		{
			
			return dal.GetModel(MailTemp_ID);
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
		public List<oa_manage.Model.ES_MailTemp> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the result is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把表转化成列表
		/// </summary>
		public List<oa_manage.Model.ES_MailTemp> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_MailTemp> modelList = new List<oa_manage.Model.ES_MailTemp>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_MailTemp model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows that the DAL maps to null are dropped, so the list can be shorter than
					// the row count.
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
			// Reuses the filtered GetList with an empty filter string.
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
			// The paging bounds pass through unchanged; whether they are inclusive is decided by
			// the DAL.
			return dal.GetListByPage( strWhere,  orderby,  startIndex,  endIndex);
		}

		#endregion  BasicMethod
	}
}
