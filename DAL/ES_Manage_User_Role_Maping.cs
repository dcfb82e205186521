/*
 * Manages rows of ES_Manage_User_Role_Maping, each linking one ManageUser_ID to one ManageRole_ID,
 * through DbHelperSQL. Add, Update, Delete, Exists and GetModel address a single link by its own
 * identity column. DeleteByUserID removes every role link of one user in a single statement.
 * Update and Delete return nothing, so callers cannot learn from them whether a row matched. The
 * class holds no state, so a sequence such as DeleteByUserID followed by several Add calls runs as
 * separate DbHelperSQL calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Manage_User_Role_Maping
    /// </summary>
    public class ES_Manage_User_Role_Maping
    {
        public ES_Manage_User_Role_Maping()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // GetMaxID is given only the key column and table name; the actual computation is done
            // inside DbHelperSQL.
            return DbHelperSQL.GetMaxID("Manage_User_Role_Maping_id", "ES_Manage_User_Role_Maping");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Manage_User_Role_Maping_id)
        {
            // count(1) counts rows with this link ID, and DbHelperSQL.Exists turns that count into
            // the returned bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Manage_User_Role_Maping");
            strSql.Append(" where Manage_User_Role_Maping_id=@Manage_User_Role_Maping_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Manage_User_Role_Maping_id", SqlDbType.Int,4)			};
            parameters[0].Value = Manage_User_Role_Maping_id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Manage_User_Role_Maping model)
        {
            // Only the two foreign IDs are inserted. The link's own ID is assigned by the database
            // and read back through @@IDENTITY in the same batch.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Manage_User_Role_Maping(");
            strSql.Append("ManageUser_ID,ManageRole_ID)");
            strSql.Append(" values (");
            strSql.Append("@ManageUser_ID,@ManageRole_ID)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@ManageRole_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ManageUser_ID;
            parameters[1].Value = model.ManageRole_ID;

            // Convert.ToInt32 converts the numeric @@IDENTITY result, and 0 stands for a null
            // result from the helper.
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
        public void Update(oa_manage.Model.ES_Manage_User_Role_Maping model)
        {
            // Both IDs are rewritten from the model. Manage_User_Role_Maping_id selects the row,
            // so it must come from an existing record, e.g. one loaded by GetModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Manage_User_Role_Maping set ");
            strSql.Append("ManageUser_ID=@ManageUser_ID,");
            strSql.Append("ManageRole_ID=@ManageRole_ID");
            strSql.Append(" where Manage_User_Role_Maping_id=@Manage_User_Role_Maping_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@ManageRole_ID", SqlDbType.Int,4),
					new SqlParameter("@Manage_User_Role_Maping_id", SqlDbType.Int,4)};
            parameters[0].Value = model.ManageUser_ID;
            parameters[1].Value = model.ManageRole_ID;
            parameters[2].Value = model.Manage_User_Role_Maping_id;

            // The affected-row count from ExecuteSql is discarded, so updating an ID that does not
            // exist finishes without any sign.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Manage_User_Role_Maping_id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_User_Role_Maping ");
            strSql.Append(" where Manage_User_Role_Maping_id=@Manage_User_Role_Maping_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Manage_User_Role_Maping_id", SqlDbType.Int,4)			};
            parameters[0].Value = Manage_User_Role_Maping_id;

            // As with Update, deleting an ID that does not exist raises nothing and returns
            // nothing.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Manage_User_Role_Maping GetModel(int Manage_User_Role_Maping_id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Manage_User_Role_Maping_id,ManageUser_ID,ManageRole_ID from ES_Manage_User_Role_Maping ");
            strSql.Append(" where Manage_User_Role_Maping_id=@Manage_User_Role_Maping_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Manage_User_Role_Maping_id", SqlDbType.Int,4)			};
            parameters[0].Value = Manage_User_Role_Maping_id;

            oa_manage.Model.ES_Manage_User_Role_Maping model = new oa_manage.Model.ES_Manage_User_Role_Maping();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An ID with no link row gives null instead of a model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                // DBNull.Value passes the != null test but prints as "", so the string check is
                // the one that skips NULL columns. Each skipped field keeps its default of 0.
                if (row["Manage_User_Role_Maping_id"] != null && row["Manage_User_Role_Maping_id"].ToString() != "")
                {
                    model.Manage_User_Role_Maping_id = int.Parse(row["Manage_User_Role_Maping_id"].ToString());
                }
                if (row["ManageUser_ID"] != null && row["ManageUser_ID"].ToString() != "")
                {
                    model.ManageUser_ID = int.Parse(row["ManageUser_ID"].ToString());
                }
                if (row["ManageRole_ID"] != null && row["ManageRole_ID"].ToString() != "")
                {
                    model.ManageRole_ID = int.Parse(row["ManageRole_ID"].ToString());
                }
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
            strSql.Append("select Manage_User_Role_Maping_id,ManageUser_ID,ManageRole_ID ");
            strSql.Append(" FROM ES_Manage_User_Role_Maping ");
            // strWhere must be non-null. "" returns all links, and other text such as
            // "ManageUser_ID=5" follows "where" unchanged.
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
            // A Top of 0 or less puts no row limit on the query.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Manage_User_Role_Maping_id,ManageUser_ID,ManageRole_ID ");
            strSql.Append(" FROM ES_Manage_User_Role_Maping ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order text is always appended, so filedOrder must not be empty; "ManageRole_ID"
            // is one valid value.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod

        /// <summary>
        /// 根据用户ID 删除该用户被分配的角色
        /// </summary>
        public void DeleteByUserID(int ManageUser_ID)
        {
            // Matches on ManageUser_ID rather than on the link's own ID, so all role links of that
            // user are removed at once. A user with no links makes this a no-op.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_User_Role_Maping ");
            strSql.Append(" where ManageUser_ID=@ManageUser_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ManageUser_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
    }
}
