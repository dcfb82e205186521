/*
 * Maps rows of the ES_Withdraw table to oa_manage.Model.ES_Withdraw objects and back, with insert,
 * full-row update, delete, single-row load, and list, count and page queries. Insert, update,
 * delete and key lookups pass their values as typed SqlParameters. The list, count and page
 * methods instead splice the caller's filter and sort text straight into the SQL string. Every
 * query goes through the static DbHelperSQL helper, and the class holds no state, so an instance
 * may be reused or created per call. GetModel hands its row to DataRowToModel, which callers can
 * also apply to rows from GetList or GetListByPage.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Withdraw
    /// </summary>
    public class ES_Withdraw
    {
        public ES_Withdraw()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Withdraw model)
        {
            // Inserts every column except ES_WithdrawID and appends select @@IDENTITY in the same
            // batch, so the one round trip also returns the key the server generated for the new
            // row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Withdraw(");
            strSql.Append("ES_Withdraw_SerNum,ES_Withdraw_Datetime,ES_Withdraw_UserID,ES_Withdraw_Rewflag,ES_Withdraw_RewUserID,ES_Withdraw_RewDatetime,ES_Withdraw_NewRegNum,ES_Withdraw_File)");
            strSql.Append(" values (");
            strSql.Append("@ES_Withdraw_SerNum,@ES_Withdraw_Datetime,@ES_Withdraw_UserID,@ES_Withdraw_Rewflag,@ES_Withdraw_RewUserID,@ES_Withdraw_RewDatetime,@ES_Withdraw_NewRegNum,@ES_Withdraw_File)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Withdraw_SerNum", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Withdraw_Datetime", SqlDbType.DateTime),
					new SqlParameter("@ES_Withdraw_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Withdraw_Rewflag", SqlDbType.Int,4),
					new SqlParameter("@ES_Withdraw_RewUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Withdraw_RewDatetime", SqlDbType.DateTime),
					new SqlParameter("@ES_Withdraw_NewRegNum", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Withdraw_File", SqlDbType.NVarChar,2000)};
            // These indexes follow the order of the SqlParameter array, which follows the column
            // list above. Adding a column means touching the column list, the values list, the
            // array and this block together.
            parameters[0].Value = model.ES_Withdraw_SerNum;
            parameters[1].Value = model.ES_Withdraw_Datetime;
            parameters[2].Value = model.ES_Withdraw_UserID;
            parameters[3].Value = model.ES_Withdraw_Rewflag;
            parameters[4].Value = model.ES_Withdraw_RewUserID;
            parameters[5].Value = model.ES_Withdraw_RewDatetime;
            parameters[6].Value = model.ES_Withdraw_NewRegNum;
            parameters[7].Value = model.ES_Withdraw_File;

            // A null result maps to 0, so callers should read 0 as no new key. Otherwise
            // @@IDENTITY, a numeric value, is converted, e.g. 57 becomes int 57.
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
        public bool Update(oa_manage.Model.ES_Withdraw model)
        {
            // Matches on ES_WithdrawID and overwrites all eight data columns, so fields the caller
            // left unset are written too. Load the row with GetModel first and change only what is
            // needed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Withdraw set ");
            strSql.Append("ES_Withdraw_SerNum=@ES_Withdraw_SerNum,");
            strSql.Append("ES_Withdraw_Datetime=@ES_Withdraw_Datetime,");
            strSql.Append("ES_Withdraw_UserID=@ES_Withdraw_UserID,");
            strSql.Append("ES_Withdraw_Rewflag=@ES_Withdraw_Rewflag,");
            strSql.Append("ES_Withdraw_RewUserID=@ES_Withdraw_RewUserID,");
            strSql.Append("ES_Withdraw_RewDatetime=@ES_Withdraw_RewDatetime,");
            strSql.Append("ES_Withdraw_NewRegNum=@ES_Withdraw_NewRegNum,");
            strSql.Append("ES_Withdraw_File=@ES_Withdraw_File");
            strSql.Append(" where ES_WithdrawID=@ES_WithdrawID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Withdraw_SerNum", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Withdraw_Datetime", SqlDbType.DateTime),
					new SqlParameter("@ES_Withdraw_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Withdraw_Rewflag", SqlDbType.Int,4),
					new SqlParameter("@ES_Withdraw_RewUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Withdraw_RewDatetime", SqlDbType.DateTime),
					new SqlParameter("@ES_Withdraw_NewRegNum", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Withdraw_File", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_WithdrawID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Withdraw_SerNum;
            parameters[1].Value = model.ES_Withdraw_Datetime;
            parameters[2].Value = model.ES_Withdraw_UserID;
            parameters[3].Value = model.ES_Withdraw_Rewflag;
            parameters[4].Value = model.ES_Withdraw_RewUserID;
            parameters[5].Value = model.ES_Withdraw_RewDatetime;
            parameters[6].Value = model.ES_Withdraw_NewRegNum;
            parameters[7].Value = model.ES_Withdraw_File;
            // The key is bound last and feeds only the WHERE clause; the ID itself is never
            // changed by this update.
            parameters[8].Value = model.ES_WithdrawID;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // An ID with no matching row updates nothing and yields false rather than an error.
            // True means at least one row changed.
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
        public bool Delete(int ES_WithdrawID)
        {

            // Removes the row by primary key. Deleting the same ID twice returns true, then false,
            // because the second call finds no row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Withdraw ");
            strSql.Append(" where ES_WithdrawID=@ES_WithdrawID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_WithdrawID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_WithdrawID;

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
        public oa_manage.Model.ES_Withdraw GetModel(int ES_WithdrawID)
        {

            // top 1 with a key filter returns at most one row. The column list matches the names
            // DataRowToModel reads, so a column added there must be added here too.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_WithdrawID,ES_Withdraw_SerNum,ES_Withdraw_Datetime,ES_Withdraw_UserID,ES_Withdraw_Rewflag,ES_Withdraw_RewUserID,ES_Withdraw_RewDatetime,ES_Withdraw_NewRegNum,ES_Withdraw_File from ES_Withdraw ");
            strSql.Append(" where ES_WithdrawID=@ES_WithdrawID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_WithdrawID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_WithdrawID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An unknown ID gives an empty table and a null result, so callers must check for null
            // before using the model.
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
        public oa_manage.Model.ES_Withdraw DataRowToModel(DataRow row)
        {
            // Always returns a new model. For a null row no column is read, and every property
            // keeps what the model's constructor gave it.
            oa_manage.Model.ES_Withdraw model = new oa_manage.Model.ES_Withdraw();
            if (row != null)
            {
                // A SQL NULL arrives as DBNull.Value, not null, and its ToString() is an empty
                // string, so the != "" test is what skips NULLs for numeric and date columns,
                // leaving the property at its default. Every column named here must exist in the
                // row, since the indexer throws for an unknown column name.
                if (row["ES_WithdrawID"] != null && row["ES_WithdrawID"].ToString() != "")
                {
                    model.ES_WithdrawID = int.Parse(row["ES_WithdrawID"].ToString());
                }
                // Text columns test only for null, so a SQL NULL becomes an empty string in the
                // model rather than null.
                if (row["ES_Withdraw_SerNum"] != null)
                {
                    model.ES_Withdraw_SerNum = row["ES_Withdraw_SerNum"].ToString();
                }
                if (row["ES_Withdraw_Datetime"] != null && row["ES_Withdraw_Datetime"].ToString() != "")
                {
                    // The date is turned into text and parsed back with the current culture, so
                    // formatting and parsing use the same culture on this thread.
                    model.ES_Withdraw_Datetime = DateTime.Parse(row["ES_Withdraw_Datetime"].ToString());
                }
                if (row["ES_Withdraw_UserID"] != null && row["ES_Withdraw_UserID"].ToString() != "")
                {
                    model.ES_Withdraw_UserID = int.Parse(row["ES_Withdraw_UserID"].ToString());
                }
                if (row["ES_Withdraw_Rewflag"] != null && row["ES_Withdraw_Rewflag"].ToString() != "")
                {
                    model.ES_Withdraw_Rewflag = int.Parse(row["ES_Withdraw_Rewflag"].ToString());
                }
                if (row["ES_Withdraw_RewUserID"] != null && row["ES_Withdraw_RewUserID"].ToString() != "")
                {
                    model.ES_Withdraw_RewUserID = int.Parse(row["ES_Withdraw_RewUserID"].ToString());
                }
                if (row["ES_Withdraw_RewDatetime"] != null && row["ES_Withdraw_RewDatetime"].ToString() != "")
                {
                    model.ES_Withdraw_RewDatetime = DateTime.Parse(row["ES_Withdraw_RewDatetime"].ToString());
                }
                if (row["ES_Withdraw_NewRegNum"] != null)
                {
                    model.ES_Withdraw_NewRegNum = row["ES_Withdraw_NewRegNum"].ToString();
                }
                if (row["ES_Withdraw_File"] != null)
                {
                    model.ES_Withdraw_File = row["ES_Withdraw_File"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended as raw SQL after where. For example, "ES_Withdraw_UserID=5"
            // produces where ES_Withdraw_UserID=5. A blank or whitespace string returns the whole
            // table, and null throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_WithdrawID,ES_Withdraw_SerNum,ES_Withdraw_Datetime,ES_Withdraw_UserID,ES_Withdraw_Rewflag,ES_Withdraw_RewUserID,ES_Withdraw_RewDatetime,ES_Withdraw_NewRegNum,ES_Withdraw_File ");
            strSql.Append(" FROM ES_Withdraw ");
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
            // A Top above zero adds a TOP clause, e.g. 10 gives select top 10. Zero or a negative
            // value returns all matching rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_WithdrawID,ES_Withdraw_SerNum,ES_Withdraw_Datetime,ES_Withdraw_UserID,ES_Withdraw_Rewflag,ES_Withdraw_RewUserID,ES_Withdraw_RewDatetime,ES_Withdraw_NewRegNum,ES_Withdraw_File ");
            strSql.Append(" FROM ES_Withdraw ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended unconditionally, so it must name at least one sort column,
            // such as "ES_Withdraw_Datetime desc". An empty value leaves a bare order by, and the
            // query fails.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) counts matching rows and follows the same filter-text rules as GetList.
            strSql.Append("select count(1) FROM ES_Withdraw ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null result maps to 0; otherwise the count is converted to int.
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
            // Numbers the filtered rows with ROW_NUMBER, which starts at 1, in an inner query
            // aliased TT. It then keeps rows whose number lies between startIndex and endIndex
            // inclusive, so page 3 of 10 rows needs 21 and 30.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets the T. alias prefixed, so it must start with a column name. For
            // example, "ES_Withdraw_Datetime desc" becomes order by T.ES_Withdraw_Datetime desc. A
            // blank value falls back to ES_WithdrawID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_WithdrawID desc");
            }
            // Each result row carries an extra Row column ahead of the table's columns from T.*;
            // DataRowToModel never reads it.
            strSql.Append(")AS Row, T.*  from ES_Withdraw T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter sits inside the numbered query, so numbering runs over matching rows
                // only and page boundaries stay contiguous.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
