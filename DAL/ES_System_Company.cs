/*
 * Reads and writes rows of the ES_System_Company table as oa_manage.Model.ES_System_Company
 * objects through DbHelperSQL. The single-row operations bind values as typed SqlParameters. The
 * list, count, paging and bulk-delete methods put caller-supplied SQL fragments into the command
 * text, all against this one table with no joins. GetModel sends its single row through
 * DataRowToModel, which also accepts rows from the list and paging results because they carry the
 * same column names. Add, Update, DataRowToModel and the select lists all go over the same
 * seventeen data columns, so a new column must be added to each of them. No state is kept between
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
    /// 数据访问类:ES_System_Company
    /// </summary>
    public class ES_System_Company
    {
        public ES_System_Company()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("Company_ID", "ES_System_Company");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Company_ID)
        {
            // count(1) gives the number of rows with this ID, and DbHelperSQL.Exists turns it into
            // the bool that is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_System_Company");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(oa_manage.Model.ES_System_Company model)
        {
            // Company_ID is not in the column list, so the database supplies it. Unlike
            // ES_SpeedReg.Add, this method does not read the new ID back; it reports only success
            // as a bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_System_Company(");
            strSql.Append("Company_Name,Company_AbridgeName,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,Company_Scanning,Company_Notes,Company_GeneralTaxpayer,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_ManageUser_ID)");
            strSql.Append(" values (");
            strSql.Append("@Company_Name,@Company_AbridgeName,@Company_Address,@Company_Legal,@Company_RegCapital,@Company_Establish,@Company_RegNum,@Company_Scanning,@Company_Notes,@Company_GeneralTaxpayer,@Company_AddTime,@Company_Delflag,@Company_Delivery_Name,@Company_Delivery_Tel,@Company_Delivery_Phone,@Company_Delivery_Address,@Company_ManageUser_ID)");
            // The values are set by position, so this array's order must match the indexes below:
            // parameters[4] is RegCapital, parameters[10] is AddTime, parameters[16] is
            // ManageUser_ID. The DateTime parameters have no size, and the NVarChar sizes cap how
            // many characters are sent.
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Name", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_AbridgeName", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Legal", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_RegCapital", SqlDbType.Decimal,9),
					new SqlParameter("@Company_Establish", SqlDbType.DateTime),
					new SqlParameter("@Company_RegNum", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Notes", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_GeneralTaxpayer", SqlDbType.Int,4),
					new SqlParameter("@Company_AddTime", SqlDbType.DateTime),
					new SqlParameter("@Company_Delflag", SqlDbType.Int,4),
					new SqlParameter("@Company_Delivery_Name", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Delivery_Tel", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Delivery_Phone", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Delivery_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_ManageUser_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_Name;
            parameters[1].Value = model.Company_AbridgeName;
            parameters[2].Value = model.Company_Address;
            parameters[3].Value = model.Company_Legal;
            parameters[4].Value = model.Company_RegCapital;
            // Company_Establish and Company_AddTime are written exactly as the model holds them.
            // Nothing here stamps the current time, so the caller sets AddTime.
            parameters[5].Value = model.Company_Establish;
            parameters[6].Value = model.Company_RegNum;
            parameters[7].Value = model.Company_Scanning;
            parameters[8].Value = model.Company_Notes;
            parameters[9].Value = model.Company_GeneralTaxpayer;
            parameters[10].Value = model.Company_AddTime;
            // Company_Delflag is taken from the model, so a new row gets whatever flag value the
            // caller set.
            parameters[11].Value = model.Company_Delflag;
            parameters[12].Value = model.Company_Delivery_Name;
            parameters[13].Value = model.Company_Delivery_Tel;
            parameters[14].Value = model.Company_Delivery_Phone;
            parameters[15].Value = model.Company_Delivery_Address;
            parameters[16].Value = model.Company_ManageUser_ID;

            // Returns true when the insert affected at least one row.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_System_Company model)
        {
            // All seventeen data columns are rewritten, including Company_AddTime and
            // Company_Delflag. Load the model first (for example with GetModel) and edit it, or
            // the stored values are replaced by whatever the model happens to hold.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_System_Company set ");
            strSql.Append("Company_Name=@Company_Name,");
            strSql.Append("Company_AbridgeName=@Company_AbridgeName,");
            strSql.Append("Company_Address=@Company_Address,");
            strSql.Append("Company_Legal=@Company_Legal,");
            strSql.Append("Company_RegCapital=@Company_RegCapital,");
            strSql.Append("Company_Establish=@Company_Establish,");
            strSql.Append("Company_RegNum=@Company_RegNum,");
            strSql.Append("Company_Scanning=@Company_Scanning,");
            strSql.Append("Company_Notes=@Company_Notes,");
            strSql.Append("Company_GeneralTaxpayer=@Company_GeneralTaxpayer,");
            strSql.Append("Company_AddTime=@Company_AddTime,");
            strSql.Append("Company_Delflag=@Company_Delflag,");
            strSql.Append("Company_Delivery_Name=@Company_Delivery_Name,");
            strSql.Append("Company_Delivery_Tel=@Company_Delivery_Tel,");
            strSql.Append("Company_Delivery_Phone=@Company_Delivery_Phone,");
            strSql.Append("Company_Delivery_Address=@Company_Delivery_Address,");
            strSql.Append("Company_ManageUser_ID=@Company_ManageUser_ID");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Name", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_AbridgeName", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Legal", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_RegCapital", SqlDbType.Decimal,9),
					new SqlParameter("@Company_Establish", SqlDbType.DateTime),
					new SqlParameter("@Company_RegNum", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_Notes", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_GeneralTaxpayer", SqlDbType.Int,4),
					new SqlParameter("@Company_AddTime", SqlDbType.DateTime),
					new SqlParameter("@Company_Delflag", SqlDbType.Int,4),
					new SqlParameter("@Company_Delivery_Name", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Delivery_Tel", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Delivery_Phone", SqlDbType.NVarChar,255),
					new SqlParameter("@Company_Delivery_Address", SqlDbType.NVarChar,2000),
					new SqlParameter("@Company_ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@Company_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Company_Name;
            parameters[1].Value = model.Company_AbridgeName;
            parameters[2].Value = model.Company_Address;
            parameters[3].Value = model.Company_Legal;
            parameters[4].Value = model.Company_RegCapital;
            parameters[5].Value = model.Company_Establish;
            parameters[6].Value = model.Company_RegNum;
            parameters[7].Value = model.Company_Scanning;
            parameters[8].Value = model.Company_Notes;
            parameters[9].Value = model.Company_GeneralTaxpayer;
            parameters[10].Value = model.Company_AddTime;
            parameters[11].Value = model.Company_Delflag;
            parameters[12].Value = model.Company_Delivery_Name;
            parameters[13].Value = model.Company_Delivery_Tel;
            parameters[14].Value = model.Company_Delivery_Phone;
            parameters[15].Value = model.Company_Delivery_Address;
            parameters[16].Value = model.Company_ManageUser_ID;
            // Company_ID is last in the array and feeds only the where clause, so the key is never
            // changed.
            parameters[17].Value = model.Company_ID;

            // An ID that matches no row updates nothing and returns false rather than throwing.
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
        public bool Delete(int Company_ID)
        {

            // Removes the row outright; whether a row existed is reported only through the
            // returned bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_System_Company ");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_ID;

            // Returns true only when a row with this Company_ID was deleted.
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
            // The ID list must be comma-separated integer literals: "4,9" becomes where Company_ID
            // in (4,9). An empty string gives in (), which SQL Server rejects.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_System_Company ");
            // The list is added as SQL text with no parameters, so its contents reach the server
            // exactly as passed.
            strSql.Append(" where Company_ID in (" + Company_IDlist + ")  ");
            // A result of true means at least one listed company was removed, not necessarily all
            // of them.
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
        public oa_manage.Model.ES_System_Company GetModel(int Company_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 caps the result at one row. The column list matches the columns DataRowToModel
            // reads.
            strSql.Append("select  top 1 Company_ID,Company_Name,Company_AbridgeName,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,Company_Scanning,Company_Notes,Company_GeneralTaxpayer,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_ManageUser_ID from ES_System_Company ");
            strSql.Append(" where Company_ID=@Company_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Company_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Tables[0] is read without a check. A missing ID returns null, so callers must test
            // for null before using the result.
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
        public oa_manage.Model.ES_System_Company DataRowToModel(DataRow row)
        {
            // Fields keep the model's defaults unless the column has data. A null row returns that
            // untouched model.
            oa_manage.Model.ES_System_Company model = new oa_manage.Model.ES_System_Company();
            if (row != null)
            {
                // A SQL NULL arrives as DBNull, whose ToString() is "", so the empty-string test
                // is what skips NULLs. A column missing from the row makes the indexer throw.
                if (row["Company_ID"] != null && row["Company_ID"].ToString() != "")
                {
                    model.Company_ID = int.Parse(row["Company_ID"].ToString());
                }
                // String columns skip the empty-string test, so a NULL name becomes "" rather than
                // null.
                if (row["Company_Name"] != null)
                {
                    model.Company_Name = row["Company_Name"].ToString();
                }
                if (row["Company_AbridgeName"] != null)
                {
                    model.Company_AbridgeName = row["Company_AbridgeName"].ToString();
                }
                if (row["Company_Address"] != null)
                {
                    model.Company_Address = row["Company_Address"].ToString();
                }
                if (row["Company_Legal"] != null)
                {
                    model.Company_Legal = row["Company_Legal"].ToString();
                }
                // RegCapital is written with decimal.ToString and read back with decimal.Parse
                // under the same current culture, so a stored 500000.00 comes back as 500000.00.
                if (row["Company_RegCapital"] != null && row["Company_RegCapital"].ToString() != "")
                {
                    model.Company_RegCapital = decimal.Parse(row["Company_RegCapital"].ToString());
                }
                // DateTime.ToString() with no format leaves out fractions of a second, so a time
                // of 10:15:30.750 parses back as 10:15:30.
                if (row["Company_Establish"] != null && row["Company_Establish"].ToString() != "")
                {
                    model.Company_Establish = DateTime.Parse(row["Company_Establish"].ToString());
                }
                if (row["Company_RegNum"] != null)
                {
                    model.Company_RegNum = row["Company_RegNum"].ToString();
                }
                if (row["Company_Scanning"] != null)
                {
                    model.Company_Scanning = row["Company_Scanning"].ToString();
                }
                if (row["Company_Notes"] != null)
                {
                    model.Company_Notes = row["Company_Notes"].ToString();
                }
                if (row["Company_GeneralTaxpayer"] != null && row["Company_GeneralTaxpayer"].ToString() != "")
                {
                    model.Company_GeneralTaxpayer = int.Parse(row["Company_GeneralTaxpayer"].ToString());
                }
                if (row["Company_AddTime"] != null && row["Company_AddTime"].ToString() != "")
                {
                    // AddTime makes the same text round trip as Company_Establish and loses its
                    // sub-second part in the same way.
                    model.Company_AddTime = DateTime.Parse(row["Company_AddTime"].ToString());
                }
                if (row["Company_Delflag"] != null && row["Company_Delflag"].ToString() != "")
                {
                    model.Company_Delflag = int.Parse(row["Company_Delflag"].ToString());
                }
                if (row["Company_Delivery_Name"] != null)
                {
                    model.Company_Delivery_Name = row["Company_Delivery_Name"].ToString();
                }
                if (row["Company_Delivery_Tel"] != null)
                {
                    model.Company_Delivery_Tel = row["Company_Delivery_Tel"].ToString();
                }
                if (row["Company_Delivery_Phone"] != null)
                {
                    model.Company_Delivery_Phone = row["Company_Delivery_Phone"].ToString();
                }
                if (row["Company_Delivery_Address"] != null)
                {
                    model.Company_Delivery_Address = row["Company_Delivery_Address"].ToString();
                }
                if (row["Company_ManageUser_ID"] != null && row["Company_ManageUser_ID"].ToString() != "")
                {
                    model.Company_ManageUser_ID = int.Parse(row["Company_ManageUser_ID"].ToString());
                }
            }
            return model;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Every stored column is listed, so the rows fit DataRowToModel.
            strSql.Append("select Company_ID,Company_Name,Company_AbridgeName,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,Company_Scanning,Company_Notes,Company_GeneralTaxpayer,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_ManageUser_ID ");
            strSql.Append(" FROM ES_System_Company ");
            // No filter on Company_Delflag is applied, so rows with any flag value come back
            // unless strWhere excludes them. strWhere is appended as written, a blank value means
            // no filter, and a null one throws at Trim.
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
            // A Top of 0 or less adds no top clause; Top=10 produces "select  top 10
            // Company_ID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Company_ID,Company_Name,Company_AbridgeName,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,Company_Scanning,Company_Notes,Company_GeneralTaxpayer,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_ManageUser_ID ");
            strSql.Append(" FROM ES_System_Company ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A blank filedOrder drops the order by here, leaving the row order to SQL Server. The
            // ES_SpeedReg version always appends order by.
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
            StringBuilder strSql = new StringBuilder();
            // This uses the same table and no alias, as GetList(string) does, so one strWhere can
            // produce both a list and its total count.
            strSql.Append("select count(1) FROM ES_System_Company ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null result from the helper is reported as a count of 0.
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
            StringBuilder strSql = new StringBuilder();
            // ROW_NUMBER numbers the filtered rows from 1 inside the derived table TT, and the
            // outer where keeps the rows from startIndex to endIndex inclusive. For page 2 with 20
            // rows per page, pass 21 and 40.
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with T., so give a bare column such as "Company_Name asc". A
            // blank value orders by Company_ID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.Company_ID desc");
            }
            // T.* returns all table columns plus the extra Row column. strWhere may use the alias
            // T.
            strSql.Append(")AS Row, T.*  from ES_System_Company T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Rows outside the range are dropped after numbering, so a range past the last row
            // returns an empty table.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 根据公司名称检查公司是否存在，返回同名公司的数量
        /// </summary>
        public int CheckExitByName(string name)
        {
            // Counts rows whose Company_Name equals the given name exactly. A result above 0 means
            // the name is already used, and 2 or more means duplicates already exist. Whether case
            // matters depends on the column's collation in SQL Server.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_System_Company");
            strSql.Append(" where Company_Name=@Company_Name ");
            SqlParameter[] parameters = {
					new SqlParameter("@Company_Name", SqlDbType.NVarChar,255)			};
            parameters[0].Value = name;
            // A null result from the helper is reported as 0, the same as "no company with this
            // name".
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
        /// 根据条件获得单位联系人信息
        /// </summary>
        public DataSet GetListByid(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The table, column list and where handling are the same as in GetList(string), so
            // both return the same rows for the same condition.
            strSql.Append("select Company_ID,Company_Name,Company_AbridgeName,Company_Address,Company_Legal,Company_RegCapital,Company_Establish,Company_RegNum,Company_Scanning,Company_Notes,Company_GeneralTaxpayer,Company_AddTime,Company_Delflag,Company_Delivery_Name,Company_Delivery_Tel,Company_Delivery_Phone,Company_Delivery_Address,Company_ManageUser_ID ");
            strSql.Append(" FROM ES_System_Company ");
            // A blank strWhere returns every company, and a null one throws NullReferenceException
            // at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  ExtensionMethod
    }
}
