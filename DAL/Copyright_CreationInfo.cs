using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:Copyright_CreationInfo
    /// </summary>
    public class Copyright_CreationInfo
    {
        public Copyright_CreationInfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(oa_manage.Model.Copyright_CreationInfo model)
        {
            // CreationInfo_ID is left out of the column list, so the table supplies its value. The
            // ten values are bound through the parameter array below, in the same order as the
            // columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Copyright_CreationInfo(");
            strSql.Append("CreationInfo_worksDetailID,CreationInfo_RegID,CreationInfo_RegDate,CreationInfo_RegName,CreationInfo_RegType,CreationInfo_RegCompName,CreationInfo_SucessDate,CreationInfo_FinishDate,CreationInfo_Publish,CreationInfo_AddUserID)");
            strSql.Append(" values (");
            strSql.Append("@CreationInfo_worksDetailID,@CreationInfo_RegID,@CreationInfo_RegDate,@CreationInfo_RegName,@CreationInfo_RegType,@CreationInfo_RegCompName,@CreationInfo_SucessDate,@CreationInfo_FinishDate,@CreationInfo_Publish,@CreationInfo_AddUserID)");
            // Sizes follow the column types: the two ids are 4-byte ints, the text fields 200
            // characters and the publish text 2000.
            SqlParameter[] parameters = {
					new SqlParameter("@CreationInfo_worksDetailID", SqlDbType.Int,4),
					new SqlParameter("@CreationInfo_RegID", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_RegDate", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_RegName", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_RegType", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_RegCompName", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_SucessDate", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_FinishDate", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_Publish", SqlDbType.NVarChar,2000),
					new SqlParameter("@CreationInfo_AddUserID", SqlDbType.Int,4)};
            // Each index must match the parameter declared at the same position above; a shifted
            // index would bind a value to the wrong column.
            parameters[0].Value = model.CreationInfo_worksDetailID;
            parameters[1].Value = model.CreationInfo_RegID;
            parameters[2].Value = model.CreationInfo_RegDate;
            parameters[3].Value = model.CreationInfo_RegName;
            parameters[4].Value = model.CreationInfo_RegType;
            parameters[5].Value = model.CreationInfo_RegCompName;
            parameters[6].Value = model.CreationInfo_SucessDate;
            parameters[7].Value = model.CreationInfo_FinishDate;
            parameters[8].Value = model.CreationInfo_Publish;
            parameters[9].Value = model.CreationInfo_AddUserID;

            // Success means a positive affected-row count from ExecuteSql; zero rows gives false.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.Copyright_CreationInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Copyright_CreationInfo set ");
            strSql.Append("CreationInfo_worksDetailID=@CreationInfo_worksDetailID,");
            strSql.Append("CreationInfo_RegID=@CreationInfo_RegID,");
            strSql.Append("CreationInfo_RegDate=@CreationInfo_RegDate,");
            strSql.Append("CreationInfo_RegName=@CreationInfo_RegName,");
            strSql.Append("CreationInfo_RegType=@CreationInfo_RegType,");
            strSql.Append("CreationInfo_RegCompName=@CreationInfo_RegCompName,");
            strSql.Append("CreationInfo_SucessDate=@CreationInfo_SucessDate,");
            strSql.Append("CreationInfo_FinishDate=@CreationInfo_FinishDate,");
            strSql.Append("CreationInfo_Publish=@CreationInfo_Publish,");
            strSql.Append("CreationInfo_AddUserID=@CreationInfo_AddUserID");
            // Every column except the key is overwritten from the model, so the model must carry
            // the full record, not just the changed fields. A key that matches no row changes
            // nothing and yields false.
            strSql.Append(" where CreationInfo_ID=@CreationInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@CreationInfo_worksDetailID", SqlDbType.Int,4),
					new SqlParameter("@CreationInfo_RegID", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_RegDate", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_RegName", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_RegType", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_RegCompName", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_SucessDate", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_FinishDate", SqlDbType.NVarChar,200),
					new SqlParameter("@CreationInfo_Publish", SqlDbType.NVarChar,2000),
					new SqlParameter("@CreationInfo_AddUserID", SqlDbType.Int,4),
					new SqlParameter("@CreationInfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.CreationInfo_worksDetailID;
            parameters[1].Value = model.CreationInfo_RegID;
            parameters[2].Value = model.CreationInfo_RegDate;
            parameters[3].Value = model.CreationInfo_RegName;
            parameters[4].Value = model.CreationInfo_RegType;
            parameters[5].Value = model.CreationInfo_RegCompName;
            parameters[6].Value = model.CreationInfo_SucessDate;
            parameters[7].Value = model.CreationInfo_FinishDate;
            parameters[8].Value = model.CreationInfo_Publish;
            parameters[9].Value = model.CreationInfo_AddUserID;
            // The key is bound last, matching its position as the final entry in the parameter
            // array.
            parameters[10].Value = model.CreationInfo_ID;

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
        /// 删除一条数据（无主键参数：删除最新的一条，即 GetModel() 返回的那条）
        /// </summary>
        public bool Delete()
        {
            // Reads the key of the newest row first. A null result ends the call with false before
            // any delete is built.
            object obj = DbHelperSQL.GetSingle("select max(CreationInfo_ID) from Copyright_CreationInfo");
            if (obj == null)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Copyright_CreationInfo ");
            strSql.Append(" where CreationInfo_ID=@CreationInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@CreationInfo_ID", SqlDbType.Int,4)			};
            // The max key read above is converted and bound, so the delete touches only rows with
            // exactly that key value.
            parameters[0].Value = Convert.ToInt32(obj);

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
        /// 得到一个对象实体（无主键参数：返回最新的一条）
        /// </summary>
        public oa_manage.Model.Copyright_CreationInfo GetModel()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 CreationInfo_ID,CreationInfo_worksDetailID,CreationInfo_RegID,CreationInfo_RegDate,CreationInfo_RegName,CreationInfo_RegType,CreationInfo_RegCompName,CreationInfo_SucessDate,CreationInfo_FinishDate,CreationInfo_Publish,CreationInfo_AddUserID from Copyright_CreationInfo ");
            // Descending key order with top 1 picks the row with the largest CreationInfo_ID,
            // which is the same row Delete targets.
            strSql.Append(" order by CreationInfo_ID desc");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            // An empty table yields null rather than an empty model.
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
        public oa_manage.Model.Copyright_CreationInfo DataRowToModel(DataRow row)
        {
            oa_manage.Model.Copyright_CreationInfo model = new oa_manage.Model.Copyright_CreationInfo();
            // A null row returns a model with every field at its default value rather than
            // throwing.
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString() is empty, so the
                // empty-string test skips int.Parse and the int keeps its default. A non-numeric
                // text value would still make int.Parse throw.
                if (row["CreationInfo_ID"] != null && row["CreationInfo_ID"].ToString() != "")
                {
                    model.CreationInfo_ID = int.Parse(row["CreationInfo_ID"].ToString());
                }
                if (row["CreationInfo_worksDetailID"] != null && row["CreationInfo_worksDetailID"].ToString() != "")
                {
                    model.CreationInfo_worksDetailID = int.Parse(row["CreationInfo_worksDetailID"].ToString());
                }
                // String columns only test for null, so a database NULL becomes an empty string on
                // the model rather than staying null.
                if (row["CreationInfo_RegID"] != null)
                {
                    model.CreationInfo_RegID = row["CreationInfo_RegID"].ToString();
                }
                if (row["CreationInfo_RegDate"] != null)
                {
                    model.CreationInfo_RegDate = row["CreationInfo_RegDate"].ToString();
                }
                if (row["CreationInfo_RegName"] != null)
                {
                    model.CreationInfo_RegName = row["CreationInfo_RegName"].ToString();
                }
                if (row["CreationInfo_RegType"] != null)
                {
                    model.CreationInfo_RegType = row["CreationInfo_RegType"].ToString();
                }
                if (row["CreationInfo_RegCompName"] != null)
                {
                    model.CreationInfo_RegCompName = row["CreationInfo_RegCompName"].ToString();
                }
                if (row["CreationInfo_SucessDate"] != null)
                {
                    model.CreationInfo_SucessDate = row["CreationInfo_SucessDate"].ToString();
                }
                if (row["CreationInfo_FinishDate"] != null)
                {
                    model.CreationInfo_FinishDate = row["CreationInfo_FinishDate"].ToString();
                }
                if (row["CreationInfo_Publish"] != null)
                {
                    model.CreationInfo_Publish = row["CreationInfo_Publish"].ToString();
                }
                if (row["CreationInfo_AddUserID"] != null && row["CreationInfo_AddUserID"].ToString() != "")
                {
                    model.CreationInfo_AddUserID = int.Parse(row["CreationInfo_AddUserID"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Lists the same eleven columns as GetModel explicitly, so the result has a fixed
            // column set.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CreationInfo_ID,CreationInfo_worksDetailID,CreationInfo_RegID,CreationInfo_RegDate,CreationInfo_RegName,CreationInfo_RegType,CreationInfo_RegCompName,CreationInfo_SucessDate,CreationInfo_FinishDate,CreationInfo_Publish,CreationInfo_AddUserID ");
            strSql.Append(" FROM Copyright_CreationInfo ");
            // strWhere is a bare condition without the where keyword, for example
            // "CreationInfo_AddUserID=5". A blank or whitespace string means all rows, and a null
            // argument throws at Trim.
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
            // A Top of zero or below omits the top clause and returns every matching row; Top 10
            // gives "select  top 10 CreationInfo_ID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" CreationInfo_ID,CreationInfo_worksDetailID,CreationInfo_RegID,CreationInfo_RegDate,CreationInfo_RegName,CreationInfo_RegType,CreationInfo_RegCompName,CreationInfo_SucessDate,CreationInfo_FinishDate,CreationInfo_Publish,CreationInfo_AddUserID ");
            strSql.Append(" FROM Copyright_CreationInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order text is appended unconditionally, so filedOrder must be a non-empty column
            // list such as "CreationInfo_ID desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM Copyright_CreationInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar maps to 0; otherwise the count(1) value is converted to int.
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
            // Wraps the table in a numbered subquery so the outer query can filter on the computed
            // row number, which cannot be referenced in the select that defines it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Row numbers start at 1 in the order given, and a blank orderby falls back to newest
            // key first. The T. prefix is glued on, so orderby must begin with a column name of
            // this table.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.CreationInfo_ID desc");
            }
            // T.* keeps every table column, and the extra Row column is carried into the result
            // beside them.
            strSql.Append(")AS Row, T.*  from Copyright_CreationInfo T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Between is inclusive on both ends. Page 3 with 10 rows per page needs startIndex 21
            // and endIndex 30, which returns rows numbered 21 through 30.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
