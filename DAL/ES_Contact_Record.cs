/*
 * Moves rows of table ES_Contact_Record to and from the model object of the same name through the
 * static DbHelperSQL helper. Each method builds its SQL text in a StringBuilder and binds values
 * through a SqlParameter array. It then passes the text and parameters to one helper call: Exists,
 * GetSingle, ExecuteSql or Query. The class has no fields, so instances share no state and the
 * calls can be made in any order. Add returns the new key, which GetModel, Update and Delete then
 * take. The list methods return raw DataSets rather than models and append the caller's filter and
 * ordering text to the query as given.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Contact_Record
    /// </summary>
    public class ES_Contact_Record
    {
        public ES_Contact_Record()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the key column name and the table name to the helper, which works out the
            // result; this class does no computing of its own here.
            return DbHelperSQL.GetMaxID("Contact_Record_ID", "ES_Contact_Record");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Contact_Record_ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Contact_Record");
            strSql.Append(" where Contact_Record_ID=@Contact_Record_ID ");
            // The count(1) query yields one number, and the helper turns that number into the
            // returned bool.
            SqlParameter[] parameters = {
					new SqlParameter("@Contact_Record_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Contact_Record_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Contact_Record model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Contact_Record(");
            strSql.Append("Company_Contact_ID,Contact_Record_Date,Contact_Record_Content,Contact_Record_Type,Contact_Record_State,Contact_Record_NextDate,Contact_Record_Pross)");
            strSql.Append(" values (");
            strSql.Append("@Company_Contact_ID,@Contact_Record_Date,@Contact_Record_Content,@Contact_Record_Type,@Contact_Record_State,@Contact_Record_NextDate,@Contact_Record_Pross)");
            // The second statement in the same batch reads back the identity value produced by the
            // insert, so GetSingle returns the new Contact_Record_ID rather than an affected-row
            // count.
            strSql.Append(";select @@IDENTITY");
            // Values are assigned by index below, so position i in this array must stay the same
            // column as parameters[i] there. Adding or reordering a parameter means changing both
            // places together.
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Contact_ID", SqlDbType.Int,4),
					new SqlParameter("@Contact_Record_Date", SqlDbType.DateTime),
					new SqlParameter("@Contact_Record_Content", SqlDbType.NVarChar,2000),
					new SqlParameter("@Contact_Record_Type", SqlDbType.Int,4),
					new SqlParameter("@Contact_Record_State", SqlDbType.Int,4),
					new SqlParameter("@Contact_Record_NextDate", SqlDbType.DateTime),
					new SqlParameter("@Contact_Record_Pross", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_Contact_ID;
            parameters[1].Value = model.Contact_Record_Date;
            parameters[2].Value = model.Contact_Record_Content;
            parameters[3].Value = model.Contact_Record_Type;
            parameters[4].Value = model.Contact_Record_State;
            parameters[5].Value = model.Contact_Record_NextDate;
            parameters[6].Value = model.Contact_Record_Pross;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // No scalar came back, so 0 is handed to the caller as the no-key result.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // @@IDENTITY comes back as a decimal, so it is converted; for example, 42M becomes
                // 42.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(oa_manage.Model.ES_Contact_Record model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Contact_Record set ");
            strSql.Append("Company_Contact_ID=@Company_Contact_ID,");
            strSql.Append("Contact_Record_Date=@Contact_Record_Date,");
            strSql.Append("Contact_Record_Content=@Contact_Record_Content,");
            strSql.Append("Contact_Record_Type=@Contact_Record_Type,");
            strSql.Append("Contact_Record_State=@Contact_Record_State,");
            strSql.Append("Contact_Record_NextDate=@Contact_Record_NextDate,");
            strSql.Append("Contact_Record_Pross=@Contact_Record_Pross");
            // Contact_Record_ID appears only in the where clause, so the key is never changed by
            // an update; every other column is overwritten from the model.
            strSql.Append(" where Contact_Record_ID=@Contact_Record_ID ");
            // The eighth parameter, index 7, feeds the where clause, and the seven before it match
            // the set list in order.
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Contact_ID", SqlDbType.Int,4),
					new SqlParameter("@Contact_Record_Date", SqlDbType.DateTime),
					new SqlParameter("@Contact_Record_Content", SqlDbType.NVarChar,2000),
					new SqlParameter("@Contact_Record_Type", SqlDbType.Int,4),
					new SqlParameter("@Contact_Record_State", SqlDbType.Int,4),
					new SqlParameter("@Contact_Record_NextDate", SqlDbType.DateTime),
					new SqlParameter("@Contact_Record_Pross", SqlDbType.Int,4),
					new SqlParameter("@Contact_Record_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_Contact_ID;
            parameters[1].Value = model.Contact_Record_Date;
            parameters[2].Value = model.Contact_Record_Content;
            parameters[3].Value = model.Contact_Record_Type;
            parameters[4].Value = model.Contact_Record_State;
            parameters[5].Value = model.Contact_Record_NextDate;
            parameters[6].Value = model.Contact_Record_Pross;
            parameters[7].Value = model.Contact_Record_ID;

            // The affected-row count from ExecuteSql is not returned. An id with no matching row
            // simply updates nothing, and the caller sees no difference.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Contact_Record_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Contact_Record ");
            strSql.Append(" where Contact_Record_ID=@Contact_Record_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Contact_Record_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Contact_Record_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Contact_Record GetModel(int Contact_Record_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // The key filter matches at most one row, and top 1 limits the result to a single row
            // in any case.
            strSql.Append("select  top 1 Contact_Record_ID,Company_Contact_ID,Contact_Record_Date,Contact_Record_Content,Contact_Record_Type,Contact_Record_State,Contact_Record_NextDate,Contact_Record_Pross from ES_Contact_Record ");
            strSql.Append(" where Contact_Record_ID=@Contact_Record_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Contact_Record_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Contact_Record_ID;

            // The model is created before the query runs but is returned only when a row is found;
            // otherwise the result is null.
            oa_manage.Model.ES_Contact_Record model = new oa_manage.Model.ES_Contact_Record();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each column is copied only when its text form is non-empty. A database NULL
                // arrives as DBNull, whose ToString is "", so the model property keeps its default
                // value in that case.
                if (ds.Tables[0].Rows[0]["Contact_Record_ID"] != null && ds.Tables[0].Rows[0]["Contact_Record_ID"].ToString() != "")
                {
                    model.Contact_Record_ID = int.Parse(ds.Tables[0].Rows[0]["Contact_Record_ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Contact_ID"] != null && ds.Tables[0].Rows[0]["Company_Contact_ID"].ToString() != "")
                {
                    model.Company_Contact_ID = int.Parse(ds.Tables[0].Rows[0]["Company_Contact_ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Contact_Record_Date"] != null && ds.Tables[0].Rows[0]["Contact_Record_Date"].ToString() != "")
                {
                    // The date is turned into text and parsed back, so the conversion depends on
                    // DateTime.Parse accepting the string that ToString produced under the current
                    // culture.
                    model.Contact_Record_Date = DateTime.Parse(ds.Tables[0].Rows[0]["Contact_Record_Date"].ToString());
                }
                // Content is only checked for null, not for empty text, so a NULL column becomes
                // "" in the model instead of keeping the property's default.
                if (ds.Tables[0].Rows[0]["Contact_Record_Content"] != null)
                {
                    model.Contact_Record_Content = ds.Tables[0].Rows[0]["Contact_Record_Content"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Contact_Record_Type"] != null && ds.Tables[0].Rows[0]["Contact_Record_Type"].ToString() != "")
                {
                    model.Contact_Record_Type = int.Parse(ds.Tables[0].Rows[0]["Contact_Record_Type"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Contact_Record_State"] != null && ds.Tables[0].Rows[0]["Contact_Record_State"].ToString() != "")
                {
                    model.Contact_Record_State = int.Parse(ds.Tables[0].Rows[0]["Contact_Record_State"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Contact_Record_NextDate"] != null && ds.Tables[0].Rows[0]["Contact_Record_NextDate"].ToString() != "")
                {
                    model.Contact_Record_NextDate = DateTime.Parse(ds.Tables[0].Rows[0]["Contact_Record_NextDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Contact_Record_Pross"] != null && ds.Tables[0].Rows[0]["Contact_Record_Pross"].ToString() != "")
                {
                    model.Contact_Record_Pross = int.Parse(ds.Tables[0].Rows[0]["Contact_Record_Pross"].ToString());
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
            strSql.Append("select Contact_Record_ID,Company_Contact_ID,Contact_Record_Date,Contact_Record_Content,Contact_Record_Type,Contact_Record_State,Contact_Record_NextDate,Contact_Record_Pross ");
            strSql.Append(" FROM ES_Contact_Record ");
            // An empty or whitespace-only filter leaves out the where clause and returns every
            // row. Otherwise the text is appended as given after " where ". A null filter throws
            // when Trim is called on it.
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
            // When Top is 0 or less, no top clause is added and all matching rows come back. Top =
            // 10 gives "select  top 10 Contact_Record_ID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Contact_Record_ID,Company_Contact_ID,Contact_Record_Date,Contact_Record_Content,Contact_Record_Type,Contact_Record_State,Contact_Record_NextDate,Contact_Record_Pross ");
            strSql.Append(" FROM ES_Contact_Record ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by clause is always appended, so filedOrder must hold a column or
            // expression. Empty text leaves a bare "order by" that the server rejects.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // The caller's SQL text is run as given with no parameters, and whatever tables it
            // produces are returned in the DataSet.
            return DbHelperSQL.Query(sql);
        }
        #endregion  BasicMethod
    }
}
