/*
 * Moves rows of ES_Manage_OfficialPrice, each a name, an integer money value, an integer type and
 * a remark, between the database and oa_manage.Model.ES_Manage_OfficialPrice objects through
 * DbHelperSQL. The class holds no state of its own. Add returns the generated officialPrice_ID.
 * Update and Delete target one row by that ID and return whether it was found, and DeleteList
 * removes a caller-given set of IDs. GetModel parses one row back into a typed model, and the two
 * GetList overloads return DataSets shaped by caller-supplied WHERE and ORDER BY text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Manage_OfficialPrice
    /// </summary>
    public class ES_Manage_OfficialPrice
    {
        public ES_Manage_OfficialPrice()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Manage_OfficialPrice model)
        {
            // officialPrice_ID is not inserted because the database generates it; the appended
            // select @@IDENTITY returns that value in the same batch.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Manage_OfficialPrice(");
            strSql.Append("officialPrice_Name,officialPrice_Money,officialPrice_Type,officialPrice_Remark)");
            strSql.Append(" values (");
            strSql.Append("@officialPrice_Name,@officialPrice_Money,@officialPrice_Type,@officialPrice_Remark)");
            strSql.Append(";select @@IDENTITY");
            // Money and type are bound as Int, so fractional amounts cannot be stored through this
            // method. Both texts are NVarChar, with lengths 200 for the name and 2000 for the
            // remark.
            SqlParameter[] parameters = {
					new SqlParameter("@officialPrice_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@officialPrice_Money", SqlDbType.Int,4),
					new SqlParameter("@officialPrice_Type", SqlDbType.Int,4),
					new SqlParameter("@officialPrice_Remark", SqlDbType.NVarChar,2000)};
            parameters[0].Value = model.officialPrice_Name;
            parameters[1].Value = model.officialPrice_Money;
            parameters[2].Value = model.officialPrice_Type;
            parameters[3].Value = model.officialPrice_Remark;

            // The scalar from GetSingle is converted with Convert.ToInt32, so an identity of 8
            // returns 8; a null scalar returns 0.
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
        public bool Update(oa_manage.Model.ES_Manage_OfficialPrice model)
        {
            // Every data column is overwritten from the model; officialPrice_ID, bound as
            // parameters[4], only identifies the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Manage_OfficialPrice set ");
            strSql.Append("officialPrice_Name=@officialPrice_Name,");
            strSql.Append("officialPrice_Money=@officialPrice_Money,");
            strSql.Append("officialPrice_Type=@officialPrice_Type,");
            strSql.Append("officialPrice_Remark=@officialPrice_Remark");
            strSql.Append(" where officialPrice_ID=@officialPrice_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@officialPrice_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@officialPrice_Money", SqlDbType.Int,4),
					new SqlParameter("@officialPrice_Type", SqlDbType.Int,4),
					new SqlParameter("@officialPrice_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@officialPrice_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.officialPrice_Name;
            parameters[1].Value = model.officialPrice_Money;
            parameters[2].Value = model.officialPrice_Type;
            parameters[3].Value = model.officialPrice_Remark;
            parameters[4].Value = model.officialPrice_ID;

            // A positive affected-row count means the ID existed and gives true; zero rows gives
            // false.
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
        public bool Delete(int officialPrice_ID)
        {

            // Deletes by key and reports through the row count, so a second Delete of the same ID
            // returns false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_OfficialPrice ");
            strSql.Append(" where officialPrice_ID=@officialPrice_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@officialPrice_ID", SqlDbType.Int,4)			};
            parameters[0].Value = officialPrice_ID;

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
        public bool DeleteList(string officialPrice_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_OfficialPrice ");
            // officialPrice_IDlist is inserted into the IN clause as text, not as a parameter, so
            // it has to be a comma-separated list of integer IDs such as "4,11".
            strSql.Append(" where officialPrice_ID in (" + officialPrice_IDlist + ")  ");
            // true means at least one listed row was removed; IDs in the list that did not exist
            // are ignored.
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
        public oa_manage.Model.ES_Manage_OfficialPrice GetModel(int officialPrice_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 officialPrice_ID,officialPrice_Name,officialPrice_Money,officialPrice_Type,officialPrice_Remark from ES_Manage_OfficialPrice ");
            strSql.Append(" where officialPrice_ID=@officialPrice_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@officialPrice_ID", SqlDbType.Int,4)			};
            parameters[0].Value = officialPrice_ID;

            // The model exists before the query, but with no matching row the method returns null
            // rather than this empty model.
            oa_manage.Model.ES_Manage_OfficialPrice model = new oa_manage.Model.ES_Manage_OfficialPrice();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                // A NULL column appears as DBNull.Value, whose ToString() is "". The empty-string
                // test keeps int.Parse away from it and leaves the field at its default.
                if (row["officialPrice_ID"] != null && row["officialPrice_ID"].ToString() != "")
                {
                    model.officialPrice_ID = int.Parse(row["officialPrice_ID"].ToString());
                }
                // A NULL name passes this test and is stored as "" in the model.
                if (row["officialPrice_Name"] != null)
                {
                    model.officialPrice_Name = row["officialPrice_Name"].ToString();
                }
                // Money and type are read back through string form and int.Parse; a stored 300
                // becomes the int 300.
                if (row["officialPrice_Money"] != null && row["officialPrice_Money"].ToString() != "")
                {
                    model.officialPrice_Money = int.Parse(row["officialPrice_Money"].ToString());
                }
                if (row["officialPrice_Type"] != null && row["officialPrice_Type"].ToString() != "")
                {
                    model.officialPrice_Type = int.Parse(row["officialPrice_Type"].ToString());
                }
                if (row["officialPrice_Remark"] != null)
                {
                    model.officialPrice_Remark = row["officialPrice_Remark"].ToString();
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
            strSql.Append("select officialPrice_ID,officialPrice_Name,officialPrice_Money,officialPrice_Type,officialPrice_Remark ");
            strSql.Append(" FROM ES_Manage_OfficialPrice ");
            // Calling Trim means strWhere cannot be null; pass "" to fetch every row, and any
            // other text follows WHERE as written.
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
            // Top greater than zero adds a row limit, so Top = 20 gives " top 20"; otherwise no
            // limit is applied.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" officialPrice_ID,officialPrice_Name,officialPrice_Money,officialPrice_Type,officialPrice_Remark ");
            strSql.Append(" FROM ES_Manage_OfficialPrice ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is always appended here, so callers pass an ordering expression such as
            // "officialPrice_Type, officialPrice_Money" on every call.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
