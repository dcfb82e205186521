/*
 * Reads and writes the ES_FeeInvoice table, mapping its rows to oa_manage.Model.ES_FeeInvoice.
 * Insert, update, delete and single-row fetch use typed parameters, while the list, count and
 * paging queries splice caller text into the SQL. DeleteList removes a comma-separated set of IDs
 * in one statement. Two lookups by serial number extend the basic methods: one adds
 * ManageUser_ChinaName from ES_ManageUser, the other joins ES_Company_Reginfo and ES_SpeedReg and
 * filters by speed, payment code, bill title, fill user and date range. No state is kept between
 * calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_FeeInvoice
    /// </summary>
    public class ES_FeeInvoice
    {
        public ES_FeeInvoice()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_FeeInvoice model)
        {
            // Inserts the ten data columns and leaves FeeInvoice_ID to the database. The new key
            // is read back with SELECT @@IDENTITY in the same batch.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_FeeInvoice(");
            strSql.Append("FeeInvoice_SerNum,FeeInvoice_Payment,FeeInvoice_BankType,FeeInvoice_FillDate,FeeInvoice_AuditDate,FeeInvoice_PaymentMount,FeeInvoice_GovBill,FeeInvoice_Remarks,FeeInvoice_Userid,FeeInvoice_PaymenTypes)");
            strSql.Append(" values (");
            strSql.Append("@FeeInvoice_SerNum,@FeeInvoice_Payment,@FeeInvoice_BankType,@FeeInvoice_FillDate,@FeeInvoice_AuditDate,@FeeInvoice_PaymentMount,@FeeInvoice_GovBill,@FeeInvoice_Remarks,@FeeInvoice_Userid,@FeeInvoice_PaymenTypes)");
            strSql.Append(";select @@IDENTITY");
            // Indexes 0 to 9 follow the INSERT's column order, and Update reuses that order with
            // the key appended as index 10. FeeInvoice_Remarks is declared at 2000 characters and
            // the three other text fields at 255, which caps how much of each value is sent.
            SqlParameter[] parameters = {
					new SqlParameter("@FeeInvoice_SerNum", SqlDbType.NVarChar,255),
					new SqlParameter("@FeeInvoice_Payment", SqlDbType.NVarChar,255),
					new SqlParameter("@FeeInvoice_BankType", SqlDbType.Int,4),
					new SqlParameter("@FeeInvoice_FillDate", SqlDbType.DateTime),
					new SqlParameter("@FeeInvoice_AuditDate", SqlDbType.DateTime),
					new SqlParameter("@FeeInvoice_PaymentMount", SqlDbType.Int,4),
					new SqlParameter("@FeeInvoice_GovBill", SqlDbType.NVarChar,255),
					new SqlParameter("@FeeInvoice_Remarks", SqlDbType.NVarChar,2000),
					new SqlParameter("@FeeInvoice_Userid", SqlDbType.Int,4),
					new SqlParameter("@FeeInvoice_PaymenTypes", SqlDbType.Int,4)};
            parameters[0].Value = model.FeeInvoice_SerNum;
            parameters[1].Value = model.FeeInvoice_Payment;
            parameters[2].Value = model.FeeInvoice_BankType;
            parameters[3].Value = model.FeeInvoice_FillDate;
            parameters[4].Value = model.FeeInvoice_AuditDate;
            parameters[5].Value = model.FeeInvoice_PaymentMount;
            parameters[6].Value = model.FeeInvoice_GovBill;
            parameters[7].Value = model.FeeInvoice_Remarks;
            parameters[8].Value = model.FeeInvoice_Userid;
            parameters[9].Value = model.FeeInvoice_PaymenTypes;

            // A null scalar returns 0, so a positive result is the sign of success.
            // Convert.ToInt32 is needed because @@IDENTITY arrives as a decimal, and a key above
            // Int32.MaxValue would throw OverflowException.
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
        public bool Update(oa_manage.Model.ES_FeeInvoice model)
        {
            // Overwrites all ten data columns, including both dates and FeeInvoice_Userid, for the
            // matching FeeInvoice_ID. A model loaded with GetModel and then partly edited keeps
            // the other stored values, whereas a freshly built model replaces them with its own.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_FeeInvoice set ");
            strSql.Append("FeeInvoice_SerNum=@FeeInvoice_SerNum,");
            strSql.Append("FeeInvoice_Payment=@FeeInvoice_Payment,");
            strSql.Append("FeeInvoice_BankType=@FeeInvoice_BankType,");
            strSql.Append("FeeInvoice_FillDate=@FeeInvoice_FillDate,");
            strSql.Append("FeeInvoice_AuditDate=@FeeInvoice_AuditDate,");
            strSql.Append("FeeInvoice_PaymentMount=@FeeInvoice_PaymentMount,");
            strSql.Append("FeeInvoice_GovBill=@FeeInvoice_GovBill,");
            strSql.Append("FeeInvoice_Remarks=@FeeInvoice_Remarks,");
            strSql.Append("FeeInvoice_Userid=@FeeInvoice_Userid,");
            strSql.Append("FeeInvoice_PaymenTypes=@FeeInvoice_PaymenTypes");
            strSql.Append(" where FeeInvoice_ID=@FeeInvoice_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@FeeInvoice_SerNum", SqlDbType.NVarChar,255),
					new SqlParameter("@FeeInvoice_Payment", SqlDbType.NVarChar,255),
					new SqlParameter("@FeeInvoice_BankType", SqlDbType.Int,4),
					new SqlParameter("@FeeInvoice_FillDate", SqlDbType.DateTime),
					new SqlParameter("@FeeInvoice_AuditDate", SqlDbType.DateTime),
					new SqlParameter("@FeeInvoice_PaymentMount", SqlDbType.Int,4),
					new SqlParameter("@FeeInvoice_GovBill", SqlDbType.NVarChar,255),
					new SqlParameter("@FeeInvoice_Remarks", SqlDbType.NVarChar,2000),
					new SqlParameter("@FeeInvoice_Userid", SqlDbType.Int,4),
					new SqlParameter("@FeeInvoice_PaymenTypes", SqlDbType.Int,4),
					new SqlParameter("@FeeInvoice_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.FeeInvoice_SerNum;
            parameters[1].Value = model.FeeInvoice_Payment;
            parameters[2].Value = model.FeeInvoice_BankType;
            parameters[3].Value = model.FeeInvoice_FillDate;
            parameters[4].Value = model.FeeInvoice_AuditDate;
            parameters[5].Value = model.FeeInvoice_PaymentMount;
            parameters[6].Value = model.FeeInvoice_GovBill;
            parameters[7].Value = model.FeeInvoice_Remarks;
            parameters[8].Value = model.FeeInvoice_Userid;
            parameters[9].Value = model.FeeInvoice_PaymenTypes;
            parameters[10].Value = model.FeeInvoice_ID;

            // Returns true when at least one row was affected. An ID that matches nothing returns
            // false.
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
        public bool Delete(int FeeInvoice_ID)
        {

            // Deletes by key and returns true only when a row was removed; a missing ID returns
            // false rather than throwing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_FeeInvoice ");
            strSql.Append(" where FeeInvoice_ID=@FeeInvoice_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@FeeInvoice_ID", SqlDbType.Int,4)			};
            parameters[0].Value = FeeInvoice_ID;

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
        public bool DeleteList(string FeeInvoice_IDlist)
        {
            // FeeInvoice_IDlist is placed inside IN ( ) as written, so it must be a
            // comma-separated list of integers such as "3,7,12". An empty string produces "in ()",
            // which SQL Server rejects. The method returns true if any listed row was removed,
            // even when other listed IDs did not exist.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_FeeInvoice ");
            strSql.Append(" where FeeInvoice_ID in (" + FeeInvoice_IDlist + ")  ");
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
        public oa_manage.Model.ES_FeeInvoice GetModel(int FeeInvoice_ID)
        {

            // Selects every column DataRowToModel reads, limited to one row by the key; zero rows
            // returns null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 FeeInvoice_ID,FeeInvoice_SerNum,FeeInvoice_Payment,FeeInvoice_BankType,FeeInvoice_FillDate,FeeInvoice_AuditDate,FeeInvoice_PaymentMount,FeeInvoice_GovBill,FeeInvoice_Remarks,FeeInvoice_Userid,FeeInvoice_PaymenTypes from ES_FeeInvoice ");
            strSql.Append(" where FeeInvoice_ID=@FeeInvoice_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@FeeInvoice_ID", SqlDbType.Int,4)			};
            parameters[0].Value = FeeInvoice_ID;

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
        public oa_manage.Model.ES_FeeInvoice DataRowToModel(DataRow row)
        {
            oa_manage.Model.ES_FeeInvoice model = new oa_manage.Model.ES_FeeInvoice();
            // A null row is accepted here and yields a model with all default values instead of
            // throwing.
            if (row != null)
            {
                // Integer and date columns are parsed only when their string form is non-empty, so
                // a DBNull value leaves the model's default. Text columns become empty strings on
                // DBNull.
                if (row["FeeInvoice_ID"] != null && row["FeeInvoice_ID"].ToString() != "")
                {
                    model.FeeInvoice_ID = int.Parse(row["FeeInvoice_ID"].ToString());
                }
                if (row["FeeInvoice_SerNum"] != null)
                {
                    model.FeeInvoice_SerNum = row["FeeInvoice_SerNum"].ToString();
                }
                if (row["FeeInvoice_Payment"] != null)
                {
                    model.FeeInvoice_Payment = row["FeeInvoice_Payment"].ToString();
                }
                if (row["FeeInvoice_BankType"] != null && row["FeeInvoice_BankType"].ToString() != "")
                {
                    model.FeeInvoice_BankType = int.Parse(row["FeeInvoice_BankType"].ToString());
                }
                if (row["FeeInvoice_FillDate"] != null && row["FeeInvoice_FillDate"].ToString() != "")
                {
                    // Both dates go through ToString and DateTime.Parse under the current thread
                    // culture, so the culture has to stay the same for the value to parse back.
                    model.FeeInvoice_FillDate = DateTime.Parse(row["FeeInvoice_FillDate"].ToString());
                }
                if (row["FeeInvoice_AuditDate"] != null && row["FeeInvoice_AuditDate"].ToString() != "")
                {
                    model.FeeInvoice_AuditDate = DateTime.Parse(row["FeeInvoice_AuditDate"].ToString());
                }
                if (row["FeeInvoice_PaymentMount"] != null && row["FeeInvoice_PaymentMount"].ToString() != "")
                {
                    model.FeeInvoice_PaymentMount = int.Parse(row["FeeInvoice_PaymentMount"].ToString());
                }
                if (row["FeeInvoice_GovBill"] != null)
                {
                    model.FeeInvoice_GovBill = row["FeeInvoice_GovBill"].ToString();
                }
                if (row["FeeInvoice_Remarks"] != null)
                {
                    model.FeeInvoice_Remarks = row["FeeInvoice_Remarks"].ToString();
                }
                if (row["FeeInvoice_Userid"] != null && row["FeeInvoice_Userid"].ToString() != "")
                {
                    model.FeeInvoice_Userid = int.Parse(row["FeeInvoice_Userid"].ToString());
                }
                if (row["FeeInvoice_PaymenTypes"] != null && row["FeeInvoice_PaymenTypes"].ToString() != "")
                {
                    model.FeeInvoice_PaymenTypes = int.Parse(row["FeeInvoice_PaymenTypes"].ToString());
                }
            }
            return model;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is raw SQL after WHERE. A blank value returns every row, and null throws at
            // Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select FeeInvoice_ID,FeeInvoice_SerNum,FeeInvoice_Payment,FeeInvoice_BankType,FeeInvoice_FillDate,FeeInvoice_AuditDate,FeeInvoice_PaymentMount,FeeInvoice_GovBill,FeeInvoice_Remarks,FeeInvoice_Userid,FeeInvoice_PaymenTypes ");
            strSql.Append(" FROM ES_FeeInvoice ");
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
            // Both strWhere and filedOrder are optional here, and blank text skips its clause.
            // GetList(5, "", "") returns five rows in an order SQL Server does not guarantee; null
            // in either string throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" FeeInvoice_ID,FeeInvoice_SerNum,FeeInvoice_Payment,FeeInvoice_BankType,FeeInvoice_FillDate,FeeInvoice_AuditDate,FeeInvoice_PaymentMount,FeeInvoice_GovBill,FeeInvoice_Remarks,FeeInvoice_Userid,FeeInvoice_PaymenTypes ");
            strSql.Append(" FROM ES_FeeInvoice ");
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
            // Counts the rows matching strWhere; a null scalar gives 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_FeeInvoice ");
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
            // ROW_NUMBER numbers the filtered rows from 1, and the rows numbered startIndex
            // through endIndex are kept inclusive, so rows 21 to 30 make page 3 of 10. orderby
            // gets a "T." prefix, so it must start with a column of ES_FeeInvoice.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // With no order given, row 1 is the largest FeeInvoice_ID.
                strSql.Append("order by T.FeeInvoice_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_FeeInvoice T ");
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
        /// 通过流水号获取费用发票信息（含经办人姓名）
        /// </summary>
        public DataSet GetListBySernum(string sernum)
        {
            // Returns every invoice whose serial number equals sernum exactly, in ascending
            // FeeInvoice_ID order. The left join keeps invoices whose FeeInvoice_Userid matches no
            // ES_ManageUser row, and their ManageUser_ChinaName comes back NULL. coalesce turns a
            // NULL FeeInvoice_BankType into 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select f.FeeInvoice_ID,f.FeeInvoice_SerNum,f.FeeInvoice_Payment,coalesce(f.FeeInvoice_BankType,0) as FeeInvoice_BankType,f.FeeInvoice_FillDate,f.FeeInvoice_AuditDate,f.FeeInvoice_PaymentMount,f.FeeInvoice_GovBill,f.FeeInvoice_Remarks,f.FeeInvoice_Userid,f.FeeInvoice_PaymenTypes,m.ManageUser_ChinaName ");
            strSql.Append(" FROM ES_FeeInvoice f ");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=f.FeeInvoice_Userid ");
            strSql.Append(" where f.FeeInvoice_SerNum=@FeeInvoice_SerNum ");
            strSql.Append(" order by f.FeeInvoice_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@FeeInvoice_SerNum", SqlDbType.NVarChar,255)			};
            // sernum is not trimmed here, unlike in GetListInReginBySernum, so surrounding spaces
            // take part in the exact match.
            parameters[0].Value = sernum;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 官费缴款查询：speed 为1查普通登记，为2查加急登记（工作日有加急费用）；
        /// 其余条件为流水号、电子缴款码、缴费发票抬头、提交人员（0为不限）、缴款日期范围。
        /// 共16列，顺序不可改动：页面按位置合计 dr[2]（官费）、dr[7]（缴款金额），加急表还合计页面追加的 dr[19]（加急费）。
        /// </summary>
        public DataSet GetListInReginBySernum(int speed, string sernum, string jiaoma, string taitou, int tuserid, string stardate, string enddate)
        {
            // The inner join keeps only invoices whose serial number matches a registration in
            // ES_Company_Reginfo. An invoice matching several registrations appears once per
            // match. ES_SpeedReg is reached through ES_Reginfo_WorkingDate, and a registration
            // with no SpeedReg row counts as price 0 through coalesce.
            DateTime sdate, edate;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select f.FeeInvoice_ID,f.FeeInvoice_SerNum,coalesce(c.ES_Reginfo_GovPrice,0) as ES_Reginfo_GovPrice,f.FeeInvoice_Payment,f.FeeInvoice_GovBill,");
            strSql.Append("f.FeeInvoice_FillDate,f.FeeInvoice_Remarks,coalesce(f.FeeInvoice_PaymentMount,0) as FeeInvoice_PaymentMount,c.ES_Reginfo_FillUserID,m.ManageUser_ChinaName,");
            strSql.Append("c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SubDate,coalesce(c.ES_Reginfo_MoneyFlag,0) as ES_Reginfo_MoneyFlag,coalesce(s.SpeedReg_Price,0) as SpeedReg_Price ");
            strSql.Append(" FROM ES_FeeInvoice f ");
            strSql.Append(" inner join ES_Company_Reginfo c on c.ES_Reginfo_SerialNum=f.FeeInvoice_SerNum ");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate ");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_FillUserID ");
            // Any speed other than 2, including 0 or 3, takes the price-zero branch, so only 2
            // selects rows with a positive SpeedReg_Price.
            if (speed == 2)
            {
                strSql.Append(" where coalesce(s.SpeedReg_Price,0)>0 ");
            }
            else
            {
                strSql.Append(" where coalesce(s.SpeedReg_Price,0)=0 ");
            }
            // Each optional filter adds its clause only when its argument has non-blank text. All
            // six parameters are still sent every time, and the statement refers only to those
            // whose clauses were appended.
            if (!string.IsNullOrEmpty(sernum) && sernum.Trim() != "")
            {
                strSql.Append(" and f.FeeInvoice_SerNum=@FeeInvoice_SerNum ");
            }
            if (!string.IsNullOrEmpty(jiaoma) && jiaoma.Trim() != "")
            {
                strSql.Append(" and f.FeeInvoice_Payment=@FeeInvoice_Payment ");
            }
            if (!string.IsNullOrEmpty(taitou) && taitou.Trim() != "")
            {
                // The bill title is a substring match: taitou "abc" becomes "%abc%". Any % or _ in
                // the input also acts as a wildcard.
                strSql.Append(" and f.FeeInvoice_GovBill like @FeeInvoice_GovBill ");
            }
            // A tuserid of 0 means no user filter. Any other value, including a negative one,
            // filters on ES_Reginfo_FillUserID.
            if (tuserid != 0)
            {
                strSql.Append(" and c.ES_Reginfo_FillUserID=@ES_Reginfo_FillUserID ");
            }
            if (!string.IsNullOrEmpty(stardate) && stardate.Trim() != "")
            {
                // Style 23 renders FeeInvoice_FillDate as yyyy-mm-dd text without the time.
                // Comparing that text with a yyyy-MM-dd parameter makes both bounds whole,
                // inclusive days, so giving the same day as start and end returns all of that
                // day's invoices.
                strSql.Append(" and CONVERT(varchar(10), f.FeeInvoice_FillDate, 23) >= @StarDate ");
            }
            if (!string.IsNullOrEmpty(enddate) && enddate.Trim() != "")
            {
                strSql.Append(" and CONVERT(varchar(10), f.FeeInvoice_FillDate, 23) <= @EndDate ");
            }
            // Rows are ordered newest fill date first, and FeeInvoice_ID breaks ties so that rows
            // with equal dates keep a fixed order.
            strSql.Append(" order by f.FeeInvoice_FillDate desc,f.FeeInvoice_ID desc");
            SqlParameter[] parameters = {
					new SqlParameter("@FeeInvoice_SerNum", SqlDbType.NVarChar,255),
					new SqlParameter("@FeeInvoice_Payment", SqlDbType.NVarChar,255),
					new SqlParameter("@FeeInvoice_GovBill", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Reginfo_FillUserID", SqlDbType.Int,4),
					new SqlParameter("@StarDate", SqlDbType.VarChar,10),
					new SqlParameter("@EndDate", SqlDbType.VarChar,10)};
            // Values are trimmed so the exact-match filters ignore surrounding spaces, and null
            // becomes an empty string.
            parameters[0].Value = sernum == null ? "" : sernum.Trim();
            parameters[1].Value = jiaoma == null ? "" : jiaoma.Trim();
            parameters[2].Value = "%" + (taitou == null ? "" : taitou.Trim()) + "%";
            parameters[3].Value = tuserid;
            // Parsable dates are rewritten as yyyy-MM-dd so the text comparison lines up with
            // style 23. Text that DateTime.TryParse rejects is passed as typed, and null becomes
            // an empty string.
            parameters[4].Value = DateTime.TryParse(stardate, out sdate) ? sdate.ToString("yyyy-MM-dd") : (stardate ?? "");
            parameters[5].Value = DateTime.TryParse(enddate, out edate) ? edate.ToString("yyyy-MM-dd") : (enddate ?? "");
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod
    }
}
