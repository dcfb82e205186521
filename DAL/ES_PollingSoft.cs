/*
 * Reads and writes rows of the ES_PollingSoft table through DbHelperSQL, keyed by the identity
 * column ES_PollingSoftid. Add and the full Update send all thirteen data columns as typed
 * parameters. UpdateByid and UpdateRewByid each write only their own subset, seven query and
 * account columns for the first and three Rew columns for the second, so both can run on the same
 * row without overwriting each other. GetModel reads one row and passes it to DataRowToModel,
 * which copies columns into model properties and skips NULLs. The list, count and paging methods
 * join caller-supplied where and order text into the SQL, and the class itself holds no state.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_PollingSoft
    /// </summary>
    public class ES_PollingSoft
    {
        public ES_PollingSoft()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Asks DbHelperSQL.GetMaxID for a value based on the id column; Add does not use it,
            // because the database assigns the id on insert.
            return DbHelperSQL.GetMaxID("ES_PollingSoftid", "ES_PollingSoft");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_PollingSoftid)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) gives the number of rows with this id, and the query is handed to
            // DbHelperSQL.Exists to produce the bool.
            strSql.Append("select count(1) from ES_PollingSoft");
            strSql.Append(" where ES_PollingSoftid=@ES_PollingSoftid ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PollingSoftid", SqlDbType.Int,4)			};
            parameters[0].Value = ES_PollingSoftid;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_PollingSoft model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_PollingSoft(");
            // ES_PollingSoftid is left out so the database generates it, and the trailing select
            // @@IDENTITY in the same batch returns that new value.
            strSql.Append("ES_PollingSoftQuery,ES_PollingSoftCompname,ES_PollingSoftName,ES_PollingSoftRegnum,ES_PollingSoftSeltype,ES_PollingSoftSelDate,ES_PollingSoftRewFlg,ES_PollingSoftRewDate,ES_PollingSoftRewUser,ES_PollingSoftFile,ES_PollingSoftUsername,ES_PollingSoftPwd,ES_PollingSoftSubname)");
            strSql.Append(" values (");
            strSql.Append("@ES_PollingSoftQuery,@ES_PollingSoftCompname,@ES_PollingSoftName,@ES_PollingSoftRegnum,@ES_PollingSoftSeltype,@ES_PollingSoftSelDate,@ES_PollingSoftRewFlg,@ES_PollingSoftRewDate,@ES_PollingSoftRewUser,@ES_PollingSoftFile,@ES_PollingSoftUsername,@ES_PollingSoftPwd,@ES_PollingSoftSubname)");
            strSql.Append(";select @@IDENTITY");
            // Each position in this array must match the Value assignment with the same index
            // below, e.g. index 12 is Subname, which is sent as Int. String values longer than the
            // declared size, 2000 for Query, File and Pwd and 200 for the others, are cut to that
            // size when sent.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PollingSoftQuery", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PollingSoftCompname", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftRegnum", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftSeltype", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftSelDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PollingSoftRewFlg", SqlDbType.Int,4),
					new SqlParameter("@ES_PollingSoftRewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PollingSoftRewUser", SqlDbType.Int,4),
					new SqlParameter("@ES_PollingSoftFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PollingSoftUsername", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftPwd", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PollingSoftSubname", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_PollingSoftQuery;
            parameters[1].Value = model.ES_PollingSoftCompname;
            parameters[2].Value = model.ES_PollingSoftName;
            parameters[3].Value = model.ES_PollingSoftRegnum;
            parameters[4].Value = model.ES_PollingSoftSeltype;
            // Both dates go as SqlDbType.DateTime, whose range begins in 1753. A model date left
            // at DateTime.MinValue is outside that range and makes the command fail.
            parameters[5].Value = model.ES_PollingSoftSelDate;
            parameters[6].Value = model.ES_PollingSoftRewFlg;
            parameters[7].Value = model.ES_PollingSoftRewDate;
            parameters[8].Value = model.ES_PollingSoftRewUser;
            parameters[9].Value = model.ES_PollingSoftFile;
            parameters[10].Value = model.ES_PollingSoftUsername;
            parameters[11].Value = model.ES_PollingSoftPwd;
            parameters[12].Value = model.ES_PollingSoftSubname;

            // A null scalar becomes 0. Otherwise the numeric identity is narrowed to int and
            // becomes the new row's id.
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
        public bool Update(oa_manage.Model.ES_PollingSoft model)
        {
            StringBuilder strSql = new StringBuilder();
            // The full update writes all thirteen columns, including the three Rew columns. A
            // model that only holds the fields used by UpdateByid would overwrite stored review
            // data with whatever defaults it carries, so load the row with GetModel and change it
            // before calling this.
            strSql.Append("update ES_PollingSoft set ");
            strSql.Append("ES_PollingSoftQuery=@ES_PollingSoftQuery,");
            strSql.Append("ES_PollingSoftCompname=@ES_PollingSoftCompname,");
            strSql.Append("ES_PollingSoftName=@ES_PollingSoftName,");
            strSql.Append("ES_PollingSoftRegnum=@ES_PollingSoftRegnum,");
            strSql.Append("ES_PollingSoftSeltype=@ES_PollingSoftSeltype,");
            strSql.Append("ES_PollingSoftSelDate=@ES_PollingSoftSelDate,");
            strSql.Append("ES_PollingSoftRewFlg=@ES_PollingSoftRewFlg,");
            strSql.Append("ES_PollingSoftRewDate=@ES_PollingSoftRewDate,");
            strSql.Append("ES_PollingSoftRewUser=@ES_PollingSoftRewUser,");
            strSql.Append("ES_PollingSoftFile=@ES_PollingSoftFile,");
            strSql.Append("ES_PollingSoftUsername=@ES_PollingSoftUsername,");
            strSql.Append("ES_PollingSoftPwd=@ES_PollingSoftPwd,");
            strSql.Append("ES_PollingSoftSubname=@ES_PollingSoftSubname");
            strSql.Append(" where ES_PollingSoftid=@ES_PollingSoftid ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PollingSoftQuery", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PollingSoftCompname", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftRegnum", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftSeltype", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftSelDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PollingSoftRewFlg", SqlDbType.Int,4),
					new SqlParameter("@ES_PollingSoftRewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PollingSoftRewUser", SqlDbType.Int,4),
					new SqlParameter("@ES_PollingSoftFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PollingSoftUsername", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftPwd", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PollingSoftSubname", SqlDbType.Int,4),
					new SqlParameter("@ES_PollingSoftid", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_PollingSoftQuery;
            parameters[1].Value = model.ES_PollingSoftCompname;
            parameters[2].Value = model.ES_PollingSoftName;
            parameters[3].Value = model.ES_PollingSoftRegnum;
            parameters[4].Value = model.ES_PollingSoftSeltype;
            parameters[5].Value = model.ES_PollingSoftSelDate;
            parameters[6].Value = model.ES_PollingSoftRewFlg;
            parameters[7].Value = model.ES_PollingSoftRewDate;
            parameters[8].Value = model.ES_PollingSoftRewUser;
            parameters[9].Value = model.ES_PollingSoftFile;
            parameters[10].Value = model.ES_PollingSoftUsername;
            parameters[11].Value = model.ES_PollingSoftPwd;
            parameters[12].Value = model.ES_PollingSoftSubname;
            parameters[13].Value = model.ES_PollingSoftid;

            // false means no row had the model's id, so nothing changed.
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ES_PollingSoftid)
        {

            StringBuilder strSql = new StringBuilder();
            // Removes the row with this id, and false means nothing matched.
            strSql.Append("delete from ES_PollingSoft ");
            strSql.Append(" where ES_PollingSoftid=@ES_PollingSoftid ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PollingSoftid", SqlDbType.Int,4)			};
            parameters[0].Value = ES_PollingSoftid;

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
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string ES_PollingSoftidlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_PollingSoft ");
            // The list is placed unchanged inside IN(...), so it must be comma-separated integers,
            // e.g. "4,8" gives "in (4,8)". An empty string produces "in ()", which SQL Server
            // rejects.
            strSql.Append(" where ES_PollingSoftid in (" + ES_PollingSoftidlist + ")  ");
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString());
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
        public oa_manage.Model.ES_PollingSoft GetModel(int ES_PollingSoftid)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 returns at most one row for the id.
            strSql.Append("select  top 1 ES_PollingSoftid,ES_PollingSoftQuery,ES_PollingSoftCompname,ES_PollingSoftName,ES_PollingSoftRegnum,ES_PollingSoftSeltype,ES_PollingSoftSelDate,ES_PollingSoftRewFlg,ES_PollingSoftRewDate,ES_PollingSoftRewUser,ES_PollingSoftFile,ES_PollingSoftUsername,ES_PollingSoftPwd,ES_PollingSoftSubname from ES_PollingSoft ");
            strSql.Append(" where ES_PollingSoftid=@ES_PollingSoftid ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PollingSoftid", SqlDbType.Int,4)			};
            parameters[0].Value = ES_PollingSoftid;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // A missing id gives null, so callers must check for null before using the model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_PollingSoft DataRowToModel(DataRow row)
        {
            oa_manage.Model.ES_PollingSoft model = new oa_manage.Model.ES_PollingSoft();
            // A null row gives a model holding only default property values.
            if (row != null)
            {
                // A NULL column arrives as DBNull, whose ToString() is empty, so the empty check
                // skips it and int.Parse is never given an empty string.
                if (row["ES_PollingSoftid"] != null && row["ES_PollingSoftid"].ToString() != "")
                {
                    model.ES_PollingSoftid = int.Parse(row["ES_PollingSoftid"].ToString());
                }
                // String columns only test for null, and DBNull.ToString() is empty, so a NULL
                // column becomes "" here. Callers cannot tell a NULL from a stored empty string.
                if (row["ES_PollingSoftQuery"] != null)
                {
                    model.ES_PollingSoftQuery = row["ES_PollingSoftQuery"].ToString();
                }
                if (row["ES_PollingSoftCompname"] != null)
                {
                    model.ES_PollingSoftCompname = row["ES_PollingSoftCompname"].ToString();
                }
                if (row["ES_PollingSoftName"] != null)
                {
                    model.ES_PollingSoftName = row["ES_PollingSoftName"].ToString();
                }
                if (row["ES_PollingSoftRegnum"] != null)
                {
                    model.ES_PollingSoftRegnum = row["ES_PollingSoftRegnum"].ToString();
                }
                if (row["ES_PollingSoftSeltype"] != null)
                {
                    model.ES_PollingSoftSeltype = row["ES_PollingSoftSeltype"].ToString();
                }
                // Dates are rebuilt through their string form with DateTime.Parse under the
                // current culture. A NULL date is skipped and keeps the model's default.
                if (row["ES_PollingSoftSelDate"] != null && row["ES_PollingSoftSelDate"].ToString() != "")
                {
                    model.ES_PollingSoftSelDate = DateTime.Parse(row["ES_PollingSoftSelDate"].ToString());
                }
                if (row["ES_PollingSoftRewFlg"] != null && row["ES_PollingSoftRewFlg"].ToString() != "")
                {
                    model.ES_PollingSoftRewFlg = int.Parse(row["ES_PollingSoftRewFlg"].ToString());
                }
                if (row["ES_PollingSoftRewDate"] != null && row["ES_PollingSoftRewDate"].ToString() != "")
                {
                    model.ES_PollingSoftRewDate = DateTime.Parse(row["ES_PollingSoftRewDate"].ToString());
                }
                if (row["ES_PollingSoftRewUser"] != null && row["ES_PollingSoftRewUser"].ToString() != "")
                {
                    model.ES_PollingSoftRewUser = int.Parse(row["ES_PollingSoftRewUser"].ToString());
                }
                if (row["ES_PollingSoftFile"] != null)
                {
                    model.ES_PollingSoftFile = row["ES_PollingSoftFile"].ToString();
                }
                if (row["ES_PollingSoftUsername"] != null)
                {
                    model.ES_PollingSoftUsername = row["ES_PollingSoftUsername"].ToString();
                }
                if (row["ES_PollingSoftPwd"] != null)
                {
                    model.ES_PollingSoftPwd = row["ES_PollingSoftPwd"].ToString();
                }
                // Subname is stored as an int column and parsed the same way as the other numeric
                // fields.
                if (row["ES_PollingSoftSubname"] != null && row["ES_PollingSoftSubname"].ToString() != "")
                {
                    model.ES_PollingSoftSubname = int.Parse(row["ES_PollingSoftSubname"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_PollingSoftid,ES_PollingSoftQuery,ES_PollingSoftCompname,ES_PollingSoftName,ES_PollingSoftRegnum,ES_PollingSoftSeltype,ES_PollingSoftSelDate,ES_PollingSoftRewFlg,ES_PollingSoftRewDate,ES_PollingSoftRewUser,ES_PollingSoftFile,ES_PollingSoftUsername,ES_PollingSoftPwd,ES_PollingSoftSubname ");
            strSql.Append(" FROM ES_PollingSoft ");
            // strWhere is a bare condition without the where keyword. Pass "" to get all rows,
            // because Trim on null throws.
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
            // A Top of 0 or less leaves out the top clause, so every matching row comes back.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_PollingSoftid,ES_PollingSoftQuery,ES_PollingSoftCompname,ES_PollingSoftName,ES_PollingSoftRegnum,ES_PollingSoftSeltype,ES_PollingSoftSelDate,ES_PollingSoftRewFlg,ES_PollingSoftRewDate,ES_PollingSoftRewUser,ES_PollingSoftFile,ES_PollingSoftUsername,ES_PollingSoftPwd,ES_PollingSoftSubname ");
            strSql.Append(" FROM ES_PollingSoft ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Here order by is always appended, unlike the first GetList, so filedOrder must name
            // at least one column, e.g. "ES_PollingSoftSelDate desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_PollingSoft ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(1) without grouping yields one row, so 0 comes back only if GetSingle itself
            // returns null.
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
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
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets a "T." prefix, so it must begin with a column of ES_PollingSoft, e.g.
            // "ES_PollingSoftName asc". An empty value falls back to highest id first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_PollingSoftid desc");
            }
            // ROW_NUMBER starts at 1 and is computed after the WHERE filter, so Row counts only
            // the matching rows.
            strSql.Append(")AS Row, T.*  from ES_PollingSoft T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // between includes both ends, so startIndex 1 and endIndex 10 return the first ten
            // matching rows, and 11 to 20 return the next ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 更新一条数据（查询码、注册码、公司名称、软件名称、查询时间、会员账号、会员密码）
        /// </summary>
        public bool UpdateByid(oa_manage.Model.ES_PollingSoft model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only seven columns are written. Seltype, File, Subname and the three Rew columns
            // keep their stored values, so the model needs only these fields plus the id.
            strSql.Append("update ES_PollingSoft set ");
            strSql.Append("ES_PollingSoftQuery=@ES_PollingSoftQuery,");
            strSql.Append("ES_PollingSoftRegnum=@ES_PollingSoftRegnum,");
            strSql.Append("ES_PollingSoftCompname=@ES_PollingSoftCompname,");
            strSql.Append("ES_PollingSoftName=@ES_PollingSoftName,");
            strSql.Append("ES_PollingSoftSelDate=@ES_PollingSoftSelDate,");
            strSql.Append("ES_PollingSoftUsername=@ES_PollingSoftUsername,");
            strSql.Append("ES_PollingSoftPwd=@ES_PollingSoftPwd");
            strSql.Append(" where ES_PollingSoftid=@ES_PollingSoftid ");
            // SqlClient binds parameters by name, so the SET order above need not match this
            // array. Only the indexes of the Value assignments below have to match it.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PollingSoftQuery", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PollingSoftRegnum", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftCompname", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftSelDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PollingSoftUsername", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_PollingSoftPwd", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PollingSoftid", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_PollingSoftQuery;
            parameters[1].Value = model.ES_PollingSoftRegnum;
            parameters[2].Value = model.ES_PollingSoftCompname;
            parameters[3].Value = model.ES_PollingSoftName;
            parameters[4].Value = model.ES_PollingSoftSelDate;
            parameters[5].Value = model.ES_PollingSoftUsername;
            parameters[6].Value = model.ES_PollingSoftPwd;
            parameters[7].Value = model.ES_PollingSoftid;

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
        /// 更新审核信息（审核标志、审核人、审核时间）
        /// </summary>
        public bool UpdateRewByid(oa_manage.Model.ES_PollingSoft model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the review flag, reviewer and review date change, while query and account data
            // stay as stored. This means it can follow UpdateByid on the same row without undoing
            // that update.
            strSql.Append("update ES_PollingSoft set ");
            strSql.Append("ES_PollingSoftRewFlg=@ES_PollingSoftRewFlg,");
            strSql.Append("ES_PollingSoftRewUser=@ES_PollingSoftRewUser,");
            strSql.Append("ES_PollingSoftRewDate=@ES_PollingSoftRewDate");
            strSql.Append(" where ES_PollingSoftid=@ES_PollingSoftid ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PollingSoftRewFlg", SqlDbType.Int,4),
					new SqlParameter("@ES_PollingSoftRewUser", SqlDbType.Int,4),
					new SqlParameter("@ES_PollingSoftRewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PollingSoftid", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_PollingSoftRewFlg;
            parameters[1].Value = model.ES_PollingSoftRewUser;
            parameters[2].Value = model.ES_PollingSoftRewDate;
            parameters[3].Value = model.ES_PollingSoftid;

            // false means no row had that id, so no review data was written.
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
        #endregion  ExtensionMethod
    }
}
