/*
 * Stores sales figures in ES_Performance and reads them back as Model.ES_Performance entities or
 * DataSets. Each row holds a user ID, a year and month, an amount, a pack number and a second user
 * ID. GetModel hands its row to DataRowToModel, which can equally map rows from the DataSets of
 * GetList or GetListByPage. GetRecordCount and GetListByPage take the same raw filter text, so a
 * caller can count matches and then fetch one numbered page. UpdateByYearAndMonth finds rows by
 * year, month and user instead of by ID. The remaining extension queries list distinct years and
 * users and total the amount or pack number for a year, either for one user or for all.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Performance
    /// </summary>
    public class ES_Performance
    {
        public ES_Performance()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_Performance_ID)
        {
            // count(1) counts rows with this ID, and DbHelperSQL.Exists turns the count into the
            // bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Performance");
            strSql.Append(" where ES_Performance_ID=@ES_Performance_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Performance_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Performance_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Performance model)
        {
            // ES_Performance_ID is not inserted. The database assigns it, and @@IDENTITY in the
            // same batch reads it back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Performance(");
            strSql.Append("ES_Performance_UserID,ES_Performance_Year,ES_Performance_Month,ES_Performance_Amount,ES_Performance_PackNum,ES_Performance_RewUserID)");
            strSql.Append(" values (");
            strSql.Append("@ES_Performance_UserID,@ES_Performance_Year,@ES_Performance_Month,@ES_Performance_Amount,@ES_Performance_PackNum,@ES_Performance_RewUserID)");
            strSql.Append(";select @@IDENTITY");
            // Amount is bound as Decimal; the other five values are Int.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Performance_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_Year", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_Month", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_Amount", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Performance_PackNum", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_RewUserID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Performance_UserID;
            parameters[1].Value = model.ES_Performance_Year;
            parameters[2].Value = model.ES_Performance_Month;
            parameters[3].Value = model.ES_Performance_Amount;
            parameters[4].Value = model.ES_Performance_PackNum;
            parameters[5].Value = model.ES_Performance_RewUserID;

            // Convert.ToInt32 converts the numeric identity, and 0 stands for a null result from
            // the helper.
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
        public bool Update(oa_manage.Model.ES_Performance model)
        {
            // Every column except the ID is overwritten. This includes the year, month and user
            // that UpdateByYearAndMonth uses to locate rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Performance set ");
            strSql.Append("ES_Performance_UserID=@ES_Performance_UserID,");
            strSql.Append("ES_Performance_Year=@ES_Performance_Year,");
            strSql.Append("ES_Performance_Month=@ES_Performance_Month,");
            strSql.Append("ES_Performance_Amount=@ES_Performance_Amount,");
            strSql.Append("ES_Performance_PackNum=@ES_Performance_PackNum,");
            strSql.Append("ES_Performance_RewUserID=@ES_Performance_RewUserID");
            strSql.Append(" where ES_Performance_ID=@ES_Performance_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Performance_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_Year", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_Month", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_Amount", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Performance_PackNum", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_RewUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Performance_UserID;
            parameters[1].Value = model.ES_Performance_Year;
            parameters[2].Value = model.ES_Performance_Month;
            parameters[3].Value = model.ES_Performance_Amount;
            parameters[4].Value = model.ES_Performance_PackNum;
            parameters[5].Value = model.ES_Performance_RewUserID;
            parameters[6].Value = model.ES_Performance_ID;

            // false when no row has this ES_Performance_ID.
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
        public bool Delete(int ES_Performance_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Performance ");
            strSql.Append(" where ES_Performance_ID=@ES_Performance_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Performance_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Performance_ID;

            // false when no row with this ID existed, so nothing was deleted.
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
        public oa_manage.Model.ES_Performance GetModel(int ES_Performance_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_Performance_ID,ES_Performance_UserID,ES_Performance_Year,ES_Performance_Month,ES_Performance_Amount,ES_Performance_PackNum,ES_Performance_RewUserID from ES_Performance ");
            strSql.Append(" where ES_Performance_ID=@ES_Performance_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Performance_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Performance_ID;

            // Reads at most one row and leaves the mapping to DataRowToModel. No row gives null.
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
        public oa_manage.Model.ES_Performance DataRowToModel(DataRow row)
        {
            // A null row gives back a new model with every field at its default rather than null.
            oa_manage.Model.ES_Performance model = new oa_manage.Model.ES_Performance();
            if (row != null)
            {
                // DBNull.Value passes the != null test but gives "" from ToString. The second test
                // therefore skips NULL columns, leaving each numeric field at 0.
                if (row["ES_Performance_ID"] != null && row["ES_Performance_ID"].ToString() != "")
                {
                    model.ES_Performance_ID = int.Parse(row["ES_Performance_ID"].ToString());
                }
                if (row["ES_Performance_UserID"] != null && row["ES_Performance_UserID"].ToString() != "")
                {
                    model.ES_Performance_UserID = int.Parse(row["ES_Performance_UserID"].ToString());
                }
                if (row["ES_Performance_Year"] != null && row["ES_Performance_Year"].ToString() != "")
                {
                    model.ES_Performance_Year = int.Parse(row["ES_Performance_Year"].ToString());
                }
                if (row["ES_Performance_Month"] != null && row["ES_Performance_Month"].ToString() != "")
                {
                    model.ES_Performance_Month = int.Parse(row["ES_Performance_Month"].ToString());
                }
                if (row["ES_Performance_Amount"] != null && row["ES_Performance_Amount"].ToString() != "")
                {
                    // Amount is parsed as decimal, unlike the integer columns, so fractional
                    // amounts survive the round trip through ToString.
                    model.ES_Performance_Amount = decimal.Parse(row["ES_Performance_Amount"].ToString());
                }
                if (row["ES_Performance_PackNum"] != null && row["ES_Performance_PackNum"].ToString() != "")
                {
                    model.ES_Performance_PackNum = int.Parse(row["ES_Performance_PackNum"].ToString());
                }
                if (row["ES_Performance_RewUserID"] != null && row["ES_Performance_RewUserID"].ToString() != "")
                {
                    model.ES_Performance_RewUserID = int.Parse(row["ES_Performance_RewUserID"].ToString());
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
            strSql.Append("select ES_Performance_ID,ES_Performance_UserID,ES_Performance_Year,ES_Performance_Month,ES_Performance_Amount,ES_Performance_PackNum,ES_Performance_RewUserID ");
            strSql.Append(" FROM ES_Performance ");
            // strWhere must be non-null. "" returns every row, and other text follows "where"
            // unchanged.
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
            if (Top > 0)
            {
                // A Top of 0 or less drops the TOP clause. Top = 12 returns at most twelve rows.
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_Performance_ID,ES_Performance_UserID,ES_Performance_Year,ES_Performance_Month,ES_Performance_Amount,ES_Performance_PackNum,ES_Performance_RewUserID ");
            strSql.Append(" FROM ES_Performance ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Unlike the other GetList methods in these classes, a blank filedOrder is accepted
            // here and skips ORDER BY. Row order is then left to the database.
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
            strSql.Append("select count(1) FROM ES_Performance ");
            // Uses the same filter rules as GetList, so the count matches the rows that
            // GetList(strWhere) or GetListByPage would cover with the same text.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The count result is converted to int, and a null from the helper gives 0.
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
            // orderby is prefixed with "T.", so it must start with a column of ES_Performance. For
            // example, "ES_Performance_Year desc" becomes "order by T.ES_Performance_Year desc".
            // Trim is called first, so a null orderby throws and "" selects the default.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // The default order puts the highest ID first.
                strSql.Append("order by T.ES_Performance_ID desc");
            }
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
            // keeps only a window of them. Each returned row also carries the extra Row column.
            strSql.Append(")AS Row, T.*  from ES_Performance T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // between is inclusive on both ends. startIndex 11 and endIndex 20 return rows 11
            // through 20, the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 指定月份更新出口量、进口量（按年、月、销售人员定位）
        /// </summary>
        public bool UpdateByYearAndMonth(oa_manage.Model.ES_Performance model)
        {
            // Changes only the amount, pack number and RewUserID. Year, month and user are the
            // lookup keys and keep their values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Performance set ");
            strSql.Append("ES_Performance_Amount=@ES_Performance_Amount,");
            strSql.Append("ES_Performance_PackNum=@ES_Performance_PackNum,");
            strSql.Append("ES_Performance_RewUserID=@ES_Performance_RewUserID");
            // If several rows share the same year, month and user, all of them receive the same
            // new values.
            strSql.Append(" where ES_Performance_Year=@ES_Performance_Year and ES_Performance_Month=@ES_Performance_Month and ES_Performance_UserID=@ES_Performance_UserID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Performance_Amount", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Performance_PackNum", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_RewUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_Year", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_Month", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_UserID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Performance_Amount;
            parameters[1].Value = model.ES_Performance_PackNum;
            parameters[2].Value = model.ES_Performance_RewUserID;
            parameters[3].Value = model.ES_Performance_Year;
            parameters[4].Value = model.ES_Performance_Month;
            parameters[5].Value = model.ES_Performance_UserID;

            // false when no row matches that year, month and user combination.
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
        /// 获得有业绩记录的所有年份（不重复，按年升序）
        /// </summary>
        public DataSet GetListByYear(string strWhere)
        {
            // Returns each year once in ascending order, leaving out rows whose year is NULL.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select distinct ES_Performance_Year ");
            strSql.Append(" FROM ES_Performance ");
            strSql.Append(" where ES_Performance_Year is not null ");
            // The WHERE is already present, so the extra filter is joined with "and". For example,
            // "ES_Performance_UserID=3" gives "... is not null  and ES_Performance_UserID=3".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by ES_Performance_Year");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 计算某年指定销售的全年出口量（userid为0时为全部销售）
        /// </summary>
        public int GetCountByYear(int yearname, int userid)
        {
            StringBuilder strSql = new StringBuilder();
            // coalesce turns the NULL that SUM yields over no rows into 0, so a year without
            // records returns 0.
            strSql.Append("select coalesce(sum(ES_Performance_Amount),0) FROM ES_Performance ");
            strSql.Append(" where ES_Performance_Year=@ES_Performance_Year ");
            // A userid of 0 adds no user condition and totals all users. The user parameter is
            // bound in both cases but is only referenced when userid is not 0.
            if (userid != 0)
            {
                strSql.Append(" and ES_Performance_UserID=@ES_Performance_UserID ");
            }
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Performance_Year", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_UserID", SqlDbType.Int,4)};
            parameters[0].Value = yearname;
            parameters[1].Value = userid;
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // The decimal total is converted with Convert.ToInt32, which rounds to the nearest
                // integer with ties going to the even one. For example, 1500.5 returns 1500 and
                // 1501.5 returns 1502, and a total beyond the Int32 range throws
                // OverflowException.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 计算某年指定销售的全年进口量（userid为0时为全部销售）
        /// </summary>
        public int GetCountByPackNum(int yearname, int userid)
        {
            StringBuilder strSql = new StringBuilder();
            // Works like GetCountByYear but totals PackNum; coalesce again gives 0 for a year with
            // no rows.
            strSql.Append("select coalesce(sum(ES_Performance_PackNum),0) FROM ES_Performance ");
            strSql.Append(" where ES_Performance_Year=@ES_Performance_Year ");
            // A userid of 0 leaves out the user condition, so every user's pack numbers are
            // summed.
            if (userid != 0)
            {
                strSql.Append(" and ES_Performance_UserID=@ES_Performance_UserID ");
            }
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Performance_Year", SqlDbType.Int,4),
					new SqlParameter("@ES_Performance_UserID", SqlDbType.Int,4)};
            parameters[0].Value = yearname;
            parameters[1].Value = userid;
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
        /// 获得有业绩记录的所有销售人员ID（不重复）
        /// </summary>
        public DataSet GetListByUserid(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns each user ID once in ascending order, leaving out NULL IDs.
            strSql.Append("select distinct ES_Performance_UserID ");
            strSql.Append(" FROM ES_Performance ");
            strSql.Append(" where ES_Performance_UserID is not null ");
            if (strWhere.Trim() != "")
            {
                // The filter is joined with "and" because the WHERE already exists. For example,
                // "ES_Performance_Amount>0" lists only users with a positive amount.
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by ES_Performance_UserID");
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  ExtensionMethod
    }
}
