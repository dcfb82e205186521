/*
 * Reads and writes rows of the ES_ManageUser table in SQL Server through the static DbHelperSQL
 * helper. It either maps them to and from oa_manage.Model.ES_ManageUser objects or returns raw
 * DataSets. The class has no fields, so each method builds its SQL text, hands it with any
 * parameters to one DbHelperSQL call, and can be called in any order. Most methods bind their
 * values as SqlParameter objects, while the list methods append caller-supplied SQL fragments or
 * integers directly to the text. Several methods work by user name rather than by ManageUser_ID,
 * and the role queries join through ES_Manage_User_Role_Maping to ES_ManageRole.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_ManageUser
    /// </summary>
    public class ES_ManageUser
    {
        public ES_ManageUser()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Delegates to DbHelperSQL.GetMaxID, passing the key column and table names as plain
            // strings; what comes back for an empty table is decided by that helper.
            return DbHelperSQL.GetMaxID("ManageUser_ID", "ES_ManageUser");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ManageUser_ID)
        {
            // Counts rows with the given key; DbHelperSQL.Exists turns the single scalar result of
            // this count query into the bool returned here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_ManageUser");
            strSql.Append(" where ManageUser_ID=@ManageUser_ID ");
            // SqlClient binds parameters by name, so the name here must equal the @ManageUser_ID
            // placeholder in the text; size 4 matches the 4-byte SQL int.
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ManageUser_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_ManageUser model)
        {
            // Inserts one row with every column except ManageUser_ID, then reads back the key the
            // database generated for it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_ManageUser(");
            strSql.Append("ManageUser_UserName,ManageUser_Password,ManageUser_ChinaName,ManageUser_EeglishName,ManageUser_GroupID,ManageUser_Email,ManageUser_Type,ManageUser_Status,ManageUser_Remark,ManageUser_IDCard,ManageUser_Sex,ManageUser_Birthday,ManageUser_MobileNo,ManageUser_UserNO,ManageUser_WorkStartDate,ManageUser_WorkEndDate,ManageUser_CompanyMail,ManageUser_Extension,ManageUser_HomeTel,ManageUser_PhotoUrl,ManageUser_OperationTime,ManageUser_LastIP,ManageUser_LastDateTime,ManageUser_Num,ManageUser_ExtendField)");
            strSql.Append(" values (");
            strSql.Append("@ManageUser_UserName,@ManageUser_Password,@ManageUser_ChinaName,@ManageUser_EeglishName,@ManageUser_GroupID,@ManageUser_Email,@ManageUser_Type,@ManageUser_Status,@ManageUser_Remark,@ManageUser_IDCard,@ManageUser_Sex,@ManageUser_Birthday,@ManageUser_MobileNo,@ManageUser_UserNO,@ManageUser_WorkStartDate,@ManageUser_WorkEndDate,@ManageUser_CompanyMail,@ManageUser_Extension,@ManageUser_HomeTel,@ManageUser_PhotoUrl,@ManageUser_OperationTime,@ManageUser_LastIP,@ManageUser_LastDateTime,@ManageUser_Num,@ManageUser_ExtendField)");
            // The second statement runs in the same batch, so GetSingle receives the new identity
            // value as the first column of the first row; @@IDENTITY is numeric rather than int,
            // hence the conversion below.
            strSql.Append(";select @@IDENTITY");
            // The 25 parameters follow the order of the column list and the index assignments
            // below. String sizes cap the length sent, e.g. VarChar 50 for user name and password,
            // NVarChar 2000 for remark, photo URL and extend field. A new column needs an entry in
            // the column list, the values list, this array and an index assignment, with indexes
            // kept aligned.
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_Password", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_ChinaName", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_EeglishName", SqlDbType.NVarChar,200),
					new SqlParameter("@ManageUser_GroupID", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_Email", SqlDbType.NVarChar,200),
					new SqlParameter("@ManageUser_Type", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_Status", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ManageUser_IDCard", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_Sex", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_Birthday", SqlDbType.DateTime),
					new SqlParameter("@ManageUser_MobileNo", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_UserNO", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_WorkStartDate", SqlDbType.DateTime),
					new SqlParameter("@ManageUser_WorkEndDate", SqlDbType.DateTime),
					new SqlParameter("@ManageUser_CompanyMail", SqlDbType.VarChar,200),
					new SqlParameter("@ManageUser_Extension", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_HomeTel", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_PhotoUrl", SqlDbType.NVarChar,2000),
					new SqlParameter("@ManageUser_OperationTime", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_LastIP", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_LastDateTime", SqlDbType.DateTime),
					new SqlParameter("@ManageUser_Num", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_ExtendField", SqlDbType.NVarChar,2000)};
            // Each index must match the array position above: index 0 is the user name, 23 is
            // ManageUser_Num and 24 is the extend field.
            parameters[0].Value = model.ManageUser_UserName;
            parameters[1].Value = model.ManageUser_Password;
            parameters[2].Value = model.ManageUser_ChinaName;
            parameters[3].Value = model.ManageUser_EeglishName;
            parameters[4].Value = model.ManageUser_GroupID;
            parameters[5].Value = model.ManageUser_Email;
            parameters[6].Value = model.ManageUser_Type;
            parameters[7].Value = model.ManageUser_Status;
            parameters[8].Value = model.ManageUser_Remark;
            parameters[9].Value = model.ManageUser_IDCard;
            parameters[10].Value = model.ManageUser_Sex;
            parameters[11].Value = model.ManageUser_Birthday;
            parameters[12].Value = model.ManageUser_MobileNo;
            parameters[13].Value = model.ManageUser_UserNO;
            parameters[14].Value = model.ManageUser_WorkStartDate;
            parameters[15].Value = model.ManageUser_WorkEndDate;
            parameters[16].Value = model.ManageUser_CompanyMail;
            parameters[17].Value = model.ManageUser_Extension;
            parameters[18].Value = model.ManageUser_HomeTel;
            parameters[19].Value = model.ManageUser_PhotoUrl;
            parameters[20].Value = model.ManageUser_OperationTime;
            parameters[21].Value = model.ManageUser_LastIP;
            parameters[22].Value = model.ManageUser_LastDateTime;
            parameters[23].Value = model.ManageUser_Num;
            parameters[24].Value = model.ManageUser_ExtendField;

            // Runs the insert and the identity select together and returns the selected scalar as
            // an object.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // Convert.ToInt32 accepts the decimal that @@IDENTITY arrives as, e.g. a value of
                // 17 becomes the int 17.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(oa_manage.Model.ES_ManageUser model)
        {
            // Rewrites the row identified by model.ManageUser_ID with 21 editable columns.
            // OperationTime, LastIP, LastDateTime and Num are not in the set list, so values kept
            // by ChengeUserLogNum survive an update.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_ManageUser set ");
            strSql.Append("ManageUser_UserName=@ManageUser_UserName,");
            strSql.Append("ManageUser_Password=@ManageUser_Password,");
            strSql.Append("ManageUser_ChinaName=@ManageUser_ChinaName,");
            strSql.Append("ManageUser_EeglishName=@ManageUser_EeglishName,");
            strSql.Append("ManageUser_GroupID=@ManageUser_GroupID,");
            strSql.Append("ManageUser_Email=@ManageUser_Email,");
            strSql.Append("ManageUser_Type=@ManageUser_Type,");
            strSql.Append("ManageUser_Status=@ManageUser_Status,");
            strSql.Append("ManageUser_Remark=@ManageUser_Remark,");
            strSql.Append("ManageUser_IDCard=@ManageUser_IDCard,");
            strSql.Append("ManageUser_Sex=@ManageUser_Sex,");
            strSql.Append("ManageUser_Birthday=@ManageUser_Birthday,");
            strSql.Append("ManageUser_MobileNo=@ManageUser_MobileNo,");
            strSql.Append("ManageUser_UserNO=@ManageUser_UserNO,");
            strSql.Append("ManageUser_WorkStartDate=@ManageUser_WorkStartDate,");
            strSql.Append("ManageUser_WorkEndDate=@ManageUser_WorkEndDate,");
            strSql.Append("ManageUser_CompanyMail=@ManageUser_CompanyMail,");
            strSql.Append("ManageUser_Extension=@ManageUser_Extension,");
            strSql.Append("ManageUser_HomeTel=@ManageUser_HomeTel,");
            strSql.Append("ManageUser_PhotoUrl=@ManageUser_PhotoUrl,");
            // The last set item carries no trailing comma because the where clause follows
            // directly.
            strSql.Append("ManageUser_ExtendField=@ManageUser_ExtendField");
            strSql.Append(" where ManageUser_ID=@ManageUser_ID ");
            // Unlike in Add, the key comes first at index 0, so every later index here is one
            // higher than the same field's index in Add.
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_Password", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_ChinaName", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_EeglishName", SqlDbType.NVarChar,200),
					new SqlParameter("@ManageUser_GroupID", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_Email", SqlDbType.NVarChar,200),
					new SqlParameter("@ManageUser_Type", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_Status", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ManageUser_IDCard", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_Sex", SqlDbType.Int,4),
					new SqlParameter("@ManageUser_Birthday", SqlDbType.DateTime),
					new SqlParameter("@ManageUser_MobileNo", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_UserNO", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_WorkStartDate", SqlDbType.DateTime),
					new SqlParameter("@ManageUser_WorkEndDate", SqlDbType.DateTime),
					new SqlParameter("@ManageUser_CompanyMail", SqlDbType.VarChar,200),
					new SqlParameter("@ManageUser_Extension", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_HomeTel", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_PhotoUrl", SqlDbType.NVarChar,2000),
					new SqlParameter("@ManageUser_ExtendField", SqlDbType.NVarChar,2000)};
            // Every listed column is overwritten, so the model must be fully loaded first; a field
            // left at its default writes that default into the row.
            parameters[0].Value = model.ManageUser_ID;
            parameters[1].Value = model.ManageUser_UserName;
            parameters[2].Value = model.ManageUser_Password;
            parameters[3].Value = model.ManageUser_ChinaName;
            parameters[4].Value = model.ManageUser_EeglishName;
            parameters[5].Value = model.ManageUser_GroupID;
            parameters[6].Value = model.ManageUser_Email;
            parameters[7].Value = model.ManageUser_Type;
            parameters[8].Value = model.ManageUser_Status;
            parameters[9].Value = model.ManageUser_Remark;
            parameters[10].Value = model.ManageUser_IDCard;
            parameters[11].Value = model.ManageUser_Sex;
            parameters[12].Value = model.ManageUser_Birthday;
            parameters[13].Value = model.ManageUser_MobileNo;
            parameters[14].Value = model.ManageUser_UserNO;
            parameters[15].Value = model.ManageUser_WorkStartDate;
            parameters[16].Value = model.ManageUser_WorkEndDate;
            parameters[17].Value = model.ManageUser_CompanyMail;
            parameters[18].Value = model.ManageUser_Extension;
            parameters[19].Value = model.ManageUser_HomeTel;
            parameters[20].Value = model.ManageUser_PhotoUrl;
            parameters[21].Value = model.ManageUser_ExtendField;

            // The affected-row count from ExecuteSql is not used, so a caller cannot tell whether
            // any row had that ID.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ManageUser_ID)
        {

            // Removes the row by key only; rows in ES_Manage_User_Role_Maping that refer to this
            // ID are not touched by this method.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_ManageUser ");
            strSql.Append(" where ManageUser_ID=@ManageUser_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ManageUser_ID;

            // As in Update, the affected-row count is discarded.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_ManageUser GetModel(int ManageUser_ID)
        {

            // Loads one row by key into a new model, or returns null when no row matches.
            StringBuilder strSql = new StringBuilder();
            // top 1 keeps a single row; the select list names the same 26 columns that the reads
            // below look up by name, so a column dropped here would make the matching read throw.
            strSql.Append("select  top 1 ManageUser_ID,ManageUser_UserName,ManageUser_Password,ManageUser_ChinaName,ManageUser_EeglishName,ManageUser_GroupID,ManageUser_Email,ManageUser_Type,ManageUser_Status,ManageUser_Remark,ManageUser_IDCard,ManageUser_Sex,ManageUser_Birthday,ManageUser_MobileNo,ManageUser_UserNO,ManageUser_WorkStartDate,ManageUser_WorkEndDate,ManageUser_CompanyMail,ManageUser_Extension,ManageUser_HomeTel,ManageUser_PhotoUrl,ManageUser_OperationTime,ManageUser_LastIP,ManageUser_LastDateTime,ManageUser_Num,ManageUser_ExtendField from ES_ManageUser ");
            strSql.Append(" where ManageUser_ID=@ManageUser_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ManageUser_ID;

            oa_manage.Model.ES_ManageUser model = new oa_manage.Model.ES_ManageUser();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Without a row the freshly created model is discarded and null is returned, so
            // callers must check for null before using the result.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column comes back as DBNull, whose ToString is the empty string, so each
                // numeric or date column is parsed only when non-empty and otherwise keeps the
                // model's default.
                if (ds.Tables[0].Rows[0]["ManageUser_ID"].ToString() != "")
                {
                    model.ManageUser_ID = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
                }
                // String columns are copied through ToString, so a NULL value becomes "" in the
                // model rather than null.
                model.ManageUser_UserName = ds.Tables[0].Rows[0]["ManageUser_UserName"].ToString();
                model.ManageUser_Password = ds.Tables[0].Rows[0]["ManageUser_Password"].ToString();
                model.ManageUser_ChinaName = ds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
                model.ManageUser_EeglishName = ds.Tables[0].Rows[0]["ManageUser_EeglishName"].ToString();
                if (ds.Tables[0].Rows[0]["ManageUser_GroupID"].ToString() != "")
                {
                    model.ManageUser_GroupID = int.Parse(ds.Tables[0].Rows[0]["ManageUser_GroupID"].ToString());
                }
                model.ManageUser_Email = ds.Tables[0].Rows[0]["ManageUser_Email"].ToString();
                if (ds.Tables[0].Rows[0]["ManageUser_Type"].ToString() != "")
                {
                    model.ManageUser_Type = int.Parse(ds.Tables[0].Rows[0]["ManageUser_Type"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ManageUser_Status"].ToString() != "")
                {
                    model.ManageUser_Status = int.Parse(ds.Tables[0].Rows[0]["ManageUser_Status"].ToString());
                }
                model.ManageUser_Remark = ds.Tables[0].Rows[0]["ManageUser_Remark"].ToString();
                model.ManageUser_IDCard = ds.Tables[0].Rows[0]["ManageUser_IDCard"].ToString();
                if (ds.Tables[0].Rows[0]["ManageUser_Sex"].ToString() != "")
                {
                    model.ManageUser_Sex = int.Parse(ds.Tables[0].Rows[0]["ManageUser_Sex"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ManageUser_Birthday"].ToString() != "")
                {
                    // Dates go through their string form: ToString formats the DateTime in the
                    // current culture's general format and DateTime.Parse reads it back in the
                    // same culture, so fractional seconds are not kept.
                    model.ManageUser_Birthday = DateTime.Parse(ds.Tables[0].Rows[0]["ManageUser_Birthday"].ToString());
                }
                model.ManageUser_MobileNo = ds.Tables[0].Rows[0]["ManageUser_MobileNo"].ToString();
                model.ManageUser_UserNO = ds.Tables[0].Rows[0]["ManageUser_UserNO"].ToString();
                if (ds.Tables[0].Rows[0]["ManageUser_WorkStartDate"].ToString() != "")
                {
                    model.ManageUser_WorkStartDate = DateTime.Parse(ds.Tables[0].Rows[0]["ManageUser_WorkStartDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ManageUser_WorkEndDate"].ToString() != "")
                {
                    model.ManageUser_WorkEndDate = DateTime.Parse(ds.Tables[0].Rows[0]["ManageUser_WorkEndDate"].ToString());
                }
                model.ManageUser_CompanyMail = ds.Tables[0].Rows[0]["ManageUser_CompanyMail"].ToString();
                model.ManageUser_Extension = ds.Tables[0].Rows[0]["ManageUser_Extension"].ToString();
                model.ManageUser_HomeTel = ds.Tables[0].Rows[0]["ManageUser_HomeTel"].ToString();
                model.ManageUser_PhotoUrl = ds.Tables[0].Rows[0]["ManageUser_PhotoUrl"].ToString();
                // OperationTime is read as text and copied as a string, not parsed as a date.
                model.ManageUser_OperationTime = ds.Tables[0].Rows[0]["ManageUser_OperationTime"].ToString();
                model.ManageUser_LastIP = ds.Tables[0].Rows[0]["ManageUser_LastIP"].ToString();
                if (ds.Tables[0].Rows[0]["ManageUser_LastDateTime"].ToString() != "")
                {
                    model.ManageUser_LastDateTime = DateTime.Parse(ds.Tables[0].Rows[0]["ManageUser_LastDateTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ManageUser_Num"].ToString() != "")
                {
                    // ManageUser_Num is the counter that ChengeUserLogNum increments; a NULL
                    // counter leaves the model's default in place.
                    model.ManageUser_Num = int.Parse(ds.Tables[0].Rows[0]["ManageUser_Num"].ToString());
                }
                model.ManageUser_ExtendField = ds.Tables[0].Rows[0]["ManageUser_ExtendField"].ToString();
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
            // Returns all 26 columns of every row, or only of rows matching strWhere, in the first
            // table of the DataSet.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ManageUser_ID,ManageUser_UserName,ManageUser_Password,ManageUser_ChinaName,ManageUser_EeglishName,ManageUser_GroupID,ManageUser_Email,ManageUser_Type,ManageUser_Status,ManageUser_Remark,ManageUser_IDCard,ManageUser_Sex,ManageUser_Birthday,ManageUser_MobileNo,ManageUser_UserNO,ManageUser_WorkStartDate,ManageUser_WorkEndDate,ManageUser_CompanyMail,ManageUser_Extension,ManageUser_HomeTel,ManageUser_PhotoUrl,ManageUser_OperationTime,ManageUser_LastIP,ManageUser_LastDateTime,ManageUser_Num,ManageUser_ExtendField ");
            strSql.Append(" FROM ES_ManageUser ");
            // strWhere is appended after " where " exactly as given, so it must be a complete SQL
            // condition such as "ManageUser_Status=0"; an empty or whitespace-only value returns
            // the whole table, and a null value throws at Trim.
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
            // Builds one select with an optional row limit, optional filter and a required
            // ordering.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less adds no limit; e.g. Top 10 with filedOrder "ManageUser_ID
            // desc" yields "select  top 10 ... order by ManageUser_ID desc".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ManageUser_ID,ManageUser_UserName,ManageUser_Password,ManageUser_ChinaName,ManageUser_EeglishName,ManageUser_GroupID,ManageUser_Email,ManageUser_Type,ManageUser_Status,ManageUser_Remark,ManageUser_IDCard,ManageUser_Sex,ManageUser_Birthday,ManageUser_MobileNo,ManageUser_UserNO,ManageUser_WorkStartDate,ManageUser_WorkEndDate,ManageUser_CompanyMail,ManageUser_Extension,ManageUser_HomeTel,ManageUser_PhotoUrl,ManageUser_OperationTime,ManageUser_LastIP,ManageUser_LastDateTime,ManageUser_Num,ManageUser_ExtendField ");
            strSql.Append(" FROM ES_ManageUser ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by clause is always added, so filedOrder must name at least one column; an
            // empty value leaves a bare "order by" that SQL Server rejects.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 执行SQL 返回DataSet
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs the caller's SQL text unchanged, without parameters, and returns whatever
            // result tables it produces.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 获得用户管理列表
        /// </summary>
        public DataSet GetUserList(string strWhere)
        {
            // Selects only seven columns for list display; strWhere follows the same rules as in
            // GetList.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ManageUser_ID,ManageUser_UserName,ManageUser_Type,ManageUser_Status,ManageUser_LastDateTime,ManageUser_Num,ManageUser_OperationTime ");
            strSql.Append(" FROM ES_ManageUser ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The result has no ordering clause, so row order is whatever SQL Server returns.
            return DbHelperSQL.Query(strSql.ToString());

        }

        /// <summary>
        /// 判断用户是否存在
        /// </summary>
        public bool GetUserNameExit(string name)
        {
            bool flag = false;
            // The matching rows are loaded into a DataSet and only their count is used; one or
            // more rows with the name gives true, so duplicate names also give true.
            string sql = "select * from ES_ManageUser where ManageUser_UserName=@ManageUser_UserName";
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,50)			};
            // The cast to object lets ?? substitute DBNull.Value for a null name; comparing with
            // NULL via = matches no row under SQL Server's default ANSI null setting, so a null
            // name yields false.
            parameters[0].Value = (object)name ?? DBNull.Value;
            DataSet UserName = DbHelperSQL.Query(sql, parameters);
            if (UserName.Tables[0].Rows.Count > 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 根据用户名获取该用户信息
        /// </summary>
        public DataSet GetUserInfoByUserName(string username)
        {
            // Returns complete rows whose user name equals the argument; when none match, the
            // DataSet's first table is empty rather than the call failing.
            string sql = "select * from ES_ManageUser where ManageUser_UserName = @ManageUser_UserName";
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,50)			};
            parameters[0].Value = (object)username ?? DBNull.Value;
            return DbHelperSQL.Query(sql, parameters);
        }

        /// <summary>
        /// 模糊查询被选择用户信息
        /// </summary>
        public DataSet SelectUserName(string name)
        {
            string sql = "select * from ES_ManageUser where ManageUser_UserName like @ManageUser_UserName";
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,200)			};
            // The name is wrapped in percent signs for a contains match, e.g. "li" becomes "%li%"
            // and matches "alice". A null name concatenates as empty and gives "%%", which matches
            // every non-null user name, and any % or _ inside the name also acts as a wildcard.
            parameters[0].Value = "%" + name + "%";
            DataSet UserName = DbHelperSQL.Query(sql, parameters);
            return UserName;
        }

        /// <summary>
        /// 判断用户是否存在
        /// </summary>
        public bool GetUserExit(string name, string pwd)
        {
            bool flag = false;
            // Both values must equal the stored columns; the password is compared exactly as
            // passed, so it must be in the same form written by Add, Update or ChengeUserPwd.
            string sql = "select * from ES_ManageUser where ManageUser_UserName=@ManageUser_UserName and ManageUser_Password=@ManageUser_Password";
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_Password", SqlDbType.VarChar,50)};
            parameters[0].Value = (object)name ?? DBNull.Value;
            // A null password becomes DBNull, and since = against NULL matches nothing, the method
            // then returns false.
            parameters[1].Value = (object)pwd ?? DBNull.Value;
            DataSet UserName = DbHelperSQL.Query(sql, parameters);
            // Any matching row makes the pair valid; more than one matching row still gives true.
            if (UserName.Tables[0].Rows.Count > 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 根据登录成功后更改登录次数
        /// </summary>
        public bool ChengeUserLogNum(string name)
        {
            bool flag = false;
            // Increments the counter and stamps the time in one statement for every row with that
            // name; if ManageUser_Num is NULL, NULL+1 stays NULL, so that counter stays NULL.
            string sql = "update ES_ManageUser set ManageUser_Num=ManageUser_Num+1,ManageUser_LastDateTime=@ManageUser_LastDateTime where ManageUser_UserName=@ManageUser_UserName";
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_LastDateTime", SqlDbType.DateTime),
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,50)};
            // DateTime.Now is the local clock of the machine running this code, not the database
            // server's clock.
            parameters[0].Value = System.DateTime.Now;
            parameters[1].Value = (object)name ?? DBNull.Value;
            // ExecuteSql returns the number of affected rows; true means at least one row matched
            // the name, false covers an unknown or null name.
            int num = DbHelperSQL.ExecuteSql(sql, parameters);
            if (num > 0)
            {
                flag = true;
            }
            return flag;

        }

        /// <summary>
        /// 根据UserName得到用户RoleID
        /// </summary>
        public DataSet GetUserRoleIdByName(string UserName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns one ManageRole_ID row for each mapping entry that belongs to the named user.
            strSql.Append("select m.ManageRole_ID from ES_ManageUser u,ES_Manage_User_Role_Maping m where m.ManageUser_ID= ");
            // The subquery turns the name into an ID; with no such user it yields NULL and the
            // outer query returns no rows, and if two users share the name SQL Server raises an
            // error because = needs a single value.
            strSql.Append(" (select ManageUser_ID from ES_ManageUser where ManageUser_UserName=@ManageUser_UserName) ");
            // The join to u adds no columns; it only requires the mapped ID to exist in
            // ES_ManageUser.
            strSql.Append(" and m.ManageUser_ID=u.ManageUser_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,50)			};
            parameters[0].Value = (object)UserName ?? DBNull.Value;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 通过用户typeid得到用户中文名
        /// </summary>
        public DataSet GetUserNamebytypeid(int typeid)
        {
            // Filters on ManageUser_GroupID with the typeid value and keeps only rows whose status
            // is 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ManageUser_ID,ManageUser_GroupID,ManageUser_ChinaName from ES_ManageUser ");
            // The int is concatenated into the text, e.g. typeid 3 gives "where
            // ManageUser_GroupID=3 and ManageUser_Status=0".
            strSql.Append(" where ManageUser_GroupID=" + typeid + " and ManageUser_Status=0");
            return DbHelperSQL.Query(strSql.ToString());

        }

        /// <summary>
        /// 更改用户密码
        /// </summary>
        public bool ChengeUserPwd(string username, string newpwd)
        {
            // Replaces the stored password for every row with that user name, storing newpwd
            // exactly as given.
            bool flag = false;
            string sql = "update ES_ManageUser set ManageUser_Password=@ManageUser_Password where ManageUser_UserName=@ManageUser_UserName";
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_Password", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,50)};
            parameters[0].Value = (object)newpwd ?? DBNull.Value;
            parameters[1].Value = (object)username ?? DBNull.Value;
            // True when at least one row was updated; an unknown or null user name updates nothing
            // and gives false.
            int num = DbHelperSQL.ExecuteSql(sql, parameters);
            if (num > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 获得权限页面
        /// </summary>
        public DataSet GetUserRoleIdByPageType(string username,int PageType)
        {
            // Lists, for one user, each assigned role's name and page permissions by joining
            // users, the mapping table and roles.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select u.ManageUser_UserName,u.ManageUser_ChinaName,r.ManageRole_Name,r.ManageRole_PagePermissions ");
            strSql.Append(" from ES_ManageUser u,ES_ManageRole r,ES_Manage_User_Role_Maping m");
            strSql.Append(" where u.ManageUser_ID=m.ManageUser_ID and m.ManageRole_ID=r.ManageRole_ID");
            strSql.Append(" and u.ManageUser_UserName=@ManageUser_UserName");
            // PageType 0 means no page-type filter; any other value is appended as an integer
            // literal, e.g. 2 adds " and r.ManageRole_PageType=2".
            if(PageType!=0)
            {
                strSql.Append(" and r.ManageRole_PageType=" + PageType + "");
            }
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_UserName", SqlDbType.VarChar,50)			};
            parameters[0].Value = (object)username ?? DBNull.Value;
            // Yields one row per matching role; a user with no role mappings, or no roles of the
            // requested page type, gives an empty table.
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion  BasicMethod
    }
}
