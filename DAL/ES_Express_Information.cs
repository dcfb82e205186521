/*
 * Reads and writes the ES_Express_Information table as oa_manage.Model.ES_Express_Information
 * objects via the static DbHelperSQL helper. Add returns the new identity from the same batch,
 * while Update, Delete and UpdatebyID report success when the helper returns a count above zero.
 * The list and paging methods splice caller text into the SQL. UpdatebyID and FindByInfo instead
 * assemble the statement and its parameter list step by step, so only supplied fields or filters
 * appear. GetModel converts its row with DataRowToModel, which callers can also apply to rows of
 * the returned DataSets.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Express_Information
    /// 快递单号信息表
    /// </summary>
    public class ES_Express_Information
    {
        public ES_Express_Information()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Express_Information model)
        {
            // Express_ID is left out of the insert. The trailing select @@IDENTITY runs in the
            // same batch and returns the identity value last generated in this session, which
            // GetSingle hands back as the new ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Express_Information(");
            strSql.Append("Express_Type,Express_Number,Express_UserID,Express_UseFlag,Express_UseDate,Express_FileImg,Express_AddDate,Express_AddUser,Express_ReviewFlag,Express_ReviewUser,Express_ReviewDate,Express_MakeUser,Express_MakeDate)");
            strSql.Append(" values (");
            strSql.Append("@Express_Type,@Express_Number,@Express_UserID,@Express_UseFlag,@Express_UseDate,@Express_FileImg,@Express_AddDate,@Express_AddUser,@Express_ReviewFlag,@Express_ReviewUser,@Express_ReviewDate,@Express_MakeUser,@Express_MakeDate)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@Express_Type", SqlDbType.Int,4),
					new SqlParameter("@Express_Number", SqlDbType.VarChar,100),
					new SqlParameter("@Express_UserID", SqlDbType.Int,4),
					new SqlParameter("@Express_UseFlag", SqlDbType.Int,4),
					new SqlParameter("@Express_UseDate", SqlDbType.DateTime),
					new SqlParameter("@Express_FileImg", SqlDbType.NVarChar,500),
					new SqlParameter("@Express_AddDate", SqlDbType.DateTime),
					new SqlParameter("@Express_AddUser", SqlDbType.Int,4),
					new SqlParameter("@Express_ReviewFlag", SqlDbType.Int,4),
					new SqlParameter("@Express_ReviewUser", SqlDbType.Int,4),
					new SqlParameter("@Express_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@Express_MakeUser", SqlDbType.Int,4),
					new SqlParameter("@Express_MakeDate", SqlDbType.DateTime)};
            // Values are bound by array position and must follow the declaration order above. The
            // VarChar 100 and NVarChar 500 sizes cap the number and image path text sent.
            parameters[0].Value = model.Express_Type;
            parameters[1].Value = model.Express_Number;
            parameters[2].Value = model.Express_UserID;
            parameters[3].Value = model.Express_UseFlag;
            parameters[4].Value = model.Express_UseDate;
            parameters[5].Value = model.Express_FileImg;
            parameters[6].Value = model.Express_AddDate;
            parameters[7].Value = model.Express_AddUser;
            parameters[8].Value = model.Express_ReviewFlag;
            parameters[9].Value = model.Express_ReviewUser;
            parameters[10].Value = model.Express_ReviewDate;
            parameters[11].Value = model.Express_MakeUser;
            parameters[12].Value = model.Express_MakeDate;

            // @@IDENTITY comes back as a decimal, so Convert.ToInt32 is used rather than a cast; a
            // null result maps to 0, so 0 means no ID was obtained.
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
        public bool Update(oa_manage.Model.ES_Express_Information model)
        {
            // All thirteen data columns are overwritten, so unfilled model fields replace the
            // stored values. UpdatebyID changes only the type and make fields, plus the number and
            // image when they are non-empty.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Express_Information set ");
            strSql.Append("Express_Type=@Express_Type,");
            strSql.Append("Express_Number=@Express_Number,");
            strSql.Append("Express_UserID=@Express_UserID,");
            strSql.Append("Express_UseFlag=@Express_UseFlag,");
            strSql.Append("Express_UseDate=@Express_UseDate,");
            strSql.Append("Express_FileImg=@Express_FileImg,");
            strSql.Append("Express_AddDate=@Express_AddDate,");
            strSql.Append("Express_AddUser=@Express_AddUser,");
            strSql.Append("Express_ReviewFlag=@Express_ReviewFlag,");
            strSql.Append("Express_ReviewUser=@Express_ReviewUser,");
            strSql.Append("Express_ReviewDate=@Express_ReviewDate,");
            strSql.Append("Express_MakeUser=@Express_MakeUser,");
            strSql.Append("Express_MakeDate=@Express_MakeDate");
            strSql.Append(" where Express_ID=@Express_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Express_Type", SqlDbType.Int,4),
					new SqlParameter("@Express_Number", SqlDbType.VarChar,100),
					new SqlParameter("@Express_UserID", SqlDbType.Int,4),
					new SqlParameter("@Express_UseFlag", SqlDbType.Int,4),
					new SqlParameter("@Express_UseDate", SqlDbType.DateTime),
					new SqlParameter("@Express_FileImg", SqlDbType.NVarChar,500),
					new SqlParameter("@Express_AddDate", SqlDbType.DateTime),
					new SqlParameter("@Express_AddUser", SqlDbType.Int,4),
					new SqlParameter("@Express_ReviewFlag", SqlDbType.Int,4),
					new SqlParameter("@Express_ReviewUser", SqlDbType.Int,4),
					new SqlParameter("@Express_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@Express_MakeUser", SqlDbType.Int,4),
					new SqlParameter("@Express_MakeDate", SqlDbType.DateTime),
					new SqlParameter("@Express_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Express_Type;
            parameters[1].Value = model.Express_Number;
            parameters[2].Value = model.Express_UserID;
            parameters[3].Value = model.Express_UseFlag;
            parameters[4].Value = model.Express_UseDate;
            parameters[5].Value = model.Express_FileImg;
            parameters[6].Value = model.Express_AddDate;
            parameters[7].Value = model.Express_AddUser;
            parameters[8].Value = model.Express_ReviewFlag;
            parameters[9].Value = model.Express_ReviewUser;
            parameters[10].Value = model.Express_ReviewDate;
            parameters[11].Value = model.Express_MakeUser;
            parameters[12].Value = model.Express_MakeDate;
            // Index 13 is used only in the WHERE clause; if no row matches, the method returns
            // false.
            parameters[13].Value = model.Express_ID;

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
        public bool Delete(int Express_ID)
        {

            // Removes every row whose Express_ID equals the argument and returns false when none
            // matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Express_Information ");
            strSql.Append(" where Express_ID=@Express_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Express_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Express_ID;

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
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Express_Information GetModel(int Express_ID)
        {

            // top 1 with an equality filter returns the row with this Express_ID, or null when no
            // row has it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Express_ID,Express_Type,Express_Number,Express_UserID,Express_UseFlag,Express_UseDate,Express_FileImg,Express_AddDate,Express_AddUser,Express_ReviewFlag,Express_ReviewUser,Express_ReviewDate,Express_MakeUser,Express_MakeDate from ES_Express_Information ");
            strSql.Append(" where Express_ID=@Express_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Express_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Express_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // As in the other list methods, strWhere is SQL text placed after WHERE and must not
            // be null; an empty or blank value lists every row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Express_ID,Express_Type,Express_Number,Express_UserID,Express_UseFlag,Express_UseDate,Express_FileImg,Express_AddDate,Express_AddUser,Express_ReviewFlag,Express_ReviewUser,Express_ReviewDate,Express_MakeUser,Express_MakeDate ");
            strSql.Append(" FROM ES_Express_Information ");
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
            // A Top of 0 or less drops the TOP clause. filedOrder is always appended, so an empty
            // value leaves a bare ORDER BY that SQL Server rejects.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Express_ID,Express_Type,Express_Number,Express_UserID,Express_UseFlag,Express_UseDate,Express_FileImg,Express_AddDate,Express_AddUser,Express_ReviewFlag,Express_ReviewUser,Express_ReviewDate,Express_MakeUser,Express_MakeDate ");
            strSql.Append(" FROM ES_Express_Information ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Express_Information DataRowToModel(DataRow row)
        {
            // A database NULL arrives as DBNull, whose ToString is empty. NULL numeric and date
            // columns therefore keep the model's defaults, while Express_Number and
            // Express_FileImg become empty strings. Extra columns, such as Row from GetListByPage
            // or ManageUser_ChinaName from FindByInfo, are not read, so those rows convert as
            // well.
            oa_manage.Model.ES_Express_Information model = new oa_manage.Model.ES_Express_Information();
            if (row["Express_ID"] != null && row["Express_ID"].ToString() != "")
            {
                model.Express_ID = int.Parse(row["Express_ID"].ToString());
            }
            if (row["Express_Type"] != null && row["Express_Type"].ToString() != "")
            {
                model.Express_Type = int.Parse(row["Express_Type"].ToString());
            }
            if (row["Express_Number"] != null)
            {
                model.Express_Number = row["Express_Number"].ToString();
            }
            if (row["Express_UserID"] != null && row["Express_UserID"].ToString() != "")
            {
                model.Express_UserID = int.Parse(row["Express_UserID"].ToString());
            }
            if (row["Express_UseFlag"] != null && row["Express_UseFlag"].ToString() != "")
            {
                model.Express_UseFlag = int.Parse(row["Express_UseFlag"].ToString());
            }
            // Each date is turned into text and parsed back under the current culture; the default
            // text form has no fraction of a second, so the model keeps whole seconds.
            if (row["Express_UseDate"] != null && row["Express_UseDate"].ToString() != "")
            {
                model.Express_UseDate = DateTime.Parse(row["Express_UseDate"].ToString());
            }
            if (row["Express_FileImg"] != null)
            {
                model.Express_FileImg = row["Express_FileImg"].ToString();
            }
            if (row["Express_AddDate"] != null && row["Express_AddDate"].ToString() != "")
            {
                model.Express_AddDate = DateTime.Parse(row["Express_AddDate"].ToString());
            }
            if (row["Express_AddUser"] != null && row["Express_AddUser"].ToString() != "")
            {
                model.Express_AddUser = int.Parse(row["Express_AddUser"].ToString());
            }
            if (row["Express_ReviewFlag"] != null && row["Express_ReviewFlag"].ToString() != "")
            {
                model.Express_ReviewFlag = int.Parse(row["Express_ReviewFlag"].ToString());
            }
            if (row["Express_ReviewUser"] != null && row["Express_ReviewUser"].ToString() != "")
            {
                model.Express_ReviewUser = int.Parse(row["Express_ReviewUser"].ToString());
            }
            if (row["Express_ReviewDate"] != null && row["Express_ReviewDate"].ToString() != "")
            {
                model.Express_ReviewDate = DateTime.Parse(row["Express_ReviewDate"].ToString());
            }
            if (row["Express_MakeUser"] != null && row["Express_MakeUser"].ToString() != "")
            {
                model.Express_MakeUser = int.Parse(row["Express_MakeUser"].ToString());
            }
            if (row["Express_MakeDate"] != null && row["Express_MakeDate"].ToString() != "")
            {
                model.Express_MakeDate = DateTime.Parse(row["Express_MakeDate"].ToString());
            }
            return model;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // A null from GetSingle maps to 0. The same strWhere passed to GetListByPage gives the
            // total from which page ranges are worked out.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Express_Information ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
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
            // Rows are numbered from 1 after strWhere is applied, and BETWEEN is inclusive: with
            // 20 rows per page, page 2 is startIndex 21 and endIndex 40. orderby is prefixed with
            // T., so it must start with a column name; a blank orderby sorts by Express_ID
            // descending. Both bounds are formatted as plain integers.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.Express_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Express_Information T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 根据ID更新快递类型、修改人、修改时间；快递单号、扫描件为空时不修改
        /// </summary>
        public bool UpdatebyID(oa_manage.Model.ES_Express_Information model)
        {
            // The SET list starts with the three columns that are always written, and each later
            // piece begins with a comma, so it can be added or left out without breaking the
            // syntax.
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("update ES_Express_Information set ");
            strSql.Append("Express_Type=@Express_Type,");
            strSql.Append("Express_MakeDate=@Express_MakeDate,");
            strSql.Append("Express_MakeUser=@Express_MakeUser");
            SqlParameter parameter = new SqlParameter("@Express_Type", SqlDbType.Int,4);
            parameter.Value = model.Express_Type;
            parameters.Add(parameter);
            parameter = new SqlParameter("@Express_MakeDate", SqlDbType.DateTime);
            parameter.Value = model.Express_MakeDate;
            parameters.Add(parameter);
            parameter = new SqlParameter("@Express_MakeUser", SqlDbType.Int,4);
            parameter.Value = model.Express_MakeUser;
            parameters.Add(parameter);
            // A null or empty Express_Number leaves the stored number unchanged. For example, a
            // model with number A001 and no image gives set
            // Express_Type=@Express_Type,Express_MakeDate=@Express_MakeDate,Express_MakeUser=@Express_MakeUser,Express_Number=@Express_Number
            // where Express_ID=@Express_ID, with five parameters in all.
            if (!string.IsNullOrEmpty(model.Express_Number))
            {
                strSql.Append(",Express_Number=@Express_Number");
                parameter = new SqlParameter("@Express_Number", SqlDbType.VarChar,100);
                parameter.Value = model.Express_Number;
                parameters.Add(parameter);
            }
            // The same rule applies to the image path: a blank value keeps the existing scan.
            if (!string.IsNullOrEmpty(model.Express_FileImg))
            {
                strSql.Append(",Express_FileImg=@Express_FileImg");
                parameter = new SqlParameter("@Express_FileImg", SqlDbType.NVarChar,500);
                parameter.Value = model.Express_FileImg;
                parameters.Add(parameter);
            }
            // The key clause is appended after every optional SET item. SqlClient matches
            // parameters by name, so the list order need not follow the text, but every
            // placeholder written must have a parameter added.
            strSql.Append(" where Express_ID=@Express_ID ");
            parameter = new SqlParameter("@Express_ID", SqlDbType.Int,4);
            parameter.Value = model.Express_ID;
            parameters.Add(parameter);

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
        /// 执行SQL 返回DataSet
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Passes the given statement to DbHelperSQL.Query unchanged and without parameters, so
            // the caller supplies the complete SQL text.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 根据条件查询寄件列表（userid 0 为全部，exptype 0 为全部，expnum 快递单号）
        /// </summary>
        public DataSet FindByInfo(int userid, int exptype, string expnum)
        {
            // There are two query shapes. With a positive userid, the table is inner-joined to
            // ES_ManageUser and the result gains a ManageUser_ChinaName column, so records whose
            // Express_UserID has no matching ManageUser_ID are dropped. Otherwise no join is made
            // and that column is absent, which code reading it must allow for.
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            SqlParameter parameter;
            if (userid > 0)
            {
                strSql.Append("select e.Express_ID,e.Express_Type,e.Express_Number,e.Express_UserID,e.Express_UseFlag,e.Express_UseDate,e.Express_FileImg,e.Express_AddDate,e.Express_AddUser,e.Express_ReviewFlag,e.Express_ReviewUser,e.Express_ReviewDate,e.Express_MakeUser,e.Express_MakeDate,m.ManageUser_ChinaName ");
                strSql.Append(" FROM ES_Express_Information e,ES_ManageUser m ");
                strSql.Append(" where e.Express_UserID=m.ManageUser_ID and e.Express_UserID=@Express_UserID ");
                parameter = new SqlParameter("@Express_UserID", SqlDbType.Int,4);
                parameter.Value = userid;
                parameters.Add(parameter);
            }
            else
            {
                strSql.Append("select e.Express_ID,e.Express_Type,e.Express_Number,e.Express_UserID,e.Express_UseFlag,e.Express_UseDate,e.Express_FileImg,e.Express_AddDate,e.Express_AddUser,e.Express_ReviewFlag,e.Express_ReviewUser,e.Express_ReviewDate,e.Express_MakeUser,e.Express_MakeDate ");
                strSql.Append(" FROM ES_Express_Information e ");
                // where 1=1 gives this branch a WHERE clause too, so the optional filters below
                // can always start with and.
                strSql.Append(" where 1=1 ");
            }
            // Any nonzero exptype filters, negative values included; only 0 means every type.
            if (exptype != 0)
            {
                strSql.Append(" and e.Express_Type=@Express_Type ");
                parameter = new SqlParameter("@Express_Type", SqlDbType.Int,4);
                parameter.Value = exptype;
                parameters.Add(parameter);
            }
            // The number is wrapped in % so it matches anywhere in Express_Number: expnum 123
            // becomes %123% and finds A1234. A % or _ inside expnum also acts as a LIKE wildcard.
            if (expnum != null && expnum != "")
            {
                strSql.Append(" and e.Express_Number like @Express_Number ");
                parameter = new SqlParameter("@Express_Number", SqlDbType.VarChar,100);
                parameter.Value = "%" + expnum + "%";
                parameters.Add(parameter);
            }
            // Both shapes list the highest ID first. The parameter array holds only the filters
            // that were appended, from none (userid 0, exptype 0, empty expnum) up to three.
            strSql.Append(" order by e.Express_ID desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }
        #endregion  ExtensionMethod
    }
}
