/*
 * Maps the ES_Customer_Information table, which its summary calls service customer information, to
 * the oa_manage.Model.ES_Customer_Information entity. It offers insert, full update, single and
 * batch delete, single-row fetch, lists, a count and ROW_NUMBER paging. Single-row statements bind
 * their values as typed SqlParameter objects. The list, count, paging and batch-delete methods
 * splice caller-supplied text into the SQL. GetModel passes its one result row to DataRowToModel.
 * The extension methods each change a single column, either ES_Customer_Information_UserID or
 * ES_Customer_Information_CooperFlae, for one customer ID. GetListOrderCustom returns every
 * customer sorted by that user column.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Customer_Information
    /// 服务-客户信息
    /// </summary>
    public class ES_Customer_Information
    {
        public ES_Customer_Information()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Customer_Information model)
        {
            // Inserts one customer from all fifteen data fields of the model.
            // ES_Customer_Information_ID is not listed, so the database is expected to assign it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Customer_Information(");
            strSql.Append("ES_Customer_Information_ComProvince,ES_Customer_Information_CompCity,ES_Customer_Information_CompName,ES_Customer_Information_CompAddress,ES_Customer_Information_CompLinkMan,ES_Customer_Information_CompEmail,ES_Customer_Information_CompTel,ES_Customer_Information_CompCode,ES_Customer_Information_CompPhone,ES_Customer_Information_CompFax,ES_Customer_Information_Type,ES_Customer_Information_DelFlae,ES_Customer_Information_ViewNum,ES_Customer_Information_UserID,ES_Customer_Information_CooperFlae)");
            strSql.Append(" values (");
            strSql.Append("@ES_Customer_Information_ComProvince,@ES_Customer_Information_CompCity,@ES_Customer_Information_CompName,@ES_Customer_Information_CompAddress,@ES_Customer_Information_CompLinkMan,@ES_Customer_Information_CompEmail,@ES_Customer_Information_CompTel,@ES_Customer_Information_CompCode,@ES_Customer_Information_CompPhone,@ES_Customer_Information_CompFax,@ES_Customer_Information_Type,@ES_Customer_Information_DelFlae,@ES_Customer_Information_ViewNum,@ES_Customer_Information_UserID,@ES_Customer_Information_CooperFlae)");
            // select @@IDENTITY in the same batch makes GetSingle return the identity value
            // created by this insert.
            strSql.Append(";select @@IDENTITY");
            // The Value assignments below address this array by index. Adding or moving a column
            // means changing the column list, the value list, this array and the assignments
            // together.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Customer_Information_ComProvince", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_Customer_Information_CompCity", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_Customer_Information_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Customer_Information_CompAddress", SqlDbType.NVarChar,500),
					new SqlParameter("@ES_Customer_Information_CompLinkMan", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_Customer_Information_CompEmail", SqlDbType.VarChar,200),
					new SqlParameter("@ES_Customer_Information_CompTel", SqlDbType.VarChar,100),
					new SqlParameter("@ES_Customer_Information_CompCode", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Customer_Information_CompPhone", SqlDbType.VarChar,100),
					new SqlParameter("@ES_Customer_Information_CompFax", SqlDbType.VarChar,100),
					new SqlParameter("@ES_Customer_Information_Type", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_DelFlae", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_ViewNum", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_CooperFlae", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Customer_Information_ComProvince;
            parameters[1].Value = model.ES_Customer_Information_CompCity;
            parameters[2].Value = model.ES_Customer_Information_CompName;
            parameters[3].Value = model.ES_Customer_Information_CompAddress;
            parameters[4].Value = model.ES_Customer_Information_CompLinkMan;
            parameters[5].Value = model.ES_Customer_Information_CompEmail;
            parameters[6].Value = model.ES_Customer_Information_CompTel;
            parameters[7].Value = model.ES_Customer_Information_CompCode;
            parameters[8].Value = model.ES_Customer_Information_CompPhone;
            parameters[9].Value = model.ES_Customer_Information_CompFax;
            parameters[10].Value = model.ES_Customer_Information_Type;
            parameters[11].Value = model.ES_Customer_Information_DelFlae;
            parameters[12].Value = model.ES_Customer_Information_ViewNum;
            parameters[13].Value = model.ES_Customer_Information_UserID;
            parameters[14].Value = model.ES_Customer_Information_CooperFlae;

            // When GetSingle yields null, Add returns 0. Otherwise the identity value is converted
            // to int with Convert.ToInt32.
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
        public bool Update(oa_manage.Model.ES_Customer_Information model)
        {
            // Rewrites every data column of the row whose ID equals
            // model.ES_Customer_Information_ID. This includes ES_Customer_Information_UserID,
            // ES_Customer_Information_DelFlae and ES_Customer_Information_ViewNum, so the model
            // must carry current values for all fields, or they are overwritten.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Customer_Information set ");
            strSql.Append("ES_Customer_Information_ComProvince=@ES_Customer_Information_ComProvince,");
            strSql.Append("ES_Customer_Information_CompCity=@ES_Customer_Information_CompCity,");
            strSql.Append("ES_Customer_Information_CompName=@ES_Customer_Information_CompName,");
            strSql.Append("ES_Customer_Information_CompAddress=@ES_Customer_Information_CompAddress,");
            strSql.Append("ES_Customer_Information_CompLinkMan=@ES_Customer_Information_CompLinkMan,");
            strSql.Append("ES_Customer_Information_CompEmail=@ES_Customer_Information_CompEmail,");
            strSql.Append("ES_Customer_Information_CompTel=@ES_Customer_Information_CompTel,");
            strSql.Append("ES_Customer_Information_CompCode=@ES_Customer_Information_CompCode,");
            strSql.Append("ES_Customer_Information_CompPhone=@ES_Customer_Information_CompPhone,");
            strSql.Append("ES_Customer_Information_CompFax=@ES_Customer_Information_CompFax,");
            strSql.Append("ES_Customer_Information_Type=@ES_Customer_Information_Type,");
            strSql.Append("ES_Customer_Information_DelFlae=@ES_Customer_Information_DelFlae,");
            strSql.Append("ES_Customer_Information_ViewNum=@ES_Customer_Information_ViewNum,");
            strSql.Append("ES_Customer_Information_UserID=@ES_Customer_Information_UserID,");
            strSql.Append("ES_Customer_Information_CooperFlae=@ES_Customer_Information_CooperFlae");
            // The ID parameter is the sixteenth parameter (index 15) and is the only one used in
            // the WHERE clause.
            strSql.Append(" where ES_Customer_Information_ID=@ES_Customer_Information_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Customer_Information_ComProvince", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_Customer_Information_CompCity", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_Customer_Information_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Customer_Information_CompAddress", SqlDbType.NVarChar,500),
					new SqlParameter("@ES_Customer_Information_CompLinkMan", SqlDbType.NVarChar,100),
					new SqlParameter("@ES_Customer_Information_CompEmail", SqlDbType.VarChar,200),
					new SqlParameter("@ES_Customer_Information_CompTel", SqlDbType.VarChar,100),
					new SqlParameter("@ES_Customer_Information_CompCode", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Customer_Information_CompPhone", SqlDbType.VarChar,100),
					new SqlParameter("@ES_Customer_Information_CompFax", SqlDbType.VarChar,100),
					new SqlParameter("@ES_Customer_Information_Type", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_DelFlae", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_ViewNum", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_CooperFlae", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Customer_Information_ComProvince;
            parameters[1].Value = model.ES_Customer_Information_CompCity;
            parameters[2].Value = model.ES_Customer_Information_CompName;
            parameters[3].Value = model.ES_Customer_Information_CompAddress;
            parameters[4].Value = model.ES_Customer_Information_CompLinkMan;
            parameters[5].Value = model.ES_Customer_Information_CompEmail;
            parameters[6].Value = model.ES_Customer_Information_CompTel;
            parameters[7].Value = model.ES_Customer_Information_CompCode;
            parameters[8].Value = model.ES_Customer_Information_CompPhone;
            parameters[9].Value = model.ES_Customer_Information_CompFax;
            parameters[10].Value = model.ES_Customer_Information_Type;
            parameters[11].Value = model.ES_Customer_Information_DelFlae;
            parameters[12].Value = model.ES_Customer_Information_ViewNum;
            parameters[13].Value = model.ES_Customer_Information_UserID;
            parameters[14].Value = model.ES_Customer_Information_CooperFlae;
            parameters[15].Value = model.ES_Customer_Information_ID;

            // The method returns true only when at least one row was updated, so an unknown ID
            // gives false.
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
        public bool Delete(int ES_Customer_Information_ID)
        {

            // Deletes a single customer row by primary key. It returns false when no row had that
            // ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Customer_Information ");
            strSql.Append(" where ES_Customer_Information_ID=@ES_Customer_Information_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Customer_Information_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Customer_Information_ID;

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
        public bool DeleteList(string ES_Customer_Information_IDlist)
        {
            // Deletes every customer whose ID appears in the given list and returns true if at
            // least one row was removed. The list text goes straight into the IN clause, so it
            // must be a non-empty, comma-separated list of IDs.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Customer_Information ");
            // For example, "3,7,12" produces "where ES_Customer_Information_ID in (3,7,12)". An
            // empty string would leave "in ()", which is not valid SQL.
            strSql.Append(" where ES_Customer_Information_ID in (" + ES_Customer_Information_IDlist + ")  ");
            // This call passes no parameters, because the whole condition is already part of the
            // SQL text.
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
        public oa_manage.Model.ES_Customer_Information GetModel(int ES_Customer_Information_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // The select lists the same sixteen columns that DataRowToModel reads. top 1 means at
            // most one row is returned.
            strSql.Append("select  top 1 ES_Customer_Information_ID,ES_Customer_Information_ComProvince,ES_Customer_Information_CompCity,ES_Customer_Information_CompName,ES_Customer_Information_CompAddress,ES_Customer_Information_CompLinkMan,ES_Customer_Information_CompEmail,ES_Customer_Information_CompTel,ES_Customer_Information_CompCode,ES_Customer_Information_CompPhone,ES_Customer_Information_CompFax,ES_Customer_Information_Type,ES_Customer_Information_DelFlae,ES_Customer_Information_ViewNum,ES_Customer_Information_UserID,ES_Customer_Information_CooperFlae from ES_Customer_Information ");
            strSql.Append(" where ES_Customer_Information_ID=@ES_Customer_Information_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Customer_Information_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Customer_Information_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // When the ID matches nothing, GetModel returns null. Otherwise it returns the first
            // row mapped through DataRowToModel.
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
            strSql.Append("select ES_Customer_Information_ID,ES_Customer_Information_ComProvince,ES_Customer_Information_CompCity,ES_Customer_Information_CompName,ES_Customer_Information_CompAddress,ES_Customer_Information_CompLinkMan,ES_Customer_Information_CompEmail,ES_Customer_Information_CompTel,ES_Customer_Information_CompCode,ES_Customer_Information_CompPhone,ES_Customer_Information_CompFax,ES_Customer_Information_Type,ES_Customer_Information_DelFlae,ES_Customer_Information_ViewNum,ES_Customer_Information_UserID,ES_Customer_Information_CooperFlae ");
            strSql.Append(" FROM ES_Customer_Information ");
            // strWhere must not be null, since Trim would throw. It is a bare condition without
            // the WHERE keyword, and a blank value returns every customer.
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
            // A Top of zero or less means no TOP clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_Customer_Information_ID,ES_Customer_Information_ComProvince,ES_Customer_Information_CompCity,ES_Customer_Information_CompName,ES_Customer_Information_CompAddress,ES_Customer_Information_CompLinkMan,ES_Customer_Information_CompEmail,ES_Customer_Information_CompTel,ES_Customer_Information_CompCode,ES_Customer_Information_CompPhone,ES_Customer_Information_CompFax,ES_Customer_Information_Type,ES_Customer_Information_DelFlae,ES_Customer_Information_ViewNum,ES_Customer_Information_UserID,ES_Customer_Information_CooperFlae ");
            strSql.Append(" FROM ES_Customer_Information ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended after "order by" without any check. It must be a non-empty
            // column list such as "ES_Customer_Information_ID desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Customer_Information DataRowToModel(DataRow row)
        {
            // Unlike the ES_Correction mapper, this method has no null check on row, so a null row
            // throws. Every column it reads must be in the row, or the indexer throws. GetModel,
            // both GetList overloads, GetListOrderCustom and GetListByPage (through T.*) all
            // supply these columns.
            oa_manage.Model.ES_Customer_Information model = new oa_manage.Model.ES_Customer_Information();
            // A NULL column arrives as DBNull.Value, which is not null but prints as "". The
            // empty-string test is what makes int columns keep the model's default when the
            // database holds NULL.
            if (row["ES_Customer_Information_ID"] != null && row["ES_Customer_Information_ID"].ToString() != "")
            {
                model.ES_Customer_Information_ID = int.Parse(row["ES_Customer_Information_ID"].ToString());
            }
            // The text columns are checked only against null, which DBNull never is. A NULL
            // province, city, name or contact therefore becomes "" in the model.
            if (row["ES_Customer_Information_ComProvince"] != null)
            {
                model.ES_Customer_Information_ComProvince = row["ES_Customer_Information_ComProvince"].ToString();
            }
            if (row["ES_Customer_Information_CompCity"] != null)
            {
                model.ES_Customer_Information_CompCity = row["ES_Customer_Information_CompCity"].ToString();
            }
            if (row["ES_Customer_Information_CompName"] != null)
            {
                model.ES_Customer_Information_CompName = row["ES_Customer_Information_CompName"].ToString();
            }
            if (row["ES_Customer_Information_CompAddress"] != null)
            {
                model.ES_Customer_Information_CompAddress = row["ES_Customer_Information_CompAddress"].ToString();
            }
            if (row["ES_Customer_Information_CompLinkMan"] != null)
            {
                model.ES_Customer_Information_CompLinkMan = row["ES_Customer_Information_CompLinkMan"].ToString();
            }
            if (row["ES_Customer_Information_CompEmail"] != null)
            {
                model.ES_Customer_Information_CompEmail = row["ES_Customer_Information_CompEmail"].ToString();
            }
            if (row["ES_Customer_Information_CompTel"] != null)
            {
                model.ES_Customer_Information_CompTel = row["ES_Customer_Information_CompTel"].ToString();
            }
            if (row["ES_Customer_Information_CompCode"] != null)
            {
                model.ES_Customer_Information_CompCode = row["ES_Customer_Information_CompCode"].ToString();
            }
            if (row["ES_Customer_Information_CompPhone"] != null)
            {
                model.ES_Customer_Information_CompPhone = row["ES_Customer_Information_CompPhone"].ToString();
            }
            if (row["ES_Customer_Information_CompFax"] != null)
            {
                model.ES_Customer_Information_CompFax = row["ES_Customer_Information_CompFax"].ToString();
            }
            // The int columns are parsed from their text form. The type, delete flag, view count,
            // user and cooperation values are set only when the column is not NULL.
            if (row["ES_Customer_Information_Type"] != null && row["ES_Customer_Information_Type"].ToString() != "")
            {
                model.ES_Customer_Information_Type = int.Parse(row["ES_Customer_Information_Type"].ToString());
            }
            if (row["ES_Customer_Information_DelFlae"] != null && row["ES_Customer_Information_DelFlae"].ToString() != "")
            {
                model.ES_Customer_Information_DelFlae = int.Parse(row["ES_Customer_Information_DelFlae"].ToString());
            }
            if (row["ES_Customer_Information_ViewNum"] != null && row["ES_Customer_Information_ViewNum"].ToString() != "")
            {
                model.ES_Customer_Information_ViewNum = int.Parse(row["ES_Customer_Information_ViewNum"].ToString());
            }
            if (row["ES_Customer_Information_UserID"] != null && row["ES_Customer_Information_UserID"].ToString() != "")
            {
                model.ES_Customer_Information_UserID = int.Parse(row["ES_Customer_Information_UserID"].ToString());
            }
            if (row["ES_Customer_Information_CooperFlae"] != null && row["ES_Customer_Information_CooperFlae"].ToString() != "")
            {
                model.ES_Customer_Information_CooperFlae = int.Parse(row["ES_Customer_Information_CooperFlae"].ToString());
            }
            return model;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // count(1) counts the matching rows. A blank strWhere counts the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Customer_Information ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // When GetSingle yields null, the count is reported as 0.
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
            // Builds a page query. ROW_NUMBER numbers the rows that pass strWhere, starting at 1,
            // and the outer WHERE keeps the rows between startIndex and endIndex, both inclusive.
            // Each row also carries an extra Row column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The T. alias is put in front of the whole orderby text. A single column such as
                // "ES_Customer_Information_CompName asc" works, but later columns in a list are
                // not aliased. A blank orderby numbers rows by descending ID.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_Customer_Information_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Customer_Information T ");
            // The filter sits inside the subquery, so row numbers count only filtered customers,
            // and pages do not skip numbers.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // For example, page 3 with 20 rows per page needs startIndex 41 and endIndex 60. The
            // values are formatted into the text as integers.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 更新实际归属人（userid 归属人，100 表示正在通话中）
        /// </summary>
        public bool Updatebyid(int userid, int customid)
        {
            // Writes userid into ES_Customer_Information_UserID for the customer whose ID is
            // customid, and changes no other column. It returns false when that customer does not
            // exist.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Customer_Information set ");
            strSql.Append("ES_Customer_Information_UserID=@ES_Customer_Information_UserID");
            strSql.Append(" where ES_Customer_Information_ID=@ES_Customer_Information_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Customer_Information_UserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_ID", SqlDbType.Int,4)};
            parameters[0].Value = userid;
            parameters[1].Value = customid;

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
        /// 查询列表，按公海（无归属人）、私海（有归属人）排序
        /// </summary>
        public DataSet GetListOrderCustom()
        {
            // Returns every customer with no filter or paging. It uses the same column list as
            // GetList, so the rows can go through DataRowToModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_Customer_Information_ID,ES_Customer_Information_ComProvince,ES_Customer_Information_CompCity,ES_Customer_Information_CompName,ES_Customer_Information_CompAddress,ES_Customer_Information_CompLinkMan,ES_Customer_Information_CompEmail,ES_Customer_Information_CompTel,ES_Customer_Information_CompCode,ES_Customer_Information_CompPhone,ES_Customer_Information_CompFax,ES_Customer_Information_Type,ES_Customer_Information_DelFlae,ES_Customer_Information_ViewNum,ES_Customer_Information_UserID,ES_Customer_Information_CooperFlae ");
            strSql.Append(" FROM ES_Customer_Information ");
            // coalesce makes a NULL user ID sort as 0, so unassigned rows and rows with user 0
            // come first, ordered by ID. Higher user IDs follow in ascending order. For example,
            // user IDs NULL, 5 and 0 sort as NULL and 0 (by ID), then 5.
            strSql.Append(" order by coalesce(ES_Customer_Information_UserID,0),ES_Customer_Information_ID");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 批量更改客户类型（是否合作 ES_Customer_Information_CooperFlae）
        /// </summary>
        public bool UpdateTypebyid(int cusid, int custype)
        {
            // Despite the batch wording in its summary, each call updates one customer's
            // ES_Customer_Information_CooperFlae. Changing many customers takes one call per ID.
            // It returns false when cusid matches no row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Customer_Information set ");
            strSql.Append("ES_Customer_Information_CooperFlae=@ES_Customer_Information_CooperFlae");
            strSql.Append(" where ES_Customer_Information_ID=@ES_Customer_Information_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Customer_Information_CooperFlae", SqlDbType.Int,4),
					new SqlParameter("@ES_Customer_Information_ID", SqlDbType.Int,4)};
            // The argument order differs from the parameter order: custype fills the first
            // parameter and cusid fills the ID in the WHERE clause.
            parameters[0].Value = custype;
            parameters[1].Value = cusid;

            // The result is true only when the customer row was found and updated.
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
