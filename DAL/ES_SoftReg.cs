/*
 * Maps rows of the ES_SoftReg table to and from oa_manage.Model.ES_SoftReg objects, listing its 22
 * data columns after SoftReg_ID in the same order in every select, insert and update. Besides the
 * basic insert, update, delete, lookup and list calls, it adds three queries. FindByInfo filters
 * by a trimmed name fragment and an optional numeric SoftReg_RegType. GetInfoByTime lists rows
 * whose SoftReg_ReleaseDate is still NULL. GetInfoByCondition filters by a SoftReg_SubmitDate
 * range, SoftReg_Type and SoftReg_State. Optional filters are switched either by appending a
 * predicate only when its input is present or by a parameter that is always bound and tested
 * inside the SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_SoftReg
    /// </summary>
    public class ES_SoftReg
    {
        /// <summary>
        /// Holds no fields, so calls are independent: every method creates its own SQL text and
        /// parameters and passes them straight to DbHelperSQL.
        /// </summary>
        public ES_SoftReg()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Only passes the key column and table names to DbHelperSQL.GetMaxID; nothing is
            // inserted here, so the number is not linked to the identity Add later returns.
            return DbHelperSQL.GetMaxID("SoftReg_ID", "ES_SoftReg");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SoftReg_ID)
        {
            // count(1) yields how many rows carry this key; the returned bool is
            // DbHelperSQL.Exists's reading of that count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_SoftReg");
            strSql.Append(" where SoftReg_ID=@SoftReg_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftReg_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftReg_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_SoftReg model)
        {
            // SoftReg_ID is omitted because the database generates it; the 22 listed columns must
            // match the 22 values, and the trailing select @@IDENTITY reads back this session's
            // new identity in the same batch.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_SoftReg(");
            strSql.Append("SoftReg_Name,SoftReg_Version,SoftReg_Language,SoftReg_RegType,SoftReg_SignedDate,SoftReg_SubmitDate,SoftReg_ReleaseDate,SoftReg_ExpectedDate,SoftReg_GovFees,SoftReg_Price,SoftReg_Type,SoftReg_State,ManageUser_ID,Company_ID,SoftReg_RegNo,SoftReg_OldCode,SoftReg_ModifyCode,SoftReg_OldManual,SoftReg_ModifyManual,SoftReg_AppForm,SoftReg_Receive,SoftReg_Certificate)");
            strSql.Append(" values (");
            strSql.Append("@SoftReg_Name,@SoftReg_Version,@SoftReg_Language,@SoftReg_RegType,@SoftReg_SignedDate,@SoftReg_SubmitDate,@SoftReg_ReleaseDate,@SoftReg_ExpectedDate,@SoftReg_GovFees,@SoftReg_Price,@SoftReg_Type,@SoftReg_State,@ManageUser_ID,@Company_ID,@SoftReg_RegNo,@SoftReg_OldCode,@SoftReg_ModifyCode,@SoftReg_OldManual,@SoftReg_ModifyManual,@SoftReg_AppForm,@SoftReg_Receive,@SoftReg_Certificate)");
            strSql.Append(";select @@IDENTITY");
            // Values are assigned by index below, so entry order here and the indexes 0 to 21 must
            // stay in step; binding to the SQL text is by name, not position.
            SqlParameter[] parameters = {
					new SqlParameter("@SoftReg_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftReg_Version", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftReg_Language", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_RegType", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_SignedDate", SqlDbType.DateTime),
					new SqlParameter("@SoftReg_SubmitDate", SqlDbType.DateTime),
					new SqlParameter("@SoftReg_ReleaseDate", SqlDbType.DateTime),
					new SqlParameter("@SoftReg_ExpectedDate", SqlDbType.DateTime),
					new SqlParameter("@SoftReg_GovFees", SqlDbType.Decimal,9),
					new SqlParameter("@SoftReg_Price", SqlDbType.Decimal,9),
					new SqlParameter("@SoftReg_Type", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_State", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@Company_ID", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_RegNo", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftReg_OldCode", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_ModifyCode", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_OldManual", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_ModifyManual", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_AppForm", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_Receive", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_Certificate", SqlDbType.NVarChar,2000)};
            parameters[0].Value = model.SoftReg_Name;
            parameters[1].Value = model.SoftReg_Version;
            parameters[2].Value = model.SoftReg_Language;
            parameters[3].Value = model.SoftReg_RegType;
            parameters[4].Value = model.SoftReg_SignedDate;
            parameters[5].Value = model.SoftReg_SubmitDate;
            parameters[6].Value = model.SoftReg_ReleaseDate;
            parameters[7].Value = model.SoftReg_ExpectedDate;
            parameters[8].Value = model.SoftReg_GovFees;
            parameters[9].Value = model.SoftReg_Price;
            parameters[10].Value = model.SoftReg_Type;
            parameters[11].Value = model.SoftReg_State;
            parameters[12].Value = model.ManageUser_ID;
            parameters[13].Value = model.Company_ID;
            parameters[14].Value = model.SoftReg_RegNo;
            parameters[15].Value = model.SoftReg_OldCode;
            parameters[16].Value = model.SoftReg_ModifyCode;
            parameters[17].Value = model.SoftReg_OldManual;
            parameters[18].Value = model.SoftReg_ModifyManual;
            parameters[19].Value = model.SoftReg_AppForm;
            parameters[20].Value = model.SoftReg_Receive;
            parameters[21].Value = model.SoftReg_Certificate;

            // When GetSingle yields an object, Convert.ToInt32 turns the numeric @@IDENTITY into
            // an int; a null result is reported as 0, so callers can read 0 as no id.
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
        public void Update(oa_manage.Model.ES_SoftReg model)
        {
            // Every one of the 22 data columns is overwritten from the model, so a caller changing
            // one field should start from a full model such as one loaded by GetModel, or unset
            // fields are written as their defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_SoftReg set ");
            strSql.Append("SoftReg_Name=@SoftReg_Name,");
            strSql.Append("SoftReg_Version=@SoftReg_Version,");
            strSql.Append("SoftReg_Language=@SoftReg_Language,");
            strSql.Append("SoftReg_RegType=@SoftReg_RegType,");
            strSql.Append("SoftReg_SignedDate=@SoftReg_SignedDate,");
            strSql.Append("SoftReg_SubmitDate=@SoftReg_SubmitDate,");
            strSql.Append("SoftReg_ReleaseDate=@SoftReg_ReleaseDate,");
            strSql.Append("SoftReg_ExpectedDate=@SoftReg_ExpectedDate,");
            strSql.Append("SoftReg_GovFees=@SoftReg_GovFees,");
            strSql.Append("SoftReg_Price=@SoftReg_Price,");
            strSql.Append("SoftReg_Type=@SoftReg_Type,");
            strSql.Append("SoftReg_State=@SoftReg_State,");
            strSql.Append("ManageUser_ID=@ManageUser_ID,");
            strSql.Append("Company_ID=@Company_ID,");
            strSql.Append("SoftReg_RegNo=@SoftReg_RegNo,");
            strSql.Append("SoftReg_OldCode=@SoftReg_OldCode,");
            strSql.Append("SoftReg_ModifyCode=@SoftReg_ModifyCode,");
            strSql.Append("SoftReg_OldManual=@SoftReg_OldManual,");
            strSql.Append("SoftReg_ModifyManual=@SoftReg_ModifyManual,");
            strSql.Append("SoftReg_AppForm=@SoftReg_AppForm,");
            strSql.Append("SoftReg_Receive=@SoftReg_Receive,");
            strSql.Append("SoftReg_Certificate=@SoftReg_Certificate");
            strSql.Append(" where SoftReg_ID=@SoftReg_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftReg_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftReg_Version", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftReg_Language", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_RegType", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_SignedDate", SqlDbType.DateTime),
					new SqlParameter("@SoftReg_SubmitDate", SqlDbType.DateTime),
					new SqlParameter("@SoftReg_ReleaseDate", SqlDbType.DateTime),
					new SqlParameter("@SoftReg_ExpectedDate", SqlDbType.DateTime),
					new SqlParameter("@SoftReg_GovFees", SqlDbType.Decimal,9),
					new SqlParameter("@SoftReg_Price", SqlDbType.Decimal,9),
					new SqlParameter("@SoftReg_Type", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_State", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@Company_ID", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_RegNo", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftReg_OldCode", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_ModifyCode", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_OldManual", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_ModifyManual", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_AppForm", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_Receive", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_Certificate", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftReg_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.SoftReg_Name;
            parameters[1].Value = model.SoftReg_Version;
            parameters[2].Value = model.SoftReg_Language;
            parameters[3].Value = model.SoftReg_RegType;
            parameters[4].Value = model.SoftReg_SignedDate;
            parameters[5].Value = model.SoftReg_SubmitDate;
            parameters[6].Value = model.SoftReg_ReleaseDate;
            parameters[7].Value = model.SoftReg_ExpectedDate;
            parameters[8].Value = model.SoftReg_GovFees;
            parameters[9].Value = model.SoftReg_Price;
            parameters[10].Value = model.SoftReg_Type;
            parameters[11].Value = model.SoftReg_State;
            parameters[12].Value = model.ManageUser_ID;
            parameters[13].Value = model.Company_ID;
            parameters[14].Value = model.SoftReg_RegNo;
            parameters[15].Value = model.SoftReg_OldCode;
            parameters[16].Value = model.SoftReg_ModifyCode;
            parameters[17].Value = model.SoftReg_OldManual;
            parameters[18].Value = model.SoftReg_ModifyManual;
            parameters[19].Value = model.SoftReg_AppForm;
            parameters[20].Value = model.SoftReg_Receive;
            parameters[21].Value = model.SoftReg_Certificate;
            // The key is index 22 and only feeds the where clause; an id with no row updates
            // nothing and, since the method returns void, the caller cannot tell.
            parameters[22].Value = model.SoftReg_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int SoftReg_ID)
        {

            // Removes the row with this key; an id with no row deletes nothing, and nothing is
            // reported back either way.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_SoftReg ");
            strSql.Append(" where SoftReg_ID=@SoftReg_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftReg_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftReg_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_SoftReg GetModel(int SoftReg_ID)
        {

            // The key filter with top 1 yields the single row for that id, or none.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 SoftReg_ID,SoftReg_Name,SoftReg_Version,SoftReg_Language,SoftReg_RegType,SoftReg_SignedDate,SoftReg_SubmitDate,SoftReg_ReleaseDate,SoftReg_ExpectedDate,SoftReg_GovFees,SoftReg_Price,SoftReg_Type,SoftReg_State,ManageUser_ID,Company_ID,SoftReg_RegNo,SoftReg_OldCode,SoftReg_ModifyCode,SoftReg_OldManual,SoftReg_ModifyManual,SoftReg_AppForm,SoftReg_Receive,SoftReg_Certificate from ES_SoftReg ");
            strSql.Append(" where SoftReg_ID=@SoftReg_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftReg_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftReg_ID;

            // The model is only returned when a row exists; with no row the result is null, so
            // callers must check for it.
            oa_manage.Model.ES_SoftReg model = new oa_manage.Model.ES_SoftReg();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                // A NULL column reads as DBNull.Value, whose text is empty, so the empty-text test
                // is what skips NULLs and leaves the model's default for that field.
                if (row["SoftReg_ID"] != null && row["SoftReg_ID"].ToString() != "")
                {
                    model.SoftReg_ID = int.Parse(row["SoftReg_ID"].ToString());
                }
                // Text columns have no empty-text test, so a NULL name or version becomes an empty
                // string rather than staying unset.
                if (row["SoftReg_Name"] != null)
                {
                    model.SoftReg_Name = row["SoftReg_Name"].ToString();
                }
                if (row["SoftReg_Version"] != null)
                {
                    model.SoftReg_Version = row["SoftReg_Version"].ToString();
                }
                if (row["SoftReg_Language"] != null && row["SoftReg_Language"].ToString() != "")
                {
                    model.SoftReg_Language = int.Parse(row["SoftReg_Language"].ToString());
                }
                if (row["SoftReg_RegType"] != null && row["SoftReg_RegType"].ToString() != "")
                {
                    model.SoftReg_RegType = int.Parse(row["SoftReg_RegType"].ToString());
                }
                if (row["SoftReg_SignedDate"] != null && row["SoftReg_SignedDate"].ToString() != "")
                {
                    // Dates round-trip through their default text form, which keeps whole seconds,
                    // so any fraction of a second stored is dropped.
                    model.SoftReg_SignedDate = DateTime.Parse(row["SoftReg_SignedDate"].ToString());
                }
                if (row["SoftReg_SubmitDate"] != null && row["SoftReg_SubmitDate"].ToString() != "")
                {
                    model.SoftReg_SubmitDate = DateTime.Parse(row["SoftReg_SubmitDate"].ToString());
                }
                if (row["SoftReg_ReleaseDate"] != null && row["SoftReg_ReleaseDate"].ToString() != "")
                {
                    model.SoftReg_ReleaseDate = DateTime.Parse(row["SoftReg_ReleaseDate"].ToString());
                }
                if (row["SoftReg_ExpectedDate"] != null && row["SoftReg_ExpectedDate"].ToString() != "")
                {
                    model.SoftReg_ExpectedDate = DateTime.Parse(row["SoftReg_ExpectedDate"].ToString());
                }
                if (row["SoftReg_GovFees"] != null && row["SoftReg_GovFees"].ToString() != "")
                {
                    // Decimal text parses back to the same value under the same culture, e.g.
                    // 300.00 reads back as 300.00.
                    model.SoftReg_GovFees = decimal.Parse(row["SoftReg_GovFees"].ToString());
                }
                if (row["SoftReg_Price"] != null && row["SoftReg_Price"].ToString() != "")
                {
                    model.SoftReg_Price = decimal.Parse(row["SoftReg_Price"].ToString());
                }
                if (row["SoftReg_Type"] != null && row["SoftReg_Type"].ToString() != "")
                {
                    model.SoftReg_Type = int.Parse(row["SoftReg_Type"].ToString());
                }
                if (row["SoftReg_State"] != null && row["SoftReg_State"].ToString() != "")
                {
                    model.SoftReg_State = int.Parse(row["SoftReg_State"].ToString());
                }
                if (row["ManageUser_ID"] != null && row["ManageUser_ID"].ToString() != "")
                {
                    model.ManageUser_ID = int.Parse(row["ManageUser_ID"].ToString());
                }
                if (row["Company_ID"] != null && row["Company_ID"].ToString() != "")
                {
                    model.Company_ID = int.Parse(row["Company_ID"].ToString());
                }
                // The text columns from SoftReg_RegNo onward get the same handling as the name:
                // NULL turns into an empty string.
                if (row["SoftReg_RegNo"] != null)
                {
                    model.SoftReg_RegNo = row["SoftReg_RegNo"].ToString();
                }
                if (row["SoftReg_OldCode"] != null)
                {
                    model.SoftReg_OldCode = row["SoftReg_OldCode"].ToString();
                }
                if (row["SoftReg_ModifyCode"] != null)
                {
                    model.SoftReg_ModifyCode = row["SoftReg_ModifyCode"].ToString();
                }
                if (row["SoftReg_OldManual"] != null)
                {
                    model.SoftReg_OldManual = row["SoftReg_OldManual"].ToString();
                }
                if (row["SoftReg_ModifyManual"] != null)
                {
                    model.SoftReg_ModifyManual = row["SoftReg_ModifyManual"].ToString();
                }
                if (row["SoftReg_AppForm"] != null)
                {
                    model.SoftReg_AppForm = row["SoftReg_AppForm"].ToString();
                }
                if (row["SoftReg_Receive"] != null)
                {
                    model.SoftReg_Receive = row["SoftReg_Receive"].ToString();
                }
                if (row["SoftReg_Certificate"] != null)
                {
                    model.SoftReg_Certificate = row["SoftReg_Certificate"].ToString();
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
            strSql.Append("select SoftReg_ID,SoftReg_Name,SoftReg_Version,SoftReg_Language,SoftReg_RegType,SoftReg_SignedDate,SoftReg_SubmitDate,SoftReg_ReleaseDate,SoftReg_ExpectedDate,SoftReg_GovFees,SoftReg_Price,SoftReg_Type,SoftReg_State,ManageUser_ID,Company_ID,SoftReg_RegNo,SoftReg_OldCode,SoftReg_ModifyCode,SoftReg_OldManual,SoftReg_ModifyManual,SoftReg_AppForm,SoftReg_Receive,SoftReg_Certificate ");
            strSql.Append(" FROM ES_SoftReg ");
            // strWhere is appended after where as raw predicate text; empty or all-space returns
            // every row, and null throws when Trim is called.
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
            // Top of zero or less leaves out the top clause, so every matching row returns; e.g.
            // Top 10 adds top 10 after select.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" SoftReg_ID,SoftReg_Name,SoftReg_Version,SoftReg_Language,SoftReg_RegType,SoftReg_SignedDate,SoftReg_SubmitDate,SoftReg_ReleaseDate,SoftReg_ExpectedDate,SoftReg_GovFees,SoftReg_Price,SoftReg_Type,SoftReg_State,ManageUser_ID,Company_ID,SoftReg_RegNo,SoftReg_OldCode,SoftReg_ModifyCode,SoftReg_OldManual,SoftReg_ModifyManual,SoftReg_AppForm,SoftReg_Receive,SoftReg_Certificate ");
            strSql.Append(" FROM ES_SoftReg ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order clause is always appended, so filedOrder must be a non-empty order
            // expression; an empty value leaves a bare order by and the statement fails.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 绑定查询
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // The caller's text runs unchanged as the whole statement with no parameters.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 按软件名称（模糊）和著作权类型查询；参数为空时不限
        /// </summary>
        public DataSet FindByInfo(string title, string type)
        {
            int regtype = 0;
            // regtype stays 0 when type does not parse as an integer, and hastype then keeps the
            // type predicate out of the SQL: null, blank or non-numeric type means any
            // SoftReg_RegType, while " 2 " trims to 2 and filters on it.
            bool hastype = int.TryParse((type ?? "").Trim(), out regtype);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SoftReg_ID,SoftReg_Name,SoftReg_Version,SoftReg_Language,SoftReg_RegType,SoftReg_SignedDate,SoftReg_SubmitDate,SoftReg_ReleaseDate,SoftReg_ExpectedDate,SoftReg_GovFees,SoftReg_Price,SoftReg_Type,SoftReg_State,ManageUser_ID,Company_ID,SoftReg_RegNo,SoftReg_OldCode,SoftReg_ModifyCode,SoftReg_OldManual,SoftReg_ModifyManual,SoftReg_AppForm,SoftReg_Receive,SoftReg_Certificate ");
            strSql.Append(" FROM ES_SoftReg ");
            // The name filter is always in the text and switches itself off: an empty trimmed
            // title makes @SoftReg_Name='' true so every row passes, otherwise the LIKE pattern
            // decides; a % or _ in the title acts as a LIKE wildcard.
            strSql.Append(" where (@SoftReg_Name='' or SoftReg_Name like @SoftReg_NameLike) ");
            if (hastype)
            {
                strSql.Append(" and SoftReg_RegType=@SoftReg_RegType ");
            }
            // Rows come back with the highest SoftReg_ID first.
            strSql.Append(" order by SoftReg_ID desc");
            // All three parameters are always passed, even when the type predicate is absent from
            // the text; SQL Server accepts a bound parameter that the statement never uses.
            SqlParameter[] parameters = {
					new SqlParameter("@SoftReg_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftReg_NameLike", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftReg_RegType", SqlDbType.Int,4)};
            parameters[0].Value = (title ?? "").Trim();
            // e.g. title " abc " gives @SoftReg_Name "abc" and @SoftReg_NameLike "%abc%", matching
            // any name that contains abc.
            parameters[1].Value = "%" + (title ?? "").Trim() + "%";
            parameters[2].Value = regtype;

            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 查询目前速成章的申请进度（尚未下证的登记，按预计送证日期排列）
        /// </summary>
        public DataSet GetInfoByTime()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SoftReg_ID,SoftReg_Name,SoftReg_Version,SoftReg_Language,SoftReg_RegType,SoftReg_SignedDate,SoftReg_SubmitDate,SoftReg_ReleaseDate,SoftReg_ExpectedDate,SoftReg_GovFees,SoftReg_Price,SoftReg_Type,SoftReg_State,ManageUser_ID,Company_ID,SoftReg_RegNo,SoftReg_OldCode,SoftReg_ModifyCode,SoftReg_OldManual,SoftReg_ModifyManual,SoftReg_AppForm,SoftReg_Receive,SoftReg_Certificate ");
            strSql.Append(" FROM ES_SoftReg ");
            // Only registrations with no SoftReg_ReleaseDate are listed; a row drops out of this
            // query once that column is set.
            strSql.Append(" where SoftReg_ReleaseDate is null ");
            // Ascending order puts the earliest SoftReg_ExpectedDate first; SQL Server sorts NULLs
            // before other values, so rows with no expected date lead the list, and SoftReg_ID
            // breaks ties.
            strSql.Append(" order by SoftReg_ExpectedDate,SoftReg_ID");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据条件查询速成印章列表
        /// startime、endtime：交表日期起止（空或非日期为不限）；type：状态类型；state：当前状态（小于0为不限）
        /// </summary>
        public DataSet GetInfoByCondition(string startime, string endtime, int type, int state)
        {
            DateTime sdate, edate;
            // A bound counts only when its trimmed text parses as a date; null, blank or
            // unparsable text leaves that side of the range open.
            bool hasstart = DateTime.TryParse((startime ?? "").Trim(), out sdate);
            bool hasend = DateTime.TryParse((endtime ?? "").Trim(), out edate);
            // An end value with no time part, such as a plain day, is moved to midnight of the
            // next day so the exclusive < test below still keeps every submission on that day; an
            // end with a time such as 18:00 is used as given.
            if (hasend && edate.TimeOfDay == TimeSpan.Zero)
            {
                edate = edate.AddDays(1);
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SoftReg_ID,SoftReg_Name,SoftReg_Version,SoftReg_Language,SoftReg_RegType,SoftReg_SignedDate,SoftReg_SubmitDate,SoftReg_ReleaseDate,SoftReg_ExpectedDate,SoftReg_GovFees,SoftReg_Price,SoftReg_Type,SoftReg_State,ManageUser_ID,Company_ID,SoftReg_RegNo,SoftReg_OldCode,SoftReg_ModifyCode,SoftReg_OldManual,SoftReg_ModifyManual,SoftReg_AppForm,SoftReg_Receive,SoftReg_Certificate ");
            strSql.Append(" FROM ES_SoftReg ");
            // where 1=1 lets each optional filter below start with and, whichever of them are
            // present.
            strSql.Append(" where 1=1 ");
            if (hasstart)
            {
                // The start bound is inclusive and the end bound exclusive, so a start after the
                // end returns no rows, and rows with a NULL SoftReg_SubmitDate drop out whenever
                // either bound is set.
                strSql.Append(" and SoftReg_SubmitDate>=@StartTime ");
            }
            if (hasend)
            {
                strSql.Append(" and SoftReg_SubmitDate<@EndTime ");
            }
            // A negative type or state turns that filter off, while zero is a real value: state -1
            // returns every state, state 0 only rows in state 0.
            if (type >= 0)
            {
                strSql.Append(" and SoftReg_Type=@SoftReg_Type ");
            }
            if (state >= 0)
            {
                strSql.Append(" and SoftReg_State=@SoftReg_State ");
            }
            // Latest SoftReg_SubmitDate first; with no date bounds, rows with a NULL submit date
            // sort last, and SoftReg_ID desc breaks ties.
            strSql.Append(" order by SoftReg_SubmitDate desc,SoftReg_ID desc");
            SqlParameter[] parameters = {
					new SqlParameter("@StartTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@SoftReg_Type", SqlDbType.Int,4),
					new SqlParameter("@SoftReg_State", SqlDbType.Int,4)};
            // All four parameters are always bound; a missing date goes as DBNull and a negative
            // type or state is still sent, but their predicates are then absent from the text, so
            // those values are never compared.
            parameters[0].Value = hasstart ? (object)sdate : DBNull.Value;
            parameters[1].Value = hasend ? (object)edate : DBNull.Value;
            parameters[2].Value = type;
            parameters[3].Value = state;

            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod
    }
}
