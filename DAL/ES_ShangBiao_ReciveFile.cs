/*
 * Stores and lists records in ES_ShangBiao_ReciveFile through the static DbHelperSQL helper,
 * keeping no state between calls. Add inserts a row and returns its identity, and GetList returns
 * rows matching a raw where fragment. DelImgFile hides a row by writing 0 to its flag column
 * instead of removing it. That flag only affects queries that filter on it, which GetList does
 * only when the caller's fragment says so.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_ShangBiao_ReciveFile
    /// 商标收文影印件表
    /// </summary>
    public class ES_ShangBiao_ReciveFile
    {
        public ES_ShangBiao_ReciveFile()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_ShangBiao_ReciveFile model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_ShangBiao_ReciveFile(");
            // Column names, values and parameters must stay aligned in order and name; there is no
            // ID column because the table assigns it.
            strSql.Append("ES_ShangBiao_ReciveFile_SerialNum,ES_ShangBiao_ReciveFile_Imgsrc,ES_ShangBiao_ReciveFile_UpDate,ES_ShangBiao_ReciveFile_UpUserName,ES_ShangBiao_ReciveFile_Flag,ES_ShangBiao_ReciveFile_ReviewUser,ES_ShangBiao_ReciveFile_ReviewDate,ES_ShangBiao_ReciveFile_Count)");
            strSql.Append(" values (");
            strSql.Append("@ES_ShangBiao_ReciveFile_SerialNum,@ES_ShangBiao_ReciveFile_Imgsrc,@ES_ShangBiao_ReciveFile_UpDate,@ES_ShangBiao_ReciveFile_UpUserName,@ES_ShangBiao_ReciveFile_Flag,@ES_ShangBiao_ReciveFile_ReviewUser,@ES_ShangBiao_ReciveFile_ReviewDate,@ES_ShangBiao_ReciveFile_Count)");
            // As in the other Add methods, the trailing identity select returns a decimal, which
            // Convert.ToInt32 turns into the new ID; a null result gives 0.
            strSql.Append(";select @@IDENTITY");
            // UpUserName and ReviewUser are bound as Int, so the model must supply numbers there.
            // Count is text of up to 2000 characters.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ShangBiao_ReciveFile_SerialNum", SqlDbType.VarChar,100),
					new SqlParameter("@ES_ShangBiao_ReciveFile_Imgsrc", SqlDbType.NVarChar,500),
					new SqlParameter("@ES_ShangBiao_ReciveFile_UpDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ShangBiao_ReciveFile_UpUserName", SqlDbType.Int,4),
					new SqlParameter("@ES_ShangBiao_ReciveFile_Flag", SqlDbType.Int,4),
					new SqlParameter("@ES_ShangBiao_ReciveFile_ReviewUser", SqlDbType.Int,4),
					new SqlParameter("@ES_ShangBiao_ReciveFile_ReviewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ShangBiao_ReciveFile_Count", SqlDbType.NVarChar,2000)};
            parameters[0].Value = model.ES_ShangBiao_ReciveFile_SerialNum;
            parameters[1].Value = model.ES_ShangBiao_ReciveFile_Imgsrc;
            parameters[2].Value = model.ES_ShangBiao_ReciveFile_UpDate;
            parameters[3].Value = model.ES_ShangBiao_ReciveFile_UpUserName;
            parameters[4].Value = model.ES_ShangBiao_ReciveFile_Flag;
            parameters[5].Value = model.ES_ShangBiao_ReciveFile_ReviewUser;
            parameters[6].Value = model.ES_ShangBiao_ReciveFile_ReviewDate;
            parameters[7].Value = model.ES_ShangBiao_ReciveFile_Count;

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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_ShangBiao_ReciveFile_ID,ES_ShangBiao_ReciveFile_SerialNum,ES_ShangBiao_ReciveFile_Imgsrc,ES_ShangBiao_ReciveFile_UpDate,ES_ShangBiao_ReciveFile_UpUserName,ES_ShangBiao_ReciveFile_Flag,ES_ShangBiao_ReciveFile_ReviewUser,ES_ShangBiao_ReciveFile_ReviewDate,ES_ShangBiao_ReciveFile_Count ");
            strSql.Append(" FROM ES_ShangBiao_ReciveFile ");
            // strWhere must be non-null. A blank value returns every row, including those
            // DelImgFile set to 0, so callers add their own Flag condition when they need it.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 删除一张收文图片（标记 ES_ShangBiao_ReciveFile_Flag=0，列表只显示 Flag=1 的记录）
        /// </summary>
        public bool DelImgFile(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_ShangBiao_ReciveFile set ");
            strSql.Append("ES_ShangBiao_ReciveFile_Flag=@ES_ShangBiao_ReciveFile_Flag");
            strSql.Append(" where ES_ShangBiao_ReciveFile_ID=@ES_ShangBiao_ReciveFile_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ShangBiao_ReciveFile_Flag", SqlDbType.Int,4),
					new SqlParameter("@ES_ShangBiao_ReciveFile_ID", SqlDbType.Int,4)};
            // The flag is fixed at 0 here. The row and its stored image path stay in the table, so
            // the record can be restored by writing the flag back.
            parameters[0].Value = 0;
            parameters[1].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // Returns false when no row has that ID.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion  ExtensionMethod
    }
}
