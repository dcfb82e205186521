/*
 * Maps rows of the ES_PlayMoney_Bank table to and from oa_manage.Model.ES_PlayMoney_Bank objects.
 * Each method builds SQL text in a StringBuilder and passes it, with a SqlParameter array where
 * one is used, to the static DbHelperSQL helper. Single-record methods key on ES_PlayMoney_BankID.
 * The list, count and page methods append caller-built where and order fragments to the statement
 * as they are. GetModel fetches one row and converts it through DataRowToModel. The extension
 * methods search joined records, rewrite a subset of columns, and set ES_PlayMoney_BankFlag to 1
 * or 0 for one or many IDs.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_PlayMoney_Bank
    /// </summary>
    public class ES_PlayMoney_Bank
    {
        /// <summary>
        /// The class declares no fields, so instances carry no state between calls and construction
        /// does nothing.
        /// </summary>
        public ES_PlayMoney_Bank()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_PlayMoney_BankID)
        {
            // count(1) over the key column yields 0 or a positive count, and DbHelperSQL.Exists
            // turns that scalar into the boolean returned here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_PlayMoney_Bank");
            strSql.Append(" where ES_PlayMoney_BankID=@ES_PlayMoney_BankID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_BankID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_PlayMoney_BankID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_PlayMoney_Bank model)
        {
            // The insert list leaves out ES_PlayMoney_BankID, so the server assigns the key as an
            // identity value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_PlayMoney_Bank(");
            strSql.Append("ES_PlayMoney_AccountID,ES_PlayMoney_BankReginfoID,ES_PlayMoney_BankNum,ES_PlayMoney_BankDate,ES_PlayMoney_BankName,ES_PlayMoney_BankAccount,ES_PlayMoney_BankInfo,ES_PlayMoney_BankCount,ES_PlayMoney_BankUserID,ES_PlayMoney_BankInputDate,ES_PlayMoney_BankInputCount,ES_PlayMoney_BankFile,ES_PlayMoney_BankFlag)");
            strSql.Append(" values (");
            strSql.Append("@ES_PlayMoney_AccountID,@ES_PlayMoney_BankReginfoID,@ES_PlayMoney_BankNum,@ES_PlayMoney_BankDate,@ES_PlayMoney_BankName,@ES_PlayMoney_BankAccount,@ES_PlayMoney_BankInfo,@ES_PlayMoney_BankCount,@ES_PlayMoney_BankUserID,@ES_PlayMoney_BankInputDate,@ES_PlayMoney_BankInputCount,@ES_PlayMoney_BankFile,@ES_PlayMoney_BankFlag)");
            // The identity query runs in the same batch as the insert, so the scalar read back by
            // GetSingle is the key just generated in this session.
            strSql.Append(";select @@IDENTITY");
            // The order of this array is fixed by the index assignments below, so adding a column
            // means changing the column list, the values list, this array and the assignments
            // together.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_AccountID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_BankReginfoID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_BankNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_PlayMoney_BankDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PlayMoney_BankName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_PlayMoney_BankAccount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_PlayMoney_BankInfo", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PlayMoney_BankCount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_PlayMoney_BankUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_BankInputDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PlayMoney_BankInputCount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_PlayMoney_BankFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PlayMoney_BankFlag", SqlDbType.Int,4)};
            // Every model property is sent as is, so a property left at its default is inserted as
            // that default, not as NULL.
            parameters[0].Value = model.ES_PlayMoney_AccountID;
            parameters[1].Value = model.ES_PlayMoney_BankReginfoID;
            parameters[2].Value = model.ES_PlayMoney_BankNum;
            parameters[3].Value = model.ES_PlayMoney_BankDate;
            parameters[4].Value = model.ES_PlayMoney_BankName;
            parameters[5].Value = model.ES_PlayMoney_BankAccount;
            parameters[6].Value = model.ES_PlayMoney_BankInfo;
            parameters[7].Value = model.ES_PlayMoney_BankCount;
            parameters[8].Value = model.ES_PlayMoney_BankUserID;
            parameters[9].Value = model.ES_PlayMoney_BankInputDate;
            parameters[10].Value = model.ES_PlayMoney_BankInputCount;
            parameters[11].Value = model.ES_PlayMoney_BankFile;
            parameters[12].Value = model.ES_PlayMoney_BankFlag;

            // The scalar from @@IDENTITY is a numeric value; Convert.ToInt32 narrows it, and a key
            // above int.MaxValue would throw OverflowException.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                // A null scalar is reported as 0, which callers can tell apart from a real
                // identity value.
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
        public bool Update(oa_manage.Model.ES_PlayMoney_Bank model)
        {
            // Every column except the key is overwritten from the model, so the caller must load
            // the full record first or the unchanged fields are replaced by model defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_PlayMoney_Bank set ");
            strSql.Append("ES_PlayMoney_AccountID=@ES_PlayMoney_AccountID,");
            strSql.Append("ES_PlayMoney_BankReginfoID=@ES_PlayMoney_BankReginfoID,");
            strSql.Append("ES_PlayMoney_BankNum=@ES_PlayMoney_BankNum,");
            strSql.Append("ES_PlayMoney_BankDate=@ES_PlayMoney_BankDate,");
            strSql.Append("ES_PlayMoney_BankName=@ES_PlayMoney_BankName,");
            strSql.Append("ES_PlayMoney_BankAccount=@ES_PlayMoney_BankAccount,");
            strSql.Append("ES_PlayMoney_BankInfo=@ES_PlayMoney_BankInfo,");
            strSql.Append("ES_PlayMoney_BankCount=@ES_PlayMoney_BankCount,");
            strSql.Append("ES_PlayMoney_BankUserID=@ES_PlayMoney_BankUserID,");
            strSql.Append("ES_PlayMoney_BankInputDate=@ES_PlayMoney_BankInputDate,");
            strSql.Append("ES_PlayMoney_BankInputCount=@ES_PlayMoney_BankInputCount,");
            strSql.Append("ES_PlayMoney_BankFile=@ES_PlayMoney_BankFile,");
            strSql.Append("ES_PlayMoney_BankFlag=@ES_PlayMoney_BankFlag");
            strSql.Append(" where ES_PlayMoney_BankID=@ES_PlayMoney_BankID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_AccountID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_BankReginfoID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_BankNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_PlayMoney_BankDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PlayMoney_BankName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_PlayMoney_BankAccount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_PlayMoney_BankInfo", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PlayMoney_BankCount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_PlayMoney_BankUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_BankInputDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PlayMoney_BankInputCount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_PlayMoney_BankFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PlayMoney_BankFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_BankID", SqlDbType.Int,4)};
            // Indexes 0 to 12 follow the same column order as in Add; index 13 is the key and is
            // used only in the where clause.
            parameters[0].Value = model.ES_PlayMoney_AccountID;
            parameters[1].Value = model.ES_PlayMoney_BankReginfoID;
            parameters[2].Value = model.ES_PlayMoney_BankNum;
            parameters[3].Value = model.ES_PlayMoney_BankDate;
            parameters[4].Value = model.ES_PlayMoney_BankName;
            parameters[5].Value = model.ES_PlayMoney_BankAccount;
            parameters[6].Value = model.ES_PlayMoney_BankInfo;
            parameters[7].Value = model.ES_PlayMoney_BankCount;
            parameters[8].Value = model.ES_PlayMoney_BankUserID;
            parameters[9].Value = model.ES_PlayMoney_BankInputDate;
            parameters[10].Value = model.ES_PlayMoney_BankInputCount;
            parameters[11].Value = model.ES_PlayMoney_BankFile;
            parameters[12].Value = model.ES_PlayMoney_BankFlag;
            parameters[13].Value = model.ES_PlayMoney_BankID;

            // ExecuteSql returns the affected-row count, so false means no row had that ID.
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
        public bool Delete(int ES_PlayMoney_BankID)
        {

            // Removes at most one row, since the where clause matches the single key value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_PlayMoney_Bank ");
            strSql.Append(" where ES_PlayMoney_BankID=@ES_PlayMoney_BankID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_BankID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_PlayMoney_BankID;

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
        public bool DeleteList(string ES_PlayMoney_BankIDlist)
        {
            // The ID list is spliced into the IN clause as text and must already be
            // comma-separated integers, e.g. "3,5,8" gives "in (3,5,8)". An empty string produces
            // "in ()", which SQL Server rejects.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_PlayMoney_Bank ");
            strSql.Append(" where ES_PlayMoney_BankID in (" + ES_PlayMoney_BankIDlist + ")  ");
            // The true result means at least one listed ID matched; it does not confirm that every
            // listed ID was deleted.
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
        public oa_manage.Model.ES_PlayMoney_Bank GetModel(int ES_PlayMoney_BankID)
        {

            // top 1 with a key filter yields zero or one row. The column list matches what
            // DataRowToModel indexes.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_PlayMoney_BankID,ES_PlayMoney_AccountID,ES_PlayMoney_BankReginfoID,ES_PlayMoney_BankNum,ES_PlayMoney_BankDate,ES_PlayMoney_BankName,ES_PlayMoney_BankAccount,ES_PlayMoney_BankInfo,ES_PlayMoney_BankCount,ES_PlayMoney_BankUserID,ES_PlayMoney_BankInputDate,ES_PlayMoney_BankInputCount,ES_PlayMoney_BankFile,ES_PlayMoney_BankFlag from ES_PlayMoney_Bank ");
            strSql.Append(" where ES_PlayMoney_BankID=@ES_PlayMoney_BankID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_BankID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_PlayMoney_BankID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table of the DataSet is read, because the batch holds one select.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                // A missing record gives null rather than an empty model, so callers must check
                // for null.
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_PlayMoney_Bank DataRowToModel(DataRow row)
        {
            // A null row returns an empty model with default values, not null. The indexer throws
            // when a named column is absent, so the row must carry all fourteen columns, as
            // GetModel, both GetList overloads and FindByInfo provide.
            oa_manage.Model.ES_PlayMoney_Bank model = new oa_manage.Model.ES_PlayMoney_Bank();
            if (row != null)
            {
                // DBNull.ToString() gives "", so the empty check skips NULL columns and leaves the
                // model's default rather than failing in int.Parse.
                if (row["ES_PlayMoney_BankID"] != null && row["ES_PlayMoney_BankID"].ToString() != "")
                {
                    model.ES_PlayMoney_BankID = int.Parse(row["ES_PlayMoney_BankID"].ToString());
                }
                if (row["ES_PlayMoney_AccountID"] != null && row["ES_PlayMoney_AccountID"].ToString() != "")
                {
                    model.ES_PlayMoney_AccountID = int.Parse(row["ES_PlayMoney_AccountID"].ToString());
                }
                if (row["ES_PlayMoney_BankReginfoID"] != null && row["ES_PlayMoney_BankReginfoID"].ToString() != "")
                {
                    model.ES_PlayMoney_BankReginfoID = int.Parse(row["ES_PlayMoney_BankReginfoID"].ToString());
                }
                if (row["ES_PlayMoney_BankNum"] != null && row["ES_PlayMoney_BankNum"].ToString() != "")
                {
                    // The decimal goes through its text form and is parsed back under the same
                    // current culture, which keeps the value.
                    model.ES_PlayMoney_BankNum = decimal.Parse(row["ES_PlayMoney_BankNum"].ToString());
                }
                if (row["ES_PlayMoney_BankDate"] != null && row["ES_PlayMoney_BankDate"].ToString() != "")
                {
                    // A NULL date is skipped by the same empty-text check and leaves the model's
                    // DateTime default.
                    model.ES_PlayMoney_BankDate = DateTime.Parse(row["ES_PlayMoney_BankDate"].ToString());
                }
                // String columns only have the null check, so a NULL value becomes "" rather than
                // null.
                if (row["ES_PlayMoney_BankName"] != null)
                {
                    model.ES_PlayMoney_BankName = row["ES_PlayMoney_BankName"].ToString();
                }
                if (row["ES_PlayMoney_BankAccount"] != null)
                {
                    model.ES_PlayMoney_BankAccount = row["ES_PlayMoney_BankAccount"].ToString();
                }
                if (row["ES_PlayMoney_BankInfo"] != null)
                {
                    model.ES_PlayMoney_BankInfo = row["ES_PlayMoney_BankInfo"].ToString();
                }
                if (row["ES_PlayMoney_BankCount"] != null)
                {
                    model.ES_PlayMoney_BankCount = row["ES_PlayMoney_BankCount"].ToString();
                }
                if (row["ES_PlayMoney_BankUserID"] != null && row["ES_PlayMoney_BankUserID"].ToString() != "")
                {
                    model.ES_PlayMoney_BankUserID = int.Parse(row["ES_PlayMoney_BankUserID"].ToString());
                }
                if (row["ES_PlayMoney_BankInputDate"] != null && row["ES_PlayMoney_BankInputDate"].ToString() != "")
                {
                    // The input date is parsed from the text form produced by DataRow.ToString,
                    // like BankDate above.
                    model.ES_PlayMoney_BankInputDate = DateTime.Parse(row["ES_PlayMoney_BankInputDate"].ToString());
                }
                if (row["ES_PlayMoney_BankInputCount"] != null)
                {
                    model.ES_PlayMoney_BankInputCount = row["ES_PlayMoney_BankInputCount"].ToString();
                }
                if (row["ES_PlayMoney_BankFile"] != null)
                {
                    model.ES_PlayMoney_BankFile = row["ES_PlayMoney_BankFile"].ToString();
                }
                if (row["ES_PlayMoney_BankFlag"] != null && row["ES_PlayMoney_BankFlag"].ToString() != "")
                {
                    // The flag is parsed as an int; elsewhere in this class it is set to 1 or 0,
                    // and FindByInfo treats 2 as no filter.
                    model.ES_PlayMoney_BankFlag = int.Parse(row["ES_PlayMoney_BankFlag"].ToString());
                }
            }
            return model;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended after " where " without change, so it must be a valid SQL
            // condition. Whitespace means no filter, and null throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_PlayMoney_BankID,ES_PlayMoney_AccountID,ES_PlayMoney_BankReginfoID,ES_PlayMoney_BankNum,ES_PlayMoney_BankDate,ES_PlayMoney_BankName,ES_PlayMoney_BankAccount,ES_PlayMoney_BankInfo,ES_PlayMoney_BankCount,ES_PlayMoney_BankUserID,ES_PlayMoney_BankInputDate,ES_PlayMoney_BankInputCount,ES_PlayMoney_BankFile,ES_PlayMoney_BankFlag ");
            strSql.Append(" FROM ES_PlayMoney_Bank ");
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
            // Top of zero or less omits the TOP clause and returns all matching rows. For example,
            // 10 gives "select  top 10" followed by the column list.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_PlayMoney_BankID,ES_PlayMoney_AccountID,ES_PlayMoney_BankReginfoID,ES_PlayMoney_BankNum,ES_PlayMoney_BankDate,ES_PlayMoney_BankName,ES_PlayMoney_BankAccount,ES_PlayMoney_BankInfo,ES_PlayMoney_BankCount,ES_PlayMoney_BankUserID,ES_PlayMoney_BankInputDate,ES_PlayMoney_BankInputCount,ES_PlayMoney_BankFile,ES_PlayMoney_BankFlag ");
            strSql.Append(" FROM ES_PlayMoney_Bank ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended after "order by" as written; an empty value leaves row order
            // to the server.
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
            // The same where rules as GetList apply, so a count and a list built from one strWhere
            // describe the same rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_PlayMoney_Bank ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                // A null scalar is reported as 0.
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
            // Rows are numbered from 1 by ROW_NUMBER, and BETWEEN includes both ends. For example,
            // page 2 with 20 rows per page needs startIndex 21 and endIndex 40.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets the prefix "T.", so it must start with a column of this table. For
            // example, "ES_PlayMoney_BankDate desc" becomes "order by T.ES_PlayMoney_BankDate
            // desc". Only the first term is prefixed. Without an orderby, the newest IDs come
            // first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_PlayMoney_BankID desc");
            }
            // The result carries an extra Row column ahead of all table columns; DataRowToModel
            // ignores it.
            strSql.Append(")AS Row, T.*  from ES_PlayMoney_Bank T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter is applied inside the subquery, so numbering counts only the matching
                // rows and pages stay contiguous.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 绑定查询
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // The given text is passed straight to the helper; the caller writes the whole
            // statement.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 查询备案编号和收费日期（金额、转款日期、进账状态 2为不限、收款账户 0为不限）
        /// </summary>
        public DataSet FindByInfo(string binknum, string binkdate, int flag, int binktype)
        {
            // The where clause joins users and accounts as inner joins, so records whose user ID
            // or account ID has no match are left out. The result adds the user's
            // ManageUser_ChinaName and the account's Account_ShowName.
            decimal num;
            DateTime bdate;
            // An amount of only whitespace counts as absent, so no amount filter is added.
            bool hasNum = !string.IsNullOrEmpty(binknum) && binknum.Trim() != "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select b.ES_PlayMoney_BankID,b.ES_PlayMoney_AccountID,b.ES_PlayMoney_BankReginfoID,b.ES_PlayMoney_BankNum,b.ES_PlayMoney_BankDate,b.ES_PlayMoney_BankName,b.ES_PlayMoney_BankAccount,b.ES_PlayMoney_BankInfo,b.ES_PlayMoney_BankCount,b.ES_PlayMoney_BankUserID,b.ES_PlayMoney_BankInputDate,b.ES_PlayMoney_BankInputCount,b.ES_PlayMoney_BankFile,b.ES_PlayMoney_BankFlag,u.ManageUser_ChinaName,a.Account_ShowName ");
            strSql.Append(" FROM ES_PlayMoney_Bank b,ES_ManageUser u,ES_Manage_Account a ");
            strSql.Append(" where b.ES_PlayMoney_BankUserID=u.ManageUser_ID and b.ES_PlayMoney_AccountID=a.Account_ID ");
            if (hasNum)
            {
                // A parsable amount is matched by exact equality against the decimal column.
                if (decimal.TryParse(binknum.Trim(), out num))
                {
                    strSql.Append(" and b.ES_PlayMoney_BankNum=@ES_PlayMoney_BankNum ");
                }
                else
                {
                    // Amount text that does not parse adds a false condition, so the search
                    // returns no rows instead of ignoring the amount.
                    strSql.Append(" and 1=0 ");
                }
            }
            else
            {
                // num needs a value on this path before it is assigned to the parameter below. On
                // the other paths TryParse assigns it, with 0 on failure.
                num = 0;
            }
            if (!string.IsNullOrEmpty(binkdate) && binkdate.Trim() != "")
            {
                // CONVERT style 23 formats the stored date as yyyy-mm-dd, so the time part is
                // ignored and every record on that day matches.
                strSql.Append(" and CONVERT(varchar(10), b.ES_PlayMoney_BankDate, 23)=@ES_PlayMoney_BankDate ");
            }
            // A flag of 2 means any status; any other value is matched exactly, e.g. 0 or 1.
            if (flag != 2)
            {
                strSql.Append(" and b.ES_PlayMoney_BankFlag=@ES_PlayMoney_BankFlag ");
            }
            // An account ID of 0 means every account.
            if (binktype != 0)
            {
                strSql.Append(" and b.ES_PlayMoney_AccountID=@ES_PlayMoney_AccountID ");
            }
            // Ties on the same date are ordered by ID, newest first, so the order is stable.
            strSql.Append(" order by b.ES_PlayMoney_BankDate desc,b.ES_PlayMoney_BankID desc");
            // All four parameters are always supplied, so the array does not depend on which
            // conditions were appended.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_BankNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_PlayMoney_BankDate", SqlDbType.VarChar,10),
					new SqlParameter("@ES_PlayMoney_BankFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_AccountID", SqlDbType.Int,4)};
            parameters[0].Value = num;
            // Date text that DateTime.TryParse accepts under the current culture is rewritten as
            // yyyy-MM-dd to match the style 23 output. Other text is passed through unchanged, and
            // null becomes "". When the date is blank the condition is absent and this value is
            // not used.
            parameters[1].Value = DateTime.TryParse(binkdate, out bdate) ? bdate.ToString("yyyy-MM-dd") : (binkdate ?? "");
            parameters[2].Value = flag;
            parameters[3].Value = binktype;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据（金额、转款日期、收款账户、数量、录入日期、录入人；有上传时更新凭证文件；不改动进账状态）
        /// </summary>
        public bool UpdateBinkInfo(oa_manage.Model.ES_PlayMoney_Bank model)
        {
            // An empty file name leaves the existing voucher file in place, so an edit without a
            // new upload keeps the old one.
            bool hasFile = !string.IsNullOrEmpty(model.ES_PlayMoney_BankFile);
            StringBuilder strSql = new StringBuilder();
            // Only amount, transfer date, account, input count, input date and input user are
            // rewritten. Flag, name, bank account, info, count and ReginfoID keep their stored
            // values.
            strSql.Append("update ES_PlayMoney_Bank set ");
            strSql.Append("ES_PlayMoney_BankNum=@ES_PlayMoney_BankNum,");
            strSql.Append("ES_PlayMoney_BankDate=@ES_PlayMoney_BankDate,");
            strSql.Append("ES_PlayMoney_AccountID=@ES_PlayMoney_AccountID,");
            strSql.Append("ES_PlayMoney_BankInputCount=@ES_PlayMoney_BankInputCount,");
            strSql.Append("ES_PlayMoney_BankInputDate=@ES_PlayMoney_BankInputDate,");
            strSql.Append("ES_PlayMoney_BankUserID=@ES_PlayMoney_BankUserID");
            // The file column is added only when a new file name is present. The parameter is
            // still declared below even when the statement does not reference it.
            if (hasFile)
            {
                strSql.Append(",ES_PlayMoney_BankFile=@ES_PlayMoney_BankFile");
            }
            strSql.Append(" where ES_PlayMoney_BankID=@ES_PlayMoney_BankID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_BankNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_PlayMoney_BankDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PlayMoney_AccountID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_BankInputCount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_PlayMoney_BankInputDate", SqlDbType.DateTime),
					new SqlParameter("@ES_PlayMoney_BankUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_BankFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_PlayMoney_BankID", SqlDbType.Int,4)};
            // The indexes follow this method's own array order, which differs from Add and Update.
            parameters[0].Value = model.ES_PlayMoney_BankNum;
            parameters[1].Value = model.ES_PlayMoney_BankDate;
            parameters[2].Value = model.ES_PlayMoney_AccountID;
            parameters[3].Value = model.ES_PlayMoney_BankInputCount;
            parameters[4].Value = model.ES_PlayMoney_BankInputDate;
            parameters[5].Value = model.ES_PlayMoney_BankUserID;
            parameters[6].Value = model.ES_PlayMoney_BankFile;
            parameters[7].Value = model.ES_PlayMoney_BankID;

            // False means no row matched model.ES_PlayMoney_BankID.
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
        /// 修改未入账收费进账单的Regid：把进账单ID列表（'1','2'）标记为已使用完
        /// </summary>
        public bool UpdateBinkRegid(string binkid)
        {
            // A null or blank list returns false without running a query, avoiding an empty IN
            // clause.
            if (string.IsNullOrEmpty(binkid) || binkid.Trim() == "")
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_PlayMoney_Bank set ");
            // Flag 1 is the value FindByInfo can select with flag 1; UpdateRewidByRegid sets it
            // back to 0.
            strSql.Append("ES_PlayMoney_BankFlag=1");
            // The caller's list text is placed in the IN clause as is. For example, "'1','2'"
            // gives "in ('1','2')", and SQL Server converts those strings to match the int key.
            strSql.Append(" where ES_PlayMoney_BankID in (" + binkid + ")  ");
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString());
            // True means at least one listed row was updated.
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
        /// 根据regid更改备案状态：参数为进账单ID（ES_PlayMoney_Bank_RegInfo_BinkID），把该进账单恢复为未使用完
        /// </summary>
        public bool UpdateRewidByRegid(int rewid)
        {
            // The argument is matched against ES_PlayMoney_BankID, and only that one row has its
            // flag reset to 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_PlayMoney_Bank set ");
            strSql.Append("ES_PlayMoney_BankFlag=0");
            strSql.Append(" where ES_PlayMoney_BankID=@ES_PlayMoney_BankID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_BankID", SqlDbType.Int,4)			};
            parameters[0].Value = rewid;

            // False means no row has that ID; a row whose flag was already 0 still counts as
            // affected.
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
