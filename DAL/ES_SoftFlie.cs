/*
 * Maps rows of the ES_SoftFlie table to and from oa_manage.Model.ES_SoftFlie objects through
 * static DbHelperSQL calls. Each method builds its own SQL text in a StringBuilder. Methods that
 * take a key or a model bind their values through a SqlParameter array before handing the command
 * to DbHelperSQL, and no state is kept between calls. Add returns the new identity value and
 * GetModel turns the first matching row back into a model. The GetList overloads and GetSqlList
 * return whole DataSets whose filter, order or full statement text comes from the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_SoftFlie
    /// </summary>
    public class ES_SoftFlie
    {
        /// <summary>
        /// Holds no fields, so calls are independent: every method creates its own SQL text and
        /// parameters and passes them straight to DbHelperSQL.
        /// </summary>
        public ES_SoftFlie()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Only passes the key column and table names to DbHelperSQL.GetMaxID; no row is
            // inserted here, so the number returned is not linked to the identity value Add later
            // reads back.
            return DbHelperSQL.GetMaxID("SoftFlie_ID", "ES_SoftFlie");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SoftFlie_ID)
        {
            // count(1) yields how many rows carry this key; the returned bool is
            // DbHelperSQL.Exists's reading of that single count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_SoftFlie");
            strSql.Append(" where SoftFlie_ID=@SoftFlie_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftFlie_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftFlie_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_SoftFlie model)
        {
            // SoftFlie_ID is left out of the column list because the database generates it, and
            // the select @@IDENTITY in the same batch reads back the identity value just generated
            // in this session.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_SoftFlie(");
            strSql.Append("SoftFlie_Name,SoftFlie_Path,SoftFlie_Type,SoftFlie_Size,SoftFlie_AddTime,SoftFlie_ChangeTime,SoftFlie_Delflag,SoftReg_ID)");
            strSql.Append(" values (");
            strSql.Append("@SoftFlie_Name,@SoftFlie_Path,@SoftFlie_Type,@SoftFlie_Size,@SoftFlie_AddTime,@SoftFlie_ChangeTime,@SoftFlie_Delflag,@SoftReg_ID)");
            strSql.Append(";select @@IDENTITY");
            // Values are set by array index below, so this array's order and the index assignments
            // must stay in step; SqlClient matches parameters to the text by name, so the SQL may
            // list them in any order.
            SqlParameter[] parameters = {
					new SqlParameter("@SoftFlie_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftFlie_Path", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftFlie_Type", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftFlie_Size", SqlDbType.Int,4),
					new SqlParameter("@SoftFlie_AddTime", SqlDbType.DateTime),
					new SqlParameter("@SoftFlie_ChangeTime", SqlDbType.DateTime),
					new SqlParameter("@SoftFlie_Delflag", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.SoftFlie_Name;
            parameters[1].Value = model.SoftFlie_Path;
            parameters[2].Value = model.SoftFlie_Type;
            parameters[3].Value = model.SoftFlie_Size;
            parameters[4].Value = model.SoftFlie_AddTime;
            parameters[5].Value = model.SoftFlie_ChangeTime;
            parameters[6].Value = model.SoftFlie_Delflag;
            parameters[7].Value = model.SoftReg_ID;

            // When GetSingle yields an object, Convert.ToInt32 turns the numeric @@IDENTITY value
            // into an int, e.g. 42 stays 42; a null result is reported as 0, so callers can read 0
            // as no id.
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
        public void Update(oa_manage.Model.ES_SoftFlie model)
        {
            // Every column except the key is overwritten from the model, so a caller changing one
            // field should start from a complete model, for example one from GetModel; fields left
            // at their defaults are written as those defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_SoftFlie set ");
            strSql.Append("SoftFlie_Name=@SoftFlie_Name,");
            strSql.Append("SoftFlie_Path=@SoftFlie_Path,");
            strSql.Append("SoftFlie_Type=@SoftFlie_Type,");
            strSql.Append("SoftFlie_Size=@SoftFlie_Size,");
            strSql.Append("SoftFlie_AddTime=@SoftFlie_AddTime,");
            strSql.Append("SoftFlie_ChangeTime=@SoftFlie_ChangeTime,");
            strSql.Append("SoftFlie_Delflag=@SoftFlie_Delflag,");
            strSql.Append("SoftReg_ID=@SoftReg_ID");
            strSql.Append(" where SoftFlie_ID=@SoftFlie_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftFlie_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftFlie_Path", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftFlie_Type", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftFlie_Size", SqlDbType.Int,4),
					new SqlParameter("@SoftFlie_AddTime", SqlDbType.DateTime),
					new SqlParameter("@SoftFlie_ChangeTime", SqlDbType.DateTime),
					new SqlParameter("@SoftFlie_Delflag", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_ID", SqlDbType.Int,4),
					new SqlParameter("@SoftFlie_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.SoftFlie_Name;
            parameters[1].Value = model.SoftFlie_Path;
            parameters[2].Value = model.SoftFlie_Type;
            parameters[3].Value = model.SoftFlie_Size;
            parameters[4].Value = model.SoftFlie_AddTime;
            parameters[5].Value = model.SoftFlie_ChangeTime;
            parameters[6].Value = model.SoftFlie_Delflag;
            parameters[7].Value = model.SoftReg_ID;
            // The key goes last and only feeds the where clause; an id with no row updates
            // nothing, and because the method returns void the caller gets no sign of it.
            parameters[8].Value = model.SoftFlie_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int SoftFlie_ID)
        {

            // Removes the row with this key; an id with no row deletes nothing and this method
            // reports nothing back either way.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_SoftFlie ");
            strSql.Append(" where SoftFlie_ID=@SoftFlie_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftFlie_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftFlie_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_SoftFlie GetModel(int SoftFlie_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 SoftFlie_ID,SoftFlie_Name,SoftFlie_Path,SoftFlie_Type,SoftFlie_Size,SoftFlie_AddTime,SoftFlie_ChangeTime,SoftFlie_Delflag,SoftReg_ID from ES_SoftFlie ");
            strSql.Append(" where SoftFlie_ID=@SoftFlie_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftFlie_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftFlie_ID;

            // The model is created before the query but only returned when a row exists; with no
            // row the method returns null, so callers must check for it.
            oa_manage.Model.ES_SoftFlie model = new oa_manage.Model.ES_SoftFlie();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                // A DataRow gives DBNull.Value for a NULL column and its text is empty, so the
                // empty-text test is what skips NULL columns and leaves the model's default;
                // otherwise the value is parsed back from its text.
                if (row["SoftFlie_ID"] != null && row["SoftFlie_ID"].ToString() != "")
                {
                    model.SoftFlie_ID = int.Parse(row["SoftFlie_ID"].ToString());
                }
                // Text columns have no empty-text test, so a NULL name becomes an empty string
                // rather than staying unset.
                if (row["SoftFlie_Name"] != null)
                {
                    model.SoftFlie_Name = row["SoftFlie_Name"].ToString();
                }
                if (row["SoftFlie_Path"] != null)
                {
                    model.SoftFlie_Path = row["SoftFlie_Path"].ToString();
                }
                if (row["SoftFlie_Type"] != null)
                {
                    model.SoftFlie_Type = row["SoftFlie_Type"].ToString();
                }
                if (row["SoftFlie_Size"] != null && row["SoftFlie_Size"].ToString() != "")
                {
                    model.SoftFlie_Size = int.Parse(row["SoftFlie_Size"].ToString());
                }
                if (row["SoftFlie_AddTime"] != null && row["SoftFlie_AddTime"].ToString() != "")
                {
                    // The date round-trips through its default text form, which keeps whole
                    // seconds, so any fraction of a second stored in the column is dropped.
                    model.SoftFlie_AddTime = DateTime.Parse(row["SoftFlie_AddTime"].ToString());
                }
                if (row["SoftFlie_ChangeTime"] != null && row["SoftFlie_ChangeTime"].ToString() != "")
                {
                    model.SoftFlie_ChangeTime = DateTime.Parse(row["SoftFlie_ChangeTime"].ToString());
                }
                if (row["SoftFlie_Delflag"] != null && row["SoftFlie_Delflag"].ToString() != "")
                {
                    model.SoftFlie_Delflag = int.Parse(row["SoftFlie_Delflag"].ToString());
                }
                if (row["SoftReg_ID"] != null && row["SoftReg_ID"].ToString() != "")
                {
                    model.SoftReg_ID = int.Parse(row["SoftReg_ID"].ToString());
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
            strSql.Append("select SoftFlie_ID,SoftFlie_Name,SoftFlie_Path,SoftFlie_Type,SoftFlie_Size,SoftFlie_AddTime,SoftFlie_ChangeTime,SoftFlie_Delflag,SoftReg_ID ");
            strSql.Append(" FROM ES_SoftFlie ");
            // strWhere is appended after where as raw predicate text; an empty or all-space value
            // returns every row, and a null value throws when Trim is called.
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
            // Top of zero or less leaves out the top clause so all matching rows return; e.g. Top
            // 5, empty strWhere and filedOrder "SoftFlie_ID desc" give select top 5 ... FROM
            // ES_SoftFlie order by SoftFlie_ID desc.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" SoftFlie_ID,SoftFlie_Name,SoftFlie_Path,SoftFlie_Type,SoftFlie_Size,SoftFlie_AddTime,SoftFlie_ChangeTime,SoftFlie_Delflag,SoftReg_ID ");
            strSql.Append(" FROM ES_SoftFlie ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order clause is always appended, so filedOrder must be a non-empty order
            // expression; an empty one leaves a bare order by and the statement fails.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 执行SQL获得数据列表
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // The caller's text runs unchanged as the whole statement with no parameters, so it is
            // not limited to this table.
            return DbHelperSQL.Query(sql);
        }
        #endregion  ExtensionMethod
    }
}
