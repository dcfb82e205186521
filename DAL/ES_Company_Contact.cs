/*
 * Reads and writes rows of the ES_Company_Contact table through the static DbHelperSQL helper, one
 * SQL statement per call. The single-row methods bind every value as a SqlParameter and find rows
 * by Company_Contact_ID. The two GetList overloads and GetSqlList instead splice caller-supplied
 * SQL text into the statement. Add returns the identity value of the inserted row, and GetModel
 * copies the first matching row into a Model.ES_Company_Contact or returns null. The class holds
 * no fields, so calls share no state and can be made in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Company_Contact
    /// </summary>
    public class ES_Company_Contact
    {
        public ES_Company_Contact()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the key column name and the table name to DbHelperSQL.GetMaxID. How the
            // returned number is computed, including what it is for an empty table, is decided
            // inside that helper.
            return DbHelperSQL.GetMaxID("Company_Contact_ID", "ES_Company_Contact");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Company_Contact_ID)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) yields a single row holding the number of contacts with this ID. That query
            // is handed to DbHelperSQL.Exists, which produces the boolean result.
            strSql.Append("select count(1) from ES_Company_Contact");
            strSql.Append(" where Company_Contact_ID=@Company_Contact_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Contact_ID", SqlDbType.Int,4)			};
            // The ID travels as a typed Int parameter, so its value never becomes part of the SQL
            // text.
            parameters[0].Value = Company_Contact_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Company_Contact model)
        {
            StringBuilder strSql = new StringBuilder();
            // Company_Contact_ID is not in the column list. The new key is read back through
            // @@IDENTITY at the end of the batch instead.
            strSql.Append("insert into ES_Company_Contact(");
            // The ten columns here, the ten placeholders below and the ten entries of the
            // parameter array must stay in the same order, because values are assigned to the
            // array by index.
            strSql.Append("Company_Contact_Name,Company_Contact_Sex,Company_Contact_Tel,Company_Contact_Mobile,Company_Contact_Email,Company_Contact_State,Company_ID,Company_Contact_QQ,Company_Contact_MSN,Company_Contact_Notes)");
            strSql.Append(" values (");
            strSql.Append("@Company_Contact_Name,@Company_Contact_Sex,@Company_Contact_Tel,@Company_Contact_Mobile,@Company_Contact_Email,@Company_Contact_State,@Company_ID,@Company_Contact_QQ,@Company_Contact_MSN,@Company_Contact_Notes)");
            // Appending the select to the insert runs both in one batch, so the new key comes back
            // in the same round trip. @@IDENTITY is the last identity value generated in the
            // session.
            strSql.Append(";select @@IDENTITY");
            // For string parameters ADO.NET sends at most Size characters, so a name longer than
            // 200 characters is cut to 200 when sent.
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Contact_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Contact_Sex", SqlDbType.Int,4),
					new SqlParameter("@Company_Contact_Tel", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Contact_Mobile", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Contact_Email", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Contact_State", SqlDbType.Int,4),
					new SqlParameter("@Company_ID", SqlDbType.Int,4),
					new SqlParameter("@Company_Contact_QQ", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Contact_MSN", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Contact_Notes", SqlDbType.NVarChar,2000)};
            // Indexes 0 to 9 follow the array order above. Swapping two of these lines would write
            // a value into the wrong column, and no error is raised when the types are compatible.
            parameters[0].Value = model.Company_Contact_Name;
            parameters[1].Value = model.Company_Contact_Sex;
            parameters[2].Value = model.Company_Contact_Tel;
            parameters[3].Value = model.Company_Contact_Mobile;
            parameters[4].Value = model.Company_Contact_Email;
            parameters[5].Value = model.Company_Contact_State;
            parameters[6].Value = model.Company_ID;
            parameters[7].Value = model.Company_Contact_QQ;
            parameters[8].Value = model.Company_Contact_MSN;
            parameters[9].Value = model.Company_Contact_Notes;

            // GetSingle receives the whole insert-plus-select batch, and its single result is the
            // @@IDENTITY value.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                // A null result maps to 0, so callers can treat 0 as "no ID came back".
                return 0;
            }
            else
            {
                // @@IDENTITY is numeric rather than int, so Convert.ToInt32 is used instead of a
                // cast. A value of 42 arrives as a decimal and converts to 42.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(oa_manage.Model.ES_Company_Contact model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every data column is written, so the model must carry the full record. Properties
            // left at their defaults are written as they are, replacing what was stored.
            strSql.Append("update ES_Company_Contact set ");
            strSql.Append("Company_Contact_Name=@Company_Contact_Name,");
            strSql.Append("Company_Contact_Sex=@Company_Contact_Sex,");
            strSql.Append("Company_Contact_Tel=@Company_Contact_Tel,");
            strSql.Append("Company_Contact_Mobile=@Company_Contact_Mobile,");
            strSql.Append("Company_Contact_Email=@Company_Contact_Email,");
            strSql.Append("Company_Contact_State=@Company_Contact_State,");
            strSql.Append("Company_ID=@Company_ID,");
            strSql.Append("Company_Contact_QQ=@Company_Contact_QQ,");
            strSql.Append("Company_Contact_MSN=@Company_Contact_MSN,");
            strSql.Append("Company_Contact_Notes=@Company_Contact_Notes");
            // Only the row with the model's Company_Contact_ID is touched. The ID itself is not in
            // the set list, so Update cannot change a contact's key.
            strSql.Append(" where Company_Contact_ID=@Company_Contact_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Contact_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Contact_Sex", SqlDbType.Int,4),
					new SqlParameter("@Company_Contact_Tel", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Contact_Mobile", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Contact_Email", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Contact_State", SqlDbType.Int,4),
					new SqlParameter("@Company_ID", SqlDbType.Int,4),
					new SqlParameter("@Company_Contact_QQ", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Contact_MSN", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Contact_Notes", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Contact_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_Contact_Name;
            parameters[1].Value = model.Company_Contact_Sex;
            parameters[2].Value = model.Company_Contact_Tel;
            parameters[3].Value = model.Company_Contact_Mobile;
            parameters[4].Value = model.Company_Contact_Email;
            parameters[5].Value = model.Company_Contact_State;
            parameters[6].Value = model.Company_ID;
            parameters[7].Value = model.Company_Contact_QQ;
            parameters[8].Value = model.Company_Contact_MSN;
            parameters[9].Value = model.Company_Contact_Notes;
            // The key is the eleventh parameter, index 10, matching its last position in the
            // array.
            parameters[10].Value = model.Company_Contact_ID;

            // The affected-row count from ExecuteSql is not passed on, so the caller gets no
            // signal whether a row with that ID existed.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Company_Contact_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Company_Contact ");
            strSql.Append(" where Company_Contact_ID=@Company_Contact_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Contact_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_Contact_ID;

            // As with Update, the number of removed rows is not reported. Deleting an ID that is
            // not present simply affects nothing.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Company_Contact GetModel(int Company_Contact_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 caps the result at one row. This column list must include every column read
            // below, because the DataRow indexer throws for a column that is absent.
            strSql.Append("select  top 1 Company_Contact_ID,Company_Contact_Name,Company_Contact_Sex,Company_Contact_Tel,Company_Contact_Mobile,Company_Contact_Email,Company_Contact_State,Company_ID,Company_Contact_QQ,Company_Contact_MSN,Company_Contact_Notes from ES_Company_Contact ");
            strSql.Append(" where Company_Contact_ID=@Company_Contact_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Contact_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_Contact_ID;

            // The model is created up front but is only returned when the query found a row.
            oa_manage.Model.ES_Company_Contact model = new oa_manage.Model.ES_Company_Contact();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An empty first table means no contact has this ID, and the method then returns null
            // instead of an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A SQL NULL arrives in a DataRow as DBNull.Value, never as null, so the != null
                // test always passes. DBNull.Value.ToString() is "", so the != "" test is what
                // skips NULL columns and leaves the model's default in place.
                if (ds.Tables[0].Rows[0]["Company_Contact_ID"] != null && ds.Tables[0].Rows[0]["Company_Contact_ID"].ToString() != "")
                {
                    model.Company_Contact_ID = int.Parse(ds.Tables[0].Rows[0]["Company_Contact_ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_Name"] != null)
                {
                    // Text columns skip the empty-string test, so a NULL Company_Contact_Name
                    // becomes "" in the model rather than null.
                    model.Company_Contact_Name = ds.Tables[0].Rows[0]["Company_Contact_Name"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_Sex"] != null && ds.Tables[0].Rows[0]["Company_Contact_Sex"].ToString() != "")
                {
                    // Integer columns are read through their text and int.Parse. This branch only
                    // runs when the column held a value.
                    model.Company_Contact_Sex = int.Parse(ds.Tables[0].Rows[0]["Company_Contact_Sex"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_Tel"] != null)
                {
                    model.Company_Contact_Tel = ds.Tables[0].Rows[0]["Company_Contact_Tel"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_Mobile"] != null)
                {
                    model.Company_Contact_Mobile = ds.Tables[0].Rows[0]["Company_Contact_Mobile"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_Email"] != null)
                {
                    model.Company_Contact_Email = ds.Tables[0].Rows[0]["Company_Contact_Email"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_State"] != null && ds.Tables[0].Rows[0]["Company_Contact_State"].ToString() != "")
                {
                    model.Company_Contact_State = int.Parse(ds.Tables[0].Rows[0]["Company_Contact_State"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_ID"] != null && ds.Tables[0].Rows[0]["Company_ID"].ToString() != "")
                {
                    model.Company_ID = int.Parse(ds.Tables[0].Rows[0]["Company_ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_QQ"] != null)
                {
                    model.Company_Contact_QQ = ds.Tables[0].Rows[0]["Company_Contact_QQ"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_MSN"] != null)
                {
                    model.Company_Contact_MSN = ds.Tables[0].Rows[0]["Company_Contact_MSN"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_Notes"] != null)
                {
                    model.Company_Contact_Notes = ds.Tables[0].Rows[0]["Company_Contact_Notes"].ToString();
                }
                return model;
            }
            else
            {
                // Callers must check for null before using the result.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads the same columns as GetModel, but returns every matching row as a DataSet.
            strSql.Append("select Company_Contact_ID,Company_Contact_Name,Company_Contact_Sex,Company_Contact_Tel,Company_Contact_Mobile,Company_Contact_Email,Company_Contact_State,Company_ID,Company_Contact_QQ,Company_Contact_MSN,Company_Contact_Notes ");
            strSql.Append(" FROM ES_Company_Contact ");
            // strWhere must not be null, because Trim is called on it. An empty or all-blank
            // string drops the where clause and returns the whole table.
            if (strWhere.Trim() != "")
            {
                // The fragment is appended as raw SQL text without parameters. For example,
                // "Company_ID=3" produces "... FROM ES_Company_Contact  where Company_ID=3".
                strSql.Append(" where " + strWhere);
            }
            // No parameters are passed, because everything variable is already inside the text.
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or less omits the top clause, so all matching rows come back. A Top of 10
            // yields "select  top 10 Company_Contact_ID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Company_Contact_ID,Company_Contact_Name,Company_Contact_Sex,Company_Contact_Tel,Company_Contact_Mobile,Company_Contact_Email,Company_Contact_State,Company_ID,Company_Contact_QQ,Company_Contact_MSN,Company_Contact_Notes ");
            strSql.Append(" FROM ES_Company_Contact ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by is appended unconditionally, so filedOrder must be a non-empty column
            // list such as "Company_Contact_ID desc". An empty value leaves a bare "order by" that
            // the server rejects.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // The given statement runs exactly as written, with no table or column restriction
            // from this class. The DataSet from DbHelperSQL.Query is returned directly.
            return DbHelperSQL.Query(sql);
        }
        #endregion  BasicMethod
    }
}
