/*
 * Reads and writes the ES_RegType table as oa_manage.Model.ES_RegType objects, turning each call
 * into one SQL statement run by the static DbHelperSQL helper. ID-based operations and inserts use
 * typed parameters, whereas filters, sort clauses and the batch-delete ID list are concatenated
 * into the SQL as given. GetModel relies on DataRowToModel to turn its single row into a model,
 * and the same converter serves rows from the list methods. No fields are kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_RegType
    /// </summary>
    public class ES_RegType
    {
        public ES_RegType()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_RegTypeID)
        {
            StringBuilder strSql = new StringBuilder();
            // The count for this ID goes to the helper's Exists, whose result is returned
            // unchanged.
            strSql.Append("select count(1) from ES_RegType");
            strSql.Append(" where ES_RegTypeID=@ES_RegTypeID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegTypeID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_RegTypeID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_RegType model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_RegType(");
            strSql.Append("ES_RegTypeName,ES_RegTypeRemark,ES_RegTypeFlag)");
            strSql.Append(" values (");
            strSql.Append("@ES_RegTypeName,@ES_RegTypeRemark,@ES_RegTypeFlag)");
            // Running select @@IDENTITY in the same batch returns the identity value the insert
            // just generated, and this becomes Add's return value.
            strSql.Append(";select @@IDENTITY");
            // Indexes 0 to 2 below must follow this order: Name, Remark, Flag.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegTypeName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_RegTypeRemark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_RegTypeFlag", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_RegTypeName;
            parameters[1].Value = model.ES_RegTypeRemark;
            parameters[2].Value = model.ES_RegTypeFlag;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // 0 stands for "no ID came back" when the scalar is null.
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
        /// （ES_RegTypeFlag 为空时保留原值）
        /// </summary>
        public bool Update(oa_manage.Model.ES_RegType model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_RegType set ");
            strSql.Append("ES_RegTypeName=@ES_RegTypeName,");
            strSql.Append("ES_RegTypeRemark=@ES_RegTypeRemark,");
            // When the Flag parameter is SQL NULL, the column keeps its current value (stored 1
            // stays 1), whereas a value such as 0 overwrites it; Name and Remark are replaced
            // unconditionally.
            strSql.Append("ES_RegTypeFlag=coalesce(@ES_RegTypeFlag,ES_RegTypeFlag)");
            strSql.Append(" where ES_RegTypeID=@ES_RegTypeID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegTypeName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_RegTypeRemark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_RegTypeFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_RegTypeID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_RegTypeName;
            parameters[1].Value = model.ES_RegTypeRemark;
            parameters[2].Value = model.ES_RegTypeFlag;
            parameters[3].Value = model.ES_RegTypeID;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // False means no row carried that ES_RegTypeID.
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
        public bool Delete(int ES_RegTypeID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_RegType ");
            strSql.Append(" where ES_RegTypeID=@ES_RegTypeID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegTypeID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_RegTypeID;

            // Deleting an ID that does not exist affects 0 rows and returns false.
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
        public bool DeleteList(string ES_RegTypeIDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_RegType ");
            // The caller supplies ready-made SQL such as "2,4,9"; the text is not parsed or
            // validated here, and an empty list leaves "in ()", which fails to compile.
            strSql.Append(" where ES_RegTypeID in (" + ES_RegTypeIDlist + ")  ");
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
        public oa_manage.Model.ES_RegType GetModel(int ES_RegTypeID)
        {

            StringBuilder strSql = new StringBuilder();
            // These four columns are exactly the ones DataRowToModel indexes; dropping one would
            // make the converter throw.
            strSql.Append("select  top 1 ES_RegTypeID,ES_RegTypeName,ES_RegTypeRemark,ES_RegTypeFlag from ES_RegType ");
            strSql.Append(" where ES_RegTypeID=@ES_RegTypeID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_RegTypeID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_RegTypeID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // No row returns null, so callers must check for null before use.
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
        public oa_manage.Model.ES_RegType DataRowToModel(DataRow row)
        {
            // A model is always returned, even for a null row, in which case every property keeps
            // its default.
            oa_manage.Model.ES_RegType model = new oa_manage.Model.ES_RegType();
            if (row != null)
            {
                // Database NULL reaches this code as DBNull.Value, whose ToString is "", so the
                // second test prevents int.Parse from failing on NULL integer columns.
                if (row["ES_RegTypeID"] != null && row["ES_RegTypeID"].ToString() != "")
                {
                    model.ES_RegTypeID = int.Parse(row["ES_RegTypeID"].ToString());
                }
                if (row["ES_RegTypeName"] != null)
                {
                    model.ES_RegTypeName = row["ES_RegTypeName"].ToString();
                }
                // NULL Remark is stored as "", never null.
                if (row["ES_RegTypeRemark"] != null)
                {
                    model.ES_RegTypeRemark = row["ES_RegTypeRemark"].ToString();
                }
                if (row["ES_RegTypeFlag"] != null && row["ES_RegTypeFlag"].ToString() != "")
                {
                    model.ES_RegTypeFlag = int.Parse(row["ES_RegTypeFlag"].ToString());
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
            strSql.Append("select ES_RegTypeID,ES_RegTypeName,ES_RegTypeRemark,ES_RegTypeFlag ");
            strSql.Append(" FROM ES_RegType ");
            // The filter is pasted after "where" unchanged, for example "ES_RegTypeFlag = 1"; pass
            // "" rather than null, because null fails on Trim.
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
            // Top of 0 or below returns all matching rows.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_RegTypeID,ES_RegTypeName,ES_RegTypeRemark,ES_RegTypeFlag ");
            strSql.Append(" FROM ES_RegType ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is required, since the ORDER BY keyword is added whatever its value.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_RegType ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Counts every row when strWhere is blank, otherwise only the filtered ones.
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
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The "T." prefix means orderby must start with a column name, as in
                // "ES_RegTypeName asc". A blank value sorts by descending ID.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_RegTypeID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_RegType T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // Filtering happens before numbering, so Row counts only the rows that pass
                // strWhere.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are inclusive: 1 and 10 give the first ten rows, and 21 and 30 give the
            // third page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
