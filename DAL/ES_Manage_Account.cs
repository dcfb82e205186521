/*
 * Maps rows of the ES_Manage_Account table to and from oa_manage.Model.ES_Manage_Account objects,
 * and runs every statement through the static DbHelperSQL helper. The class holds no state, so its
 * methods can be called in any order. Add inserts the five editable columns and reads back the
 * generated key. Update and Delete find one row by Account_ID and report whether a row changed,
 * and DeleteList removes several rows in one statement. GetModel copies one row into a new model,
 * while the two GetList overloads return raw DataSets filtered by caller-written WHERE text and,
 * optionally, limited and ordered.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Manage_Account
    /// </summary>
    public class ES_Manage_Account
    {
        public ES_Manage_Account()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Manage_Account model)
        {
            // Account_ID is left out of the column list because the database assigns it; the
            // trailing select @@IDENTITY makes the same round trip return that new key.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Manage_Account(");
            strSql.Append("Account_Name,Account_InfoNum,Account_BankAccount,Account_Remark,Account_ShowName)");
            strSql.Append(" values (");
            strSql.Append("@Account_Name,@Account_InfoNum,@Account_BankAccount,@Account_Remark,@Account_ShowName)");
            strSql.Append(";select @@IDENTITY");
            // The parameters are matched by array index: each Value assignment below writes to the
            // slot declared in the same position, so adding a column means extending the SQL text,
            // this array and the index assignments together.
            SqlParameter[] parameters = {
					new SqlParameter("@Account_Name", SqlDbType.NVarChar,255),
					new SqlParameter("@Account_InfoNum", SqlDbType.NVarChar,255),
					new SqlParameter("@Account_BankAccount", SqlDbType.NVarChar,255),
					new SqlParameter("@Account_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@Account_ShowName", SqlDbType.NVarChar,255)};
            parameters[0].Value = model.Account_Name;
            parameters[1].Value = model.Account_InfoNum;
            parameters[2].Value = model.Account_BankAccount;
            parameters[3].Value = model.Account_Remark;
            parameters[4].Value = model.Account_ShowName;

            // GetSingle hands back the batch's scalar result, and Convert.ToInt32 turns an
            // identity of, say, 42 into the int 42; a null result is reported as 0.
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
        public bool Update(oa_manage.Model.ES_Manage_Account model)
        {
            // Every editable column is overwritten from the model, so an empty string on the model
            // replaces whatever text was stored; Account_ID is used only to find the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Manage_Account set ");
            strSql.Append("Account_Name=@Account_Name,");
            strSql.Append("Account_InfoNum=@Account_InfoNum,");
            strSql.Append("Account_BankAccount=@Account_BankAccount,");
            strSql.Append("Account_Remark=@Account_Remark,");
            strSql.Append("Account_ShowName=@Account_ShowName");
            strSql.Append(" where Account_ID=@Account_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Account_Name", SqlDbType.NVarChar,255),
					new SqlParameter("@Account_InfoNum", SqlDbType.NVarChar,255),
					new SqlParameter("@Account_BankAccount", SqlDbType.NVarChar,255),
					new SqlParameter("@Account_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@Account_ShowName", SqlDbType.NVarChar,255),
					new SqlParameter("@Account_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Account_Name;
            parameters[1].Value = model.Account_InfoNum;
            parameters[2].Value = model.Account_BankAccount;
            parameters[3].Value = model.Account_Remark;
            parameters[4].Value = model.Account_ShowName;
            parameters[5].Value = model.Account_ID;

            // The affected-row count decides the result: 1 when a row has this Account_ID gives
            // true, 0 when none does gives false.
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
        public bool Delete(int Account_ID)
        {

            // Follows the same pattern as Update: deleting ID 5 returns true the first time and
            // false on a second call, because the row is already gone.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_Account ");
            strSql.Append(" where Account_ID=@Account_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Account_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Account_ID;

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
        public bool DeleteList(string Account_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Manage_Account ");
            // Account_IDlist is placed into the IN clause as raw text rather than bound as a
            // parameter, so it has to be a comma-separated list of integer IDs such as "3,7,12".
            strSql.Append(" where Account_ID in (" + Account_IDlist + ")  ");
            // The parameterless ExecuteSql overload runs the statement. The result is true if any
            // listed ID existed, so "3,7,12" with only 3 and 7 present still returns true.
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
        public oa_manage.Model.ES_Manage_Account GetModel(int Account_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 limits the result to a single row even though the lookup is by key; that row
            // is then copied column by column into a new model.
            strSql.Append("select  top 1 Account_ID,Account_Name,Account_InfoNum,Account_BankAccount,Account_Remark,Account_ShowName from ES_Manage_Account ");
            strSql.Append(" where Account_ID=@Account_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Account_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Account_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table is read. When no row matches, the method returns null rather
            // than an empty model, so callers must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                oa_manage.Model.ES_Manage_Account model = new oa_manage.Model.ES_Manage_Account();
                // A database NULL arrives as DBNull.Value, not null, and its ToString() is "". The
                // empty-string test is what keeps int.Parse from seeing a NULL.
                if (row["Account_ID"] != null && row["Account_ID"].ToString() != "")
                {
                    model.Account_ID = int.Parse(row["Account_ID"].ToString());
                }
                // A NULL text column passes this test and becomes "" in the model, so NULL and an
                // empty string look the same after loading.
                if (row["Account_Name"] != null)
                {
                    model.Account_Name = row["Account_Name"].ToString();
                }
                if (row["Account_InfoNum"] != null)
                {
                    model.Account_InfoNum = row["Account_InfoNum"].ToString();
                }
                if (row["Account_BankAccount"] != null)
                {
                    model.Account_BankAccount = row["Account_BankAccount"].ToString();
                }
                if (row["Account_Remark"] != null)
                {
                    model.Account_Remark = row["Account_Remark"].ToString();
                }
                if (row["Account_ShowName"] != null)
                {
                    model.Account_ShowName = row["Account_ShowName"].ToString();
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
            strSql.Append("select Account_ID,Account_Name,Account_InfoNum,Account_BankAccount,Account_Remark,Account_ShowName ");
            strSql.Append(" FROM ES_Manage_Account ");
            // strWhere cannot be null because Trim is called on it; pass "" to get all rows. Any
            // other text follows WHERE verbatim, for example "Account_Name like '%a%'".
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
            // Builds "select [top N] columns from ES_Manage_Account [where ...] [order by ...]",
            // adding each bracketed part only when its input is set.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or less means no limit; Top = 5 adds " top 5".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Account_ID,Account_Name,Account_InfoNum,Account_BankAccount,Account_Remark,Account_ShowName ");
            strSql.Append(" FROM ES_Manage_Account ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // An empty or whitespace filedOrder adds no ORDER BY, so the rows come in whatever
            // order the server returns. Like strWhere, filedOrder must not be null.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
