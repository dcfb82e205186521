/*
 * Adds, lists and counts rows in the ES_CustomerInformation_Call table, which its own summary
 * describes as customer call records. It also updates the return-visit fields of a single call.
 * Add binds all eight data columns as typed parameters and reads back the generated ID. GetList
 * and GetRecordCount take caller-written SQL condition text. Updatebyid changes only
 * ES_CustomerInformation_Call_ReturnStatus and ES_CustomerInformation_Call_ReturnDate for one
 * ES_CustomerInformation_Call_ID, leaving the other columns untouched.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_CustomerInformation_Call
    /// 客户通话记录表
    /// </summary>
    public class ES_CustomerInformation_Call
    {
        public ES_CustomerInformation_Call()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_CustomerInformation_Call model)
        {
            // Inserts one call row from the model, leaving ES_CustomerInformation_Call_ID for the
            // database to generate. It returns the new ID, or 0 when GetSingle yields null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_CustomerInformation_Call(");
            strSql.Append("ES_CustomerInformation_Call_CoustID,ES_CustomerInformation_Call_Datetime,ES_CustomerInformation_Call_Content,ES_CustomerInformation_Call_NextDate,ES_CustomerInformation_Call_UserID,ES_CustomerInformation_Call_CooperFlae,ES_CustomerInformation_Call_ReturnStatus,ES_CustomerInformation_Call_ReturnDate)");
            strSql.Append(" values (");
            strSql.Append("@ES_CustomerInformation_Call_CoustID,@ES_CustomerInformation_Call_Datetime,@ES_CustomerInformation_Call_Content,@ES_CustomerInformation_Call_NextDate,@ES_CustomerInformation_Call_UserID,@ES_CustomerInformation_Call_CooperFlae,@ES_CustomerInformation_Call_ReturnStatus,@ES_CustomerInformation_Call_ReturnDate)");
            // select @@IDENTITY in the same batch returns the identity value created by this
            // insert.
            strSql.Append(";select @@IDENTITY");
            // Values are assigned by index below, so the order of this array must match the column
            // list and the assignments.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_CustomerInformation_Call_CoustID", SqlDbType.Int,4),
					new SqlParameter("@ES_CustomerInformation_Call_Datetime", SqlDbType.DateTime),
					new SqlParameter("@ES_CustomerInformation_Call_Content", SqlDbType.NVarChar,4000),
					new SqlParameter("@ES_CustomerInformation_Call_NextDate", SqlDbType.DateTime),
					new SqlParameter("@ES_CustomerInformation_Call_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_CustomerInformation_Call_CooperFlae", SqlDbType.Int,4),
					new SqlParameter("@ES_CustomerInformation_Call_ReturnStatus", SqlDbType.Int,4),
					new SqlParameter("@ES_CustomerInformation_Call_ReturnDate", SqlDbType.DateTime)};
            parameters[0].Value = model.ES_CustomerInformation_Call_CoustID;
            parameters[1].Value = model.ES_CustomerInformation_Call_Datetime;
            parameters[2].Value = model.ES_CustomerInformation_Call_Content;
            parameters[3].Value = model.ES_CustomerInformation_Call_NextDate;
            parameters[4].Value = model.ES_CustomerInformation_Call_UserID;
            parameters[5].Value = model.ES_CustomerInformation_Call_CooperFlae;
            parameters[6].Value = model.ES_CustomerInformation_Call_ReturnStatus;
            parameters[7].Value = model.ES_CustomerInformation_Call_ReturnDate;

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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_CustomerInformation_Call_ID,ES_CustomerInformation_Call_CoustID,ES_CustomerInformation_Call_Datetime,ES_CustomerInformation_Call_Content,ES_CustomerInformation_Call_NextDate,ES_CustomerInformation_Call_UserID,ES_CustomerInformation_Call_CooperFlae,ES_CustomerInformation_Call_ReturnStatus,ES_CustomerInformation_Call_ReturnDate ");
            strSql.Append(" FROM ES_CustomerInformation_Call ");
            // strWhere must be a non-null condition without the WHERE keyword. A blank string
            // returns every call row.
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
            // A Top of zero or less leaves out TOP and returns all matching rows.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_CustomerInformation_Call_ID,ES_CustomerInformation_Call_CoustID,ES_CustomerInformation_Call_Datetime,ES_CustomerInformation_Call_Content,ES_CustomerInformation_Call_NextDate,ES_CustomerInformation_Call_UserID,ES_CustomerInformation_Call_CooperFlae,ES_CustomerInformation_Call_ReturnStatus,ES_CustomerInformation_Call_ReturnDate ");
            strSql.Append(" FROM ES_CustomerInformation_Call ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is always emitted, so filedOrder must contain at least one column name.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) counts the rows that match strWhere, or all rows when strWhere is blank.
            strSql.Append("select count(1) FROM ES_CustomerInformation_Call ");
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
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 标记通话记录已回访（flag 回访状态，updatetime 回访时间）
        /// </summary>
        public bool Updatebyid(int flag, string updatetime, int id)
        {
            // Sets the return status to flag and the return date for the call whose ID is id. The
            // method returns true only when that row exists and was updated.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_CustomerInformation_Call set ");
            strSql.Append("ES_CustomerInformation_Call_ReturnStatus=@ES_CustomerInformation_Call_ReturnStatus,");
            strSql.Append("ES_CustomerInformation_Call_ReturnDate=@ES_CustomerInformation_Call_ReturnDate");
            strSql.Append(" where ES_CustomerInformation_Call_ID=@ES_CustomerInformation_Call_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_CustomerInformation_Call_ReturnStatus", SqlDbType.Int,4),
					new SqlParameter("@ES_CustomerInformation_Call_ReturnDate", SqlDbType.DateTime),
					new SqlParameter("@ES_CustomerInformation_Call_ID", SqlDbType.Int,4)};
            parameters[0].Value = flag;
            DateTime returndate;
            // updatetime is parsed with DateTime.TryParse under the current culture. When it is
            // null, empty or not a readable date, the parameter gets DBNull.Value, so the column
            // is set to NULL and not left unchanged.
            if (updatetime != null && DateTime.TryParse(updatetime, out returndate))
            {
                parameters[1].Value = returndate;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            parameters[2].Value = id;

            // With no matching id, zero rows are affected and the method returns false.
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
