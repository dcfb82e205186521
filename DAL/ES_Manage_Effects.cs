/*
 * Reads and writes rows of ES_Manage_Effects, each holding a grade text, two integer profit
 * columns, a decimal rate, an integer pay and a remark. It converts
 * oa_manage.Model.ES_Manage_Effects objects to and from parameterised SQL that DbHelperSQL runs,
 * and keeps no state between calls. Add returns the generated effects_ID. Update, Delete and
 * DeleteList report whether any row changed. GetModel rebuilds a typed model by parsing each
 * column from its string form. The GetList overloads return DataSets whose WHERE and ORDER BY text
 * comes straight from the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Manage_Effects
    /// </summary>
    public class ES_Manage_Effects
    {
        public ES_Manage_Effects()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Manage_Effects model)
        {
            // effects_ID is left for the database to assign; the select @@IDENTITY in the same
            // batch returns the key created by this insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Manage_Effects(");
            strSql.Append("effects_Grade,effects_LeastProfit,effects_MaxProfit,effects_Rate,effects_Remark,effects_Pay)");
            strSql.Append(" values (");
            strSql.Append("@effects_Grade,@effects_LeastProfit,@effects_MaxProfit,@effects_Rate,@effects_Remark,@effects_Pay)");
            strSql.Append(";select @@IDENTITY");
            // The SQL types fix what each model value must convert to when the command runs: Int
            // for both profit columns and for pay, Decimal for the rate, and NVarChar with lengths
            // 200 and 2000 for the two texts.
            SqlParameter[] parameters = {
					new SqlParameter("@effects_Grade", SqlDbType.NVarChar,200),
					new SqlParameter("@effects_LeastProfit", SqlDbType.Int,4),
					new SqlParameter("@effects_MaxProfit", SqlDbType.Int,4),
					new SqlParameter("@effects_Rate", SqlDbType.Decimal,9),
					new SqlParameter("@effects_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@effects_Pay", SqlDbType.Int,4)};
            parameters[0].Value = model.effects_Grade;
            parameters[1].Value = model.effects_LeastProfit;
            parameters[2].Value = model.effects_MaxProfit;
            parameters[3].Value = model.effects_Rate;
            parameters[4].Value = model.effects_Remark;
            parameters[5].Value = model.effects_Pay;

            // A non-null scalar is converted with Convert.ToInt32 and becomes the new ID; a null
            // scalar becomes 0.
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
        public bool Update(oa_manage.Model.ES_Manage_Effects model)
        {
            // All six data columns are rewritten from the model in one statement; effects_ID,
            // bound last as parameters[6], only selects the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Manage_Effects set ");
            strSql.Append("effects_Grade=@effects_Grade,");
            strSql.Append("effects_LeastProfit=@effects_LeastProfit,");
            strSql.Append("effects_MaxProfit=@effects_MaxProfit,");
            strSql.Append("effects_Rate=@effects_Rate,");
            strSql.Append("effects_Remark=@effects_Remark,");
            strSql.Append("effects_Pay=@effects_Pay");
            strSql.Append(" where effects_ID=@effects_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@effects_Grade", SqlDbType.NVarChar,200),
					new SqlParameter("@effects_LeastProfit", SqlDbType.Int,4),
					new SqlParameter("@effects_MaxProfit", SqlDbType.Int,4),
					new SqlParameter("@effects_Rate", SqlDbType.Decimal,9),
					new SqlParameter("@effects_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@effects_Pay", SqlDbType.Int,4),
					new SqlParameter("@effects_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.effects_Grade;
            parameters[1].Value = model.effects_LeastProfit;
            parameters[2].Value = model.effects_MaxProfit;
            parameters[3].Value = model.effects_Rate;
            parameters[4].Value = model.effects_Remark;
            parameters[5].Value = model.effects_Pay;
            parameters[6].Value = model.effects_ID;

            // Returns true when a row with this effects_ID was updated and false when the ID
            // matches nothing.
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
        public bool Delete(int effects_ID)
        {

            // Removes the single row keyed by effects_ID and returns false, not an exception, when
            // nothing matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_Effects ");
            strSql.Append(" where effects_ID=@effects_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@effects_ID", SqlDbType.Int,4)			};
            parameters[0].Value = effects_ID;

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
        public bool DeleteList(string effects_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_Effects ");
            // effects_IDlist goes into the IN (...) text unchanged instead of being bound, so it
            // must already be comma-separated integers such as "1,2,9".
            strSql.Append(" where effects_ID in (" + effects_IDlist + ")  ");
            // Returns true as soon as at least one row was removed, even if some of the listed IDs
            // did not exist.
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
        public oa_manage.Model.ES_Manage_Effects GetModel(int effects_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 effects_ID,effects_Grade,effects_LeastProfit,effects_MaxProfit,effects_Rate,effects_Remark,effects_Pay from ES_Manage_Effects ");
            strSql.Append(" where effects_ID=@effects_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@effects_ID", SqlDbType.Int,4)			};
            parameters[0].Value = effects_ID;

            // The model is created before the query runs, but it is returned only when a row comes
            // back; with no row the method returns null.
            oa_manage.Model.ES_Manage_Effects model = new oa_manage.Model.ES_Manage_Effects();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                // NULL columns come back as DBNull.Value, whose ToString() is "". The empty-string
                // test therefore leaves the model's numeric fields at their defaults instead of
                // passing "" to int.Parse.
                if (row["effects_ID"] != null && row["effects_ID"].ToString() != "")
                {
                    model.effects_ID = int.Parse(row["effects_ID"].ToString());
                }
                if (row["effects_Grade"] != null)
                {
                    model.effects_Grade = row["effects_Grade"].ToString();
                }
                if (row["effects_LeastProfit"] != null && row["effects_LeastProfit"].ToString() != "")
                {
                    model.effects_LeastProfit = int.Parse(row["effects_LeastProfit"].ToString());
                }
                if (row["effects_MaxProfit"] != null && row["effects_MaxProfit"].ToString() != "")
                {
                    model.effects_MaxProfit = int.Parse(row["effects_MaxProfit"].ToString());
                }
                // ToString and decimal.Parse both use the current culture, so the round trip
                // agrees: a stored 0.15 prints and parses under the same separator rules and comes
                // back as 0.15.
                if (row["effects_Rate"] != null && row["effects_Rate"].ToString() != "")
                {
                    model.effects_Rate = decimal.Parse(row["effects_Rate"].ToString());
                }
                // The remark and grade text take DBNull's empty string when NULL, so they load as
                // "" rather than null.
                if (row["effects_Remark"] != null)
                {
                    model.effects_Remark = row["effects_Remark"].ToString();
                }
                if (row["effects_Pay"] != null && row["effects_Pay"].ToString() != "")
                {
                    model.effects_Pay = int.Parse(row["effects_Pay"].ToString());
                }
                return model;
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
            strSql.Append("select effects_ID,effects_Grade,effects_LeastProfit,effects_MaxProfit,effects_Rate,effects_Remark,effects_Pay ");
            strSql.Append(" FROM ES_Manage_Effects ");
            // strWhere must be non-null because Trim is called on it; "" or whitespace returns
            // every row, and any other text is appended after WHERE verbatim.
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
            // A positive Top such as 10 adds " top 10"; 0 or a negative value returns all matching
            // rows.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" effects_ID,effects_Grade,effects_LeastProfit,effects_MaxProfit,effects_Rate,effects_Remark,effects_Pay ");
            strSql.Append(" FROM ES_Manage_Effects ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The ORDER BY clause is appended on every call, so callers of this overload pass an
            // ordering expression such as "effects_LeastProfit asc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
