/*
 * Reads and writes rows of the ES_Manage_SoftPrice table, mapping them to and from the
 * Model.ES_Manage_SoftPrice entity through DbHelperSQL. Add, Update, Delete and GetModel bind
 * every value as a typed SqlParameter. DeleteList and both GetList overloads instead append
 * caller-supplied text directly into the SQL they build. Add returns the new identity, Update and
 * Delete report whether any row was touched, and GetModel returns null for an ID with no row. The
 * class keeps no state, so each call builds and runs its own statement.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Manage_SoftPrice
    /// </summary>
    public class ES_Manage_SoftPrice
    {
        public ES_Manage_SoftPrice()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Manage_SoftPrice model)
        {
            // The insert and "select @@IDENTITY" run as one batch, so the second statement reads
            // the identity value created by this insert. SoftPrice_ID itself is not listed among
            // the inserted columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Manage_SoftPrice(");
            strSql.Append("SoftPrice_Name,SoftPrice_LowPrice,SoftPrice_Remark)");
            strSql.Append(" values (");
            strSql.Append("@SoftPrice_Name,@SoftPrice_LowPrice,@SoftPrice_Remark)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftPrice_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftPrice_LowPrice", SqlDbType.Int,4),
					new SqlParameter("@SoftPrice_Remark", SqlDbType.NVarChar,2000)};
            parameters[0].Value = model.SoftPrice_Name;
            parameters[1].Value = model.SoftPrice_LowPrice;
            parameters[2].Value = model.SoftPrice_Remark;

            // @@IDENTITY comes back as a numeric value, so Convert.ToInt32 turns it into an int. 0
            // is returned only when the helper yields null.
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
        public bool Update(oa_manage.Model.ES_Manage_SoftPrice model)
        {
            // All three data columns are overwritten from the model. A caller changing one field
            // must therefore fill the others too, for example from GetModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Manage_SoftPrice set ");
            strSql.Append("SoftPrice_Name=@SoftPrice_Name,");
            strSql.Append("SoftPrice_LowPrice=@SoftPrice_LowPrice,");
            strSql.Append("SoftPrice_Remark=@SoftPrice_Remark");
            strSql.Append(" where SoftPrice_ID=@SoftPrice_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftPrice_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftPrice_LowPrice", SqlDbType.Int,4),
					new SqlParameter("@SoftPrice_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftPrice_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.SoftPrice_Name;
            parameters[1].Value = model.SoftPrice_LowPrice;
            parameters[2].Value = model.SoftPrice_Remark;
            parameters[3].Value = model.SoftPrice_ID;

            // rows is 0 when no record has the given SoftPrice_ID, and that turns into false.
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
        public bool Delete(int SoftPrice_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_SoftPrice ");
            strSql.Append(" where SoftPrice_ID=@SoftPrice_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftPrice_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftPrice_ID;

            // false means no row with that ID existed, so nothing was removed.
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
        public bool DeleteList(string SoftPrice_IDlist)
        {
            // SoftPrice_IDlist is placed as is inside IN (...), so it must be a comma-separated
            // list of at least one number. For example, "3,7,9" yields "where SoftPrice_ID in
            // (3,7,9)".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_SoftPrice ");
            strSql.Append(" where SoftPrice_ID in (" + SoftPrice_IDlist + ")  ");
            // true as soon as at least one listed ID was deleted, even if others in the list did
            // not exist.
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
        public oa_manage.Model.ES_Manage_SoftPrice GetModel(int SoftPrice_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 SoftPrice_ID,SoftPrice_Name,SoftPrice_LowPrice,SoftPrice_Remark from ES_Manage_SoftPrice ");
            strSql.Append(" where SoftPrice_ID=@SoftPrice_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftPrice_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftPrice_ID;

            oa_manage.Model.ES_Manage_SoftPrice model = new oa_manage.Model.ES_Manage_SoftPrice();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An ID with no row gives null, not an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                // A NULL column arrives as DBNull.Value, which is not null but whose ToString() is
                // "". The second test is therefore the one that skips NULL and leaves the model's
                // default.
                if (row["SoftPrice_ID"] != null && row["SoftPrice_ID"].ToString() != "")
                {
                    model.SoftPrice_ID = int.Parse(row["SoftPrice_ID"].ToString());
                }
                // For the text columns a NULL becomes "" rather than staying null.
                if (row["SoftPrice_Name"] != null)
                {
                    model.SoftPrice_Name = row["SoftPrice_Name"].ToString();
                }
                if (row["SoftPrice_LowPrice"] != null && row["SoftPrice_LowPrice"].ToString() != "")
                {
                    model.SoftPrice_LowPrice = int.Parse(row["SoftPrice_LowPrice"].ToString());
                }
                if (row["SoftPrice_Remark"] != null)
                {
                    model.SoftPrice_Remark = row["SoftPrice_Remark"].ToString();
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
            strSql.Append("select SoftPrice_ID,SoftPrice_Name,SoftPrice_LowPrice,SoftPrice_Remark ");
            strSql.Append(" FROM ES_Manage_SoftPrice ");
            // strWhere must not be null because Trim is called on it. "" means no filter, and any
            // other text follows "where" unchanged.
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
            // A Top of 0 or less drops the TOP clause and returns every matching row. Top = 5
            // gives "select  top 5 SoftPrice_ID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" SoftPrice_ID,SoftPrice_Name,SoftPrice_LowPrice,SoftPrice_Remark ");
            strSql.Append(" FROM ES_Manage_SoftPrice ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended even when empty, so it must name at least one column, e.g.
            // "SoftPrice_LowPrice desc" to get the highest low prices first.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
