/*
 * Moves rows of the ES_SpeedReg table to and from oa_manage.Model.ES_SpeedReg objects through the
 * DbHelperSQL helper. The single-row operations (Exists, GetModel, Add, Update, UpdateByID,
 * Delete) bind their values as typed SqlParameters. The list, count, paging and bulk-delete
 * methods instead put caller-supplied SQL fragments straight into the command text. GetModel sends
 * its one row through DataRowToModel, which also fits rows from GetList and GetListByPage because
 * those carry the same column names. The list queries left-join ES_RegCont on
 * SpeedReg_RegContType, so their conditions may use the aliases s and c; the count and paging
 * queries read ES_SpeedReg alone. The class keeps no fields, so every call builds its own command.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_SpeedReg
    /// </summary>
    public class ES_SpeedReg
    {
        public ES_SpeedReg()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("SpeedReg_ID", "ES_SpeedReg");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SpeedReg_ID)
        {
            // count(1) gives the number of rows with this ID, and DbHelperSQL.Exists turns that
            // count into the bool that is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_SpeedReg");
            strSql.Append(" where SpeedReg_ID=@SpeedReg_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SpeedReg_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SpeedReg_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_SpeedReg model)
        {
            // SpeedReg_ID is not in the column list, so the database generates its value and this
            // method reads it back instead of taking it from the model.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_SpeedReg(");
            strSql.Append("SpeedReg_Name,SpeedReg_Price,SpeedReg_Remark,SpeedReg_RapidFlag,SpeedReg_SalesFlag,SpeedReg_RegContType)");
            strSql.Append(" values (");
            strSql.Append("@SpeedReg_Name,@SpeedReg_Price,@SpeedReg_Remark,@SpeedReg_RapidFlag,@SpeedReg_SalesFlag,@SpeedReg_RegContType)");
            // The trailing select @@IDENTITY runs in the same batch as the insert, so it sees the
            // identity value that this insert just generated on this connection.
            strSql.Append(";select @@IDENTITY");
            // The order of this array must match the index assignments below, because the values
            // are set by position (parameters[5] is RegContType). Each Size is the most that is
            // sent for a variable-length value, for example 200 characters for the name.
            SqlParameter[] parameters = {
					new SqlParameter("@SpeedReg_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SpeedReg_Price", SqlDbType.Int,4),
					new SqlParameter("@SpeedReg_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@SpeedReg_RapidFlag", SqlDbType.Int,4),
					new SqlParameter("@SpeedReg_SalesFlag", SqlDbType.Int,4),
					new SqlParameter("@SpeedReg_RegContType", SqlDbType.Int,4)};
            parameters[0].Value = model.SpeedReg_Name;
            parameters[1].Value = model.SpeedReg_Price;
            parameters[2].Value = model.SpeedReg_Remark;
            parameters[3].Value = model.SpeedReg_RapidFlag;
            parameters[4].Value = model.SpeedReg_SalesFlag;
            parameters[5].Value = model.SpeedReg_RegContType;

            // A null result becomes 0, so callers must read 0 as "no new ID".
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // SQL Server returns @@IDENTITY as a numeric value, and Convert.ToInt32 turns, for
                // example, 57 into the int 57.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_SpeedReg model)
        {
            // Every one of the six data columns is overwritten from the model, so a property left
            // unset on the model replaces the stored value. UpdateByID changes only the name,
            // price and remark.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_SpeedReg set ");
            strSql.Append("SpeedReg_Name=@SpeedReg_Name,");
            strSql.Append("SpeedReg_Price=@SpeedReg_Price,");
            strSql.Append("SpeedReg_Remark=@SpeedReg_Remark,");
            strSql.Append("SpeedReg_RapidFlag=@SpeedReg_RapidFlag,");
            strSql.Append("SpeedReg_SalesFlag=@SpeedReg_SalesFlag,");
            strSql.Append("SpeedReg_RegContType=@SpeedReg_RegContType");
            strSql.Append(" where SpeedReg_ID=@SpeedReg_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SpeedReg_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SpeedReg_Price", SqlDbType.Int,4),
					new SqlParameter("@SpeedReg_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@SpeedReg_RapidFlag", SqlDbType.Int,4),
					new SqlParameter("@SpeedReg_SalesFlag", SqlDbType.Int,4),
					new SqlParameter("@SpeedReg_RegContType", SqlDbType.Int,4),
					new SqlParameter("@SpeedReg_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.SpeedReg_Name;
            parameters[1].Value = model.SpeedReg_Price;
            parameters[2].Value = model.SpeedReg_Remark;
            parameters[3].Value = model.SpeedReg_RapidFlag;
            parameters[4].Value = model.SpeedReg_SalesFlag;
            parameters[5].Value = model.SpeedReg_RegContType;
            // SpeedReg_ID comes last and feeds only the where clause, so the key itself is never
            // changed.
            parameters[6].Value = model.SpeedReg_ID;

            // An ID that matches no row affects 0 rows and returns false rather than throwing.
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
        public bool Delete(int SpeedReg_ID)
        {

            // The bool only reports whether a row with this ID was there to remove.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_SpeedReg ");
            strSql.Append(" where SpeedReg_ID=@SpeedReg_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SpeedReg_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SpeedReg_ID;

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
        public bool DeleteList(string SpeedReg_IDlist)
        {
            // The text of SpeedReg_IDlist goes inside IN (...) as written, so it must be
            // comma-separated integer literals: "3,5,8" becomes where SpeedReg_ID in (3,5,8). An
            // empty string gives in (), which SQL Server rejects.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_SpeedReg ");
            strSql.Append(" where SpeedReg_ID in (" + SpeedReg_IDlist + ")  ");
            // A result of true means at least one listed row was deleted, not that all of them
            // were.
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
        public oa_manage.Model.ES_SpeedReg GetModel(int SpeedReg_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 limits the result to at most one row. This column list is exactly what
            // DataRowToModel reads.
            strSql.Append("select  top 1 SpeedReg_ID,SpeedReg_Name,SpeedReg_Price,SpeedReg_Remark,SpeedReg_RapidFlag,SpeedReg_SalesFlag,SpeedReg_RegContType from ES_SpeedReg ");
            strSql.Append(" where SpeedReg_ID=@SpeedReg_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SpeedReg_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SpeedReg_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Tables[0] is read without a check. An ID with no row returns null rather than an
            // empty model.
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
        public oa_manage.Model.ES_SpeedReg DataRowToModel(DataRow row)
        {
            // The model starts with its defaults, and a field is overwritten only when its column
            // holds data. A null row returns such an untouched model.
            oa_manage.Model.ES_SpeedReg model = new oa_manage.Model.ES_SpeedReg();
            if (row != null)
            {
                // A SQL NULL comes back as DBNull, whose ToString() is "", so it is the
                // empty-string test that skips NULLs; the != null test does not. A column absent
                // from the row makes the indexer throw.
                if (row["SpeedReg_ID"] != null && row["SpeedReg_ID"].ToString() != "")
                {
                    model.SpeedReg_ID = int.Parse(row["SpeedReg_ID"].ToString());
                }
                // String columns have no empty-string test, so a NULL name becomes "" rather than
                // null.
                if (row["SpeedReg_Name"] != null)
                {
                    model.SpeedReg_Name = row["SpeedReg_Name"].ToString();
                }
                if (row["SpeedReg_Price"] != null && row["SpeedReg_Price"].ToString() != "")
                {
                    // Numbers make a round trip through text: a stored 1500 becomes "1500" and
                    // parses back to 1500.
                    model.SpeedReg_Price = int.Parse(row["SpeedReg_Price"].ToString());
                }
                if (row["SpeedReg_Remark"] != null)
                {
                    model.SpeedReg_Remark = row["SpeedReg_Remark"].ToString();
                }
                if (row["SpeedReg_RapidFlag"] != null && row["SpeedReg_RapidFlag"].ToString() != "")
                {
                    model.SpeedReg_RapidFlag = int.Parse(row["SpeedReg_RapidFlag"].ToString());
                }
                if (row["SpeedReg_SalesFlag"] != null && row["SpeedReg_SalesFlag"].ToString() != "")
                {
                    model.SpeedReg_SalesFlag = int.Parse(row["SpeedReg_SalesFlag"].ToString());
                }
                if (row["SpeedReg_RegContType"] != null && row["SpeedReg_RegContType"].ToString() != "")
                {
                    model.SpeedReg_RegContType = int.Parse(row["SpeedReg_RegContType"].ToString());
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
            // Columns from both tables come back in each row. Because of the left join, a row
            // whose SpeedReg_RegContType has no ES_RegCont match still appears, with the c columns
            // NULL.
            strSql.Append("select s.SpeedReg_ID,s.SpeedReg_Name,s.SpeedReg_Price,s.SpeedReg_Remark,s.SpeedReg_RapidFlag,s.SpeedReg_SalesFlag,s.SpeedReg_RegContType,c.ES_RegCont_ID,c.ES_RegCont_Name,c.ES_RegCont_Price,c.ES_RegCont_Remark,c.ES_RegCont_RegType ");
            strSql.Append(" FROM ES_SpeedReg s left join ES_RegCont c on c.ES_RegCont_ID=s.SpeedReg_RegContType ");
            // strWhere is appended as written after where and may use the aliases, for example
            // "s.SpeedReg_SalesFlag=1". A blank string means no filter, and a null one throws
            // NullReferenceException at Trim.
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
            // A Top of 0 or less adds no top clause and returns every matching row. Top=5 gives
            // "select  top 5 s.SpeedReg_ID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" s.SpeedReg_ID,s.SpeedReg_Name,s.SpeedReg_Price,s.SpeedReg_Remark,s.SpeedReg_RapidFlag,s.SpeedReg_SalesFlag,s.SpeedReg_RegContType,c.ES_RegCont_ID,c.ES_RegCont_Name,c.ES_RegCont_Price,c.ES_RegCont_Remark,c.ES_RegCont_RegType ");
            strSql.Append(" FROM ES_SpeedReg s left join ES_RegCont c on c.ES_RegCont_ID=s.SpeedReg_RegContType ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // order by is always appended here, so filedOrder must name at least one column, for
            // example "s.SpeedReg_Price desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // This count reads ES_SpeedReg with no join and no alias, so a GetList condition that
            // uses s. or c. cannot be reused here.
            strSql.Append("select count(1) FROM ES_SpeedReg ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            // A null result from the helper is reported as a count of 0.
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
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order inside the derived
            // table TT, and the outer where keeps the numbers from startIndex to endIndex
            // inclusive. For page 3 with 10 rows per page, pass 21 and 30.
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby gets the prefix T., so pass a bare column such as "SpeedReg_Price asc";
                // only the first column listed gets the prefix. A blank value falls back to
                // SpeedReg_ID descending.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.SpeedReg_ID desc");
            }
            // T.* returns every table column plus the extra Row column. strWhere here may use the
            // alias T but not s or c.
            strSql.Append(")AS Row, T.*  from ES_SpeedReg T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // The start and end indices are written into the text as integers, so startIndex
            // greater than endIndex simply returns no rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 更新一条数据（名称、价格、备注）
        /// </summary>
        public bool UpdateByID(oa_manage.Model.ES_SpeedReg model)
        {
            // Only the name, price and remark are changed; RapidFlag, SalesFlag and RegContType
            // keep their stored values. Returns true when a row with SpeedReg_ID was found.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_SpeedReg set ");
            strSql.Append("SpeedReg_Name=@SpeedReg_Name,");
            strSql.Append("SpeedReg_Price=@SpeedReg_Price,");
            strSql.Append("SpeedReg_Remark=@SpeedReg_Remark");
            strSql.Append(" where SpeedReg_ID=@SpeedReg_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SpeedReg_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SpeedReg_Price", SqlDbType.Int,4),
					new SqlParameter("@SpeedReg_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@SpeedReg_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.SpeedReg_Name;
            parameters[1].Value = model.SpeedReg_Price;
            parameters[2].Value = model.SpeedReg_Remark;
            parameters[3].Value = model.SpeedReg_ID;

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
        /// 获得数据列表（ES_SpeedReg 的全部列；条件中可用别名 s=ES_SpeedReg、c=ES_RegCont）
        /// </summary>
        public DataSet GetListByid(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the ES_SpeedReg columns are selected, but the join stays so that strWhere can
            // filter on ES_RegCont through c, for example "c.ES_RegCont_RegType=2".
            strSql.Append("select s.* ");
            strSql.Append(" FROM ES_SpeedReg s left join ES_RegCont c on c.ES_RegCont_ID=s.SpeedReg_RegContType ");
            // A blank strWhere returns every row of the join, and a null one throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  ExtensionMethod
    }
}
