/*
 * Reads and writes rows of the ES_SetMailInfo table through the static DbHelperSQL helper, keeping
 * no fields, so every call builds its own SQL in a fresh StringBuilder. The single-row operations
 * Exists, Add, Update, Delete and GetModel bind typed SqlParameter arrays keyed on
 * ES_SetMailInfo_ID. The list, count, paging and batch-delete methods splice caller-supplied text
 * directly into the statement. GetModel passes its first result row to DataRowToModel, which is
 * public, so callers can map rows from GetList or GetListByPage into models the same way. Add
 * returns the new identity, while Update and Delete report whether any row was affected.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_SetMailInfo
    /// 发件邮箱设置表
    /// </summary>
    public class ES_SetMailInfo
    {
        /// <summary>
        /// Has nothing to initialise, so instances are interchangeable and can be created per call.
        /// </summary>
        public ES_SetMailInfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The key column and table name are passed as plain strings, so renaming either in the
            // schema means editing this call as well.
            return DbHelperSQL.GetMaxID("ES_SetMailInfo_ID", "ES_SetMailInfo");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_SetMailInfo_ID)
        {
            StringBuilder strSql = new StringBuilder();
            // The helper turns this count(1) result into the bool; the ID is bound as a parameter
            // rather than placed in the text.
            strSql.Append("select count(1) from ES_SetMailInfo");
            strSql.Append(" where ES_SetMailInfo_ID=@ES_SetMailInfo_ID ");
            // Size 4 matches the four-byte int; SqlClient ignores Size for fixed-length types such
            // as Int and DateTime.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SetMailInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_SetMailInfo_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_SetMailInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_SetMailInfo(");
            // The column list, the values list and the parameter array below must stay in the same
            // order and use the same names; adding a column means touching all three and the value
            // assignments as well.
            strSql.Append("ES_SetMailInfo_Address,ES_SetMailInfo_Host,ES_SetMailInfo_UserName,ES_SetMailInfo_Pwd,ES_SetMailInfo_ShowName,ES_SetMailInfo_Flag,ES_SetMailInfo_CompName,ES_SetMailInfo_CompAddress,ES_SetMailInfo_LinkName,ES_SetMailInfo_LinkTel,ES_SetMailInfo_LinkPhone,ES_SetMailInfo_URL,ES_SetMailInfo_UserID,ES_SetMailInfo_SetDate)");
            strSql.Append(" values (");
            strSql.Append("@ES_SetMailInfo_Address,@ES_SetMailInfo_Host,@ES_SetMailInfo_UserName,@ES_SetMailInfo_Pwd,@ES_SetMailInfo_ShowName,@ES_SetMailInfo_Flag,@ES_SetMailInfo_CompName,@ES_SetMailInfo_CompAddress,@ES_SetMailInfo_LinkName,@ES_SetMailInfo_LinkTel,@ES_SetMailInfo_LinkPhone,@ES_SetMailInfo_URL,@ES_SetMailInfo_UserID,@ES_SetMailInfo_SetDate)");
            // Sending the insert and the identity select as one batch on one command lets a single
            // call both store the row and read back the identity generated in that session.
            strSql.Append(";select @@IDENTITY");
            // For variable-length types, Size caps what SqlClient sends, so an Address longer than
            // 200 characters is cut to 200 before it reaches the server. VarChar entries are sent
            // as non-Unicode text and NVarChar entries as Unicode.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SetMailInfo_Address", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SetMailInfo_Host", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SetMailInfo_UserName", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SetMailInfo_Pwd", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SetMailInfo_ShowName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_SetMailInfo_Flag", SqlDbType.Int,4),
					new SqlParameter("@ES_SetMailInfo_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_SetMailInfo_CompAddress", SqlDbType.NVarChar,500),
					new SqlParameter("@ES_SetMailInfo_LinkName", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_SetMailInfo_LinkTel", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SetMailInfo_LinkPhone", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SetMailInfo_URL", SqlDbType.VarChar,500),
					new SqlParameter("@ES_SetMailInfo_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_SetMailInfo_SetDate", SqlDbType.DateTime)};
            // Values are assigned by array index, so this order must follow the declarations
            // above; SqlClient matches parameters to the SQL by name, not by position.
            parameters[0].Value = model.ES_SetMailInfo_Address;
            parameters[1].Value = model.ES_SetMailInfo_Host;
            parameters[2].Value = model.ES_SetMailInfo_UserName;
            parameters[3].Value = model.ES_SetMailInfo_Pwd;
            parameters[4].Value = model.ES_SetMailInfo_ShowName;
            parameters[5].Value = model.ES_SetMailInfo_Flag;
            parameters[6].Value = model.ES_SetMailInfo_CompName;
            parameters[7].Value = model.ES_SetMailInfo_CompAddress;
            parameters[8].Value = model.ES_SetMailInfo_LinkName;
            parameters[9].Value = model.ES_SetMailInfo_LinkTel;
            parameters[10].Value = model.ES_SetMailInfo_LinkPhone;
            parameters[11].Value = model.ES_SetMailInfo_URL;
            parameters[12].Value = model.ES_SetMailInfo_UserID;
            parameters[13].Value = model.ES_SetMailInfo_SetDate;

            // @@IDENTITY comes back as a decimal, so Convert.ToInt32 is used rather than a cast; a
            // returned 42M becomes 42, and a null result gives 0.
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
        public bool Update(oa_manage.Model.ES_SetMailInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except the key is overwritten with the model's values. To change one
            // field, a caller should load the full row first, for example through GetModel, or the
            // other columns take whatever the model holds.
            strSql.Append("update ES_SetMailInfo set ");
            strSql.Append("ES_SetMailInfo_Address=@ES_SetMailInfo_Address,");
            strSql.Append("ES_SetMailInfo_Host=@ES_SetMailInfo_Host,");
            strSql.Append("ES_SetMailInfo_UserName=@ES_SetMailInfo_UserName,");
            strSql.Append("ES_SetMailInfo_Pwd=@ES_SetMailInfo_Pwd,");
            strSql.Append("ES_SetMailInfo_ShowName=@ES_SetMailInfo_ShowName,");
            strSql.Append("ES_SetMailInfo_Flag=@ES_SetMailInfo_Flag,");
            strSql.Append("ES_SetMailInfo_CompName=@ES_SetMailInfo_CompName,");
            strSql.Append("ES_SetMailInfo_CompAddress=@ES_SetMailInfo_CompAddress,");
            strSql.Append("ES_SetMailInfo_LinkName=@ES_SetMailInfo_LinkName,");
            strSql.Append("ES_SetMailInfo_LinkTel=@ES_SetMailInfo_LinkTel,");
            strSql.Append("ES_SetMailInfo_LinkPhone=@ES_SetMailInfo_LinkPhone,");
            strSql.Append("ES_SetMailInfo_URL=@ES_SetMailInfo_URL,");
            strSql.Append("ES_SetMailInfo_UserID=@ES_SetMailInfo_UserID,");
            strSql.Append("ES_SetMailInfo_SetDate=@ES_SetMailInfo_SetDate");
            strSql.Append(" where ES_SetMailInfo_ID=@ES_SetMailInfo_ID ");
            // These have the same types and sizes as in Add, plus the key at index 14, which feeds
            // the where clause.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SetMailInfo_Address", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SetMailInfo_Host", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SetMailInfo_UserName", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SetMailInfo_Pwd", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SetMailInfo_ShowName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_SetMailInfo_Flag", SqlDbType.Int,4),
					new SqlParameter("@ES_SetMailInfo_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_SetMailInfo_CompAddress", SqlDbType.NVarChar,500),
					new SqlParameter("@ES_SetMailInfo_LinkName", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_SetMailInfo_LinkTel", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SetMailInfo_LinkPhone", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SetMailInfo_URL", SqlDbType.VarChar,500),
					new SqlParameter("@ES_SetMailInfo_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_SetMailInfo_SetDate", SqlDbType.DateTime),
					new SqlParameter("@ES_SetMailInfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_SetMailInfo_Address;
            parameters[1].Value = model.ES_SetMailInfo_Host;
            parameters[2].Value = model.ES_SetMailInfo_UserName;
            parameters[3].Value = model.ES_SetMailInfo_Pwd;
            parameters[4].Value = model.ES_SetMailInfo_ShowName;
            parameters[5].Value = model.ES_SetMailInfo_Flag;
            parameters[6].Value = model.ES_SetMailInfo_CompName;
            parameters[7].Value = model.ES_SetMailInfo_CompAddress;
            parameters[8].Value = model.ES_SetMailInfo_LinkName;
            parameters[9].Value = model.ES_SetMailInfo_LinkTel;
            parameters[10].Value = model.ES_SetMailInfo_LinkPhone;
            parameters[11].Value = model.ES_SetMailInfo_URL;
            parameters[12].Value = model.ES_SetMailInfo_UserID;
            parameters[13].Value = model.ES_SetMailInfo_SetDate;
            parameters[14].Value = model.ES_SetMailInfo_ID;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // rows > 0 means the key matched. An ID with no row returns false rather than
            // throwing.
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
        public bool Delete(int ES_SetMailInfo_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // Deletes by key with a bound parameter and returns false when no row had that ID.
            strSql.Append("delete from ES_SetMailInfo ");
            strSql.Append(" where ES_SetMailInfo_ID=@ES_SetMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SetMailInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_SetMailInfo_ID;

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
        public bool DeleteList(string ES_SetMailInfo_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_SetMailInfo ");
            // The list is pasted verbatim between the parentheses, so it must already be a
            // comma-separated SQL list. For example, "3,7,12" targets rows 3, 7 and 12. An empty
            // string produces "in ()", which the server rejects.
            strSql.Append(" where ES_SetMailInfo_ID in (" + ES_SetMailInfo_IDlist + ")  ");
            // With no parameters, the overload without a parameter array is used; the result is
            // true if at least one listed ID existed.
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
        public oa_manage.Model.ES_SetMailInfo GetModel(int ES_SetMailInfo_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 limits the result to one row even though the filter is on the key. The column
            // list must include every column that DataRowToModel reads, or its indexer throws
            // ArgumentException.
            strSql.Append("select  top 1 ES_SetMailInfo_ID,ES_SetMailInfo_Address,ES_SetMailInfo_Host,ES_SetMailInfo_UserName,ES_SetMailInfo_Pwd,ES_SetMailInfo_ShowName,ES_SetMailInfo_Flag,ES_SetMailInfo_CompName,ES_SetMailInfo_CompAddress,ES_SetMailInfo_LinkName,ES_SetMailInfo_LinkTel,ES_SetMailInfo_LinkPhone,ES_SetMailInfo_URL,ES_SetMailInfo_UserID,ES_SetMailInfo_SetDate from ES_SetMailInfo ");
            strSql.Append(" where ES_SetMailInfo_ID=@ES_SetMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SetMailInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_SetMailInfo_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only Tables[0] is read. An unknown ID gives null, so callers must check for null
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_SetMailInfo_ID,ES_SetMailInfo_Address,ES_SetMailInfo_Host,ES_SetMailInfo_UserName,ES_SetMailInfo_Pwd,ES_SetMailInfo_ShowName,ES_SetMailInfo_Flag,ES_SetMailInfo_CompName,ES_SetMailInfo_CompAddress,ES_SetMailInfo_LinkName,ES_SetMailInfo_LinkTel,ES_SetMailInfo_LinkPhone,ES_SetMailInfo_URL,ES_SetMailInfo_UserID,ES_SetMailInfo_SetDate ");
            strSql.Append(" FROM ES_SetMailInfo ");
            // strWhere must be non-null because Trim is called on it. A blank value returns the
            // whole table; otherwise the text follows "where" as raw SQL, for example
            // "ES_SetMailInfo_Flag=1".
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
            // A Top of 0 or less leaves out the top clause and returns all matching rows; Top 5
            // yields "select  top 5 ...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_SetMailInfo_ID,ES_SetMailInfo_Address,ES_SetMailInfo_Host,ES_SetMailInfo_UserName,ES_SetMailInfo_Pwd,ES_SetMailInfo_ShowName,ES_SetMailInfo_Flag,ES_SetMailInfo_CompName,ES_SetMailInfo_CompAddress,ES_SetMailInfo_LinkName,ES_SetMailInfo_LinkTel,ES_SetMailInfo_LinkPhone,ES_SetMailInfo_URL,ES_SetMailInfo_UserID,ES_SetMailInfo_SetDate ");
            strSql.Append(" FROM ES_SetMailInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // order by is always appended, so filedOrder must be a non-empty sort expression such
            // as "ES_SetMailInfo_ID desc". An empty value leaves a bare "order by", which the
            // server rejects.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_SetMailInfo DataRowToModel(DataRow row)
        {
            // Any field whose check below fails keeps the default value it has in a new model.
            oa_manage.Model.ES_SetMailInfo model = new oa_manage.Model.ES_SetMailInfo();
            // A database NULL arrives as DBNull.Value, not null, and its ToString is empty. The
            // empty-string test is therefore what skips NULL IDs before int.Parse, which would
            // throw on "".
            if (row["ES_SetMailInfo_ID"] != null && row["ES_SetMailInfo_ID"].ToString() != "")
            {
                model.ES_SetMailInfo_ID = int.Parse(row["ES_SetMailInfo_ID"].ToString());
            }
            // Text columns have only the null test, so a NULL column becomes an empty string in
            // the model rather than null.
            if (row["ES_SetMailInfo_Address"] != null)
            {
                model.ES_SetMailInfo_Address = row["ES_SetMailInfo_Address"].ToString();
            }
            if (row["ES_SetMailInfo_Host"] != null)
            {
                model.ES_SetMailInfo_Host = row["ES_SetMailInfo_Host"].ToString();
            }
            if (row["ES_SetMailInfo_UserName"] != null)
            {
                model.ES_SetMailInfo_UserName = row["ES_SetMailInfo_UserName"].ToString();
            }
            if (row["ES_SetMailInfo_Pwd"] != null)
            {
                model.ES_SetMailInfo_Pwd = row["ES_SetMailInfo_Pwd"].ToString();
            }
            if (row["ES_SetMailInfo_ShowName"] != null)
            {
                model.ES_SetMailInfo_ShowName = row["ES_SetMailInfo_ShowName"].ToString();
            }
            if (row["ES_SetMailInfo_Flag"] != null && row["ES_SetMailInfo_Flag"].ToString() != "")
            {
                model.ES_SetMailInfo_Flag = int.Parse(row["ES_SetMailInfo_Flag"].ToString());
            }
            if (row["ES_SetMailInfo_CompName"] != null)
            {
                model.ES_SetMailInfo_CompName = row["ES_SetMailInfo_CompName"].ToString();
            }
            if (row["ES_SetMailInfo_CompAddress"] != null)
            {
                model.ES_SetMailInfo_CompAddress = row["ES_SetMailInfo_CompAddress"].ToString();
            }
            if (row["ES_SetMailInfo_LinkName"] != null)
            {
                model.ES_SetMailInfo_LinkName = row["ES_SetMailInfo_LinkName"].ToString();
            }
            if (row["ES_SetMailInfo_LinkTel"] != null)
            {
                model.ES_SetMailInfo_LinkTel = row["ES_SetMailInfo_LinkTel"].ToString();
            }
            if (row["ES_SetMailInfo_LinkPhone"] != null)
            {
                model.ES_SetMailInfo_LinkPhone = row["ES_SetMailInfo_LinkPhone"].ToString();
            }
            if (row["ES_SetMailInfo_URL"] != null)
            {
                model.ES_SetMailInfo_URL = row["ES_SetMailInfo_URL"].ToString();
            }
            if (row["ES_SetMailInfo_UserID"] != null && row["ES_SetMailInfo_UserID"].ToString() != "")
            {
                model.ES_SetMailInfo_UserID = int.Parse(row["ES_SetMailInfo_UserID"].ToString());
            }
            if (row["ES_SetMailInfo_SetDate"] != null && row["ES_SetMailInfo_SetDate"].ToString() != "")
            {
                // The value makes a round trip through its current-culture text form. The default
                // format has no fractional seconds, so the parsed value keeps whole seconds only.
                model.ES_SetMailInfo_SetDate = DateTime.Parse(row["ES_SetMailInfo_SetDate"].ToString());
            }
            return model;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_SetMailInfo ");
            // Follows the same strWhere rules as GetList, so the count matches the rows GetList
            // returns for the same filter; a null helper result gives 0.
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
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer
            // between is inclusive. With startIndex 11 and endIndex 20, rows 11 to 20 come back,
            // which is page 2 at 10 rows per page.
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets the T. prefix, so it must begin with a column of the table, such as
            // "ES_SetMailInfo_SetDate desc". A blank value falls back to the highest ID first.
            // Both strings must be non-null because Trim is called on them.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_SetMailInfo_ID desc");
            }
            // The outer select * also returns this Row column ahead of the table's own columns.
            strSql.Append(")AS Row, T.*  from ES_SetMailInfo T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // The indexes are ints formatted into the text. If startIndex is greater than
            // endIndex, the range matches no rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
