/*
 * Business-layer front for company account records. Most methods hand their arguments to one
 * private data-access object and return its result unchanged. GetAllList goes through this class's
 * own GetList. GetModelList instead builds typed models with DataTableToList, which reads each
 * column by name and parses the numeric ones. No state is kept apart from the data-access
 * instance, so calls can come in any order.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// ES_Company_Account
	/// </summary>
	public class ES_Company_Account
	{
		/// <summary>
		/// Created once per instance and shared by every method; it is the only state this class
		/// holds.
		/// </summary>
		private readonly oa_manage.DAL.ES_Company_Account dal=new oa_manage.DAL.ES_Company_Account();
		public ES_Company_Account()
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
		public bool Exists(int Company_Account_ID)
		{
			return dal.Exists(Company_Account_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_Company_Account model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(oa_manage.Model.ES_Company_Account model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void UpdateByID(oa_manage.Model.ES_Company_Account model)
		{
			dal.UpdateByID(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Company_Account_ID)
		{
			
			dal.Delete(Company_Account_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Company_Account GetModel(int Company_Account_ID)
		{
			
			return dal.GetModel(Company_Account_ID);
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
		public List<oa_manage.Model.ES_Company_Account> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned DataSet is mapped; the indexer throws if the
			// DataSet holds no table.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得数据实体
		/// </summary>
		public List<oa_manage.Model.ES_Company_Account> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Company_Account> modelList = new List<oa_manage.Model.ES_Company_Account>();
			// An empty table skips the loop and yields an empty list, never null.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Company_Account model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new oa_manage.Model.ES_Company_Account();
					// A DBNull cell becomes an empty string through ToString, so the parse is
					// skipped and the model keeps its default; a non-numeric value makes int.Parse
					// throw, and no list is returned at all.
					if(dt.Rows[n]["Company_Account_ID"].ToString()!="")
					{
						model.Company_Account_ID=int.Parse(dt.Rows[n]["Company_Account_ID"].ToString());
					}
					// Text columns are copied without a null check, so DBNull ends up as an empty
					// string rather than null.
					model.Company_Account_GovName= dt.Rows[n]["Company_Account_GovName"].ToString();
					model.Company_Account_GovPassWord= dt.Rows[n]["Company_Account_GovPassWord"].ToString();
					if(dt.Rows[n]["Company_Account_Delflag"].ToString()!="")
					{
						model.Company_Account_Delflag=int.Parse(dt.Rows[n]["Company_Account_Delflag"].ToString());
					}
					// Example: a row with Company_ID 7 and a DBNull Company_Account_Delflag gives
					// a model with Company_ID 7 and Delflag left at its default.
					if(dt.Rows[n]["Company_ID"].ToString()!="")
					{
						model.Company_ID=int.Parse(dt.Rows[n]["Company_ID"].ToString());
					}
					model.Company_Account_BjName= dt.Rows[n]["Company_Account_BjName"].ToString();
					model.Company_Account_BjPassWord= dt.Rows[n]["Company_Account_BjPassWord"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Routed through this class's GetList(string) overload rather than straight to the
			// data-access object.
			return GetList("");
		}

		/// <summary>
		/// 执行SQL获得数据列表
		/// </summary>
		public DataSet GetSqlList(string sql)
		{
			return dal.GetSqlList(sql);
		}

		#endregion  BasicMethod
	}
}
