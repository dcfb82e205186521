/*
 * Reads and writes rows of the ES_Correction table for the oa_manage data layer, mapping between
 * table columns and the oa_manage.Model.ES_Correction entity. Every statement is built as SQL text
 * and run through DbHelperSQL. Add, Update, Delete and GetModel pass their values as typed
 * SqlParameter objects. The list, count and paging methods append caller-supplied WHERE and ORDER
 * BY fragments directly to the SQL text. GetModel fetches a single row and hands it to
 * DataRowToModel, which turns it into an entity.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Correction
    /// </summary>
    public class ES_Correction
    {
        public ES_Correction()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Correction model)
        {
            // Inserts one row from the model and returns the new ES_Correction_ID.
            // ES_Correction_ID is not in the column list, so the database is expected to generate
            // it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Correction(");
            strSql.Append("ES_Correction_SerNum,ES_Correction_SubDate,ES_Correction_AddUserID,ES_Correction_AddDate,ES_Correction_Content)");
            strSql.Append(" values (");
            strSql.Append("@ES_Correction_SerNum,@ES_Correction_SubDate,@ES_Correction_AddUserID,@ES_Correction_AddDate,@ES_Correction_Content)");
            // The trailing select @@IDENTITY runs in the same batch, so GetSingle returns the
            // identity value SQL Server just generated for the insert.
            strSql.Append(";select @@IDENTITY");
            // Each parameter is set by its array index below, so this array and the Value
            // assignments must keep the same order.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Correction_SerNum", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Correction_SubDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Correction_AddUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Correction_AddDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Correction_Content", SqlDbType.NVarChar,2000)};
            parameters[0].Value = model.ES_Correction_SerNum;
            parameters[1].Value = model.ES_Correction_SubDate;
            parameters[2].Value = model.ES_Correction_AddUserID;
            parameters[3].Value = model.ES_Correction_AddDate;
            parameters[4].Value = model.ES_Correction_Content;

            // When GetSingle yields null, Add returns 0 instead of an ID. Any other result is
            // converted with Convert.ToInt32.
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
        public bool Update(oa_manage.Model.ES_Correction model)
        {
            // Overwrites all five data columns of the row whose ES_Correction_ID equals
            // model.ES_Correction_ID. Fields left unset in the model are written as whatever
            // defaults the model holds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Correction set ");
            strSql.Append("ES_Correction_SerNum=@ES_Correction_SerNum,");
            strSql.Append("ES_Correction_SubDate=@ES_Correction_SubDate,");
            strSql.Append("ES_Correction_AddUserID=@ES_Correction_AddUserID,");
            strSql.Append("ES_Correction_AddDate=@ES_Correction_AddDate,");
            strSql.Append("ES_Correction_Content=@ES_Correction_Content");
            strSql.Append(" where ES_Correction_ID=@ES_Correction_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Correction_SerNum", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Correction_SubDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Correction_AddUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Correction_AddDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Correction_Content", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Correction_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Correction_SerNum;
            parameters[1].Value = model.ES_Correction_SubDate;
            parameters[2].Value = model.ES_Correction_AddUserID;
            parameters[3].Value = model.ES_Correction_AddDate;
            parameters[4].Value = model.ES_Correction_Content;
            parameters[5].Value = model.ES_Correction_ID;

            // Update returns false when no row has the given ID, because zero rows are affected.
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
        public bool Delete(int ES_Correction_ID)
        {

            // Deletes one row by primary key. It returns true only if a row was actually removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Correction ");
            strSql.Append(" where ES_Correction_ID=@ES_Correction_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Correction_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Correction_ID;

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
        public oa_manage.Model.ES_Correction GetModel(int ES_Correction_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // The select uses top 1, so at most one row comes back even if the ID matched more
            // than one row.
            strSql.Append("select  top 1 ES_Correction_ID,ES_Correction_SerNum,ES_Correction_SubDate,ES_Correction_AddUserID,ES_Correction_AddDate,ES_Correction_Content from ES_Correction ");
            strSql.Append(" where ES_Correction_ID=@ES_Correction_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Correction_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Correction_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An ID that matches no row gives an empty table, and GetModel then returns null
            // rather than an empty entity.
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
        public oa_manage.Model.ES_Correction DataRowToModel(DataRow row)
        {
            oa_manage.Model.ES_Correction model = new oa_manage.Model.ES_Correction();
            // A null row skips all the copying, so the caller gets a new, empty entity instead of
            // an exception.
            if (row != null)
            {
                // A SQL NULL reaches the row as DBNull.Value, which is not null but prints as an
                // empty string. The != "" test is therefore the check that skips NULL values.
                if (row["ES_Correction_ID"] != null && row["ES_Correction_ID"].ToString() != "")
                {
                    model.ES_Correction_ID = int.Parse(row["ES_Correction_ID"].ToString());
                }
                // String columns have no empty-string check. A NULL SerNum or Content becomes ""
                // in the model, not null.
                if (row["ES_Correction_SerNum"] != null)
                {
                    model.ES_Correction_SerNum = row["ES_Correction_SerNum"].ToString();
                }
                if (row["ES_Correction_SubDate"] != null && row["ES_Correction_SubDate"].ToString() != "")
                {
                    // Dates are round-tripped through their text form with the current culture.
                    // They keep only the precision that culture's default format prints.
                    model.ES_Correction_SubDate = DateTime.Parse(row["ES_Correction_SubDate"].ToString());
                }
                if (row["ES_Correction_AddUserID"] != null && row["ES_Correction_AddUserID"].ToString() != "")
                {
                    model.ES_Correction_AddUserID = int.Parse(row["ES_Correction_AddUserID"].ToString());
                }
                if (row["ES_Correction_AddDate"] != null && row["ES_Correction_AddDate"].ToString() != "")
                {
                    model.ES_Correction_AddDate = DateTime.Parse(row["ES_Correction_AddDate"].ToString());
                }
                if (row["ES_Correction_Content"] != null)
                {
                    model.ES_Correction_Content = row["ES_Correction_Content"].ToString();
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
            strSql.Append("select ES_Correction_ID,ES_Correction_SerNum,ES_Correction_SubDate,ES_Correction_AddUserID,ES_Correction_AddDate,ES_Correction_Content ");
            strSql.Append(" FROM ES_Correction ");
            // strWhere must not be null, because Trim would throw. Pass a bare condition without
            // the WHERE keyword, for example "ES_Correction_AddUserID=5". An empty or blank string
            // returns every row.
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
            // A Top of zero or less adds no TOP clause, so all matching rows are returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_Correction_ID,ES_Correction_SerNum,ES_Correction_SubDate,ES_Correction_AddUserID,ES_Correction_AddDate,ES_Correction_Content ");
            strSql.Append(" FROM ES_Correction ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is always appended after "order by", so it must name at least one column.
            // An empty value leaves an incomplete ORDER BY.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Correction ");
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
            // ROW_NUMBER numbers the filtered rows starting at 1, and the outer query keeps rows
            // whose number lies between startIndex and endIndex inclusive. For example, page 2
            // with 10 per page needs startIndex 11 and endIndex 20. Each result row also carries
            // the extra Row column.
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column gets the T. alias. An orderby of "ES_Correction_SubDate
                // desc" becomes "order by T.ES_Correction_SubDate desc". An empty orderby falls
                // back to newest ID first.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_Correction_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Correction T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
