/*
 * Reads and writes rows of the ES_Company_Reginfo table on SQL Server. Each method builds one SQL
 * statement in a StringBuilder, binds values as SqlParameter objects or splices in caller text,
 * and hands the statement to the static DbHelperSQL helper. Depending on the method it returns a
 * DataSet, a model, a count, or a bool that is true when DbHelperSQL.ExecuteSql reports more than
 * zero rows. Insert and full update copy the oa_manage.Model.ES_Company_Reginfo model to the table
 * column by column in one fixed order, and DataRowToModel turns a row back into a model. Most
 * joined list queries keep only rows with ES_Reginfo_Delfag=1 and treat a sentinel argument (0, 2,
 * 3, 4 or 10, depending on the method) as "no filter". Several updates match on
 * ES_Reginfo_SerialNum instead of the ID, so they change every row that shares that serial number.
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
    /// 数据访问类:ES_Company_Reginfo
    /// </summary>
    public class ES_Company_Reginfo
    {
        /// <summary>
        /// The class has no fields. Every method builds its own StringBuilder and parameter array,
        /// so instances carry no state between calls and any instance can serve any call.
        /// </summary>
        public ES_Company_Reginfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_Reginfo_ID)
        {
            // Builds a count(1) query keyed by ES_Reginfo_ID and passes it with one Int parameter
            // to DbHelperSQL.Exists. The method returns whatever that helper returns for the
            // count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Company_Reginfo");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)			};
            // The ID is bound as a parameter rather than concatenated, so the SQL text stays the
            // same for every ID.
            parameters[0].Value = ES_Reginfo_ID;

            // The method returns the helper's answer unchanged. How a count of 0 versus 1 or more
            // maps to the bool is decided inside DbHelperSQL.Exists.
            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Company_Reginfo model)
        {
            // Inserts one row from the model and returns the identity value produced by the
            // insert. ES_Reginfo_ID is absent from both the column list and the parameter list, so
            // the database assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Company_Reginfo(");
            // These 41 columns and the 41 placeholders on the values line below must stay in the
            // same order. SQL Server pairs them by position, so a column added here without its
            // placeholder in the same spot shifts every later value into the wrong column.
            strSql.Append("ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_Type,ES_Reginfo_RegType,ES_Reginfo_SoftName,ES_Reginfo_ProductionName,ES_Reginfo_ProductionType,ES_Reginfo_Version,ES_Reginfo_SerialNum,ES_Reginfo_WorkingDate,ES_Reginfo_GovPrice,ES_Reginfo_GovBill,ES_Reginfo_SubDate,ES_Reginfo_CerDate,ES_Reginfo_Delfag,ES_Reginfo_Review,ES_Reginfo_ReviewID,ES_Reginfo_ReviewDate,ES_Reginfo_Remark,ES_Reginfo_Acceptance_Scanning,ES_Reginfo_Invoice_Scanning,ES_Reginfo_Certificate_Scanning,ES_Reginfo_ManageUser_ID,ES_Reginfo_EnteringDate,ES_Reginfo_CertificateNo,ES_Reginfo_MoneyFlag,ES_Reginfo_ReviseUserID,ES_Reginfo_ReviseUserID_Date,ES_Reginfo_FillUserID,ES_Reginfo_SampleFile,ES_Reginfo_OffsetFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_ExpressFlag,ES_Reginfo_GetUserName,ES_Reginfo_GetPwd,ES_Reginfo_GetCerDate,ES_Reginfo_ShangBiaoCount,ES_Reginfo_ShangBiaoFile,ES_Reginfo_ShangBiaoRegNum,ES_Reginfo_FileType,ES_Reginfo_FileTypeRewFlag)");
            strSql.Append(" values (");
            strSql.Append("@ES_Payinfo_CustomID,@ES_Reginfo_CompName,@ES_Reginfo_Type,@ES_Reginfo_RegType,@ES_Reginfo_SoftName,@ES_Reginfo_ProductionName,@ES_Reginfo_ProductionType,@ES_Reginfo_Version,@ES_Reginfo_SerialNum,@ES_Reginfo_WorkingDate,@ES_Reginfo_GovPrice,@ES_Reginfo_GovBill,@ES_Reginfo_SubDate,@ES_Reginfo_CerDate,@ES_Reginfo_Delfag,@ES_Reginfo_Review,@ES_Reginfo_ReviewID,@ES_Reginfo_ReviewDate,@ES_Reginfo_Remark,@ES_Reginfo_Acceptance_Scanning,@ES_Reginfo_Invoice_Scanning,@ES_Reginfo_Certificate_Scanning,@ES_Reginfo_ManageUser_ID,@ES_Reginfo_EnteringDate,@ES_Reginfo_CertificateNo,@ES_Reginfo_MoneyFlag,@ES_Reginfo_ReviseUserID,@ES_Reginfo_ReviseUserID_Date,@ES_Reginfo_FillUserID,@ES_Reginfo_SampleFile,@ES_Reginfo_OffsetFlag,@ES_Reginfo_TestifyFlag,@ES_Reginfo_ExpressFlag,@ES_Reginfo_GetUserName,@ES_Reginfo_GetPwd,@ES_Reginfo_GetCerDate,@ES_Reginfo_ShangBiaoCount,@ES_Reginfo_ShangBiaoFile,@ES_Reginfo_ShangBiaoRegNum,@ES_Reginfo_FileType,@ES_Reginfo_FileTypeRewFlag)");
            // The batch appends select @@IDENTITY, so the single value that GetSingle reads is the
            // last identity generated in this session. If the table's insert fires a trigger that
            // inserts into another identity table, that other table's value would come back
            // instead.
            strSql.Append(";select @@IDENTITY");
            // The array index of each parameter is the index that the assignments below use. For
            // example, parameters[10] is the Decimal for ES_Reginfo_GovPrice and parameters[40] is
            // ES_Reginfo_FileTypeRewFlag. Reordering this list without reordering the assignments
            // puts model values into the wrong parameters.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_CustomID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_Type", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_RegType", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_SoftName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_ProductionName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_ProductionType", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_Version", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50),
					new SqlParameter("@ES_Reginfo_WorkingDate", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_GovPrice", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Reginfo_GovBill", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_SubDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_CerDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_Delfag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_Review", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ReviewID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_Acceptance_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_Invoice_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_Certificate_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_EnteringDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_CertificateNo", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_MoneyFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ReviseUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ReviseUserID_Date", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_FillUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_SampleFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_OffsetFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_TestifyFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ExpressFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_GetUserName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_GetPwd", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_GetCerDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_ShangBiaoCount", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ShangBiaoFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ShangBiaoRegNum", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_FileType", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_FileTypeRewFlag", SqlDbType.Int,4)};
            // The assignments run from parameters[0] to parameters[40], matching the declaration
            // order above. SqlClient binds by parameter name, but these lines find each parameter
            // only by array position.
            parameters[0].Value = model.ES_Payinfo_CustomID;
            parameters[1].Value = model.ES_Reginfo_CompName;
            parameters[2].Value = model.ES_Reginfo_Type;
            parameters[3].Value = model.ES_Reginfo_RegType;
            parameters[4].Value = model.ES_Reginfo_SoftName;
            parameters[5].Value = model.ES_Reginfo_ProductionName;
            parameters[6].Value = model.ES_Reginfo_ProductionType;
            parameters[7].Value = model.ES_Reginfo_Version;
            parameters[8].Value = model.ES_Reginfo_SerialNum;
            parameters[9].Value = model.ES_Reginfo_WorkingDate;
            // GovPrice is bound as SqlDbType.Decimal with size 9. The model's decimal value is
            // sent as-is, and precision and scale are left for the server and column to resolve.
            parameters[10].Value = model.ES_Reginfo_GovPrice;
            parameters[11].Value = model.ES_Reginfo_GovBill;
            // The DateTime fields (SubDate, CerDate, ReviewDate, EnteringDate, ReviseUserID_Date,
            // GetCerDate) are copied straight from the model. Whatever value the model holds for
            // an unset date is what gets inserted.
            parameters[12].Value = model.ES_Reginfo_SubDate;
            parameters[13].Value = model.ES_Reginfo_CerDate;
            parameters[14].Value = model.ES_Reginfo_Delfag;
            parameters[15].Value = model.ES_Reginfo_Review;
            parameters[16].Value = model.ES_Reginfo_ReviewID;
            parameters[17].Value = model.ES_Reginfo_ReviewDate;
            parameters[18].Value = model.ES_Reginfo_Remark;
            parameters[19].Value = model.ES_Reginfo_Acceptance_Scanning;
            parameters[20].Value = model.ES_Reginfo_Invoice_Scanning;
            parameters[21].Value = model.ES_Reginfo_Certificate_Scanning;
            parameters[22].Value = model.ES_Reginfo_ManageUser_ID;
            parameters[23].Value = model.ES_Reginfo_EnteringDate;
            parameters[24].Value = model.ES_Reginfo_CertificateNo;
            parameters[25].Value = model.ES_Reginfo_MoneyFlag;
            parameters[26].Value = model.ES_Reginfo_ReviseUserID;
            parameters[27].Value = model.ES_Reginfo_ReviseUserID_Date;
            parameters[28].Value = model.ES_Reginfo_FillUserID;
            parameters[29].Value = model.ES_Reginfo_SampleFile;
            parameters[30].Value = model.ES_Reginfo_OffsetFlag;
            parameters[31].Value = model.ES_Reginfo_TestifyFlag;
            parameters[32].Value = model.ES_Reginfo_ExpressFlag;
            parameters[33].Value = model.ES_Reginfo_GetUserName;
            parameters[34].Value = model.ES_Reginfo_GetPwd;
            parameters[35].Value = model.ES_Reginfo_GetCerDate;
            parameters[36].Value = model.ES_Reginfo_ShangBiaoCount;
            parameters[37].Value = model.ES_Reginfo_ShangBiaoFile;
            parameters[38].Value = model.ES_Reginfo_ShangBiaoRegNum;
            parameters[39].Value = model.ES_Reginfo_FileType;
            parameters[40].Value = model.ES_Reginfo_FileTypeRewFlag;

            // GetSingle runs the insert-plus-select batch and returns the first column of the
            // first row, which is the new identity value.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null result is reported as 0. Callers can treat 0 as "no ID obtained", because
            // identity values assigned by the database for this column are whatever the table
            // defines and are not assumed here.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // @@IDENTITY comes back as a numeric value, not an int, so Convert.ToInt32 is
                // needed. A plain cast of the boxed object to int would throw.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(oa_manage.Model.ES_Company_Reginfo model)
        {
            // Overwrites every data column of the row whose ES_Reginfo_ID equals
            // model.ES_Reginfo_ID with the model's values, including fields the caller may not
            // have loaded. Callers usually fetch the model with GetModel, change fields, then pass
            // it back so that untouched columns keep their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ");
            // The SET list covers the same 41 columns as Add, in the same order. Unlike UpdateByID
            // there is no conditional part, so an empty string in the model overwrites the stored
            // value.
            strSql.Append("ES_Payinfo_CustomID=@ES_Payinfo_CustomID,");
            strSql.Append("ES_Reginfo_CompName=@ES_Reginfo_CompName,");
            strSql.Append("ES_Reginfo_Type=@ES_Reginfo_Type,");
            strSql.Append("ES_Reginfo_RegType=@ES_Reginfo_RegType,");
            strSql.Append("ES_Reginfo_SoftName=@ES_Reginfo_SoftName,");
            strSql.Append("ES_Reginfo_ProductionName=@ES_Reginfo_ProductionName,");
            strSql.Append("ES_Reginfo_ProductionType=@ES_Reginfo_ProductionType,");
            strSql.Append("ES_Reginfo_Version=@ES_Reginfo_Version,");
            strSql.Append("ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum,");
            strSql.Append("ES_Reginfo_WorkingDate=@ES_Reginfo_WorkingDate,");
            strSql.Append("ES_Reginfo_GovPrice=@ES_Reginfo_GovPrice,");
            strSql.Append("ES_Reginfo_GovBill=@ES_Reginfo_GovBill,");
            strSql.Append("ES_Reginfo_SubDate=@ES_Reginfo_SubDate,");
            strSql.Append("ES_Reginfo_CerDate=@ES_Reginfo_CerDate,");
            strSql.Append("ES_Reginfo_Delfag=@ES_Reginfo_Delfag,");
            strSql.Append("ES_Reginfo_Review=@ES_Reginfo_Review,");
            strSql.Append("ES_Reginfo_ReviewID=@ES_Reginfo_ReviewID,");
            strSql.Append("ES_Reginfo_ReviewDate=@ES_Reginfo_ReviewDate,");
            strSql.Append("ES_Reginfo_Remark=@ES_Reginfo_Remark,");
            strSql.Append("ES_Reginfo_Acceptance_Scanning=@ES_Reginfo_Acceptance_Scanning,");
            strSql.Append("ES_Reginfo_Invoice_Scanning=@ES_Reginfo_Invoice_Scanning,");
            strSql.Append("ES_Reginfo_Certificate_Scanning=@ES_Reginfo_Certificate_Scanning,");
            strSql.Append("ES_Reginfo_ManageUser_ID=@ES_Reginfo_ManageUser_ID,");
            strSql.Append("ES_Reginfo_EnteringDate=@ES_Reginfo_EnteringDate,");
            strSql.Append("ES_Reginfo_CertificateNo=@ES_Reginfo_CertificateNo,");
            strSql.Append("ES_Reginfo_MoneyFlag=@ES_Reginfo_MoneyFlag,");
            strSql.Append("ES_Reginfo_ReviseUserID=@ES_Reginfo_ReviseUserID,");
            strSql.Append("ES_Reginfo_ReviseUserID_Date=@ES_Reginfo_ReviseUserID_Date,");
            strSql.Append("ES_Reginfo_FillUserID=@ES_Reginfo_FillUserID,");
            strSql.Append("ES_Reginfo_SampleFile=@ES_Reginfo_SampleFile,");
            strSql.Append("ES_Reginfo_OffsetFlag=@ES_Reginfo_OffsetFlag,");
            strSql.Append("ES_Reginfo_TestifyFlag=@ES_Reginfo_TestifyFlag,");
            strSql.Append("ES_Reginfo_ExpressFlag=@ES_Reginfo_ExpressFlag,");
            strSql.Append("ES_Reginfo_GetUserName=@ES_Reginfo_GetUserName,");
            strSql.Append("ES_Reginfo_GetPwd=@ES_Reginfo_GetPwd,");
            strSql.Append("ES_Reginfo_GetCerDate=@ES_Reginfo_GetCerDate,");
            strSql.Append("ES_Reginfo_ShangBiaoCount=@ES_Reginfo_ShangBiaoCount,");
            strSql.Append("ES_Reginfo_ShangBiaoFile=@ES_Reginfo_ShangBiaoFile,");
            strSql.Append("ES_Reginfo_ShangBiaoRegNum=@ES_Reginfo_ShangBiaoRegNum,");
            strSql.Append("ES_Reginfo_FileType=@ES_Reginfo_FileType,");
            // This is the last assignment and has no trailing comma. Any column appended after it
            // needs a comma added here first, or the statement fails to parse.
            strSql.Append("ES_Reginfo_FileTypeRewFlag=@ES_Reginfo_FileTypeRewFlag");
            // The WHERE clause uses the one parameter that Add never sends. It sits at index 41,
            // the end of the array below.
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            // The array holds the 41 insert parameters in the same order as Add, plus
            // @ES_Reginfo_ID at index 41. The two lists are copies and must be edited together.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_CustomID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_Type", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_RegType", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_SoftName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_ProductionName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_ProductionType", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_Version", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50),
					new SqlParameter("@ES_Reginfo_WorkingDate", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_GovPrice", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Reginfo_GovBill", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_SubDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_CerDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_Delfag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_Review", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ReviewID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_Acceptance_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_Invoice_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_Certificate_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ManageUser_ID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_EnteringDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_CertificateNo", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_MoneyFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ReviseUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ReviseUserID_Date", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_FillUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_SampleFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_OffsetFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_TestifyFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ExpressFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_GetUserName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_GetPwd", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_GetCerDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_ShangBiaoCount", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ShangBiaoFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ShangBiaoRegNum", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_FileType", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_FileTypeRewFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Payinfo_CustomID;
            parameters[1].Value = model.ES_Reginfo_CompName;
            parameters[2].Value = model.ES_Reginfo_Type;
            parameters[3].Value = model.ES_Reginfo_RegType;
            parameters[4].Value = model.ES_Reginfo_SoftName;
            parameters[5].Value = model.ES_Reginfo_ProductionName;
            parameters[6].Value = model.ES_Reginfo_ProductionType;
            parameters[7].Value = model.ES_Reginfo_Version;
            parameters[8].Value = model.ES_Reginfo_SerialNum;
            parameters[9].Value = model.ES_Reginfo_WorkingDate;
            parameters[10].Value = model.ES_Reginfo_GovPrice;
            parameters[11].Value = model.ES_Reginfo_GovBill;
            parameters[12].Value = model.ES_Reginfo_SubDate;
            parameters[13].Value = model.ES_Reginfo_CerDate;
            parameters[14].Value = model.ES_Reginfo_Delfag;
            parameters[15].Value = model.ES_Reginfo_Review;
            parameters[16].Value = model.ES_Reginfo_ReviewID;
            parameters[17].Value = model.ES_Reginfo_ReviewDate;
            parameters[18].Value = model.ES_Reginfo_Remark;
            parameters[19].Value = model.ES_Reginfo_Acceptance_Scanning;
            parameters[20].Value = model.ES_Reginfo_Invoice_Scanning;
            parameters[21].Value = model.ES_Reginfo_Certificate_Scanning;
            parameters[22].Value = model.ES_Reginfo_ManageUser_ID;
            parameters[23].Value = model.ES_Reginfo_EnteringDate;
            parameters[24].Value = model.ES_Reginfo_CertificateNo;
            parameters[25].Value = model.ES_Reginfo_MoneyFlag;
            parameters[26].Value = model.ES_Reginfo_ReviseUserID;
            parameters[27].Value = model.ES_Reginfo_ReviseUserID_Date;
            parameters[28].Value = model.ES_Reginfo_FillUserID;
            parameters[29].Value = model.ES_Reginfo_SampleFile;
            parameters[30].Value = model.ES_Reginfo_OffsetFlag;
            parameters[31].Value = model.ES_Reginfo_TestifyFlag;
            parameters[32].Value = model.ES_Reginfo_ExpressFlag;
            parameters[33].Value = model.ES_Reginfo_GetUserName;
            parameters[34].Value = model.ES_Reginfo_GetPwd;
            parameters[35].Value = model.ES_Reginfo_GetCerDate;
            parameters[36].Value = model.ES_Reginfo_ShangBiaoCount;
            parameters[37].Value = model.ES_Reginfo_ShangBiaoFile;
            parameters[38].Value = model.ES_Reginfo_ShangBiaoRegNum;
            parameters[39].Value = model.ES_Reginfo_FileType;
            parameters[40].Value = model.ES_Reginfo_FileTypeRewFlag;
            // The row is chosen by the model's own ID. A model built with new and never loaded
            // carries the default ID, so it matches nothing unless a row has that ID.
            parameters[41].Value = model.ES_Reginfo_ID;

            // ExecuteSql reports affected rows. An ID that matches no row gives 0 and the method
            // returns false without raising an error.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ES_Reginfo_ID)
        {

            // Physically deletes one row by ID. This is separate from the ES_Reginfo_Delfag flag,
            // which the list queries filter on.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Company_Reginfo ");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Reginfo_ID;

            // Returns true only if a row was removed, so deleting an ID that is already gone
            // returns false.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string ES_Reginfo_IDlist)
        {
            // Deletes every row whose ID appears in ES_Reginfo_IDlist. The argument is placed
            // verbatim inside "in (...)" with no parameters, so it must be a comma-separated list
            // of integer IDs such as "3,7,12", and at least one ID is needed for the statement to
            // parse.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Company_Reginfo ");
            strSql.Append(" where ES_Reginfo_ID in (" + ES_Reginfo_IDlist + ")  ");
            // This overload of ExecuteSql takes no parameters because the ID list is already part
            // of the text. The result is true when at least one of the listed IDs existed.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Company_Reginfo GetModel(int ES_Reginfo_ID)
        {

            // Loads one full row by ID and maps it to a model through DataRowToModel. There is no
            // ES_Reginfo_Delfag filter, so rows with any flag value are returned.
            StringBuilder strSql = new StringBuilder();
            // The column list here must contain every column that DataRowToModel reads by name.
            // Dropping one makes row["..."] throw, because the DataTable would lack that column.
            strSql.Append("select  top 1 ES_Reginfo_ID,ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_Type,ES_Reginfo_RegType,ES_Reginfo_SoftName,ES_Reginfo_ProductionName,ES_Reginfo_ProductionType,ES_Reginfo_Version,ES_Reginfo_SerialNum,ES_Reginfo_WorkingDate,ES_Reginfo_GovPrice,ES_Reginfo_GovBill,ES_Reginfo_SubDate,ES_Reginfo_CerDate,ES_Reginfo_Delfag,ES_Reginfo_Review,ES_Reginfo_ReviewID,ES_Reginfo_ReviewDate,ES_Reginfo_Remark,ES_Reginfo_Acceptance_Scanning,ES_Reginfo_Invoice_Scanning,ES_Reginfo_Certificate_Scanning,ES_Reginfo_ManageUser_ID,ES_Reginfo_EnteringDate,ES_Reginfo_CertificateNo,ES_Reginfo_MoneyFlag,ES_Reginfo_ReviseUserID,ES_Reginfo_ReviseUserID_Date,ES_Reginfo_FillUserID,ES_Reginfo_SampleFile,ES_Reginfo_OffsetFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_ExpressFlag,ES_Reginfo_GetUserName,ES_Reginfo_GetPwd,ES_Reginfo_GetCerDate,ES_Reginfo_ShangBiaoCount,ES_Reginfo_ShangBiaoFile,ES_Reginfo_ShangBiaoRegNum,ES_Reginfo_FileType,ES_Reginfo_FileTypeRewFlag from ES_Company_Reginfo ");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Reginfo_ID;

            // The query always returns a DataSet with one table. An unknown ID gives a table with
            // zero rows rather than a null DataSet, which the next check relies on.
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is mapped; top 1 in the SQL already limits the result to one row.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                // Null is the "not found" signal. Callers must check for it before reading fields.
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Company_Reginfo DataRowToModel(DataRow row)
        {
            // Copies each column of a DataRow into a new model, skipping columns whose value is
            // database NULL so that the model keeps its default for them. The row must contain all
            // 42 named columns; a row from GetModelByid, which omits ES_Reginfo_GetUserName and
            // ES_Reginfo_GetPwd, would throw here.
            oa_manage.Model.ES_Company_Reginfo model = new oa_manage.Model.ES_Company_Reginfo();
            // A null row is not an error: the caller gets an empty model with every field at its
            // default, not null.
            if (row != null)
            {
                // A DataRow indexer never returns C# null for an existing column; database NULL
                // comes back as DBNull.Value, whose ToString() is the empty string. So the != ""
                // test is what actually skips NULLs here, and the null test only guards the form.
                if (row["ES_Reginfo_ID"] != null && row["ES_Reginfo_ID"].ToString() != "")
                {
                    // Numbers go through ToString() and int.Parse. An int column gives plain
                    // digits, for example 42 gives "42" and parses back to 42.
                    model.ES_Reginfo_ID = int.Parse(row["ES_Reginfo_ID"].ToString());
                }
                if (row["ES_Payinfo_CustomID"] != null && row["ES_Payinfo_CustomID"].ToString() != "")
                {
                    model.ES_Payinfo_CustomID = int.Parse(row["ES_Payinfo_CustomID"].ToString());
                }
                // String columns have only the null check, so a database NULL becomes "" in the
                // model instead of null. Code that later tests these fields with
                // string.IsNullOrEmpty (as UpdateByID does) treats NULL and "" alike.
                if (row["ES_Reginfo_CompName"] != null)
                {
                    model.ES_Reginfo_CompName = row["ES_Reginfo_CompName"].ToString();
                }
                if (row["ES_Reginfo_Type"] != null && row["ES_Reginfo_Type"].ToString() != "")
                {
                    model.ES_Reginfo_Type = int.Parse(row["ES_Reginfo_Type"].ToString());
                }
                if (row["ES_Reginfo_RegType"] != null && row["ES_Reginfo_RegType"].ToString() != "")
                {
                    model.ES_Reginfo_RegType = int.Parse(row["ES_Reginfo_RegType"].ToString());
                }
                if (row["ES_Reginfo_SoftName"] != null)
                {
                    model.ES_Reginfo_SoftName = row["ES_Reginfo_SoftName"].ToString();
                }
                if (row["ES_Reginfo_ProductionName"] != null)
                {
                    model.ES_Reginfo_ProductionName = row["ES_Reginfo_ProductionName"].ToString();
                }
                if (row["ES_Reginfo_ProductionType"] != null)
                {
                    model.ES_Reginfo_ProductionType = row["ES_Reginfo_ProductionType"].ToString();
                }
                if (row["ES_Reginfo_Version"] != null)
                {
                    model.ES_Reginfo_Version = row["ES_Reginfo_Version"].ToString();
                }
                if (row["ES_Reginfo_SerialNum"] != null)
                {
                    model.ES_Reginfo_SerialNum = row["ES_Reginfo_SerialNum"].ToString();
                }
                if (row["ES_Reginfo_WorkingDate"] != null && row["ES_Reginfo_WorkingDate"].ToString() != "")
                {
                    model.ES_Reginfo_WorkingDate = int.Parse(row["ES_Reginfo_WorkingDate"].ToString());
                }
                if (row["ES_Reginfo_GovPrice"] != null && row["ES_Reginfo_GovPrice"].ToString() != "")
                {
                    // decimal.Parse reads the text produced by ToString() under the current
                    // culture, so both steps use the same decimal separator and the value
                    // round-trips.
                    model.ES_Reginfo_GovPrice = decimal.Parse(row["ES_Reginfo_GovPrice"].ToString());
                }
                if (row["ES_Reginfo_GovBill"] != null)
                {
                    model.ES_Reginfo_GovBill = row["ES_Reginfo_GovBill"].ToString();
                }
                if (row["ES_Reginfo_SubDate"] != null && row["ES_Reginfo_SubDate"].ToString() != "")
                {
                    // Dates make the same round trip: the DateTime's ToString() text is parsed
                    // back with DateTime.Parse under the same culture, so date and time survive.
                    model.ES_Reginfo_SubDate = DateTime.Parse(row["ES_Reginfo_SubDate"].ToString());
                }
                if (row["ES_Reginfo_CerDate"] != null && row["ES_Reginfo_CerDate"].ToString() != "")
                {
                    model.ES_Reginfo_CerDate = DateTime.Parse(row["ES_Reginfo_CerDate"].ToString());
                }
                if (row["ES_Reginfo_Delfag"] != null && row["ES_Reginfo_Delfag"].ToString() != "")
                {
                    model.ES_Reginfo_Delfag = int.Parse(row["ES_Reginfo_Delfag"].ToString());
                }
                if (row["ES_Reginfo_Review"] != null && row["ES_Reginfo_Review"].ToString() != "")
                {
                    model.ES_Reginfo_Review = int.Parse(row["ES_Reginfo_Review"].ToString());
                }
                if (row["ES_Reginfo_ReviewID"] != null && row["ES_Reginfo_ReviewID"].ToString() != "")
                {
                    model.ES_Reginfo_ReviewID = int.Parse(row["ES_Reginfo_ReviewID"].ToString());
                }
                if (row["ES_Reginfo_ReviewDate"] != null && row["ES_Reginfo_ReviewDate"].ToString() != "")
                {
                    model.ES_Reginfo_ReviewDate = DateTime.Parse(row["ES_Reginfo_ReviewDate"].ToString());
                }
                if (row["ES_Reginfo_Remark"] != null)
                {
                    model.ES_Reginfo_Remark = row["ES_Reginfo_Remark"].ToString();
                }
                if (row["ES_Reginfo_Acceptance_Scanning"] != null)
                {
                    model.ES_Reginfo_Acceptance_Scanning = row["ES_Reginfo_Acceptance_Scanning"].ToString();
                }
                if (row["ES_Reginfo_Invoice_Scanning"] != null)
                {
                    model.ES_Reginfo_Invoice_Scanning = row["ES_Reginfo_Invoice_Scanning"].ToString();
                }
                if (row["ES_Reginfo_Certificate_Scanning"] != null)
                {
                    model.ES_Reginfo_Certificate_Scanning = row["ES_Reginfo_Certificate_Scanning"].ToString();
                }
                if (row["ES_Reginfo_ManageUser_ID"] != null && row["ES_Reginfo_ManageUser_ID"].ToString() != "")
                {
                    model.ES_Reginfo_ManageUser_ID = int.Parse(row["ES_Reginfo_ManageUser_ID"].ToString());
                }
                if (row["ES_Reginfo_EnteringDate"] != null && row["ES_Reginfo_EnteringDate"].ToString() != "")
                {
                    model.ES_Reginfo_EnteringDate = DateTime.Parse(row["ES_Reginfo_EnteringDate"].ToString());
                }
                if (row["ES_Reginfo_CertificateNo"] != null)
                {
                    model.ES_Reginfo_CertificateNo = row["ES_Reginfo_CertificateNo"].ToString();
                }
                if (row["ES_Reginfo_MoneyFlag"] != null && row["ES_Reginfo_MoneyFlag"].ToString() != "")
                {
                    model.ES_Reginfo_MoneyFlag = int.Parse(row["ES_Reginfo_MoneyFlag"].ToString());
                }
                if (row["ES_Reginfo_ReviseUserID"] != null && row["ES_Reginfo_ReviseUserID"].ToString() != "")
                {
                    model.ES_Reginfo_ReviseUserID = int.Parse(row["ES_Reginfo_ReviseUserID"].ToString());
                }
                if (row["ES_Reginfo_ReviseUserID_Date"] != null && row["ES_Reginfo_ReviseUserID_Date"].ToString() != "")
                {
                    model.ES_Reginfo_ReviseUserID_Date = DateTime.Parse(row["ES_Reginfo_ReviseUserID_Date"].ToString());
                }
                if (row["ES_Reginfo_FillUserID"] != null && row["ES_Reginfo_FillUserID"].ToString() != "")
                {
                    model.ES_Reginfo_FillUserID = int.Parse(row["ES_Reginfo_FillUserID"].ToString());
                }
                if (row["ES_Reginfo_SampleFile"] != null)
                {
                    model.ES_Reginfo_SampleFile = row["ES_Reginfo_SampleFile"].ToString();
                }
                if (row["ES_Reginfo_OffsetFlag"] != null && row["ES_Reginfo_OffsetFlag"].ToString() != "")
                {
                    model.ES_Reginfo_OffsetFlag = int.Parse(row["ES_Reginfo_OffsetFlag"].ToString());
                }
                if (row["ES_Reginfo_TestifyFlag"] != null && row["ES_Reginfo_TestifyFlag"].ToString() != "")
                {
                    model.ES_Reginfo_TestifyFlag = int.Parse(row["ES_Reginfo_TestifyFlag"].ToString());
                }
                if (row["ES_Reginfo_ExpressFlag"] != null && row["ES_Reginfo_ExpressFlag"].ToString() != "")
                {
                    model.ES_Reginfo_ExpressFlag = int.Parse(row["ES_Reginfo_ExpressFlag"].ToString());
                }
                if (row["ES_Reginfo_GetUserName"] != null)
                {
                    model.ES_Reginfo_GetUserName = row["ES_Reginfo_GetUserName"].ToString();
                }
                if (row["ES_Reginfo_GetPwd"] != null)
                {
                    model.ES_Reginfo_GetPwd = row["ES_Reginfo_GetPwd"].ToString();
                }
                if (row["ES_Reginfo_GetCerDate"] != null && row["ES_Reginfo_GetCerDate"].ToString() != "")
                {
                    model.ES_Reginfo_GetCerDate = DateTime.Parse(row["ES_Reginfo_GetCerDate"].ToString());
                }
                if (row["ES_Reginfo_ShangBiaoCount"] != null)
                {
                    model.ES_Reginfo_ShangBiaoCount = row["ES_Reginfo_ShangBiaoCount"].ToString();
                }
                if (row["ES_Reginfo_ShangBiaoFile"] != null)
                {
                    model.ES_Reginfo_ShangBiaoFile = row["ES_Reginfo_ShangBiaoFile"].ToString();
                }
                if (row["ES_Reginfo_ShangBiaoRegNum"] != null)
                {
                    model.ES_Reginfo_ShangBiaoRegNum = row["ES_Reginfo_ShangBiaoRegNum"].ToString();
                }
                if (row["ES_Reginfo_FileType"] != null && row["ES_Reginfo_FileType"].ToString() != "")
                {
                    model.ES_Reginfo_FileType = int.Parse(row["ES_Reginfo_FileType"].ToString());
                }
                if (row["ES_Reginfo_FileTypeRewFlag"] != null && row["ES_Reginfo_FileTypeRewFlag"].ToString() != "")
                {
                    model.ES_Reginfo_FileTypeRewFlag = int.Parse(row["ES_Reginfo_FileTypeRewFlag"].ToString());
                }
            }
            // The model is returned even when some or all columns were NULL. Its fields then hold
            // the defaults of oa_manage.Model.ES_Company_Reginfo.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all 42 columns for rows matching a raw WHERE fragment. strWhere is appended
            // verbatim after " where ", so it must be a valid SQL condition on this table's
            // columns, such as "ES_Reginfo_Delfag=1".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_Reginfo_ID,ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_Type,ES_Reginfo_RegType,ES_Reginfo_SoftName,ES_Reginfo_ProductionName,ES_Reginfo_ProductionType,ES_Reginfo_Version,ES_Reginfo_SerialNum,ES_Reginfo_WorkingDate,ES_Reginfo_GovPrice,ES_Reginfo_GovBill,ES_Reginfo_SubDate,ES_Reginfo_CerDate,ES_Reginfo_Delfag,ES_Reginfo_Review,ES_Reginfo_ReviewID,ES_Reginfo_ReviewDate,ES_Reginfo_Remark,ES_Reginfo_Acceptance_Scanning,ES_Reginfo_Invoice_Scanning,ES_Reginfo_Certificate_Scanning,ES_Reginfo_ManageUser_ID,ES_Reginfo_EnteringDate,ES_Reginfo_CertificateNo,ES_Reginfo_MoneyFlag,ES_Reginfo_ReviseUserID,ES_Reginfo_ReviseUserID_Date,ES_Reginfo_FillUserID,ES_Reginfo_SampleFile,ES_Reginfo_OffsetFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_ExpressFlag,ES_Reginfo_GetUserName,ES_Reginfo_GetPwd,ES_Reginfo_GetCerDate,ES_Reginfo_ShangBiaoCount,ES_Reginfo_ShangBiaoFile,ES_Reginfo_ShangBiaoRegNum,ES_Reginfo_FileType,ES_Reginfo_FileTypeRewFlag ");
            strSql.Append(" FROM ES_Company_Reginfo ");
            // Trim() is called on strWhere, so callers must pass "" instead of null for "no
            // condition"; null throws NullReferenceException before any SQL is built.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // No ORDER BY is added, so row order is whatever SQL Server produces.
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Like GetList(strWhere), but with an optional row limit and a required sort. The
            // pieces are concatenated in the order select, top, columns, from, where, order by.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // Top is a row limit only when it is positive. Top=0 or a negative number omits TOP
            // and returns every matching row; for example Top=20 adds " top 20".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_Reginfo_ID,ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_Type,ES_Reginfo_RegType,ES_Reginfo_SoftName,ES_Reginfo_ProductionName,ES_Reginfo_ProductionType,ES_Reginfo_Version,ES_Reginfo_SerialNum,ES_Reginfo_WorkingDate,ES_Reginfo_GovPrice,ES_Reginfo_GovBill,ES_Reginfo_SubDate,ES_Reginfo_CerDate,ES_Reginfo_Delfag,ES_Reginfo_Review,ES_Reginfo_ReviewID,ES_Reginfo_ReviewDate,ES_Reginfo_Remark,ES_Reginfo_Acceptance_Scanning,ES_Reginfo_Invoice_Scanning,ES_Reginfo_Certificate_Scanning,ES_Reginfo_ManageUser_ID,ES_Reginfo_EnteringDate,ES_Reginfo_CertificateNo,ES_Reginfo_MoneyFlag,ES_Reginfo_ReviseUserID,ES_Reginfo_ReviseUserID_Date,ES_Reginfo_FillUserID,ES_Reginfo_SampleFile,ES_Reginfo_OffsetFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_ExpressFlag,ES_Reginfo_GetUserName,ES_Reginfo_GetPwd,ES_Reginfo_GetCerDate,ES_Reginfo_ShangBiaoCount,ES_Reginfo_ShangBiaoFile,ES_Reginfo_ShangBiaoRegNum,ES_Reginfo_FileType,ES_Reginfo_FileTypeRewFlag ");
            strSql.Append(" FROM ES_Company_Reginfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // " order by " is always appended, so filedOrder must be a non-empty sort list such as
            // "ES_Reginfo_ID desc". An empty string leaves a dangling ORDER BY that does not
            // parse.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts rows matching the same kind of raw WHERE fragment as GetList, usually to size
            // pages for GetListByPage. null is not accepted here either, because of the Trim()
            // call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Company_Reginfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null from GetSingle gives 0. Otherwise count(1) arrives as a boxed integer and
            // Convert.ToInt32 unboxes it.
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
            // Returns one page of rows by numbering the filtered rows with ROW_NUMBER() in a
            // derived table TT and keeping rows whose number lies between startIndex and endIndex,
            // both ends inclusive. Numbering starts at 1, so with 10 rows per page, page 2 is
            // startIndex=11 and endIndex=20.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby.Trim() throws on null, so "" is the way to ask for the default sort.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with "T.", so orderby must begin with a column of
                // ES_Company_Reginfo. For example "ES_Reginfo_SubDate desc" becomes "order by
                // T.ES_Reginfo_SubDate desc". A list of several columns gets the prefix only on
                // the first one.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // With no sort given, the newest IDs get the lowest row numbers, so page 1 shows
                // the highest IDs.
                strSql.Append("order by T.ES_Reginfo_ID desc");
            }
            // T.* returns every table column plus the computed Row column, so the result has one
            // more column than GetList.
            strSql.Append(")AS Row, T.*  from ES_Company_Reginfo T ");
            // The condition is applied inside the derived table before numbering, so Row counts
            // only matching rows and pages stay contiguous. Unqualified names resolve to T because
            // it is the only table.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // The indexes are formatted straight into the text. They are ints, so only numbers can
            // appear; if startIndex is greater than endIndex the page is empty.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 执行SQL获得数据列表
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs caller-supplied SQL text through DbHelperSQL.Query unchanged. Nothing from this
            // table is added or checked.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 根据用户ID，用户类型获取相关项目信息
        /// (userid为0时不限业务员，regtype为0时不限类型；与列表页分页SQL的条件相同)
        /// </summary>
        public DataSet GetListByUserIdType(int userid, int regtype)
        {
            // Lists non-deleted projects with the responsible user's name, optionally narrowed to
            // one user and one registration type. Each filter adds its SQL and its parameter
            // together, so the text and the list always agree.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_CerDate,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_Type,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_Version,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_GetCerDate,m.ManageUser_ChinaName ");
            // The comma join with the equality in WHERE acts as an inner join: projects whose
            // ES_Reginfo_ManageUser_ID has no row in ES_ManageUser are left out.
            strSql.Append(" from ES_Company_Reginfo c,ES_ManageUser m ");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID");
            List<SqlParameter> parameters = new List<SqlParameter>();
            // 0 is the "any user" sentinel. For example userid=5 and regtype=0 add only "and
            // m.ManageUser_ID=@userid" and a one-element parameter list.
            if (userid != 0)
            {
                strSql.Append(" and m.ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            if (regtype != 0)
            {
                strSql.Append(" and c.ES_Reginfo_Type=@regtype");
                SqlParameter p = new SqlParameter("@regtype", SqlDbType.Int, 4);
                p.Value = regtype;
                parameters.Add(p);
            }
            // Sorted by ID descending, so the most recently inserted projects come first.
            strSql.Append(" order by c.ES_Reginfo_ID desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据用户ID，公司ID获取相关项目信息
        /// (userid为0时不限业务员)
        /// </summary>
        public DataSet GetListByUserID(int userid, int compid)
        {
            // Lists non-deleted projects of one customer company, with the company name,
            // optionally narrowed to one user.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,co.Company_Name,c.ES_Reginfo_CerDate,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_Type,c.ES_Reginfo_GetCerDate ");
            strSql.Append(" from ES_Company_Reginfo c,ES_ManageUser m,ES_Company co ");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID");
            // The company filter is always applied. compid=0 is not a wildcard here; it matches
            // only a company whose Company_ID is 0.
            strSql.Append(" and co.Company_ID=@compid and co.Company_ID=c.ES_Payinfo_CustomID");
            List<SqlParameter> parameters = new List<SqlParameter>();
            SqlParameter pc = new SqlParameter("@compid", SqlDbType.Int, 4);
            pc.Value = compid;
            parameters.Add(pc);
            if (userid != 0)
            {
                strSql.Append(" and m.ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            strSql.Append(" order by c.ES_Reginfo_ID desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 获取未提交的(补办)软件项目信息
        /// (已有结款日期的项目，与财务列表页分页SQL的条件相同)
        /// </summary>
        public DataSet GetListsoftInfo()
        {
            // Lists non-deleted projects that have a payment record with a finish date, together
            // with the user name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,p.ES_Payinfo_FinishDate,m.ManageUser_ChinaName,c.ES_Reginfo_GetCerDate ");
            strSql.Append(" from ES_Company_Reginfo c,ES_Company_Payinfo p,ES_ManageUser m ");
            // p.ES_Payinfo_FinishDate!='' also excludes NULL finish dates, because a comparison
            // with NULL is never true. A project with several matching payinfo rows appears once
            // per row.
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ID=p.ES_Company_Reginfo_ID and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and p.ES_Payinfo_FinishDate!=''");
            // Most recent finish date first. The order follows the column's own type.
            strSql.Append(" order by p.ES_Payinfo_FinishDate desc");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据公司ID获取公司所有项目信息
        /// (调用者传入的是项目ID ES_Reginfo_ID，返回该项目一行)
        /// </summary>
        public DataSet GetCompInfoById(int compid)
        {
            // Returns all 42 columns of the row whose ES_Reginfo_ID equals the argument; the
            // parameter name compid does not change that. There is no ES_Reginfo_Delfag filter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_Reginfo_ID,ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_Type,ES_Reginfo_RegType,ES_Reginfo_SoftName,ES_Reginfo_ProductionName,ES_Reginfo_ProductionType,ES_Reginfo_Version,ES_Reginfo_SerialNum,ES_Reginfo_WorkingDate,ES_Reginfo_GovPrice,ES_Reginfo_GovBill,ES_Reginfo_SubDate,ES_Reginfo_CerDate,ES_Reginfo_Delfag,ES_Reginfo_Review,ES_Reginfo_ReviewID,ES_Reginfo_ReviewDate,ES_Reginfo_Remark,ES_Reginfo_Acceptance_Scanning,ES_Reginfo_Invoice_Scanning,ES_Reginfo_Certificate_Scanning,ES_Reginfo_ManageUser_ID,ES_Reginfo_EnteringDate,ES_Reginfo_CertificateNo,ES_Reginfo_MoneyFlag,ES_Reginfo_ReviseUserID,ES_Reginfo_ReviseUserID_Date,ES_Reginfo_FillUserID,ES_Reginfo_SampleFile,ES_Reginfo_OffsetFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_ExpressFlag,ES_Reginfo_GetUserName,ES_Reginfo_GetPwd,ES_Reginfo_GetCerDate,ES_Reginfo_ShangBiaoCount,ES_Reginfo_ShangBiaoFile,ES_Reginfo_ShangBiaoRegNum,ES_Reginfo_FileType,ES_Reginfo_FileTypeRewFlag ");
            strSql.Append(" FROM ES_Company_Reginfo ");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)			};
            // The argument is bound to @ES_Reginfo_ID, so the value passed must be a project ID.
            parameters[0].Value = compid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据流水号获取公司项目信息
        /// </summary>
        public DataSet GetCompInfoBySernum(string sernum)
        {
            // Returns every row, deleted or not, whose serial number equals sernum. If serial
            // numbers repeat, the DataSet holds more than one row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_Reginfo_ID,ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_Type,ES_Reginfo_RegType,ES_Reginfo_SoftName,ES_Reginfo_ProductionName,ES_Reginfo_ProductionType,ES_Reginfo_Version,ES_Reginfo_SerialNum,ES_Reginfo_WorkingDate,ES_Reginfo_GovPrice,ES_Reginfo_GovBill,ES_Reginfo_SubDate,ES_Reginfo_CerDate,ES_Reginfo_Delfag,ES_Reginfo_Review,ES_Reginfo_ReviewID,ES_Reginfo_ReviewDate,ES_Reginfo_Remark,ES_Reginfo_Acceptance_Scanning,ES_Reginfo_Invoice_Scanning,ES_Reginfo_Certificate_Scanning,ES_Reginfo_ManageUser_ID,ES_Reginfo_EnteringDate,ES_Reginfo_CertificateNo,ES_Reginfo_MoneyFlag,ES_Reginfo_ReviseUserID,ES_Reginfo_ReviseUserID_Date,ES_Reginfo_FillUserID,ES_Reginfo_SampleFile,ES_Reginfo_OffsetFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_ExpressFlag,ES_Reginfo_GetUserName,ES_Reginfo_GetPwd,ES_Reginfo_GetCerDate,ES_Reginfo_ShangBiaoCount,ES_Reginfo_ShangBiaoFile,ES_Reginfo_ShangBiaoRegNum,ES_Reginfo_FileType,ES_Reginfo_FileTypeRewFlag ");
            strSql.Append(" FROM ES_Company_Reginfo ");
            strSql.Append(" where ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50)			};
            // A null sernum is sent as SQL NULL. Because NULL = NULL is not true under standard
            // comparison, a null serial number returns an empty table instead of throwing.
            parameters[0].Value = (object)sernum ?? DBNull.Value;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据相关条件获取相关项目信息
        /// (已有结款日期的项目；rewinfo=3、payinfo=4、certype=2 表示全部；userid为0时不限业务员；日期按结款日期，起止都有时才筛选)
        /// </summary>
        public DataSet FindByInfo(string title, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate)
        {
            // Searches paid projects (those with a finish date) by company name, serial number,
            // user, review flag, money flag, TestifyFlag and a finish-date range. Each argument
            // left at its sentinel adds nothing to the WHERE clause.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,m.ManageUser_ChinaName,p.ES_Payinfo_FinishDate ");
            strSql.Append(" from ES_Company_Reginfo c,ES_ManageUser m,ES_Company_Payinfo p ");
            // The same finish-date condition as GetListsoftInfo, so only projects with a payinfo
            // row that has a finish date are searched.
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and c.ES_Reginfo_ID=p.ES_Company_Reginfo_ID and p.ES_Payinfo_FinishDate!=''");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (userid != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            // An empty title skips the name filter. Otherwise the value is wrapped as "%title%" in
            // the parameter, so a title of "abc" matches any company name containing "abc", and
            // the pattern never becomes part of the SQL text.
            if (!string.IsNullOrEmpty(title))
            {
                strSql.Append(" and c.ES_Reginfo_CompName like @title");
                SqlParameter p = new SqlParameter("@title", SqlDbType.NVarChar, 200);
                p.Value = "%" + title + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(liushui))
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@liushui");
                SqlParameter p = new SqlParameter("@liushui", SqlDbType.NVarChar, 50);
                p.Value = liushui;
                parameters.Add(p);
            }
            // rewinfo=3 means any review state; any other value, including 0, filters
            // ES_Reginfo_Review to exactly that value.
            if (rewinfo != 3)
            {
                strSql.Append(" and c.ES_Reginfo_Review=@rewinfo");
                SqlParameter p = new SqlParameter("@rewinfo", SqlDbType.Int, 4);
                p.Value = rewinfo;
                parameters.Add(p);
            }
            // payinfo=4 and certype=2 are this method's sentinels. FindByInfoInUser uses 10 for
            // certype, so callers must use the sentinel of the method they call.
            if (payinfo != 4)
            {
                strSql.Append(" and c.ES_Reginfo_MoneyFlag=@payinfo");
                SqlParameter p = new SqlParameter("@payinfo", SqlDbType.Int, 4);
                p.Value = payinfo;
                parameters.Add(p);
            }
            if (certype != 2)
            {
                strSql.Append(" and c.ES_Reginfo_TestifyFlag=@certype");
                SqlParameter p = new SqlParameter("@certype", SqlDbType.Int, 4);
                p.Value = certype;
                parameters.Add(p);
            }
            // The range applies only when both ends are given. A start date alone is ignored
            // rather than treated as open-ended.
            if (!string.IsNullOrEmpty(stardate) && !string.IsNullOrEmpty(enddate))
            {
                // Here the finish date is compared directly to the varchar parameters, without the
                // CONVERT(...,23) used in FinanceFindByInfo. How a time part or the text format
                // affects the bounds therefore depends on the column's type.
                strSql.Append(" and p.ES_Payinfo_FinishDate>=@stardate and p.ES_Payinfo_FinishDate<=@enddate");
                SqlParameter p1 = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p1.Value = stardate;
                parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p2.Value = enddate;
                parameters.Add(p2);
            }
            strSql.Append(" order by p.ES_Payinfo_FinishDate desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据相关条件获取相关项目信息
        /// (提交页：pagerole为用户可见的类型列表；rewinfo=3、feeflg=2、stateflag=10 表示全部；userid为0时不限业务员)
        /// </summary>
        public DataSet FindByInfoByTijiao(string title, string liushui, int userid, int rewinfo, int feeflg, int stateflag, string pagerole, string cerdate, string getcerdate)
        {
            // Search used by the submit page. It filters by a caller-built list of allowed
            // ES_Reginfo_Type values plus the optional name, serial, user, review, offset-flag,
            // TestifyFlag and exact-day certificate filters.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_Type,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,m.ManageUser_ChinaName,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_CerDate,c.ES_Reginfo_GetCerDate ");
            strSql.Append(" from ES_Company_Reginfo c,ES_ManageUser m ");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID");
            // pagerole is inserted verbatim inside "in (...)", so it must be a non-empty
            // comma-separated list of type IDs such as "1,2,5". It is not a parameter, so each
            // distinct list yields a different SQL text.
            strSql.Append(" and c.ES_Reginfo_Type in (" + pagerole + ")");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (userid != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(title))
            {
                strSql.Append(" and c.ES_Reginfo_CompName like @title");
                SqlParameter p = new SqlParameter("@title", SqlDbType.NVarChar, 200);
                p.Value = "%" + title + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(liushui))
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@liushui");
                SqlParameter p = new SqlParameter("@liushui", SqlDbType.NVarChar, 50);
                p.Value = liushui;
                parameters.Add(p);
            }
            if (rewinfo != 3)
            {
                strSql.Append(" and c.ES_Reginfo_Review=@rewinfo");
                SqlParameter p = new SqlParameter("@rewinfo", SqlDbType.Int, 4);
                p.Value = rewinfo;
                parameters.Add(p);
            }
            // feeflg filters ES_Reginfo_OffsetFlag, and 2 means any value.
            if (feeflg != 2)
            {
                strSql.Append(" and c.ES_Reginfo_OffsetFlag=@feeflg");
                SqlParameter p = new SqlParameter("@feeflg", SqlDbType.Int, 4);
                p.Value = feeflg;
                parameters.Add(p);
            }
            // stateflag filters ES_Reginfo_TestifyFlag with 10 as "any", unlike the 2 used by
            // FindByInfo. Values 2 through 9 are therefore real filters here.
            if (stateflag != 10)
            {
                strSql.Append(" and c.ES_Reginfo_TestifyFlag=@stateflag");
                SqlParameter p = new SqlParameter("@stateflag", SqlDbType.Int, 4);
                p.Value = stateflag;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(cerdate))
            {
                // Style 23 renders a date value as yyyy-mm-dd, so the time part is ignored and any
                // time on that day matches. The varchar parameter passes through CONVERT
                // unchanged, so the caller must send zero-padded yyyy-MM-dd text for the texts to
                // be equal.
                strSql.Append(" and (CONVERT(varchar(100), c.ES_Reginfo_CerDate, 23) = CONVERT(varchar(100), @cerdate, 23))");
                SqlParameter p = new SqlParameter("@cerdate", SqlDbType.VarChar, 50);
                p.Value = cerdate;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(getcerdate))
            {
                strSql.Append(" and (CONVERT(varchar(100), c.ES_Reginfo_GetCerDate, 23) = CONVERT(varchar(100), @getcerdate, 23))");
                SqlParameter p = new SqlParameter("@getcerdate", SqlDbType.VarChar, 50);
                p.Value = getcerdate;
                parameters.Add(p);
            }
            // Ordered by submission date, newest first, unlike the ID order used by
            // FindAllSoftByInfo.
            strSql.Append(" order by c.ES_Reginfo_SubDate desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据相关条件获取相关项目信息 (财务)
        /// (rewinfo=3、payinfo=4、certype=2 表示全部；userid为0时不限业务员；日期按结款日期，起止都有时才筛选)
        /// </summary>
        public DataSet FinanceFindByInfo(string title, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate)
        {
            // Finance version of FindByInfo. It adds the registration-content and speed names and
            // the price and profit columns, and compares finish dates by day.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,m.ManageUser_ChinaName,p.ES_Payinfo_FinishDate,t.ES_RegCont_Name,s.SpeedReg_Name,c.ES_Reginfo_GovPrice,p.ES_Reginfo_TotalPrice,p.ES_Payinfo_ProfitTotal,c.ES_Reginfo_GetCerDate ");
            strSql.Append(" from ES_Company_Reginfo c,ES_ManageUser m,ES_Company_Payinfo p,ES_RegCont t,ES_SpeedReg s ");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID and c.ES_Reginfo_ID=p.ES_Company_Reginfo_ID and p.ES_Payinfo_FinishDate!=''");
            // These are inner joins through WHERE: a project whose ES_Reginfo_RegType has no
            // ES_RegCont row, or whose ES_Reginfo_WorkingDate has no ES_SpeedReg row, is missing
            // from the result, even though it appears in FindByInfo.
            strSql.Append(" and t.ES_RegCont_ID=c.ES_Reginfo_RegType and s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (userid != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(title))
            {
                strSql.Append(" and c.ES_Reginfo_CompName like @title");
                SqlParameter p = new SqlParameter("@title", SqlDbType.NVarChar, 200);
                p.Value = "%" + title + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(liushui))
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@liushui");
                SqlParameter p = new SqlParameter("@liushui", SqlDbType.NVarChar, 50);
                p.Value = liushui;
                parameters.Add(p);
            }
            if (rewinfo != 3)
            {
                strSql.Append(" and c.ES_Reginfo_Review=@rewinfo");
                SqlParameter p = new SqlParameter("@rewinfo", SqlDbType.Int, 4);
                p.Value = rewinfo;
                parameters.Add(p);
            }
            if (payinfo != 4)
            {
                strSql.Append(" and c.ES_Reginfo_MoneyFlag=@payinfo");
                SqlParameter p = new SqlParameter("@payinfo", SqlDbType.Int, 4);
                p.Value = payinfo;
                parameters.Add(p);
            }
            if (certype != 2)
            {
                strSql.Append(" and c.ES_Reginfo_TestifyFlag=@certype");
                SqlParameter p = new SqlParameter("@certype", SqlDbType.Int, 4);
                p.Value = certype;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(stardate) && !string.IsNullOrEmpty(enddate))
            {
                // Both bounds are compared as yyyy-mm-dd text, so a finish date anywhere on the
                // end day is included. Text comparison orders correctly only when the parameters
                // use the same zero-padded yyyy-MM-dd form.
                strSql.Append(" and (CONVERT(varchar(100), p.ES_Payinfo_FinishDate, 23) >= CONVERT(varchar(100), @stardate, 23))");
                strSql.Append(" and (CONVERT(varchar(100), p.ES_Payinfo_FinishDate, 23) <= CONVERT(varchar(100), @enddate, 23))");
                SqlParameter p1 = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p1.Value = stardate;
                parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p2.Value = enddate;
                parameters.Add(p2);
            }
            strSql.Append(" order by p.ES_Payinfo_FinishDate desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据相关条件获取管理人员香相关项目信息 (财务)
        /// (条件同 FinanceFindByInfo，另返回开票单位与付款信息)
        /// </summary>
        public DataSet FinanceFindByReceiptInfo(string title, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate)
        {
            // Finance search that also returns invoicing and payment fields. It takes the same
            // filters and sentinels as FinanceFindByInfo but uses explicit joins.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,m.ManageUser_ChinaName,p.ES_Payinfo_FinishDate,p.ES_Reginfo_TotalPrice,p.ES_Reginfo_Make,p.ES_Payinfo_ProfitTotal,p.ES_Payinfo_Remark,sc.Company_Name ");
            strSql.Append(" from ES_Company_Reginfo c");
            // ES_ManageUser and ES_Company_Payinfo are inner joins, so a project needs both a
            // known user and a payinfo row to appear.
            strSql.Append(" inner join ES_ManageUser m on c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID");
            strSql.Append(" inner join ES_Company_Payinfo p on c.ES_Reginfo_ID=p.ES_Company_Reginfo_ID");
            // A left join keeps projects whose ES_Reginfo_Make matches no ES_System_Company row;
            // Company_Name is then NULL for them.
            strSql.Append(" left join ES_System_Company sc on sc.Company_ID=p.ES_Reginfo_Make");
            // Unlike FinanceFindByInfo there is no FinishDate!='' condition, so payinfo rows
            // without a finish date are included unless the date range is given.
            strSql.Append(" where c.ES_Reginfo_Delfag=1");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (userid != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(title))
            {
                strSql.Append(" and c.ES_Reginfo_CompName like @title");
                SqlParameter p = new SqlParameter("@title", SqlDbType.NVarChar, 200);
                p.Value = "%" + title + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(liushui))
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@liushui");
                SqlParameter p = new SqlParameter("@liushui", SqlDbType.NVarChar, 50);
                p.Value = liushui;
                parameters.Add(p);
            }
            if (rewinfo != 3)
            {
                strSql.Append(" and c.ES_Reginfo_Review=@rewinfo");
                SqlParameter p = new SqlParameter("@rewinfo", SqlDbType.Int, 4);
                p.Value = rewinfo;
                parameters.Add(p);
            }
            if (payinfo != 4)
            {
                strSql.Append(" and c.ES_Reginfo_MoneyFlag=@payinfo");
                SqlParameter p = new SqlParameter("@payinfo", SqlDbType.Int, 4);
                p.Value = payinfo;
                parameters.Add(p);
            }
            if (certype != 2)
            {
                strSql.Append(" and c.ES_Reginfo_TestifyFlag=@certype");
                SqlParameter p = new SqlParameter("@certype", SqlDbType.Int, 4);
                p.Value = certype;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(stardate) && !string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" and (CONVERT(varchar(100), p.ES_Payinfo_FinishDate, 23) >= CONVERT(varchar(100), @stardate, 23))");
                strSql.Append(" and (CONVERT(varchar(100), p.ES_Payinfo_FinishDate, 23) <= CONVERT(varchar(100), @enddate, 23))");
                SqlParameter p1 = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p1.Value = stardate;
                parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p2.Value = enddate;
                parameters.Add(p2);
            }
            strSql.Append(" order by p.ES_Payinfo_FinishDate desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据相关条件获取管理人员香相关项目信息
        /// (userid的项目；compid为0时不限代理公司；rewinfo=3、payinfo=4、certype=10 表示全部)
        /// </summary>
        public DataSet FindByInfoInUser(string title, string softname, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate, int compid, string cerdate, string getcerdate)
        {
            // Search limited to one user's non-deleted projects, with optional customer company,
            // name, software name, serial, flag and date filters. Dates are compared by
            // submission, certificate and certificate-collection day.
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_CerDate,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_Type,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_Version,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_GetCerDate");
            // A non-zero compid switches to a join with ES_Company and adds Company_Name as a 16th
            // column. With compid=0 the result has 15 columns, so code that reads columns by
            // position must handle both shapes.
            if (compid != 0)
            {
                strSql.Append(",co.Company_Name ");
                strSql.Append(" from ES_Company_Reginfo c,ES_Company co ");
                strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=@userid");
                strSql.Append(" and co.Company_ID=@compid and co.Company_ID=c.ES_Payinfo_CustomID");
                SqlParameter pc = new SqlParameter("@compid", SqlDbType.Int, 4);
                pc.Value = compid;
                parameters.Add(pc);
            }
            else
            {
                // Without a company the query reads only ES_Company_Reginfo, so no join can drop
                // rows.
                strSql.Append(" from ES_Company_Reginfo c ");
                strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=@userid");
            }
            // @userid is always added, after @compid when that exists. SqlClient binds parameters
            // by name, so their order in the list does not matter. userid=0 is not a wildcard
            // here.
            SqlParameter pu = new SqlParameter("@userid", SqlDbType.Int, 4);
            pu.Value = userid;
            parameters.Add(pu);
            if (!string.IsNullOrEmpty(title))
            {
                strSql.Append(" and c.ES_Reginfo_CompName like @title");
                SqlParameter p = new SqlParameter("@title", SqlDbType.NVarChar, 200);
                p.Value = "%" + title + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(softname))
            {
                strSql.Append(" and c.ES_Reginfo_SoftName like @softname");
                SqlParameter p = new SqlParameter("@softname", SqlDbType.NVarChar, 200);
                p.Value = "%" + softname + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(liushui))
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@liushui");
                SqlParameter p = new SqlParameter("@liushui", SqlDbType.NVarChar, 50);
                p.Value = liushui;
                parameters.Add(p);
            }
            if (rewinfo != 3)
            {
                strSql.Append(" and c.ES_Reginfo_Review=@rewinfo");
                SqlParameter p = new SqlParameter("@rewinfo", SqlDbType.Int, 4);
                p.Value = rewinfo;
                parameters.Add(p);
            }
            if (payinfo != 4)
            {
                strSql.Append(" and c.ES_Reginfo_MoneyFlag=@payinfo");
                SqlParameter p = new SqlParameter("@payinfo", SqlDbType.Int, 4);
                p.Value = payinfo;
                parameters.Add(p);
            }
            // certype uses 10 as the "any" value, matching FindByInfoByTijiao, while rewinfo=3 and
            // payinfo=4 follow FindByInfo.
            if (certype != 10)
            {
                strSql.Append(" and c.ES_Reginfo_TestifyFlag=@certype");
                SqlParameter p = new SqlParameter("@certype", SqlDbType.Int, 4);
                p.Value = certype;
                parameters.Add(p);
            }
            // In this method the range applies to the submission date, not the finish date, and
            // only when both ends are present.
            if (!string.IsNullOrEmpty(stardate) && !string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" and (CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) >= CONVERT(varchar(100), @stardate, 23))");
                strSql.Append(" and (CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) <= CONVERT(varchar(100), @enddate, 23))");
                SqlParameter p1 = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p1.Value = stardate;
                parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p2.Value = enddate;
                parameters.Add(p2);
            }
            if (!string.IsNullOrEmpty(cerdate))
            {
                strSql.Append(" and (CONVERT(varchar(100), c.ES_Reginfo_CerDate, 23) = CONVERT(varchar(100), @cerdate, 23))");
                SqlParameter p = new SqlParameter("@cerdate", SqlDbType.VarChar, 50);
                p.Value = cerdate;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(getcerdate))
            {
                strSql.Append(" and (CONVERT(varchar(100), c.ES_Reginfo_GetCerDate, 23) = CONVERT(varchar(100), @getcerdate, 23))");
                SqlParameter p = new SqlParameter("@getcerdate", SqlDbType.VarChar, 50);
                p.Value = getcerdate;
                parameters.Add(p);
            }
            strSql.Append(" order by c.ES_Reginfo_SubDate desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据相关条件修改相关项目信息
        /// (扫描件、商标图样为空时保留原文件)
        /// </summary>
        public bool UpdateByID(int id, oa_manage.Model.ES_Company_Reginfo model)
        {
            // Updates the editable columns of project id from the model. Each of the four file
            // columns (three scanning fields and ES_Reginfo_ShangBiaoFile) is written only when
            // the model holds a non-empty value. Columns outside this list, such as flags, review
            // fields and ES_Payinfo_CustomID, are left unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ");
            strSql.Append("ES_Reginfo_CompName=@ES_Reginfo_CompName,");
            strSql.Append("ES_Reginfo_Type=@ES_Reginfo_Type,");
            strSql.Append("ES_Reginfo_RegType=@ES_Reginfo_RegType,");
            strSql.Append("ES_Reginfo_SoftName=@ES_Reginfo_SoftName,");
            strSql.Append("ES_Reginfo_Version=@ES_Reginfo_Version,");
            strSql.Append("ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum,");
            strSql.Append("ES_Reginfo_WorkingDate=@ES_Reginfo_WorkingDate,");
            strSql.Append("ES_Reginfo_GovPrice=@ES_Reginfo_GovPrice,");
            strSql.Append("ES_Reginfo_GovBill=@ES_Reginfo_GovBill,");
            strSql.Append("ES_Reginfo_SubDate=@ES_Reginfo_SubDate,");
            strSql.Append("ES_Reginfo_CerDate=@ES_Reginfo_CerDate,");
            strSql.Append("ES_Reginfo_EnteringDate=@ES_Reginfo_EnteringDate,");
            strSql.Append("ES_Reginfo_FileType=@ES_Reginfo_FileType,");
            // This is the last unconditional assignment and has no trailing comma. Each optional
            // clause below starts with its own comma, so any subset of them still parses.
            strSql.Append("ES_Reginfo_ShangBiaoCount=@ES_Reginfo_ShangBiaoCount");
            // An empty or null scanning field leaves the stored file reference unchanged. For
            // example, a form that re-uploads only the invoice scan sets
            // ES_Reginfo_Invoice_Scanning and keeps the other two.
            if (!string.IsNullOrEmpty(model.ES_Reginfo_Acceptance_Scanning))
            {
                strSql.Append(",ES_Reginfo_Acceptance_Scanning=@ES_Reginfo_Acceptance_Scanning");
            }
            if (!string.IsNullOrEmpty(model.ES_Reginfo_Invoice_Scanning))
            {
                strSql.Append(",ES_Reginfo_Invoice_Scanning=@ES_Reginfo_Invoice_Scanning");
            }
            if (!string.IsNullOrEmpty(model.ES_Reginfo_Certificate_Scanning))
            {
                strSql.Append(",ES_Reginfo_Certificate_Scanning=@ES_Reginfo_Certificate_Scanning");
            }
            if (!string.IsNullOrEmpty(model.ES_Reginfo_ShangBiaoFile))
            {
                strSql.Append(",ES_Reginfo_ShangBiaoFile=@ES_Reginfo_ShangBiaoFile");
            }
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            // All 19 parameters are always sent, even when their optional SET clause was skipped.
            // SQL Server accepts parameters the statement does not reference, so the array never
            // needs to match the optional parts.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_CompName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_Type", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_RegType", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_SoftName", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_Version", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50),
					new SqlParameter("@ES_Reginfo_WorkingDate", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_GovPrice", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Reginfo_GovBill", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_SubDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_CerDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_EnteringDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_FileType", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ShangBiaoCount", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_Acceptance_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_Invoice_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_Certificate_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ShangBiaoFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Reginfo_CompName;
            parameters[1].Value = model.ES_Reginfo_Type;
            parameters[2].Value = model.ES_Reginfo_RegType;
            parameters[3].Value = model.ES_Reginfo_SoftName;
            parameters[4].Value = model.ES_Reginfo_Version;
            parameters[5].Value = model.ES_Reginfo_SerialNum;
            parameters[6].Value = model.ES_Reginfo_WorkingDate;
            parameters[7].Value = model.ES_Reginfo_GovPrice;
            parameters[8].Value = model.ES_Reginfo_GovBill;
            parameters[9].Value = model.ES_Reginfo_SubDate;
            parameters[10].Value = model.ES_Reginfo_CerDate;
            parameters[11].Value = model.ES_Reginfo_EnteringDate;
            parameters[12].Value = model.ES_Reginfo_FileType;
            parameters[13].Value = model.ES_Reginfo_ShangBiaoCount;
            // Indexes 14 to 17 feed the optional clauses. When a clause is skipped, its value is
            // sent but unused.
            parameters[14].Value = model.ES_Reginfo_Acceptance_Scanning;
            parameters[15].Value = model.ES_Reginfo_Invoice_Scanning;
            parameters[16].Value = model.ES_Reginfo_Certificate_Scanning;
            parameters[17].Value = model.ES_Reginfo_ShangBiaoFile;
            // The row is chosen by the id argument. model.ES_Reginfo_ID is ignored here, unlike in
            // Update.
            parameters[18].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 根据相关条件修改相关项目信息
        /// (审核：审核人、审核标志、审核意见、审核日期)
        /// </summary>
        public bool RewUpdateByID(int id, oa_manage.Model.ES_Company_Reginfo model)
        {
            // Writes the review result of project id: ReviewID, the Review flag, Remark and
            // ReviewDate. Other columns are untouched, and the id argument, not the model's ID,
            // selects the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ");
            strSql.Append("ES_Reginfo_ReviewID=@ES_Reginfo_ReviewID,");
            strSql.Append("ES_Reginfo_Review=@ES_Reginfo_Review,");
            strSql.Append("ES_Reginfo_Remark=@ES_Reginfo_Remark,");
            strSql.Append("ES_Reginfo_ReviewDate=@ES_Reginfo_ReviewDate");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ReviewID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_Review", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_Remark", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Reginfo_ReviewID;
            parameters[1].Value = model.ES_Reginfo_Review;
            parameters[2].Value = model.ES_Reginfo_Remark;
            parameters[3].Value = model.ES_Reginfo_ReviewDate;
            parameters[4].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 根据ID获取相关项目信息
        /// (含代理公司名称 Company_Name 和业务员姓名 ManageUser_ChinaName；结果会以JSON输出，不返回版权中心账号密码列)
        /// </summary>
        public DataSet GetModelByid(int ES_Reginfo_ID)
        {
            // Returns one project by ID with the customer company name and the user name. The
            // column list leaves out ES_Reginfo_GetUserName and ES_Reginfo_GetPwd, so its rows
            // cannot be given to DataRowToModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Payinfo_CustomID,c.ES_Reginfo_CompName,c.ES_Reginfo_Type,c.ES_Reginfo_RegType,c.ES_Reginfo_SoftName,c.ES_Reginfo_ProductionName,c.ES_Reginfo_ProductionType,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_WorkingDate,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_Delfag,c.ES_Reginfo_Review,c.ES_Reginfo_ReviewID,c.ES_Reginfo_ReviewDate,c.ES_Reginfo_Remark,c.ES_Reginfo_Acceptance_Scanning,c.ES_Reginfo_Invoice_Scanning,c.ES_Reginfo_Certificate_Scanning,c.ES_Reginfo_ManageUser_ID,c.ES_Reginfo_EnteringDate,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_ReviseUserID,c.ES_Reginfo_ReviseUserID_Date,c.ES_Reginfo_FillUserID,c.ES_Reginfo_SampleFile,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_ExpressFlag,c.ES_Reginfo_GetCerDate,c.ES_Reginfo_ShangBiaoCount,c.ES_Reginfo_ShangBiaoFile,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_FileType,c.ES_Reginfo_FileTypeRewFlag,co.Company_Name,m.ManageUser_ChinaName ");
            strSql.Append(" from ES_Company_Reginfo c");
            // Left joins keep the project row even when the company or user no longer exists; the
            // joined names are then NULL. There is no Delfag filter.
            strSql.Append(" left join ES_Company co on co.Company_ID=c.ES_Payinfo_CustomID");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_ManageUser_ID");
            strSql.Append(" where c.ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_Reginfo_ID;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 修改项目缴费标志
        /// </summary>
        public bool UpdateMoneyFlag(int id, int rew)
        {
            // Sets ES_Reginfo_MoneyFlag of one project to rew. The one-argument overload further
            // down always writes 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ES_Reginfo_MoneyFlag=@ES_Reginfo_MoneyFlag");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_MoneyFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = rew;
            parameters[1].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 更新或添加登记表相关信息
        /// (证书号、证书状态；证书扫描件、样本文件为空值时保留原值)
        /// </summary>
        public bool UpdateCertificateFlag(oa_manage.Model.ES_Company_Reginfo model)
        {
            // Writes the certificate number and TestifyFlag for model.ES_Reginfo_ID, and replaces
            // the certificate scan and sample file only when new values are supplied.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ");
            strSql.Append("ES_Reginfo_CertificateNo=@ES_Reginfo_CertificateNo,");
            strSql.Append("ES_Reginfo_TestifyFlag=@ES_Reginfo_TestifyFlag,");
            // coalesce(@new, column) keeps the stored value only when the parameter arrives as SQL
            // NULL. An empty string is not NULL, so "" overwrites the column with an empty value.
            strSql.Append("ES_Reginfo_Certificate_Scanning=coalesce(@ES_Reginfo_Certificate_Scanning,ES_Reginfo_Certificate_Scanning),");
            strSql.Append("ES_Reginfo_SampleFile=coalesce(@ES_Reginfo_SampleFile,ES_Reginfo_SampleFile)");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_CertificateNo", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_TestifyFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_Certificate_Scanning", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_SampleFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_Reginfo_CertificateNo;
            parameters[1].Value = model.ES_Reginfo_TestifyFlag;
            parameters[2].Value = model.ES_Reginfo_Certificate_Scanning;
            parameters[3].Value = model.ES_Reginfo_SampleFile;
            // The row is chosen by the model's own ID, so the caller must set model.ES_Reginfo_ID
            // before calling.
            parameters[4].Value = model.ES_Reginfo_ID;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 修改项目办理状态
        /// </summary>
        public bool UpdateStateFlag(string sernum, int stateflag)
        {
            // Sets TestifyFlag on every row whose serial number equals sernum, not just one.
            // Duplicate serial numbers are all updated and the result is true if any matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ES_Reginfo_TestifyFlag=@ES_Reginfo_TestifyFlag");
            strSql.Append(" where ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_TestifyFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50)};
            parameters[0].Value = stateflag;
            // A null serial is sent as SQL NULL and matches no row, so the method returns false
            // instead of throwing.
            parameters[1].Value = (object)sernum ?? DBNull.Value;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 根据用户获取介绍费统计信息
        /// (sname为0时不限业务员；提交日期、领证日期的起止各自为空时不限；shenhe=3 表示全部)
        /// </summary>
        public DataSet GetReferInfoByUser(int sname, string stardate, string enddate, string getcersta, string getcerend, int shenhe)
        {
            // Report of non-deleted projects with user, type, content and speed names. Every
            // filter is optional, and each date bound applies on its own.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Payinfo_CustomID,c.ES_Reginfo_CompName,c.ES_Reginfo_Type,c.ES_Reginfo_RegType,c.ES_Reginfo_SoftName,c.ES_Reginfo_ProductionName,c.ES_Reginfo_ProductionType,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_WorkingDate,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_Delfag,c.ES_Reginfo_Review,c.ES_Reginfo_ReviewID,c.ES_Reginfo_ReviewDate,c.ES_Reginfo_Remark,c.ES_Reginfo_Acceptance_Scanning,c.ES_Reginfo_Invoice_Scanning,c.ES_Reginfo_Certificate_Scanning,c.ES_Reginfo_ManageUser_ID,c.ES_Reginfo_EnteringDate,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_ReviseUserID,c.ES_Reginfo_ReviseUserID_Date,c.ES_Reginfo_FillUserID,c.ES_Reginfo_SampleFile,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_ExpressFlag,c.ES_Reginfo_GetCerDate,c.ES_Reginfo_ShangBiaoCount,c.ES_Reginfo_ShangBiaoFile,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_FileType,c.ES_Reginfo_FileTypeRewFlag,m.ManageUser_ChinaName,y.ES_RegTypeName,t.ES_RegCont_Name,s.SpeedReg_Name ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_ManageUser_ID");
            strSql.Append(" left join ES_RegType y on y.ES_RegTypeID=c.ES_Reginfo_Type");
            strSql.Append(" left join ES_RegCont t on t.ES_RegCont_ID=c.ES_Reginfo_RegType");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            strSql.Append(" where c.ES_Reginfo_Delfag=1");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (sname != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@sname");
                SqlParameter p = new SqlParameter("@sname", SqlDbType.Int, 4);
                p.Value = sname;
                parameters.Add(p);
            }
            // Each bound stands alone: a start date without an end date returns everything from
            // that day on. FindByInfo instead needs both ends.
            if (!string.IsNullOrEmpty(stardate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) >= CONVERT(varchar(100), @stardate, 23)");
                SqlParameter p = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p.Value = stardate;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) <= CONVERT(varchar(100), @enddate, 23)");
                SqlParameter p = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p.Value = enddate;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(getcersta))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_GetCerDate, 23) >= CONVERT(varchar(100), @getcersta, 23)");
                SqlParameter p = new SqlParameter("@getcersta", SqlDbType.VarChar, 50);
                p.Value = getcersta;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(getcerend))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_GetCerDate, 23) <= CONVERT(varchar(100), @getcerend, 23)");
                SqlParameter p = new SqlParameter("@getcerend", SqlDbType.VarChar, 50);
                p.Value = getcerend;
                parameters.Add(p);
            }
            // shenhe filters the project's own ES_Reginfo_Review, with 3 as "any".
            if (shenhe != 3)
            {
                strSql.Append(" and c.ES_Reginfo_Review=@shenhe");
                SqlParameter p = new SqlParameter("@shenhe", SqlDbType.Int, 4);
                p.Value = shenhe;
                parameters.Add(p);
            }
            // Ascending submission date, oldest first, unlike the descending order of the search
            // methods.
            strSql.Append(" order by c.ES_Reginfo_SubDate");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据用户获取业务软件信息
        /// (按利润月份 dmonth/年份 dyear；sname、dmonth为0或dyear为空时不限；shenhe=3、dmoney=3 表示全部；
        /// 第14列(下标13)为利润额 ES_Payinfo_ProfitTotal，页面按列序号合计)
        /// </summary>
        public DataSet GetBusineSoftInfoByUser(int sname, string stardate, string enddate, int dmonth, int shenhe, int dmoney, string dyear)
        {
            // Report of projects with their payment data, for one reporting month and year and
            // optional user, submission dates and review and money flags. Pages total the rows by
            // column position.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_SubDate,m.ManageUser_ChinaName,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,");
            strSql.Append("y.ES_RegTypeName,s.SpeedReg_Name,c.ES_Reginfo_MoneyFlag,p.ES_Payinfo_Review,p.ES_Payinfo_ReportingMonth,");
            // Counting from 0, the columns before this line are positions 0 to 10, so
            // ES_Reginfo_GovPrice is 11, ES_Reginfo_TotalPrice is 12 and ES_Payinfo_ProfitTotal is
            // 13. Inserting or removing a column ahead of them shifts these positions.
            strSql.Append("c.ES_Reginfo_GovPrice,p.ES_Reginfo_TotalPrice,p.ES_Payinfo_ProfitTotal,");
            strSql.Append("p.ES_Payinfo_PrepaidAccount,p.ES_Payinfo_PrepaidNum,p.ES_Payinfo_PrepaidDate,");
            strSql.Append("p.ES_Payinfo_FinishAccount,p.ES_Payinfo_FinishNum,p.ES_Payinfo_FinishDate,p.ES_Payinfo_ReportingYear ");
            strSql.Append(" from ES_Company_Reginfo c");
            // The inner join drops projects without a payinfo row; a project with several payinfo
            // rows appears once for each.
            strSql.Append(" inner join ES_Company_Payinfo p on p.ES_Company_Reginfo_ID=c.ES_Reginfo_ID");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_ManageUser_ID");
            strSql.Append(" left join ES_RegType y on y.ES_RegTypeID=c.ES_Reginfo_Type");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            strSql.Append(" where c.ES_Reginfo_Delfag=1");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (sname != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@sname");
                SqlParameter p = new SqlParameter("@sname", SqlDbType.Int, 4);
                p.Value = sname;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(stardate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) >= CONVERT(varchar(100), @stardate, 23)");
                SqlParameter p = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p.Value = stardate;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) <= CONVERT(varchar(100), @enddate, 23)");
                SqlParameter p = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p.Value = enddate;
                parameters.Add(p);
            }
            // dmonth and dyear filter the payinfo reporting fields, not the submission date. For
            // example dmonth=3 and dyear="2" select payinfo rows whose ReportingMonth is 3 and
            // whose ReportingYear text is exactly "2".
            if (dmonth != 0)
            {
                strSql.Append(" and p.ES_Payinfo_ReportingMonth=@dmonth");
                SqlParameter p = new SqlParameter("@dmonth", SqlDbType.Int, 4);
                p.Value = dmonth;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(dyear))
            {
                strSql.Append(" and p.ES_Payinfo_ReportingYear=@dyear");
                SqlParameter p = new SqlParameter("@dyear", SqlDbType.NVarChar, 50);
                p.Value = dyear;
                parameters.Add(p);
            }
            // In this method shenhe filters p.ES_Payinfo_Review on the payment row, not
            // ES_Reginfo_Review on the project as in GetReferInfoByUser.
            if (shenhe != 3)
            {
                strSql.Append(" and p.ES_Payinfo_Review=@shenhe");
                SqlParameter p = new SqlParameter("@shenhe", SqlDbType.Int, 4);
                p.Value = shenhe;
                parameters.Add(p);
            }
            if (dmoney != 3)
            {
                strSql.Append(" and c.ES_Reginfo_MoneyFlag=@dmoney");
                SqlParameter p = new SqlParameter("@dmoney", SqlDbType.Int, 4);
                p.Value = dmoney;
                parameters.Add(p);
            }
            strSql.Append(" order by c.ES_Reginfo_SubDate");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据用户获取软件信息
        /// (sname为材料人员，即认领人 ES_Reginfo_ReviseUserID；按提交日期；serunm为空、sname、dmonth为0时不限；shenhe=3、dmoney=3 表示全部)
        /// </summary>
        public DataSet GetSoftInfoByUser(string serunm, int sname, string stardate, string enddate, int dmonth, int shenhe, int dmoney)
        {
            // Lists non-deleted projects for a materials user, ES_Reginfo_ReviseUserID, with
            // optional serial, submission-date, month, review and money filters.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Payinfo_CustomID,c.ES_Reginfo_CompName,c.ES_Reginfo_Type,c.ES_Reginfo_RegType,c.ES_Reginfo_SoftName,c.ES_Reginfo_ProductionName,c.ES_Reginfo_ProductionType,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_WorkingDate,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_Delfag,c.ES_Reginfo_Review,c.ES_Reginfo_ReviewID,c.ES_Reginfo_ReviewDate,c.ES_Reginfo_Remark,c.ES_Reginfo_Acceptance_Scanning,c.ES_Reginfo_Invoice_Scanning,c.ES_Reginfo_Certificate_Scanning,c.ES_Reginfo_ManageUser_ID,c.ES_Reginfo_EnteringDate,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_ReviseUserID,c.ES_Reginfo_ReviseUserID_Date,c.ES_Reginfo_FillUserID,c.ES_Reginfo_SampleFile,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_ExpressFlag,c.ES_Reginfo_GetCerDate,c.ES_Reginfo_ShangBiaoCount,c.ES_Reginfo_ShangBiaoFile,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_FileType,c.ES_Reginfo_FileTypeRewFlag,m.ManageUser_ChinaName,y.ES_RegTypeName,t.ES_RegCont_Name,s.SpeedReg_Name ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_ManageUser_ID");
            strSql.Append(" left join ES_RegType y on y.ES_RegTypeID=c.ES_Reginfo_Type");
            strSql.Append(" left join ES_RegCont t on t.ES_RegCont_ID=c.ES_Reginfo_RegType");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            strSql.Append(" where c.ES_Reginfo_Delfag=1");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(serunm))
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@serunm");
                SqlParameter p = new SqlParameter("@serunm", SqlDbType.NVarChar, 50);
                p.Value = serunm;
                parameters.Add(p);
            }
            if (sname != 0)
            {
                // sname is compared with ES_Reginfo_ReviseUserID, not with
                // ES_Reginfo_ManageUser_ID as in the other ...ByUser reports.
                strSql.Append(" and c.ES_Reginfo_ReviseUserID=@sname");
                SqlParameter p = new SqlParameter("@sname", SqlDbType.Int, 4);
                p.Value = sname;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(stardate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) >= CONVERT(varchar(100), @stardate, 23)");
                SqlParameter p = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p.Value = stardate;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) <= CONVERT(varchar(100), @enddate, 23)");
                SqlParameter p = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p.Value = enddate;
                parameters.Add(p);
            }
            if (dmonth != 0)
            {
                // month() takes the month number 1 to 12 from the submission date, in any year.
                // dmonth=3 matches March of every year unless the date bounds narrow it.
                strSql.Append(" and month(c.ES_Reginfo_SubDate)=@dmonth");
                SqlParameter p = new SqlParameter("@dmonth", SqlDbType.Int, 4);
                p.Value = dmonth;
                parameters.Add(p);
            }
            if (shenhe != 3)
            {
                strSql.Append(" and c.ES_Reginfo_Review=@shenhe");
                SqlParameter p = new SqlParameter("@shenhe", SqlDbType.Int, 4);
                p.Value = shenhe;
                parameters.Add(p);
            }
            if (dmoney != 3)
            {
                strSql.Append(" and c.ES_Reginfo_MoneyFlag=@dmoney");
                SqlParameter p = new SqlParameter("@dmoney", SqlDbType.Int, 4);
                p.Value = dmoney;
                parameters.Add(p);
            }
            strSql.Append(" order by c.ES_Reginfo_SubDate");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据流水号获取未作废的软件信息
        /// (userid为0时不限业务员；含登记类别、工作日、总费用、打款信息和开票单位)
        /// </summary>
        public DataSet GetSoftInfoBySernum(int userid, string sernum)
        {
            // Looks up non-deleted projects by exact serial number, optionally only for one user.
            // Each result row carries content and speed names, payment total and remark, and the
            // invoicing company.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Payinfo_CustomID,c.ES_Reginfo_CompName,c.ES_Reginfo_Type,c.ES_Reginfo_RegType,c.ES_Reginfo_SoftName,c.ES_Reginfo_ProductionName,c.ES_Reginfo_ProductionType,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_WorkingDate,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_Delfag,c.ES_Reginfo_Review,c.ES_Reginfo_ReviewID,c.ES_Reginfo_ReviewDate,c.ES_Reginfo_Remark,c.ES_Reginfo_Acceptance_Scanning,c.ES_Reginfo_Invoice_Scanning,c.ES_Reginfo_Certificate_Scanning,c.ES_Reginfo_ManageUser_ID,c.ES_Reginfo_EnteringDate,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_ReviseUserID,c.ES_Reginfo_ReviseUserID_Date,c.ES_Reginfo_FillUserID,c.ES_Reginfo_SampleFile,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_ExpressFlag,c.ES_Reginfo_GetCerDate,c.ES_Reginfo_ShangBiaoCount,c.ES_Reginfo_ShangBiaoFile,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_FileType,c.ES_Reginfo_FileTypeRewFlag,t.ES_RegCont_Name,s.SpeedReg_Name,p.ES_Reginfo_TotalPrice,p.ES_Payinfo_Remark,p.ES_Reginfo_Make,sc.Company_Name ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" left join ES_RegCont t on t.ES_RegCont_ID=c.ES_Reginfo_RegType");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            // The left join keeps projects without payment data, with those columns NULL; a
            // project with several payinfo rows returns several rows.
            strSql.Append(" left join ES_Company_Payinfo p on p.ES_Company_Reginfo_ID=c.ES_Reginfo_ID");
            strSql.Append(" left join ES_System_Company sc on sc.Company_ID=p.ES_Reginfo_Make");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_SerialNum=@sernum");
            List<SqlParameter> parameters = new List<SqlParameter>();
            SqlParameter ps = new SqlParameter("@sernum", SqlDbType.NVarChar, 50);
            // The serial parameter is always present, so a null sernum becomes SQL NULL and the
            // query returns no rows.
            ps.Value = (object)sernum ?? DBNull.Value;
            parameters.Add(ps);
            if (userid != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据流水号获取未作废的软件信息On提交页
        /// </summary>
        public DataSet GetSoftInfoBySernumOnTijiao(string sernum)
        {
            // Same query as GetSoftInfoBySernum without the user restriction, so any user's
            // project with that serial number is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Payinfo_CustomID,c.ES_Reginfo_CompName,c.ES_Reginfo_Type,c.ES_Reginfo_RegType,c.ES_Reginfo_SoftName,c.ES_Reginfo_ProductionName,c.ES_Reginfo_ProductionType,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_WorkingDate,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_Delfag,c.ES_Reginfo_Review,c.ES_Reginfo_ReviewID,c.ES_Reginfo_ReviewDate,c.ES_Reginfo_Remark,c.ES_Reginfo_Acceptance_Scanning,c.ES_Reginfo_Invoice_Scanning,c.ES_Reginfo_Certificate_Scanning,c.ES_Reginfo_ManageUser_ID,c.ES_Reginfo_EnteringDate,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_ReviseUserID,c.ES_Reginfo_ReviseUserID_Date,c.ES_Reginfo_FillUserID,c.ES_Reginfo_SampleFile,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_ExpressFlag,c.ES_Reginfo_GetCerDate,c.ES_Reginfo_ShangBiaoCount,c.ES_Reginfo_ShangBiaoFile,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_FileType,c.ES_Reginfo_FileTypeRewFlag,t.ES_RegCont_Name,s.SpeedReg_Name,p.ES_Reginfo_TotalPrice,p.ES_Payinfo_Remark,p.ES_Reginfo_Make,sc.Company_Name ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" left join ES_RegCont t on t.ES_RegCont_ID=c.ES_Reginfo_RegType");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            strSql.Append(" left join ES_Company_Payinfo p on p.ES_Company_Reginfo_ID=c.ES_Reginfo_ID");
            strSql.Append(" left join ES_System_Company sc on sc.Company_ID=p.ES_Reginfo_Make");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_SerialNum=@sernum");
            SqlParameter[] parameters = {
					new SqlParameter("@sernum", SqlDbType.NVarChar,50)			};
            parameters[0].Value = (object)sernum ?? DBNull.Value;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据流水号获取未作废的软件信息
        /// (sernum为调用者拼好的带引号流水号列表，如 'a','b'；userid为0时不限业务员；含财务及开票单位信息；第15列(下标14)为总费用，页面按列序号合计)
        /// </summary>
        public DataSet GetSoftInfoAndFinceBySernum(int userid, string sernum)
        {
            // Returns non-deleted projects for a list of serial numbers with finance and invoicing
            // data, optionally for one user, ordered by ID.
            StringBuilder strSql = new StringBuilder();
            // Counting from 0, ES_Reginfo_TotalPrice sits at position 14, right after
            // ES_Reginfo_SubDate, instead of next to the other payinfo columns. Code that sums by
            // position depends on that placement.
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Payinfo_CustomID,c.ES_Reginfo_CompName,c.ES_Reginfo_Type,c.ES_Reginfo_RegType,c.ES_Reginfo_SoftName,c.ES_Reginfo_ProductionName,c.ES_Reginfo_ProductionType,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_WorkingDate,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,c.ES_Reginfo_SubDate,p.ES_Reginfo_TotalPrice,c.ES_Reginfo_CerDate,c.ES_Reginfo_Delfag,c.ES_Reginfo_Review,c.ES_Reginfo_ReviewID,c.ES_Reginfo_ReviewDate,c.ES_Reginfo_Remark,c.ES_Reginfo_Acceptance_Scanning,c.ES_Reginfo_Invoice_Scanning,c.ES_Reginfo_Certificate_Scanning,c.ES_Reginfo_ManageUser_ID,c.ES_Reginfo_EnteringDate,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_ReviseUserID,c.ES_Reginfo_ReviseUserID_Date,c.ES_Reginfo_FillUserID,c.ES_Reginfo_SampleFile,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_ExpressFlag,c.ES_Reginfo_GetCerDate,c.ES_Reginfo_ShangBiaoCount,c.ES_Reginfo_ShangBiaoFile,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_FileType,c.ES_Reginfo_FileTypeRewFlag,t.ES_RegCont_Name,s.SpeedReg_Name,m.ManageUser_ChinaName,p.ES_Payinfo_ProfitTotal,p.ES_Payinfo_Remark,p.ES_Reginfo_Make,sc.Company_Name ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" left join ES_RegCont t on t.ES_RegCont_ID=c.ES_Reginfo_RegType");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_ManageUser_ID");
            strSql.Append(" left join ES_Company_Payinfo p on p.ES_Company_Reginfo_ID=c.ES_Reginfo_ID");
            strSql.Append(" left join ES_System_Company sc on sc.Company_ID=p.ES_Reginfo_Make");
            // sernum is inserted verbatim inside "in (...)", so it must already hold quoted,
            // comma-separated serial numbers and at least one of them. A single value with no
            // quotes is read as a column name or number, not as text.
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_SerialNum in (" + sernum + ")");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (userid != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            strSql.Append(" order by c.ES_Reginfo_ID");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 获取软件项目当前进度状态
        /// </summary>
        public DataSet GetModelByInfoSpeed()
        {
            // Lists every non-deleted project with its dates, TestifyFlag, user name and speed
            // name, newest submission first, with no filter arguments.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_SerialNum,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_GetCerDate,c.ES_Reginfo_TestifyFlag,m.ManageUser_ChinaName,s.SpeedReg_Name ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_ManageUser_ID");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            strSql.Append(" where c.ES_Reginfo_Delfag=1");
            strSql.Append(" order by c.ES_Reginfo_SubDate desc");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取未提取证书的软件信息
        /// (领证日期为空的未作废项目)
        /// </summary>
        public DataSet NotGetZhengShuInfo()
        {
            // Lists non-deleted projects with no ES_Reginfo_GetCerDate, with the user name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_SerialNum,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_TestifyFlag,m.ManageUser_ChinaName ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_ManageUser_ID");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_GetCerDate is null");
            // Ascending certificate date: in SQL Server, projects whose ES_Reginfo_CerDate is also
            // NULL come first, followed by the oldest dates.
            strSql.Append(" order by c.ES_Reginfo_CerDate");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取需要查询的软件信息
        /// (公司名称、软件名称模糊查询，流水号精确查询；为空的条件不限)
        /// </summary>
        public DataSet GetReginoInfoBySel(string compname, string regname, string regnum)
        {
            // Searches by company name, software name (both partial) and exact serial number.
            // There is no Delfag condition, so rows with any flag value appear.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Payinfo_CustomID,c.ES_Reginfo_CompName,c.ES_Reginfo_Type,c.ES_Reginfo_RegType,c.ES_Reginfo_SoftName,c.ES_Reginfo_ProductionName,c.ES_Reginfo_ProductionType,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_WorkingDate,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_Delfag,c.ES_Reginfo_Review,c.ES_Reginfo_ReviewID,c.ES_Reginfo_ReviewDate,c.ES_Reginfo_Remark,c.ES_Reginfo_Acceptance_Scanning,c.ES_Reginfo_Invoice_Scanning,c.ES_Reginfo_Certificate_Scanning,c.ES_Reginfo_ManageUser_ID,c.ES_Reginfo_EnteringDate,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_ReviseUserID,c.ES_Reginfo_ReviseUserID_Date,c.ES_Reginfo_FillUserID,c.ES_Reginfo_SampleFile,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_ExpressFlag,c.ES_Reginfo_GetCerDate,c.ES_Reginfo_ShangBiaoCount,c.ES_Reginfo_ShangBiaoFile,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_FileType,c.ES_Reginfo_FileTypeRewFlag,m.ManageUser_ChinaName,co.Company_Name,s.SpeedReg_Name,s.SpeedReg_Remark ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_ManageUser_ID");
            strSql.Append(" left join ES_Company co on co.Company_ID=c.ES_Payinfo_CustomID");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            // "where 1=1" lets each optional filter begin with " and " whether or not earlier
            // filters were added. With all three arguments empty, every row is returned.
            strSql.Append(" where 1=1");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(compname))
            {
                strSql.Append(" and c.ES_Reginfo_CompName like @compname");
                SqlParameter p = new SqlParameter("@compname", SqlDbType.NVarChar, 200);
                p.Value = "%" + compname + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(regname))
            {
                strSql.Append(" and c.ES_Reginfo_SoftName like @regname");
                SqlParameter p = new SqlParameter("@regname", SqlDbType.NVarChar, 200);
                p.Value = "%" + regname + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(regnum))
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@regnum");
                SqlParameter p = new SqlParameter("@regnum", SqlDbType.NVarChar, 50);
                p.Value = regnum;
                parameters.Add(p);
            }
            strSql.Append(" order by c.ES_Reginfo_ID desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 修改项目的介绍费缴费标志
        /// (重置为未审核：ES_Reginfo_Review=0)
        /// </summary>
        public bool UpdateRewFlag(int regid)
        {
            // Sets ES_Reginfo_Review of one project to 0 by ID; the result is false when the ID
            // does not exist.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ES_Reginfo_Review=0");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = regid;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 修改项目的缴费标志
        /// (重置为未打款：ES_Reginfo_MoneyFlag=0)
        /// </summary>
        public bool UpdateMoneyFlag(int regid)
        {
            // Overload of UpdateMoneyFlag(int, int) that always writes 0. It is the same as
            // calling UpdateMoneyFlag(regid, 0).
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ES_Reginfo_MoneyFlag=0");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = regid;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 修改项目的关联的公司ID
        /// </summary>
        public bool UpdateSoftCompID(int regid, int compid)
        {
            // Moves a project to another customer company by rewriting ES_Payinfo_CustomID.
            // Whether that company exists is not checked here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ES_Payinfo_CustomID=@ES_Payinfo_CustomID");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Payinfo_CustomID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = compid;
            parameters[1].Value = regid;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 通过流水号修改受理、领证日期
        /// (提交日期 ES_Reginfo_SubDate、出证日期 ES_Reginfo_CerDate；日期无法识别时不修改)
        /// </summary>
        public bool UpdateDateBySernum(string sernum, string subdate, string cardate)
        {
            // Parses both dates before touching the database. false covers both "a date did not
            // parse" and "no row has this serial", and callers cannot tell the two apart.
            DateTime sub;
            DateTime car;
            // The || stops at the first failure, so cardate is parsed only when subdate parses.
            // When the if does not return, both parses ran and both variables are set.
            // DateTime.TryParse uses the current culture's formats.
            if (!DateTime.TryParse(subdate, out sub) || !DateTime.TryParse(cardate, out car))
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ");
            strSql.Append("ES_Reginfo_SubDate=@ES_Reginfo_SubDate,");
            strSql.Append("ES_Reginfo_CerDate=@ES_Reginfo_CerDate");
            strSql.Append(" where ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_SubDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_CerDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50)};
            parameters[0].Value = sub;
            parameters[1].Value = car;
            parameters[2].Value = (object)sernum ?? DBNull.Value;

            // Rows are matched by serial number, so every duplicate with that serial number gets
            // the new dates.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 根据相关条件获取相关项目信息
        /// (流水号为空、regtype(类型)为0、speedtype(工作日)为0时不限；提交日期起止各自为空时不限)
        /// </summary>
        public DataSet GetRegStatisticalInfo(string sernum, int regtype, int speedtype, string stardate, string enddate)
        {
            // Statistics list of non-deleted projects with user, type, content and speed names.
            // Filters are optional serial, type, speed ID and independent submission-date bounds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Payinfo_CustomID,c.ES_Reginfo_CompName,c.ES_Reginfo_Type,c.ES_Reginfo_RegType,c.ES_Reginfo_SoftName,c.ES_Reginfo_ProductionName,c.ES_Reginfo_ProductionType,c.ES_Reginfo_Version,c.ES_Reginfo_SerialNum,c.ES_Reginfo_WorkingDate,c.ES_Reginfo_GovPrice,c.ES_Reginfo_GovBill,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_Delfag,c.ES_Reginfo_Review,c.ES_Reginfo_ReviewID,c.ES_Reginfo_ReviewDate,c.ES_Reginfo_Remark,c.ES_Reginfo_Acceptance_Scanning,c.ES_Reginfo_Invoice_Scanning,c.ES_Reginfo_Certificate_Scanning,c.ES_Reginfo_ManageUser_ID,c.ES_Reginfo_EnteringDate,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_ReviseUserID,c.ES_Reginfo_ReviseUserID_Date,c.ES_Reginfo_FillUserID,c.ES_Reginfo_SampleFile,c.ES_Reginfo_OffsetFlag,c.ES_Reginfo_TestifyFlag,c.ES_Reginfo_ExpressFlag,c.ES_Reginfo_GetCerDate,c.ES_Reginfo_ShangBiaoCount,c.ES_Reginfo_ShangBiaoFile,c.ES_Reginfo_ShangBiaoRegNum,c.ES_Reginfo_FileType,c.ES_Reginfo_FileTypeRewFlag,m.ManageUser_ChinaName,y.ES_RegTypeName,t.ES_RegCont_Name,s.SpeedReg_Name ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=c.ES_Reginfo_ManageUser_ID");
            strSql.Append(" left join ES_RegType y on y.ES_RegTypeID=c.ES_Reginfo_Type");
            strSql.Append(" left join ES_RegCont t on t.ES_RegCont_ID=c.ES_Reginfo_RegType");
            strSql.Append(" left join ES_SpeedReg s on s.SpeedReg_ID=c.ES_Reginfo_WorkingDate");
            strSql.Append(" where c.ES_Reginfo_Delfag=1");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(sernum))
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@sernum");
                SqlParameter p = new SqlParameter("@sernum", SqlDbType.NVarChar, 50);
                p.Value = sernum;
                parameters.Add(p);
            }
            if (regtype != 0)
            {
                strSql.Append(" and c.ES_Reginfo_Type=@regtype");
                SqlParameter p = new SqlParameter("@regtype", SqlDbType.Int, 4);
                p.Value = regtype;
                parameters.Add(p);
            }
            // speedtype is matched against ES_Reginfo_WorkingDate, the same column that joins to
            // ES_SpeedReg.SpeedReg_ID, so it expects a SpeedReg_ID value.
            if (speedtype != 0)
            {
                strSql.Append(" and c.ES_Reginfo_WorkingDate=@speedtype");
                SqlParameter p = new SqlParameter("@speedtype", SqlDbType.Int, 4);
                p.Value = speedtype;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(stardate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) >= CONVERT(varchar(100), @stardate, 23)");
                SqlParameter p = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p.Value = stardate;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) <= CONVERT(varchar(100), @enddate, 23)");
                SqlParameter p = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p.Value = enddate;
                parameters.Add(p);
            }
            strSql.Append(" order by c.ES_Reginfo_SubDate");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据相关条件获取相关项目信息
        /// (rewinfo=3、payinfo=4、certype=2 表示全部；userid为0时不限业务员；日期按提交日期，起止都有时才筛选)
        /// </summary>
        public DataSet FindAllSoftByInfo(string title, string liushui, int userid, int rewinfo, int payinfo, int certype, string stardate, string enddate)
        {
            // Same filters and sentinels as FindByInfo, but with no payinfo join, so projects
            // without payment data appear and the dates apply to the submission date.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_Review,c.ES_Reginfo_MoneyFlag,c.ES_Reginfo_TestifyFlag,m.ManageUser_ChinaName ");
            // Only ES_ManageUser is joined. Projects without a matching user are still dropped by
            // the inner-join condition below.
            strSql.Append(" from ES_Company_Reginfo c,ES_ManageUser m ");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=m.ManageUser_ID");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (userid != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(title))
            {
                strSql.Append(" and c.ES_Reginfo_CompName like @title");
                SqlParameter p = new SqlParameter("@title", SqlDbType.NVarChar, 200);
                p.Value = "%" + title + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(liushui))
            {
                strSql.Append(" and c.ES_Reginfo_SerialNum=@liushui");
                SqlParameter p = new SqlParameter("@liushui", SqlDbType.NVarChar, 50);
                p.Value = liushui;
                parameters.Add(p);
            }
            if (rewinfo != 3)
            {
                strSql.Append(" and c.ES_Reginfo_Review=@rewinfo");
                SqlParameter p = new SqlParameter("@rewinfo", SqlDbType.Int, 4);
                p.Value = rewinfo;
                parameters.Add(p);
            }
            if (payinfo != 4)
            {
                strSql.Append(" and c.ES_Reginfo_MoneyFlag=@payinfo");
                SqlParameter p = new SqlParameter("@payinfo", SqlDbType.Int, 4);
                p.Value = payinfo;
                parameters.Add(p);
            }
            if (certype != 2)
            {
                strSql.Append(" and c.ES_Reginfo_TestifyFlag=@certype");
                SqlParameter p = new SqlParameter("@certype", SqlDbType.Int, 4);
                p.Value = certype;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(stardate) && !string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" and (CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) >= CONVERT(varchar(100), @stardate, 23))");
                strSql.Append(" and (CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) <= CONVERT(varchar(100), @enddate, 23))");
                SqlParameter p1 = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p1.Value = stardate;
                parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p2.Value = enddate;
                parameters.Add(p2);
            }
            strSql.Append(" order by c.ES_Reginfo_ID desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 获取外部录入，已经获取证书的公司信息
        /// (代理公司 cusmid 的项目；userid为0时不限业务员；提交日期起止各自为空时不限)
        /// </summary>
        public DataSet GetOuerCompInfo(int cusmid, int userid, string stardate, string enddate)
        {
            // Lists non-deleted projects of customer company cusmid with the company name and
            // certificate number, optionally for one user and within submission-date bounds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select co.Company_ID,co.Company_Name,c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_SubDate,c.ES_Reginfo_CerDate,c.ES_Reginfo_CertificateNo,c.ES_Reginfo_ManageUser_ID ");
            strSql.Append(" from ES_Company_Reginfo c");
            // The inner join requires the company row to exist. cusmid is always applied, so 0
            // does not mean every company here.
            strSql.Append(" inner join ES_Company co on co.Company_ID=c.ES_Payinfo_CustomID");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Payinfo_CustomID=@cusmid");
            List<SqlParameter> parameters = new List<SqlParameter>();
            SqlParameter pc = new SqlParameter("@cusmid", SqlDbType.Int, 4);
            pc.Value = cusmid;
            parameters.Add(pc);
            if (userid != 0)
            {
                strSql.Append(" and c.ES_Reginfo_ManageUser_ID=@userid");
                SqlParameter p = new SqlParameter("@userid", SqlDbType.Int, 4);
                p.Value = userid;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(stardate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) >= CONVERT(varchar(100), @stardate, 23)");
                SqlParameter p = new SqlParameter("@stardate", SqlDbType.VarChar, 50);
                p.Value = stardate;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_SubDate, 23) <= CONVERT(varchar(100), @enddate, 23)");
                SqlParameter p = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p.Value = enddate;
                parameters.Add(p);
            }
            strSql.Append(" order by c.ES_Reginfo_SubDate");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 获取当日软著、淞软系统录入所有数据信息
        /// (执行存储过程)
        /// </summary>
        public DataSet GetNowDataInfoBy(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            // Runs stored procedure storedProcName with the caller's parameters and returns its
            // result. Nothing in the call depends on this table; procedure name, parameters and
            // tableName are all passed through to DbHelperSQL.RunProcedure.
            return DbHelperSQL.RunProcedure(storedProcName, parameters, tableName);
        }

        /// <summary>
        /// 根据用户ID查询当日项目名称
        /// (录入日期 ES_Reginfo_EnteringDate 为今天的未作废项目)
        /// </summary>
        public DataSet GetDayRegNameByUserid(int userid)
        {
            // Lists the non-deleted projects that user userid entered today, newest ID first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.ES_Reginfo_ID,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum,c.ES_Reginfo_Version,c.ES_Reginfo_SubDate,c.ES_Reginfo_EnteringDate,c.ES_Reginfo_Type,c.ES_Reginfo_TestifyFlag ");
            strSql.Append(" from ES_Company_Reginfo c");
            strSql.Append(" where c.ES_Reginfo_Delfag=1 and c.ES_Reginfo_ManageUser_ID=@userid");
            // The entering date is rendered as yyyy-mm-dd by style 23 and compared with today's
            // date text, so any time of day matches.
            strSql.Append(" and CONVERT(varchar(100), c.ES_Reginfo_EnteringDate, 23)=@today");
            strSql.Append(" order by c.ES_Reginfo_ID desc");
            SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@today", SqlDbType.VarChar,50)};
            parameters[0].Value = userid;
            // "Today" comes from the application server's clock, via DateTime.Now, not from the
            // database server's. If the two machines disagree on the date near midnight, the list
            // is for the web server's day.
            parameters[1].Value = DateTime.Now.ToString("yyyy-MM-dd");
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 修改项目费用标记
        /// (费用已处理：ES_Reginfo_OffsetFlag=1)
        /// </summary>
        public bool UpdateFeeMoneyFlag(string sernum)
        {
            // Sets ES_Reginfo_OffsetFlag to 1 on every row with this serial number. A null serial
            // matches nothing and returns false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ES_Reginfo_OffsetFlag=1");
            strSql.Append(" where ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50)			};
            parameters[0].Value = (object)sernum ?? DBNull.Value;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 修改费用信息
        /// (官费、官费发票、提交日期；日期无法识别时不修改)
        /// </summary>
        public bool UpdateFeeMoneyBySernum(string sernum, int price, string govbill, string subdate)
        {
            // Validates subdate first and returns false without any SQL if it does not parse.
            // Otherwise it writes price, bill and submission date to every row with the serial
            // number.
            DateTime sub;
            if (!DateTime.TryParse(subdate, out sub))
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ");
            strSql.Append("ES_Reginfo_GovPrice=@ES_Reginfo_GovPrice,");
            strSql.Append("ES_Reginfo_GovBill=@ES_Reginfo_GovBill,");
            strSql.Append("ES_Reginfo_SubDate=@ES_Reginfo_SubDate");
            strSql.Append(" where ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_GovPrice", SqlDbType.Decimal,9),
					new SqlParameter("@ES_Reginfo_GovBill", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_SubDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50)};
            // price arrives as an int and is sent through the Decimal parameter, so a price with a
            // fractional part cannot be passed through this method.
            parameters[0].Value = price;
            // A null govbill is sent as SQL NULL and clears the column; "" stores an empty string.
            parameters[1].Value = (object)govbill ?? DBNull.Value;
            parameters[2].Value = sub;
            parameters[3].Value = (object)sernum ?? DBNull.Value;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 修改提交时间
        /// (日期无法识别时不修改)
        /// </summary>
        public bool UpdateSystemDtime(int regid, string newDtime)
        {
            // Changes only the submission date of one project by ID, after checking that newDtime
            // parses; unparseable text returns false and leaves the row unchanged.
            DateTime sub;
            if (!DateTime.TryParse(newDtime, out sub))
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ES_Reginfo_SubDate=@ES_Reginfo_SubDate");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_SubDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = sub;
            parameters[1].Value = regid;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 接受申报材料
        /// (材料认领人 ES_Reginfo_ReviseUserID 及认领日期)
        /// </summary>
        public bool UpdateRevUserFlag(string sernum, int userid, DateTime revdate)
        {
            // Records which user accepted the materials and when, on every row with this serial
            // number. revdate is stored as given, time part included.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ");
            strSql.Append("ES_Reginfo_ReviseUserID=@ES_Reginfo_ReviseUserID,");
            strSql.Append("ES_Reginfo_ReviseUserID_Date=@ES_Reginfo_ReviseUserID_Date");
            strSql.Append(" where ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ReviseUserID", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ReviseUserID_Date", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50)};
            parameters[0].Value = userid;
            parameters[1].Value = revdate;
            parameters[2].Value = (object)sernum ?? DBNull.Value;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 修改受理编号
        /// (商标：受理编号存于 ES_Reginfo_CertificateNo，状态存于 ES_Reginfo_TestifyFlag；状态不是数字时保留原值)
        /// </summary>
        public bool UpdateShangBiaoInfo(int serid, int userid, string revnum, string tmzhuangtai)
        {
            // Updates ES_Reginfo_CertificateNo of one project by ID and updates TestifyFlag only
            // when tmzhuangtai is an integer. The userid argument is not used in the statement.
            int state;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ");
            strSql.Append("ES_Reginfo_CertificateNo=@ES_Reginfo_CertificateNo,");
            // coalesce keeps the current flag when @ES_Reginfo_TestifyFlag is NULL, and the
            // TryParse branch below decides when that happens.
            strSql.Append("ES_Reginfo_TestifyFlag=coalesce(@ES_Reginfo_TestifyFlag,ES_Reginfo_TestifyFlag)");
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_CertificateNo", SqlDbType.NVarChar,200),
					new SqlParameter("@ES_Reginfo_TestifyFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4)};
            // Unlike the flag, revnum has no coalesce: a null revnum writes NULL into
            // ES_Reginfo_CertificateNo.
            parameters[0].Value = (object)revnum ?? DBNull.Value;
            // For example "3" becomes 3 and sets the flag; "", null or "abc" fail to parse and
            // send DBNull, so the stored flag is kept.
            if (int.TryParse(tmzhuangtai, out state))
            {
                parameters[1].Value = state;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            parameters[2].Value = serid;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 修改证书类型
        /// (证书状态 ES_Reginfo_TestifyFlag，并以 uptime 记录领证日期 ES_Reginfo_GetCerDate；时间无法识别时不修改)
        /// </summary>
        public bool UpdateSoftCerBySernum(string sernum, int certype, string uptime)
        {
            // Sets TestifyFlag and the certificate-collection date on every row with this serial
            // number. It returns false without SQL when uptime cannot be parsed.
            DateTime up;
            if (!DateTime.TryParse(uptime, out up))
            {
                return false;
            }
            // Both columns are written together, so the collection date is taken from uptime on
            // every call and cannot be left unchanged through this method.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ");
            strSql.Append("ES_Reginfo_TestifyFlag=@ES_Reginfo_TestifyFlag,");
            strSql.Append("ES_Reginfo_GetCerDate=@ES_Reginfo_GetCerDate");
            strSql.Append(" where ES_Reginfo_SerialNum=@ES_Reginfo_SerialNum");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_TestifyFlag", SqlDbType.Int,4),
					new SqlParameter("@ES_Reginfo_GetCerDate", SqlDbType.DateTime),
					new SqlParameter("@ES_Reginfo_SerialNum", SqlDbType.NVarChar,50)};
            parameters[0].Value = certype;
            parameters[1].Value = up;
            parameters[2].Value = (object)sernum ?? DBNull.Value;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 根据id查询对应信息
        /// (仅限该用户录入的项目；无记录时返回null)
        /// </summary>
        public oa_manage.Model.ES_Company_Reginfo GetModel(int ES_Reginfo_ID, int userid)
        {
            // Same as GetModel(int) but also requires the project to belong to userid. A project
            // of another user returns null, just like a missing one.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_Reginfo_ID,ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_Type,ES_Reginfo_RegType,ES_Reginfo_SoftName,ES_Reginfo_ProductionName,ES_Reginfo_ProductionType,ES_Reginfo_Version,ES_Reginfo_SerialNum,ES_Reginfo_WorkingDate,ES_Reginfo_GovPrice,ES_Reginfo_GovBill,ES_Reginfo_SubDate,ES_Reginfo_CerDate,ES_Reginfo_Delfag,ES_Reginfo_Review,ES_Reginfo_ReviewID,ES_Reginfo_ReviewDate,ES_Reginfo_Remark,ES_Reginfo_Acceptance_Scanning,ES_Reginfo_Invoice_Scanning,ES_Reginfo_Certificate_Scanning,ES_Reginfo_ManageUser_ID,ES_Reginfo_EnteringDate,ES_Reginfo_CertificateNo,ES_Reginfo_MoneyFlag,ES_Reginfo_ReviseUserID,ES_Reginfo_ReviseUserID_Date,ES_Reginfo_FillUserID,ES_Reginfo_SampleFile,ES_Reginfo_OffsetFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_ExpressFlag,ES_Reginfo_GetUserName,ES_Reginfo_GetPwd,ES_Reginfo_GetCerDate,ES_Reginfo_ShangBiaoCount,ES_Reginfo_ShangBiaoFile,ES_Reginfo_ShangBiaoRegNum,ES_Reginfo_FileType,ES_Reginfo_FileTypeRewFlag from ES_Company_Reginfo ");
            // Both conditions must hold; there is no wildcard for userid, so 0 matches only rows
            // whose ManageUser_ID is 0.
            strSql.Append(" where ES_Reginfo_ID=@ES_Reginfo_ID and ES_Reginfo_ManageUser_ID=@userid");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Reginfo_ID", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4)};
            parameters[0].Value = ES_Reginfo_ID;
            parameters[1].Value = userid;

            // The result maps through DataRowToModel exactly as in GetModel(int), so the selected
            // column list must keep every column that method reads.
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
        /// 根据userid查询项目年份
        /// (提交日期的不重复年份，列名 disyear；compid为0时不限代理公司)
        /// </summary>
        public DataSet GetRegDisYear(int userid, int compid)
        {
            // Returns the distinct years in which userid submitted projects, optionally for one
            // customer company, as a single column named disyear.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select distinct year(ES_Reginfo_SubDate) as disyear from ES_Company_Reginfo");
            // NULL submission dates are excluded because year(NULL) would add a NULL "year". There
            // is no Delfag condition, so years of rows with any flag value are counted.
            strSql.Append(" where ES_Reginfo_ManageUser_ID=@userid and ES_Reginfo_SubDate is not null");
            List<SqlParameter> parameters = new List<SqlParameter>();
            SqlParameter pu = new SqlParameter("@userid", SqlDbType.Int, 4);
            pu.Value = userid;
            parameters.Add(pu);
            if (compid != 0)
            {
                strSql.Append(" and ES_Payinfo_CustomID=@compid");
                SqlParameter p = new SqlParameter("@compid", SqlDbType.Int, 4);
                p.Value = compid;
                parameters.Add(p);
            }
            // Sorting by the alias works because the ORDER BY column is in the DISTINCT select
            // list. Years come out ascending as integers.
            strSql.Append(" order by disyear");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据条件查询公司名称
        /// (有登记项目的客户公司；strWhere 作用于 ES_Company 的列，如 ManageUser_ID=n)
        /// </summary>
        public DataSet GetCompDisName(string strWhere)
        {
            // Returns each customer company that has at least one project row, once, as Company_ID
            // and Company_Name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select distinct co.Company_ID,co.Company_Name ");
            strSql.Append(" from ES_Company co,ES_Company_Reginfo c ");
            strSql.Append(" where co.Company_ID=c.ES_Payinfo_CustomID");
            if (strWhere.Trim() != "")
            {
                // strWhere is appended after " and ", so it must be a bare condition with no
                // leading "where"; it can refer to the co or c aliases. As in GetList, null throws
                // in Trim() and "" means no extra condition.
                strSql.Append(" and " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据相关条件获取资料信息
        /// (档案类型2-4的项目；rectype、dlshenhe为0、ddlname为空时不限；提交日期起止都有时才筛选；userid不参与查询)
        /// </summary>
        public DataSet FindByFileType(string softname, string sernum, int userid, int rectype, int dlshenhe, string ddlname, string statedate, string enddate)
        {
            // Searches projects with ES_Reginfo_FileType 2 to 4 by software name, serial, file
            // type, file review flag, user and a submission-date range. There is no Delfag
            // condition; userid is accepted but not used in the statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select r.ES_Reginfo_ID,r.ES_Reginfo_CompName,r.ES_Reginfo_SoftName,r.ES_Reginfo_SerialNum,r.ES_Reginfo_SubDate,r.ES_Reginfo_FileType,r.ES_Reginfo_FileTypeRewFlag,m.ManageUser_ChinaName ");
            strSql.Append(" from ES_Company_Reginfo r,ES_ManageUser m ");
            // BETWEEN includes both ends, so only file types 2, 3 and 4 qualify. A rectype outside
            // that range returns no rows even though it is sent as a filter.
            strSql.Append(" where m.ManageUser_ID=r.ES_Reginfo_ManageUser_ID and r.ES_Reginfo_FileType BETWEEN 2 AND 4");
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(softname))
            {
                strSql.Append(" and r.ES_Reginfo_SoftName like @softname");
                SqlParameter p = new SqlParameter("@softname", SqlDbType.NVarChar, 200);
                p.Value = "%" + softname + "%";
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(sernum))
            {
                strSql.Append(" and r.ES_Reginfo_SerialNum=@sernum");
                SqlParameter p = new SqlParameter("@sernum", SqlDbType.NVarChar, 50);
                p.Value = sernum;
                parameters.Add(p);
            }
            if (rectype != 0)
            {
                strSql.Append(" and r.ES_Reginfo_FileType=@rectype");
                SqlParameter p = new SqlParameter("@rectype", SqlDbType.Int, 4);
                p.Value = rectype;
                parameters.Add(p);
            }
            // 0 means "any" for the file review flag, so this method cannot select only rows whose
            // ES_Reginfo_FileTypeRewFlag is 0.
            if (dlshenhe != 0)
            {
                strSql.Append(" and r.ES_Reginfo_FileTypeRewFlag=@dlshenhe");
                SqlParameter p = new SqlParameter("@dlshenhe", SqlDbType.Int, 4);
                p.Value = dlshenhe;
                parameters.Add(p);
            }
            if (!string.IsNullOrEmpty(ddlname))
            {
                strSql.Append(" and r.ES_Reginfo_ManageUser_ID=@ddlname");
                SqlParameter p = new SqlParameter("@ddlname", SqlDbType.Int, 4);
                // ddlname is a user ID in text form. Convert.ToInt32 throws FormatException for
                // text that is not a whole number, before the query runs.
                p.Value = Convert.ToInt32(ddlname);
                parameters.Add(p);
            }
            // As in the other range searches, the submission-date range applies only when both
            // bounds are given, and both ends are inclusive by day.
            if (!string.IsNullOrEmpty(statedate) && !string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" and (CONVERT(varchar(100), r.ES_Reginfo_SubDate, 23) >= CONVERT(varchar(100), @statedate, 23))");
                strSql.Append(" and (CONVERT(varchar(100), r.ES_Reginfo_SubDate, 23) <= CONVERT(varchar(100), @enddate, 23))");
                SqlParameter p1 = new SqlParameter("@statedate", SqlDbType.VarChar, 50);
                p1.Value = statedate;
                parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@enddate", SqlDbType.VarChar, 50);
                p2.Value = enddate;
                parameters.Add(p2);
            }
            strSql.Append(" order by r.ES_Reginfo_ID desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 修改资料的缴费标记
        /// (sernum为调用者拼好的带引号流水号列表，如 'a','b'；置为已审核 ES_Reginfo_FileTypeRewFlag=1)
        /// </summary>
        public bool UpdateFileRewFlagBySernum(string sernum)
        {
            // Sets ES_Reginfo_FileTypeRewFlag to 1 on every row whose serial number is in the
            // list. The result is true when any row matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Company_Reginfo set ES_Reginfo_FileTypeRewFlag=1");
            // As in GetSoftInfoAndFinceBySernum, sernum is inserted verbatim and must be a
            // non-empty list of quoted serial numbers separated by commas.
            strSql.Append(" where ES_Reginfo_SerialNum in (" + sernum + ")");
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }
        #endregion  BasicMethod
    }
}
