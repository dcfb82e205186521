/*
 * Business-logic layer for management users that forwards account operations to one DAL instance:
 * lookup by name, the name-and-password check, the login-failure counter, password change and role
 * lookups. Unlike the other wrappers, DataTableToList does its own column mapping instead of
 * calling a DAL row mapper, so the table passed in must carry every column it reads. Update and
 * Delete return nothing, so callers get no success flag from this layer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using oa_manage.Model;
namespace oa_manage.BLL
{
	/// <summary>
	/// 业务逻辑类ES_ManageUser
	/// </summary>
	public class ES_ManageUser
	{
		/// <summary>
		/// One DAL object per business object, shared by every method below.
		/// </summary>
		private readonly oa_manage.DAL.ES_ManageUser dal=new oa_manage.DAL.ES_ManageUser();
		public ES_ManageUser()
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
		public bool Exists(int ManageUser_ID)
		{
			return dal.Exists(ManageUser_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(oa_manage.Model.ES_ManageUser model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(oa_manage.Model.ES_ManageUser model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ManageUser_ID)
		{
			
			dal.Delete(ManageUser_ID);
		}
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public oa_manage.Model.ES_ManageUser GetModel(int ManageUser_ID)
		{
			
			return dal.GetModel(ManageUser_ID);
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
		public List<oa_manage.Model.ES_ManageUser> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] is mapped; a DataSet without tables would throw on this index.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<oa_manage.Model.ES_ManageUser> DataTableToList(DataTable dt)
		{
			List<oa_manage.Model.ES_ManageUser> modelList = new List<oa_manage.Model.ES_ManageUser>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				oa_manage.Model.ES_ManageUser model;
				for (int n = 0; n < rowsCount; n++)
				{
					// A fresh model for each row; fields whose column is empty keep whatever value
					// the model starts with.
					model = new oa_manage.Model.ES_ManageUser();
					// Numeric and date columns are parsed only when their text is non-empty; a
					// DBNull gives "" from ToString, so null columns are skipped instead of making
					// int.Parse or DateTime.Parse throw. Non-numeric text still throws
					// FormatException.
					if(dt.Rows[n]["ManageUser_ID"].ToString()!="")
					{
						model.ManageUser_ID=int.Parse(dt.Rows[n]["ManageUser_ID"].ToString());
					}
					// String columns are copied directly; a DBNull becomes "" rather than null.
					model.ManageUser_UserName=dt.Rows[n]["ManageUser_UserName"].ToString();
					model.ManageUser_Password=dt.Rows[n]["ManageUser_Password"].ToString();
					model.ManageUser_ChinaName=dt.Rows[n]["ManageUser_ChinaName"].ToString();
					model.ManageUser_EeglishName=dt.Rows[n]["ManageUser_EeglishName"].ToString();
					if(dt.Rows[n]["ManageUser_GroupID"].ToString()!="")
					{
						model.ManageUser_GroupID=int.Parse(dt.Rows[n]["ManageUser_GroupID"].ToString());
					}
					model.ManageUser_Email=dt.Rows[n]["ManageUser_Email"].ToString();
					if(dt.Rows[n]["ManageUser_Type"].ToString()!="")
					{
						model.ManageUser_Type=int.Parse(dt.Rows[n]["ManageUser_Type"].ToString());
					}
					if(dt.Rows[n]["ManageUser_Status"].ToString()!="")
					{
						model.ManageUser_Status=int.Parse(dt.Rows[n]["ManageUser_Status"].ToString());
					}
					model.ManageUser_Remark=dt.Rows[n]["ManageUser_Remark"].ToString();
					model.ManageUser_IDCard=dt.Rows[n]["ManageUser_IDCard"].ToString();
					if(dt.Rows[n]["ManageUser_Sex"].ToString()!="")
					{
						model.ManageUser_Sex=int.Parse(dt.Rows[n]["ManageUser_Sex"].ToString());
					}
					if(dt.Rows[n]["ManageUser_Birthday"].ToString()!="")
					{
						// DateTime.Parse uses the current culture, so the stored text must match
						// that culture's date format.
						model.ManageUser_Birthday=DateTime.Parse(dt.Rows[n]["ManageUser_Birthday"].ToString());
					}
					model.ManageUser_MobileNo=dt.Rows[n]["ManageUser_MobileNo"].ToString();
					model.ManageUser_UserNO=dt.Rows[n]["ManageUser_UserNO"].ToString();
					if(dt.Rows[n]["ManageUser_WorkStartDate"].ToString()!="")
					{
						model.ManageUser_WorkStartDate=DateTime.Parse(dt.Rows[n]["ManageUser_WorkStartDate"].ToString());
					}
					if(dt.Rows[n]["ManageUser_WorkEndDate"].ToString()!="")
					{
						model.ManageUser_WorkEndDate=DateTime.Parse(dt.Rows[n]["ManageUser_WorkEndDate"].ToString());
					}
					model.ManageUser_CompanyMail=dt.Rows[n]["ManageUser_CompanyMail"].ToString();
					model.ManageUser_Extension=dt.Rows[n]["ManageUser_Extension"].ToString();
					model.ManageUser_HomeTel=dt.Rows[n]["ManageUser_HomeTel"].ToString();
					model.ManageUser_PhotoUrl=dt.Rows[n]["ManageUser_PhotoUrl"].ToString();
					// Copied as text, unlike LastDateTime below, which is parsed into a DateTime.
					model.ManageUser_OperationTime=dt.Rows[n]["ManageUser_OperationTime"].ToString();
					model.ManageUser_LastIP=dt.Rows[n]["ManageUser_LastIP"].ToString();
					if(dt.Rows[n]["ManageUser_LastDateTime"].ToString()!="")
					{
						model.ManageUser_LastDateTime=DateTime.Parse(dt.Rows[n]["ManageUser_LastDateTime"].ToString());
					}
					if(dt.Rows[n]["ManageUser_Num"].ToString()!="")
					{
						model.ManageUser_Num=int.Parse(dt.Rows[n]["ManageUser_Num"].ToString());
					}
					model.ManageUser_ExtendField=dt.Rows[n]["ManageUser_ExtendField"].ToString();
					// Every row is added; unlike the DAL-mapper versions, no row is ever skipped.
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

		//根据条件返回列表
		public DataSet GetSqlList(string sql)
		{
			// The SQL text goes to the DAL exactly as the caller wrote it.
			return dal.GetSqlList(sql);
		}


		//判断用户名是否存在
		public bool GetUserNameExit(string name)
		{
			return dal.GetUserNameExit(name);
		}


		//根据用户名返回用户信息
		public DataSet GetUserInfoByUserName(string username)
		{
			return dal.GetUserInfoByUserName(username);
		}

		public DataSet SelectUserName(string name)
		{
			return dal.SelectUserName(name);
		}

		//判断该用户名与密码是否匹配
		public bool GetUserExit(string name, string pwd)
		{
			// Returns the DAL's match result directly; this layer does not transform the name or
			// password first.
			return dal.GetUserExit(name, pwd);
		}


		//用户登录失败计数递增
		public bool ChengeUserLogNum(string name)
		{
			// Takes only the user name, so the row to update is found by name rather than by ID.
			return dal.ChengeUserLogNum(name);
		}


		//获得用户的角色列表
		public DataSet GetUserRoleIdByName(string  UserName)
		{
			return dal.GetUserRoleIdByName(UserName);
		}


		//根据所属类型返回列表
		public DataSet GetUserNamebytypeid(int typeid)
		{
			return dal.GetUserNamebytypeid(typeid);
		}

		//更改用户密码
		public bool ChengeUserPwd(string username, string newpwd)
		{
			// Identifies the account by user name and passes the new password on unchanged.
			return dal.ChengeUserPwd(username, newpwd);
		}

		/// <summary>
		/// Narrows the name-based role lookup by a page type value that is passed through as given.
		/// </summary>
		public DataSet GetUserRoleIdByPageType(string username,int PageType)
		{
			return dal.GetUserRoleIdByPageType(username, PageType);
		}
	}
}
