/*
 * Reads and writes rows of the ES_SendMailInfo table: each method builds a T-SQL string in a
 * StringBuilder, passes it to DbHelperSQL, and converts the result into a bool, an int, a DataSet
 * or a model object. GetModel is the only method that fills a model object, and it does so through
 * RowToModel at the end of the class. Most single-row methods pass their values as SqlParameters,
 * while the list, count and paging queries insert caller-supplied WHERE, ORDER BY and ID-list text
 * into the SQL as given. The class keeps no state between calls, so its methods can be called in
 * any order.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_SendMailInfo
    /// 客户邮件收件人信息（发布信息内容表）
    /// </summary>
    public class ES_SendMailInfo
    {
        public ES_SendMailInfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_SendMailInfo_ID)
        {
            // Counts the rows with the given ID, and DbHelperSQL.Exists turns that count into the
            // bool that is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_SendMailInfo");
            strSql.Append(" where ES_SendMailInfo_ID=@ES_SendMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SendMailInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_SendMailInfo_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_SendMailInfo model)
        {
            // Inserts every column except ES_SendMailInfo_ID, which is not in the column list, so
            // the database assigns the new ID itself.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_SendMailInfo(");
            strSql.Append("ES_SendMailInfo_CompType,ES_SendMailInfo_Mail,ES_SendMailInfo_CompName,ES_SendMailInfo_CompAddress,ES_SendMailInfo_LinkName,ES_SendMailInfo_LinkTel,ES_SendMailInfo_LinkPhone,ES_SendMailInfo_AddDate,ES_SendMailInfo_SendNum,ES_SendMailInfo_UserID,ES_SendMailInfo_Flag,ES_SetMailInfo_ID,ES_SendMailInfo_SendFlag,ES_SendMailInfo_CustomerID,ES_SendMailInfo_CustomerLevel)");
            strSql.Append(" values (");
            strSql.Append("@ES_SendMailInfo_CompType,@ES_SendMailInfo_Mail,@ES_SendMailInfo_CompName,@ES_SendMailInfo_CompAddress,@ES_SendMailInfo_LinkName,@ES_SendMailInfo_LinkTel,@ES_SendMailInfo_LinkPhone,@ES_SendMailInfo_AddDate,@ES_SendMailInfo_SendNum,@ES_SendMailInfo_UserID,@ES_SendMailInfo_Flag,@ES_SetMailInfo_ID,@ES_SendMailInfo_SendFlag,@ES_SendMailInfo_CustomerID,@ES_SendMailInfo_CustomerLevel)");
            // The "select @@IDENTITY" runs in the same batch as the insert, so the single value
            // GetSingle reads back is the identity the session just generated, which is the new
            // row's ID.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SendMailInfo_CompType", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_Mail", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SendMailInfo_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_SendMailInfo_CompAddress", SqlDbType.NVarChar,500),
					new SqlParameter("@ES_SendMailInfo_LinkName", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_SendMailInfo_LinkTel", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SendMailInfo_LinkPhone", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SendMailInfo_AddDate", SqlDbType.DateTime),
					new SqlParameter("@ES_SendMailInfo_SendNum", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_Flag", SqlDbType.Int,4),
					new SqlParameter("@ES_SetMailInfo_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_SendFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_CustomerID", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_CustomerLevel", SqlDbType.Int,4)};
            // Each index here must match the position of the parameter with that name in the array
            // above; swapping two entries would silently store one field's value in another
            // column.
            parameters[0].Value = model.ES_SendMailInfo_CompType;
            parameters[1].Value = model.ES_SendMailInfo_Mail;
            parameters[2].Value = model.ES_SendMailInfo_CompName;
            parameters[3].Value = model.ES_SendMailInfo_CompAddress;
            parameters[4].Value = model.ES_SendMailInfo_LinkName;
            parameters[5].Value = model.ES_SendMailInfo_LinkTel;
            parameters[6].Value = model.ES_SendMailInfo_LinkPhone;
            parameters[7].Value = model.ES_SendMailInfo_AddDate;
            parameters[8].Value = model.ES_SendMailInfo_SendNum;
            parameters[9].Value = model.ES_SendMailInfo_UserID;
            parameters[10].Value = model.ES_SendMailInfo_Flag;
            parameters[11].Value = model.ES_SetMailInfo_ID;
            parameters[12].Value = model.ES_SendMailInfo_SendFlag;
            parameters[13].Value = model.ES_SendMailInfo_CustomerID;
            parameters[14].Value = model.ES_SendMailInfo_CustomerLevel;

            // A null result gives 0. Otherwise Convert.ToInt32 turns the returned scalar into an
            // int, so an identity value of 57 is returned as 57.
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
        public bool Update(oa_manage.Model.ES_SendMailInfo model)
        {
            // Overwrites all fifteen data columns, including ES_SendMailInfo_SendNum,
            // ES_SendMailInfo_SendFlag and ES_SendMailInfo_CustomerID, so the caller's model must
            // hold their current values or they are replaced. UpdateByID leaves those three
            // columns as they are.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_SendMailInfo set ");
            strSql.Append("ES_SendMailInfo_CompType=@ES_SendMailInfo_CompType,");
            strSql.Append("ES_SendMailInfo_Mail=@ES_SendMailInfo_Mail,");
            strSql.Append("ES_SendMailInfo_CompName=@ES_SendMailInfo_CompName,");
            strSql.Append("ES_SendMailInfo_CompAddress=@ES_SendMailInfo_CompAddress,");
            strSql.Append("ES_SendMailInfo_LinkName=@ES_SendMailInfo_LinkName,");
            strSql.Append("ES_SendMailInfo_LinkTel=@ES_SendMailInfo_LinkTel,");
            strSql.Append("ES_SendMailInfo_LinkPhone=@ES_SendMailInfo_LinkPhone,");
            strSql.Append("ES_SendMailInfo_AddDate=@ES_SendMailInfo_AddDate,");
            strSql.Append("ES_SendMailInfo_SendNum=@ES_SendMailInfo_SendNum,");
            strSql.Append("ES_SendMailInfo_UserID=@ES_SendMailInfo_UserID,");
            strSql.Append("ES_SendMailInfo_Flag=@ES_SendMailInfo_Flag,");
            strSql.Append("ES_SetMailInfo_ID=@ES_SetMailInfo_ID,");
            strSql.Append("ES_SendMailInfo_SendFlag=@ES_SendMailInfo_SendFlag,");
            strSql.Append("ES_SendMailInfo_CustomerID=@ES_SendMailInfo_CustomerID,");
            strSql.Append("ES_SendMailInfo_CustomerLevel=@ES_SendMailInfo_CustomerLevel");
            strSql.Append(" where ES_SendMailInfo_ID=@ES_SendMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SendMailInfo_CompType", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_Mail", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SendMailInfo_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_SendMailInfo_CompAddress", SqlDbType.NVarChar,500),
					new SqlParameter("@ES_SendMailInfo_LinkName", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_SendMailInfo_LinkTel", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SendMailInfo_LinkPhone", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SendMailInfo_AddDate", SqlDbType.DateTime),
					new SqlParameter("@ES_SendMailInfo_SendNum", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_Flag", SqlDbType.Int,4),
					new SqlParameter("@ES_SetMailInfo_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_SendFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_CustomerID", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_CustomerLevel", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_SendMailInfo_CompType;
            parameters[1].Value = model.ES_SendMailInfo_Mail;
            parameters[2].Value = model.ES_SendMailInfo_CompName;
            parameters[3].Value = model.ES_SendMailInfo_CompAddress;
            parameters[4].Value = model.ES_SendMailInfo_LinkName;
            parameters[5].Value = model.ES_SendMailInfo_LinkTel;
            parameters[6].Value = model.ES_SendMailInfo_LinkPhone;
            parameters[7].Value = model.ES_SendMailInfo_AddDate;
            parameters[8].Value = model.ES_SendMailInfo_SendNum;
            parameters[9].Value = model.ES_SendMailInfo_UserID;
            parameters[10].Value = model.ES_SendMailInfo_Flag;
            parameters[11].Value = model.ES_SetMailInfo_ID;
            parameters[12].Value = model.ES_SendMailInfo_SendFlag;
            parameters[13].Value = model.ES_SendMailInfo_CustomerID;
            parameters[14].Value = model.ES_SendMailInfo_CustomerLevel;
            // The ID is the sixteenth parameter and is used only in the WHERE clause; it picks the
            // row and is not itself changed.
            parameters[15].Value = model.ES_SendMailInfo_ID;

            // The result is true when at least one row changed and false when no row has the
            // model's ID.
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
        public bool Delete(int ES_SendMailInfo_ID)
        {

            // Removes the single row with the given ID and reports whether any row was removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_SendMailInfo ");
            strSql.Append(" where ES_SendMailInfo_ID=@ES_SendMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SendMailInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_SendMailInfo_ID;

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
        public bool DeleteList(string ES_SendMailInfo_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_SendMailInfo ");
            // The caller's text becomes the body of the IN list as written, so it must be a
            // comma-separated list of IDs: "3,7,9" becomes "in (3,7,9)". An empty string yields
            // "in ()", which SQL Server rejects as a syntax error.
            strSql.Append(" where ES_SendMailInfo_ID in (" + ES_SendMailInfo_IDlist + ")  ");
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
        public oa_manage.Model.ES_SendMailInfo GetModel(int ES_SendMailInfo_ID)
        {

            // "top 1" limits the query to at most one row. The method returns null when no row has
            // the ID, so callers must check the result before using it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_SendMailInfo_ID,ES_SendMailInfo_CompType,ES_SendMailInfo_Mail,ES_SendMailInfo_CompName,ES_SendMailInfo_CompAddress,ES_SendMailInfo_LinkName,ES_SendMailInfo_LinkTel,ES_SendMailInfo_LinkPhone,ES_SendMailInfo_AddDate,ES_SendMailInfo_SendNum,ES_SendMailInfo_UserID,ES_SendMailInfo_Flag,ES_SetMailInfo_ID,ES_SendMailInfo_SendFlag,ES_SendMailInfo_CustomerID,ES_SendMailInfo_CustomerLevel from ES_SendMailInfo ");
            strSql.Append(" where ES_SendMailInfo_ID=@ES_SendMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SendMailInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_SendMailInfo_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row of the first table is converted into a model.
                return RowToModel(ds.Tables[0].Rows[0]);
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
            strSql.Append("select ES_SendMailInfo_ID,ES_SendMailInfo_CompType,ES_SendMailInfo_Mail,ES_SendMailInfo_CompName,ES_SendMailInfo_CompAddress,ES_SendMailInfo_LinkName,ES_SendMailInfo_LinkTel,ES_SendMailInfo_LinkPhone,ES_SendMailInfo_AddDate,ES_SendMailInfo_SendNum,ES_SendMailInfo_UserID,ES_SendMailInfo_Flag,ES_SetMailInfo_ID,ES_SendMailInfo_SendFlag,ES_SendMailInfo_CustomerID,ES_SendMailInfo_CustomerLevel ");
            strSql.Append(" FROM ES_SendMailInfo ");
            // strWhere must not be null, because Trim is called on it. An empty or blank string
            // omits the WHERE clause and returns the whole table.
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
            // A Top of zero or below adds no TOP clause, so every matching row is returned. A Top
            // of 20 produces "select  top 20 ...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_SendMailInfo_ID,ES_SendMailInfo_CompType,ES_SendMailInfo_Mail,ES_SendMailInfo_CompName,ES_SendMailInfo_CompAddress,ES_SendMailInfo_LinkName,ES_SendMailInfo_LinkTel,ES_SendMailInfo_LinkPhone,ES_SendMailInfo_AddDate,ES_SendMailInfo_SendNum,ES_SendMailInfo_UserID,ES_SendMailInfo_Flag,ES_SetMailInfo_ID,ES_SendMailInfo_SendFlag,ES_SendMailInfo_CustomerID,ES_SendMailInfo_CustomerLevel ");
            strSql.Append(" FROM ES_SendMailInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is always appended, so filedOrder must be a non-empty column list such as
            // "ES_SendMailInfo_ID desc". An empty value leaves a bare "order by" and the query
            // fails.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same WHERE handling as GetList, so a blank strWhere counts every row in the
            // table.
            strSql.Append("select count(1) FROM ES_SendMailInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar gives 0; otherwise the count(1) value is converted to int.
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
            // Numbers the filtered rows with ROW_NUMBER in the requested order, then keeps those
            // whose number lies between startIndex and endIndex, both bounds included. Row numbers
            // start at 1, so startIndex 11 and endIndex 20 return the second page of ten rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column in orderby receives the "T." prefix:
                // "ES_SendMailInfo_AddDate desc" becomes "order by T.ES_SendMailInfo_AddDate
                // desc". When orderby is blank, the newest IDs come first.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_SendMailInfo_ID desc");
            }
            // The inner query returns T.* together with the computed Row column, and the outer
            // SELECT * keeps both, so each returned row has an extra Row column after the table's
            // own columns.
            strSql.Append(")AS Row, T.*  from ES_SendMailInfo T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // strWhere is placed inside the numbered subquery, so filtering happens before
                // numbering and the page ranges count only matching rows.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // startIndex and endIndex are ints formatted straight into the SQL text, so only
            // numeric values can reach it here.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 发送成功后更改计数（发送次数加1）
        /// </summary>
        public bool UpdateNumByMailid(int mailid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_SendMailInfo set ");
            // coalesce treats a NULL send count as 0, so the first successful send stores 1 rather
            // than leaving the column NULL (NULL + 1 would stay NULL).
            strSql.Append("ES_SendMailInfo_SendNum=coalesce(ES_SendMailInfo_SendNum,0)+1");
            strSql.Append(" where ES_SendMailInfo_ID=@ES_SendMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SendMailInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = mailid;

            // Returns false when no row has the given ID, and in that case nothing is incremented.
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
        /// 发送失败后更改发送状态（2：发送失败，不再列入待发送的 SendFlag=1 列表）
        /// </summary>
        public bool UpdateTypeByMailid(int mailid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_SendMailInfo set ");
            strSql.Append("ES_SendMailInfo_SendFlag=@ES_SendMailInfo_SendFlag");
            strSql.Append(" where ES_SendMailInfo_ID=@ES_SendMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SendMailInfo_SendFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_ID", SqlDbType.Int,4)};
            // The send status is always set to the fixed value 2. Nothing else in the row changes.
            parameters[0].Value = 2;
            parameters[1].Value = mailid;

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
        /// 根据ID更改收件人信息（不改发送次数、发送状态、客户编号）
        /// </summary>
        public bool UpdateByID(oa_manage.Model.ES_SendMailInfo model)
        {
            // Unlike Update, this statement does not touch ES_SendMailInfo_SendNum,
            // ES_SendMailInfo_SendFlag or ES_SendMailInfo_CustomerID, so send counters and status
            // set by UpdateNumByMailid and UpdateTypeByMailid survive an edit of the contact
            // details.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_SendMailInfo set ");
            strSql.Append("ES_SendMailInfo_Mail=@ES_SendMailInfo_Mail,");
            strSql.Append("ES_SendMailInfo_CompType=@ES_SendMailInfo_CompType,");
            strSql.Append("ES_SendMailInfo_CompName=@ES_SendMailInfo_CompName,");
            strSql.Append("ES_SendMailInfo_CompAddress=@ES_SendMailInfo_CompAddress,");
            strSql.Append("ES_SendMailInfo_LinkName=@ES_SendMailInfo_LinkName,");
            strSql.Append("ES_SendMailInfo_LinkTel=@ES_SendMailInfo_LinkTel,");
            strSql.Append("ES_SendMailInfo_LinkPhone=@ES_SendMailInfo_LinkPhone,");
            strSql.Append("ES_SendMailInfo_AddDate=@ES_SendMailInfo_AddDate,");
            strSql.Append("ES_SendMailInfo_Flag=@ES_SendMailInfo_Flag,");
            strSql.Append("ES_SendMailInfo_UserID=@ES_SendMailInfo_UserID,");
            strSql.Append("ES_SendMailInfo_CustomerLevel=@ES_SendMailInfo_CustomerLevel,");
            strSql.Append("ES_SetMailInfo_ID=@ES_SetMailInfo_ID");
            strSql.Append(" where ES_SendMailInfo_ID=@ES_SendMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SendMailInfo_Mail", SqlDbType.VarChar,200),
					new SqlParameter("@ES_SendMailInfo_CompType", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_SendMailInfo_CompAddress", SqlDbType.NVarChar,500),
					new SqlParameter("@ES_SendMailInfo_LinkName", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_SendMailInfo_LinkTel", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SendMailInfo_LinkPhone", SqlDbType.VarChar,100),
					new SqlParameter("@ES_SendMailInfo_AddDate", SqlDbType.DateTime),
					new SqlParameter("@ES_SendMailInfo_Flag", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_CustomerLevel", SqlDbType.Int,4),
					new SqlParameter("@ES_SetMailInfo_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_ID", SqlDbType.Int,4)};
            // The parameter order here differs from Update (Mail comes first, and Flag comes
            // before UserID), so these index assignments must follow this method's own array and
            // not be copied from Update.
            parameters[0].Value = model.ES_SendMailInfo_Mail;
            parameters[1].Value = model.ES_SendMailInfo_CompType;
            parameters[2].Value = model.ES_SendMailInfo_CompName;
            parameters[3].Value = model.ES_SendMailInfo_CompAddress;
            parameters[4].Value = model.ES_SendMailInfo_LinkName;
            parameters[5].Value = model.ES_SendMailInfo_LinkTel;
            parameters[6].Value = model.ES_SendMailInfo_LinkPhone;
            parameters[7].Value = model.ES_SendMailInfo_AddDate;
            parameters[8].Value = model.ES_SendMailInfo_Flag;
            parameters[9].Value = model.ES_SendMailInfo_UserID;
            parameters[10].Value = model.ES_SendMailInfo_CustomerLevel;
            parameters[11].Value = model.ES_SetMailInfo_ID;
            parameters[12].Value = model.ES_SendMailInfo_ID;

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
        /// 根据用户ID获得该用户的收件人列表
        /// </summary>
        public DataSet GetListByUserID(int userid)
        {
            StringBuilder strSql = new StringBuilder();
            // The comma join with the ID match in WHERE acts as an inner join. Rows whose UserID
            // has no matching ES_ManageUser row are left out, and each returned row carries the
            // user's ManageUser_ChinaName as an extra column.
            strSql.Append("select c.ES_SendMailInfo_ID,c.ES_SendMailInfo_CompType,c.ES_SendMailInfo_Mail,c.ES_SendMailInfo_CompName,c.ES_SendMailInfo_CompAddress,c.ES_SendMailInfo_LinkName,c.ES_SendMailInfo_LinkTel,c.ES_SendMailInfo_LinkPhone,c.ES_SendMailInfo_AddDate,c.ES_SendMailInfo_SendNum,c.ES_SendMailInfo_UserID,c.ES_SendMailInfo_Flag,c.ES_SetMailInfo_ID,c.ES_SendMailInfo_SendFlag,c.ES_SendMailInfo_CustomerID,c.ES_SendMailInfo_CustomerLevel,m.ManageUser_ChinaName ");
            strSql.Append(" FROM ES_SendMailInfo c,ES_ManageUser m ");
            strSql.Append(" where c.ES_SendMailInfo_UserID=m.ManageUser_ID and c.ES_SendMailInfo_UserID=@UserID ");
            // Rows come newest ID first.
            strSql.Append(" order by c.ES_SendMailInfo_ID desc");
            SqlParameter[] parameters = {
					new SqlParameter("@UserID", SqlDbType.Int,4)			};
            parameters[0].Value = userid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 执行SQL 返回DataSet
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs whatever SQL text the caller passes, unchanged and without parameters, and
            // returns its DataSet.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 根据条件查询收件人（title 公司名称，type 公司类型 2为全部，succ 意向状态 3为全部，email 邮箱）
        /// </summary>
        public DataSet FindByInfo(int userid, string title, int type, int succ, string email)
        {
            // Starts from the rows owned by userid and adds one AND clause, with its matching
            // parameter, for each filter in use. The parameter list grows together with the SQL
            // text, so the two always stay in step.
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("select c.ES_SendMailInfo_ID,c.ES_SendMailInfo_CompType,c.ES_SendMailInfo_Mail,c.ES_SendMailInfo_CompName,c.ES_SendMailInfo_CompAddress,c.ES_SendMailInfo_LinkName,c.ES_SendMailInfo_LinkTel,c.ES_SendMailInfo_LinkPhone,c.ES_SendMailInfo_AddDate,c.ES_SendMailInfo_SendNum,c.ES_SendMailInfo_UserID,c.ES_SendMailInfo_Flag,c.ES_SetMailInfo_ID,c.ES_SendMailInfo_SendFlag,c.ES_SendMailInfo_CustomerID,c.ES_SendMailInfo_CustomerLevel,m.ManageUser_ChinaName ");
            strSql.Append(" FROM ES_SendMailInfo c,ES_ManageUser m ");
            // Filtering on m.ManageUser_ID matches the same rows as filtering on
            // c.ES_SendMailInfo_UserID, because the join makes the two columns equal.
            strSql.Append(" where c.ES_SendMailInfo_UserID=m.ManageUser_ID and m.ManageUser_ID=@UserID ");
            SqlParameter parameter = new SqlParameter("@UserID", SqlDbType.Int,4);
            parameter.Value = userid;
            parameters.Add(parameter);
            // A null or blank title adds no filter. Otherwise the trimmed title is wrapped in %
            // for a substring match, so " abc " becomes "%abc%".
            if (title != null && title.Trim() != "")
            {
                strSql.Append(" and c.ES_SendMailInfo_CompName like @CompName ");
                parameter = new SqlParameter("@CompName", SqlDbType.NVarChar,200);
                parameter.Value = "%" + title.Trim() + "%";
                parameters.Add(parameter);
            }
            // The value 2 turns this filter off; any other value must equal
            // ES_SendMailInfo_CompType exactly.
            if (type != 2)
            {
                strSql.Append(" and c.ES_SendMailInfo_CompType=@CompType ");
                parameter = new SqlParameter("@CompType", SqlDbType.Int,4);
                parameter.Value = type;
                parameters.Add(parameter);
            }
            // The value 3 turns this filter off; any other value must equal ES_SendMailInfo_Flag
            // exactly.
            if (succ != 3)
            {
                strSql.Append(" and c.ES_SendMailInfo_Flag=@Flag ");
                parameter = new SqlParameter("@Flag", SqlDbType.Int,4);
                parameter.Value = succ;
                parameters.Add(parameter);
            }
            // Unlike title, email is not trimmed, so leading or trailing spaces become part of the
            // LIKE pattern and can keep rows from matching.
            if (email != null && email != "")
            {
                strSql.Append(" and c.ES_SendMailInfo_Mail like @Mail ");
                parameter = new SqlParameter("@Mail", SqlDbType.VarChar,200);
                parameter.Value = "%" + email + "%";
                parameters.Add(parameter);
            }
            strSql.Append(" order by c.ES_SendMailInfo_ID desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 批量更改邮件类型（客户意向状态 ES_SendMailInfo_Flag）
        /// </summary>
        public bool UpdateTypeByID(int sendid, int custype)
        {
            // Sets ES_SendMailInfo_Flag on the single row with the ID sendid; a call changes only
            // one row. It returns false if that ID does not exist.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_SendMailInfo set ");
            strSql.Append("ES_SendMailInfo_Flag=@ES_SendMailInfo_Flag");
            strSql.Append(" where ES_SendMailInfo_ID=@ES_SendMailInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_SendMailInfo_Flag", SqlDbType.Int,4),
					new SqlParameter("@ES_SendMailInfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = custype;
            parameters[1].Value = sendid;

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
        /// 获得今日列表（callourid 为今日需回访的收件人ID，如 "1,2,3"）
        /// </summary>
        public DataSet GetListOfToday(int userid, string callourid)
        {
            // callourid is placed into the IN list as written, so it must be comma-separated IDs
            // like "1,2,3". The method returns only those rows that also belong to userid.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_SendMailInfo_ID,ES_SendMailInfo_CompType,ES_SendMailInfo_Mail,ES_SendMailInfo_CompName,ES_SendMailInfo_CompAddress,ES_SendMailInfo_LinkName,ES_SendMailInfo_LinkTel,ES_SendMailInfo_LinkPhone,ES_SendMailInfo_AddDate,ES_SendMailInfo_SendNum,ES_SendMailInfo_UserID,ES_SendMailInfo_Flag,ES_SetMailInfo_ID,ES_SendMailInfo_SendFlag,ES_SendMailInfo_CustomerID,ES_SendMailInfo_CustomerLevel ");
            strSql.Append(" FROM ES_SendMailInfo ");
            if (callourid == null || callourid.Trim() == "")
            {
                // A blank list uses "1=0" instead of dropping the WHERE clause, so the "and
                // ES_SendMailInfo_UserID" appended next still follows a WHERE. The query stays
                // valid and returns no rows.
                strSql.Append(" where 1=0 ");
            }
            else
            {
                strSql.Append(" where ES_SendMailInfo_ID in (" + callourid + ") ");
            }
            strSql.Append(" and ES_SendMailInfo_UserID=@UserID ");
            strSql.Append(" order by ES_SendMailInfo_ID desc");
            SqlParameter[] parameters = {
					new SqlParameter("@UserID", SqlDbType.Int,4)			};
            parameters[0].Value = userid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 按日期统计用户的通话数量（workdate 通话日期 yyyy-mm-dd，worknum 通话数量）
        /// </summary>
        public DataSet GetWorkByDate(string mixdate, string maxdate, int userid)
        {
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Style 23 of CONVERT turns each AddDate into its yyyy-mm-dd text, so rows from the
            // same calendar day group together whatever their time. Because that text has a fixed
            // width, the "order by workdate" string sort is also chronological.
            strSql.Append("select CONVERT(varchar(10), ES_SendMailInfo_AddDate, 23) as workdate,count(1) as worknum ");
            strSql.Append(" FROM ES_SendMailInfo ");
            strSql.Append(" where ES_SendMailInfo_UserID=@UserID ");
            SqlParameter parameter = new SqlParameter("@UserID", SqlDbType.Int,4);
            parameter.Value = userid;
            parameters.Add(parameter);
            DateTime datebegin;
            // A null or unparsable mixdate adds no lower bound, so counting starts from the
            // earliest row.
            if (mixdate != null && DateTime.TryParse(mixdate.Trim(), out datebegin))
            {
                strSql.Append(" and ES_SendMailInfo_AddDate>=@DateBegin ");
                parameter = new SqlParameter("@DateBegin", SqlDbType.DateTime);
                // .Date drops any time the caller supplied, so the lower bound is midnight at the
                // start of that day and the whole first day counts.
                parameter.Value = datebegin.Date;
                parameters.Add(parameter);
            }
            DateTime dateend;
            // A null or unparsable maxdate likewise adds no upper bound.
            if (maxdate != null && DateTime.TryParse(maxdate.Trim(), out dateend))
            {
                //结束日期当天也计入
                strSql.Append(" and ES_SendMailInfo_AddDate<@DateEnd ");
                parameter = new SqlParameter("@DateEnd", SqlDbType.DateTime);
                // The bound is midnight after the parsed day and is compared with "<", so a row
                // stamped 23:59 on the end day is still counted, while a row at midnight of the
                // following day is not.
                parameter.Value = dateend.Date.AddDays(1);
                parameters.Add(parameter);
            }
            // The GROUP BY expression must stay identical to the one in the SELECT list, or SQL
            // Server rejects the query.
            strSql.Append(" group by CONVERT(varchar(10), ES_SendMailInfo_AddDate, 23)");
            strSql.Append(" order by workdate");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 由一行数据得到一个对象实体
        /// </summary>
        private oa_manage.Model.ES_SendMailInfo RowToModel(DataRow row)
        {
            // A database NULL arrives as DBNull, whose ToString is empty. For numeric and date
            // columns the empty-string check therefore skips parsing, and the model field keeps
            // its default.
            oa_manage.Model.ES_SendMailInfo model = new oa_manage.Model.ES_SendMailInfo();
            if (row["ES_SendMailInfo_ID"] != null && row["ES_SendMailInfo_ID"].ToString() != "")
            {
                model.ES_SendMailInfo_ID = int.Parse(row["ES_SendMailInfo_ID"].ToString());
            }
            if (row["ES_SendMailInfo_CompType"] != null && row["ES_SendMailInfo_CompType"].ToString() != "")
            {
                model.ES_SendMailInfo_CompType = int.Parse(row["ES_SendMailInfo_CompType"].ToString());
            }
            // String columns are not checked for emptiness, so a NULL mail address becomes an
            // empty string rather than null.
            if (row["ES_SendMailInfo_Mail"] != null)
            {
                model.ES_SendMailInfo_Mail = row["ES_SendMailInfo_Mail"].ToString();
            }
            if (row["ES_SendMailInfo_CompName"] != null)
            {
                model.ES_SendMailInfo_CompName = row["ES_SendMailInfo_CompName"].ToString();
            }
            if (row["ES_SendMailInfo_CompAddress"] != null)
            {
                model.ES_SendMailInfo_CompAddress = row["ES_SendMailInfo_CompAddress"].ToString();
            }
            if (row["ES_SendMailInfo_LinkName"] != null)
            {
                model.ES_SendMailInfo_LinkName = row["ES_SendMailInfo_LinkName"].ToString();
            }
            if (row["ES_SendMailInfo_LinkTel"] != null)
            {
                model.ES_SendMailInfo_LinkTel = row["ES_SendMailInfo_LinkTel"].ToString();
            }
            if (row["ES_SendMailInfo_LinkPhone"] != null)
            {
                model.ES_SendMailInfo_LinkPhone = row["ES_SendMailInfo_LinkPhone"].ToString();
            }
            if (row["ES_SendMailInfo_AddDate"] != null && row["ES_SendMailInfo_AddDate"].ToString() != "")
            {
                // The date is rebuilt by formatting the DateTime as text and parsing it back with
                // the current culture, so the value matches the stored one to whole seconds.
                model.ES_SendMailInfo_AddDate = DateTime.Parse(row["ES_SendMailInfo_AddDate"].ToString());
            }
            if (row["ES_SendMailInfo_SendNum"] != null && row["ES_SendMailInfo_SendNum"].ToString() != "")
            {
                // A column holding a non-numeric value would make int.Parse throw, and GetModel
                // would then fail instead of returning a partial model.
                model.ES_SendMailInfo_SendNum = int.Parse(row["ES_SendMailInfo_SendNum"].ToString());
            }
            if (row["ES_SendMailInfo_UserID"] != null && row["ES_SendMailInfo_UserID"].ToString() != "")
            {
                model.ES_SendMailInfo_UserID = int.Parse(row["ES_SendMailInfo_UserID"].ToString());
            }
            if (row["ES_SendMailInfo_Flag"] != null && row["ES_SendMailInfo_Flag"].ToString() != "")
            {
                model.ES_SendMailInfo_Flag = int.Parse(row["ES_SendMailInfo_Flag"].ToString());
            }
            if (row["ES_SetMailInfo_ID"] != null && row["ES_SetMailInfo_ID"].ToString() != "")
            {
                model.ES_SetMailInfo_ID = int.Parse(row["ES_SetMailInfo_ID"].ToString());
            }
            if (row["ES_SendMailInfo_SendFlag"] != null && row["ES_SendMailInfo_SendFlag"].ToString() != "")
            {
                model.ES_SendMailInfo_SendFlag = int.Parse(row["ES_SendMailInfo_SendFlag"].ToString());
            }
            if (row["ES_SendMailInfo_CustomerID"] != null && row["ES_SendMailInfo_CustomerID"].ToString() != "")
            {
                model.ES_SendMailInfo_CustomerID = int.Parse(row["ES_SendMailInfo_CustomerID"].ToString());
            }
            if (row["ES_SendMailInfo_CustomerLevel"] != null && row["ES_SendMailInfo_CustomerLevel"].ToString() != "")
            {
                model.ES_SendMailInfo_CustomerLevel = int.Parse(row["ES_SendMailInfo_CustomerLevel"].ToString());
            }
            // The model has every field the row supplied a value for; NULL numeric and date
            // columns keep the model type's defaults.
            return model;
        }
        #endregion  ExtensionMethod
    }
}
