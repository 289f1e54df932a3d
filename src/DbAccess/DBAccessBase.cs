/*
 * Each read of DataAccess fetches the accessor from SystemParam.Instance instead of caching it, so
 * subclasses check the result for null.
 */
using System;
using MedDocSys.Common;

namespace GarroZo.DbAccess
{
    /// <summary>
    /// 数据库访问基类
    /// 通过配置文件指定的主动归档库访问数据
    /// </summary>
    public class DBAccessBase
    {
        /// <summary>
        /// 主动归档库DbAccess对象
        /// </summary>
        protected DbAccessUtil DataAccess
        {
            get { return SystemParam.Instance.GetDocDbAccess(); }
        }
    }
}
