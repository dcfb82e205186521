/*
 * Reads and writes ES_Receipt_Reginfo rows through DbHelperSQL. Each row ties a registration
 * serial number to ES_Receipt_ID, with a company name, amount, type, count and entering user. The
 * basic methods follow a fixed pattern: parameterised single-row insert, update, delete and
 * lookup, plus list, count and paging queries that insert the caller's text into WHERE and ORDER
 * BY. The extension methods join these rows to ES_Company_Reginfo on the serial number, and onward
 * to payment, registration-type, speed, company and user tables, for detail views and statistics.
 * UpdateBySernum and UpdateSernumByID change the serial-number link itself, which is the join key
 * those queries rely on.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Receipt_Reginfo
    /// </summary>
    public class ES_Receipt_Reginfo
    {
        /// <summary>
        /// The constructor does nothing. Every method builds its own SQL and parameters, so an
        /// instance keeps no state.
        /// </summary>
        public ES_Receipt_Reginfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_Receipt_Reginfo_id)
        {
            // Counts rows with the given id. The yes/no decision is left to DbHelperSQL.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Receipt_Reginfo");
            strSql.Append(" where ES_Receipt_Reginfo_id=@ES_Receipt_Reginfo_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_Reginfo_id", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Receipt_Reginfo_id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Receipt_Reginfo model)
        {
            // Inserts all nine data columns and returns the new identity via "select @@IDENTITY".
            // ES_Receipt_Reginfo_Count is bound as NVarChar text, not as a number.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Receipt_Reginfo(");
            strSql.Append("ES_Receipt_ID,ES_Receipt_Reginfo_CopName,ES_Receipt_Reginfo_Sernum,ES_Receipt_Reginfo_Money,ES_Receipt_Reginfo_Type,ES_ReceiptType,ES_ReceiptUserID,ES_ReceiptInputDate,ES_Receipt_Reginfo_Count)");
            strSql.Append(" values (");
            strSql.Append("@ES_Receipt_ID,@ES_Receipt_Reginfo_CopName,@ES_Receipt_Reginfo_Sernum,@ES_Receipt_Reginfo_Money,@ES_Receipt_Reginfo_Type,@ES_ReceiptType,@ES_ReceiptUserID,@ES_ReceiptInputDate,@ES_Receipt_Reginfo_Count)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_Receipt_Reginfo_CopName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_Reginfo_Sernum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_Reginfo_Money", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Receipt_Reginfo_Type", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptType", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptInputDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Receipt_Reginfo_Count", SqlDbType.NVarChar,255)};
            parameters[0].Value = model.ES_Receipt_ID;
            parameters[1].Value = model.ES_Receipt_Reginfo_CopName;
            parameters[2].Value = model.ES_Receipt_Reginfo_Sernum;
            parameters[3].Value = model.ES_Receipt_Reginfo_Money;
            parameters[4].Value = model.ES_Receipt_Reginfo_Type;
            parameters[5].Value = model.ES_ReceiptType;
            parameters[6].Value = model.ES_ReceiptUserID;
            parameters[7].Value = model.ES_ReceiptInputDate;
            parameters[8].Value = model.ES_Receipt_Reginfo_Count;

            // A null scalar is reported as 0. Otherwise the numeric identity is converted to int.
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
        public bool Update(oa_manage.Model.ES_Receipt_Reginfo model)
        {
            // Overwrites every data column for model.ES_Receipt_Reginfo_id, including
            // ES_Receipt_ID and ES_Receipt_Reginfo_Type. UpdateByID leaves those two columns as
            // stored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Receipt_Reginfo set ");
            strSql.Append("ES_Receipt_ID=@ES_Receipt_ID,");
            strSql.Append("ES_Receipt_Reginfo_CopName=@ES_Receipt_Reginfo_CopName,");
            strSql.Append("ES_Receipt_Reginfo_Sernum=@ES_Receipt_Reginfo_Sernum,");
            strSql.Append("ES_Receipt_Reginfo_Money=@ES_Receipt_Reginfo_Money,");
            strSql.Append("ES_Receipt_Reginfo_Type=@ES_Receipt_Reginfo_Type,");
            strSql.Append("ES_ReceiptType=@ES_ReceiptType,");
            strSql.Append("ES_ReceiptUserID=@ES_ReceiptUserID,");
            strSql.Append("ES_ReceiptInputDate=@ES_ReceiptInputDate,");
            strSql.Append("ES_Receipt_Reginfo_Count=@ES_Receipt_Reginfo_Count");
            strSql.Append(" where ES_Receipt_Reginfo_id=@ES_Receipt_Reginfo_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_Receipt_Reginfo_CopName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_Reginfo_Sernum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_Reginfo_Money", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Receipt_Reginfo_Type", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptType", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptInputDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Receipt_Reginfo_Count", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_Reginfo_id", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Receipt_ID;
            parameters[1].Value = model.ES_Receipt_Reginfo_CopName;
            parameters[2].Value = model.ES_Receipt_Reginfo_Sernum;
            parameters[3].Value = model.ES_Receipt_Reginfo_Money;
            parameters[4].Value = model.ES_Receipt_Reginfo_Type;
            parameters[5].Value = model.ES_ReceiptType;
            parameters[6].Value = model.ES_ReceiptUserID;
            parameters[7].Value = model.ES_ReceiptInputDate;
            parameters[8].Value = model.ES_Receipt_Reginfo_Count;
            parameters[9].Value = model.ES_Receipt_Reginfo_id;

            // True only when a row with that id existed and was updated.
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
        public bool Delete(int ES_Receipt_Reginfo_id)
        {

            // Removes the single row with this id. Returns false when none matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Receipt_Reginfo ");
            strSql.Append(" where ES_Receipt_Reginfo_id=@ES_Receipt_Reginfo_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_Reginfo_id", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Receipt_Reginfo_id;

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
        public bool DeleteList(string ES_Receipt_Reginfo_idlist)
        {
            // The id list goes verbatim inside IN (...) and must be comma-separated integers such
            // as "4,9". An empty string produces "in ()", which SQL Server rejects.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Receipt_Reginfo ");
            strSql.Append(" where ES_Receipt_Reginfo_id in (" + ES_Receipt_Reginfo_idlist + ")  ");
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
        public oa_manage.Model.ES_Receipt_Reginfo GetModel(int ES_Receipt_Reginfo_id)
        {

            // Reads at most one row and converts it through DataRowToModel. Returns null when the
            // id is not found.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_Receipt_Reginfo_id,ES_Receipt_ID,ES_Receipt_Reginfo_CopName,ES_Receipt_Reginfo_Sernum,ES_Receipt_Reginfo_Money,ES_Receipt_Reginfo_Type,ES_ReceiptType,ES_ReceiptUserID,ES_ReceiptInputDate,ES_Receipt_Reginfo_Count from ES_Receipt_Reginfo ");
            strSql.Append(" where ES_Receipt_Reginfo_id=@ES_Receipt_Reginfo_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_Reginfo_id", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Receipt_Reginfo_id;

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
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Receipt_Reginfo DataRowToModel(DataRow row)
        {
            // A null row returns a default model. DBNull.ToString() is "", so the int, decimal and
            // date fields stay at their defaults for database NULLs. The three string fields,
            // including ES_Receipt_Reginfo_Count, become "".
            oa_manage.Model.ES_Receipt_Reginfo model = new oa_manage.Model.ES_Receipt_Reginfo();
            if (row != null)
            {
                if (row["ES_Receipt_Reginfo_id"] != null && row["ES_Receipt_Reginfo_id"].ToString() != "")
                {
                    model.ES_Receipt_Reginfo_id = int.Parse(row["ES_Receipt_Reginfo_id"].ToString());
                }
                if (row["ES_Receipt_ID"] != null && row["ES_Receipt_ID"].ToString() != "")
                {
                    model.ES_Receipt_ID = int.Parse(row["ES_Receipt_ID"].ToString());
                }
                if (row["ES_Receipt_Reginfo_CopName"] != null)
                {
                    model.ES_Receipt_Reginfo_CopName = row["ES_Receipt_Reginfo_CopName"].ToString();
                }
                if (row["ES_Receipt_Reginfo_Sernum"] != null)
                {
                    model.ES_Receipt_Reginfo_Sernum = row["ES_Receipt_Reginfo_Sernum"].ToString();
                }
                if (row["ES_Receipt_Reginfo_Money"] != null && row["ES_Receipt_Reginfo_Money"].ToString() != "")
                {
                    model.ES_Receipt_Reginfo_Money = decimal.Parse(row["ES_Receipt_Reginfo_Money"].ToString());
                }
                if (row["ES_Receipt_Reginfo_Type"] != null && row["ES_Receipt_Reginfo_Type"].ToString() != "")
                {
                    model.ES_Receipt_Reginfo_Type = int.Parse(row["ES_Receipt_Reginfo_Type"].ToString());
                }
                if (row["ES_ReceiptType"] != null && row["ES_ReceiptType"].ToString() != "")
                {
                    model.ES_ReceiptType = int.Parse(row["ES_ReceiptType"].ToString());
                }
                if (row["ES_ReceiptUserID"] != null && row["ES_ReceiptUserID"].ToString() != "")
                {
                    model.ES_ReceiptUserID = int.Parse(row["ES_ReceiptUserID"].ToString());
                }
                if (row["ES_ReceiptInputDate"] != null && row["ES_ReceiptInputDate"].ToString() != "")
                {
                    model.ES_ReceiptInputDate = DateTime.Parse(row["ES_ReceiptInputDate"].ToString());
                }
                if (row["ES_Receipt_Reginfo_Count"] != null)
                {
                    model.ES_Receipt_Reginfo_Count = row["ES_Receipt_Reginfo_Count"].ToString();
                }
            }
            return model;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended after WHERE verbatim and must be a complete condition. Blank
            // means no filter. Null throws from Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_Receipt_Reginfo_id,ES_Receipt_ID,ES_Receipt_Reginfo_CopName,ES_Receipt_Reginfo_Sernum,ES_Receipt_Reginfo_Money,ES_Receipt_Reginfo_Type,ES_ReceiptType,ES_ReceiptUserID,ES_ReceiptInputDate,ES_Receipt_Reginfo_Count ");
            strSql.Append(" FROM ES_Receipt_Reginfo ");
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
            // Top of 0 or less returns all matching rows. filedOrder follows ORDER BY verbatim and
            // is skipped when blank.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_Receipt_Reginfo_id,ES_Receipt_ID,ES_Receipt_Reginfo_CopName,ES_Receipt_Reginfo_Sernum,ES_Receipt_Reginfo_Money,ES_Receipt_Reginfo_Type,ES_ReceiptType,ES_ReceiptUserID,ES_ReceiptInputDate,ES_Receipt_Reginfo_Count ");
            strSql.Append(" FROM ES_Receipt_Reginfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts the rows matching strWhere. A null scalar gives 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Receipt_Reginfo ");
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
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order. The outer query
            // keeps rows startIndex through endIndex inclusive, so 11 and 20 return the second
            // page of ten.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // The "T." prefix means orderby must start with a column of ES_Receipt_Reginfo. A
            // blank value falls back to newest id first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_Receipt_Reginfo_id desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Receipt_Reginfo T ");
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
        /// 执行SQL语句，返回记录集
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs the given statement text unchanged, with no parameters, and returns whatever
            // DbHelperSQL.Query produces.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 根据当前登录用户获得回执信息（userid为0时不限用户）
        /// </summary>
        public DataSet GetListByUserID(int userid)
        {
            // A userid above 0 restricts the rows to that entering user. A value of 0 or below
            // adds "where 1=1" and returns every row. In both cases the newest id comes first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_Receipt_Reginfo_id,ES_Receipt_ID,ES_Receipt_Reginfo_CopName,ES_Receipt_Reginfo_Sernum,ES_Receipt_Reginfo_Money,ES_Receipt_Reginfo_Type,ES_ReceiptType,ES_ReceiptUserID,ES_ReceiptInputDate,ES_Receipt_Reginfo_Count ");
            strSql.Append(" FROM ES_Receipt_Reginfo ");
            strSql.Append(userid > 0 ? " where ES_ReceiptUserID=@ES_ReceiptUserID " : " where 1=1 ");
            strSql.Append(" order by ES_Receipt_Reginfo_id desc");
            // The parameter is supplied even in the "where 1=1" branch, where the SQL text does
            // not use it.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptUserID", SqlDbType.Int,4)			};
            parameters[0].Value = userid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据ID获得回执信息（含登记、打款、申请类别、工作日和开票单位信息）
        /// </summary>
        public DataSet GetReciptRegInfoByID(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds one detail row per match. The chain runs from the receipt to the registration
            // with the same serial number, then to that registration's payment row, its
            // registration type and working-date speed entry, and the company named by the
            // payment's ES_Reginfo_Make.
            strSql.Append("select rr.ES_Receipt_Reginfo_id,rr.ES_Receipt_ID,rr.ES_Receipt_Reginfo_CopName,rr.ES_Receipt_Reginfo_Sernum,rr.ES_Receipt_Reginfo_Money,rr.ES_Receipt_Reginfo_Type,rr.ES_ReceiptType,rr.ES_ReceiptUserID,rr.ES_ReceiptInputDate,rr.ES_Receipt_Reginfo_Count,");
            strSql.Append("c.ES_Reginfo_ID,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_Version,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,");
            strSql.Append("t.ES_RegCont_Name,s.SpeedReg_Name,p.ES_Reginfo_TotalPrice,p.ES_Payinfo_Remark,p.ES_Reginfo_Make,sc.Company_Name ");
            strSql.Append(" FROM ES_Receipt_Reginfo rr ");
            // All joins are LEFT, so the receipt row is returned even with no matching
            // registration, and the missing columns come back NULL. Several registrations sharing
            // a serial number, or several payment rows for one registration, yield several result
            // rows.
            strSql.Append(" left join ES_Company_Reginfo c on c.ES_Reginfo_SerialNum=rr.ES_Receipt_Reginfo_Sernum ");
            strSql.Append(" left join ES_Company_Payinfo p on p.ES_Company_Reginfo_ID=c.ES_Reginfo_ID ");
            strSql.Append(" left join ES_RegCont t on t.ES_RegCont_ID=c.ES_Reginfo_RegType ");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate ");
            // The company name is reached only through the payment row, so it is NULL whenever no
            // ES_Company_Payinfo row exists.
            strSql.Append(" left join ES_System_Company sc on sc.Company_ID=p.ES_Reginfo_Make ");
            strSql.Append(" where rr.ES_Receipt_Reginfo_id=@ES_Receipt_Reginfo_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_Reginfo_id", SqlDbType.Int,4)			};
            parameters[0].Value = id;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据id更新回执信息（不改动开票状态和所属发票）
        /// </summary>
        public bool UpdateByID(oa_manage.Model.ES_Receipt_Reginfo model)
        {
            // Updates seven columns but never ES_Receipt_ID or ES_Receipt_Reginfo_Type. A receipt
            // already assigned through UpdateBySernum keeps that assignment and type.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Receipt_Reginfo set ");
            strSql.Append("ES_Receipt_Reginfo_CopName=@ES_Receipt_Reginfo_CopName,");
            strSql.Append("ES_Receipt_Reginfo_Money=@ES_Receipt_Reginfo_Money,");
            strSql.Append("ES_Receipt_Reginfo_Sernum=@ES_Receipt_Reginfo_Sernum,");
            strSql.Append("ES_ReceiptInputDate=@ES_ReceiptInputDate,");
            strSql.Append("ES_ReceiptType=@ES_ReceiptType,");
            strSql.Append("ES_Receipt_Reginfo_Count=@ES_Receipt_Reginfo_Count,");
            strSql.Append("ES_ReceiptUserID=@ES_ReceiptUserID");
            strSql.Append(" where ES_Receipt_Reginfo_id=@ES_Receipt_Reginfo_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_Reginfo_CopName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_Reginfo_Money", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Receipt_Reginfo_Sernum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptInputDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ReceiptType", SqlDbType.Int,4),
					new SqlParameter("@ES_Receipt_Reginfo_Count", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Receipt_Reginfo_id", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Receipt_Reginfo_CopName;
            parameters[1].Value = model.ES_Receipt_Reginfo_Money;
            parameters[2].Value = model.ES_Receipt_Reginfo_Sernum;
            parameters[3].Value = model.ES_ReceiptInputDate;
            parameters[4].Value = model.ES_ReceiptType;
            parameters[5].Value = model.ES_Receipt_Reginfo_Count;
            parameters[6].Value = model.ES_ReceiptUserID;
            parameters[7].Value = model.ES_Receipt_Reginfo_id;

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
        /// 根据条件查找回执信息
        /// </summary>
        /// <param name="compname">客户公司名称</param>
        /// <param name="sernum">注册号</param>
        /// <param name="userid">登记人（0为不限）</param>
        /// <param name="rectype">回执类型（2为不限）</param>
        /// <param name="ddlname">业务员ID（空为不限）</param>
        /// <param name="statedate">填表开始日期</param>
        /// <param name="enddate">填表结束日期</param>
        public DataSet FindByInfo(string compname, string sernum, int userid, int rectype, string ddlname, string statedate, string enddate)
        {
            // sdate and edate only receive DateTime.TryParse results when the date parameters are
            // normalised below.
            DateTime sdate, edate;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select r.ES_Receipt_Reginfo_id,r.ES_Receipt_Reginfo_CopName,r.ES_Receipt_Reginfo_Sernum,r.ES_Receipt_Reginfo_Money,r.ES_Receipt_Reginfo_Type,r.ES_ReceiptUserID,r.ES_ReceiptInputDate,m.ManageUser_ChinaName ");
            // The comma join plus the ManageUser_ID condition acts as an inner join. Receipts
            // whose ES_ReceiptUserID has no ES_ManageUser row are never returned.
            strSql.Append(" FROM ES_Receipt_Reginfo r,ES_ManageUser m ");
            strSql.Append(" where m.ManageUser_ID=r.ES_ReceiptUserID ");
            if (userid > 0)
            {
                strSql.Append(" and r.ES_ReceiptUserID=@ES_ReceiptUserID ");
            }
            if (!string.IsNullOrEmpty(compname) && compname.Trim() != "")
            {
                strSql.Append(" and r.ES_Receipt_Reginfo_CopName like @ES_Receipt_Reginfo_CopName ");
            }
            // sernum is only checked for null or empty, not trimmed. A whitespace-only value still
            // adds an exact-match condition.
            if (!string.IsNullOrEmpty(sernum))
            {
                strSql.Append(" and r.ES_Receipt_Reginfo_Sernum=@ES_Receipt_Reginfo_Sernum ");
            }
            // A rectype of 2 means no type filter. Any other value, including 0 and 1, must equal
            // ES_Receipt_Reginfo_Type exactly.
            if (rectype != 2)
            {
                strSql.Append(" and r.ES_Receipt_Reginfo_Type=@ES_Receipt_Reginfo_Type ");
            }
            if (!string.IsNullOrEmpty(ddlname) && ddlname.Trim() != "")
            {
                strSql.Append(" and r.ES_ReceiptUserID=@SaleUserID ");
            }
            // The date range applies only when both dates are non-empty. A single date on its own
            // is ignored.
            if (!string.IsNullOrEmpty(statedate) && !string.IsNullOrEmpty(enddate))
            {
                // CONVERT style 23 renders the date as yyyy-mm-dd. Text comparison against
                // yyyy-MM-dd parameters therefore orders like dates and includes the whole start
                // and end days.
                strSql.Append(" and CONVERT(varchar(10), r.ES_ReceiptInputDate, 23) >= @StateDate ");
                strSql.Append(" and CONVERT(varchar(10), r.ES_ReceiptInputDate, 23) <= @EndDate ");
            }
            strSql.Append(" order by r.ES_Receipt_Reginfo_id desc");
            // All seven parameters are always sent. Those whose conditions were not appended carry
            // placeholder values that the SQL ignores.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Receipt_Reginfo_CopName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_Reginfo_Sernum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_Reginfo_Type", SqlDbType.Int,4),
					new SqlParameter("@SaleUserID", SqlDbType.Int,4),
					new SqlParameter("@StateDate", SqlDbType.VarChar,10),
					new SqlParameter("@EndDate", SqlDbType.VarChar,10)};
            parameters[0].Value = userid;
            parameters[1].Value = "%" + (compname == null ? "" : compname.Trim()) + "%";
            parameters[2].Value = sernum == null ? "" : sernum;
            parameters[3].Value = rectype;
            // A blank ddlname becomes 0. That value is only used when the @SaleUserID condition
            // was appended, which requires a non-blank ddlname.
            parameters[4].Value = (ddlname == null || ddlname.Trim() == "") ? 0 : Convert.ToInt32(ddlname.Trim());
            // Dates parse with the current culture and are reformatted as yyyy-MM-dd. An
            // unparsable string is passed through as-is and compared as text. Null becomes "".
            parameters[5].Value = DateTime.TryParse(statedate, out sdate) ? sdate.ToString("yyyy-MM-dd") : (statedate ?? "");
            parameters[6].Value = DateTime.TryParse(enddate, out edate) ? edate.ToString("yyyy-MM-dd") : (enddate ?? "");
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加或修改注册号：把注册号列表（'a','b'）对应的回执登记为指定类型并归入发票
        /// </summary>
        public bool UpdateBySernum(int type, int receid, string sernum)
        {
            // A null, empty or whitespace-only list returns false without touching the database.
            if (string.IsNullOrEmpty(sernum) || sernum.Trim() == "")
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Receipt_Reginfo set ");
            strSql.Append("ES_Receipt_Reginfo_Type=@ES_Receipt_Reginfo_Type,");
            strSql.Append("ES_Receipt_ID=@ES_Receipt_ID");
            // sernum is placed verbatim inside IN (...), so it must be quoted, comma-separated
            // strings such as 'A1','B2'. Unquoted text would be read as SQL identifiers or
            // numbers.
            strSql.Append(" where ES_Receipt_Reginfo_Sernum in (" + sernum + ")  ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_Reginfo_Type", SqlDbType.Int,4),
					new SqlParameter("@ES_Receipt_ID", SqlDbType.Int,4)};
            parameters[0].Value = type;
            parameters[1].Value = receid;

            // Every row whose serial number is in the list gets the same type and ES_Receipt_ID.
            // Returns true when at least one row changed.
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
        /// 根据注册号查询回执信息（含开票单位名称和填开人姓名）
        /// </summary>
        public DataSet GetReceiptInfoBySernum(string sernum)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every receipt carrying this serial number, newest first. The company is
            // joined on rr.ES_ReceiptType = Company_ID, so here ES_ReceiptType holds a company id.
            // Both joins are LEFT, so an unmatched user or company yields NULL names.
            strSql.Append("select rr.ES_Receipt_Reginfo_id,rr.ES_Receipt_ID,rr.ES_Receipt_Reginfo_CopName,rr.ES_Receipt_Reginfo_Sernum,rr.ES_Receipt_Reginfo_Money,rr.ES_Receipt_Reginfo_Type,rr.ES_ReceiptType,rr.ES_ReceiptUserID,rr.ES_ReceiptInputDate,rr.ES_Receipt_Reginfo_Count,sc.Company_Name,m.ManageUser_ChinaName ");
            strSql.Append(" FROM ES_Receipt_Reginfo rr ");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=rr.ES_ReceiptUserID ");
            strSql.Append(" left join ES_System_Company sc on sc.Company_ID=rr.ES_ReceiptType ");
            strSql.Append(" where rr.ES_Receipt_Reginfo_Sernum=@ES_Receipt_Reginfo_Sernum ");
            strSql.Append(" order by rr.ES_Receipt_Reginfo_id desc");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_Reginfo_Sernum", SqlDbType.NVarChar,255)			};
            parameters[0].Value = sernum;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据ID修改注册号
        /// </summary>
        public bool UpdateSernumByID(int receid, string sernum)
        {
            // Changes only the serial number, which is the key GetReciptRegInfoByID and both
            // statistics queries join on. Afterwards this receipt is matched to whichever
            // registration carries the new value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Receipt_Reginfo set ");
            strSql.Append("ES_Receipt_Reginfo_Sernum=@ES_Receipt_Reginfo_Sernum");
            strSql.Append(" where ES_Receipt_Reginfo_id=@ES_Receipt_Reginfo_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_Reginfo_Sernum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_Reginfo_id", SqlDbType.Int,4)};
            parameters[0].Value = sernum;
            parameters[1].Value = receid;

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
        /// 软件销售统计表：已录入回执（已录入或已开票）的登记，按注册号和提交日期查询
        /// </summary>
        public DataSet GetRecSoftInfo(string sernum, string stardate, string enddate)
        {
            // The inner join returns only submitted registrations that have at least one receipt
            // with the same serial number. A registration with three such receipts appears in
            // three rows.
            DateTime sdate, edate;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_MoneyFlag,p.ES_Reginfo_TotalPrice,");
            // coalesce reports a NULL receipt type as 0, the same rule GetRecNotSoftInfo uses in
            // its filter.
            strSql.Append("rr.ES_Receipt_Reginfo_id,rr.ES_Receipt_Reginfo_CopName,rr.ES_Receipt_Reginfo_Money,coalesce(rr.ES_Receipt_Reginfo_Type,0) as ES_Receipt_Reginfo_Type,rr.ES_ReceiptInputDate ");
            strSql.Append(" FROM ES_Company_Reginfo c ");
            strSql.Append(" inner join ES_Receipt_Reginfo rr on rr.ES_Receipt_Reginfo_Sernum=c.ES_Reginfo_SerialNum ");
            strSql.Append(" left join ES_Company_Payinfo p on p.ES_Company_Reginfo_ID=c.ES_Reginfo_ID ");
            // Rows with a NULL ES_Reginfo_SubDate are excluded before any caller filter, and the
            // results sort by that date, newest first.
            strSql.Append(" where c.ES_Reginfo_SubDate is not null ");
            if (!string.IsNullOrEmpty(sernum) && sernum.Trim() != "")
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum ");
            }
            // Start and end bounds apply independently, so either can be given alone. Each is
            // inclusive of the whole day through the style-23 text comparison.
            if (!string.IsNullOrEmpty(stardate) && stardate.Trim() != "")
            {
                strSql.Append(" and CONVERT(varchar(10), c.ES_Reginfo_SubDate, 23) >= @StarDate ");
            }
            if (!string.IsNullOrEmpty(enddate) && enddate.Trim() != "")
            {
                strSql.Append(" and CONVERT(varchar(10), c.ES_Reginfo_SubDate, 23) <= @EndDate ");
            }
            strSql.Append(" order by c.ES_Reginfo_SubDate desc");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,255),
					new SqlParameter("@StarDate", SqlDbType.VarChar,10),
					new SqlParameter("@EndDate", SqlDbType.VarChar,10)};
            // Parameters for conditions that were not appended are still sent with placeholder
            // values. Dates are normalised to yyyy-MM-dd when they parse, and passed through
            // otherwise.
            parameters[0].Value = sernum == null ? "" : sernum.Trim();
            parameters[1].Value = DateTime.TryParse(stardate, out sdate) ? sdate.ToString("yyyy-MM-dd") : (stardate ?? "");
            parameters[2].Value = DateTime.TryParse(enddate, out edate) ? edate.ToString("yyyy-MM-dd") : (enddate ?? "");
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 备用注册号统计：未开票的登记（没有回执，或回执未开票），按注册号和提交日期查询
        /// </summary>
        public DataSet GetRecNotSoftInfo(string sernum, string stardate, string enddate)
        {
            // The receipt table is LEFT-joined, so registrations without any receipt are kept with
            // NULL receipt columns.
            DateTime sdate, edate;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_MoneyFlag,p.ES_Reginfo_TotalPrice,");
            strSql.Append("rr.ES_Receipt_Reginfo_id,rr.ES_Receipt_Reginfo_CopName,rr.ES_Receipt_Reginfo_Money,rr.ES_Receipt_Reginfo_Type,rr.ES_ReceiptInputDate ");
            strSql.Append(" FROM ES_Company_Reginfo c ");
            strSql.Append(" left join ES_Company_Payinfo p on p.ES_Company_Reginfo_ID=c.ES_Reginfo_ID ");
            strSql.Append(" left join ES_Receipt_Reginfo rr on rr.ES_Receipt_Reginfo_Sernum=c.ES_Reginfo_SerialNum ");
            strSql.Append(" where c.ES_Reginfo_SubDate is not null ");
            // Keeps a row when no receipt matched, or when its receipt type (NULL counted as 0) is
            // not 1. A registration with one type-1 receipt and one other receipt still appears
            // through the other receipt's row.
            strSql.Append(" and (rr.ES_Receipt_Reginfo_id is null or coalesce(rr.ES_Receipt_Reginfo_Type,0)<>1) ");
            if (!string.IsNullOrEmpty(sernum) && sernum.Trim() != "")
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum ");
            }
            if (!string.IsNullOrEmpty(stardate) && stardate.Trim() != "")
            {
                strSql.Append(" and CONVERT(varchar(10), c.ES_Reginfo_SubDate, 23) >= @StarDate ");
            }
            if (!string.IsNullOrEmpty(enddate) && enddate.Trim() != "")
            {
                strSql.Append(" and CONVERT(varchar(10), c.ES_Reginfo_SubDate, 23) <= @EndDate ");
            }
            // Same submitted-only and date rules as GetRecSoftInfo. Each date bound is optional
            // and inclusive of its whole day.
            strSql.Append(" order by c.ES_Reginfo_SubDate desc");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,255),
					new SqlParameter("@StarDate", SqlDbType.VarChar,10),
					new SqlParameter("@EndDate", SqlDbType.VarChar,10)};
            // Unused parameters still carry values. A date that fails to parse is passed unchanged
            // and compared as text against the style-23 string.
            parameters[0].Value = sernum == null ? "" : sernum.Trim();
            parameters[1].Value = DateTime.TryParse(stardate, out sdate) ? sdate.ToString("yyyy-MM-dd") : (stardate ?? "");
            parameters[2].Value = DateTime.TryParse(enddate, out edate) ? edate.ToString("yyyy-MM-dd") : (enddate ?? "");
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod
    }
}
