/*
 * Maps rows of the ES_Compact table to and from oa_manage.Model.ES_Compact objects, and every
 * statement built here is run by the static DbHelperSQL helper. The write methods build INSERT,
 * UPDATE and DELETE text: Add, Update, Delete and DeleteList, plus two partial updates,
 * UpdateInfoByid and UpdateRevieByid. Each turns the helper's result into a new ID or a success
 * flag. The read methods return either a single model or a raw DataSet. GetModel produces the
 * model by passing the first result row to DataRowToModel, and the DataSet methods cover lists,
 * counts, paging, and joins with ES_ManageUser or ES_System_Company. The class keeps no fields, so
 * its methods need no particular call order and share nothing but the database.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Compact
    /// </summary>
    public class ES_Compact
    {
        /// <summary>
        /// Holds no state, since every method builds its own command and parameters, so one
        /// instance can be shared or a new one created per call.
        /// </summary>
        public ES_Compact()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Compact model)
        {
            // The INSERT lists every column except ES_Compact_ID, which the database assigns. The
            // select @@IDENTITY appended to the same batch makes it return that newly assigned ID
            // as a single value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Compact(");
            strSql.Append("ES_Compact_SerNum,ES_Compact_SignDate,ES_Compact_CompName,ES_Compact_Amount,ES_Compact_AgencyID,ES_Compact_CopyFile,ES_Compact_Addres,ES_Compact_LinkName,ES_Compact_LinkTel,ES_Compact_Kind,ES_Compact_Remark,ES_Compact_UserID,ES_Compact_ReviewFlag,ES_Compact_ReviewUserID,ES_Compact_ReviewDate,ES_Compact_ReviewRemark,ES_Compact_InvoiceID)");
            strSql.Append(" values (");
            strSql.Append("@ES_Compact_SerNum,@ES_Compact_SignDate,@ES_Compact_CompName,@ES_Compact_Amount,@ES_Compact_AgencyID,@ES_Compact_CopyFile,@ES_Compact_Addres,@ES_Compact_LinkName,@ES_Compact_LinkTel,@ES_Compact_Kind,@ES_Compact_Remark,@ES_Compact_UserID,@ES_Compact_ReviewFlag,@ES_Compact_ReviewUserID,@ES_Compact_ReviewDate,@ES_Compact_ReviewRemark,@ES_Compact_InvoiceID)");
            strSql.Append(";select @@IDENTITY");
            // Parameters bind to the SQL text by name, but the assignments below reach them by
            // index. The array order and those indexes must therefore change together, for example
            // index 3 must stay @ES_Compact_Amount.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_SerNum", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Compact_SignDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Compact_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Compact_Amount", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_AgencyID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_CopyFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_Addres", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_LinkName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Compact_LinkTel", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Compact_Kind", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Compact_ReviewRemark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_InvoiceID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Compact_SerNum;
            parameters[1].Value = model.ES_Compact_SignDate;
            parameters[2].Value = model.ES_Compact_CompName;
            parameters[3].Value = model.ES_Compact_Amount;
            parameters[4].Value = model.ES_Compact_AgencyID;
            parameters[5].Value = model.ES_Compact_CopyFile;
            parameters[6].Value = model.ES_Compact_Addres;
            parameters[7].Value = model.ES_Compact_LinkName;
            parameters[8].Value = model.ES_Compact_LinkTel;
            parameters[9].Value = model.ES_Compact_Kind;
            parameters[10].Value = model.ES_Compact_Remark;
            parameters[11].Value = model.ES_Compact_UserID;
            parameters[12].Value = model.ES_Compact_ReviewFlag;
            parameters[13].Value = model.ES_Compact_ReviewUserID;
            parameters[14].Value = model.ES_Compact_ReviewDate;
            parameters[15].Value = model.ES_Compact_ReviewRemark;
            parameters[16].Value = model.ES_Compact_InvoiceID;

            // GetSingle yields the batch's single value, here the identity, which SQL Server types
            // as numeric and which Convert.ToInt32 turns into an int. A null result is reported as
            // 0.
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
        public bool Update(oa_manage.Model.ES_Compact model)
        {
            // Update overwrites all 17 data columns from the model, so any property left at its
            // default is written as that default. UpdateInfoByid and UpdateRevieByid change only
            // part of a row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Compact set ");
            strSql.Append("ES_Compact_SerNum=@ES_Compact_SerNum,");
            strSql.Append("ES_Compact_SignDate=@ES_Compact_SignDate,");
            strSql.Append("ES_Compact_CompName=@ES_Compact_CompName,");
            strSql.Append("ES_Compact_Amount=@ES_Compact_Amount,");
            strSql.Append("ES_Compact_AgencyID=@ES_Compact_AgencyID,");
            strSql.Append("ES_Compact_CopyFile=@ES_Compact_CopyFile,");
            strSql.Append("ES_Compact_Addres=@ES_Compact_Addres,");
            strSql.Append("ES_Compact_LinkName=@ES_Compact_LinkName,");
            strSql.Append("ES_Compact_LinkTel=@ES_Compact_LinkTel,");
            strSql.Append("ES_Compact_Kind=@ES_Compact_Kind,");
            strSql.Append("ES_Compact_Remark=@ES_Compact_Remark,");
            strSql.Append("ES_Compact_UserID=@ES_Compact_UserID,");
            strSql.Append("ES_Compact_ReviewFlag=@ES_Compact_ReviewFlag,");
            strSql.Append("ES_Compact_ReviewUserID=@ES_Compact_ReviewUserID,");
            strSql.Append("ES_Compact_ReviewDate=@ES_Compact_ReviewDate,");
            strSql.Append("ES_Compact_ReviewRemark=@ES_Compact_ReviewRemark,");
            strSql.Append("ES_Compact_InvoiceID=@ES_Compact_InvoiceID");
            strSql.Append(" where ES_Compact_ID=@ES_Compact_ID ");
            // The key parameter @ES_Compact_ID comes last at index 17, after the 17 column
            // parameters, which follow the same order as the SET list.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_SerNum", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Compact_SignDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Compact_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Compact_Amount", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_AgencyID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_CopyFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_Addres", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_LinkName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Compact_LinkTel", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Compact_Kind", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Compact_ReviewRemark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_InvoiceID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Compact_SerNum;
            parameters[1].Value = model.ES_Compact_SignDate;
            parameters[2].Value = model.ES_Compact_CompName;
            parameters[3].Value = model.ES_Compact_Amount;
            parameters[4].Value = model.ES_Compact_AgencyID;
            parameters[5].Value = model.ES_Compact_CopyFile;
            parameters[6].Value = model.ES_Compact_Addres;
            parameters[7].Value = model.ES_Compact_LinkName;
            parameters[8].Value = model.ES_Compact_LinkTel;
            parameters[9].Value = model.ES_Compact_Kind;
            parameters[10].Value = model.ES_Compact_Remark;
            parameters[11].Value = model.ES_Compact_UserID;
            parameters[12].Value = model.ES_Compact_ReviewFlag;
            parameters[13].Value = model.ES_Compact_ReviewUserID;
            parameters[14].Value = model.ES_Compact_ReviewDate;
            parameters[15].Value = model.ES_Compact_ReviewRemark;
            parameters[16].Value = model.ES_Compact_InvoiceID;
            parameters[17].Value = model.ES_Compact_ID;

            // ExecuteSql reports affected rows, and any count above zero means the ID matched. An
            // ID that does not exist therefore yields false rather than an error.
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
        public bool Delete(int ES_Compact_ID)
        {

            // Removes one row by primary key and returns false when no row had that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Compact ");
            strSql.Append(" where ES_Compact_ID=@ES_Compact_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Compact_ID;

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
        public bool DeleteList(string ES_Compact_IDlist)
        {
            // The argument is placed verbatim inside IN (...), so it must already be a
            // comma-separated list of integer IDs. For example, "3,7,12" deletes those three rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Compact ");
            strSql.Append(" where ES_Compact_ID in (" + ES_Compact_IDlist + ")  ");
            // Returns true if at least one listed ID existed. Listed IDs that match nothing are
            // passed over without notice.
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
        public oa_manage.Model.ES_Compact GetModel(int ES_Compact_ID)
        {

            // top 1 on a primary-key filter gives at most one row. This column list must cover
            // every column DataRowToModel reads, or the DataRow indexer throws for the missing
            // column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_Compact_ID,ES_Compact_SerNum,ES_Compact_SignDate,ES_Compact_CompName,ES_Compact_Amount,ES_Compact_AgencyID,ES_Compact_CopyFile,ES_Compact_Addres,ES_Compact_LinkName,ES_Compact_LinkTel,ES_Compact_Kind,ES_Compact_Remark,ES_Compact_UserID,ES_Compact_ReviewFlag,ES_Compact_ReviewUserID,ES_Compact_ReviewDate,ES_Compact_ReviewRemark,ES_Compact_InvoiceID from ES_Compact ");
            strSql.Append(" where ES_Compact_ID=@ES_Compact_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Compact_ID;

            // When no row matches, the first table is empty and the method returns null rather
            // than an empty model.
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
        public oa_manage.Model.ES_Compact DataRowToModel(DataRow row)
        {
            // A null row skips every copy and returns a model holding only its constructor
            // defaults.
            oa_manage.Model.ES_Compact model = new oa_manage.Model.ES_Compact();
            if (row != null)
            {
                // Database NULLs arrive as DBNull rather than C# null, so the != null test passes
                // for them. DBNull.ToString() gives "", so the != "" test is what skips NULL
                // numeric and date columns and leaves those properties at their defaults.
                if (row["ES_Compact_ID"] != null && row["ES_Compact_ID"].ToString() != "")
                {
                    model.ES_Compact_ID = int.Parse(row["ES_Compact_ID"].ToString());
                }
                // String columns only test for null, so a NULL SerNum is stored in the model as ""
                // rather than null.
                if (row["ES_Compact_SerNum"] != null)
                {
                    model.ES_Compact_SerNum = row["ES_Compact_SerNum"].ToString();
                }
                if (row["ES_Compact_SignDate"] != null && row["ES_Compact_SignDate"].ToString() != "")
                {
                    // Dates are turned into text and parsed back under the current culture. The
                    // default ToString format has no fractional seconds, so milliseconds stored in
                    // the column are lost.
                    model.ES_Compact_SignDate = DateTime.Parse(row["ES_Compact_SignDate"].ToString());
                }
                if (row["ES_Compact_CompName"] != null)
                {
                    model.ES_Compact_CompName = row["ES_Compact_CompName"].ToString();
                }
                if (row["ES_Compact_Amount"] != null && row["ES_Compact_Amount"].ToString() != "")
                {
                    // Integers are parsed from their text form: a stored Amount of 1500 becomes
                    // "1500" and then 1500 again.
                    model.ES_Compact_Amount = int.Parse(row["ES_Compact_Amount"].ToString());
                }
                if (row["ES_Compact_AgencyID"] != null && row["ES_Compact_AgencyID"].ToString() != "")
                {
                    model.ES_Compact_AgencyID = int.Parse(row["ES_Compact_AgencyID"].ToString());
                }
                if (row["ES_Compact_CopyFile"] != null)
                {
                    model.ES_Compact_CopyFile = row["ES_Compact_CopyFile"].ToString();
                }
                if (row["ES_Compact_Addres"] != null)
                {
                    model.ES_Compact_Addres = row["ES_Compact_Addres"].ToString();
                }
                if (row["ES_Compact_LinkName"] != null)
                {
                    model.ES_Compact_LinkName = row["ES_Compact_LinkName"].ToString();
                }
                if (row["ES_Compact_LinkTel"] != null)
                {
                    model.ES_Compact_LinkTel = row["ES_Compact_LinkTel"].ToString();
                }
                if (row["ES_Compact_Kind"] != null && row["ES_Compact_Kind"].ToString() != "")
                {
                    model.ES_Compact_Kind = int.Parse(row["ES_Compact_Kind"].ToString());
                }
                if (row["ES_Compact_Remark"] != null)
                {
                    model.ES_Compact_Remark = row["ES_Compact_Remark"].ToString();
                }
                if (row["ES_Compact_UserID"] != null && row["ES_Compact_UserID"].ToString() != "")
                {
                    model.ES_Compact_UserID = int.Parse(row["ES_Compact_UserID"].ToString());
                }
                if (row["ES_Compact_ReviewFlag"] != null && row["ES_Compact_ReviewFlag"].ToString() != "")
                {
                    model.ES_Compact_ReviewFlag = int.Parse(row["ES_Compact_ReviewFlag"].ToString());
                }
                if (row["ES_Compact_ReviewUserID"] != null && row["ES_Compact_ReviewUserID"].ToString() != "")
                {
                    model.ES_Compact_ReviewUserID = int.Parse(row["ES_Compact_ReviewUserID"].ToString());
                }
                if (row["ES_Compact_ReviewDate"] != null && row["ES_Compact_ReviewDate"].ToString() != "")
                {
                    model.ES_Compact_ReviewDate = DateTime.Parse(row["ES_Compact_ReviewDate"].ToString());
                }
                if (row["ES_Compact_ReviewRemark"] != null)
                {
                    model.ES_Compact_ReviewRemark = row["ES_Compact_ReviewRemark"].ToString();
                }
                if (row["ES_Compact_InvoiceID"] != null && row["ES_Compact_InvoiceID"].ToString() != "")
                {
                    model.ES_Compact_InvoiceID = int.Parse(row["ES_Compact_InvoiceID"].ToString());
                }
            }
            // The model is returned even when the row was null, so a null result never signals a
            // missing row here. GetModel performs that check before calling.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended after " where " as raw SQL text. For example,
            // "ES_Compact_Kind=2" gives "... FROM ES_Compact  where ES_Compact_Kind=2". A blank or
            // whitespace-only value means no filter, and null throws at Trim().
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_Compact_ID,ES_Compact_SerNum,ES_Compact_SignDate,ES_Compact_CompName,ES_Compact_Amount,ES_Compact_AgencyID,ES_Compact_CopyFile,ES_Compact_Addres,ES_Compact_LinkName,ES_Compact_LinkTel,ES_Compact_Kind,ES_Compact_Remark,ES_Compact_UserID,ES_Compact_ReviewFlag,ES_Compact_ReviewUserID,ES_Compact_ReviewDate,ES_Compact_ReviewRemark,ES_Compact_InvoiceID ");
            strSql.Append(" FROM ES_Compact ");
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
            // A Top of 0 or below omits the TOP clause and returns all matching rows. Top=5 gives
            // "select  top 5 ES_Compact_ID,...".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_Compact_ID,ES_Compact_SerNum,ES_Compact_SignDate,ES_Compact_CompName,ES_Compact_Amount,ES_Compact_AgencyID,ES_Compact_CopyFile,ES_Compact_Addres,ES_Compact_LinkName,ES_Compact_LinkTel,ES_Compact_Kind,ES_Compact_Remark,ES_Compact_UserID,ES_Compact_ReviewFlag,ES_Compact_ReviewUserID,ES_Compact_ReviewDate,ES_Compact_ReviewRemark,ES_Compact_InvoiceID ");
            strSql.Append(" FROM ES_Compact ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by clause is always appended, so filedOrder must be a non-empty ordering
            // expression such as "ES_Compact_SignDate desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // count(1) counts the rows matching strWhere under the same raw-text rule as GetList.
            // A null single value maps to 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Compact ");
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
            // The inner query numbers the filtered rows with ROW_NUMBER starting at 1, and the
            // outer filter keeps an inclusive range. For example, startIndex=11 and endIndex=20
            // return rows 11 through 20, which is ten rows or the second page of ten.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets the prefix "T.", so it must start with an ES_Compact column name:
            // "ES_Compact_SignDate desc" becomes "order by T.ES_Compact_SignDate desc". A blank
            // value falls back to the highest ID first, and null throws at Trim().
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_Compact_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Compact T ");
            // The WHERE sits inside the subquery, so numbering counts only rows that pass the
            // filter. Each result row also carries the extra Row column beside T.*.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // startIndex and endIndex are ints formatted into the text, so only integer bounds
            // reach the SQL.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据用户ID获取合同列表（0为全部）
        /// </summary>
        public DataSet GetListByUserID(int userid)
        {
            // The comma join with c.ES_Compact_UserID=m.ManageUser_ID acts as an inner join.
            // Contracts whose user ID has no ES_ManageUser row are left out, and each returned row
            // gains that user's ManageUser_ChinaName.
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("select c.ES_Compact_ID,c.ES_Compact_SerNum,c.ES_Compact_SignDate,c.ES_Compact_CompName,c.ES_Compact_Amount,c.ES_Compact_AgencyID,c.ES_Compact_CopyFile,c.ES_Compact_Addres,c.ES_Compact_LinkName,c.ES_Compact_LinkTel,c.ES_Compact_Kind,c.ES_Compact_Remark,c.ES_Compact_UserID,c.ES_Compact_ReviewFlag,c.ES_Compact_ReviewUserID,c.ES_Compact_ReviewDate,c.ES_Compact_ReviewRemark,c.ES_Compact_InvoiceID,m.ManageUser_ChinaName ");
            strSql.Append(" FROM ES_Compact c,ES_ManageUser m ");
            strSql.Append(" where c.ES_Compact_UserID=m.ManageUser_ID ");
            // A userid of 0 or below adds no filter and returns every joined contract. In that
            // case the parameter list stays empty and is passed as an empty array.
            if (userid > 0)
            {
                strSql.Append(" and m.ManageUser_ID=@ManageUser_ID ");
                SqlParameter p = new SqlParameter("@ManageUser_ID", SqlDbType.Int,4);
                p.Value = userid;
                parameters.Add(p);
            }
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        public DataSet FindByInfo(int userid, string title, string cptnum)
        {
            // Uses the same inner join as GetListByUserID. Each non-blank filter adds one AND
            // condition with its own parameter, so filters narrow the result together and blank or
            // null ones are ignored.
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("select c.ES_Compact_ID,c.ES_Compact_SerNum,c.ES_Compact_SignDate,c.ES_Compact_CompName,c.ES_Compact_Amount,c.ES_Compact_AgencyID,c.ES_Compact_CopyFile,c.ES_Compact_Addres,c.ES_Compact_LinkName,c.ES_Compact_LinkTel,c.ES_Compact_Kind,c.ES_Compact_Remark,c.ES_Compact_UserID,c.ES_Compact_ReviewFlag,c.ES_Compact_ReviewUserID,c.ES_Compact_ReviewDate,c.ES_Compact_ReviewRemark,c.ES_Compact_InvoiceID,m.ManageUser_ChinaName ");
            strSql.Append(" FROM ES_Compact c,ES_ManageUser m ");
            strSql.Append(" where c.ES_Compact_UserID=m.ManageUser_ID ");
            if (userid > 0)
            {
                strSql.Append(" and m.ManageUser_ID=@ManageUser_ID ");
                SqlParameter p = new SqlParameter("@ManageUser_ID", SqlDbType.Int,4);
                p.Value = userid;
                parameters.Add(p);
            }
            // Each value is trimmed and wrapped in % for a substring match, so title " Beta "
            // becomes "%Beta%". Any % or _ in the input keeps its LIKE wildcard meaning.
            if (title != null && title.Trim() != "")
            {
                strSql.Append(" and c.ES_Compact_CompName like @ES_Compact_CompName ");
                SqlParameter p = new SqlParameter("@ES_Compact_CompName", SqlDbType.NVarChar,200);
                p.Value = "%" + title.Trim() + "%";
                parameters.Add(p);
            }
            if (cptnum != null && cptnum.Trim() != "")
            {
                strSql.Append(" and c.ES_Compact_SerNum like @ES_Compact_SerNum ");
                SqlParameter p = new SqlParameter("@ES_Compact_SerNum", SqlDbType.VarChar,50);
                p.Value = "%" + cptnum.Trim() + "%";
                parameters.Add(p);
            }
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // The given statement text runs unchanged through DbHelperSQL.Query, with no
            // parameters and nothing added here.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 根据主键查看详细信息（含代理公司名称 Company_Name）
        /// </summary>
        public DataSet GetModelByID(int ES_Compact_ID)
        {
            // The left join keeps the contract even when ES_Compact_AgencyID matches no company,
            // in which case Company_Name is DBNull. An unknown ID gives a DataSet whose first
            // table has no rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Compact_ID,c.ES_Compact_SerNum,c.ES_Compact_SignDate,c.ES_Compact_CompName,c.ES_Compact_Amount,c.ES_Compact_AgencyID,c.ES_Compact_CopyFile,c.ES_Compact_Addres,c.ES_Compact_LinkName,c.ES_Compact_LinkTel,c.ES_Compact_Kind,c.ES_Compact_Remark,c.ES_Compact_UserID,c.ES_Compact_ReviewFlag,c.ES_Compact_ReviewUserID,c.ES_Compact_ReviewDate,c.ES_Compact_ReviewRemark,c.ES_Compact_InvoiceID,s.Company_Name ");
            strSql.Append(" FROM ES_Compact c left join ES_System_Company s on s.Company_ID=c.ES_Compact_AgencyID ");
            strSql.Append(" where c.ES_Compact_ID=@ES_Compact_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Compact_ID;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// id更改基本信息（空的录入人、审批字段保留原值）
        /// </summary>
        public bool UpdateInfoByid(oa_manage.Model.ES_Compact model)
        {
            // Sets the basic fields and the review flag but never touches CopyFile, Addres,
            // LinkName, LinkTel or Kind. Those five columns keep their stored values whatever the
            // model holds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Compact set ");
            strSql.Append("ES_Compact_AgencyID=@ES_Compact_AgencyID,");
            strSql.Append("ES_Compact_InvoiceID=@ES_Compact_InvoiceID,");
            strSql.Append("ES_Compact_Amount=@ES_Compact_Amount,");
            strSql.Append("ES_Compact_CompName=@ES_Compact_CompName,");
            strSql.Append("ES_Compact_Remark=@ES_Compact_Remark,");
            strSql.Append("ES_Compact_SerNum=@ES_Compact_SerNum,");
            strSql.Append("ES_Compact_SignDate=@ES_Compact_SignDate,");
            strSql.Append("ES_Compact_ReviewFlag=@ES_Compact_ReviewFlag,");
            // coalesce returns its first non-NULL argument, so a parameter that arrives as SQL
            // NULL keeps the stored value. For example, with @ES_Compact_UserID NULL and a stored
            // UserID of 8, UserID stays 8. ReviewFlag has no coalesce and is always overwritten.
            strSql.Append("ES_Compact_UserID=coalesce(@ES_Compact_UserID,ES_Compact_UserID),");
            strSql.Append("ES_Compact_ReviewUserID=coalesce(@ES_Compact_ReviewUserID,ES_Compact_ReviewUserID),");
            strSql.Append("ES_Compact_ReviewDate=coalesce(@ES_Compact_ReviewDate,ES_Compact_ReviewDate),");
            strSql.Append("ES_Compact_ReviewRemark=coalesce(@ES_Compact_ReviewRemark,ES_Compact_ReviewRemark)");
            strSql.Append(" where ES_Compact_ID=@ES_Compact_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_AgencyID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_InvoiceID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_Amount", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Compact_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_SerNum", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Compact_SignDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Compact_ReviewFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Compact_ReviewRemark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Compact_AgencyID;
            parameters[1].Value = model.ES_Compact_InvoiceID;
            parameters[2].Value = model.ES_Compact_Amount;
            parameters[3].Value = model.ES_Compact_CompName;
            parameters[4].Value = model.ES_Compact_Remark;
            parameters[5].Value = model.ES_Compact_SerNum;
            parameters[6].Value = model.ES_Compact_SignDate;
            parameters[7].Value = model.ES_Compact_ReviewFlag;
            parameters[8].Value = model.ES_Compact_UserID;
            parameters[9].Value = model.ES_Compact_ReviewUserID;
            parameters[10].Value = model.ES_Compact_ReviewDate;
            parameters[11].Value = model.ES_Compact_ReviewRemark;
            // The key parameter sits last at index 12, matching its place in the array above.
            parameters[12].Value = model.ES_Compact_ID;

            // Returns true only when the ID matched a row.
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
        /// id更改审批
        /// </summary>
        public bool UpdateRevieByid(oa_manage.Model.ES_Compact model)
        {
            // Writes only the four review columns, so recording a review leaves the contract's own
            // data unchanged. All four are overwritten as given, with no coalesce as in
            // UpdateInfoByid.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Compact set ");
            strSql.Append("ES_Compact_ReviewFlag=@ES_Compact_ReviewFlag,");
            strSql.Append("ES_Compact_ReviewRemark=@ES_Compact_ReviewRemark,");
            strSql.Append("ES_Compact_ReviewUserID=@ES_Compact_ReviewUserID,");
            strSql.Append("ES_Compact_ReviewDate=@ES_Compact_ReviewDate");
            strSql.Append(" where ES_Compact_ID=@ES_Compact_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Compact_ReviewFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewRemark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Compact_ReviewUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Compact_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Compact_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Compact_ReviewFlag;
            parameters[1].Value = model.ES_Compact_ReviewRemark;
            parameters[2].Value = model.ES_Compact_ReviewUserID;
            parameters[3].Value = model.ES_Compact_ReviewDate;
            parameters[4].Value = model.ES_Compact_ID;

            // Returns false when no row has the given ID, so callers can tell a missing contract
            // from a recorded review.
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

        #endregion  BasicMethod
    }
}
