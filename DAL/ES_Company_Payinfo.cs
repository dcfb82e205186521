/*
 * Reads and writes ES_Company_Payinfo rows through the static DbHelperSQL helper, one statement
 * per call. Rows are located by their own ES_Payinfo_ID, by the owning ES_Company_Reginfo_ID or by
 * the running number, and most writes report success as "at least one row affected". The
 * single-row lookups fetch one row and pass it to DataRowToModel, the only place where columns are
 * mapped onto a Model.ES_Company_Payinfo. Values travel as SqlParameter objects, except in the
 * list, count, paging and batch-delete methods, which splice caller-supplied SQL fragments into
 * the text. The class keeps no fields, so calls share no state.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Company_Payinfo
    /// </summary>
    public class ES_Company_Payinfo
    {
        public ES_Company_Payinfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Company_Payinfo model)
        {
            // Inserts one payment row and returns its new ES_Payinfo_ID, or 0 when no identity
            // comes back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Company_Payinfo(");
            // ES_Payinfo_ID is absent from these 25 columns and is read back with @@IDENTITY after
            // the insert. The columns, the placeholders and the parameter array share one order,
            // because values are assigned by index.
            strSql.Append("ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Payinfo_PrepaidDate,ES_Payinfo_PrepaidNum,ES_Payinfo_PrepaidAccount,ES_Payinfo_PrepaidBuying,ES_Payinfo_PrepaidFile,ES_Payinfo_FinishDate,ES_Payinfo_FinishNum,ES_Payinfo_FinishAccount,ES_Payinfo_FinishBuying,ES_Payinfo_FinishFile,ES_Payinfo_Delfag,ES_Payinfo_Review,ES_Payinfo_ReviewID,ES_Payinfo_ReviewDate,ES_Payinfo_ReviewText,ES_Payinfo_Remark,ES_Reginfo_TotalPrice,ES_Reginfo_Make,ES_Payinfo_ManageUser_ID,ES_Payinfo_ProfitTotal,ES_Payinfo_ReportingMonth,ES_Payinfo_ReportingYear,ES_Payinfo_Rebates)");
            strSql.Append(" values (");
            strSql.Append("@ES_Payinfo_RunningNumber,@ES_Company_Reginfo_ID,@ES_Payinfo_PrepaidDate,@ES_Payinfo_PrepaidNum,@ES_Payinfo_PrepaidAccount,@ES_Payinfo_PrepaidBuying,@ES_Payinfo_PrepaidFile,@ES_Payinfo_FinishDate,@ES_Payinfo_FinishNum,@ES_Payinfo_FinishAccount,@ES_Payinfo_FinishBuying,@ES_Payinfo_FinishFile,@ES_Payinfo_Delfag,@ES_Payinfo_Review,@ES_Payinfo_ReviewID,@ES_Payinfo_ReviewDate,@ES_Payinfo_ReviewText,@ES_Payinfo_Remark,@ES_Reginfo_TotalPrice,@ES_Reginfo_Make,@ES_Payinfo_ManageUser_ID,@ES_Payinfo_ProfitTotal,@ES_Payinfo_ReportingMonth,@ES_Payinfo_ReportingYear,@ES_Payinfo_Rebates)");
            // Both statements run as one batch, so the new key returns in the same call.
            // @@IDENTITY is the last identity value created in the session.
            strSql.Append(";select @@IDENTITY");
            // String values longer than a parameter's Size are cut to that size when sent, for
            // example a remark over 2000 characters. The decimal parameters are given only a size
            // here, with no precision or scale.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_RunningNumber", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Company_Reginfo_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_PrepaidDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_PrepaidNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_PrepaidAccount", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_PrepaidBuying", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_PrepaidFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Payinfo_FinishDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_FinishNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_FinishAccount", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_FinishBuying", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_FinishFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Payinfo_Delfag", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_Review", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ReviewID", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_ReviewText", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Payinfo_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_TotalPrice", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Reginfo_Make", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ProfitTotal", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_ReportingMonth", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ReportingYear", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Payinfo_Rebates", SqlDbType.Decimal,9)};
            // Indexes 0 to 24 mirror the parameter array. A shifted index would put a value in the
            // wrong column, and compatible types would not raise an error.
            parameters[0].Value = model.ES_Payinfo_RunningNumber;
            parameters[1].Value = model.ES_Company_Reginfo_ID;
            parameters[2].Value = model.ES_Payinfo_PrepaidDate;
            parameters[3].Value = model.ES_Payinfo_PrepaidNum;
            parameters[4].Value = model.ES_Payinfo_PrepaidAccount;
            parameters[5].Value = model.ES_Payinfo_PrepaidBuying;
            parameters[6].Value = model.ES_Payinfo_PrepaidFile;
            parameters[7].Value = model.ES_Payinfo_FinishDate;
            parameters[8].Value = model.ES_Payinfo_FinishNum;
            parameters[9].Value = model.ES_Payinfo_FinishAccount;
            parameters[10].Value = model.ES_Payinfo_FinishBuying;
            parameters[11].Value = model.ES_Payinfo_FinishFile;
            parameters[12].Value = model.ES_Payinfo_Delfag;
            parameters[13].Value = model.ES_Payinfo_Review;
            parameters[14].Value = model.ES_Payinfo_ReviewID;
            parameters[15].Value = model.ES_Payinfo_ReviewDate;
            parameters[16].Value = model.ES_Payinfo_ReviewText;
            parameters[17].Value = model.ES_Payinfo_Remark;
            parameters[18].Value = model.ES_Reginfo_TotalPrice;
            parameters[19].Value = model.ES_Reginfo_Make;
            parameters[20].Value = model.ES_Payinfo_ManageUser_ID;
            parameters[21].Value = model.ES_Payinfo_ProfitTotal;
            parameters[22].Value = model.ES_Payinfo_ReportingMonth;
            parameters[23].Value = model.ES_Payinfo_ReportingYear;
            parameters[24].Value = model.ES_Payinfo_Rebates;

            // A null result becomes 0. Otherwise the numeric @@IDENTITY value is converted to int,
            // so an identity of 57 returns 57.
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
        public bool Update(oa_manage.Model.ES_Company_Payinfo model)
        {
            StringBuilder strSql = new StringBuilder();
            // This is a full update: all 25 data columns are overwritten from the model. Load the
            // row first and change only the fields meant to change. ES_Payinfo_ID is not in the
            // set list and only selects the row.
            strSql.Append("update ES_Company_Payinfo set ");
            strSql.Append("ES_Payinfo_RunningNumber=@ES_Payinfo_RunningNumber,");
            strSql.Append("ES_Company_Reginfo_ID=@ES_Company_Reginfo_ID,");
            strSql.Append("ES_Payinfo_PrepaidDate=@ES_Payinfo_PrepaidDate,");
            strSql.Append("ES_Payinfo_PrepaidNum=@ES_Payinfo_PrepaidNum,");
            strSql.Append("ES_Payinfo_PrepaidAccount=@ES_Payinfo_PrepaidAccount,");
            strSql.Append("ES_Payinfo_PrepaidBuying=@ES_Payinfo_PrepaidBuying,");
            strSql.Append("ES_Payinfo_PrepaidFile=@ES_Payinfo_PrepaidFile,");
            strSql.Append("ES_Payinfo_FinishDate=@ES_Payinfo_FinishDate,");
            strSql.Append("ES_Payinfo_FinishNum=@ES_Payinfo_FinishNum,");
            strSql.Append("ES_Payinfo_FinishAccount=@ES_Payinfo_FinishAccount,");
            strSql.Append("ES_Payinfo_FinishBuying=@ES_Payinfo_FinishBuying,");
            strSql.Append("ES_Payinfo_FinishFile=@ES_Payinfo_FinishFile,");
            strSql.Append("ES_Payinfo_Delfag=@ES_Payinfo_Delfag,");
            strSql.Append("ES_Payinfo_Review=@ES_Payinfo_Review,");
            strSql.Append("ES_Payinfo_ReviewID=@ES_Payinfo_ReviewID,");
            strSql.Append("ES_Payinfo_ReviewDate=@ES_Payinfo_ReviewDate,");
            strSql.Append("ES_Payinfo_ReviewText=@ES_Payinfo_ReviewText,");
            strSql.Append("ES_Payinfo_Remark=@ES_Payinfo_Remark,");
            strSql.Append("ES_Reginfo_TotalPrice=@ES_Reginfo_TotalPrice,");
            strSql.Append("ES_Reginfo_Make=@ES_Reginfo_Make,");
            strSql.Append("ES_Payinfo_ManageUser_ID=@ES_Payinfo_ManageUser_ID,");
            strSql.Append("ES_Payinfo_ProfitTotal=@ES_Payinfo_ProfitTotal,");
            strSql.Append("ES_Payinfo_ReportingMonth=@ES_Payinfo_ReportingMonth,");
            strSql.Append("ES_Payinfo_ReportingYear=@ES_Payinfo_ReportingYear,");
            strSql.Append("ES_Payinfo_Rebates=@ES_Payinfo_Rebates");
            strSql.Append(" where ES_Payinfo_ID=@ES_Payinfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_RunningNumber", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Company_Reginfo_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_PrepaidDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_PrepaidNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_PrepaidAccount", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_PrepaidBuying", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_PrepaidFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Payinfo_FinishDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_FinishNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_FinishAccount", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_FinishBuying", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_FinishFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Payinfo_Delfag", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_Review", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ReviewID", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_ReviewText", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Payinfo_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_TotalPrice", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Reginfo_Make", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ProfitTotal", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_ReportingMonth", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ReportingYear", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Payinfo_Rebates", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Payinfo_RunningNumber;
            parameters[1].Value = model.ES_Company_Reginfo_ID;
            parameters[2].Value = model.ES_Payinfo_PrepaidDate;
            parameters[3].Value = model.ES_Payinfo_PrepaidNum;
            parameters[4].Value = model.ES_Payinfo_PrepaidAccount;
            parameters[5].Value = model.ES_Payinfo_PrepaidBuying;
            parameters[6].Value = model.ES_Payinfo_PrepaidFile;
            parameters[7].Value = model.ES_Payinfo_FinishDate;
            parameters[8].Value = model.ES_Payinfo_FinishNum;
            parameters[9].Value = model.ES_Payinfo_FinishAccount;
            parameters[10].Value = model.ES_Payinfo_FinishBuying;
            parameters[11].Value = model.ES_Payinfo_FinishFile;
            parameters[12].Value = model.ES_Payinfo_Delfag;
            parameters[13].Value = model.ES_Payinfo_Review;
            parameters[14].Value = model.ES_Payinfo_ReviewID;
            parameters[15].Value = model.ES_Payinfo_ReviewDate;
            parameters[16].Value = model.ES_Payinfo_ReviewText;
            parameters[17].Value = model.ES_Payinfo_Remark;
            parameters[18].Value = model.ES_Reginfo_TotalPrice;
            parameters[19].Value = model.ES_Reginfo_Make;
            parameters[20].Value = model.ES_Payinfo_ManageUser_ID;
            parameters[21].Value = model.ES_Payinfo_ProfitTotal;
            parameters[22].Value = model.ES_Payinfo_ReportingMonth;
            parameters[23].Value = model.ES_Payinfo_ReportingYear;
            parameters[24].Value = model.ES_Payinfo_Rebates;
            // The key comes last, at index 25, after the 25 data values.
            parameters[25].Value = model.ES_Payinfo_ID;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // Returns true when the where clause matched at least one row. An unknown
            // ES_Payinfo_ID gives false without an exception.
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
        public bool Delete(int ES_Payinfo_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Company_Payinfo ");
            strSql.Append(" where ES_Payinfo_ID=@ES_Payinfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Payinfo_ID;

            // Returns false when no row carries this ID, so deleting the same ID twice reports
            // false the second time.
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
        public bool DeleteList(string ES_Payinfo_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Company_Payinfo ");
            // The ID list is spliced in as text and must be a non-empty, comma-separated list of
            // numbers. For example, "3,5,8" becomes "where ES_Payinfo_ID in (3,5,8)".
            strSql.Append(" where ES_Payinfo_ID in (" + ES_Payinfo_IDlist + ")  ");
            // Runs without parameters. It returns true if any of the listed IDs existed, even when
            // others did not.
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
        public oa_manage.Model.ES_Company_Payinfo GetModel(int ES_Payinfo_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 keeps the result to a single row. The column list must cover every column that
            // DataRowToModel reads, because the DataRow indexer throws for a missing column.
            strSql.Append("select  top 1 ES_Payinfo_ID,ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Payinfo_PrepaidDate,ES_Payinfo_PrepaidNum,ES_Payinfo_PrepaidAccount,ES_Payinfo_PrepaidBuying,ES_Payinfo_PrepaidFile,ES_Payinfo_FinishDate,ES_Payinfo_FinishNum,ES_Payinfo_FinishAccount,ES_Payinfo_FinishBuying,ES_Payinfo_FinishFile,ES_Payinfo_Delfag,ES_Payinfo_Review,ES_Payinfo_ReviewID,ES_Payinfo_ReviewDate,ES_Payinfo_ReviewText,ES_Payinfo_Remark,ES_Reginfo_TotalPrice,ES_Reginfo_Make,ES_Payinfo_ManageUser_ID,ES_Payinfo_ProfitTotal,ES_Payinfo_ReportingMonth,ES_Payinfo_ReportingYear,ES_Payinfo_Rebates from ES_Company_Payinfo ");
            strSql.Append(" where ES_Payinfo_ID=@ES_Payinfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Payinfo_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is converted. An empty result returns null rather than an empty
            // model.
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
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Company_Payinfo DataRowToModel(DataRow row)
        {
            // Unlike GetModel, this method never returns null. A null row yields a model with
            // every property at its default, so callers passing possibly-null rows get an object
            // either way.
            oa_manage.Model.ES_Company_Payinfo model = new oa_manage.Model.ES_Company_Payinfo();
            if (row != null)
            {
                // A SQL NULL appears as DBNull.Value, which is not null, so the first test always
                // passes. DBNull's ToString() is "", so the second test is what skips NULL columns
                // and keeps the model's default.
                if (row["ES_Payinfo_ID"] != null && row["ES_Payinfo_ID"].ToString() != "")
                {
                    model.ES_Payinfo_ID = int.Parse(row["ES_Payinfo_ID"].ToString());
                }
                if (row["ES_Payinfo_RunningNumber"] != null)
                {
                    // String columns skip the empty test, so a NULL value turns into "" in the
                    // model.
                    model.ES_Payinfo_RunningNumber = row["ES_Payinfo_RunningNumber"].ToString();
                }
                if (row["ES_Company_Reginfo_ID"] != null && row["ES_Company_Reginfo_ID"].ToString() != "")
                {
                    model.ES_Company_Reginfo_ID = int.Parse(row["ES_Company_Reginfo_ID"].ToString());
                }
                if (row["ES_Payinfo_PrepaidDate"] != null && row["ES_Payinfo_PrepaidDate"].ToString() != "")
                {
                    // Dates round-trip through ToString() and DateTime.Parse, both under the
                    // current culture. The default text format has no milliseconds, so a stored
                    // time of 10:15:30.250 arrives as 10:15:30.
                    model.ES_Payinfo_PrepaidDate = DateTime.Parse(row["ES_Payinfo_PrepaidDate"].ToString());
                }
                if (row["ES_Payinfo_PrepaidNum"] != null && row["ES_Payinfo_PrepaidNum"].ToString() != "")
                {
                    // Decimals round-trip through their text with decimal.Parse under the current
                    // culture. For example, 1500.50 prints and parses back as 1500.50.
                    model.ES_Payinfo_PrepaidNum = decimal.Parse(row["ES_Payinfo_PrepaidNum"].ToString());
                }
                if (row["ES_Payinfo_PrepaidAccount"] != null && row["ES_Payinfo_PrepaidAccount"].ToString() != "")
                {
                    model.ES_Payinfo_PrepaidAccount = int.Parse(row["ES_Payinfo_PrepaidAccount"].ToString());
                }
                if (row["ES_Payinfo_PrepaidBuying"] != null && row["ES_Payinfo_PrepaidBuying"].ToString() != "")
                {
                    model.ES_Payinfo_PrepaidBuying = decimal.Parse(row["ES_Payinfo_PrepaidBuying"].ToString());
                }
                if (row["ES_Payinfo_PrepaidFile"] != null)
                {
                    model.ES_Payinfo_PrepaidFile = row["ES_Payinfo_PrepaidFile"].ToString();
                }
                if (row["ES_Payinfo_FinishDate"] != null && row["ES_Payinfo_FinishDate"].ToString() != "")
                {
                    model.ES_Payinfo_FinishDate = DateTime.Parse(row["ES_Payinfo_FinishDate"].ToString());
                }
                if (row["ES_Payinfo_FinishNum"] != null && row["ES_Payinfo_FinishNum"].ToString() != "")
                {
                    model.ES_Payinfo_FinishNum = decimal.Parse(row["ES_Payinfo_FinishNum"].ToString());
                }
                if (row["ES_Payinfo_FinishAccount"] != null && row["ES_Payinfo_FinishAccount"].ToString() != "")
                {
                    model.ES_Payinfo_FinishAccount = int.Parse(row["ES_Payinfo_FinishAccount"].ToString());
                }
                if (row["ES_Payinfo_FinishBuying"] != null && row["ES_Payinfo_FinishBuying"].ToString() != "")
                {
                    model.ES_Payinfo_FinishBuying = decimal.Parse(row["ES_Payinfo_FinishBuying"].ToString());
                }
                if (row["ES_Payinfo_FinishFile"] != null)
                {
                    model.ES_Payinfo_FinishFile = row["ES_Payinfo_FinishFile"].ToString();
                }
                if (row["ES_Payinfo_Delfag"] != null && row["ES_Payinfo_Delfag"].ToString() != "")
                {
                    model.ES_Payinfo_Delfag = int.Parse(row["ES_Payinfo_Delfag"].ToString());
                }
                if (row["ES_Payinfo_Review"] != null && row["ES_Payinfo_Review"].ToString() != "")
                {
                    model.ES_Payinfo_Review = int.Parse(row["ES_Payinfo_Review"].ToString());
                }
                if (row["ES_Payinfo_ReviewID"] != null && row["ES_Payinfo_ReviewID"].ToString() != "")
                {
                    model.ES_Payinfo_ReviewID = int.Parse(row["ES_Payinfo_ReviewID"].ToString());
                }
                if (row["ES_Payinfo_ReviewDate"] != null && row["ES_Payinfo_ReviewDate"].ToString() != "")
                {
                    model.ES_Payinfo_ReviewDate = DateTime.Parse(row["ES_Payinfo_ReviewDate"].ToString());
                }
                if (row["ES_Payinfo_ReviewText"] != null)
                {
                    model.ES_Payinfo_ReviewText = row["ES_Payinfo_ReviewText"].ToString();
                }
                if (row["ES_Payinfo_Remark"] != null)
                {
                    model.ES_Payinfo_Remark = row["ES_Payinfo_Remark"].ToString();
                }
                if (row["ES_Reginfo_TotalPrice"] != null && row["ES_Reginfo_TotalPrice"].ToString() != "")
                {
                    model.ES_Reginfo_TotalPrice = decimal.Parse(row["ES_Reginfo_TotalPrice"].ToString());
                }
                if (row["ES_Reginfo_Make"] != null && row["ES_Reginfo_Make"].ToString() != "")
                {
                    model.ES_Reginfo_Make = int.Parse(row["ES_Reginfo_Make"].ToString());
                }
                if (row["ES_Payinfo_ManageUser_ID"] != null && row["ES_Payinfo_ManageUser_ID"].ToString() != "")
                {
                    model.ES_Payinfo_ManageUser_ID = int.Parse(row["ES_Payinfo_ManageUser_ID"].ToString());
                }
                if (row["ES_Payinfo_ProfitTotal"] != null && row["ES_Payinfo_ProfitTotal"].ToString() != "")
                {
                    model.ES_Payinfo_ProfitTotal = decimal.Parse(row["ES_Payinfo_ProfitTotal"].ToString());
                }
                if (row["ES_Payinfo_ReportingMonth"] != null && row["ES_Payinfo_ReportingMonth"].ToString() != "")
                {
                    model.ES_Payinfo_ReportingMonth = int.Parse(row["ES_Payinfo_ReportingMonth"].ToString());
                }
                // ES_Payinfo_ReportingYear is a text column, unlike the integer ReportingMonth, so
                // it is copied as a string without parsing.
                if (row["ES_Payinfo_ReportingYear"] != null)
                {
                    model.ES_Payinfo_ReportingYear = row["ES_Payinfo_ReportingYear"].ToString();
                }
                if (row["ES_Payinfo_Rebates"] != null && row["ES_Payinfo_Rebates"].ToString() != "")
                {
                    model.ES_Payinfo_Rebates = decimal.Parse(row["ES_Payinfo_Rebates"].ToString());
                }
            }
            // Properties whose columns were NULL keep the defaults of the model type.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Same column list as GetModel, but every matching row is returned, with no order
            // guaranteed.
            strSql.Append("select ES_Payinfo_ID,ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Payinfo_PrepaidDate,ES_Payinfo_PrepaidNum,ES_Payinfo_PrepaidAccount,ES_Payinfo_PrepaidBuying,ES_Payinfo_PrepaidFile,ES_Payinfo_FinishDate,ES_Payinfo_FinishNum,ES_Payinfo_FinishAccount,ES_Payinfo_FinishBuying,ES_Payinfo_FinishFile,ES_Payinfo_Delfag,ES_Payinfo_Review,ES_Payinfo_ReviewID,ES_Payinfo_ReviewDate,ES_Payinfo_ReviewText,ES_Payinfo_Remark,ES_Reginfo_TotalPrice,ES_Reginfo_Make,ES_Payinfo_ManageUser_ID,ES_Payinfo_ProfitTotal,ES_Payinfo_ReportingMonth,ES_Payinfo_ReportingYear,ES_Payinfo_Rebates ");
            strSql.Append(" FROM ES_Company_Payinfo ");
            // strWhere must not be null, because Trim is called on it. A blank value returns every
            // row, and any other text is appended raw after where.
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
            // A Top of 0 or less skips the top clause. For example, Top 20, strWhere
            // "ES_Payinfo_Review=0" and filedOrder "ES_Payinfo_ID desc" give "select  top 20 ...
            // where ES_Payinfo_Review=0 order by ES_Payinfo_ID desc".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_Payinfo_ID,ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Payinfo_PrepaidDate,ES_Payinfo_PrepaidNum,ES_Payinfo_PrepaidAccount,ES_Payinfo_PrepaidBuying,ES_Payinfo_PrepaidFile,ES_Payinfo_FinishDate,ES_Payinfo_FinishNum,ES_Payinfo_FinishAccount,ES_Payinfo_FinishBuying,ES_Payinfo_FinishFile,ES_Payinfo_Delfag,ES_Payinfo_Review,ES_Payinfo_ReviewID,ES_Payinfo_ReviewDate,ES_Payinfo_ReviewText,ES_Payinfo_Remark,ES_Reginfo_TotalPrice,ES_Reginfo_Make,ES_Payinfo_ManageUser_ID,ES_Payinfo_ProfitTotal,ES_Payinfo_ReportingMonth,ES_Payinfo_ReportingYear,ES_Payinfo_Rebates ");
            strSql.Append(" FROM ES_Company_Payinfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // order by is always appended, so filedOrder must name at least one column, or the
            // statement ends in a bare "order by".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) returns one number even when nothing matches, giving 0. strWhere follows
            // the same null and blank rules as GetList.
            strSql.Append("select count(1) FROM ES_Company_Payinfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            // A null from the helper is also mapped to 0, so the method returns 0 rather than
            // failing in that case.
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
            StringBuilder strSql = new StringBuilder();
            // An inner query numbers the filtered rows with ROW_NUMBER, and the outer query keeps
            // a window of them.
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null. A non-blank value is prefixed with the alias T, so
            // "ES_Payinfo_PrepaidDate desc" becomes "order by T.ES_Payinfo_PrepaidDate desc". A
            // blank value falls back to descending ES_Payinfo_ID.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_Payinfo_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Company_Payinfo T ");
            // The filter sits inside the subquery, so the numbering counts only rows that pass it
            // and the page windows stay contiguous.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and between includes both ends, so startIndex 11 and endIndex
            // 20 return the second page of ten rows. Each returned row also carries the extra Row
            // column.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 更新一条数据-更改款项确认状态（按流水号复位为未审核）
        /// </summary>
        public bool UpdatePayinfoMoneyFlag(string regnum)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Payinfo set ");
            // Only the review flag is written. It is always set to 0, so the caller supplies just
            // the running number.
            strSql.Append("ES_Payinfo_Review=@ES_Payinfo_Review");
            // Every row with this running number is reset, not just one. The method returns true
            // if any row matched and false if none did.
            strSql.Append(" where ES_Payinfo_RunningNumber=@ES_Payinfo_RunningNumber ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_Review", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_RunningNumber", SqlDbType.VarChar,50)};
            parameters[0].Value = 0;
            parameters[1].Value = regnum;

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
        /// 得到一个对象实体（按登记信息ID：ES_Company_Reginfo_ID）
        /// </summary>
        public oa_manage.Model.ES_Company_Payinfo GetModelBycompid(int ES_Payinfo_CustomID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_Payinfo_ID,ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Payinfo_PrepaidDate,ES_Payinfo_PrepaidNum,ES_Payinfo_PrepaidAccount,ES_Payinfo_PrepaidBuying,ES_Payinfo_PrepaidFile,ES_Payinfo_FinishDate,ES_Payinfo_FinishNum,ES_Payinfo_FinishAccount,ES_Payinfo_FinishBuying,ES_Payinfo_FinishFile,ES_Payinfo_Delfag,ES_Payinfo_Review,ES_Payinfo_ReviewID,ES_Payinfo_ReviewDate,ES_Payinfo_ReviewText,ES_Payinfo_Remark,ES_Reginfo_TotalPrice,ES_Reginfo_Make,ES_Payinfo_ManageUser_ID,ES_Payinfo_ProfitTotal,ES_Payinfo_ReportingMonth,ES_Payinfo_ReportingYear,ES_Payinfo_Rebates from ES_Company_Payinfo ");
            // Filters on ES_Company_Reginfo_ID; the parameter named ES_Payinfo_CustomID carries
            // that value. There is no order by, so if several payment rows share the registration
            // ID, the server decides which one top 1 returns.
            strSql.Append(" where ES_Company_Reginfo_ID=@ES_Company_Reginfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Company_Reginfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Payinfo_CustomID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The chosen row goes through the same DataRowToModel mapping as GetModel, and no
                // match returns null.
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更新一条数据（按登记信息ID）
        /// </summary>
        public bool UpdateByCompid(oa_manage.Model.ES_Company_Payinfo model)
        {
            StringBuilder strSql = new StringBuilder();
            // A partial update keyed by ES_Company_Reginfo_ID writes the amounts, dates, running
            // number and remark. Review fields, Delfag, ManageUser_ID, the reporting period and
            // Rebates keep their stored values. Every row with that registration ID is changed.
            strSql.Append("update ES_Company_Payinfo set ");
            strSql.Append("ES_Payinfo_RunningNumber=@ES_Payinfo_RunningNumber,");
            strSql.Append("ES_Reginfo_TotalPrice=@ES_Reginfo_TotalPrice,");
            strSql.Append("ES_Reginfo_Make=@ES_Reginfo_Make,");
            strSql.Append("ES_Payinfo_ProfitTotal=@ES_Payinfo_ProfitTotal,");
            strSql.Append("ES_Payinfo_PrepaidNum=@ES_Payinfo_PrepaidNum,");
            strSql.Append("ES_Payinfo_PrepaidAccount=@ES_Payinfo_PrepaidAccount,");
            strSql.Append("ES_Payinfo_PrepaidDate=@ES_Payinfo_PrepaidDate,");
            strSql.Append("ES_Payinfo_PrepaidBuying=@ES_Payinfo_PrepaidBuying,");
            // coalesce keeps the stored file value when the parameter reaches the server as SQL
            // NULL. An empty string is not NULL, so an empty value still overwrites the stored
            // one.
            strSql.Append("ES_Payinfo_PrepaidFile=coalesce(@ES_Payinfo_PrepaidFile,ES_Payinfo_PrepaidFile),");
            strSql.Append("ES_Payinfo_FinishNum=@ES_Payinfo_FinishNum,");
            strSql.Append("ES_Payinfo_FinishAccount=@ES_Payinfo_FinishAccount,");
            strSql.Append("ES_Payinfo_FinishDate=@ES_Payinfo_FinishDate,");
            strSql.Append("ES_Payinfo_FinishBuying=@ES_Payinfo_FinishBuying,");
            // The finish file follows the same rule as the prepaid file: NULL keeps the stored
            // value, and any other value replaces it.
            strSql.Append("ES_Payinfo_FinishFile=coalesce(@ES_Payinfo_FinishFile,ES_Payinfo_FinishFile),");
            strSql.Append("ES_Payinfo_Remark=@ES_Payinfo_Remark");
            strSql.Append(" where ES_Company_Reginfo_ID=@ES_Company_Reginfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_RunningNumber", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Reginfo_TotalPrice", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Reginfo_Make", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ProfitTotal", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_PrepaidNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_PrepaidAccount", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_PrepaidDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_PrepaidBuying", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_PrepaidFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Payinfo_FinishNum", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_FinishAccount", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_FinishDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_FinishBuying", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Payinfo_FinishFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Payinfo_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Company_Reginfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Payinfo_RunningNumber;
            parameters[1].Value = model.ES_Reginfo_TotalPrice;
            parameters[2].Value = model.ES_Reginfo_Make;
            parameters[3].Value = model.ES_Payinfo_ProfitTotal;
            parameters[4].Value = model.ES_Payinfo_PrepaidNum;
            parameters[5].Value = model.ES_Payinfo_PrepaidAccount;
            parameters[6].Value = model.ES_Payinfo_PrepaidDate;
            parameters[7].Value = model.ES_Payinfo_PrepaidBuying;
            parameters[8].Value = model.ES_Payinfo_PrepaidFile;
            parameters[9].Value = model.ES_Payinfo_FinishNum;
            parameters[10].Value = model.ES_Payinfo_FinishAccount;
            parameters[11].Value = model.ES_Payinfo_FinishDate;
            parameters[12].Value = model.ES_Payinfo_FinishBuying;
            parameters[13].Value = model.ES_Payinfo_FinishFile;
            parameters[14].Value = model.ES_Payinfo_Remark;
            // The registration ID is the last parameter and only selects rows; it is never changed
            // by this update.
            parameters[15].Value = model.ES_Company_Reginfo_ID;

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
        /// 更新一条数据-客户审核状态
        /// </summary>
        public bool UpdateReviewByid(oa_manage.Model.ES_Company_Payinfo model)
        {
            StringBuilder strSql = new StringBuilder();
            // Rows are matched by the model's ES_Company_Reginfo_ID, not by ES_Payinfo_ID, so
            // every payment row of that registration receives the same review values.
            strSql.Append("update ES_Company_Payinfo set ");
            strSql.Append("ES_Payinfo_Review=@ES_Payinfo_Review,");
            strSql.Append("ES_Payinfo_ReviewDate=@ES_Payinfo_ReviewDate,");
            strSql.Append("ES_Payinfo_ReviewID=@ES_Payinfo_ReviewID,");
            strSql.Append("ES_Payinfo_ReviewText=@ES_Payinfo_ReviewText,");
            // The reporting month and year are written in the same statement as the review result.
            // The month is bound as an int and the year as text.
            strSql.Append("ES_Payinfo_ReportingMonth=@ES_Payinfo_ReportingMonth,");
            strSql.Append("ES_Payinfo_ReportingYear=@ES_Payinfo_ReportingYear");
            strSql.Append(" where ES_Company_Reginfo_ID=@ES_Company_Reginfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_Review", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_ReviewID", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ReviewText", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Payinfo_ReportingMonth", SqlDbType.Int,4),
					new SqlParameter("@ES_Payinfo_ReportingYear", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Company_Reginfo_ID", SqlDbType.Int,4)};
            // Only these six values and the registration ID are read from the model; its other
            // properties are ignored.
            parameters[0].Value = model.ES_Payinfo_Review;
            parameters[1].Value = model.ES_Payinfo_ReviewDate;
            parameters[2].Value = model.ES_Payinfo_ReviewID;
            parameters[3].Value = model.ES_Payinfo_ReviewText;
            parameters[4].Value = model.ES_Payinfo_ReportingMonth;
            parameters[5].Value = model.ES_Payinfo_ReportingYear;
            parameters[6].Value = model.ES_Company_Reginfo_ID;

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
        /// 获得数据列表-有关客户交费信息
        /// </summary>
        public DataSet GetPayinfoByCompid(int compid)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every payment row of one registration as a DataSet, with the ID bound as an
            // Int parameter rather than spliced in.
            strSql.Append("select ES_Payinfo_ID,ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Payinfo_PrepaidDate,ES_Payinfo_PrepaidNum,ES_Payinfo_PrepaidAccount,ES_Payinfo_PrepaidBuying,ES_Payinfo_PrepaidFile,ES_Payinfo_FinishDate,ES_Payinfo_FinishNum,ES_Payinfo_FinishAccount,ES_Payinfo_FinishBuying,ES_Payinfo_FinishFile,ES_Payinfo_Delfag,ES_Payinfo_Review,ES_Payinfo_ReviewID,ES_Payinfo_ReviewDate,ES_Payinfo_ReviewText,ES_Payinfo_Remark,ES_Reginfo_TotalPrice,ES_Reginfo_Make,ES_Payinfo_ManageUser_ID,ES_Payinfo_ProfitTotal,ES_Payinfo_ReportingMonth,ES_Payinfo_ReportingYear,ES_Payinfo_Rebates ");
            strSql.Append(" FROM ES_Company_Payinfo ");
            strSql.Append(" where ES_Company_Reginfo_ID=@ES_Company_Reginfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Company_Reginfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = compid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表-有关客户交费数据集
        /// </summary>
        public DataSet GetDsByCompid(int compid)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds the same statement and parameter as GetPayinfoByCompid, so both methods
            // return the same rows for the same ID.
            strSql.Append("select ES_Payinfo_ID,ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Payinfo_PrepaidDate,ES_Payinfo_PrepaidNum,ES_Payinfo_PrepaidAccount,ES_Payinfo_PrepaidBuying,ES_Payinfo_PrepaidFile,ES_Payinfo_FinishDate,ES_Payinfo_FinishNum,ES_Payinfo_FinishAccount,ES_Payinfo_FinishBuying,ES_Payinfo_FinishFile,ES_Payinfo_Delfag,ES_Payinfo_Review,ES_Payinfo_ReviewID,ES_Payinfo_ReviewDate,ES_Payinfo_ReviewText,ES_Payinfo_Remark,ES_Reginfo_TotalPrice,ES_Reginfo_Make,ES_Payinfo_ManageUser_ID,ES_Payinfo_ProfitTotal,ES_Payinfo_ReportingMonth,ES_Payinfo_ReportingYear,ES_Payinfo_Rebates ");
            strSql.Append(" FROM ES_Company_Payinfo ");
            strSql.Append(" where ES_Company_Reginfo_ID=@ES_Company_Reginfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Company_Reginfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = compid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据-完成日期
        /// </summary>
        public bool UpdateFindate(string newfindate, int payid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Payinfo set ");
            // Only the finish date of the single row with payid is changed.
            strSql.Append("ES_Payinfo_FinishDate=@ES_Payinfo_FinishDate");
            strSql.Append(" where ES_Payinfo_ID=@ES_Payinfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_FinishDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Payinfo_ID", SqlDbType.Int,4)};
            DateTime findate;
            // Text that parses after trimming, under the current culture, is sent as a DateTime,
            // so surrounding spaces do not block parsing.
            if (newfindate != null && DateTime.TryParse(newfindate.Trim(), out findate))
            {
                parameters[0].Value = findate;
            }
            else
            {
                // Null or unparsable text is passed on as it is, and its conversion is left to the
                // DateTime parameter when the command runs.
                parameters[0].Value = newfindate;
            }
            parameters[1].Value = payid;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // Returns true when a row with payid exists.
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
        /// 获得数据金额-业务员利润（尾款日期在区间内的利润合计）
        /// </summary>
        public int GetUserPrice(string mixdate, string maxdate, int userid)
        {
            StringBuilder strSql = new StringBuilder();
            // A list is used because the date parameters are added only together with their
            // clauses, so the parameter count varies from one to three.
            List<SqlParameter> parameters = new List<SqlParameter>();
            // coalesce turns the sum over zero rows, which SQL returns as NULL, into 0.
            strSql.Append("select coalesce(sum(ES_Payinfo_ProfitTotal),0) FROM ES_Company_Payinfo ");
            strSql.Append(" where ES_Payinfo_ManageUser_ID=@ES_Payinfo_ManageUser_ID ");
            SqlParameter puser = new SqlParameter("@ES_Payinfo_ManageUser_ID", SqlDbType.Int,4);
            puser.Value = userid;
            parameters.Add(puser);
            DateTime sdate;
            // A lower bound that is null or does not parse is dropped, leaving the range open at
            // that end. A parsed bound is cut to midnight by .Date, so the whole start day counts.
            if (mixdate != null && DateTime.TryParse(mixdate.Trim(), out sdate))
            {
                strSql.Append(" and ES_Payinfo_FinishDate>=@mixdate ");
                SqlParameter p = new SqlParameter("@mixdate", SqlDbType.DateTime);
                p.Value = sdate.Date;
                parameters.Add(p);
            }
            DateTime edate;
            // An upper bound that is null or unparsable is likewise dropped, so with both bounds
            // missing the sum covers all of the user's rows.
            if (maxdate != null && DateTime.TryParse(maxdate.Trim(), out edate))
            {
                strSql.Append(" and ES_Payinfo_FinishDate<@maxdate ");
                SqlParameter p = new SqlParameter("@maxdate", SqlDbType.DateTime);
                // The upper bound becomes an exclusive next midnight, so the whole end day counts.
                // For day D at 15:30, .Date gives D 00:00 and AddDays(1) gives D+1 00:00, so a
                // finish at D 23:59 still matches.
                p.Value = edate.Date.AddDays(1);
                parameters.Add(p);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters.ToArray());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 rounds the decimal sum to the nearest integer, with ties going
                // to the even number. For example, 1234.5 becomes 1234 and 1235.5 becomes 1236, so
                // fractions of the profit are lost.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据-发票号（流水号）
        /// </summary>
        public bool UpdateSerNum(string sernum, int payid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Payinfo set ");
            // Only the running number of the one row with payid changes.
            strSql.Append("ES_Payinfo_RunningNumber=@ES_Payinfo_RunningNumber");
            strSql.Append(" where ES_Payinfo_ID=@ES_Payinfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_RunningNumber", SqlDbType.VarChar,50),
					new SqlParameter("@ES_Payinfo_ID", SqlDbType.Int,4)};
            // sernum is sent as VarChar(50), so longer text is cut to 50 characters when sent.
            parameters[0].Value = sernum;
            parameters[1].Value = payid;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // Returns true when a row with payid exists, and false otherwise.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion  BasicMethod
    }
}
