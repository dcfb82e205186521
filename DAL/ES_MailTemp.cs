/*
 * Reads and writes mail template rows of ES_MailTemp through DbHelperSQL and maps them to
 * oa_manage.Model.ES_MailTemp. Single-row writes, the lookup and the existence check bind their
 * values as SqlParameters. DeleteList, the list methods, the count and the paging query splice
 * caller-supplied text into the SQL. GetModel hands its row to DataRowToModel, which also works on
 * rows from the list DataSets; the class holds no state.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_MailTemp
    /// 邮件模板表
    /// </summary>
    public class ES_MailTemp
    {
        public ES_MailTemp()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the key column and table name to DbHelperSQL.GetMaxID; the value itself is
            // computed in that helper.
            return DbHelperSQL.GetMaxID("MailTemp_ID", "ES_MailTemp");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MailTemp_ID)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) on the key gives 0 or a positive count, which DbHelperSQL.Exists turns into
            // the bool result.
            strSql.Append("select count(1) from ES_MailTemp");
            strSql.Append(" where MailTemp_ID=@MailTemp_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@MailTemp_ID", SqlDbType.Int,4)			};
            parameters[0].Value = MailTemp_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_MailTemp model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_MailTemp(");
            strSql.Append("MailTemp_Title,MailTemp_Count,MailTemp_File,MailTemp_Date,MailTemp_UserID)");
            strSql.Append(" values (");
            strSql.Append("@MailTemp_Title,@MailTemp_Count,@MailTemp_File,@MailTemp_Date,@MailTemp_UserID)");
            // The appended select @@IDENTITY returns the MailTemp_ID generated for the new row,
            // since the key column is not in the insert list.
            strSql.Append(";select @@IDENTITY");
            // The body text is bound as NText with no length cap, while the title and file path
            // are capped at 500 characters; the index order below must match this array.
            SqlParameter[] parameters = {
					new SqlParameter("@MailTemp_Title", SqlDbType.NVarChar,500),
					new SqlParameter("@MailTemp_Count", SqlDbType.NText),
					new SqlParameter("@MailTemp_File", SqlDbType.NVarChar,500),
					new SqlParameter("@MailTemp_Date", SqlDbType.DateTime),
					new SqlParameter("@MailTemp_UserID", SqlDbType.Int,4)};
            parameters[0].Value = model.MailTemp_Title;
            parameters[1].Value = model.MailTemp_Count;
            parameters[2].Value = model.MailTemp_File;
            parameters[3].Value = model.MailTemp_Date;
            parameters[4].Value = model.MailTemp_UserID;

            // A null from GetSingle gives 0; otherwise the identity value is converted to int.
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
        public bool Update(oa_manage.Model.ES_MailTemp model)
        {
            // All five data columns are overwritten for the row whose MailTemp_ID matches the
            // model, so model fields left unset are written as their defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_MailTemp set ");
            strSql.Append("MailTemp_Title=@MailTemp_Title,");
            strSql.Append("MailTemp_Count=@MailTemp_Count,");
            strSql.Append("MailTemp_File=@MailTemp_File,");
            strSql.Append("MailTemp_Date=@MailTemp_Date,");
            strSql.Append("MailTemp_UserID=@MailTemp_UserID");
            strSql.Append(" where MailTemp_ID=@MailTemp_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@MailTemp_Title", SqlDbType.NVarChar,500),
					new SqlParameter("@MailTemp_Count", SqlDbType.NText),
					new SqlParameter("@MailTemp_File", SqlDbType.NVarChar,500),
					new SqlParameter("@MailTemp_Date", SqlDbType.DateTime),
					new SqlParameter("@MailTemp_UserID", SqlDbType.Int,4),
					new SqlParameter("@MailTemp_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.MailTemp_Title;
            parameters[1].Value = model.MailTemp_Count;
            parameters[2].Value = model.MailTemp_File;
            parameters[3].Value = model.MailTemp_Date;
            parameters[4].Value = model.MailTemp_UserID;
            parameters[5].Value = model.MailTemp_ID;

            // true only when at least one row changed; an unknown id gives false.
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
        public bool Delete(int MailTemp_ID)
        {

            // Deletes by key through a bound parameter and returns false when no row has that id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_MailTemp ");
            strSql.Append(" where MailTemp_ID=@MailTemp_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@MailTemp_ID", SqlDbType.Int,4)			};
            parameters[0].Value = MailTemp_ID;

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
        public bool DeleteList(string MailTemp_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_MailTemp ");
            // MailTemp_IDlist goes inside in (...) as-is and must be a comma-separated list of
            // ids: "3,5,8" gives "where MailTemp_ID in (3,5,8)". An empty list leaves "in ()",
            // which SQL Server rejects.
            strSql.Append(" where MailTemp_ID in (" + MailTemp_IDlist + ")  ");
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString());
            // true if any listed row was deleted, even when some ids in the list did not exist.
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
        public oa_manage.Model.ES_MailTemp GetModel(int MailTemp_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 caps the result at one row; no match returns null rather than an empty model.
            strSql.Append("select  top 1 MailTemp_ID,MailTemp_Title,MailTemp_Count,MailTemp_File,MailTemp_Date,MailTemp_UserID from ES_MailTemp ");
            strSql.Append(" where MailTemp_ID=@MailTemp_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@MailTemp_ID", SqlDbType.Int,4)			};
            parameters[0].Value = MailTemp_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select MailTemp_ID,MailTemp_Title,MailTemp_Count,MailTemp_File,MailTemp_Date,MailTemp_UserID ");
            strSql.Append(" FROM ES_MailTemp ");
            // strWhere is raw SQL placed after where; blank means no filter, and null makes Trim
            // throw.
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
            // A Top of 0 or less omits TOP and returns every matching row.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" MailTemp_ID,MailTemp_Title,MailTemp_Count,MailTemp_File,MailTemp_Date,MailTemp_UserID ");
            strSql.Append(" FROM ES_MailTemp ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by clause is always appended here, so filedOrder must be a non-empty
            // column list such as "MailTemp_Date desc"; an empty string would leave a bare order
            // by.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_MailTemp DataRowToModel(DataRow row)
        {
            oa_manage.Model.ES_MailTemp model = new oa_manage.Model.ES_MailTemp();
            // The row's indexer is read directly, so row must be non-null. SQL NULLs arrive as
            // DBNull.Value, whose ToString() is empty, so the != "" tests skip them and keep the
            // defaults.
            if (row["MailTemp_ID"] != null && row["MailTemp_ID"].ToString() != "")
            {
                model.MailTemp_ID = int.Parse(row["MailTemp_ID"].ToString());
            }
            if (row["MailTemp_Title"] != null)
            {
                model.MailTemp_Title = row["MailTemp_Title"].ToString();
            }
            // Text columns have no empty check, so a NULL title, body or file path becomes an
            // empty string.
            if (row["MailTemp_Count"] != null)
            {
                model.MailTemp_Count = row["MailTemp_Count"].ToString();
            }
            if (row["MailTemp_File"] != null)
            {
                model.MailTemp_File = row["MailTemp_File"].ToString();
            }
            if (row["MailTemp_Date"] != null && row["MailTemp_Date"].ToString() != "")
            {
                // The date is parsed back from its string form; a NULL date leaves MailTemp_Date
                // at its default value.
                model.MailTemp_Date = DateTime.Parse(row["MailTemp_Date"].ToString());
            }
            if (row["MailTemp_UserID"] != null && row["MailTemp_UserID"].ToString() != "")
            {
                model.MailTemp_UserID = int.Parse(row["MailTemp_UserID"].ToString());
            }
            return model;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows under the same raw strWhere filter the list and paging methods use, so
            // page totals match the pages returned.
            strSql.Append("select count(1) FROM ES_MailTemp ");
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Numbering runs after the inner WHERE filters the rows; orderby gets the T. prefix
            // and must start with a column name, and a blank value falls back to the highest id
            // first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.MailTemp_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_MailTemp T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // between is inclusive, so page 2 of 10 rows is startIndex 11 to endIndex 20; each
            // returned row also carries the Row number column.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
