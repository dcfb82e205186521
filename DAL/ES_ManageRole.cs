/*
 * Stores management roles in ES_ManageRole and reads them back as oa_manage.Model.ES_ManageRole
 * objects or as DataSets through DbHelperSQL. Besides insert, update, single fetch and list, two
 * queries relate roles to a user through ES_Manage_User_Role_Maping. One returns the roles a user
 * already holds and the other the roles not yet mapped to that user, so together they split the
 * role list for a user. The class holds no state.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_ManageRole
    /// </summary>
    public class ES_ManageRole
    {
        public ES_ManageRole()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_ManageRole model)
        {
            // Inserts all four data columns, including the page permissions and page type, then
            // returns the generated ManageRole_ID through the batched select @@IDENTITY, or 0 when
            // GetSingle gives null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_ManageRole(");
            strSql.Append("ManageRole_Name,ManageRole_Description,ManageRole_PagePermissions,ManageRole_PageType)");
            strSql.Append(" values (");
            strSql.Append("@ManageRole_Name,@ManageRole_Description,@ManageRole_PagePermissions,@ManageRole_PageType)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageRole_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@ManageRole_Description", SqlDbType.NVarChar,2000),
					new SqlParameter("@ManageRole_PagePermissions", SqlDbType.NVarChar,2000),
					new SqlParameter("@ManageRole_PageType", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.ManageRole_Name;
            parameters[1].Value = model.ManageRole_Description;
            parameters[2].Value = model.ManageRole_PagePermissions;
            parameters[3].Value = model.ManageRole_PageType;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据（只更新角色名称和描述）
        /// </summary>
        public bool Update(oa_manage.Model.ES_ManageRole model)
        {
            // Only the name and description are written; permissions and page type keep their
            // stored values, so changing them needs a different statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_ManageRole set ");
            strSql.Append("ManageRole_Name=@ManageRole_Name,");
            strSql.Append("ManageRole_Description=@ManageRole_Description");
            strSql.Append(" where ManageRole_ID=@ManageRole_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageRole_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@ManageRole_Description", SqlDbType.NVarChar,2000),
					new SqlParameter("@ManageRole_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ManageRole_Name;
            parameters[1].Value = model.ManageRole_Description;
            parameters[2].Value = model.ManageRole_ID;

            // true when the id matched a row, false when no row has that id.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_ManageRole GetModel(int ManageRole_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ManageRole_ID,ManageRole_Name,ManageRole_Description,ManageRole_PagePermissions,ManageRole_PageType from ES_ManageRole ");
            strSql.Append(" where ManageRole_ID=@ManageRole_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageRole_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ManageRole_ID;

            // The model is created before the query but returned only when a row comes back; no
            // match returns null.
            oa_manage.Model.ES_ManageRole model = new oa_manage.Model.ES_ManageRole();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                if (row["ManageRole_ID"] != null && row["ManageRole_ID"].ToString() != "")
                {
                    model.ManageRole_ID = int.Parse(row["ManageRole_ID"].ToString());
                }
                // The string columns are copied with no checks; a SQL NULL arrives as DBNull.Value
                // and becomes an empty string.
                model.ManageRole_Name = row["ManageRole_Name"].ToString();
                model.ManageRole_Description = row["ManageRole_Description"].ToString();
                model.ManageRole_PagePermissions = row["ManageRole_PagePermissions"].ToString();
                model.ManageRole_PageType = row["ManageRole_PageType"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ManageRole_ID,ManageRole_Name,ManageRole_Description,ManageRole_PagePermissions,ManageRole_PageType ");
            strSql.Append(" FROM ES_ManageRole ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 根据用户ID获取该用户尚未分配的角色
        /// </summary>
        public DataSet GetRoleListByUserID(int userid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ManageRole_ID,ManageRole_Name,ManageRole_Description,ManageRole_PagePermissions,ManageRole_PageType ");
            strSql.Append(" FROM ES_ManageRole ");
            // The is not null filter matters: if the subquery returned a NULL role id, not in
            // would be unknown for every role and the result would be empty. Roles with no mapping
            // row for this user are returned, ordered by id.
            strSql.Append(" where ManageRole_ID not in (select ManageRole_ID from ES_Manage_User_Role_Maping where ManageUser_ID=@ManageUser_ID and ManageRole_ID is not null) ");
            strSql.Append(" order by ManageRole_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4)			};
            parameters[0].Value = userid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据用户ID获取该用户已有的角色
        /// </summary>
        public DataSet GetUserRoleListByUserID(int userid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ManageRole_ID,ManageRole_Name,ManageRole_Description,ManageRole_PagePermissions,ManageRole_PageType ");
            strSql.Append(" FROM ES_ManageRole ");
            // in ignores NULLs in the subquery, so no extra filter is needed here; a user with no
            // mappings gets an empty table.
            strSql.Append(" where ManageRole_ID in (select ManageRole_ID from ES_Manage_User_Role_Maping where ManageUser_ID=@ManageUser_ID) ");
            strSql.Append(" order by ManageRole_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4)			};
            parameters[0].Value = userid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod
    }
}
