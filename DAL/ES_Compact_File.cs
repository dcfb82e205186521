/*
 * Provides insert, read, update, delete, count and paging access to the ES_Compact_File table.
 * Each method builds one SQL statement in a StringBuilder and hands it to the static DbHelperSQL
 * helper. Add, Update, Delete and GetModel bind their values through SqlParameter arrays. The
 * list, count, paging and bulk-delete methods instead splice caller-supplied text (where clauses,
 * order lists, ID lists) directly into the SQL. GetModel turns its single row into a
 * Model.ES_Compact_File through DataRowToModel. The class holds no state, so its methods can be
 * called in any order on any instance.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Compact_File
    /// </summary>
    public class ES_Compact_File
    {
        public ES_Compact_File()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Compact_File model)
        {
            // Builds a batch that inserts the row and then selects @@IDENTITY, so one round trip
            // returns the new ES_Compact_File_ID. ES_Compact_File_ID is left out of the column
            // list because the database generates it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Compact_File(");
            strSql.Append("ES_Compact_File_CompactID,ES_Compact_File_Srcinfo,ES_Compact_File_DateTime)");
            strSql.Append(" values (");
            strSql.Append("@ES_Compact_File_CompactID,@ES_Compact_File_Srcinfo,@ES_Compact_File_DateTime)");
            // @@IDENTITY is the last identity value made on the connection. It comes back as a
            // numeric value, which is why the result goes through Convert.ToInt32 below rather
            // than a cast.
            strSql.Append(";select @@IDENTITY");
            // The array positions must match the Value assignments that follow: index 0 is the
            // compact ID, 1 the source info and 2 the timestamp.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_File_CompactID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_File_Srcinfo", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_File_DateTime", SqlDbType.DateTime)};
            parameters[0].Value = model.ES_Compact_File_CompactID;
            parameters[1].Value = model.ES_Compact_File_Srcinfo;
            parameters[2].Value = model.ES_Compact_File_DateTime;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // When DbHelperSQL.GetSingle yields null, Add returns 0, so 0 means no new ID came
            // back.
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
        public bool Update(oa_manage.Model.ES_Compact_File model)
        {
            // Overwrites all three data columns of the row whose ES_Compact_File_ID matches the
            // model. Every field is written, so any model property left unset overwrites the
            // stored value with the property's default.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Compact_File set ");
            strSql.Append("ES_Compact_File_CompactID=@ES_Compact_File_CompactID,");
            strSql.Append("ES_Compact_File_Srcinfo=@ES_Compact_File_Srcinfo,");
            strSql.Append("ES_Compact_File_DateTime=@ES_Compact_File_DateTime");
            strSql.Append(" where ES_Compact_File_ID=@ES_Compact_File_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_File_CompactID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_File_Srcinfo", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_File_DateTime", SqlDbType.DateTime),
					new SqlParameter("@ES_Compact_File_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Compact_File_CompactID;
            parameters[1].Value = model.ES_Compact_File_Srcinfo;
            parameters[2].Value = model.ES_Compact_File_DateTime;
            parameters[3].Value = model.ES_Compact_File_ID;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // Returns true only if at least one row was affected. A model whose ID matches no row
            // gives false rather than an error.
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
        public bool Delete(int ES_Compact_File_ID)
        {

            // Removes a single row by key through a bound parameter. Returns false when no row has
            // that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Compact_File ");
            strSql.Append(" where ES_Compact_File_ID=@ES_Compact_File_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_File_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Compact_File_ID;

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
        public bool DeleteList(string ES_Compact_File_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Compact_File ");
            // The ID list is inserted as raw SQL, so it must be a non-empty, comma-separated list
            // of integers. For example, "3,5,8" produces "where ES_Compact_File_ID in (3,5,8)".
            strSql.Append(" where ES_Compact_File_ID in (" + ES_Compact_File_IDlist + ")  ");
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
        public oa_manage.Model.ES_Compact_File GetModel(int ES_Compact_File_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 caps the result at one row even if the key were duplicated.
            strSql.Append("select  top 1 ES_Compact_File_ID,ES_Compact_File_CompactID,ES_Compact_File_Srcinfo,ES_Compact_File_DateTime from ES_Compact_File ");
            strSql.Append(" where ES_Compact_File_ID=@ES_Compact_File_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_File_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Compact_File_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // A missing ID returns null instead of an empty model, so callers must check for null
            // before using the result.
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
        public oa_manage.Model.ES_Compact_File DataRowToModel(DataRow row)
        {
            // A new model is always returned. If the row is null, that model keeps every property
            // at its default value.
            oa_manage.Model.ES_Compact_File model = new oa_manage.Model.ES_Compact_File();
            if (row != null)
            {
                // The DataRow indexer returns DBNull rather than null for SQL NULL, and
                // DBNull.ToString() is "". The empty-string test is therefore what skips NULL
                // integer and date columns, leaving them at their model defaults instead of making
                // int.Parse throw.
                if (row["ES_Compact_File_ID"] != null && row["ES_Compact_File_ID"].ToString() != "")
                {
                    model.ES_Compact_File_ID = int.Parse(row["ES_Compact_File_ID"].ToString());
                }
                if (row["ES_Compact_File_CompactID"] != null && row["ES_Compact_File_CompactID"].ToString() != "")
                {
                    model.ES_Compact_File_CompactID = int.Parse(row["ES_Compact_File_CompactID"].ToString());
                }
                // String columns have no empty-string test, so a NULL Srcinfo becomes "" in the
                // model rather than null.
                if (row["ES_Compact_File_Srcinfo"] != null)
                {
                    model.ES_Compact_File_Srcinfo = row["ES_Compact_File_Srcinfo"].ToString();
                }
                if (row["ES_Compact_File_DateTime"] != null && row["ES_Compact_File_DateTime"].ToString() != "")
                {
                    // The value makes a round trip through text in the current culture's default
                    // format, which carries no fractional seconds.
                    model.ES_Compact_File_DateTime = DateTime.Parse(row["ES_Compact_File_DateTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended verbatim after " where ", so it must be a bare SQL predicate
            // such as "ES_Compact_File_CompactID=5". An empty or blank string returns every row. A
            // null strWhere throws on Trim().
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_Compact_File_ID,ES_Compact_File_CompactID,ES_Compact_File_Srcinfo,ES_Compact_File_DateTime ");
            strSql.Append(" FROM ES_Compact_File ");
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
            // A Top of 0 or less omits the TOP clause and returns all matching rows.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_Compact_File_ID,ES_Compact_File_CompactID,ES_Compact_File_Srcinfo,ES_Compact_File_DateTime ");
            strSql.Append(" FROM ES_Compact_File ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // " order by " is always appended, so filedOrder must be a non-empty column list such
            // as "ES_Compact_File_DateTime desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts rows matching the same raw where text that GetList accepts. A null scalar
            // result maps to 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Compact_File ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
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
            // Numbers the filtered rows with ROW_NUMBER, wraps that in the derived table TT, and
            // keeps only the rows whose number falls in the requested range. Each returned row
            // carries an extra Row column ahead of the table's columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column of orderby receives the T. prefix. For example,
                // "ES_Compact_File_DateTime desc" becomes "order by T.ES_Compact_File_DateTime
                // desc". A blank orderby falls back to newest ID first.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_Compact_File_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Compact_File T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and BETWEEN is inclusive at both ends. With a page size of
            // 10, page 2 is startIndex 11 and endIndex 20, giving ten rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
