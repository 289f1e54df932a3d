/*
 * Declares the database kinds and access providers; DbAccessUtil picks its connection class from
 * DataProvider alone.
 */
using System;

namespace MedDocSys.Common
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    [Serializable]
    public enum DatabaseType
    {
        SqlServer,
        Oracle
    }

    /// <summary>
    /// 数据库访问提供程序
    /// </summary>
    [Serializable]
    public enum DataProvider
    {
        ODBC,
        ODP,
        Oracle,
        SQLServer,
        OleDb
    }
}
