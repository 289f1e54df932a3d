/*
 * Looks up a named value in a plain-text file that is read again on every call. The caller's
 * default is returned when the file is absent, the name is not found or reading fails.
 */
using System;
using System.IO;

namespace MedDocSys.Common.GlobalMethods
{
    /// <summary>
    /// 系统配置文件访问类
    /// 配置文件每行一项,格式为: 名称=值
    /// </summary>
    public static class SystemConfig
    {
        /// <summary>
        /// 配置文件路径,缺省位于运行程序所在目录
        /// </summary>
        private static string m_szConfigFile = Path.Combine(AppContext.BaseDirectory, "MedDocSys.ini");

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public static string ConfigFile
        {
            get { return m_szConfigFile; }
            set { m_szConfigFile = value; }
        }

        /// <summary>
        /// 获取配置文件中指定名称的配置值
        /// </summary>
        /// <param name="szName">配置名称</param>
        /// <param name="szDefault">缺省值</param>
        /// <returns>配置值; 文件或名称不存在时返回缺省值</returns>
        public static string GetConfigData(string szName, string szDefault)
        {
            if (!File.Exists(m_szConfigFile))
                return szDefault;

            try
            {
                foreach (string szLine in File.ReadAllLines(m_szConfigFile))
                {
                    int nIndex = szLine.IndexOf('=');
                    // Splitting at the first '=' lets values contain '=', and nIndex > 0 skips
                    // lines that have no name. Names match case-sensitively after trimming and the
                    // first match wins, so "Key = a=b" yields "a=b".
                    if (nIndex > 0 && szLine.Substring(0, nIndex).Trim() == szName)
                        return szLine.Substring(nIndex + 1).Trim();
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the file path and the requested name, and the default
                // is returned below.
                LogManager.Instance.WriteLog("SystemConfig.GetConfigData",
                    new string[] { "ConfigFile", "Name" }, new object[] { m_szConfigFile, szName },
                    "配置文件读取失败!", ex);
            }
            return szDefault;
        }
    }
}
