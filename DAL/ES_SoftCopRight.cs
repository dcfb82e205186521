/*
 * Reads and writes rows of ES_SoftCopRight through the static DbHelperSQL helper, keeping no state
 * of its own. Update, Delete and GetModel address rows by the integer SoftCopyRight_ID, while
 * Exists looks them up by the text SoftCopyRight_RegID, so a caller can check a registration
 * number before calling Add. Both date fields travel as text, so any comparison on them is a
 * string comparison. Update and Delete discard the affected-row count. GetNewsByClass is the only
 * list query whose filters are bound as parameters, with empty strings switching each filter off.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_SoftCopRight
    /// </summary>
    public class ES_SoftCopRight
    {
        public ES_SoftCopRight()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("SoftCopyRight_ID", "ES_SoftCopRight");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string SoftCopyRight_RegID)
        {
            // Looks up by registration text, not by the integer key that Update, Delete and
            // GetModel use.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_SoftCopRight");
            strSql.Append(" where SoftCopyRight_RegID=@SoftCopyRight_RegID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftCopyRight_RegID", SqlDbType.NVarChar,200)			};
            parameters[0].Value = SoftCopyRight_RegID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_SoftCopRight model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_SoftCopRight(");
            strSql.Append("SoftCopyRight_RegID,SoftCopyRight_CategoriesID,SoftCopyRight_SoftName,SoftCopyRight_ShortName,SoftCopyRight_Version,SoftCopyRight_Author,SoftCopyRight_PublishedFirstDate,SoftCopyRight_ApprovalDate,SoftCopyRight_HtmlPath)");
            strSql.Append(" values (");
            strSql.Append("@SoftCopyRight_RegID,@SoftCopyRight_CategoriesID,@SoftCopyRight_SoftName,@SoftCopyRight_ShortName,@SoftCopyRight_Version,@SoftCopyRight_Author,@SoftCopyRight_PublishedFirstDate,@SoftCopyRight_ApprovalDate,@SoftCopyRight_HtmlPath)");
            // The batch reads back the new identity as a decimal, which Convert.ToInt32 turns into
            // the new ID; a null result gives 0.
            strSql.Append(";select @@IDENTITY");
            // Both date fields are NVarChar, so whatever text the model holds is stored as given;
            // GetNewsByClass later compares ApprovalDate as text.
            SqlParameter[] parameters = {
					new SqlParameter("@SoftCopyRight_RegID", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_CategoriesID", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_SoftName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_ShortName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_Version", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_Author", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_PublishedFirstDate", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftCopyRight_ApprovalDate", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_HtmlPath", SqlDbType.NVarChar,2000)};
            parameters[0].Value = model.SoftCopyRight_RegID;
            parameters[1].Value = model.SoftCopyRight_CategoriesID;
            parameters[2].Value = model.SoftCopyRight_SoftName;
            parameters[3].Value = model.SoftCopyRight_ShortName;
            parameters[4].Value = model.SoftCopyRight_Version;
            parameters[5].Value = model.SoftCopyRight_Author;
            parameters[6].Value = model.SoftCopyRight_PublishedFirstDate;
            parameters[7].Value = model.SoftCopyRight_ApprovalDate;
            parameters[8].Value = model.SoftCopyRight_HtmlPath;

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
        public void Update(oa_manage.Model.ES_SoftCopRight model)
        {
            StringBuilder strSql = new StringBuilder();
            // Overwrites all nine data columns for the given ID.
            strSql.Append("update ES_SoftCopRight set ");
            strSql.Append("SoftCopyRight_RegID=@SoftCopyRight_RegID,");
            strSql.Append("SoftCopyRight_CategoriesID=@SoftCopyRight_CategoriesID,");
            strSql.Append("SoftCopyRight_SoftName=@SoftCopyRight_SoftName,");
            strSql.Append("SoftCopyRight_ShortName=@SoftCopyRight_ShortName,");
            strSql.Append("SoftCopyRight_Version=@SoftCopyRight_Version,");
            strSql.Append("SoftCopyRight_Author=@SoftCopyRight_Author,");
            strSql.Append("SoftCopyRight_PublishedFirstDate=@SoftCopyRight_PublishedFirstDate,");
            strSql.Append("SoftCopyRight_ApprovalDate=@SoftCopyRight_ApprovalDate,");
            strSql.Append("SoftCopyRight_HtmlPath=@SoftCopyRight_HtmlPath");
            strSql.Append(" where SoftCopyRight_ID=@SoftCopyRight_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftCopyRight_RegID", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_CategoriesID", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_SoftName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_ShortName", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_Version", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_Author", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_PublishedFirstDate", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftCopyRight_ApprovalDate", SqlDbType.NVarChar,200),
					new SqlParameter("@SoftCopyRight_HtmlPath", SqlDbType.NVarChar,2000),
					new SqlParameter("@SoftCopyRight_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.SoftCopyRight_RegID;
            parameters[1].Value = model.SoftCopyRight_CategoriesID;
            parameters[2].Value = model.SoftCopyRight_SoftName;
            parameters[3].Value = model.SoftCopyRight_ShortName;
            parameters[4].Value = model.SoftCopyRight_Version;
            parameters[5].Value = model.SoftCopyRight_Author;
            parameters[6].Value = model.SoftCopyRight_PublishedFirstDate;
            parameters[7].Value = model.SoftCopyRight_ApprovalDate;
            parameters[8].Value = model.SoftCopyRight_HtmlPath;
            parameters[9].Value = model.SoftCopyRight_ID;

            // The affected-row count is discarded, so an ID with no row returns normally with
            // nothing changed.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int SoftCopyRight_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_SoftCopRight ");
            strSql.Append(" where SoftCopyRight_ID=@SoftCopyRight_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftCopyRight_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftCopyRight_ID;

            // The row count is ignored here too, so deleting an ID that does not exist returns
            // normally.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_SoftCopRight GetModel(int SoftCopyRight_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 SoftCopyRight_ID,SoftCopyRight_RegID,SoftCopyRight_CategoriesID,SoftCopyRight_SoftName,SoftCopyRight_ShortName,SoftCopyRight_Version,SoftCopyRight_Author,SoftCopyRight_PublishedFirstDate,SoftCopyRight_ApprovalDate,SoftCopyRight_HtmlPath from ES_SoftCopRight ");
            strSql.Append(" where SoftCopyRight_ID=@SoftCopyRight_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftCopyRight_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SoftCopyRight_ID;

            // The model is created before the query but returned only when a row is found; an
            // unknown ID gives null. Mapping is written inline, so a new column must be added both
            // to the select list and to this block.
            oa_manage.Model.ES_SoftCopRight model = new oa_manage.Model.ES_SoftCopRight();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                // A NULL ID arrives as DBNull, whose text is empty, so the empty check keeps
                // int.Parse from throwing.
                if (row["SoftCopyRight_ID"] != null && row["SoftCopyRight_ID"].ToString() != "")
                {
                    model.SoftCopyRight_ID = int.Parse(row["SoftCopyRight_ID"].ToString());
                }
                // Text columns that are NULL become empty strings in the model.
                if (row["SoftCopyRight_RegID"] != null)
                {
                    model.SoftCopyRight_RegID = row["SoftCopyRight_RegID"].ToString();
                }
                if (row["SoftCopyRight_CategoriesID"] != null)
                {
                    model.SoftCopyRight_CategoriesID = row["SoftCopyRight_CategoriesID"].ToString();
                }
                if (row["SoftCopyRight_SoftName"] != null)
                {
                    model.SoftCopyRight_SoftName = row["SoftCopyRight_SoftName"].ToString();
                }
                if (row["SoftCopyRight_ShortName"] != null)
                {
                    model.SoftCopyRight_ShortName = row["SoftCopyRight_ShortName"].ToString();
                }
                if (row["SoftCopyRight_Version"] != null)
                {
                    model.SoftCopyRight_Version = row["SoftCopyRight_Version"].ToString();
                }
                if (row["SoftCopyRight_Author"] != null)
                {
                    model.SoftCopyRight_Author = row["SoftCopyRight_Author"].ToString();
                }
                if (row["SoftCopyRight_PublishedFirstDate"] != null)
                {
                    model.SoftCopyRight_PublishedFirstDate = row["SoftCopyRight_PublishedFirstDate"].ToString();
                }
                if (row["SoftCopyRight_ApprovalDate"] != null)
                {
                    model.SoftCopyRight_ApprovalDate = row["SoftCopyRight_ApprovalDate"].ToString();
                }
                if (row["SoftCopyRight_HtmlPath"] != null)
                {
                    model.SoftCopyRight_HtmlPath = row["SoftCopyRight_HtmlPath"].ToString();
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
            strSql.Append("select SoftCopyRight_ID,SoftCopyRight_RegID,SoftCopyRight_CategoriesID,SoftCopyRight_SoftName,SoftCopyRight_ShortName,SoftCopyRight_Version,SoftCopyRight_Author,SoftCopyRight_PublishedFirstDate,SoftCopyRight_ApprovalDate,SoftCopyRight_HtmlPath ");
            strSql.Append(" FROM ES_SoftCopRight ");
            // strWhere must be non-null. A blank value returns every row; otherwise the text is
            // appended after "where" as raw SQL.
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
            // A Top of 0 or less returns all matching rows without a top clause.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" SoftCopyRight_ID,SoftCopyRight_RegID,SoftCopyRight_CategoriesID,SoftCopyRight_SoftName,SoftCopyRight_ShortName,SoftCopyRight_Version,SoftCopyRight_Author,SoftCopyRight_PublishedFirstDate,SoftCopyRight_ApprovalDate,SoftCopyRight_HtmlPath ");
            strSql.Append(" FROM ES_SoftCopRight ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is always appended and must be a non-empty sort expression, for example
            // "SoftCopyRight_ID desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 根据分类ID得到信息列表
        /// classid：分类ID（空为全部）；num：条数（不大于0或非数字为全部）；
        /// stime、etime：登记日期（SoftCopyRight_ApprovalDate，yyyy-MM-dd 文本）的起止，空为不限
        /// </summary>
        public DataSet GetNewsByClass(string classid, string num, string stime, string etime)
        {
            int top = 0;
            // A null num becomes "" first. TryParse leaves top at 0 for "" or "abc", so those
            // return every matching row. "10" limits the result to 10 rows, and "-3" parses to -3,
            // which also means all rows.
            int.TryParse((num ?? "").Trim(), out top);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (top > 0)
            {
                strSql.Append(" top " + top.ToString());
            }
            strSql.Append(" SoftCopyRight_ID,SoftCopyRight_RegID,SoftCopyRight_CategoriesID,SoftCopyRight_SoftName,SoftCopyRight_ShortName,SoftCopyRight_Version,SoftCopyRight_Author,SoftCopyRight_PublishedFirstDate,SoftCopyRight_ApprovalDate,SoftCopyRight_HtmlPath ");
            strSql.Append(" FROM ES_SoftCopRight ");
            // Each filter is written as "@p='' or condition", so an empty argument turns that
            // filter off inside SQL and one statement text covers every combination.
            strSql.Append(" where (@SoftCopyRight_CategoriesID='' or SoftCopyRight_CategoriesID=@SoftCopyRight_CategoriesID) ");
            // ApprovalDate and both bounds are text, so >= and <= compare characters, not dates.
            // This follows date order only for zero-padded year-month-day strings: month 09 sorts
            // before 10, but an unpadded 9 would sort after 10.
            strSql.Append(" and (@StartTime='' or SoftCopyRight_ApprovalDate>=@StartTime) ");
            strSql.Append(" and (@EndTime='' or SoftCopyRight_ApprovalDate<=@EndTime) ");
            // Highest ID first, so a top limit keeps the most recently inserted IDs.
            strSql.Append(" order by SoftCopyRight_ID desc");
            SqlParameter[] parameters = {
					new SqlParameter("@SoftCopyRight_CategoriesID", SqlDbType.NVarChar,200),
					new SqlParameter("@StartTime", SqlDbType.NVarChar,50),
					new SqlParameter("@EndTime", SqlDbType.NVarChar,50)};
            // Null arguments become empty strings, so each parameter always carries a value and
            // the matching filter is switched off. Trimming means an all-space argument also
            // counts as no filter.
            parameters[0].Value = (classid ?? "").Trim();
            parameters[1].Value = (stime ?? "").Trim();
            parameters[2].Value = (etime ?? "").Trim();

            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod
    }
}
