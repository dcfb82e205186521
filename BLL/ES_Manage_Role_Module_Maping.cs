/*
 * Business-layer front for rows linking a management role to a page code and a permission value.
 * Methods forward to one private data-access object. DataTableToList builds models itself by
 * reading each column by name. The extension methods look mappings up, or delete them, by role ID.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// ES_Manage_Role_Module_Maping
	/// </summary>
	public class ES_Manage_Role_Module_Maping
	{
		/// <summary>
		/// Sole field, shared by all methods of the instance.
		/// </summary>
		private readonly oa_manage.DAL.ES_Manage_Role_Module_Maping dal=new oa_manage.DAL.ES_Manage_Role_Module_Maping();
		public ES_Manage_Role_Module_Maping()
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
		public bool Exists(int Manage_Role_Module_Maping_ID)
		{
			return dal.Exists(Manage_Role_Module_Maping_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_Manage_Role_Module_Maping model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(oa_manage.Model.ES_Manage_Role_Module_Maping model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Manage_Role_Module_Maping_ID)
		{
			
			dal.Delete(Manage_Role_Module_Maping_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Manage_Role_Module_Maping GetModel(int Manage_Role_Module_Maping_ID)
		{
			
			return dal.GetModel(Manage_Role_Module_Maping_ID);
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
		public List<oa_manage.Model.ES_Manage_Role_Module_Maping> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Maps Tables[0] only; a DataSet with no table throws here.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得数据实体
		/// </summary>
		public List<oa_manage.Model.ES_Manage_Role_Module_Maping> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Manage_Role_Module_Maping> modelList = new List<oa_manage.Model.ES_Manage_Role_Module_Maping>();
			int rowsCount = dt.Rows.Count;
			// No rows means the loop is skipped and an empty list comes back.
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Manage_Role_Module_Maping model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new oa_manage.Model.ES_Manage_Role_Module_Maping();
					// DBNull converts to an empty string, so a null ID is skipped and the model
					// default stays; a non-numeric value makes int.Parse throw and no list is
					// returned.
					if(dt.Rows[n]["Manage_Role_Module_Maping_ID"].ToString()!="")
					{
						model.Manage_Role_Module_Maping_ID=int.Parse(dt.Rows[n]["Manage_Role_Module_Maping_ID"].ToString());
					}
					if(dt.Rows[n]["ManageRole_ID"].ToString()!="")
					{
						model.ManageRole_ID=int.Parse(dt.Rows[n]["ManageRole_ID"].ToString());
					}
					// Page code and permission value stay strings. For example, ManageRole_ID 3,
					// Module_PageCode "A01" and a DBNull ManagePermissions_Value give role 3, code
					// "A01" and value "".
					model.Module_PageCode= dt.Rows[n]["Module_PageCode"].ToString();
					model.ManagePermissions_Value= dt.Rows[n]["ManagePermissions_Value"].ToString();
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
			return GetList("");
		}

		#endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 根据角色ID、后台菜单代码获取权限对象
        /// </summary>
        public oa_manage.Model.ES_Manage_Role_Module_Maping GetModelByRoleModCode(int ManageRole_ID, string Module_PageCode)
        {
            // Looks up by role and page code together; what comes back when nothing matches is set
            // by the data-access layer.
            return dal.GetModelByRoleModCode(ManageRole_ID, Module_PageCode);
        }
        /// <summary>
        /// 根据用户角色ID删除权限
        /// </summary>
        public void DeleteByRoleID(int ManageRole_ID)
        {
            // Takes a role ID rather than a mapping ID, unlike Delete; nothing is returned, so
            // callers cannot tell how many rows were affected.
            dal.DeleteByRoleID(ManageRole_ID);
        }
        #endregion
	}
}
