/*
 * Reads and writes the ES_Company table through the static DbHelperSQL helper, one SQL statement
 * per method, with no state kept between calls. Inserts and full updates map the 22 non-key
 * columns of Model.ES_Company onto positional SqlParameter arrays. Narrower updates touch only the
 * verification columns, the review-editable columns or Company_Reorder. Queries return either a
 * populated model (GetModel) or raw DataSets. Several queries join ES_ManageUser and keep only
 * Company_Delflag=1 rows; FindByInfo and GetCompinfoByUser add optional name and add-time filters
 * as bound parameters. The generic list, count, paging and bulk-delete methods instead append
 * caller text verbatim as SQL.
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
    /// 数据访问类:ES_Company
    /// </summary>
    public class ES_Company
    {
        public ES_Company()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Company_ID)
        {
            // Counts the rows with this Company_ID and passes the query and its bound parameter to
            // DbHelperSQL.Exists, whose result is returned unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Company");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Company model)
        {
            // Inserts one company and reads back the generated key with select @@IDENTITY in the
            // same batch. Company_ID is absent from the column list because the database assigns
            // it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Company(");
            strSql.Append("Company_Name,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,ManageUser_ID,Company_Scanning,Company_Notes,Company_Type,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_verifyType,Company_verifyNameID,Company_verifyDate,Company_EditApplyCount,Company_EditApplyDate,Company_Reorder)");
            strSql.Append(" values (");
            strSql.Append("@Company_Name,@Company_Address,@Company_Legal,@Company_RegCapital,@Company_Establish,@Company_RegNum,@ManageUser_ID,@Company_Scanning,@Company_Notes,@Company_Type,@Company_AddTime,@Company_Delflag,@Company_Delivery_Name,@Company_Delivery_Tel,@Company_Delivery_Phone,@Company_Delivery_Address,@Company_verifyType,@Company_verifyNameID,@Company_verifyDate,@Company_EditApplyCount,@Company_EditApplyDate,@Company_Reorder)");
            strSql.Append(";select @@IDENTITY");
            // The 22 parameters are positional: index n here must be the column whose Value is set
            // at parameters[n] below. Inserting a column in the middle means renumbering every
            // later assignment. Company_EditApplyCount is bound as NVarChar even though its name
            // suggests a number.
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Legal", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_RegCapital", SqlDbType.Decimal,9),
					new SqlParameter("@Company_Establish", SqlDbType.DateTime),
					new SqlParameter("@Company_RegNum", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@Company_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Notes", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Type", SqlDbType.Int,4),
					new SqlParameter("@Company_AddTime", SqlDbType.DateTime),
					new SqlParameter("@Company_Delflag", SqlDbType.Int,4),
					new SqlParameter("@Company_Delivery_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Delivery_Tel", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Delivery_Phone", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Delivery_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_verifyType", SqlDbType.Int,4),
					new SqlParameter("@Company_verifyNameID", SqlDbType.Int,4),
					new SqlParameter("@Company_verifyDate", SqlDbType.DateTime),
					new SqlParameter("@Company_EditApplyCount", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_EditApplyDate", SqlDbType.DateTime),
					new SqlParameter("@Company_Reorder", SqlDbType.Int,4)};
            // Every property is written as is, so unset model fields are inserted as their .NET
            // defaults rather than as SQL NULL.
            parameters[0].Value = model.Company_Name;
            parameters[1].Value = model.Company_Address;
            parameters[2].Value = model.Company_Legal;
            parameters[3].Value = model.Company_RegCapital;
            parameters[4].Value = model.Company_Establish;
            parameters[5].Value = model.Company_RegNum;
            parameters[6].Value = model.ManageUser_ID;
            parameters[7].Value = model.Company_Scanning;
            parameters[8].Value = model.Company_Notes;
            parameters[9].Value = model.Company_Type;
            parameters[10].Value = model.Company_AddTime;
            parameters[11].Value = model.Company_Delflag;
            parameters[12].Value = model.Company_Delivery_Name;
            parameters[13].Value = model.Company_Delivery_Tel;
            parameters[14].Value = model.Company_Delivery_Phone;
            parameters[15].Value = model.Company_Delivery_Address;
            parameters[16].Value = model.Company_verifyType;
            parameters[17].Value = model.Company_verifyNameID;
            parameters[18].Value = model.Company_verifyDate;
            parameters[19].Value = model.Company_EditApplyCount;
            parameters[20].Value = model.Company_EditApplyDate;
            parameters[21].Value = model.Company_Reorder;

            // Returns 0 when no scalar comes back. Otherwise @@IDENTITY, a numeric value, is
            // converted to int.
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
        public bool Update(oa_manage.Model.ES_Company model)
        {
            // Rewrites all 22 data columns of the row keyed by model.Company_ID, including the
            // verification, edit-apply and reorder columns. A partially filled model therefore
            // overwrites those stored values with defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company set ");
            strSql.Append("Company_Name=@Company_Name,");
            strSql.Append("Company_Address=@Company_Address,");
            strSql.Append("Company_Legal=@Company_Legal,");
            strSql.Append("Company_RegCapital=@Company_RegCapital,");
            strSql.Append("Company_Establish=@Company_Establish,");
            strSql.Append("Company_RegNum=@Company_RegNum,");
            strSql.Append("ManageUser_ID=@ManageUser_ID,");
            strSql.Append("Company_Scanning=@Company_Scanning,");
            strSql.Append("Company_Notes=@Company_Notes,");
            strSql.Append("Company_Type=@Company_Type,");
            strSql.Append("Company_AddTime=@Company_AddTime,");
            strSql.Append("Company_Delflag=@Company_Delflag,");
            strSql.Append("Company_Delivery_Name=@Company_Delivery_Name,");
            strSql.Append("Company_Delivery_Tel=@Company_Delivery_Tel,");
            strSql.Append("Company_Delivery_Phone=@Company_Delivery_Phone,");
            strSql.Append("Company_Delivery_Address=@Company_Delivery_Address,");
            strSql.Append("Company_verifyType=@Company_verifyType,");
            strSql.Append("Company_verifyNameID=@Company_verifyNameID,");
            strSql.Append("Company_verifyDate=@Company_verifyDate,");
            strSql.Append("Company_EditApplyCount=@Company_EditApplyCount,");
            strSql.Append("Company_EditApplyDate=@Company_EditApplyDate,");
            strSql.Append("Company_Reorder=@Company_Reorder");
            strSql.Append(" where Company_ID=@Company_ID ");
            // Same layout as the insert parameters, plus Company_ID at index 22 for the where
            // clause. The index order must stay in step with the assignments below.
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Legal", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_RegCapital", SqlDbType.Decimal,9),
					new SqlParameter("@Company_Establish", SqlDbType.DateTime),
					new SqlParameter("@Company_RegNum", SqlDbType.VarChar,50),
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@Company_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Notes", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Type", SqlDbType.Int,4),
					new SqlParameter("@Company_AddTime", SqlDbType.DateTime),
					new SqlParameter("@Company_Delflag", SqlDbType.Int,4),
					new SqlParameter("@Company_Delivery_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Delivery_Tel", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Delivery_Phone", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Delivery_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_verifyType", SqlDbType.Int,4),
					new SqlParameter("@Company_verifyNameID", SqlDbType.Int,4),
					new SqlParameter("@Company_verifyDate", SqlDbType.DateTime),
					new SqlParameter("@Company_EditApplyCount", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_EditApplyDate", SqlDbType.DateTime),
					new SqlParameter("@Company_Reorder", SqlDbType.Int,4),
					new SqlParameter("@Company_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_Name;
            parameters[1].Value = model.Company_Address;
            parameters[2].Value = model.Company_Legal;
            parameters[3].Value = model.Company_RegCapital;
            parameters[4].Value = model.Company_Establish;
            parameters[5].Value = model.Company_RegNum;
            parameters[6].Value = model.ManageUser_ID;
            parameters[7].Value = model.Company_Scanning;
            parameters[8].Value = model.Company_Notes;
            parameters[9].Value = model.Company_Type;
            parameters[10].Value = model.Company_AddTime;
            parameters[11].Value = model.Company_Delflag;
            parameters[12].Value = model.Company_Delivery_Name;
            parameters[13].Value = model.Company_Delivery_Tel;
            parameters[14].Value = model.Company_Delivery_Phone;
            parameters[15].Value = model.Company_Delivery_Address;
            parameters[16].Value = model.Company_verifyType;
            parameters[17].Value = model.Company_verifyNameID;
            parameters[18].Value = model.Company_verifyDate;
            parameters[19].Value = model.Company_EditApplyCount;
            parameters[20].Value = model.Company_EditApplyDate;
            parameters[21].Value = model.Company_Reorder;
            parameters[22].Value = model.Company_ID;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // True only when a row with model.Company_ID existed and was updated. A missing ID
            // yields false.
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
        public bool Delete(int Company_ID)
        {

            // Physically deletes the row rather than changing Company_Delflag. Returns false when
            // no row has the given ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Company ");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_ID;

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
        public bool DeleteList(string Company_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Company ");
            // Company_IDlist is pasted into the IN clause as SQL text, so it must be a non-empty
            // list of integers such as "4,9,12". An empty string makes the statement invalid.
            strSql.Append(" where Company_ID in (" + Company_IDlist + ")  ");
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
        public oa_manage.Model.ES_Company GetModel(int Company_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // Fetches at most one row by key. The columns are read back by name below, so renaming
            // a column here means renaming it in the reads too.
            strSql.Append("select  top 1 Company_ID,Company_Name,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,ManageUser_ID,Company_Scanning,Company_Notes,Company_Type,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_verifyType,Company_verifyNameID,Company_verifyDate,Company_EditApplyCount,Company_EditApplyDate,Company_Reorder from ES_Company ");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_ID;

            // The model is created before the query runs but is handed back only when a row was
            // found. Otherwise the method returns null.
            oa_manage.Model.ES_Company model = new oa_manage.Model.ES_Company();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // SQL NULL arrives as DBNull, whose ToString() is "". The empty check therefore
                // leaves NULL numeric and date columns at their model defaults instead of failing
                // in int.Parse.
                if (ds.Tables[0].Rows[0]["Company_ID"] != null && ds.Tables[0].Rows[0]["Company_ID"].ToString() != "")
                {
                    model.Company_ID = int.Parse(ds.Tables[0].Rows[0]["Company_ID"].ToString());
                }
                // Text columns have only the null check, and the indexer never returns null. A
                // NULL Company_Name therefore becomes "" in the model.
                if (ds.Tables[0].Rows[0]["Company_Name"] != null)
                {
                    model.Company_Name = ds.Tables[0].Rows[0]["Company_Name"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Address"] != null)
                {
                    model.Company_Address = ds.Tables[0].Rows[0]["Company_Address"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Legal"] != null)
                {
                    model.Company_Legal = ds.Tables[0].Rows[0]["Company_Legal"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_RegCapital"] != null && ds.Tables[0].Rows[0]["Company_RegCapital"].ToString() != "")
                {
                    // Parsed from its string form in the current culture. The decimal separator
                    // produced by ToString and the one expected by Parse both come from that
                    // culture, so the round trip stays consistent within one process.
                    model.Company_RegCapital = decimal.Parse(ds.Tables[0].Rows[0]["Company_RegCapital"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Establish"] != null && ds.Tables[0].Rows[0]["Company_Establish"].ToString() != "")
                {
                    // Dates go through DateTime.Parse of the culture's default text format, which
                    // has no fractional seconds, so milliseconds stored in the table are dropped
                    // in the model.
                    model.Company_Establish = DateTime.Parse(ds.Tables[0].Rows[0]["Company_Establish"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_RegNum"] != null)
                {
                    model.Company_RegNum = ds.Tables[0].Rows[0]["Company_RegNum"].ToString();
                }
                if (ds.Tables[0].Rows[0]["ManageUser_ID"] != null && ds.Tables[0].Rows[0]["ManageUser_ID"].ToString() != "")
                {
                    model.ManageUser_ID = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Scanning"] != null)
                {
                    model.Company_Scanning = ds.Tables[0].Rows[0]["Company_Scanning"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Notes"] != null)
                {
                    model.Company_Notes = ds.Tables[0].Rows[0]["Company_Notes"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Type"] != null && ds.Tables[0].Rows[0]["Company_Type"].ToString() != "")
                {
                    model.Company_Type = int.Parse(ds.Tables[0].Rows[0]["Company_Type"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_AddTime"] != null && ds.Tables[0].Rows[0]["Company_AddTime"].ToString() != "")
                {
                    model.Company_AddTime = DateTime.Parse(ds.Tables[0].Rows[0]["Company_AddTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Delflag"] != null && ds.Tables[0].Rows[0]["Company_Delflag"].ToString() != "")
                {
                    model.Company_Delflag = int.Parse(ds.Tables[0].Rows[0]["Company_Delflag"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Delivery_Name"] != null)
                {
                    model.Company_Delivery_Name = ds.Tables[0].Rows[0]["Company_Delivery_Name"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Delivery_Tel"] != null)
                {
                    model.Company_Delivery_Tel = ds.Tables[0].Rows[0]["Company_Delivery_Tel"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Delivery_Phone"] != null)
                {
                    model.Company_Delivery_Phone = ds.Tables[0].Rows[0]["Company_Delivery_Phone"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_Delivery_Address"] != null)
                {
                    model.Company_Delivery_Address = ds.Tables[0].Rows[0]["Company_Delivery_Address"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_verifyType"] != null && ds.Tables[0].Rows[0]["Company_verifyType"].ToString() != "")
                {
                    model.Company_verifyType = int.Parse(ds.Tables[0].Rows[0]["Company_verifyType"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_verifyNameID"] != null && ds.Tables[0].Rows[0]["Company_verifyNameID"].ToString() != "")
                {
                    model.Company_verifyNameID = int.Parse(ds.Tables[0].Rows[0]["Company_verifyNameID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_verifyDate"] != null && ds.Tables[0].Rows[0]["Company_verifyDate"].ToString() != "")
                {
                    model.Company_verifyDate = DateTime.Parse(ds.Tables[0].Rows[0]["Company_verifyDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_EditApplyCount"] != null)
                {
                    model.Company_EditApplyCount = ds.Tables[0].Rows[0]["Company_EditApplyCount"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Company_EditApplyDate"] != null && ds.Tables[0].Rows[0]["Company_EditApplyDate"].ToString() != "")
                {
                    model.Company_EditApplyDate = DateTime.Parse(ds.Tables[0].Rows[0]["Company_EditApplyDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["Company_Reorder"] != null && ds.Tables[0].Rows[0]["Company_Reorder"].ToString() != "")
                {
                    model.Company_Reorder = int.Parse(ds.Tables[0].Rows[0]["Company_Reorder"].ToString());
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
            // strWhere is appended verbatim after " where " and must be a bare predicate such as
            // "Company_Delflag=1". A blank value returns the whole table. A null value throws on
            // Trim().
            strSql.Append("select Company_ID,Company_Name,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,ManageUser_ID,Company_Scanning,Company_Notes,Company_Type,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_verifyType,Company_verifyNameID,Company_verifyDate,Company_EditApplyCount,Company_EditApplyDate,Company_Reorder ");
            strSql.Append(" FROM ES_Company ");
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
            // Top values of 0 or below drop the TOP clause, returning every matching row in the
            // requested order.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Company_ID,Company_Name,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,ManageUser_ID,Company_Scanning,Company_Notes,Company_Type,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_verifyType,Company_verifyNameID,Company_verifyDate,Company_EditApplyCount,Company_EditApplyDate,Company_Reorder ");
            strSql.Append(" FROM ES_Company ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order clause is always emitted, so filedOrder must name at least one column, for
            // example "Company_AddTime desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same raw where text as GetList. A null scalar maps to 0 so callers always
            // get a number.
            strSql.Append("select count(1) FROM ES_Company ");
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
            // Pages by ranking the filtered rows with ROW_NUMBER inside a derived table and
            // keeping an inclusive Row range. Each returned row starts with the Row number
            // followed by every ES_Company column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // "T." is prefixed only to the first item, so "Company_Name asc" works but a
                // second column in the list is left unqualified. A blank orderby sorts by
                // Company_ID descending.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.Company_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Company T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Rows are numbered from 1 and both bounds are included. startIndex 1 and endIndex 20
            // return the first twenty rows, and 21 to 40 return the next twenty.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 一审数据库验证-批量验证通过（审核状态、审核人、审核时间）
        /// </summary>
        public bool YanMore(int Company_ID, int userid)
        {
            // Marks one company as verified by setting its three verification columns. It touches
            // no other column and handles a single Company_ID per call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company set ");
            strSql.Append("Company_verifyType=@Company_verifyType,");
            strSql.Append("Company_verifyNameID=@Company_verifyNameID,");
            strSql.Append("Company_verifyDate=@Company_verifyDate");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_verifyType", SqlDbType.Int,4),
					new SqlParameter("@Company_verifyNameID", SqlDbType.Int,4),
					new SqlParameter("@Company_verifyDate", SqlDbType.DateTime),
					new SqlParameter("@Company_ID", SqlDbType.Int,4)};
            // The verification type is fixed at 1 regardless of its current value.
            parameters[0].Value = 1;
            // A userid of 0 or less stores NULL as the verifier instead of an invalid user ID. The
            // cast to object is needed because the conditional's two branches must share one type.
            parameters[1].Value = userid > 0 ? (object)userid : DBNull.Value;
            // The timestamp is taken from the application server's clock at call time, not the
            // database's.
            parameters[2].Value = DateTime.Now;
            parameters[3].Value = Company_ID;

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
        /// 判断公司名称是否存在（该用户名下）
        /// </summary>
        public int CheckExitByName(string compname, int userid)
        {
            // Counts companies whose name matches compname exactly and which belong to userid. A
            // result above 0 means that user already has a company with that name. A null scalar
            // is reported as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Company");
            strSql.Append(" where Company_Name=@Company_Name and ManageUser_ID=@ManageUser_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4)};
            parameters[0].Value = compname;
            parameters[1].Value = userid;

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
        /// 根据ID获取该用户数据
        /// </summary>
        public DataSet GetListByUserID(int userid)
        {
            StringBuilder strSql = new StringBuilder();
            // Selects the user's companies through an inner join on ES_ManageUser. A company whose
            // ManageUser_ID has no matching user row is not returned.
            strSql.Append("select c.Company_ID,c.Company_Name,c.Company_Address,c.Company_Legal,c.Company_RegCapital,c.Company_Establish,c.Company_RegNum,c.ManageUser_ID,c.Company_Scanning,c.Company_Notes,c.Company_Type,c.Company_AddTime,c.Company_Delflag,c.Company_Delivery_Name,c.Company_Delivery_Tel,c.Company_Delivery_Phone,c.Company_Delivery_Address,c.Company_verifyType,c.Company_verifyNameID,c.Company_verifyDate,c.Company_EditApplyCount,c.Company_EditApplyDate,c.Company_Reorder ");
            strSql.Append(" FROM ES_Company c,ES_ManageUser m ");
            // Only rows with Company_Delflag equal to 1 are included. The user filter is bound as
            // a parameter.
            strSql.Append(" where c.Company_Delflag=1 and c.ManageUser_ID=m.ManageUser_ID and m.ManageUser_ID=@ManageUser_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ManageUser_ID", SqlDbType.Int,4)			};
            parameters[0].Value = userid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取所有的企业信息（未删除，含业务员姓名）
        /// </summary>
        public DataSet GetListByUserOfManage()
        {
            StringBuilder strSql = new StringBuilder();
            // Same join and Company_Delflag=1 filter as GetListByUserID but across all users. It
            // adds ManageUser_ChinaName as a final column taken from the joined user row.
            strSql.Append("select c.Company_ID,c.Company_Name,c.Company_Address,c.Company_Legal,c.Company_RegCapital,c.Company_Establish,c.Company_RegNum,c.ManageUser_ID,c.Company_Scanning,c.Company_Notes,c.Company_Type,c.Company_AddTime,c.Company_Delflag,c.Company_Delivery_Name,c.Company_Delivery_Tel,c.Company_Delivery_Phone,c.Company_Delivery_Address,c.Company_verifyType,c.Company_verifyNameID,c.Company_verifyDate,c.Company_EditApplyCount,c.Company_EditApplyDate,c.Company_Reorder,m.ManageUser_ChinaName ");
            strSql.Append(" FROM ES_Company c,ES_ManageUser m ");
            strSql.Append(" where c.Company_Delflag=1 and c.ManageUser_ID=m.ManageUser_ID ");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs the given SQL text unchanged through DbHelperSQL.Query. The statement's
            // contents, parameters and tables are entirely the caller's.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 根据条件查询基本信息表
        /// </summary>
        public DataSet FindByInfo(string title, int userid, string stardate, string enddate)
        {
            // Starts from the joined, Company_Delflag=1 base query and appends one AND condition
            // per supplied filter. Each value is added to a parameter list so only the parameters
            // actually used are sent.
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("select c.Company_ID,c.Company_Name,c.Company_Address,c.Company_Legal,c.Company_RegCapital,c.Company_Establish,c.Company_RegNum,c.ManageUser_ID,c.Company_Scanning,c.Company_Notes,c.Company_Type,c.Company_AddTime,c.Company_Delflag,c.Company_Delivery_Name,c.Company_Delivery_Tel,c.Company_Delivery_Phone,c.Company_Delivery_Address,c.Company_verifyType,c.Company_verifyNameID,c.Company_verifyDate,c.Company_EditApplyCount,c.Company_EditApplyDate,c.Company_Reorder ");
            strSql.Append(" FROM ES_Company c,ES_ManageUser m ");
            strSql.Append(" where c.Company_Delflag=1 and c.ManageUser_ID=m.ManageUser_ID ");
            // A null or blank title adds no name filter. Otherwise the trimmed title is wrapped in
            // % for a substring match, so "abc" matches any name containing "abc". Any % or _
            // typed by the user also acts as a LIKE wildcard.
            if (title != null && title.Trim() != "")
            {
                strSql.Append(" and c.Company_Name like @Company_Name ");
                SqlParameter p = new SqlParameter("@Company_Name", SqlDbType.NVarChar,200);
                p.Value = "%" + title.Trim() + "%";
                parameters.Add(p);
            }
            // A userid of 0 means all users. Any other value restricts the results to companies
            // owned by that user.
            if (userid != 0)
            {
                strSql.Append(" and c.ManageUser_ID=@ManageUser_ID ");
                SqlParameter p = new SqlParameter("@ManageUser_ID", SqlDbType.Int,4);
                p.Value = userid;
                parameters.Add(p);
            }
            DateTime sdate;
            // A start date that is null or does not parse under the current culture adds no lower
            // bound. A parsed value is cut to midnight, so the whole start day is included.
            if (stardate != null && DateTime.TryParse(stardate.Trim(), out sdate))
            {
                strSql.Append(" and c.Company_AddTime>=@stardate ");
                SqlParameter p = new SqlParameter("@stardate", SqlDbType.DateTime);
                p.Value = sdate.Date;
                parameters.Add(p);
            }
            DateTime edate;
            if (enddate != null && DateTime.TryParse(enddate.Trim(), out edate))
            {
                strSql.Append(" and c.Company_AddTime<@enddate ");
                SqlParameter p = new SqlParameter("@enddate", SqlDbType.DateTime);
                // The end bound is midnight of the following day and uses a strict less-than. A
                // company added late in the evening of the end day still matches, while one added
                // at midnight after it does not.
                p.Value = edate.Date.AddDays(1);
                parameters.Add(p);
            }
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据时间和结构查询该客户数据
        /// </summary>
        public DataSet GetCompinfoByUser(string title, int userid, string stardate, string enddate)
        {
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Unlike FindByInfo, this query has no join with ES_ManageUser and no Company_Delflag
            // filter, so rows with any Delflag value are returned.
            strSql.Append("select Company_ID,Company_Name,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,ManageUser_ID,Company_Scanning,Company_Notes,Company_Type,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_verifyType,Company_verifyNameID,Company_verifyDate,Company_EditApplyCount,Company_EditApplyDate,Company_Reorder ");
            strSql.Append(" FROM ES_Company ");
            // The user filter is always applied, so a userid of 0 matches only rows whose
            // ManageUser_ID is 0 rather than meaning all users.
            strSql.Append(" where ManageUser_ID=@ManageUser_ID ");
            SqlParameter puser = new SqlParameter("@ManageUser_ID", SqlDbType.Int,4);
            puser.Value = userid;
            parameters.Add(puser);
            if (title != null && title.Trim() != "")
            {
                // The name filter is optional and works as in FindByInfo: the trimmed text is
                // wrapped in % for a substring LIKE.
                strSql.Append(" and Company_Name like @Company_Name ");
                SqlParameter p = new SqlParameter("@Company_Name", SqlDbType.NVarChar,200);
                p.Value = "%" + title.Trim() + "%";
                parameters.Add(p);
            }
            DateTime sdate;
            // The date bounds follow FindByInfo: an unparseable or null value is skipped, the
            // start becomes midnight inclusive, and the end becomes next-day midnight exclusive.
            if (stardate != null && DateTime.TryParse(stardate.Trim(), out sdate))
            {
                strSql.Append(" and Company_AddTime>=@stardate ");
                SqlParameter p = new SqlParameter("@stardate", SqlDbType.DateTime);
                p.Value = sdate.Date;
                parameters.Add(p);
            }
            DateTime edate;
            if (enddate != null && DateTime.TryParse(enddate.Trim(), out edate))
            {
                strSql.Append(" and Company_AddTime<@enddate ");
                SqlParameter p = new SqlParameter("@enddate", SqlDbType.DateTime);
                p.Value = edate.Date.AddDays(1);
                parameters.Add(p);
            }
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 判断公司名称是否存在
        /// </summary>
        public DataSet CheckExitByName(string name)
        {
            // This overload returns every row, across all users and Delflag values, whose name
            // matches exactly. The table is empty when the name is unused.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Company_ID,Company_Name,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,ManageUser_ID,Company_Scanning,Company_Notes,Company_Type,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_verifyType,Company_verifyNameID,Company_verifyDate,Company_EditApplyCount,Company_EditApplyDate,Company_Reorder ");
            strSql.Append(" FROM ES_Company ");
            strSql.Append(" where Company_Name=@Company_Name ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Name", SqlDbType.NVarChar,200)			};
            parameters[0].Value = name;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据ID获取该信息
        /// </summary>
        public DataSet GetCompInfoById(int compid)
        {
            // Returns the matching row as a DataSet rather than a model, so a missing ID gives an
            // empty table instead of null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Company_ID,Company_Name,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,ManageUser_ID,Company_Scanning,Company_Notes,Company_Type,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_verifyType,Company_verifyNameID,Company_verifyDate,Company_EditApplyCount,Company_EditApplyDate,Company_Reorder ");
            strSql.Append(" FROM ES_Company ");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_ID", SqlDbType.Int,4)			};
            parameters[0].Value = compid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据-一审通过（按第二个参数：企业ID）
        /// </summary>
        public bool ReviewUpdateByid(oa_manage.Model.ES_Company model, int compid)
        {
            // Writes only the three verification columns and Company_EditApplyCount, taking the
            // values from the model. The row is chosen by compid and model.Company_ID is ignored,
            // so the model only needs those four fields set.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company set ");
            strSql.Append("Company_verifyType=@Company_verifyType,");
            strSql.Append("Company_verifyNameID=@Company_verifyNameID,");
            strSql.Append("Company_verifyDate=@Company_verifyDate,");
            strSql.Append("Company_EditApplyCount=@Company_EditApplyCount");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_verifyType", SqlDbType.Int,4),
					new SqlParameter("@Company_verifyNameID", SqlDbType.Int,4),
					new SqlParameter("@Company_verifyDate", SqlDbType.DateTime),
					new SqlParameter("@Company_EditApplyCount", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_verifyType;
            parameters[1].Value = model.Company_verifyNameID;
            parameters[2].Value = model.Company_verifyDate;
            parameters[3].Value = model.Company_EditApplyCount;
            parameters[4].Value = compid;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // False means no row has the given compid.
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
        /// 更新一条数据-一审通过-后台处理
        /// </summary>
        public bool ReviewUpdateInfo(oa_manage.Model.ES_Company model)
        {
            // Saves the reviewable business fields, the delete flag and the verification type for
            // model.Company_ID. ManageUser_ID, the verifier, verify date, edit-apply fields and
            // Company_Reorder keep their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company set ");
            strSql.Append("Company_Name=@Company_Name,");
            strSql.Append("Company_Legal=@Company_Legal,");
            strSql.Append("Company_Address=@Company_Address,");
            strSql.Append("Company_Establish=@Company_Establish,");
            strSql.Append("Company_Notes=@Company_Notes,");
            strSql.Append("Company_RegCapital=@Company_RegCapital,");
            strSql.Append("Company_RegNum=@Company_RegNum,");
            strSql.Append("Company_Scanning=@Company_Scanning,");
            strSql.Append("Company_AddTime=@Company_AddTime,");
            strSql.Append("Company_Delflag=@Company_Delflag,");
            strSql.Append("Company_verifyType=@Company_verifyType,");
            strSql.Append("Company_Type=@Company_Type,");
            strSql.Append("Company_Delivery_Name=@Company_Delivery_Name,");
            strSql.Append("Company_Delivery_Tel=@Company_Delivery_Tel,");
            strSql.Append("Company_Delivery_Phone=@Company_Delivery_Phone,");
            strSql.Append("Company_Delivery_Address=@Company_Delivery_Address");
            strSql.Append(" where Company_ID=@Company_ID ");
            // Seventeen positional parameters: the 16 SET columns in the order of the SQL text,
            // then Company_ID at index 16 for the where clause.
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Legal", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Establish", SqlDbType.DateTime),
					new SqlParameter("@Company_Notes", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_RegCapital", SqlDbType.Decimal,9),
					new SqlParameter("@Company_RegNum", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_AddTime", SqlDbType.DateTime),
					new SqlParameter("@Company_Delflag", SqlDbType.Int,4),
					new SqlParameter("@Company_verifyType", SqlDbType.Int,4),
					new SqlParameter("@Company_Type", SqlDbType.Int,4),
					new SqlParameter("@Company_Delivery_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Company_Delivery_Tel", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Delivery_Phone", SqlDbType.VarChar,50),
					new SqlParameter("@Company_Delivery_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_Name;
            parameters[1].Value = model.Company_Legal;
            parameters[2].Value = model.Company_Address;
            parameters[3].Value = model.Company_Establish;
            parameters[4].Value = model.Company_Notes;
            parameters[5].Value = model.Company_RegCapital;
            parameters[6].Value = model.Company_RegNum;
            parameters[7].Value = model.Company_Scanning;
            parameters[8].Value = model.Company_AddTime;
            parameters[9].Value = model.Company_Delflag;
            parameters[10].Value = model.Company_verifyType;
            parameters[11].Value = model.Company_Type;
            parameters[12].Value = model.Company_Delivery_Name;
            parameters[13].Value = model.Company_Delivery_Tel;
            parameters[14].Value = model.Company_Delivery_Phone;
            parameters[15].Value = model.Company_Delivery_Address;
            parameters[16].Value = model.Company_ID;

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
        /// 更新商标个数（排序号）
        /// </summary>
        public bool UpCompRecord(int record, int compid)
        {
            // Stores record in Company_Reorder for one company. No other column changes, and the
            // method returns false if compid matches no row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company set ");
            strSql.Append("Company_Reorder=@Company_Reorder");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Reorder", SqlDbType.Int,4),
					new SqlParameter("@Company_ID", SqlDbType.Int,4)};
            parameters[0].Value = record;
            parameters[1].Value = compid;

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
        #endregion  BasicMethod
    }
}
