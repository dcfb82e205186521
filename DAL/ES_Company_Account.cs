/*
 * Maps rows of the ES_Company_Account table to and from oa_manage.Model.ES_Company_Account objects
 * through the static DbHelperSQL helper. Each method builds SQL text in a StringBuilder, binds
 * typed SqlParameters filled from the model or its arguments, and makes a single DbHelperSQL call.
 * The class keeps no fields, so its methods can be called in any order. Rows are matched by
 * Company_Account_ID, except UpdateByID, which matches by Company_ID. The list methods return raw
 * DataSets and insert caller-supplied filter and order text directly into the query, while
 * GetModel copies one row into a model field by field.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Company_Account
    /// </summary>
    public class ES_Company_Account
    {
        /// <summary>
        /// The class holds no state, so each instance is interchangeable and every method opens its
        /// own command through DbHelperSQL.
        /// </summary>
        public ES_Company_Account()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the key column and table names to DbHelperSQL, which computes the result for
            // this table.
            return DbHelperSQL.GetMaxID("Company_Account_ID", "ES_Company_Account");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Company_Account_ID)
        {
            // Counts the rows with the given key; the boolean comes straight from
            // DbHelperSQL.Exists applied to that count query.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Company_Account");
            strSql.Append(" where Company_Account_ID=@Company_Account_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Account_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_Account_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Company_Account model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Company_Account(");
            strSql.Append("Company_Account_GovName,Company_Account_GovPassWord,Company_Account_Delflag,Company_ID,Company_Account_BjName,Company_Account_BjPassWord)");
            strSql.Append(" values (");
            strSql.Append("@Company_Account_GovName,@Company_Account_GovPassWord,@Company_Account_Delflag,@Company_ID,@Company_Account_BjName,@Company_Account_BjPassWord)");
            // The second statement in the batch returns @@IDENTITY, the last identity value
            // generated in this session. GetSingle reads that value as the new row's
            // Company_Account_ID.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Account_GovName", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Account_GovPassWord", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Account_Delflag", SqlDbType.Int,4),
					new SqlParameter("@Company_ID", SqlDbType.Int,4),
					new SqlParameter("@Company_Account_BjName", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Account_BjPassWord", SqlDbType.VarChar,50)};
            // Array indexes must line up with the parameter declarations above. Binding is by
            // name, so order in the SQL text does not matter, but a shifted index would put a
            // value under the wrong name.
            parameters[0].Value = model.Company_Account_GovName;
            parameters[1].Value = model.Company_Account_GovPassWord;
            parameters[2].Value = model.Company_Account_Delflag;
            parameters[3].Value = model.Company_ID;
            parameters[4].Value = model.Company_Account_BjName;
            parameters[5].Value = model.Company_Account_BjPassWord;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // If no scalar comes back, 0 is returned. Callers can therefore treat 0 as "no id
            // obtained".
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
        public void Update(oa_manage.Model.ES_Company_Account model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Account set ");
            strSql.Append("Company_Account_GovName=@Company_Account_GovName,");
            strSql.Append("Company_Account_GovPassWord=@Company_Account_GovPassWord,");
            strSql.Append("Company_Account_Delflag=@Company_Account_Delflag,");
            strSql.Append("Company_ID=@Company_ID,");
            strSql.Append("Company_Account_BjName=@Company_Account_BjName,");
            strSql.Append("Company_Account_BjPassWord=@Company_Account_BjPassWord");
            // All six data columns are overwritten, including both passwords, so the caller must
            // supply a fully populated model. A key that matches no row changes nothing, and
            // nothing is reported because the ExecuteSql result is ignored.
            strSql.Append(" where Company_Account_ID=@Company_Account_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Account_GovName", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Account_GovPassWord", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Account_Delflag", SqlDbType.Int,4),
					new SqlParameter("@Company_ID", SqlDbType.Int,4),
					new SqlParameter("@Company_Account_BjName", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Account_BjPassWord", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Account_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_Account_GovName;
            parameters[1].Value = model.Company_Account_GovPassWord;
            parameters[2].Value = model.Company_Account_Delflag;
            parameters[3].Value = model.Company_ID;
            parameters[4].Value = model.Company_Account_BjName;
            parameters[5].Value = model.Company_Account_BjPassWord;
            parameters[6].Value = model.Company_Account_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Company_Account_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Company_Account ");
            // This removes the row itself rather than setting Company_Account_Delflag.
            strSql.Append(" where Company_Account_ID=@Company_Account_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Account_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_Account_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Company_Account GetModel(int Company_Account_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // The filter is on the key, so "top 1" yields at most one row. The column list must
            // match the names read below.
            strSql.Append("select  top 1 Company_Account_ID,Company_Account_GovName,Company_Account_GovPassWord,Company_Account_Delflag,Company_ID,Company_Account_BjName,Company_Account_BjPassWord from ES_Company_Account ");
            strSql.Append(" where Company_Account_ID=@Company_Account_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Account_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_Account_ID;

            oa_manage.Model.ES_Company_Account model = new oa_manage.Model.ES_Company_Account();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // With no matching row the method returns null instead of an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DataRow indexer returns DBNull rather than null for a NULL column, and
                // DBNull.ToString() gives "". The empty-string test is what skips int.Parse for
                // NULLs. For example, a NULL Company_ID leaves model.Company_ID as the model's own
                // default.
                if (ds.Tables[0].Rows[0]["Company_Account_ID"] != null && ds.Tables[0].Rows[0]["Company_Account_ID"].ToString() != "")
                {
                    model.Company_Account_ID = int.Parse(ds.Tables[0].Rows[0]["Company_Account_ID"].ToString());
                }
                // String columns have only the null check, so a NULL name or password is stored as
                // "".
                if (ds.Tables[0].Rows[0]["Company_Account_GovName"] != null)
                {
                    model.Company_Account_GovName = ds.Tables[0].Rows[0]["Company_Account_GovName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Account_GovPassWord"] != null)
                {
                    model.Company_Account_GovPassWord = ds.Tables[0].Rows[0]["Company_Account_GovPassWord"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Account_Delflag"] != null && ds.Tables[0].Rows[0]["Company_Account_Delflag"].ToString() != "")
                {
                    model.Company_Account_Delflag = int.Parse(ds.Tables[0].Rows[0]["Company_Account_Delflag"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_ID"] != null && ds.Tables[0].Rows[0]["Company_ID"].ToString() != "")
                {
                    model.Company_ID = int.Parse(ds.Tables[0].Rows[0]["Company_ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Account_BjName"] != null)
                {
                    model.Company_Account_BjName = ds.Tables[0].Rows[0]["Company_Account_BjName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Account_BjPassWord"] != null)
                {
                    model.Company_Account_BjPassWord = ds.Tables[0].Rows[0]["Company_Account_BjPassWord"].ToString();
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
            strSql.Append("select Company_Account_ID,Company_Account_GovName,Company_Account_GovPassWord,Company_Account_Delflag,Company_ID,Company_Account_BjName,Company_Account_BjPassWord ");
            strSql.Append(" FROM ES_Company_Account ");
            // strWhere must not be null, because Trim would throw. Empty or all-space text adds no
            // filter and returns every row.
            if (strWhere.Trim() != "")
            {
                // The text is appended verbatim as SQL. For example, "Company_ID=5" yields "...
                // FROM ES_Company_Account  where Company_ID=5".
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
            // Zero or a negative Top adds no limit. For example, Top=10 gives "select  top 10
            // Company_Account_ID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Company_Account_ID,Company_Account_GovName,Company_Account_GovPassWord,Company_Account_Delflag,Company_ID,Company_Account_BjName,Company_Account_BjPassWord ");
            strSql.Append(" FROM ES_Company_Account ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order clause is always appended, so filedOrder must be a non-empty SQL ordering
            // expression such as "Company_Account_ID desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 更新一条数据（按企业ID：Company_ID）
        /// </summary>
        public void UpdateByID(oa_manage.Model.ES_Company_Account model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Account set ");
            strSql.Append("Company_Account_GovName=@Company_Account_GovName,");
            strSql.Append("Company_Account_GovPassWord=@Company_Account_GovPassWord,");
            strSql.Append("Company_Account_Delflag=@Company_Account_Delflag,");
            strSql.Append("Company_Account_BjName=@Company_Account_BjName,");
            strSql.Append("Company_Account_BjPassWord=@Company_Account_BjPassWord");
            // Matching on Company_ID updates every account row of that company. Company_Account_ID
            // in the model is ignored, and Company_ID itself is not changed.
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Account_GovName", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Account_GovPassWord", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Account_Delflag", SqlDbType.Int,4),
					new SqlParameter("@Company_Account_BjName", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Account_BjPassWord", SqlDbType.VarChar,50),
					new SqlParameter("@Company_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_Account_GovName;
            parameters[1].Value = model.Company_Account_GovPassWord;
            parameters[2].Value = model.Company_Account_Delflag;
            parameters[3].Value = model.Company_Account_BjName;
            parameters[4].Value = model.Company_Account_BjPassWord;
            // Company_ID is bound last here because it serves only as the filter value.
            parameters[5].Value = model.Company_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs the caller's complete SQL text unchanged and without parameters, returning
            // whatever result sets DbHelperSQL.Query collects.
            return DbHelperSQL.Query(sql);
        }
        #endregion  BasicMethod
    }
}
