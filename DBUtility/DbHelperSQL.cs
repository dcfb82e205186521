/*
 * Runs SQL text and stored procedures against a database whose provider and connection string come
 * from appSettings. Every public call opens its own connection through Open and builds a command
 * in PrepareCommand. It runs the command and disposes both before returning, so no connection is
 * shared between calls. The provider factory is the only shared state: it is created on first use
 * and reused. Query and RunProcedure both go through Fill, which differs between them only in
 * command type and result table name.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace oa_manage.DBUtility
{
    /// <summary>
    /// 数据访问基础类：连接串取自 appSettings["SQLConnString"]，
    /// 数据提供程序取自 appSettings["SQLProvider"]（默认 System.Data.SqlClient）
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// This is read once when the class is first used. Because it is a public field, changing
        /// it affects every later Open.
        /// </summary>
        public static string connectionString = ConfigurationManager.AppSettings["SQLConnString"];

        private static readonly object factoryLock = new object();
        private static DbProviderFactory factory;

        private static DbProviderFactory Factory
        {
            get
            {
                lock (factoryLock)
                {
                    // The lock makes concurrent first calls agree on a single factory. The
                    // provider name falls back to SqlClient when the setting is missing.
                    return factory ?? (factory = DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["SQLProvider"] ?? "System.Data.SqlClient"));
                }
            }
        }

        private static DbConnection Open()
        {
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand PrepareCommand(DbConnection connection, string SQLString, IDataParameter[] cmdParms)
        {
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandText = SQLString;
            if (cmdParms != null)
            {
                foreach (IDataParameter parm in cmdParms)
                {
                    // Parameters are rebuilt through the command's own provider, so SqlParameter
                    // arrays can be passed whatever provider is configured. A null value is sent
                    // as DBNull.
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = parm.ParameterName;
                    p.Direction = parm.Direction;
                    p.Value = parm.Value ?? DBNull.Value;
                    // With a null value the provider cannot infer a type from the value, so the
                    // caller's DbType is copied only in that case.
                    if (parm is SqlParameter && (parm.Value == null || parm.Value == DBNull.Value))
                    {
                        p.DbType = parm.DbType;
                    }
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        #region 公用方法
        public static int GetMaxID(string FieldName, string TableName)
        {
            // An empty table makes max(...) null, which GetSingle turns into null, so the first ID
            // is 1. A max of 7 gives 8.
            object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            return obj == null ? 1 : int.Parse(obj.ToString());
        }

        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            // Any nonzero first-column value counts as existing. A value that is not an integer
            // makes int.Parse throw.
            int cmdresult = obj == null ? 0 : int.Parse(obj.ToString());
            return cmdresult != 0;
        }
        #endregion

        #region 执行SQL语句
        public static int ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, null);
        }

        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (DbConnection connection = Open())
            using (DbCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static object GetSingle(string SQLString)
        {
            return GetSingle(SQLString, null);
        }

        /// <summary>
        /// 执行查询，返回第一行第一列；空值返回 null
        /// </summary>
        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (DbConnection connection = Open())
            using (DbCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            {
                object obj = cmd.ExecuteScalar();
                if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
                {
                    return null;
                }
                return obj;
            }
        }

        public static DataSet Query(string SQLString)
        {
            return Query(SQLString, null);
        }

        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            return Fill(SQLString, cmdParms, CommandType.Text, "ds");
        }
        #endregion

        #region 存储过程
        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        public static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            return Fill(storedProcName, parameters, CommandType.StoredProcedure, tableName);
        }
        #endregion

        private static DataSet Fill(string text, IDataParameter[] parameters, CommandType type, string tableName)
        {
            using (DbConnection connection = Open())
            using (DbCommand cmd = PrepareCommand(connection, text, parameters))
            {
                // CommandType is set here rather than in PrepareCommand, so plain SQL and stored
                // procedures share the same parameter copying.
                cmd.CommandType = type;
                DbDataAdapter adapter = Factory.CreateDataAdapter();
                adapter.SelectCommand = cmd;
                DataSet ds = new DataSet();
                // Results land in a table named tableName, and Query always passes "ds".
                adapter.Fill(ds, tableName);
                return ds;
            }
        }
    }
}
