/*
 * Reads grouped name/value rows from the SYSTEM_CONFIG_T table and maps them onto typed
 * configuration objects. GetConfigValues runs one query per call and collects a group's rows into
 * a dictionary. Once the query is built, it closes the reader and the connection on every path.
 * The public methods each pick a group, fill the FTP fields through the generic GetFtpConfig and
 * add any flags specific to the group. Results use the codes 0 success, 1 no database, 3 query
 * error and 4 empty group. GetStorageMode is the exception: it maps any failure to
 * StorageMode.Unknown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MedDocSys.Common;
using MedDocSys.Common.GlobalMethods;

namespace GarroZo.DbAccess
{
    /// <summary>
    /// 系统配置Access
    /// 从主动归档库的配置表SYSTEM_CONFIG_T读取FTP与存储模式参数
    /// </summary>
    public class ConfigAccess : DBAccessBase
    {
        #region 配置组名称

        /// <summary> 医学文档FTP配置组 </summary>
        private const string DOC_FTP_GROUP = "DOC_FTP";
        /// <summary> 外部附件FTP配置组 </summary>
        private const string DOC_EX_GROUP = "DOC_EX";
        /// <summary> 非结构数据FTP配置组 </summary>
        private const string XML_DB_GROUP = "XML_DB";
        /// <summary> 存储模式配置组 </summary>
        private const string STORAGE_GROUP = "STORAGE";

        #endregion

        #region FTP参数

        /// <summary>
        /// 获取医学文档FTP参数
        /// </summary>
        /// <param name="ftpConfig">FTP参数</param>
        /// <returns>成功返回0  数据库不可用返回1  数据库访问错误返回3  未配置返回4</returns>
        public Int16 GetDocFtpParams(ref FtpConfig ftpConfig)
        {
            Dictionary<string, string> dictValues = null;
            return GetFtpConfig(DOC_FTP_GROUP, ref ftpConfig, ref dictValues);
        }

        /// <summary>
        /// 获取外部附件自动存储配置
        /// </summary>
        /// <param name="docExConfig">外部附件配置</param>
        /// <returns>成功返回0  数据库不可用返回1  数据库访问错误返回3  未配置返回4</returns>
        public Int16 GetDocExConfig(ref DocExConfig docExConfig)
        {
            Dictionary<string, string> dictValues = null;
            // dictValues comes back filled, so the PDF and HTML flags are read from the same rows
            // without a second query.
            Int16 nRet = GetFtpConfig(DOC_EX_GROUP, ref docExConfig, ref dictValues);
            if (nRet != 0)
                return nRet;

            // Only the exact string "1" turns a flag on; a missing key reads as empty and gives
            // false.
            docExConfig.SaveAsPdf = GetValue(dictValues, "SAVE_AS_PDF") == "1";
            docExConfig.SaveAsHtml = GetValue(dictValues, "SAVE_AS_HTML") == "1";
            return 0;
        }

        /// <summary>
        /// 获取非结构数据FTP配置
        /// </summary>
        /// <param name="xmlDBConfig">非结构数据配置</param>
        /// <returns>成功返回0  数据库不可用返回1  数据库访问错误返回3  未配置返回4</returns>
        public Int16 GetXmlDBConfig(ref XmlDBConfig xmlDBConfig)
        {
            Dictionary<string, string> dictValues = null;
            return GetFtpConfig(XML_DB_GROUP, ref xmlDBConfig, ref dictValues);
        }

        /// <summary>
        /// 读取指定配置组的FTP参数
        /// </summary>
        /// <param name="szGroupName">配置组名称</param>
        /// <param name="ftpConfig">FTP参数</param>
        /// <param name="dictValues">配置组的全部配置名称与值</param>
        /// <returns>成功返回0  数据库不可用返回1  数据库访问错误返回3  未配置返回4</returns>
        private Int16 GetFtpConfig<T>(string szGroupName, ref T ftpConfig,
            ref Dictionary<string, string> dictValues) where T : FtpConfig, new()
        {
            Int16 nRet = GetConfigValues(szGroupName, ref dictValues);
            if (nRet != 0)
                return nRet;

            // A new instance replaces whatever the caller passed, so fields not set below keep the
            // type's defaults. The new() constraint is what lets DocExConfig and XmlDBConfig be
            // built here.
            ftpConfig = new T();
            ftpConfig.FtpIP = GetValue(dictValues, "FTP_IP");
            ftpConfig.FtpUser = GetValue(dictValues, "FTP_USER");
            ftpConfig.FtpPwd = GetValue(dictValues, "FTP_PWD");

            int nPort = 0;
            // Port and mode change only when parsing succeeds. A missing or non-numeric FTP_PORT
            // keeps the default of 21 from FtpConfig.
            if (Int32.TryParse(GetValue(dictValues, "FTP_PORT"), out nPort))
                ftpConfig.FtpPort = nPort;

            FtpMode eMode = FtpMode.Passive;
            // Parsing ignores case, so "active" gives FtpMode.Active; Enum.TryParse also accepts
            // numeric text such as "1".
            if (Enum.TryParse(GetValue(dictValues, "FTP_MODE"), true, out eMode))
                ftpConfig.FtpMode = eMode;
            return 0;
        }

        #endregion

        #region 存储模式

        /// <summary>
        /// 获取医学文档存储模式
        /// </summary>
        /// <returns>DB或FTP; 未配置或读取失败返回StorageMode.Unknown</returns>
        public StorageMode GetStorageMode()
        {
            Dictionary<string, string> dictValues = null;
            if (GetConfigValues(STORAGE_GROUP, ref dictValues) != 0)
                return StorageMode.Unknown;

            // A missing STORAGE_MODE key gives an empty string, which falls through to Unknown.
            // Upper-casing lets "ftp" match.
            string szMode = GetValue(dictValues, "STORAGE_MODE").ToUpper();
            if (szMode == "DB")
                return StorageMode.DB;

            if (szMode == "FTP")
                return StorageMode.FTP;

            return StorageMode.Unknown;
        }

        #endregion

        #region 配置表读取

        /// <summary>
        /// 获取配置值, 名称不存在时返回空字符串
        /// </summary>
        /// <param name="dictValues">配置名称与值</param>
        /// <param name="szName">配置名称</param>
        /// <returns>配置值</returns>
        private static string GetValue(Dictionary<string, string> dictValues, string szName)
        {
            string szValue = null;
            // Lookup uses the dictionary's default comparer, which is case-sensitive, so names
            // must match the trimmed CONFIG_NAME text exactly.
            if (!dictValues.TryGetValue(szName, out szValue))
                return string.Empty;
            return szValue;
        }

        /// <summary>
        /// 读取指定配置组的全部配置
        /// </summary>
        /// <param name="szGroupName">配置组名称</param>
        /// <param name="dictValues">配置名称与值</param>
        /// <returns>成功返回0  数据库不可用返回1  数据库访问错误返回3  配置组没有记录返回4</returns>
        private Int16 GetConfigValues(string szGroupName, ref Dictionary<string, string> dictValues)
        {
            DbAccessUtil dataAccess = this.DataAccess;
            if (dataAccess == null)
            {
                // This return happens before the try, so on this path there is no connection to
                // close.
                return 1;
            }

            string szRetColNames = string.Format("{0},{1}", "CONFIG_NAME", "CONFIG_VALUE");
            // Single quotes in the group name are doubled to keep it inside the SQL string
            // literal.
            string szWhere = string.Format("{0}='{1}'", "CONFIG_GROUP", szGroupName.Replace("'", "''"));
            string szSQL = string.Format("SELECT {0} FROM {1} WHERE {2}", szRetColNames, "SYSTEM_CONFIG_T", szWhere);
            IDataReader dataReader = null;
            try
            {
                dataReader = dataAccess.ExecuteReader(szSQL, CommandType.Text);
                // This Read already moves to the first row, so the do-while below processes that
                // row before reading the next one.
                if (dataReader == null || dataReader.IsClosed || !dataReader.Read())
                {
                    return 4;
                }

                // The dictionary is assigned only once a first row exists, so on codes 1 and 4 the
                // caller's reference is left unchanged.
                dictValues = new Dictionary<string, string>();
                do
                {
                    // A NULL value is stored as an empty string. A repeated CONFIG_NAME overwrites
                    // the earlier entry, so the last row read wins.
                    string szValue = dataReader.IsDBNull(1) ? string.Empty : dataReader.GetString(1).Trim();
                    dictValues[dataReader.GetString(0).Trim()] = szValue;
                }
                while (dataReader.Read());
                return 0;
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteLog("ConfigAccess.GetConfigValues", new string[] { "szSQL" }, new Object[] { szSQL }, ex);
                return 3;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                    dataReader = null;
                }
                // This runs after the reader is closed, on every path out of the try.
                // ExecuteReader had left the connection open for that reader.
                dataAccess.CloseConnnection(false);
            }
        }

        #endregion
    }
}
