/*
 * Maps the ES_Module table, a tree of modules linked through Module_ParentID, to and from
 * Model.ES_Module by way of DbHelperSQL. Besides the insert, update, delete, lookup and list calls
 * it offers three extension methods. These find a module's page code from its directory, list the
 * direct children of one parent, and rewrite only the name, directory and closed flag. Children
 * come back one tree level per call, so walking the tree means calling GetClassList again with
 * each child's Module_ID. GetModel returns null for an unknown ID and GetClassListByModulePath
 * returns "" for an unknown path.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using oa_manage.DBUtility;
namespace oa_manage.DAL
{
    /// <summary>
    /// 数据访问类:ES_Module
    /// </summary>
    public class ES_Module
    {
        public ES_Module()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the Module_ID column and ES_Module table to DbHelperSQL, which does the
            // computation.
            return DbHelperSQL.GetMaxID("Module_ID", "ES_Module");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Module_ID)
        {
            // count(1) counts rows with this Module_ID, and DbHelperSQL.Exists turns the count
            // into true or false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ES_Module");
            strSql.Append(" where Module_ID=@Module_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Module_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Module_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(oa_manage.Model.ES_Module model)
        {
            // Seven columns are inserted. Module_ID is not among them, so the database assigns it
            // and the trailing select @@IDENTITY reads it back in the same batch.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ES_Module(");
            strSql.Append("Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel)");
            strSql.Append(" values (");
            strSql.Append("@Module_ParentID,@Module_PageCode,@Module_Name,@Module_Directory,@Module_IsSystem,@Module_Close,@Module_OrderLevel)");
            strSql.Append(";select @@IDENTITY");
            // The same NVarChar sizes appear in Update and UpdateInfo: 200 for page code and name,
            // 500 for directory. A change to a column width needs all three places edited.
            SqlParameter[] parameters = {
					new SqlParameter("@Module_ParentID", SqlDbType.Int,4),
					new SqlParameter("@Module_PageCode", SqlDbType.NVarChar,200),
					new SqlParameter("@Module_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Module_Directory", SqlDbType.NVarChar,500),
					new SqlParameter("@Module_IsSystem", SqlDbType.Int,4),
					new SqlParameter("@Module_Close", SqlDbType.Int,4),
					new SqlParameter("@Module_OrderLevel", SqlDbType.Int,4)};
            parameters[0].Value = model.Module_ParentID;
            parameters[1].Value = model.Module_PageCode;
            parameters[2].Value = model.Module_Name;
            parameters[3].Value = model.Module_Directory;
            parameters[4].Value = model.Module_IsSystem;
            parameters[5].Value = model.Module_Close;
            parameters[6].Value = model.Module_OrderLevel;

            // Convert.ToInt32 turns the numeric @@IDENTITY into an int, and a null from the helper
            // gives 0.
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
        public void Update(oa_manage.Model.ES_Module model)
        {
            // Every column, Module_ParentID included, is overwritten from the model. Changing the
            // parent here moves the module, together with the children that point at it, under
            // another node.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Module set ");
            strSql.Append("Module_ParentID=@Module_ParentID,");
            strSql.Append("Module_PageCode=@Module_PageCode,");
            strSql.Append("Module_Name=@Module_Name,");
            strSql.Append("Module_Directory=@Module_Directory,");
            strSql.Append("Module_IsSystem=@Module_IsSystem,");
            strSql.Append("Module_Close=@Module_Close,");
            strSql.Append("Module_OrderLevel=@Module_OrderLevel");
            strSql.Append(" where Module_ID=@Module_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Module_ParentID", SqlDbType.Int,4),
					new SqlParameter("@Module_PageCode", SqlDbType.NVarChar,200),
					new SqlParameter("@Module_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Module_Directory", SqlDbType.NVarChar,500),
					new SqlParameter("@Module_IsSystem", SqlDbType.Int,4),
					new SqlParameter("@Module_Close", SqlDbType.Int,4),
					new SqlParameter("@Module_OrderLevel", SqlDbType.Int,4),
					new SqlParameter("@Module_ID", SqlDbType.Int,4)};
            parameters[0].Value = model.Module_ParentID;
            parameters[1].Value = model.Module_PageCode;
            parameters[2].Value = model.Module_Name;
            parameters[3].Value = model.Module_Directory;
            parameters[4].Value = model.Module_IsSystem;
            parameters[5].Value = model.Module_Close;
            parameters[6].Value = model.Module_OrderLevel;
            parameters[7].Value = model.Module_ID;

            // The row count is not returned, so an update of an unknown Module_ID goes unnoticed
            // by the caller.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Module_ID)
        {

            // Only the row with this ID is removed. Modules whose Module_ParentID points at it are
            // not touched by this statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ES_Module ");
            strSql.Append(" where Module_ID=@Module_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Module_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Module_ID;

            // Nothing reports whether a row was actually deleted.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public oa_manage.Model.ES_Module GetModel(int Module_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel from ES_Module ");
            strSql.Append(" where Module_ID=@Module_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Module_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Module_ID;

            oa_manage.Model.ES_Module model = new oa_manage.Model.ES_Module();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An unknown Module_ID gives null rather than an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                // DBNull.Value is not null but prints as "", so the second test is what skips NULL
                // integers. Skipped fields keep their defaults.
                if (row["Module_ID"] != null && row["Module_ID"].ToString() != "")
                {
                    model.Module_ID = int.Parse(row["Module_ID"].ToString());
                }
                if (row["Module_ParentID"] != null && row["Module_ParentID"].ToString() != "")
                {
                    model.Module_ParentID = int.Parse(row["Module_ParentID"].ToString());
                }
                // The three text columns are read without checks. A NULL becomes "" through
                // DBNull's ToString, so these fields are never null after loading.
                model.Module_PageCode = row["Module_PageCode"].ToString();
                model.Module_Name = row["Module_Name"].ToString();
                model.Module_Directory = row["Module_Directory"].ToString();
                if (row["Module_IsSystem"] != null && row["Module_IsSystem"].ToString() != "")
                {
                    model.Module_IsSystem = int.Parse(row["Module_IsSystem"].ToString());
                }
                if (row["Module_Close"] != null && row["Module_Close"].ToString() != "")
                {
                    model.Module_Close = int.Parse(row["Module_Close"].ToString());
                }
                if (row["Module_OrderLevel"] != null && row["Module_OrderLevel"].ToString() != "")
                {
                    model.Module_OrderLevel = int.Parse(row["Module_OrderLevel"].ToString());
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
            strSql.Append("select Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel ");
            strSql.Append(" FROM ES_Module ");
            // strWhere must be non-null. "" returns the whole table, and other text follows
            // "where" unchanged.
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
            if (Top > 0)
            {
                // A Top of 0 or less means no limit. Top = 20 gives "select  top 20
                // Module_ID,...".
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel ");
            strSql.Append(" FROM ES_Module ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is always appended, so it must be a non-empty order list such as
            // "Module_OrderLevel".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 根据页面路径获取模块代码
        /// </summary>
        public string GetClassListByModulePath(string Module_Path)
        {
            StringBuilder strSql = new StringBuilder();
            // With top 1 and no ORDER BY, only one page code comes back when several modules share
            // a directory. Which of them is returned is not fixed by the query.
            strSql.Append("select  top 1 Module_PageCode from ES_Module ");
            strSql.Append(" where Module_Directory=@Module_Directory ");
            SqlParameter[] parameters = {
					new SqlParameter("@Module_Directory", SqlDbType.NVarChar,500)			};
            // A null path is sent as DBNull.Value, because ADO.NET needs DBNull rather than null
            // to pass a SQL NULL.
            parameters[0].Value = (object)Module_Path ?? DBNull.Value;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // No match gives "", so callers test for an empty string rather than null.
            if (obj == null)
            {
                return "";
            }
            else
            {
                return obj.ToString();
            }
        }

        /// <summary>
        /// 根据工作类型取分和其下的分类
        /// </summary>
        public DataSet GetClassList(int ClassKind)
        {
            // Lists only direct children: ClassKind is compared with Module_ParentID, so passing a
            // module's ID returns the level under it. Rows are sorted by Module_ID, not by
            // Module_OrderLevel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Module_ID,Module_ParentID,Module_PageCode,Module_Name,Module_Directory,Module_IsSystem,Module_Close,Module_OrderLevel ");
            strSql.Append(" FROM ES_Module ");
            strSql.Append(" where Module_ParentID=@Module_ParentID ");
            strSql.Append(" order by Module_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Module_ParentID", SqlDbType.Int,4)			};
            parameters[0].Value = ClassKind;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 修改模块名称、页面目录、是否停用
        /// </summary>
        public DataSet UpdateInfo(string name, string columnpath, int iscolse, int moduleid)
        {
            // Only the name, directory and closed flag change. Parent, page code, system flag and
            // order level keep their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ES_Module set ");
            strSql.Append("Module_Name=@Module_Name,");
            strSql.Append("Module_Directory=@Module_Directory,");
            strSql.Append("Module_Close=@Module_Close");
            strSql.Append(" where Module_ID=@Module_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@Module_Name", SqlDbType.NVarChar,200),
					new SqlParameter("@Module_Directory", SqlDbType.NVarChar,500),
					new SqlParameter("@Module_Close", SqlDbType.Int,4),
					new SqlParameter("@Module_ID", SqlDbType.Int,4)};
            // Null strings become DBNull.Value, so a null argument stores NULL in that column.
            parameters[0].Value = (object)name ?? DBNull.Value;
            parameters[1].Value = (object)columnpath ?? DBNull.Value;
            parameters[2].Value = iscolse;
            parameters[3].Value = moduleid;

            // The affected-row count is dropped and a new empty DataSet is returned every time.
            // The return value therefore carries nothing about the update.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return new DataSet();
        }
        #endregion  ExtensionMethod
    }
}
