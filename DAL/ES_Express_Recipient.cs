/*
 * Maps rows of the ES_Express_Recipient table to and from oa_manage.Model.ES_Express_Recipient
 * objects, building SQL with StringBuilder and running it through DbHelperSQL. Add, Update, Delete
 * and GetModel send their values as typed SqlParameter objects. The list, count and paging queries
 * append caller-supplied filter and order text directly into the statement. GetModel passes its
 * first row to DataRowToModel, and callers can apply the same mapper to rows from GetList or
 * GetListByPage. The class has no fields, so each call builds its own statement and instances
 * share nothing.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Express_Recipient
    /// 电子印章-快递单收货人表
    /// </summary>
    public class ES_Express_Recipient
    {
        public ES_Express_Recipient()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Express_Recipient model)
        {
            // Builds a two-statement batch: an INSERT over fifteen columns that leaves out
            // Recipients_ID, followed by a read of the identity value the insert produced. The new
            // key then comes back from the same GetSingle call that performs the insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Express_Recipient(");
            strSql.Append("Recipients_Email,Recipients_Address_Updown,Recipients_Address_Flag,Recipients_Type,Recipients_CompID,Recipients_CompName,Recipients_Name,Recipients_Address,Recipients_Tel,Recipients_Mobile,Recipients_AddDate,Recipients_UserID,Recipients_Flag,Recipients_ReviewUser,Recipients_ReviewDate)");
            strSql.Append(" values (");
            strSql.Append("@Recipients_Email,@Recipients_Address_Updown,@Recipients_Address_Flag,@Recipients_Type,@Recipients_CompID,@Recipients_CompName,@Recipients_Name,@Recipients_Address,@Recipients_Tel,@Recipients_Mobile,@Recipients_AddDate,@Recipients_UserID,@Recipients_Flag,@Recipients_ReviewUser,@Recipients_ReviewDate)");
            // The semicolon joins the identity read to the insert, so both run in one round trip
            // and the key is the batch's scalar result.
            strSql.Append(";select @@IDENTITY");
            // The position of each parameter must match the index assignments below: parameters[0]
            // is the email and parameters[14] the review date. Sizes such as 200 for the email or
            // 500 for the address cap how much of each string value is sent.
            SqlParameter[] parameters = {
					new SqlParameter("@Recipients_Email", SqlDbType.VarChar,200),
					new SqlParameter("@Recipients_Address_Updown", SqlDbType.Int,4),
					new SqlParameter("@Recipients_Address_Flag", SqlDbType.Int,4),
					new SqlParameter("@Recipients_Type", SqlDbType.Int,4),
					new SqlParameter("@Recipients_CompID", SqlDbType.Int,4),
					new SqlParameter("@Recipients_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@Recipients_Name", SqlDbType.NVarChar,100),
					new SqlParameter("@Recipients_Address", SqlDbType.NVarChar,500),
					new SqlParameter("@Recipients_Tel", SqlDbType.VarChar,100),
					new SqlParameter("@Recipients_Mobile", SqlDbType.VarChar,100),
					new SqlParameter("@Recipients_AddDate", SqlDbType.DateTime),
					new SqlParameter("@Recipients_UserID", SqlDbType.Int,4),
					new SqlParameter("@Recipients_Flag", SqlDbType.Int,4),
					new SqlParameter("@Recipients_ReviewUser", SqlDbType.Int,4),
					new SqlParameter("@Recipients_ReviewDate", SqlDbType.DateTime)};
            // Values are copied from the model by position. Adding a column means adding it to the
            // column list, the value list, the parameter array and these assignments, all in the
            // same order.
            parameters[0].Value = model.Recipients_Email;
            parameters[1].Value = model.Recipients_Address_Updown;
            parameters[2].Value = model.Recipients_Address_Flag;
            parameters[3].Value = model.Recipients_Type;
            parameters[4].Value = model.Recipients_CompID;
            parameters[5].Value = model.Recipients_CompName;
            parameters[6].Value = model.Recipients_Name;
            parameters[7].Value = model.Recipients_Address;
            parameters[8].Value = model.Recipients_Tel;
            parameters[9].Value = model.Recipients_Mobile;
            parameters[10].Value = model.Recipients_AddDate;
            parameters[11].Value = model.Recipients_UserID;
            parameters[12].Value = model.Recipients_Flag;
            parameters[13].Value = model.Recipients_ReviewUser;
            parameters[14].Value = model.Recipients_ReviewDate;

            // The scalar from GetSingle is taken as the new key. When it is null the method
            // returns 0, so callers should treat 0 as no key returned.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // @@IDENTITY comes back as a numeric value (a boxed decimal), so an unboxing cast
                // to int would throw; Convert.ToInt32 converts it instead. A key above
                // Int32.MaxValue would throw OverflowException here.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_Express_Recipient model)
        {
            // Rewrites all fifteen data columns of the row whose Recipients_ID matches. A field
            // left unset in the model therefore overwrites the stored value with whatever the
            // model holds, rather than being skipped. Load the row with GetModel first when only
            // some fields should change.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Express_Recipient set ");
            strSql.Append("Recipients_Email=@Recipients_Email,");
            strSql.Append("Recipients_Address_Updown=@Recipients_Address_Updown,");
            strSql.Append("Recipients_Address_Flag=@Recipients_Address_Flag,");
            strSql.Append("Recipients_Type=@Recipients_Type,");
            strSql.Append("Recipients_CompID=@Recipients_CompID,");
            strSql.Append("Recipients_CompName=@Recipients_CompName,");
            strSql.Append("Recipients_Name=@Recipients_Name,");
            strSql.Append("Recipients_Address=@Recipients_Address,");
            strSql.Append("Recipients_Tel=@Recipients_Tel,");
            strSql.Append("Recipients_Mobile=@Recipients_Mobile,");
            strSql.Append("Recipients_AddDate=@Recipients_AddDate,");
            strSql.Append("Recipients_UserID=@Recipients_UserID,");
            strSql.Append("Recipients_Flag=@Recipients_Flag,");
            strSql.Append("Recipients_ReviewUser=@Recipients_ReviewUser,");
            strSql.Append("Recipients_ReviewDate=@Recipients_ReviewDate");
            strSql.Append(" where Recipients_ID=@Recipients_ID ");
            // The sixteenth parameter, @Recipients_ID, is used only in the WHERE clause. It sits
            // last so that indexes 0 to 14 line up with Add.
            SqlParameter[] parameters = {
					new SqlParameter("@Recipients_Email", SqlDbType.VarChar,200),
					new SqlParameter("@Recipients_Address_Updown", SqlDbType.Int,4),
					new SqlParameter("@Recipients_Address_Flag", SqlDbType.Int,4),
					new SqlParameter("@Recipients_Type", SqlDbType.Int,4),
					new SqlParameter("@Recipients_CompID", SqlDbType.Int,4),
					new SqlParameter("@Recipients_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@Recipients_Name", SqlDbType.NVarChar,100),
					new SqlParameter("@Recipients_Address", SqlDbType.NVarChar,500),
					new SqlParameter("@Recipients_Tel", SqlDbType.VarChar,100),
					new SqlParameter("@Recipients_Mobile", SqlDbType.VarChar,100),
					new SqlParameter("@Recipients_AddDate", SqlDbType.DateTime),
					new SqlParameter("@Recipients_UserID", SqlDbType.Int,4),
					new SqlParameter("@Recipients_Flag", SqlDbType.Int,4),
					new SqlParameter("@Recipients_ReviewUser", SqlDbType.Int,4),
					new SqlParameter("@Recipients_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@Recipients_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Recipients_Email;
            parameters[1].Value = model.Recipients_Address_Updown;
            parameters[2].Value = model.Recipients_Address_Flag;
            parameters[3].Value = model.Recipients_Type;
            parameters[4].Value = model.Recipients_CompID;
            parameters[5].Value = model.Recipients_CompName;
            parameters[6].Value = model.Recipients_Name;
            parameters[7].Value = model.Recipients_Address;
            parameters[8].Value = model.Recipients_Tel;
            parameters[9].Value = model.Recipients_Mobile;
            parameters[10].Value = model.Recipients_AddDate;
            parameters[11].Value = model.Recipients_UserID;
            parameters[12].Value = model.Recipients_Flag;
            parameters[13].Value = model.Recipients_ReviewUser;
            parameters[14].Value = model.Recipients_ReviewDate;
            parameters[15].Value = model.Recipients_ID;

            // The affected-row count decides the result: any count above zero gives true. An ID
            // that matches no row updates nothing and gives false.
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
        public bool Delete(int Recipients_ID)
        {

            // Deletes the rows whose Recipients_ID equals the argument. It returns true when at
            // least one row went, and false rather than an exception when none matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Express_Recipient ");
            strSql.Append(" where Recipients_ID=@Recipients_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Recipients_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Recipients_ID;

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
        public oa_manage.Model.ES_Express_Recipient GetModel(int Recipients_ID)
        {

            // TOP 1 limits the result to one row. The column list includes Recipients_ID, unlike
            // the INSERT, because DataRowToModel reads every column by name, and a DataRow throws
            // ArgumentException for a column it does not have.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Recipients_Email,Recipients_Address_Updown,Recipients_Address_Flag,Recipients_ID,Recipients_Type,Recipients_CompID,Recipients_CompName,Recipients_Name,Recipients_Address,Recipients_Tel,Recipients_Mobile,Recipients_AddDate,Recipients_UserID,Recipients_Flag,Recipients_ReviewUser,Recipients_ReviewDate from ES_Express_Recipient ");
            strSql.Append(" where Recipients_ID=@Recipients_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Recipients_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Recipients_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Zero matching rows returns null rather than an empty model, so callers must check
            // the result before using it.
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
            // strWhere is appended after WHERE as raw SQL, so it must be a complete condition such
            // as Recipients_UserID=5. An empty or blank string returns every row; a null one
            // throws NullReferenceException at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Recipients_Email,Recipients_Address_Updown,Recipients_Address_Flag,Recipients_ID,Recipients_Type,Recipients_CompID,Recipients_CompName,Recipients_Name,Recipients_Address,Recipients_Tel,Recipients_Mobile,Recipients_AddDate,Recipients_UserID,Recipients_Flag,Recipients_ReviewUser,Recipients_ReviewDate ");
            strSql.Append(" FROM ES_Express_Recipient ");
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
            // A Top of 0 or less omits the TOP clause and returns all matching rows. Top 10
            // produces "select  top 10 Recipients_Email,...".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Recipients_Email,Recipients_Address_Updown,Recipients_Address_Flag,Recipients_ID,Recipients_Type,Recipients_CompID,Recipients_CompName,Recipients_Name,Recipients_Address,Recipients_Tel,Recipients_Mobile,Recipients_AddDate,Recipients_UserID,Recipients_Flag,Recipients_ReviewUser,Recipients_ReviewDate ");
            strSql.Append(" FROM ES_Express_Recipient ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended without a blank check, unlike strWhere. It must name at least
            // one column, because "order by" with nothing after it is rejected by SQL Server.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Express_Recipient DataRowToModel(DataRow row)
        {
            // Integer and date columns are copied only when their string form is non-empty. A
            // database NULL arrives as DBNull.Value, whose ToString is empty, so such a column
            // keeps the model's default. Text columns have no such check, so a NULL text column
            // becomes an empty string.
            oa_manage.Model.ES_Express_Recipient model = new oa_manage.Model.ES_Express_Recipient();
            if (row["Recipients_Email"] != null)
            {
                model.Recipients_Email = row["Recipients_Email"].ToString();
            }
            if (row["Recipients_Address_Updown"] != null && row["Recipients_Address_Updown"].ToString() != "")
            {
                model.Recipients_Address_Updown = int.Parse(row["Recipients_Address_Updown"].ToString());
            }
            if (row["Recipients_Address_Flag"] != null && row["Recipients_Address_Flag"].ToString() != "")
            {
                model.Recipients_Address_Flag = int.Parse(row["Recipients_Address_Flag"].ToString());
            }
            if (row["Recipients_ID"] != null && row["Recipients_ID"].ToString() != "")
            {
                model.Recipients_ID = int.Parse(row["Recipients_ID"].ToString());
            }
            if (row["Recipients_Type"] != null && row["Recipients_Type"].ToString() != "")
            {
                model.Recipients_Type = int.Parse(row["Recipients_Type"].ToString());
            }
            if (row["Recipients_CompID"] != null && row["Recipients_CompID"].ToString() != "")
            {
                model.Recipients_CompID = int.Parse(row["Recipients_CompID"].ToString());
            }
            if (row["Recipients_CompName"] != null)
            {
                model.Recipients_CompName = row["Recipients_CompName"].ToString();
            }
            if (row["Recipients_Name"] != null)
            {
                model.Recipients_Name = row["Recipients_Name"].ToString();
            }
            if (row["Recipients_Address"] != null)
            {
                model.Recipients_Address = row["Recipients_Address"].ToString();
            }
            if (row["Recipients_Tel"] != null)
            {
                model.Recipients_Tel = row["Recipients_Tel"].ToString();
            }
            if (row["Recipients_Mobile"] != null)
            {
                model.Recipients_Mobile = row["Recipients_Mobile"].ToString();
            }
            if (row["Recipients_AddDate"] != null && row["Recipients_AddDate"].ToString() != "")
            {
                // The DateTime is turned into text by ToString and read back by DateTime.Parse,
                // both under the current thread culture. The round trip therefore relies on the
                // culture staying the same between the two calls.
                model.Recipients_AddDate = DateTime.Parse(row["Recipients_AddDate"].ToString());
            }
            if (row["Recipients_UserID"] != null && row["Recipients_UserID"].ToString() != "")
            {
                model.Recipients_UserID = int.Parse(row["Recipients_UserID"].ToString());
            }
            if (row["Recipients_Flag"] != null && row["Recipients_Flag"].ToString() != "")
            {
                model.Recipients_Flag = int.Parse(row["Recipients_Flag"].ToString());
            }
            if (row["Recipients_ReviewUser"] != null && row["Recipients_ReviewUser"].ToString() != "")
            {
                model.Recipients_ReviewUser = int.Parse(row["Recipients_ReviewUser"].ToString());
            }
            if (row["Recipients_ReviewDate"] != null && row["Recipients_ReviewDate"].ToString() != "")
            {
                model.Recipients_ReviewDate = DateTime.Parse(row["Recipients_ReviewDate"].ToString());
            }
            return model;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // count(1) counts every row matching strWhere, which follows the same rules as in
            // GetList. A null scalar yields 0, and any other scalar is converted with
            // Convert.ToInt32.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Express_Recipient ");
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
            // The inner query T numbers the filtered rows with ROW_NUMBER, and the outer query TT
            // keeps the rows whose number lies between startIndex and endIndex inclusive.
            // Numbering starts at 1, so page 2 with 10 rows per page is startIndex 11 and endIndex
            // 20.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with "T.", so it must begin with a column of this table. For
                // example, "Recipients_AddDate desc" becomes "order by T.Recipients_AddDate desc";
                // only the first column in the text gets the prefix.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // With no order given, the highest Recipients_ID gets row number 1, so page 1
                // shows the most recently keyed rows.
                strSql.Append("order by T.Recipients_ID desc");
            }
            // T.* returns every table column plus the Row column, so these rows carry one more
            // column than GetList's; DataRowToModel ignores it.
            strSql.Append(")AS Row, T.*  from ES_Express_Recipient T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter sits inside the numbered query, so row numbers count only matching
                // rows and the pages stay contiguous.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // The two ints are written into the text as literals. A startIndex greater than
            // endIndex gives an empty result.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 执行SQL 返回DataSet
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs the given statement as-is, with no parameters, and returns the DataSet that
            // DbHelperSQL.Query builds from it; nothing here ties the statement to this table.
            return DbHelperSQL.Query(sql);
        }
        #endregion  ExtensionMethod
    }
}
