/*
 * Reads and writes rows of the ES_PlayMoney_Bank_RegInfo_Maping table by building SQL text and
 * handing it to DbHelperSQL. Each row links a BinkID to a RegID and carries an integer UseValue.
 * The single-row methods pass their values as typed SqlParameters, while the list, count and
 * paging methods join caller-supplied where and order fragments straight into the statement text.
 * GetModel sends its result row through DataRowToModel to turn it into a model object. The
 * extension queries join mapping rows to ES_PlayMoney_Bank, ES_Company_Payinfo, ES_Company_Reginfo
 * or ES_Manage_Account to return bank slip and registration details by BinkID or RegID. The class
 * holds no state, so one instance can serve any number of calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_PlayMoney_Bank_RegInfo_Maping
    /// </summary>
    public class ES_PlayMoney_Bank_RegInfo_Maping
    {
        public ES_PlayMoney_Bank_RegInfo_Maping()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Asks DbHelperSQL.GetMaxID for a value based on this table's ID column; Add does not
            // use it, because the insert lets the database assign the ID.
            return DbHelperSQL.GetMaxID("ES_PlayMoney_Bank_RegInfo_ID", "ES_PlayMoney_Bank_RegInfo_Maping");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_PlayMoney_Bank_RegInfo_ID)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) gives the number of rows with this ID, and that count query is handed to
            // DbHelperSQL.Exists to produce the bool.
            strSql.Append("select count(1) from ES_PlayMoney_Bank_RegInfo_Maping");
            strSql.Append(" where ES_PlayMoney_Bank_RegInfo_ID=@ES_PlayMoney_Bank_RegInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_PlayMoney_Bank_RegInfo_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping model)
        {
            StringBuilder strSql = new StringBuilder();
            // The ID column is left out of the column list so the database fills it in, and the
            // same batch reads it back with select @@IDENTITY.
            strSql.Append("insert into ES_PlayMoney_Bank_RegInfo_Maping(");
            strSql.Append("ES_PlayMoney_Bank_RegInfo_BinkID,ES_PlayMoney_Bank_RegInfo_RegID,ES_PlayMoney_Bank_RegInfo_UseValue)");
            strSql.Append(" values (");
            strSql.Append("@ES_PlayMoney_Bank_RegInfo_BinkID,@ES_PlayMoney_Bank_RegInfo_RegID,@ES_PlayMoney_Bank_RegInfo_UseValue)");
            // Because @@IDENTITY is read in the same batch and session as the insert, it gives the
            // identity value most recently made by that session, here the new mapping's ID.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_BinkID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_RegID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_UseValue", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_PlayMoney_Bank_RegInfo_BinkID;
            parameters[1].Value = model.ES_PlayMoney_Bank_RegInfo_RegID;
            parameters[2].Value = model.ES_PlayMoney_Bank_RegInfo_UseValue;

            // GetSingle returns the single scalar of the batch. A null result becomes 0, so
            // callers treat 0 as no ID returned. @@IDENTITY arrives as a numeric value, which
            // Convert.ToInt32 narrows, e.g. 42 becomes 42.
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
        public bool Update(oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping model)
        {
            StringBuilder strSql = new StringBuilder();
            // All three data columns are overwritten from the model, so the model must carry
            // current values for each of them, e.g. one loaded by GetModel and then changed; the
            // ID in the model only selects the row.
            strSql.Append("update ES_PlayMoney_Bank_RegInfo_Maping set ");
            strSql.Append("ES_PlayMoney_Bank_RegInfo_BinkID=@ES_PlayMoney_Bank_RegInfo_BinkID,");
            strSql.Append("ES_PlayMoney_Bank_RegInfo_RegID=@ES_PlayMoney_Bank_RegInfo_RegID,");
            strSql.Append("ES_PlayMoney_Bank_RegInfo_UseValue=@ES_PlayMoney_Bank_RegInfo_UseValue");
            strSql.Append(" where ES_PlayMoney_Bank_RegInfo_ID=@ES_PlayMoney_Bank_RegInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_BinkID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_RegID", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_UseValue", SqlDbType.Int,4),
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_PlayMoney_Bank_RegInfo_BinkID;
            parameters[1].Value = model.ES_PlayMoney_Bank_RegInfo_RegID;
            parameters[2].Value = model.ES_PlayMoney_Bank_RegInfo_UseValue;
            parameters[3].Value = model.ES_PlayMoney_Bank_RegInfo_ID;

            // rows is the number of matched rows, so 0 means no record had that ID. That case
            // gives false instead of an exception.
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
        public bool Delete(int ES_PlayMoney_Bank_RegInfo_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // Removes the rows with this ID, and false means nothing matched.
            strSql.Append("delete from ES_PlayMoney_Bank_RegInfo_Maping ");
            strSql.Append(" where ES_PlayMoney_Bank_RegInfo_ID=@ES_PlayMoney_Bank_RegInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_PlayMoney_Bank_RegInfo_ID;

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
        public bool DeleteList(string ES_PlayMoney_Bank_RegInfo_IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_PlayMoney_Bank_RegInfo_Maping ");
            // The list is pasted unchanged inside IN(...), so it must be comma-separated integers,
            // e.g. "3,7,9" gives "in (3,7,9)". An empty string gives "in ()", which SQL Server
            // rejects.
            strSql.Append(" where ES_PlayMoney_Bank_RegInfo_ID in (" + ES_PlayMoney_Bank_RegInfo_IDlist + ")  ");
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
        public oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping GetModel(int ES_PlayMoney_Bank_RegInfo_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 keeps at most one row even if several rows share the ID.
            strSql.Append("select  top 1 ES_PlayMoney_Bank_RegInfo_ID,ES_PlayMoney_Bank_RegInfo_BinkID,ES_PlayMoney_Bank_RegInfo_RegID,ES_PlayMoney_Bank_RegInfo_UseValue from ES_PlayMoney_Bank_RegInfo_Maping ");
            strSql.Append(" where ES_PlayMoney_Bank_RegInfo_ID=@ES_PlayMoney_Bank_RegInfo_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_ID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_PlayMoney_Bank_RegInfo_ID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // A missing ID gives null, so callers must check for null before reading properties.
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
        public oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping DataRowToModel(DataRow row)
        {
            oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping model = new oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping();
            // A null row gives a model holding only its default property values.
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString() is empty. The empty-string
                // test therefore skips NULL columns and leaves the property at its default, where
                // int.Parse would otherwise throw.
                if (row["ES_PlayMoney_Bank_RegInfo_ID"] != null && row["ES_PlayMoney_Bank_RegInfo_ID"].ToString() != "")
                {
                    model.ES_PlayMoney_Bank_RegInfo_ID = int.Parse(row["ES_PlayMoney_Bank_RegInfo_ID"].ToString());
                }
                if (row["ES_PlayMoney_Bank_RegInfo_BinkID"] != null && row["ES_PlayMoney_Bank_RegInfo_BinkID"].ToString() != "")
                {
                    model.ES_PlayMoney_Bank_RegInfo_BinkID = int.Parse(row["ES_PlayMoney_Bank_RegInfo_BinkID"].ToString());
                }
                if (row["ES_PlayMoney_Bank_RegInfo_RegID"] != null && row["ES_PlayMoney_Bank_RegInfo_RegID"].ToString() != "")
                {
                    model.ES_PlayMoney_Bank_RegInfo_RegID = int.Parse(row["ES_PlayMoney_Bank_RegInfo_RegID"].ToString());
                }
                if (row["ES_PlayMoney_Bank_RegInfo_UseValue"] != null && row["ES_PlayMoney_Bank_RegInfo_UseValue"].ToString() != "")
                {
                    model.ES_PlayMoney_Bank_RegInfo_UseValue = int.Parse(row["ES_PlayMoney_Bank_RegInfo_UseValue"].ToString());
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
            strSql.Append("select ES_PlayMoney_Bank_RegInfo_ID,ES_PlayMoney_Bank_RegInfo_BinkID,ES_PlayMoney_Bank_RegInfo_RegID,ES_PlayMoney_Bank_RegInfo_UseValue ");
            strSql.Append(" FROM ES_PlayMoney_Bank_RegInfo_Maping ");
            // strWhere is a bare condition without the where keyword, e.g.
            // "ES_PlayMoney_Bank_RegInfo_RegID=5". Pass "" to get all rows, because calling Trim
            // on null throws.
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
            // A Top of 0 or less leaves out the top clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_PlayMoney_Bank_RegInfo_ID,ES_PlayMoney_Bank_RegInfo_BinkID,ES_PlayMoney_Bank_RegInfo_RegID,ES_PlayMoney_Bank_RegInfo_UseValue ");
            strSql.Append(" FROM ES_PlayMoney_Bank_RegInfo_Maping ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // An empty order string skips order by, which leaves the row order up to the server.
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
            strSql.Append("select count(1) FROM ES_PlayMoney_Bank_RegInfo_Maping ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(1) without grouping yields exactly one row, so the null branch only matters if
            // GetSingle itself returns null.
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
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets a "T." prefix, so it must begin with a column of this table. For
            // example, "ES_PlayMoney_Bank_RegInfo_RegID asc" becomes "order by
            // T.ES_PlayMoney_Bank_RegInfo_RegID asc". An empty value falls back to highest ID
            // first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_PlayMoney_Bank_RegInfo_ID desc");
            }
            // ROW_NUMBER starts at 1, and the inner WHERE filters before numbering, so the Row
            // values count only the matching rows.
            strSql.Append(")AS Row, T.*  from ES_PlayMoney_Bank_RegInfo_Maping T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // between includes both ends, so startIndex 11 and endIndex 20 return rows 11 through
            // 20: ten rows, the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 进账单的分配记录（含进账单金额、日期和登记的总金额）
        /// </summary>
        public DataSet GetBinkAndRegInfo(int binkid)
        {
            StringBuilder strSql = new StringBuilder();
            // UseValue and TotalPrice are wrapped in coalesce so that NULL comes back as 0, which
            // lets callers add them up without checking for DBNull.
            strSql.Append("select bm.ES_PlayMoney_Bank_RegInfo_ID,bm.ES_PlayMoney_Bank_RegInfo_BinkID,bm.ES_PlayMoney_Bank_RegInfo_RegID,coalesce(bm.ES_PlayMoney_Bank_RegInfo_UseValue,0) as ES_PlayMoney_Bank_RegInfo_UseValue,");
            strSql.Append("b.ES_PlayMoney_BankNum,b.ES_PlayMoney_BankDate,b.ES_PlayMoney_BankInputCount,b.ES_PlayMoney_BankFlag,");
            strSql.Append("coalesce(p.ES_Reginfo_TotalPrice,0) as ES_Reginfo_TotalPrice,c.ES_Reginfo_CompName,c.ES_Reginfo_SoftName,c.ES_Reginfo_SerialNum ");
            strSql.Append(" FROM ES_PlayMoney_Bank_RegInfo_Maping bm ");
            // The inner join drops mapping rows whose BinkID has no bank row. The two left joins
            // keep a mapping row that has no payinfo or reginfo row, with those columns NULL and
            // TotalPrice 0. If a RegID has several ES_Company_Payinfo rows, the mapping row
            // repeats once for each of them.
            strSql.Append(" inner join ES_PlayMoney_Bank b on b.ES_PlayMoney_BankID=bm.ES_PlayMoney_Bank_RegInfo_BinkID ");
            strSql.Append(" left join ES_Company_Payinfo p on p.ES_Company_Reginfo_ID=bm.ES_PlayMoney_Bank_RegInfo_RegID ");
            strSql.Append(" left join ES_Company_Reginfo c on c.ES_Reginfo_ID=bm.ES_PlayMoney_Bank_RegInfo_RegID ");
            strSql.Append(" where bm.ES_PlayMoney_Bank_RegInfo_BinkID=@ES_PlayMoney_Bank_RegInfo_BinkID ");
            // Sorting by mapping ID returns the rows in the order their identity values were
            // assigned.
            strSql.Append(" order by bm.ES_PlayMoney_Bank_RegInfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_BinkID", SqlDbType.Int,4)			};
            parameters[0].Value = binkid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 通过软件删除对应的资金对应关系（参数为登记ID）
        /// </summary>
        public bool DeleteBySoftid(int rewid)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes every mapping with this RegID, whichever bank slip it points to. false only
            // means that none existed.
            strSql.Append("delete from ES_PlayMoney_Bank_RegInfo_Maping ");
            strSql.Append(" where ES_PlayMoney_Bank_RegInfo_RegID=@ES_PlayMoney_Bank_RegInfo_RegID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_RegID", SqlDbType.Int,4)			};
            parameters[0].Value = rewid;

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
        /// 公司对应信息及资金ID：登记（参数为登记ID）的分配记录及其进账单信息
        /// </summary>
        public DataSet GetBinkInfoByCompID(int compid)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike GetBinkAndRegInfo, this query does not coalesce UseValue, so a NULL UseValue
            // arrives as DBNull.
            strSql.Append("select bm.ES_PlayMoney_Bank_RegInfo_ID,bm.ES_PlayMoney_Bank_RegInfo_BinkID,bm.ES_PlayMoney_Bank_RegInfo_RegID,bm.ES_PlayMoney_Bank_RegInfo_UseValue,");
            strSql.Append("b.ES_PlayMoney_BankNum,b.ES_PlayMoney_BankDate,b.ES_PlayMoney_AccountID,b.ES_PlayMoney_BankInputCount,b.ES_PlayMoney_BankFlag,a.Account_ShowName ");
            strSql.Append(" FROM ES_PlayMoney_Bank_RegInfo_Maping bm ");
            // Both joins are left joins, so a mapping row stays even when there is no bank row;
            // its bank and account columns are then NULL. Account_ShowName is reached through the
            // bank row's AccountID.
            strSql.Append(" left join ES_PlayMoney_Bank b on b.ES_PlayMoney_BankID=bm.ES_PlayMoney_Bank_RegInfo_BinkID ");
            strSql.Append(" left join ES_Manage_Account a on a.Account_ID=b.ES_PlayMoney_AccountID ");
            strSql.Append(" where bm.ES_PlayMoney_Bank_RegInfo_RegID=@ES_PlayMoney_Bank_RegInfo_RegID ");
            strSql.Append(" order by bm.ES_PlayMoney_Bank_RegInfo_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_RegID", SqlDbType.Int,4)			};
            parameters[0].Value = compid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据登记ID（RegID）获得对应的分配记录（读取进账单ID）
        /// </summary>
        public DataSet GetBinkIDbyRegid(int regid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_PlayMoney_Bank_RegInfo_ID,ES_PlayMoney_Bank_RegInfo_BinkID,ES_PlayMoney_Bank_RegInfo_RegID,ES_PlayMoney_Bank_RegInfo_UseValue ");
            strSql.Append(" FROM ES_PlayMoney_Bank_RegInfo_Maping ");
            // Rows with a NULL BinkID are excluded, so every returned row names a bank slip ID.
            strSql.Append(" where ES_PlayMoney_Bank_RegInfo_RegID=@ES_PlayMoney_Bank_RegInfo_RegID and ES_PlayMoney_Bank_RegInfo_BinkID is not null ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_PlayMoney_Bank_RegInfo_RegID", SqlDbType.Int,4)			};
            parameters[0].Value = regid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod
    }
}
