using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:Copyright_SoftInfo
    /// </summary>
    public class Copyright_SoftInfo
    {
        public Copyright_SoftInfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(oa_manage.Model.Copyright_SoftInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Copyright_SoftInfo(");
            // SoftInfo_ID is not in the insert list, so the table supplies it. All nine values are
            // bound as 200-character strings, dates and year included.
            strSql.Append("SoftInfo_RegID,SoftInfo_RegCategories,SoftInfo_RegName,SoftInfo_RegShortName,SoftInfo_RegVersion,SoftInfo_RegCompName,SoftInfo_RegPubDate,SoftInfo_RegDate,SoftInfo_RegYear)");
            strSql.Append(" values (");
            strSql.Append("@SoftInfo_RegID,@SoftInfo_RegCategories,@SoftInfo_RegName,@SoftInfo_RegShortName,@SoftInfo_RegVersion,@SoftInfo_RegCompName,@SoftInfo_RegPubDate,@SoftInfo_RegDate,@SoftInfo_RegYear)");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftInfo_RegID", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegCategories", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegShortName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegVersion", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegCompName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegPubDate", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegDate", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegYear", SqlDbType.NVarChar,200)};
            parameters[0].Value = model.SoftInfo_RegID;
            parameters[1].Value = model.SoftInfo_RegCategories;
            parameters[2].Value = model.SoftInfo_RegName;
            parameters[3].Value = model.SoftInfo_RegShortName;
            parameters[4].Value = model.SoftInfo_RegVersion;
            parameters[5].Value = model.SoftInfo_RegCompName;
            parameters[6].Value = model.SoftInfo_RegPubDate;
            parameters[7].Value = model.SoftInfo_RegDate;
            parameters[8].Value = model.SoftInfo_RegYear;

            // A positive affected-row count means success; the new key is not returned.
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
        /// 更新一条数据（模型无自增主键，按登记号 SoftInfo_RegID 更新）
        /// </summary>
        public bool Update(oa_manage.Model.Copyright_SoftInfo model)
        {
            // Rewrites eight of the nine fields in one statement. Each of them is overwritten from
            // the model, so the model must hold the full record.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Copyright_SoftInfo set ");
            strSql.Append("SoftInfo_RegCategories=@SoftInfo_RegCategories,");
            strSql.Append("SoftInfo_RegName=@SoftInfo_RegName,");
            strSql.Append("SoftInfo_RegShortName=@SoftInfo_RegShortName,");
            strSql.Append("SoftInfo_RegVersion=@SoftInfo_RegVersion,");
            strSql.Append("SoftInfo_RegCompName=@SoftInfo_RegCompName,");
            strSql.Append("SoftInfo_RegPubDate=@SoftInfo_RegPubDate,");
            strSql.Append("SoftInfo_RegDate=@SoftInfo_RegDate,");
            strSql.Append("SoftInfo_RegYear=@SoftInfo_RegYear");
            // SoftInfo_RegID is the match key and is left out of the set list, so it cannot be
            // changed here. If several rows share the number, all of them are updated and the
            // method still returns true.
            strSql.Append(" where SoftInfo_RegID=@SoftInfo_RegID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftInfo_RegCategories", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegShortName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegVersion", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegCompName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegPubDate", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegDate", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegYear", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftInfo_RegID", SqlDbType.NVarChar,200)};
            parameters[0].Value = model.SoftInfo_RegCategories;
            parameters[1].Value = model.SoftInfo_RegName;
            parameters[2].Value = model.SoftInfo_RegShortName;
            parameters[3].Value = model.SoftInfo_RegVersion;
            parameters[4].Value = model.SoftInfo_RegCompName;
            parameters[5].Value = model.SoftInfo_RegPubDate;
            parameters[6].Value = model.SoftInfo_RegDate;
            parameters[7].Value = model.SoftInfo_RegYear;
            // The match value is bound last, as the ninth parameter, after the eight fields being
            // set.
            parameters[8].Value = model.SoftInfo_RegID;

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
            // Reads the largest SoftInfo_ID first. A null result returns false without issuing the
            // delete.
            object obj = DbHelperSQL.GetSingle("select max(SoftInfo_ID) from Copyright_SoftInfo");
            if (obj == null)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Copyright_SoftInfo ");
            strSql.Append(" where SoftInfo_ID=@SoftInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftInfo_ID", SqlDbType.Int,4)			};
            // Binding the max key as an int limits the delete to rows with exactly that
            // SoftInfo_ID.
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
        public oa_manage.Model.Copyright_SoftInfo GetModel()
        {
            StringBuilder strSql = new StringBuilder();
            // Select * with top 1 and descending SoftInfo_ID returns the newest row. Any column
            // DataRowToModel does not read comes along unused.
            strSql.Append("select  top 1 * from Copyright_SoftInfo ");
            strSql.Append(" order by SoftInfo_ID desc");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            // No rows gives null rather than an empty model.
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
        public oa_manage.Model.Copyright_SoftInfo DataRowToModel(DataRow row)
        {
            oa_manage.Model.Copyright_SoftInfo model = new oa_manage.Model.Copyright_SoftInfo();
            // A null row yields a model with all fields at their defaults.
            if (row != null)
            {
                // Only the nine registration fields are copied, each as a string, and SoftInfo_ID
                // is not copied to the model. A database NULL becomes an empty string because
                // DBNull.ToString() is empty.
                if (row["SoftInfo_RegID"] != null)
                {
                    model.SoftInfo_RegID = row["SoftInfo_RegID"].ToString();
                }
                if (row["SoftInfo_RegCategories"] != null)
                {
                    model.SoftInfo_RegCategories = row["SoftInfo_RegCategories"].ToString();
                }
                if (row["SoftInfo_RegName"] != null)
                {
                    model.SoftInfo_RegName = row["SoftInfo_RegName"].ToString();
                }
                if (row["SoftInfo_RegShortName"] != null)
                {
                    model.SoftInfo_RegShortName = row["SoftInfo_RegShortName"].ToString();
                }
                if (row["SoftInfo_RegVersion"] != null)
                {
                    model.SoftInfo_RegVersion = row["SoftInfo_RegVersion"].ToString();
                }
                if (row["SoftInfo_RegCompName"] != null)
                {
                    model.SoftInfo_RegCompName = row["SoftInfo_RegCompName"].ToString();
                }
                if (row["SoftInfo_RegPubDate"] != null)
                {
                    model.SoftInfo_RegPubDate = row["SoftInfo_RegPubDate"].ToString();
                }
                if (row["SoftInfo_RegDate"] != null)
                {
                    model.SoftInfo_RegDate = row["SoftInfo_RegDate"].ToString();
                }
                if (row["SoftInfo_RegYear"] != null)
                {
                    model.SoftInfo_RegYear = row["SoftInfo_RegYear"].ToString();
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
            // Columns are not listed, so the result's columns follow the table definition.
            strSql.Append("select * ");
            strSql.Append(" FROM Copyright_SoftInfo ");
            // strWhere is a condition without the where keyword. A blank string means no filter,
            // and null throws at Trim.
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
            // A Top of zero or less leaves out the top clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" * ");
            strSql.Append(" FROM Copyright_SoftInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is always appended, so it must name at least one column, for example
            // "SoftInfo_RegDate desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM Copyright_SoftInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar gives 0; otherwise the count is converted to int.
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
            // The numbered subquery lets the outer query filter on Row, which cannot be referenced
            // in the same select that computes it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // A blank orderby falls back to SoftInfo_ID descending. A supplied one is prefixed
            // with T., so it must start with a column of this table.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.SoftInfo_ID desc");
            }
            strSql.Append(")AS Row, T.*  from Copyright_SoftInfo T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers are 1-based and between is inclusive, so startIndex 1 and endIndex 20
            // return the first twenty rows in the chosen order.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 执行SQL语句，返回记录集
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs the given statement text as is through DbHelperSQL.Query. The text is not tied
            // to this table and takes no parameters.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 执行存储过程，返回记录集
        /// </summary>
        public DataSet GetSoftInfoBy(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            // Forwards the procedure name, its parameter array and tableName unchanged to
            // DbHelperSQL.RunProcedure and returns its DataSet; nothing here restricts it to this
            // table.
            return DbHelperSQL.RunProcedure(storedProcName, parameters, tableName);
        }
        #endregion  ExtensionMethod
    }
}
