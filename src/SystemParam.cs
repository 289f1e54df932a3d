/*
 * Builds and caches the connection settings that the library reads, through one shared instance
 * created on first access. The three FTP parameter sets and the storage mode come from a
 * ConfigAccess created when first needed and then reused. The two database access objects and the
 * editor connection string come from SystemConfig entries decrypted with ENCRYPT_KEY. Each getter
 * returns its cached value if there is one, and caches a new value only when the build succeeds,
 * so a failed lookup is retried on the next call. GetFtpDocPath uses no cached state and only
 * formats document fields into a path.
 */
using System;
using MedDocSys.Common;
using MedDocSys.Common.GlobalMethods;
using GarroZo.DbAccess;

namespace GarroZo
{
	/// <summary>
	/// 系统参数类
	/// 封装了主动归档库的系统参数
	/// </summary>
	public class SystemParam
	{
        /// <summary>
        /// 配置数据解密密钥
        /// </summary>
        private const string ENCRYPT_KEY = "<ENCRYPT_KEY>";

        /// <summary>
        /// 保存SystemParam单例的静态引用
        /// </summary>
		private static SystemParam m_Instance;

        /// <summary>
        /// SystemParam类单例对象
        /// </summary>
        public static SystemParam Instance
        {
            get 
            { 
                // The instance is built on the first read and the same object is returned
                // afterwards; the constructor is private, so this getter is the only way to obtain
                // one.
                if(m_Instance == null)
                    m_Instance = new SystemParam();

                return m_Instance; 
            }
        }

        /// <summary>
        /// ConfigAccess类对象
        /// </summary>
        private ConfigAccess m_ConfigAccess;

        /// <summary>
        /// Doc Ftp访问参数
        /// </summary>
        private FtpAccess m_DocFtpAccess;

        /// <summary>
        /// XmlDB Ftp访问参数
        /// </summary>
        private FtpAccess m_XDBFtpAccess;

		/// <summary>
		/// 外部附件Ftp访问参数
		/// </summary>
		private FtpAccess m_ExFtpAccess;

        /// <summary>
        /// 主动归档库DbAccess对象
        /// </summary>
        private DbAccessUtil m_DocDbAccess;

        /// <summary>
        /// 非结构数据DbAccess对象
        /// </summary>
        private DbAccessUtil m_XmlDbAccess;

        /// <summary>
        /// DLL工作目录
        /// </summary>
        private string m_szWorkPath = string.Empty;

        /// <summary>
        /// 自动清除连接池
        /// </summary>
        private bool m_bAutoClearPool = true;

        /// <summary>
        /// 医学文档存储模式
        /// </summary>
        private StorageMode m_eStorageMode = StorageMode.Unknown;

		/// <summary>
		/// 病历编辑器数据库连接字符串
		/// </summary>
		private string m_szVellevikConnectionString = string.Empty;

        /// <summary>
        /// SystemParam构造函数
        /// </summary>
        private SystemParam()
		{
		}

		#region 成员属性

        /// <summary>
        /// DLL文件的工作路径
        /// </summary>
        public string WorkPath
        {
            get
            {
                // A path set through the setter, or found by an earlier read, is returned as it
                // is; only an empty value triggers the assembly lookup.
                if (!AppMisc.IsEmptyString(m_szWorkPath))
                    return m_szWorkPath;

                try
                {
                    // The path is the folder of the assembly file that contains SystemParam, not
                    // the process's current directory.
                    string filePath = System.Reflection.Assembly.GetAssembly(
                        typeof(SystemParam)).Location;

                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);

                    m_szWorkPath = fileInfo.DirectoryName;
                    return m_szWorkPath;
                }
                catch (System.Exception ex)
                {
                    // On failure the error is logged and an empty string is returned without
                    // caching, so every later read tries the lookup again.
                    LogManager.Instance.WriteLog("SystemParam.WorkPath",
                        null, null,
                        "GarroZo.dll程序集路径获取失败!",
                        ex);
                    return string.Empty;
                }
            }
            set
            {
                m_szWorkPath = value;
            }
        }

        /// <summary>
        /// 日志文件路径
        /// </summary>
        public string LogFilePath
        {
            // Both accessors pass straight through to LogManager, and no value is kept here.
            get { return LogManager.Instance.LogFilePath; }
            set { LogManager.Instance.LogFilePath = value; }
        }

        /// <summary>
        /// 是否自动清除连接池
        /// </summary>
        public bool AutoClearPool
        {
            get { return m_bAutoClearPool; }
            set
            {
                // The stored flag is copied into any DbAccess object built later; of the objects
                // already built, only the Doc one is updated here, and the Xml one keeps the value
                // it was built with.
                m_bAutoClearPool = value;
                if (m_DocDbAccess != null)
                    m_DocDbAccess.ClearPoolEnabled = value;
            }
        }

		#endregion

		#region FTP参数

        /// <summary>
        /// 获取Doc Ftp访问参数
        /// </summary>
        /// <returns>操作成功返回FTP参数对象; 
        /// 操作失败返回null</returns>
        public FtpAccess GetDocFtpAccess()
        {
            // A cached value is returned without reading the configuration again.
            if (m_DocFtpAccess != null)
                return m_DocFtpAccess;

            // ConfigAccess is created lazily and shared by all three FTP getters and
            // GetStorageMode.
            if (m_ConfigAccess == null)
                m_ConfigAccess =
                    new ConfigAccess();

            FtpConfig ftpConfig = null;
            short retVal = m_ConfigAccess.GetDocFtpParams(
                ref ftpConfig);

            // Any nonzero return code counts as failure, and nothing is cached, so the next call
            // asks ConfigAccess again.
            if (retVal != 0)
            {
                return null;
            }

            // A zero code that comes with no config object is also treated as failure.
            if (ftpConfig == null)
                return null;

            // The fields are copied into a new FtpAccess, with FtpUser and FtpPwd becoming
            // UserName and Password.
            m_DocFtpAccess = new FtpAccess();
            m_DocFtpAccess.FtpIP = ftpConfig.FtpIP;
            m_DocFtpAccess.FtpPort = ftpConfig.FtpPort;
            m_DocFtpAccess.UserName = ftpConfig.FtpUser;
            m_DocFtpAccess.Password = ftpConfig.FtpPwd;
            m_DocFtpAccess.FtpMode = ftpConfig.FtpMode;
            return m_DocFtpAccess;
        }

		/// <summary>
		/// 获取外部附件Ftp访问参数
		/// </summary>
		/// <returns>操作成功返回FTP参数对象; 
		/// 操作失败返回null</returns>
		public FtpAccess GetExFtpAccess()
		{
			if (m_ExFtpAccess != null)
				return m_ExFtpAccess;

			if (m_ConfigAccess == null)
				m_ConfigAccess =
					new ConfigAccess();

			// This follows the same pattern as GetDocFtpAccess, but the values come from the
			// DocExConfig filled by GetDocExConfig.
			DocExConfig ftpConfig = null;
			short retVal = m_ConfigAccess.GetDocExConfig(
				ref ftpConfig);

			if (retVal != 0)
			{
				return null;
			}

			if (ftpConfig == null)
				return null;

			m_ExFtpAccess = new FtpAccess();
			m_ExFtpAccess.FtpIP = ftpConfig.FtpIP;
			m_ExFtpAccess.FtpPort = ftpConfig.FtpPort;
			m_ExFtpAccess.UserName = ftpConfig.FtpUser;
			m_ExFtpAccess.Password = ftpConfig.FtpPwd;
			m_ExFtpAccess.FtpMode = ftpConfig.FtpMode;
			return m_ExFtpAccess;
		}

        /// <summary>
        /// 获取XmlDB Ftp访问参数
        /// </summary>
        /// <returns>操作成功返回FTP参数对象; 
        /// 操作失败返回null</returns>
        public FtpAccess GetXDBFtpAccess()
        {
            if (m_XDBFtpAccess != null)
                return m_XDBFtpAccess;

            if (m_ConfigAccess == null)
                m_ConfigAccess =
                    new ConfigAccess();

            // Here the FTP fields are taken from the XmlDBConfig filled by GetXmlDBConfig.
            XmlDBConfig xmldbConfig = null;
            short retVal = m_ConfigAccess.GetXmlDBConfig(
                ref xmldbConfig);

            if (retVal != 0)
            {
                return null;
            }

            if (xmldbConfig == null)
                return null;

            m_XDBFtpAccess = new FtpAccess();
            m_XDBFtpAccess.FtpIP = xmldbConfig.FtpIP;
            m_XDBFtpAccess.FtpPort = xmldbConfig.FtpPort;
            m_XDBFtpAccess.UserName = xmldbConfig.FtpUser;
            m_XDBFtpAccess.Password = xmldbConfig.FtpPwd;
            m_XDBFtpAccess.FtpMode = xmldbConfig.FtpMode;

            return m_XDBFtpAccess;
        }

		#endregion

        #region 存储模式参数

        /// <summary>
        /// 获取存储模式
        /// </summary>
        /// <returns>操作成功返回存储模式;
        /// 操作失败返回StorageMode.Unknown</returns>
        public StorageMode GetStorageMode()
        {
            // Unknown also marks the mode as not yet loaded, so if ConfigAccess returns Unknown,
            // the mode is fetched again on every call.
            if (m_eStorageMode != StorageMode.Unknown)
                return m_eStorageMode;

            if (m_ConfigAccess == null)
                m_ConfigAccess =
                    new ConfigAccess();

            m_eStorageMode = m_ConfigAccess.GetStorageMode();
            return m_eStorageMode;
        }

        #endregion

        #region 数据库连接参数

        /// <summary>
        /// 根据名称获得数据库类型
        /// </summary>
        /// <param name="szDbType">数据库类型的字符串形式</param>
        /// <returns>数据库类型</returns>
        private DatabaseType GetDatabaseType(string szDbType)
        {
            // Matching is exact and case-sensitive on the decrypted text, so "sqlserver" would not
            // match.
            if (szDbType == "SQLSERVER")
                return DatabaseType.SqlServer;

            if (szDbType == "ORACLE")
                return DatabaseType.Oracle;

            // Any other value is logged and falls back to Oracle.
            LogManager.Instance.WriteLog("SystemParam.GetDatabaseType",
                "不支持的数据库驱动!");
            return DatabaseType.Oracle;
        }

        /// <summary>
        /// 根据名称获得数据库访问提供程序名称
        /// </summary>
        /// <param name="szDbDriverType">访问提供程序名称的字符串形式</param>
        /// <returns>访问提供程序名称</returns>
        private DataProvider GetDataProvider(string szDbDriverType)
        {
            // The text is compared exactly with the provider names listed: for example,
            // "Oracle.DataAccess.Client" selects ODP, while "System.Data.OracleClient" selects
            // Oracle.
            if (szDbDriverType == "System.Data.Odbc")
                return DataProvider.ODBC;

			if (szDbDriverType == "Oracle.DataAccess.Client")
				return DataProvider.ODP;

			if (szDbDriverType == "System.Data.OracleClient")
                return DataProvider.Oracle;

            if (szDbDriverType == "System.Data.SqlClient")
                return DataProvider.SQLServer;

            if (szDbDriverType == "System.Data.OleDb")
                return DataProvider.OleDb;

            // A name that matches none of them is logged and falls back to OleDb.
            LogManager.Instance.WriteLog("SystemParam.GetDataProvider",
                "不支持的数据库驱动提供程序!");
            return DataProvider.OleDb;
        }

        /// <summary>
        /// 获取主动归档库DbAccess
        /// </summary>
        /// <returns>操作成功返回DbAccessUtil对象;
        /// 操作失败返回null</returns>
        public DbAccessUtil GetDocDbAccess()
        {
            if (m_DocDbAccess != null)
                return m_DocDbAccess;

            // All three settings are read with an empty default, and each is decrypted with the
            // same key before use.
            string szDbType = SystemConfig.GetConfigData("MdsDbType",
                string.Empty);

            string szDbDriver = SystemConfig.GetConfigData("MdsDbProvider",
                string.Empty);

            string szConnString = SystemConfig.GetConfigData("MdsDbConnString",
                string.Empty);

            szDbType = Security.DecryptText(szDbType,
                ENCRYPT_KEY);

            szDbDriver = Security.DecryptText(szDbDriver,
                ENCRYPT_KEY);

            szConnString = Security.DecryptText(szConnString,
                ENCRYPT_KEY);

            // The check runs after decryption, so a value that decrypts to empty is rejected just
            // like a missing one; the log entry names the config file so the bad entry can be
            // found.
            if (AppMisc.IsEmptyString(szDbType) ||
                AppMisc.IsEmptyString(szDbDriver) ||
                AppMisc.IsEmptyString(szConnString))
            {
                LogManager.Instance.WriteLog("SystemParam.GetDbAccess",
                    new string[] { "ConfigFile" },
                    new object[] { SystemConfig.ConfigFile },
                    "数据库配置参数中包含非法的值!");
                // Nothing is cached on this path, so the next call reads and decrypts the settings
                // again.
                return null;
            }

            m_DocDbAccess = new DbAccessUtil();
            m_DocDbAccess.ConnectionString = szConnString;
            // The pool flag is taken from the current AutoClearPool value at the moment the object
            // is built.
            m_DocDbAccess.ClearPoolEnabled = m_bAutoClearPool;
            // Type and provider are mapped separately, so a pair such as SQLSERVER with
            // System.Data.OracleClient is accepted as given.
            m_DocDbAccess.DatabaseType = GetDatabaseType(szDbType);
            m_DocDbAccess.DataProvider = GetDataProvider(szDbDriver);

            return m_DocDbAccess;
        }

        /// <summary>
        /// 获取非结构数据DbAccess
        /// </summary>
        /// <returns>操作成功返回DbAccessUtil对象;
        /// 操作失败返回null</returns>
        public DbAccessUtil GetXmlDbAccess()
        {
            // This mirrors GetDocDbAccess, but reads the XmlDb keys and caches the result in
            // m_XmlDbAccess.
            if (m_XmlDbAccess != null)
                return m_XmlDbAccess;

            string szDbType = SystemConfig.GetConfigData("XmlDbType",
                string.Empty);

            string szDbDriver = SystemConfig.GetConfigData("XmlDbProvider",
                string.Empty);

            string szConnString = SystemConfig.GetConfigData("XmlDbConnString",
                string.Empty);

            szDbType = Security.DecryptText(szDbType,
                ENCRYPT_KEY);

            szDbDriver = Security.DecryptText(szDbDriver,
                ENCRYPT_KEY);

            szConnString = Security.DecryptText(szConnString,
                ENCRYPT_KEY);

            if (AppMisc.IsEmptyString(szDbType) ||
                AppMisc.IsEmptyString(szDbDriver) ||
                AppMisc.IsEmptyString(szConnString))
            {
                LogManager.Instance.WriteLog("SystemParam.GetDbAccess",
                    new string[] { "ConfigFile" },
                    new object[] { SystemConfig.ConfigFile },
                    "数据库配置参数中包含非法的值!");
                return null;
            }

            m_XmlDbAccess = new DbAccessUtil();
            m_XmlDbAccess.ConnectionString = szConnString;
            // Later changes to AutoClearPool do not reach this object.
            m_XmlDbAccess.ClearPoolEnabled = m_bAutoClearPool;
            m_XmlDbAccess.DatabaseType = GetDatabaseType(szDbType);
            m_XmlDbAccess.DataProvider = GetDataProvider(szDbDriver);

            return m_XmlDbAccess;
        }

        #endregion

        #region 医学文档存储路径

        /// <summary>
        /// 获取FTP服务器上的医学文档存储路径
        /// </summary>
        /// <param name="docInfo">文档对象</param>
        /// <param name="szFileExt">文件扩展名</param>
        /// <returns>返回文档存储的路径</returns>
        public string GetFtpDocPath(MedDocInfo docInfo,
            string szFileExt)
        {
            // The root segment is always present, even when no patient data is given.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("/MEDDOC");

            // Without a document or a patient ID, the result is just "/MEDDOC".
            if (docInfo == null || docInfo.PatientID == null)
                return sb.ToString();

            // PadLeft only lengthens a string, so IDs shorter than ten characters gain leading
            // zeros, while longer IDs keep their length and only their first ten characters are
            // used below.
            string szPatientID = docInfo.PatientID.PadLeft(10, '0');
            // The ten characters become five folders of two characters each: patient ID "12345"
            // pads to "0000012345" and yields /00/00/01/23/45.
            for (int i = 0; i < 10; i += 2)
            {
                sb.Append("/");
                sb.Append(szPatientID.Substring(i, 2));
            }

            sb.Append("/");
            sb.Append(docInfo.VisitType);
            // Only the "OP" visit type adds the visit time, written as a 14-digit yyyyMMddHHmmss
            // stamp between the type and the visit ID.
            if (docInfo.VisitType == "OP")
            {
                sb.Append("_");
                sb.Append(docInfo.VisitTime.ToString("yyyyMMddHHmmss"));
            }

            sb.Append("_");
            sb.Append(docInfo.VisitID);
            sb.Append("/");
            // For patient "12345", visit type "OP", visit ID "1", doc ID "D1" and extension "xml",
            // the result is /MEDDOC/00/00/01/23/45/OP_<stamp>_1/D1.xml, and any other visit type
            // drops the "_<stamp>" part; the dot is added here, so szFileExt should not start with
            // one.
            sb.Append(string.Format("{0}.{1}",
                docInfo.DocID,
                szFileExt));

            return sb.ToString();
        }
        #endregion

		#region 病历编辑器
		/// <summary>
		/// 获取病历编辑器数据库连接字符串
		/// </summary>
		/// <returns>病历编辑器数据库连接字符串</returns>
		public string GetVellevikConnectionString()
		{
			// An empty string also marks the value as not yet loaded, so the setting is read again
			// until a non-empty value is obtained.
			if (!AppMisc.IsEmptyString(m_szVellevikConnectionString))
				return m_szVellevikConnectionString;

			string szConnString = SystemConfig.GetConfigData("MedEditorConnString",
				string.Empty);

			szConnString = Security.DecryptText(szConnString,
				ENCRYPT_KEY);

			// A missing setting, or one that decrypts to empty, is logged and returns an empty
			// string rather than null.
			if (AppMisc.IsEmptyString(szConnString))
			{
				LogManager.Instance.WriteLog("SystemParam.GetVellevikConnectionString",
					new string[] { "ConfigFile" },
					new object[] { SystemConfig.ConfigFile },
					"数据库配置参数中包含非法的值!");
				return string.Empty;
			}

			// The string is cached only after it has passed the empty check.
			m_szVellevikConnectionString = szConnString;
			return m_szVellevikConnectionString;
		}
		#endregion
	}
}
