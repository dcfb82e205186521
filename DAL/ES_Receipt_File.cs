/*
 * Maps rows of the ES_Receipt_File table to oa_manage.Model.ES_Receipt_File objects and back,
 * building one SQL statement per call and passing it to DbHelperSQL. Add, Update, UpdateByID,
 * Delete and GetModel bind their values through typed SqlParameters. DeleteList and the list,
 * count and paging queries instead insert the caller's text directly into IN, WHERE and ORDER BY.
 * GetModel and any caller holding a DataRow share DataRowToModel to turn a result row into a
 * model. The class keeps no state, so its methods can be called in any order on any instance.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Receipt_File
    /// </summary>
    public class ES_Receipt_File
    {
        /// <summary>
        /// The constructor does nothing. Every method builds its own SQL and parameters, so an
        /// instance carries no state between calls.
        /// </summary>
        public ES_Receipt_File()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Receipt_File model)
        {
            // The trailing "select @@IDENTITY" runs in the same batch as the insert. It makes the
            // statement's scalar result the identity value generated for the new row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Receipt_File(");
            strSql.Append("ES_Receipt_File_ReceiptID,ES_Receipt_FileDate,ES_Receipt_FileMoney,ES_Receipt_FileNum,ES_Receipt_FileImg)");
            strSql.Append(" values (");
            strSql.Append("@ES_Receipt_File_ReceiptID,@ES_Receipt_FileDate,@ES_Receipt_FileMoney,@ES_Receipt_FileNum,@ES_Receipt_FileImg)");
            strSql.Append(";select @@IDENTITY");
            // Each entry's position must match the parameters[i] assignments below. Adding a
            // column means extending the column list, the VALUES list, this array and the
            // assignments together.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_File_ReceiptID", SqlDbType.Int,4),
					new SqlParameter("@ES_Receipt_FileDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Receipt_FileMoney", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Receipt_FileNum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_FileImg", SqlDbType.NVarChar,2000)};
            parameters[0].Value = model.ES_Receipt_File_ReceiptID;
            parameters[1].Value = model.ES_Receipt_FileDate;
            parameters[2].Value = model.ES_Receipt_FileMoney;
            parameters[3].Value = model.ES_Receipt_FileNum;
            parameters[4].Value = model.ES_Receipt_FileImg;

            // A null scalar becomes 0. Otherwise the identity value, which SQL Server returns as a
            // numeric, is converted to int. A return of 0 therefore means no id came back.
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
        public bool Update(oa_manage.Model.ES_Receipt_File model)
        {
            // Overwrites all five data columns of the row whose id is model.ES_Receipt_FileID,
            // including ES_Receipt_FileImg. An empty image in the model replaces the stored one
            // here, unlike UpdateByID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Receipt_File set ");
            strSql.Append("ES_Receipt_File_ReceiptID=@ES_Receipt_File_ReceiptID,");
            strSql.Append("ES_Receipt_FileDate=@ES_Receipt_FileDate,");
            strSql.Append("ES_Receipt_FileMoney=@ES_Receipt_FileMoney,");
            strSql.Append("ES_Receipt_FileNum=@ES_Receipt_FileNum,");
            strSql.Append("ES_Receipt_FileImg=@ES_Receipt_FileImg");
            strSql.Append(" where ES_Receipt_FileID=@ES_Receipt_FileID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_File_ReceiptID", SqlDbType.Int,4),
					new SqlParameter("@ES_Receipt_FileDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Receipt_FileMoney", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Receipt_FileNum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_FileImg", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Receipt_FileID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Receipt_File_ReceiptID;
            parameters[1].Value = model.ES_Receipt_FileDate;
            parameters[2].Value = model.ES_Receipt_FileMoney;
            parameters[3].Value = model.ES_Receipt_FileNum;
            parameters[4].Value = model.ES_Receipt_FileImg;
            parameters[5].Value = model.ES_Receipt_FileID;

            // Returns true only when at least one row matched the id. An id with no row gives
            // false rather than an exception.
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
        public bool Delete(int ES_Receipt_FileID)
        {

            // Removes the single row with this id. It returns false when no row had it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Receipt_File ");
            strSql.Append(" where ES_Receipt_FileID=@ES_Receipt_FileID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_FileID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Receipt_FileID;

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
        public bool DeleteList(string ES_Receipt_FileIDlist)
        {
            // The id list is inserted verbatim inside IN (...), so it must be comma-separated
            // integers such as "3,7,12". An empty string yields "in ()", which SQL Server rejects
            // as a syntax error.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Receipt_File ");
            strSql.Append(" where ES_Receipt_FileID in (" + ES_Receipt_FileIDlist + ")  ");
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
        public oa_manage.Model.ES_Receipt_File GetModel(int ES_Receipt_FileID)
        {

            // Reads at most one row and converts it through DataRowToModel. Returns null when no
            // row has the id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_Receipt_FileID,ES_Receipt_File_ReceiptID,ES_Receipt_FileDate,ES_Receipt_FileMoney,ES_Receipt_FileNum,ES_Receipt_FileImg from ES_Receipt_File ");
            strSql.Append(" where ES_Receipt_FileID=@ES_Receipt_FileID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_FileID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Receipt_FileID;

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
        public oa_manage.Model.ES_Receipt_File DataRowToModel(DataRow row)
        {
            // A null row yields a model with default field values rather than null.
            // DBNull.ToString() returns "", so the != "" checks leave the id, money and date
            // fields at their defaults for database NULLs. The two string fields receive "" for
            // NULL.
            oa_manage.Model.ES_Receipt_File model = new oa_manage.Model.ES_Receipt_File();
            if (row != null)
            {
                if (row["ES_Receipt_FileID"] != null && row["ES_Receipt_FileID"].ToString() != "")
                {
                    model.ES_Receipt_FileID = int.Parse(row["ES_Receipt_FileID"].ToString());
                }
                if (row["ES_Receipt_File_ReceiptID"] != null && row["ES_Receipt_File_ReceiptID"].ToString() != "")
                {
                    model.ES_Receipt_File_ReceiptID = int.Parse(row["ES_Receipt_File_ReceiptID"].ToString());
                }
                if (row["ES_Receipt_FileDate"] != null && row["ES_Receipt_FileDate"].ToString() != "")
                {
                    // The date is converted to text and parsed back with the current culture.
                    model.ES_Receipt_FileDate = DateTime.Parse(row["ES_Receipt_FileDate"].ToString());
                }
                if (row["ES_Receipt_FileMoney"] != null && row["ES_Receipt_FileMoney"].ToString() != "")
                {
                    model.ES_Receipt_FileMoney = decimal.Parse(row["ES_Receipt_FileMoney"].ToString());
                }
                if (row["ES_Receipt_FileNum"] != null)
                {
                    model.ES_Receipt_FileNum = row["ES_Receipt_FileNum"].ToString();
                }
                if (row["ES_Receipt_FileImg"] != null)
                {
                    model.ES_Receipt_FileImg = row["ES_Receipt_FileImg"].ToString();
                }
            }
            return model;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended after WHERE as-is and must be a complete SQL condition without
            // the keyword. An empty or whitespace-only string means no filter. A null string
            // throws NullReferenceException from Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_Receipt_FileID,ES_Receipt_File_ReceiptID,ES_Receipt_FileDate,ES_Receipt_FileMoney,ES_Receipt_FileNum,ES_Receipt_FileImg ");
            strSql.Append(" FROM ES_Receipt_File ");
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
            // A Top of 0 or less omits TOP and returns every matching row; Top=5 gives "select
            // top 5 ...". filedOrder follows ORDER BY verbatim and is skipped when blank.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_Receipt_FileID,ES_Receipt_File_ReceiptID,ES_Receipt_FileDate,ES_Receipt_FileMoney,ES_Receipt_FileNum,ES_Receipt_FileImg ");
            strSql.Append(" FROM ES_Receipt_File ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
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
            // count(1) counts the rows that match strWhere. A null scalar is reported as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Receipt_File ");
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
            // Numbers the filtered rows with ROW_NUMBER in the requested order and keeps those
            // numbered startIndex through endIndex inclusive. Numbering starts at 1, so page 3
            // with 10 rows per page is startIndex 21, endIndex 30.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with "T.", so it must begin with a column of the table. For
            // example, "ES_Receipt_FileDate desc" becomes "order by T.ES_Receipt_FileDate desc". A
            // blank value orders by newest id first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_Receipt_FileID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Receipt_File T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Each returned row carries the extra Row column alongside every table column selected
            // by T.*.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 更新一条数据（金额、票号、日期；未上传新图片时保留原图片）
        /// </summary>
        public bool UpdateByID(oa_manage.Model.ES_Receipt_File model)
        {
            // A null or empty image path leaves ES_Receipt_FileImg out of the SET list, so the
            // stored image stays. ES_Receipt_File_ReceiptID is never changed by this method.
            bool hasImg = !string.IsNullOrEmpty(model.ES_Receipt_FileImg);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Receipt_File set ");
            strSql.Append("ES_Receipt_FileMoney=@ES_Receipt_FileMoney,");
            strSql.Append("ES_Receipt_FileNum=@ES_Receipt_FileNum,");
            strSql.Append("ES_Receipt_FileDate=@ES_Receipt_FileDate");
            if (hasImg)
            {
                strSql.Append(",ES_Receipt_FileImg=@ES_Receipt_FileImg");
            }
            strSql.Append(" where ES_Receipt_FileID=@ES_Receipt_FileID ");
            // @ES_Receipt_FileImg is always in the array, even when hasImg is false and the SQL
            // text does not reference it.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_FileMoney", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Receipt_FileNum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_FileDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Receipt_FileImg", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Receipt_FileID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Receipt_FileMoney;
            parameters[1].Value = model.ES_Receipt_FileNum;
            parameters[2].Value = model.ES_Receipt_FileDate;
            parameters[3].Value = model.ES_Receipt_FileImg;
            parameters[4].Value = model.ES_Receipt_FileID;

            // True when at least one row with model.ES_Receipt_FileID was updated.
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
