/*
 * Maps rows of the ES_FileType table to oa_manage.Model.ES_FileType objects and back. Each method
 * builds one SQL statement in a StringBuilder and hands it to DbHelperSQL. Insert, update, delete
 * and single-row fetch bind their values through SqlParameter arrays. The list, count and paging
 * methods append caller-supplied filter and ordering text directly into the statement. GetModel
 * passes its fetched row to DataRowToModel, which callers can also apply to rows of the DataSets
 * the list methods return; nothing is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_FileType
    /// </summary>
    public class ES_FileType
    {
        public ES_FileType()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_FileType model)
        {
            // Batches the insert with a select of @@IDENTITY, so one round trip through GetSingle
            // returns the key generated for the new row; ES_FileTypeID itself is not in the insert
            // list.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_FileType(");
            strSql.Append("ES_FileType_Name,ES_FileType_Price,ES_FileType_Sort,ES_FileType_Del)");
            strSql.Append(" values (");
            strSql.Append("@ES_FileType_Name,@ES_FileType_Price,@ES_FileType_Sort,@ES_FileType_Del)");
            strSql.Append(";select @@IDENTITY");
            // The array order must match the index assignments below: index 0 is the name, up to
            // 255 characters, and indexes 1 to 3 are the integer price, sort and delete-flag
            // columns.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_FileType_Name", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_FileType_Price", SqlDbType.Int,4),
					new SqlParameter("@ES_FileType_Sort", SqlDbType.Int,4),
					new SqlParameter("@ES_FileType_Del", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_FileType_Name;
            parameters[1].Value = model.ES_FileType_Price;
            parameters[2].Value = model.ES_FileType_Sort;
            parameters[3].Value = model.ES_FileType_Del;

            // GetSingle yields the value of the select @@IDENTITY; a null result becomes 0, so
            // callers read 0 as no id obtained, and any other value is converted, e.g. a returned
            // decimal 42 gives 42.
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
        public bool Update(oa_manage.Model.ES_FileType model)
        {
            // Overwrites every column but the key for the row matched by model.ES_FileTypeID, so
            // model fields left unset write their defaults (0 for the ints) over the stored
            // values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_FileType set ");
            strSql.Append("ES_FileType_Name=@ES_FileType_Name,");
            strSql.Append("ES_FileType_Price=@ES_FileType_Price,");
            strSql.Append("ES_FileType_Sort=@ES_FileType_Sort,");
            strSql.Append("ES_FileType_Del=@ES_FileType_Del");
            strSql.Append(" where ES_FileTypeID=@ES_FileTypeID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_FileType_Name", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_FileType_Price", SqlDbType.Int,4),
					new SqlParameter("@ES_FileType_Sort", SqlDbType.Int,4),
					new SqlParameter("@ES_FileType_Del", SqlDbType.Int,4),
					new SqlParameter("@ES_FileTypeID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_FileType_Name;
            parameters[1].Value = model.ES_FileType_Price;
            parameters[2].Value = model.ES_FileType_Sort;
            parameters[3].Value = model.ES_FileType_Del;
            parameters[4].Value = model.ES_FileTypeID;

            // The affected-row count decides the result: 1 for a matching id gives true, and 0
            // when no row has that id gives false.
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
        public bool Delete(int ES_FileTypeID)
        {

            // Removes the row outright; the ES_FileType_Del column is neither read nor set here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_FileType ");
            strSql.Append(" where ES_FileTypeID=@ES_FileTypeID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_FileTypeID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_FileTypeID;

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
        public oa_manage.Model.ES_FileType GetModel(int ES_FileTypeID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 caps the result at one row, and an empty result makes GetModel return null
            // rather than an empty model.
            strSql.Append("select  top 1 ES_FileTypeID,ES_FileType_Name,ES_FileType_Price,ES_FileType_Sort,ES_FileType_Del from ES_FileType ");
            strSql.Append(" where ES_FileTypeID=@ES_FileTypeID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_FileTypeID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_FileTypeID;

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
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_FileType DataRowToModel(DataRow row)
        {
            oa_manage.Model.ES_FileType model = new oa_manage.Model.ES_FileType();
            // A null row yields a model holding only default values instead of throwing.
            if (row != null)
            {
                // SQL NULL arrives as DBNull.Value, never as C# null, and DBNull.ToString() is the
                // empty string, so the != "" test is what skips NULLs before int.Parse and leaves
                // the field at its default.
                if (row["ES_FileTypeID"] != null && row["ES_FileTypeID"].ToString() != "")
                {
                    model.ES_FileTypeID = int.Parse(row["ES_FileTypeID"].ToString());
                }
                if (row["ES_FileType_Name"] != null)
                {
                    // The name has no empty check, so a NULL name becomes an empty string.
                    model.ES_FileType_Name = row["ES_FileType_Name"].ToString();
                }
                if (row["ES_FileType_Price"] != null && row["ES_FileType_Price"].ToString() != "")
                {
                    model.ES_FileType_Price = int.Parse(row["ES_FileType_Price"].ToString());
                }
                if (row["ES_FileType_Sort"] != null && row["ES_FileType_Sort"].ToString() != "")
                {
                    model.ES_FileType_Sort = int.Parse(row["ES_FileType_Sort"].ToString());
                }
                if (row["ES_FileType_Del"] != null && row["ES_FileType_Del"].ToString() != "")
                {
                    model.ES_FileType_Del = int.Parse(row["ES_FileType_Del"].ToString());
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
            strSql.Append("select ES_FileTypeID,ES_FileType_Name,ES_FileType_Price,ES_FileType_Sort,ES_FileType_Del ");
            strSql.Append(" FROM ES_FileType ");
            // strWhere is raw SQL placed after where, e.g. "ES_FileType_Del=0"; a blank string
            // means no filter, and null makes Trim throw, so callers pass "" for all rows.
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
            // A Top of 0 or less omits the TOP clause and returns every matching row; Top 5 gives
            // "select  top 5 ES_FileTypeID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_FileTypeID,ES_FileType_Name,ES_FileType_Price,ES_FileType_Sort,ES_FileType_Del ");
            strSql.Append(" FROM ES_FileType ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A blank filedOrder drops the order by clause, leaving the row order unspecified.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the rows that pass the same raw strWhere filter the list and paging methods
            // use, so it pairs with GetListByPage to work out page totals.
            strSql.Append("select count(1) FROM ES_FileType ");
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
            // Rows are numbered 1, 2, 3 and so on in the chosen order, after the inner WHERE has
            // filtered them, so the numbers refer only to the filtered set.
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby gets the alias prefix T., so it must start with a column name:
                // "ES_FileType_Sort asc" becomes "order by T.ES_FileType_Sort asc". A blank value
                // falls back to the highest id first, and null makes Trim throw.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_FileTypeID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_FileType T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // between is inclusive at both ends, so page 3 with 10 rows per page needs startIndex
            // 21 and endIndex 30; each returned row also carries the extra Row column.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
