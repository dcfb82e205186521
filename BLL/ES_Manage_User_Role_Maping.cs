/*
 * Business-logic layer for user-to-role mapping records, each row linking a user ID to a role ID.
 * Basic operations forward to one DAL instance, while DataTableToList maps the three integer
 * columns itself. DeleteByUserID removes mappings by user rather than by mapping key, which suits
 * clearing a user's roles before assigning new ones.
 */
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 业务逻辑类ES_Manage_User_Role_Maping
	/// </summary>
	public class ES_Manage_User_Role_Maping
	{
		/// <summary>
		/// Created with this object and shared by all methods.
		/// </summary>
		private readonly oa_manage.DAL.ES_Manage_User_Role_Maping dal=new oa_manage.DAL.ES_Manage_User_Role_Maping();
		public ES_Manage_User_Role_Maping()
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
		public bool Exists(int Manage_User_Role_Maping_id)
		{
			return dal.Exists(Manage_User_Role_Maping_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_Manage_User_Role_Maping model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(oa_manage.Model.ES_Manage_User_Role_Maping model)
		{
			// Returns nothing, so a caller cannot tell from here whether a row changed.
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Manage_User_Role_Maping_id)
		{
			
			dal.Delete(Manage_User_Role_Maping_id);
		}
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_Manage_User_Role_Maping GetModel(int Manage_User_Role_Maping_id)
		{
			
			return dal.GetModel(Manage_User_Role_Maping_id);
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
		public List<oa_manage.Model.ES_Manage_User_Role_Maping> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the DAL result is mapped.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_Manage_User_Role_Maping> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_Manage_User_Role_Maping> modelList = new List<oa_manage.Model.ES_Manage_User_Role_Maping>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_Manage_User_Role_Maping model;
				for (int n = 0; n < rowsCount; n++)
				{
					// New model per row; any ID column that is empty is left at the model's
					// starting value.
					model = new oa_manage.Model.ES_Manage_User_Role_Maping();
					// The empty-string guard lets DBNull IDs through without calling int.Parse; a
					// non-numeric value would still throw FormatException.
					if(dt.Rows[n]["Manage_User_Role_Maping_id"].ToString()!="")
					{
						model.Manage_User_Role_Maping_id=int.Parse(dt.Rows[n]["Manage_User_Role_Maping_id"].ToString());
					}
					if(dt.Rows[n]["ManageUser_ID"].ToString()!="")
					{
						model.ManageUser_ID=int.Parse(dt.Rows[n]["ManageUser_ID"].ToString());
					}
					if(dt.Rows[n]["ManageRole_ID"].ToString()!="")
					{
						model.ManageRole_ID=int.Parse(dt.Rows[n]["ManageRole_ID"].ToString());
					}
					// Every row produces an entry, even one where all three columns were empty.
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
			// Uses this class's GetList(string) with an empty condition rather than calling the
			// DAL directly.
			return GetList("");
		}
		
		#endregion  BasicMethod


		//根据用户ID 删除该用户被分配的角色
		public void DeleteByUserID(int ManageUser_ID)
		{
			// Keyed by user ID, so one call can remove several mapping rows, unlike Delete, which
			// takes a single mapping ID.
			dal.DeleteByUserID(ManageUser_ID);
		}
	}
}
