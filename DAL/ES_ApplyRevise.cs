/*
 * Data access for ES_ApplyRevise records, whose fields hold a request against a Softid along with
 * a check flag, checker, check date and reply text. Every single-row operation is keyed by
 * ES_ApplyRevise_id: Add returns the new id read from @@IDENTITY, and Exists, GetModel, Update and
 * Delete take that id back. Update rewrites the whole row, while UpdateByRewID touches only the
 * four check-related columns. Queries go through DbHelperSQL, and the list, count and paging
 * filters are spliced in as raw SQL text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_ApplyRevise
    /// </summary>
    public class ES_ApplyRevise
    {
        public ES_ApplyRevise()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_ApplyRevise_id)
        {
            // Counts rows matching the key; DbHelperSQL.Exists turns that scalar into the boolean.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_ApplyRevise");
            strSql.Append(" where ES_ApplyRevise_id=@ES_ApplyRevise_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ApplyRevise_id", SqlDbType.Int,4)			};
            parameters[0].Value = ES_ApplyRevise_id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_ApplyRevise model)
        {
            // The key is not inserted: the table assigns it, and the batch below reads it back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_ApplyRevise(");
            strSql.Append("ES_ApplyRevise_Softid,ES_ApplyRevise_UserName,ES_ApplyRevise_DateTime,ES_ApplyRevise_Checkflg,ES_ApplyRevise_CheckDate,ES_ApplyRevise_CheckName,ES_ApplyRevise_Count,ES_ApplyRevise_Delflag,ES_ApplyRevise_ReplyCount)");
            strSql.Append(" values (");
            strSql.Append("@ES_ApplyRevise_Softid,@ES_ApplyRevise_UserName,@ES_ApplyRevise_DateTime,@ES_ApplyRevise_Checkflg,@ES_ApplyRevise_CheckDate,@ES_ApplyRevise_CheckName,@ES_ApplyRevise_Count,@ES_ApplyRevise_Delflag,@ES_ApplyRevise_ReplyCount)");
            // Appends a second statement to the batch so that GetSingle's scalar is the identity
            // value just generated, which becomes the method's return.
            strSql.Append(";select @@IDENTITY");
            // The two dates are bound as SqlDbType.DateTime, so model values outside that SQL
            // type's range, which starts in 1753, fail when the command runs.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ApplyRevise_Softid", SqlDbType.Int,4),
					new SqlParameter("@ES_ApplyRevise_UserName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_ApplyRevise_DateTime", SqlDbType.DateTime),
					new SqlParameter("@ES_ApplyRevise_Checkflg", SqlDbType.Int,4),
					new SqlParameter("@ES_ApplyRevise_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ApplyRevise_CheckName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_ApplyRevise_Count", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_ApplyRevise_Delflag", SqlDbType.Int,4),
					new SqlParameter("@ES_ApplyRevise_ReplyCount", SqlDbType.NVarChar,2000)};
            // Each index matches the parameter declared at the same position; Add and Update share
            // this order for the first nine.
            parameters[0].Value = model.ES_ApplyRevise_Softid;
            parameters[1].Value = model.ES_ApplyRevise_UserName;
            parameters[2].Value = model.ES_ApplyRevise_DateTime;
            parameters[3].Value = model.ES_ApplyRevise_Checkflg;
            parameters[4].Value = model.ES_ApplyRevise_CheckDate;
            parameters[5].Value = model.ES_ApplyRevise_CheckName;
            parameters[6].Value = model.ES_ApplyRevise_Count;
            parameters[7].Value = model.ES_ApplyRevise_Delflag;
            parameters[8].Value = model.ES_ApplyRevise_ReplyCount;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null scalar gives 0, so 0 means no id was read. Otherwise the identity, which
            // arrives as a decimal, is converted to int.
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
        public bool Update(oa_manage.Model.ES_ApplyRevise model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_ApplyRevise set ");
            strSql.Append("ES_ApplyRevise_Softid=@ES_ApplyRevise_Softid,");
            strSql.Append("ES_ApplyRevise_UserName=@ES_ApplyRevise_UserName,");
            strSql.Append("ES_ApplyRevise_DateTime=@ES_ApplyRevise_DateTime,");
            strSql.Append("ES_ApplyRevise_Checkflg=@ES_ApplyRevise_Checkflg,");
            strSql.Append("ES_ApplyRevise_CheckDate=@ES_ApplyRevise_CheckDate,");
            strSql.Append("ES_ApplyRevise_CheckName=@ES_ApplyRevise_CheckName,");
            strSql.Append("ES_ApplyRevise_Count=@ES_ApplyRevise_Count,");
            strSql.Append("ES_ApplyRevise_Delflag=@ES_ApplyRevise_Delflag,");
            strSql.Append("ES_ApplyRevise_ReplyCount=@ES_ApplyRevise_ReplyCount");
            // Overwrites all nine data columns of the row with this id. The model must carry every
            // field, not only changed ones, and an id that matches nothing updates no row and
            // returns false.
            strSql.Append(" where ES_ApplyRevise_id=@ES_ApplyRevise_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ApplyRevise_Softid", SqlDbType.Int,4),
					new SqlParameter("@ES_ApplyRevise_UserName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_ApplyRevise_DateTime", SqlDbType.DateTime),
					new SqlParameter("@ES_ApplyRevise_Checkflg", SqlDbType.Int,4),
					new SqlParameter("@ES_ApplyRevise_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ApplyRevise_CheckName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_ApplyRevise_Count", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_ApplyRevise_Delflag", SqlDbType.Int,4),
					new SqlParameter("@ES_ApplyRevise_ReplyCount", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_ApplyRevise_id", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_ApplyRevise_Softid;
            parameters[1].Value = model.ES_ApplyRevise_UserName;
            parameters[2].Value = model.ES_ApplyRevise_DateTime;
            parameters[3].Value = model.ES_ApplyRevise_Checkflg;
            parameters[4].Value = model.ES_ApplyRevise_CheckDate;
            parameters[5].Value = model.ES_ApplyRevise_CheckName;
            parameters[6].Value = model.ES_ApplyRevise_Count;
            parameters[7].Value = model.ES_ApplyRevise_Delflag;
            parameters[8].Value = model.ES_ApplyRevise_ReplyCount;
            // The key is the tenth and last parameter, after the nine fields being set.
            parameters[9].Value = model.ES_ApplyRevise_id;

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
        public bool Delete(int ES_ApplyRevise_id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_ApplyRevise ");
            strSql.Append(" where ES_ApplyRevise_id=@ES_ApplyRevise_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ApplyRevise_id", SqlDbType.Int,4)			};
            parameters[0].Value = ES_ApplyRevise_id;

            // Only the row with this id is removed; an unknown id returns false.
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
        public bool DeleteList(string ES_ApplyRevise_idlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_ApplyRevise ");
            // The id list is inserted verbatim between the parentheses, so it must be a
            // comma-separated list of ints such as "3,7,9", which deletes those three ids.
            strSql.Append(" where ES_ApplyRevise_id in (" + ES_ApplyRevise_idlist + ")  ");
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString());
            // Returns true once any listed id was deleted; ids that match no row are skipped
            // silently.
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
        public oa_manage.Model.ES_ApplyRevise GetModel(int ES_ApplyRevise_id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_ApplyRevise_id,ES_ApplyRevise_Softid,ES_ApplyRevise_UserName,ES_ApplyRevise_DateTime,ES_ApplyRevise_Checkflg,ES_ApplyRevise_CheckDate,ES_ApplyRevise_CheckName,ES_ApplyRevise_Count,ES_ApplyRevise_Delflag,ES_ApplyRevise_ReplyCount from ES_ApplyRevise ");
            // A key match with top 1 returns at most one row.
            strSql.Append(" where ES_ApplyRevise_id=@ES_ApplyRevise_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ApplyRevise_id", SqlDbType.Int,4)			};
            parameters[0].Value = ES_ApplyRevise_id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // No match returns null rather than an empty model.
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
        public oa_manage.Model.ES_ApplyRevise DataRowToModel(DataRow row)
        {
            oa_manage.Model.ES_ApplyRevise model = new oa_manage.Model.ES_ApplyRevise();
            // A null row returns a default model instead of throwing.
            if (row != null)
            {
                // Numeric and date columns are parsed only when non-empty. A database NULL arrives
                // as DBNull, whose ToString() is empty, so the field keeps its default; for
                // example, ES_ApplyRevise_Checkflg stays 0.
                if (row["ES_ApplyRevise_id"] != null && row["ES_ApplyRevise_id"].ToString() != "")
                {
                    model.ES_ApplyRevise_id = int.Parse(row["ES_ApplyRevise_id"].ToString());
                }
                if (row["ES_ApplyRevise_Softid"] != null && row["ES_ApplyRevise_Softid"].ToString() != "")
                {
                    model.ES_ApplyRevise_Softid = int.Parse(row["ES_ApplyRevise_Softid"].ToString());
                }
                if (row["ES_ApplyRevise_UserName"] != null)
                {
                    model.ES_ApplyRevise_UserName = row["ES_ApplyRevise_UserName"].ToString();
                }
                // The date goes through ToString() and DateTime.Parse, both using the current
                // culture, so the round trip keeps the value as long as the culture does not
                // change in between.
                if (row["ES_ApplyRevise_DateTime"] != null && row["ES_ApplyRevise_DateTime"].ToString() != "")
                {
                    model.ES_ApplyRevise_DateTime = DateTime.Parse(row["ES_ApplyRevise_DateTime"].ToString());
                }
                if (row["ES_ApplyRevise_Checkflg"] != null && row["ES_ApplyRevise_Checkflg"].ToString() != "")
                {
                    model.ES_ApplyRevise_Checkflg = int.Parse(row["ES_ApplyRevise_Checkflg"].ToString());
                }
                if (row["ES_ApplyRevise_CheckDate"] != null && row["ES_ApplyRevise_CheckDate"].ToString() != "")
                {
                    model.ES_ApplyRevise_CheckDate = DateTime.Parse(row["ES_ApplyRevise_CheckDate"].ToString());
                }
                if (row["ES_ApplyRevise_CheckName"] != null)
                {
                    model.ES_ApplyRevise_CheckName = row["ES_ApplyRevise_CheckName"].ToString();
                }
                // Text columns only check for null, so a database NULL is stored on the model as
                // an empty string.
                if (row["ES_ApplyRevise_Count"] != null)
                {
                    model.ES_ApplyRevise_Count = row["ES_ApplyRevise_Count"].ToString();
                }
                if (row["ES_ApplyRevise_Delflag"] != null && row["ES_ApplyRevise_Delflag"].ToString() != "")
                {
                    model.ES_ApplyRevise_Delflag = int.Parse(row["ES_ApplyRevise_Delflag"].ToString());
                }
                if (row["ES_ApplyRevise_ReplyCount"] != null)
                {
                    model.ES_ApplyRevise_ReplyCount = row["ES_ApplyRevise_ReplyCount"].ToString();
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
            // Lists the ten columns explicitly, matching what DataRowToModel reads.
            strSql.Append("select ES_ApplyRevise_id,ES_ApplyRevise_Softid,ES_ApplyRevise_UserName,ES_ApplyRevise_DateTime,ES_ApplyRevise_Checkflg,ES_ApplyRevise_CheckDate,ES_ApplyRevise_CheckName,ES_ApplyRevise_Count,ES_ApplyRevise_Delflag,ES_ApplyRevise_ReplyCount ");
            strSql.Append(" FROM ES_ApplyRevise ");
            // strWhere is a raw condition without the where keyword, such as
            // "ES_ApplyRevise_Softid=12". A blank string returns all rows, and null throws at
            // Trim.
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
            // A Top of 0 or less drops the top clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_ApplyRevise_id,ES_ApplyRevise_Softid,ES_ApplyRevise_UserName,ES_ApplyRevise_DateTime,ES_ApplyRevise_Checkflg,ES_ApplyRevise_CheckDate,ES_ApplyRevise_CheckName,ES_ApplyRevise_Count,ES_ApplyRevise_Delflag,ES_ApplyRevise_ReplyCount ");
            strSql.Append(" FROM ES_ApplyRevise ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended unconditionally and must therefore name at least one column,
            // for example "ES_ApplyRevise_DateTime desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // count(1) counts every matching row, whatever NULLs its columns hold.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_ApplyRevise ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar is reported as 0 records.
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
            // The inner query numbers the filtered rows and the outer query keeps a range of those
            // numbers, because Row cannot be filtered in the select that defines it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Numbering follows orderby prefixed with T., or newest id first when orderby is
            // blank; Row starts at 1.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_ApplyRevise_id desc");
            }
            strSql.Append(")AS Row, T.*  from ES_ApplyRevise T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are inclusive, so page 2 at 15 rows per page means startIndex 16 and
            // endIndex 30.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 更新一条数据-回复修改申请
        /// </summary>
        public bool UpdateByRewID(oa_manage.Model.ES_ApplyRevise model)
        {
            // Writes only the check date, check flag, checker name and reply text. Softid,
            // UserName, DateTime, Count and Delflag stay as stored even if the model leaves them
            // unset.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_ApplyRevise set ");
            strSql.Append("ES_ApplyRevise_CheckDate=@ES_ApplyRevise_CheckDate,");
            strSql.Append("ES_ApplyRevise_Checkflg=@ES_ApplyRevise_Checkflg,");
            strSql.Append("ES_ApplyRevise_CheckName=@ES_ApplyRevise_CheckName,");
            strSql.Append("ES_ApplyRevise_ReplyCount=@ES_ApplyRevise_ReplyCount");
            strSql.Append(" where ES_ApplyRevise_id=@ES_ApplyRevise_id ");
            // Sizes match Update's: 200 characters for the checker name and 2000 for the reply.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ApplyRevise_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ApplyRevise_Checkflg", SqlDbType.Int,4),
					new SqlParameter("@ES_ApplyRevise_CheckName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_ApplyRevise_ReplyCount", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_ApplyRevise_id", SqlDbType.Int,4)};
            // Indexes follow the declaration order above, so the id, bound last, selects the row.
            parameters[0].Value = model.ES_ApplyRevise_CheckDate;
            parameters[1].Value = model.ES_ApplyRevise_Checkflg;
            parameters[2].Value = model.ES_ApplyRevise_CheckName;
            parameters[3].Value = model.ES_ApplyRevise_ReplyCount;
            parameters[4].Value = model.ES_ApplyRevise_id;

            // Returns false when no row has this id.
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
        #endregion  BasicMethod
    }
}
