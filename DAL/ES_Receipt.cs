/*
 * Maps rows of the ES_Receipt table to and from oa_manage.Model.ES_Receipt objects and runs every
 * query through the static DbHelperSQL helper, so the class holds no state and its methods can be
 * called in any order. Writes build parameterized insert or update text. Reads either return a raw
 * DataSet or pass the first row to DataRowToModel. Several list methods splice caller-supplied
 * where, order or id text straight into the SQL. The extension methods also join receipts to
 * ES_Receipt_File, ES_System_Company, ES_Receipt_Reginfo and ES_ManageUser rows for list and
 * detail screens.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Receipt
    /// </summary>
    public class ES_Receipt
    {
        /// <summary>
        /// Stateless, so any instance behaves the same as any other.
        /// </summary>
        public ES_Receipt()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ES_ReceiptID)
        {
            // Counts matching rows with count(1) rather than fetching them. DbHelperSQL.Exists
            // turns that count into the boolean.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Receipt");
            strSql.Append(" where ES_ReceiptID=@ES_ReceiptID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptID", SqlDbType.Int,4)			};
            // The id is bound as an Int parameter, so the id value never becomes part of the SQL
            // text.
            parameters[0].Value = ES_ReceiptID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Receipt model)
        {
            // Inserts every column except ES_ReceiptID, which the trailing select @@IDENTITY reads
            // back after the database assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Receipt(");
            strSql.Append("ES_ReceiptCopName,ES_ReceiptDate,ES_ReceiptMoney,ES_ReceiptNum,ES_ReceiptRewID,ES_ReceiptRewDate,ES_ReceiptFile,ES_ReceiptCount,ES_ReceiptTypeName)");
            strSql.Append(" values (");
            strSql.Append("@ES_ReceiptCopName,@ES_ReceiptDate,@ES_ReceiptMoney,@ES_ReceiptNum,@ES_ReceiptRewID,@ES_ReceiptRewDate,@ES_ReceiptFile,@ES_ReceiptCount,@ES_ReceiptTypeName)");
            // The batch returns the new identity as one scalar, so GetSingle below gets the id in
            // the same round trip as the insert.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptCopName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ReceiptMoney", SqlDbType.Decimal,9),
					new SqlParameter("@ES_ReceiptNum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptRewID", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptRewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ReceiptFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_ReceiptCount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptTypeName", SqlDbType.Int,4)};
            // Array positions must match the order of the SqlParameter declarations above.
            // ES_ReceiptTypeName is bound as an Int, matching the integer the model carries.
            parameters[0].Value = model.ES_ReceiptCopName;
            parameters[1].Value = model.ES_ReceiptDate;
            parameters[2].Value = model.ES_ReceiptMoney;
            parameters[3].Value = model.ES_ReceiptNum;
            parameters[4].Value = model.ES_ReceiptRewID;
            parameters[5].Value = model.ES_ReceiptRewDate;
            parameters[6].Value = model.ES_ReceiptFile;
            parameters[7].Value = model.ES_ReceiptCount;
            parameters[8].Value = model.ES_ReceiptTypeName;

            // A null scalar maps to 0, so callers can treat 0 as "no id returned". Otherwise the
            // numeric identity is narrowed with Convert.ToInt32.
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
        public bool Update(oa_manage.Model.ES_Receipt model)
        {
            // Overwrites all nine data columns of the row whose ES_ReceiptID equals
            // model.ES_ReceiptID. Fields left unset on the model are written as they are, so load
            // the row with GetModel first when only some fields should change.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Receipt set ");
            strSql.Append("ES_ReceiptCopName=@ES_ReceiptCopName,");
            strSql.Append("ES_ReceiptDate=@ES_ReceiptDate,");
            strSql.Append("ES_ReceiptMoney=@ES_ReceiptMoney,");
            strSql.Append("ES_ReceiptNum=@ES_ReceiptNum,");
            strSql.Append("ES_ReceiptRewID=@ES_ReceiptRewID,");
            strSql.Append("ES_ReceiptRewDate=@ES_ReceiptRewDate,");
            strSql.Append("ES_ReceiptFile=@ES_ReceiptFile,");
            strSql.Append("ES_ReceiptCount=@ES_ReceiptCount,");
            strSql.Append("ES_ReceiptTypeName=@ES_ReceiptTypeName");
            strSql.Append(" where ES_ReceiptID=@ES_ReceiptID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptCopName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ReceiptMoney", SqlDbType.Decimal,9),
					new SqlParameter("@ES_ReceiptNum", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptRewID", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptRewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ReceiptFile", SqlDbType.NVarChar,2000),
					new SqlParameter("@ES_ReceiptCount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptTypeName", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_ReceiptCopName;
            parameters[1].Value = model.ES_ReceiptDate;
            parameters[2].Value = model.ES_ReceiptMoney;
            parameters[3].Value = model.ES_ReceiptNum;
            parameters[4].Value = model.ES_ReceiptRewID;
            parameters[5].Value = model.ES_ReceiptRewDate;
            parameters[6].Value = model.ES_ReceiptFile;
            parameters[7].Value = model.ES_ReceiptCount;
            parameters[8].Value = model.ES_ReceiptTypeName;
            // The key is bound last, as the tenth parameter, and is used only in the where clause.
            parameters[9].Value = model.ES_ReceiptID;

            // Returns true when at least one row matched. An id with no row gives 0 rows and so
            // false, not an exception.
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
        public bool Delete(int ES_ReceiptID)
        {

            // Removes at most the single row with this key. Returns false when no row had that id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Receipt ");
            strSql.Append(" where ES_ReceiptID=@ES_ReceiptID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_ReceiptID;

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
        public bool DeleteList(string ES_ReceiptIDlist)
        {
            // The caller's text is placed verbatim inside IN (...). For example "3,5,8" yields
            // "where ES_ReceiptID in (3,5,8)", and an empty string produces "in ()", which SQL
            // Server rejects.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Receipt ");
            strSql.Append(" where ES_ReceiptID in (" + ES_ReceiptIDlist + ")  ");
            // Uses the parameterless ExecuteSql overload because nothing here is bound as a
            // parameter.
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
        public oa_manage.Model.ES_Receipt GetModel(int ES_ReceiptID)
        {

            // Selects with top 1 on the key, so the result has at most one row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ES_ReceiptID,ES_ReceiptCopName,ES_ReceiptDate,ES_ReceiptMoney,ES_ReceiptNum,ES_ReceiptRewID,ES_ReceiptRewDate,ES_ReceiptFile,ES_ReceiptCount,ES_ReceiptTypeName from ES_Receipt ");
            strSql.Append(" where ES_ReceiptID=@ES_ReceiptID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptID", SqlDbType.Int,4)			};
            parameters[0].Value = ES_ReceiptID;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table of the DataSet is read. With no matching row the method returns
            // null rather than an empty model.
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
        public oa_manage.Model.ES_Receipt DataRowToModel(DataRow row)
        {
            // Builds a model from any row that carries all ten ES_Receipt columns. A null row
            // yields a model with default field values, not null.
            oa_manage.Model.ES_Receipt model = new oa_manage.Model.ES_Receipt();
            if (row != null)
            {
                // A DBNull cell converts to "" through ToString, so the empty check leaves numeric
                // and date fields at their defaults instead of letting Parse throw on them.
                if (row["ES_ReceiptID"] != null && row["ES_ReceiptID"].ToString() != "")
                {
                    model.ES_ReceiptID = int.Parse(row["ES_ReceiptID"].ToString());
                }
                if (row["ES_ReceiptCopName"] != null)
                {
                    // String columns skip the empty check, so a DBNull ES_ReceiptCopName becomes
                    // "" on the model, never null.
                    model.ES_ReceiptCopName = row["ES_ReceiptCopName"].ToString();
                }
                if (row["ES_ReceiptDate"] != null && row["ES_ReceiptDate"].ToString() != "")
                {
                    // The date goes through a string round trip, so DateTime.Parse reads it with
                    // the current culture's format rules.
                    model.ES_ReceiptDate = DateTime.Parse(row["ES_ReceiptDate"].ToString());
                }
                if (row["ES_ReceiptMoney"] != null && row["ES_ReceiptMoney"].ToString() != "")
                {
                    model.ES_ReceiptMoney = decimal.Parse(row["ES_ReceiptMoney"].ToString());
                }
                if (row["ES_ReceiptNum"] != null)
                {
                    model.ES_ReceiptNum = row["ES_ReceiptNum"].ToString();
                }
                if (row["ES_ReceiptRewID"] != null && row["ES_ReceiptRewID"].ToString() != "")
                {
                    model.ES_ReceiptRewID = int.Parse(row["ES_ReceiptRewID"].ToString());
                }
                if (row["ES_ReceiptRewDate"] != null && row["ES_ReceiptRewDate"].ToString() != "")
                {
                    model.ES_ReceiptRewDate = DateTime.Parse(row["ES_ReceiptRewDate"].ToString());
                }
                if (row["ES_ReceiptFile"] != null)
                {
                    model.ES_ReceiptFile = row["ES_ReceiptFile"].ToString();
                }
                if (row["ES_ReceiptCount"] != null)
                {
                    model.ES_ReceiptCount = row["ES_ReceiptCount"].ToString();
                }
                if (row["ES_ReceiptTypeName"] != null && row["ES_ReceiptTypeName"].ToString() != "")
                {
                    // ES_ReceiptTypeName is parsed as an int. The joins further down match it
                    // against ES_System_Company.Company_ID.
                    model.ES_ReceiptTypeName = int.Parse(row["ES_ReceiptTypeName"].ToString());
                }
            }
            return model;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is required to be non-null because Trim is called on it. A blank or
            // whitespace value returns the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_ReceiptID,ES_ReceiptCopName,ES_ReceiptDate,ES_ReceiptMoney,ES_ReceiptNum,ES_ReceiptRewID,ES_ReceiptRewDate,ES_ReceiptFile,ES_ReceiptCount,ES_ReceiptTypeName ");
            strSql.Append(" FROM ES_Receipt ");
            if (strWhere.Trim() != "")
            {
                // The condition is appended as raw SQL after " where ". For example
                // "ES_ReceiptRewID=4" filters by that column value.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top of 0 or less omits the top clause and returns every matching row. For example
            // Top=10 produces "select  top 10 ES_ReceiptID,...".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ES_ReceiptID,ES_ReceiptCopName,ES_ReceiptDate,ES_ReceiptMoney,ES_ReceiptNum,ES_ReceiptRewID,ES_ReceiptRewDate,ES_ReceiptFile,ES_ReceiptCount,ES_ReceiptTypeName ");
            strSql.Append(" FROM ES_Receipt ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (filedOrder.Trim() != "")
            {
                // filedOrder is raw order-by text such as "ES_ReceiptDate desc". Neither it nor
                // strWhere may be null, since both are trimmed.
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Follows the same strWhere rules as GetList. Pairing it with GetListByPage gives the
            // total needed to compute a page count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM ES_Receipt ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar maps to 0. Otherwise the count is converted to int.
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
            // Numbers the filtered rows with ROW_NUMBER in an inner query, then keeps only the
            // requested inclusive range of row numbers.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets a "T." prefix, so only its first column should be named without a table
            // alias. For example "ES_ReceiptDate desc" becomes "order by T.ES_ReceiptDate desc".
            // Blank text falls back to newest id first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ES_ReceiptID desc");
            }
            strSql.Append(")AS Row, T.*  from ES_Receipt T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The where clause sits inside the inner query, so numbering counts only rows that
                // pass the filter.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and between is inclusive. startIndex=11 and endIndex=20
            // return the 11th through 20th rows, which is ten rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据（只写入抬头、审核人、审核日期、数量和开票单位），返回新ID
        /// </summary>
        public int AddOne(oa_manage.Model.ES_Receipt model)
        {
            // Writes only five columns. Date, money, number and file are left for the database to
            // fill with defaults or NULL, and the new id comes back the same way as in Add.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Receipt(");
            strSql.Append("ES_ReceiptCopName,ES_ReceiptRewID,ES_ReceiptRewDate,ES_ReceiptCount,ES_ReceiptTypeName)");
            strSql.Append(" values (");
            strSql.Append("@ES_ReceiptCopName,@ES_ReceiptRewID,@ES_ReceiptRewDate,@ES_ReceiptCount,@ES_ReceiptTypeName)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptCopName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptRewID", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptRewDate", SqlDbType.DateTime),
					new SqlParameter("@ES_ReceiptCount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptTypeName", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_ReceiptCopName;
            parameters[1].Value = model.ES_ReceiptRewID;
            parameters[2].Value = model.ES_ReceiptRewDate;
            parameters[3].Value = model.ES_ReceiptCount;
            parameters[4].Value = model.ES_ReceiptTypeName;

            // Returns 0 when no identity scalar comes back. Otherwise returns the new
            // ES_ReceiptID.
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
        /// 执行SQL获得数据列表
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs the given text unchanged as a query. The caller supplies the whole statement,
            // including table and column names.
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 通过用户ID查找（发票、开票单位、发票文件），userid为0时不限用户
        /// </summary>
        public DataSet GetListByUserID(int userid)
        {
            // Produces one row per attached ES_Receipt_File row. The comma joins are inner joins,
            // so a receipt with no file rows, or whose ES_ReceiptTypeName matches no Company_ID,
            // is absent.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select r.ES_ReceiptID,r.ES_ReceiptCopName,f.ES_Receipt_FileNum,f.ES_Receipt_FileDate,f.ES_Receipt_FileMoney,f.ES_Receipt_FileID,sc.Company_Name ");
            strSql.Append(" FROM ES_Receipt r,ES_System_Company sc,ES_Receipt_File f ");
            strSql.Append(" where r.ES_ReceiptTypeName=sc.Company_ID and r.ES_ReceiptID=f.ES_Receipt_File_ReceiptID ");
            // A userid of 0 or below adds no filter. The parameter is still sent below even when
            // the text does not reference it.
            if (userid > 0)
            {
                strSql.Append(" and r.ES_ReceiptRewID=@ES_ReceiptRewID ");
            }
            // Newest file rows come first, ordered by file id rather than by receipt id.
            strSql.Append(" order by f.ES_Receipt_FileID desc");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptRewID", SqlDbType.Int,4)			};
            parameters[0].Value = userid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 通过公司名称、流水号、用户ID查找
        /// </summary>
        public DataSet FindByInfo(string compname, string sernum, int userid)
        {
            // Uses the same joins and columns as GetListByUserID, then adds each filter only when
            // its argument is given.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select r.ES_ReceiptID,r.ES_ReceiptCopName,f.ES_Receipt_FileNum,f.ES_Receipt_FileDate,f.ES_Receipt_FileMoney,f.ES_Receipt_FileID,sc.Company_Name ");
            strSql.Append(" FROM ES_Receipt r,ES_System_Company sc,ES_Receipt_File f ");
            strSql.Append(" where r.ES_ReceiptID=f.ES_Receipt_File_ReceiptID and sc.Company_ID=r.ES_ReceiptTypeName ");
            if (userid > 0)
            {
                strSql.Append(" and r.ES_ReceiptRewID=@ES_ReceiptRewID ");
            }
            // Whitespace-only company text is ignored. Other text is matched anywhere in
            // ES_ReceiptCopName through a like pattern.
            if (!string.IsNullOrEmpty(compname) && compname.Trim() != "")
            {
                strSql.Append(" and r.ES_ReceiptCopName like @ES_ReceiptCopName ");
            }
            // sernum must match ES_Receipt_FileNum exactly and is not trimmed, so " 123" and "123"
            // are different searches.
            if (!string.IsNullOrEmpty(sernum))
            {
                strSql.Append(" and f.ES_Receipt_FileNum=@ES_Receipt_FileNum ");
            }
            strSql.Append(" order by f.ES_Receipt_FileID desc");
            // All three parameters are always supplied, whether or not the matching condition was
            // appended. A null argument is turned into a non-null value so binding does not depend
            // on DBNull.
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptRewID", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptCopName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_Receipt_FileNum", SqlDbType.NVarChar,255)};
            parameters[0].Value = userid;
            // Trimmed text is wrapped in % signs. For example compname " abc " becomes "%abc%",
            // which matches any ES_ReceiptCopName containing "abc".
            parameters[1].Value = "%" + (compname == null ? "" : compname.Trim()) + "%";
            parameters[2].Value = sernum == null ? "" : sernum;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 通过ID查找
        /// </summary>
        public DataSet GetListByRecid(int id)
        {
            // Returns the single matching row as a DataSet instead of a model, so an unknown id
            // gives an empty first table rather than null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ES_ReceiptID,ES_ReceiptCopName,ES_ReceiptDate,ES_ReceiptMoney,ES_ReceiptNum,ES_ReceiptRewID,ES_ReceiptRewDate,ES_ReceiptFile,ES_ReceiptCount,ES_ReceiptTypeName ");
            strSql.Append(" FROM ES_Receipt ");
            strSql.Append(" where ES_ReceiptID=@ES_ReceiptID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptID", SqlDbType.Int,4)			};
            parameters[0].Value = id;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 通过RecID 修改一条数据（抬头、数量、开票单位）
        /// </summary>
        public bool UpdateByID(oa_manage.Model.ES_Receipt model)
        {
            // Changes only ES_ReceiptCopName, ES_ReceiptCount and ES_ReceiptTypeName. Date, money,
            // number, file and the ES_ReceiptRewID fields keep their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Receipt set ");
            strSql.Append("ES_ReceiptCopName=@ES_ReceiptCopName,");
            strSql.Append("ES_ReceiptCount=@ES_ReceiptCount,");
            strSql.Append("ES_ReceiptTypeName=@ES_ReceiptTypeName");
            strSql.Append(" where ES_ReceiptID=@ES_ReceiptID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_ReceiptCopName", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptCount", SqlDbType.NVarChar,255),
					new SqlParameter("@ES_ReceiptTypeName", SqlDbType.Int,4),
					new SqlParameter("@ES_ReceiptID", SqlDbType.Int,4)};
            parameters[0].Value = model.ES_ReceiptCopName;
            parameters[1].Value = model.ES_ReceiptCount;
            parameters[2].Value = model.ES_ReceiptTypeName;
            parameters[3].Value = model.ES_ReceiptID;

            // Returns false when no row has model.ES_ReceiptID.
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
        /// 通过流水号查找（发票抬头、开票单位名称、审核人姓名）
        /// </summary>
        public DataSet GetReceiptInfoBySernum(string sernum)
        {
            // The inner join to ES_Receipt_Reginfo limits results to receipts linked to the given
            // serial number. A receipt linked through several Reginfo rows with that number
            // appears once per link.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select r.ES_ReceiptID,r.ES_ReceiptCopName,r.ES_ReceiptDate,r.ES_ReceiptMoney,r.ES_ReceiptNum,r.ES_ReceiptRewID,r.ES_ReceiptRewDate,r.ES_ReceiptFile,r.ES_ReceiptCount,r.ES_ReceiptTypeName,sc.Company_Name,m.ManageUser_ChinaName ");
            strSql.Append(" FROM ES_Receipt r inner join ES_Receipt_Reginfo rr on rr.ES_Receipt_ID=r.ES_ReceiptID ");
            // Both lookups are left joins, so a receipt with no matching company or user is still
            // returned, with Company_Name or ManageUser_ChinaName as NULL.
            strSql.Append(" left join ES_System_Company sc on sc.Company_ID=r.ES_ReceiptTypeName ");
            strSql.Append(" left join ES_ManageUser m on m.ManageUser_ID=r.ES_ReceiptRewID ");
            strSql.Append(" where rr.ES_Receipt_Reginfo_Sernum=@ES_Receipt_Reginfo_Sernum ");
            strSql.Append(" order by r.ES_ReceiptID desc");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_Reginfo_Sernum", SqlDbType.NVarChar,255)			};
            parameters[0].Value = sernum;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 通过发票文件ID查找发票及文件信息
        /// </summary>
        public DataSet GetReceiptInfoByFileid(int num)
        {
            // num is matched against ES_Receipt_FileID. The inner join yields the file's columns
            // together with its parent receipt's header fields, or an empty table when the file id
            // is unknown.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select r.ES_ReceiptID,r.ES_ReceiptCopName,r.ES_ReceiptCount,r.ES_ReceiptTypeName,r.ES_ReceiptRewID,r.ES_ReceiptRewDate,f.ES_Receipt_FileID,f.ES_Receipt_FileNum,f.ES_Receipt_FileMoney,f.ES_Receipt_FileDate,f.ES_Receipt_FileImg ");
            strSql.Append(" FROM ES_Receipt r inner join ES_Receipt_File f on f.ES_Receipt_File_ReceiptID=r.ES_ReceiptID ");
            strSql.Append(" where f.ES_Receipt_FileID=@ES_Receipt_FileID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ES_Receipt_FileID", SqlDbType.Int,4)			};
            parameters[0].Value = num;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod
    }
}
