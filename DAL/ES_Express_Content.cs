/*
 * Maps rows of the ES_Express_Content table to and from oa_manage.Model.ES_Express_Content objects
 * through the static DbHelperSQL helper. Add and Update send every column as typed SqlParameters
 * and report success when the helper returns a count above zero. The read methods build SELECT
 * text and splice the caller's filter and order fragments straight into the string. GetModel
 * passes its single row through DataRowToModel. The class holds no fields, so its methods share no
 * state and can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Express_Content
    /// 电子印章-快递单信息表
    /// </summary>
    public class ES_Express_Content
    {
        public ES_Express_Content()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(oa_manage.Model.ES_Express_Content model)
        {
            // Express_Content_ID is not part of the insert, so the table supplies it; this method
            // returns only a success flag, not the new ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Express_Content(");
            strSql.Append("Express_Content_RecipientID,Express_Content_Info,Express_Content_Payment,Express_Content_AddDate,Express_Content_Remarks)");
            strSql.Append(" values (");
            strSql.Append("@Express_Content_RecipientID,@Express_Content_Info,@Express_Content_Payment,@Express_Content_AddDate,@Express_Content_Remarks)");
            // The declared sizes cap the text sent, because ADO.NET shortens input strings longer
            // than Size; Info or Remarks above 2000 characters are stored cut to 2000.
            SqlParameter[] parameters = {
					new SqlParameter("@Express_Content_RecipientID", SqlDbType.Int,4),
					new SqlParameter("@Express_Content_Info", SqlDbType.NVarChar,2000),
					new SqlParameter("@Express_Content_Payment", SqlDbType.Int,4),
					new SqlParameter("@Express_Content_AddDate", SqlDbType.DateTime),
					new SqlParameter("@Express_Content_Remarks", SqlDbType.NVarChar,2000)};
            // Values are assigned by array position, so this order must match the order in which
            // the parameters are declared above.
            parameters[0].Value = model.Express_Content_RecipientID;
            parameters[1].Value = model.Express_Content_Info;
            parameters[2].Value = model.Express_Content_Payment;
            parameters[3].Value = model.Express_Content_AddDate;
            parameters[4].Value = model.Express_Content_Remarks;

            // A value above zero from ExecuteSql counts as success; zero yields false.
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
        public bool Update(oa_manage.Model.ES_Express_Content model)
        {
            // Every data column is overwritten, so any field the caller did not fill is written
            // with whatever the model holds; load the full model first, for example through
            // DataRowToModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Express_Content set ");
            strSql.Append("Express_Content_RecipientID=@Express_Content_RecipientID,");
            strSql.Append("Express_Content_Info=@Express_Content_Info,");
            strSql.Append("Express_Content_Payment=@Express_Content_Payment,");
            strSql.Append("Express_Content_AddDate=@Express_Content_AddDate,");
            strSql.Append("Express_Content_Remarks=@Express_Content_Remarks");
            strSql.Append(" where Express_Content_ID=@Express_Content_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Express_Content_RecipientID", SqlDbType.Int,4),
					new SqlParameter("@Express_Content_Info", SqlDbType.NVarChar,2000),
					new SqlParameter("@Express_Content_Payment", SqlDbType.Int,4),
					new SqlParameter("@Express_Content_AddDate", SqlDbType.DateTime),
					new SqlParameter("@Express_Content_Remarks", SqlDbType.NVarChar,2000),
					new SqlParameter("@Express_Content_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Express_Content_RecipientID;
            parameters[1].Value = model.Express_Content_Info;
            parameters[2].Value = model.Express_Content_Payment;
            parameters[3].Value = model.Express_Content_AddDate;
            parameters[4].Value = model.Express_Content_Remarks;
            // Index 5 is used only in the WHERE clause; if no row has this Express_Content_ID,
            // nothing changes and the method returns false.
            parameters[5].Value = model.Express_Content_ID;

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
        /// 删除一条数据（该表无主键参数，无法确定要删除的记录，不执行删除，返回 false）
        /// </summary>
        public bool Delete()
        {
            return false;
        }

        /// <summary>
        /// 得到一个对象实体（无主键参数，取最新的一条）
        /// </summary>
        public oa_manage.Model.ES_Express_Content GetModel()
        {

            // With no key parameter, the row with the highest Express_Content_ID is taken; an
            // empty table yields null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Express_Content_ID,Express_Content_RecipientID,Express_Content_Info,Express_Content_Payment,Express_Content_AddDate,Express_Content_Remarks from ES_Express_Content ");
            strSql.Append(" order by Express_Content_ID desc");

            DataSet ds = DbHelperSQL.Query(strSql.ToString());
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
            // strWhere is inserted as SQL text after WHERE. It must not be null, since Trim is
            // called on it; pass an empty or blank string to list every row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Express_Content_ID,Express_Content_RecipientID,Express_Content_Info,Express_Content_Payment,Express_Content_AddDate,Express_Content_Remarks ");
            strSql.Append(" FROM ES_Express_Content ");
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
            // A Top of zero or less omits the TOP clause and returns every matching row.
            // filedOrder is always appended after ORDER BY, so it must name at least one column.
            // For example, Top 5, strWhere "" and filedOrder "Express_Content_ID desc" give select
            // top 5 ... FROM ES_Express_Content  order by Express_Content_ID desc.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Express_Content_ID,Express_Content_RecipientID,Express_Content_Info,Express_Content_Payment,Express_Content_AddDate,Express_Content_Remarks ");
            strSql.Append(" FROM ES_Express_Content ");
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
        public oa_manage.Model.ES_Express_Content DataRowToModel(DataRow row)
        {
            // The DataRow indexer returns DBNull rather than null for a database NULL, and
            // DBNull's ToString is empty. So NULL numeric and date columns leave the model's
            // defaults, while NULL Info and Remarks become empty strings. The row must contain
            // every named column, or the indexer throws.
            oa_manage.Model.ES_Express_Content model = new oa_manage.Model.ES_Express_Content();
            if (row["Express_Content_ID"] != null && row["Express_Content_ID"].ToString() != "")
            {
                model.Express_Content_ID = int.Parse(row["Express_Content_ID"].ToString());
            }
            if (row["Express_Content_RecipientID"] != null && row["Express_Content_RecipientID"].ToString() != "")
            {
                model.Express_Content_RecipientID = int.Parse(row["Express_Content_RecipientID"].ToString());
            }
            if (row["Express_Content_Info"] != null)
            {
                model.Express_Content_Info = row["Express_Content_Info"].ToString();
            }
            if (row["Express_Content_Payment"] != null && row["Express_Content_Payment"].ToString() != "")
            {
                model.Express_Content_Payment = int.Parse(row["Express_Content_Payment"].ToString());
            }
            if (row["Express_Content_AddDate"] != null && row["Express_Content_AddDate"].ToString() != "")
            {
                // The date goes through its text form and back with DateTime.Parse, using the
                // current culture in both directions.
                model.Express_Content_AddDate = DateTime.Parse(row["Express_Content_AddDate"].ToString());
            }
            if (row["Express_Content_Remarks"] != null)
            {
                model.Express_Content_Remarks = row["Express_Content_Remarks"].ToString();
            }
            return model;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // count(1) yields a single row; a null from GetSingle is still mapped to 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Express_Content ");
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
            // ROW_NUMBER counts from 1 and BETWEEN includes both ends, so page 3 of 10 rows uses
            // startIndex 21 and endIndex 30. orderby gets a T. prefix, so it must begin with a
            // column name, such as "Express_Content_AddDate desc"; when it is blank, the highest
            // ID comes first. The result adds a Row column, which DataRowToModel does not read.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.Express_Content_ID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Express_Content T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
