/*
 * Business-layer access to administrator bank-account records. Basic operations forward to one
 * shared data-access object, while DataTableToList maps each row itself. Only Account_ID is
 * guarded before parsing; the text columns are copied with ToString, so a database NULL becomes an
 * empty string. No count or paging methods are offered here.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 管理员银行账户信息表
	/// </summary>
	public class ES_Manage_Account
	{
		/// <summary>
		/// Single readonly data-access object shared by all methods.
		/// </summary>
		private readonly oa_manage.DAL.ES_Manage_Account dal=new oa_manage.DAL.ES_Manage_Account();
		public ES_Manage_Account()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_Manage_Account model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(oa_manage.Model.ES_Manage_Account model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Account_ID)
		{
			
			return dal.Delete(Account_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Account_IDlist )
		{
			return dal.DeleteList(Account_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Manage_Account GetModel(int Account_ID)
		{
			
			return dal.GetModel(Account_ID);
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
		public List<oa_manage.Model.ES_Manage_Account> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Maps Tables[0] only; a DataSet without tables would throw.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_Manage_Account> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Manage_Account> modelList = new List<oa_manage.Model.ES_Manage_Account>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Manage_Account model;
				for (int n = 0; n < rowsCount; n++)
				{
                    model = new oa_manage.Model.ES_Manage_Account();
                    // No null check on the cell: DBNull gives an empty string and is skipped,
                    // leaving the default id, while non-numeric text makes int.Parse throw.
                    if (dt.Rows[n]["Account_ID"].ToString() != "")
					{
                        model.Account_ID = int.Parse(dt.Rows[n]["Account_ID"].ToString());
					}
					// Assigned unconditionally; a missing column throws from the DataRow indexer,
					// and NULL becomes the empty string.
					model.Account_Name=dt.Rows[n]["Account_Name"].ToString();
					model.Account_InfoNum=dt.Rows[n]["Account_InfoNum"].ToString();
					model.Account_BankAccount=dt.Rows[n]["Account_BankAccount"].ToString();
					model.Account_Remark=dt.Rows[n]["Account_Remark"].ToString();
					model.Account_ShowName=dt.Rows[n]["Account_ShowName"].ToString();
					// Every row is added, so the list length equals the row count.
					modelList.Add(model);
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

		#endregion  BasicMethod
	}
}
