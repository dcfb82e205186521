/*
 * Stores rows that link an integer ManageRole_ID to a Module_PageCode text and a
 * ManagePermissions_Value text, converting them to and from
 * oa_manage.Model.ES_Manage_Role_Module_Maping through DbHelperSQL. Rows can be read by their own
 * key or by the role and page code pair; both lookups fill the model through the shared
 * RowToModel. Unlike the add method, Update, Delete and DeleteByRoleID return nothing and discard
 * the affected-row count. DeleteByRoleID clears every row of one role in a single statement. The
 * class keeps no state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Manage_Role_Module_Maping
    /// </summary>
    public class ES_Manage_Role_Module_Maping
    {
        public ES_Manage_Role_Module_Maping()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the key column name and table name to the helper, which computes the result;
            // this class never reads the table itself for it.
            return DbHelperSQL.GetMaxID("Manage_Role_Module_Maping_ID", "ES_Manage_Role_Module_Maping");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Manage_Role_Module_Maping_ID)
        {
            // count(1) counts the rows carrying the given key, and DbHelperSQL.Exists turns that
            // query into the returned bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Manage_Role_Module_Maping");
            strSql.Append(" where Manage_Role_Module_Maping_ID=@Manage_Role_Module_Maping_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Manage_Role_Module_Maping_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Manage_Role_Module_Maping_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Manage_Role_Module_Maping model)
        {
            // The mapping key is left to the database; select @@IDENTITY in the same batch returns
            // it, and Convert.ToInt32 below turns it into an int, or 0 if the scalar is null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Manage_Role_Module_Maping(");
            strSql.Append("ManageRole_ID,Module_PageCode,ManagePermissions_Value)");
            strSql.Append(" values (");
            strSql.Append("@ManageRole_ID,@Module_PageCode,@ManagePermissions_Value)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageRole_ID", SqlDbType.Int,4),
					new SqlParameter("@Module_PageCode", SqlDbType.NVarChar,200),
					new SqlParameter("@ManagePermissions_Value", SqlDbType.NVarChar,200)};
            parameters[0].Value = model.ManageRole_ID;
            parameters[1].Value = model.Module_PageCode;
            parameters[2].Value = model.ManagePermissions_Value;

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
        /// 更新一条数据
        /// </summary>
        public void Update(oa_manage.Model.ES_Manage_Role_Module_Maping model)
        {
            // All three data columns are rewritten for the row keyed by
            // Manage_Role_Module_Maping_ID, which is bound last as parameters[3].
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Manage_Role_Module_Maping set ");
            strSql.Append("ManageRole_ID=@ManageRole_ID,");
            strSql.Append("Module_PageCode=@Module_PageCode,");
            strSql.Append("ManagePermissions_Value=@ManagePermissions_Value");
            strSql.Append(" where Manage_Role_Module_Maping_ID=@Manage_Role_Module_Maping_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageRole_ID", SqlDbType.Int,4),
					new SqlParameter("@Module_PageCode", SqlDbType.NVarChar,200),
					new SqlParameter("@ManagePermissions_Value", SqlDbType.NVarChar,200),
					new SqlParameter("@Manage_Role_Module_Maping_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ManageRole_ID;
            parameters[1].Value = model.Module_PageCode;
            parameters[2].Value = model.ManagePermissions_Value;
            parameters[3].Value = model.Manage_Role_Module_Maping_ID;

            // The row count from ExecuteSql is ignored, so an unknown key simply changes nothing;
            // a caller that needs to know whether a row existed can call Exists first.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Manage_Role_Module_Maping_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_Role_Module_Maping ");
            strSql.Append(" where Manage_Role_Module_Maping_ID=@Manage_Role_Module_Maping_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Manage_Role_Module_Maping_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Manage_Role_Module_Maping_ID;

            // Returns no result, so deleting a key that is already gone behaves the same as
            // deleting one that existed.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Manage_Role_Module_Maping GetModel(int Manage_Role_Module_Maping_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Manage_Role_Module_Maping_ID,ManageRole_ID,Module_PageCode,ManagePermissions_Value from ES_Manage_Role_Module_Maping ");
            strSql.Append(" where Manage_Role_Module_Maping_ID=@Manage_Role_Module_Maping_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Manage_Role_Module_Maping_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Manage_Role_Module_Maping_ID;

            // Shares RowToModel with GetModelByRoleModCode, so both lookups produce the same model
            // shape. The method returns null when no row matches.
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return RowToModel(ds.Tables[0].Rows[0]);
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
            strSql.Append("select Manage_Role_Module_Maping_ID,ManageRole_ID,Module_PageCode,ManagePermissions_Value ");
            strSql.Append(" FROM ES_Manage_Role_Module_Maping ");
            // strWhere cannot be null because of Trim; "" returns every mapping, and any other
            // text, for example "ManageRole_ID=3", follows WHERE verbatim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or less returns all rows; Top = 1 adds " top 1".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Manage_Role_Module_Maping_ID,ManageRole_ID,Module_PageCode,ManagePermissions_Value ");
            strSql.Append(" FROM ES_Manage_Role_Module_Maping ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is appended unconditionally, so filedOrder always carries an ordering
            // expression such as "Module_PageCode".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 根据角色ID、后台菜单代码获取权限对象
        /// </summary>
        public oa_manage.Model.ES_Manage_Role_Module_Maping GetModelByRoleModCode(int ManageRole_ID, string Module_PageCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Manage_Role_Module_Maping_ID,ManageRole_ID,Module_PageCode,ManagePermissions_Value from ES_Manage_Role_Module_Maping ");
            // The lookup uses the role and page code pair rather than the row key. With top 1 and
            // no ORDER BY, if the pair occurs more than once, the server chooses which of those
            // rows comes back.
            strSql.Append(" where ManageRole_ID=@ManageRole_ID and Module_PageCode=@Module_PageCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageRole_ID", SqlDbType.Int,4),
					new SqlParameter("@Module_PageCode", SqlDbType.NVarChar,200)};
            parameters[0].Value = ManageRole_ID;
            // Casting to object lets ?? substitute DBNull.Value, because a null reference as Value
            // would leave the parameter unsent. With DBNull the test Module_PageCode = NULL
            // matches no row under the default ANSI_NULLS setting, so a null code returns null.
            parameters[1].Value = (object)Module_PageCode ?? DBNull.Value;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return RowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据用户角色ID删除权限
        /// </summary>
        public void DeleteByRoleID(int ManageRole_ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_Role_Module_Maping ");
            strSql.Append(" where ManageRole_ID=@ManageRole_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageRole_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ManageRole_ID;

            // One statement removes every row for the role, so role 4 with ten page codes loses
            // all ten at once; a role with no rows is not an error, since the count is ignored.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 由一行数据得到一个对象实体
        /// </summary>
        private oa_manage.Model.ES_Manage_Role_Module_Maping RowToModel(DataRow row)
        {
            // The caller passes a row from a select that lists all four columns, because the
            // DataRow indexer throws for a column name that is absent.
            oa_manage.Model.ES_Manage_Role_Module_Maping model = new oa_manage.Model.ES_Manage_Role_Module_Maping();
            // NULL arrives as DBNull.Value, whose ToString() is "". The empty-string test is what
            // stops int.Parse from receiving it and leaves the key at its default.
            if (row["Manage_Role_Module_Maping_ID"] != null && row["Manage_Role_Module_Maping_ID"].ToString() != "")
            {
                model.Manage_Role_Module_Maping_ID = int.Parse(row["Manage_Role_Module_Maping_ID"].ToString());
            }
            if (row["ManageRole_ID"] != null && row["ManageRole_ID"].ToString() != "")
            {
                model.ManageRole_ID = int.Parse(row["ManageRole_ID"].ToString());
            }
            // The two text columns are copied with no check: a NULL becomes DBNull's "" string, so
            // both fields load as empty strings rather than null.
            model.Module_PageCode = row["Module_PageCode"].ToString();
            model.ManagePermissions_Value = row["ManagePermissions_Value"].ToString();
            return model;
        }
        #endregion  ExtensionMethod
    }
}
