/*
 * Business-logic layer for records that link payment-bank entries to registration info, forwarding
 * every call to one DAL instance. Along with the standard CRUD, batch delete, paging and counts,
 * it adds lookups that join bank and registration data, lookups by company and by registration ID,
 * and a delete keyed by a software record. GetModelList turns the first table of a DAL query into
 * models through the DAL's row mapper.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 业务逻辑类ES_PlayMoney_Bank_RegInfo_Maping
	/// </summary>
	public class ES_PlayMoney_Bank_RegInfo_Maping
	{
		/// <summary>
		/// Shared by all methods; it is created once per business object.
		/// </summary>
		private readonly oa_manage.DAL.ES_PlayMoney_Bank_RegInfo_Maping dal=new oa_manage.DAL.ES_PlayMoney_Bank_RegInfo_Maping();
		public ES_PlayMoney_Bank_RegInfo_Maping()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Returns the DAL's value unchanged; nothing here reserves the ID, so it can change before
		// it is used.
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ES_PlayMoney_Bank_RegInfo_ID)
		{
			return dal.Exists(ES_PlayMoney_Bank_RegInfo_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ES_PlayMoney_Bank_RegInfo_ID)
		{
			
			return dal.Delete(ES_PlayMoney_Bank_RegInfo_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ES_PlayMoney_Bank_RegInfo_IDlist )
		{
			// The ID list is one string passed through unparsed; its format is defined by the DAL.
			return dal.DeleteList(ES_PlayMoney_Bank_RegInfo_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping GetModel(int ES_PlayMoney_Bank_RegInfo_ID)
		{
			
			return dal.GetModel(ES_PlayMoney_Bank_RegInfo_ID);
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
		public List<oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] is read, so the DAL query must return at least one table.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping> modelList = new List<oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows mapped to null are skipped, so counts here may differ from the table's
					// row count.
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

		/// <summary>
		/// Looks up by the bank-side ID and returns the joined result as a DataSet rather than
		/// models.
		/// </summary>
		public DataSet GetBinkAndRegInfo(int binkid){
			return dal.GetBinkAndRegInfo(binkid);
		}

		//通过软件删除对应的资金对应关系
		public bool  DeleteBySoftid(int rewid)
		{
			// Deletes by the related record's ID rather than by this table's key, so one call may
			// remove several link rows.
			return dal.DeleteBySoftid(rewid);
		}



		//公司对应信息及资金ID
		public DataSet GetBinkInfoByCompID(int compid)
		{
			// Keyed by company ID; the DataSet's shape is set by the DAL query.
			return dal.GetBinkInfoByCompID(compid);
		}

		//根据资金ID获得对应的记录
		public DataSet GetBinkIDbyRegid(int regid)
		{
			// The reverse of GetBinkAndRegInfo: it starts from the registration-side ID to find
			// the linked records.
			return dal.GetBinkIDbyRegid(regid);
		}
	}
}
