/*
 * Wraps one ADO.NET connection, chosen by DataProvider, and runs SQL statements on it.
 * OpenConnection opens the connection only when needed and reports whether this call opened it.
 * Execute uses that flag so that ExecuteNonQuery and ExecuteScalar close only a connection they
 * opened themselves. ExecuteReader opens the connection and leaves it open for the returned
 * reader, so closing is left to the caller. The single connection lives in m_Connection and is
 * shared by every method of the instance.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using Oracle.ManagedDataAccess.Client;

namespace MedDocSys.Common
{
    /// <summary>
    /// 数据库访问工具类
    /// 按配置的访问提供程序建立连接并执行SQL
    /// </summary>
    public class DbAccessUtil
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private string m_szConnectionString = string.Empty;

        /// <summary>
        /// 关闭连接时是否清除连接池
        /// </summary>
        private bool m_bClearPoolEnabled = true;

        /// <summary>
        /// 数据库类型
        /// </summary>
        private DatabaseType m_eDatabaseType = DatabaseType.SqlServer;

        /// <summary>
        /// 数据库访问提供程序
        /// </summary>
        private DataProvider m_eDataProvider = DataProvider.ODBC;

        /// <summary>
        /// 当前打开的数据库连接
        /// </summary>
        private IDbConnection m_Connection;

        #region 成员属性

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string ConnectionString
        {
            get { return m_szConnectionString; }
            set { m_szConnectionString = value; }
        }

        /// <summary>
        /// 关闭连接时是否清除连接池
        /// </summary>
        public bool ClearPoolEnabled
        {
            get { return m_bClearPoolEnabled; }
            set { m_bClearPoolEnabled = value; }
        }

        /// <summary>
        /// 数据库类型
        /// </summary>
        public DatabaseType DatabaseType
        {
            get { return m_eDatabaseType; }
            set { m_eDatabaseType = value; }
        }

        /// <summary>
        /// 数据库访问提供程序
        /// </summary>
        public DataProvider DataProvider
        {
            get { return m_eDataProvider; }
            set { m_eDataProvider = value; }
        }

        #endregion

        #region 连接管理

        /// <summary>
        /// 按访问提供程序创建数据库连接对象
        /// </summary>
        /// <returns>数据库连接对象</returns>
        private IDbConnection CreateConnection()
        {
            // DatabaseType is not consulted here. ODP and Oracle both yield an OracleConnection,
            // and OleDb or any undeclared enum value falls through to an OleDbConnection.
            switch (m_eDataProvider)
            {
                case DataProvider.ODBC:
                    return new OdbcConnection(m_szConnectionString);
                case DataProvider.SQLServer:
                    return new SqlConnection(m_szConnectionString);
                case DataProvider.ODP:
                case DataProvider.Oracle:
                    return new OracleConnection(m_szConnectionString);
                default:
                    return new OleDbConnection(m_szConnectionString);
            }
        }

        /// <summary>
        /// 打开数据库连接
        /// </summary>
        /// <returns>本次新打开了连接返回true; 连接已打开返回false</returns>
        private bool OpenConnection()
        {
            // An already open connection is reused and false is returned, which tells Execute not
            // to close it afterwards.
            if (m_Connection != null && m_Connection.State == ConnectionState.Open)
                return false;

            // A connection object left closed or broken is disposed and replaced rather than
            // reopened.
            if (m_Connection != null)
                m_Connection.Dispose();
            m_Connection = CreateConnection();
            m_Connection.Open();
            return true;
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        /// <param name="bClearPool">是否强制清除连接池</param>
        public void CloseConnnection(bool bClearPool)
        {
            if (m_Connection == null)
                return;

            // The field is cleared before Close, so a later OpenConnection builds a fresh
            // connection even if Close or Dispose throws.
            IDbConnection connection = m_Connection;
            m_Connection = null;
            connection.Close();
            // The pool is cleared when either flag is set. With ClearPoolEnabled at its default of
            // true, CloseConnnection(false) still clears it.
            if (bClearPool || m_bClearPoolEnabled)
                ClearPool(connection);
            connection.Dispose();
        }

        /// <summary>
        /// 清除指定连接所在的连接池
        /// </summary>
        /// <param name="connection">数据库连接</param>
        private void ClearPool(IDbConnection connection)
        {
            // SqlClient and Oracle clear only the pool of this connection. The ODBC and OLE DB
            // branches call a static ReleaseObjectPool that does not take the connection.
            if (connection is SqlConnection)
                SqlConnection.ClearPool((SqlConnection)connection);
            else if (connection is OracleConnection)
                OracleConnection.ClearPool((OracleConnection)connection);
            else if (connection is OdbcConnection)
                OdbcConnection.ReleaseObjectPool();
            else if (connection is OleDbConnection)
                OleDbConnection.ReleaseObjectPool();
        }

        /// <summary>
        /// 在当前连接上创建命令对象
        /// </summary>
        /// <param name="szSQL">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>命令对象</returns>
        private IDbCommand CreateCommand(string szSQL, CommandType cmdType)
        {
            // This needs a non-null m_Connection, so callers must run OpenConnection first.
            IDbCommand command = m_Connection.CreateCommand();
            command.CommandText = szSQL;
            command.CommandType = cmdType;
            return command;
        }

        #endregion

        #region 执行SQL

        /// <summary>
        /// 执行查询并返回数据读取器
        /// 连接保持打开, 直到调用CloseConnnection
        /// </summary>
        /// <param name="szSQL">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>数据读取器</returns>
        public IDataReader ExecuteReader(string szSQL, CommandType cmdType)
        {
            // The opened flag is ignored here because the reader needs the connection. It stays
            // open until CloseConnnection is called, even when this call opened it.
            OpenConnection();
            return CreateCommand(szSQL, cmdType).ExecuteReader();
        }

        /// <summary>
        /// 执行SQL并返回影响的行数
        /// </summary>
        /// <param name="szSQL">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(string szSQL, CommandType cmdType)
        {
            return Execute(szSQL, cmdType, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// 执行查询并返回首行首列的值
        /// </summary>
        /// <param name="szSQL">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>首行首列的值</returns>
        public object ExecuteScalar(string szSQL, CommandType cmdType)
        {
            return Execute(szSQL, cmdType, command => command.ExecuteScalar());
        }

        /// <summary>
        /// 执行命令, 并关闭本次打开的连接
        /// </summary>
        /// <param name="szSQL">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="execute">命令的执行方法</param>
        /// <returns>执行结果</returns>
        private T Execute<T>(string szSQL, CommandType cmdType, Func<IDbCommand, T> execute)
        {
            // The flag is false when something such as an unclosed ExecuteReader already holds the
            // connection open; that connection is then left for its own caller to close.
            bool bOpened = OpenConnection();
            try
            {
                // The command is disposed when execute returns or throws, before the finally block
                // runs.
                using (IDbCommand command = CreateCommand(szSQL, cmdType))
                {
                    return execute(command);
                }
            }
            finally
            {
                // Closing also happens when execute throws, so a failed statement does not leave
                // open a connection that this call opened.
                if (bOpened)
                    CloseConnnection(false);
            }
        }

        #endregion
    }
}
