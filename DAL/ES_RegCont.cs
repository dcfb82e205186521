/*
 * Maps rows of the ES_RegCont table to and from oa_manage.Model.ES_RegCont objects by building SQL
 * text and running it through the static DbHelperSQL helper. Exists, Add, Update, Delete and
 * GetModel bind their values as typed SqlParameters, while the list, count, paging and
 * batch-delete methods splice caller strings straight into the statement. GetModel fetches one row
 * and hands it to DataRowToModel, which is public so rows from GetList or GetListByPage can be
 * converted the same way. The class holds no state, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_RegCont
    /// </summary>
    public class ES_RegCont
    {
        public ES_RegCont()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_RegCont_ID)
        {
            StringBuilder strSql = new StringBuilder();
            // The bool comes from the helper's Exists, which is given this count query for the
            // single ID.
            strSql.Append("select count(1) from ES_RegCont");
            strSql.Append(" where ES_RegCont_ID=@ES_RegCont_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegCont_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_RegCont_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_RegCont model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_RegCont(");
            strSql.Append("ES_RegCont_Name,ES_RegCont_Price,ES_RegCont_Remark,ES_RegCont_RegType)");
            strSql.Append(" values (");
            strSql.Append("@ES_RegCont_Name,@ES_RegCont_Price,@ES_RegCont_Remark,@ES_RegCont_RegType)");
            // The second statement in the batch makes its scalar result the identity value just
            // generated, which GetSingle hands back and Convert.ToInt32 turns into the new row's
            // ID.
            strSql.Append(";select @@IDENTITY");
            // Array order must match the index assignments below: Name 0, Price 1, Remark 2,
            // RegType 3.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegCont_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_RegCont_Price", SqlDbType.Int,4),
					new SqlParameter("@ES_RegCont_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_RegCont_RegType", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_RegCont_Name;
            parameters[1].Value = model.ES_RegCont_Price;
            parameters[2].Value = model.ES_RegCont_Remark;
            parameters[3].Value = model.ES_RegCont_RegType;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null scalar is reported as 0, so callers treat 0 as no ID returned.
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
        /// （ES_RegCont_RegType 为空时保留原值）
        /// </summary>
        public bool Update(oa_manage.Model.ES_RegCont model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_RegCont set ");
            strSql.Append("ES_RegCont_Name=@ES_RegCont_Name,");
            strSql.Append("ES_RegCont_Price=@ES_RegCont_Price,");
            strSql.Append("ES_RegCont_Remark=@ES_RegCont_Remark,");
            // coalesce keeps the stored RegType when the parameter carries SQL NULL; for example,
            // stored 3 with NULL passed stays 3, while passing 5 writes 5. Name, Price and Remark
            // have no such guard and are always overwritten.
            strSql.Append("ES_RegCont_RegType=coalesce(@ES_RegCont_RegType,ES_RegCont_RegType)");
            strSql.Append(" where ES_RegCont_ID=@ES_RegCont_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegCont_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_RegCont_Price", SqlDbType.Int,4),
					new SqlParameter("@ES_RegCont_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_RegCont_RegType", SqlDbType.Int,4),
					new SqlParameter("@ES_RegCont_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_RegCont_Name;
            parameters[1].Value = model.ES_RegCont_Price;
            parameters[2].Value = model.ES_RegCont_Remark;
            parameters[3].Value = model.ES_RegCont_RegType;
            // The ID is bound last because it only feeds the WHERE clause, not the SET list.
            parameters[4].Value = model.ES_RegCont_ID;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // Zero affected rows means no row had that ID, so false signals "not found" rather
            // than an exception.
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
        public bool Delete(int ES_RegCont_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_RegCont ");
            strSql.Append(" where ES_RegCont_ID=@ES_RegCont_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegCont_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_RegCont_ID;

            // True when at least one row with the ID was removed.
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
        public bool DeleteList(string ES_RegCont_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_RegCont ");
            // The list is inserted verbatim into IN (...), so it must be comma-separated integers
            // such as "3,7,12"; an empty string yields "in ()", which SQL Server rejects as a
            // syntax error.
            strSql.Append(" where ES_RegCont_ID in (" + ES_RegCont_IDlist + ")  ");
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
        public oa_manage.Model.ES_RegCont GetModel(int ES_RegCont_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // The column list must include every column DataRowToModel reads, because the DataRow
            // indexer throws on a missing column.
            strSql.Append("select  top 1 ES_RegCont_ID,ES_RegCont_Name,ES_RegCont_Price,ES_RegCont_Remark,ES_RegCont_RegType from ES_RegCont ");
            strSql.Append(" where ES_RegCont_ID=@ES_RegCont_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegCont_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_RegCont_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An empty result table means the ID does not exist, and null is returned rather than
            // a blank model.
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
        public oa_manage.Model.ES_RegCont DataRowToModel(DataRow row)
        {
            // The model is created before the null check, so a null row yields a default-valued
            // model rather than null.
            oa_manage.Model.ES_RegCont model = new oa_manage.Model.ES_RegCont();
            if (row != null)
            {
                // A NULL column comes back as DBNull.Value, not C# null, and its ToString is
                // empty; the != "" test therefore skips int.Parse for NULL and leaves the property
                // at its default.
                if (row["ES_RegCont_ID"] != null && row["ES_RegCont_ID"].ToString() != "")
                {
                    model.ES_RegCont_ID = int.Parse(row["ES_RegCont_ID"].ToString());
                }
                // The string columns have no empty check, so a NULL Name becomes "" instead of
                // null.
                if (row["ES_RegCont_Name"] != null)
                {
                    model.ES_RegCont_Name = row["ES_RegCont_Name"].ToString();
                }
                if (row["ES_RegCont_Price"] != null && row["ES_RegCont_Price"].ToString() != "")
                {
                    model.ES_RegCont_Price = int.Parse(row["ES_RegCont_Price"].ToString());
                }
                if (row["ES_RegCont_Remark"] != null)
                {
                    model.ES_RegCont_Remark = row["ES_RegCont_Remark"].ToString();
                }
                if (row["ES_RegCont_RegType"] != null && row["ES_RegCont_RegType"].ToString() != "")
                {
                    model.ES_RegCont_RegType = int.Parse(row["ES_RegCont_RegType"].ToString());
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
            strSql.Append("select ES_RegCont_ID,ES_RegCont_Name,ES_RegCont_Price,ES_RegCont_Remark,ES_RegCont_RegType ");
            strSql.Append(" FROM ES_RegCont ");
            // strWhere is raw SQL without the word WHERE, for example "ES_RegCont_Price > 100". A
            // null value throws on Trim, so pass "" for no filter.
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
            // When Top is 0 or negative, TOP is left out and every match is returned; Top 10
            // produces "select  top 10 ...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_RegCont_ID,ES_RegCont_Name,ES_RegCont_Price,ES_RegCont_Remark,ES_RegCont_RegType ");
            strSql.Append(" FROM ES_RegCont ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is always appended, so filedOrder must be non-empty, for example
            // "ES_RegCont_Price desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_RegCont ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // With an empty strWhere this counts the whole table.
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
            // orderby is prefixed with "T.", so it must name a column of the table:
            // "ES_RegCont_Name desc" becomes "order by T.ES_RegCont_Name desc". Blank falls back
            // to newest ID first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_RegCont_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_RegCont T ");
            // The filter runs inside the subquery, so row numbers are assigned only to matching
            // rows and start at 1.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN is inclusive, so startIndex 11 and endIndex 20 return the second page of
            // ten. Each row also carries the extra Row column alongside T.*.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
