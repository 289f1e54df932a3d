using System;

namespace GarroZo
{
    /// <summary>
    /// FTP服务器配置信息
    /// </summary>
    [Serializable]
    public class FtpConfig : DbTypeBase
    {
        #region 成员变量定义

        /// <summary> FTP服务器IP </summary>
        private string m_szFtpIP = string.Empty;
        /// <summary> FTP服务器端口 </summary>
        private int m_nFtpPort = 21;
        /// <summary> FTP用户名 </summary>
        private string m_szFtpUser = string.Empty;
        /// <summary> FTP密码 </summary>
        private string m_szFtpPwd = string.Empty;
        /// <summary> FTP传输模式 </summary>
        private FtpMode m_eFtpMode = FtpMode.Passive;

        #endregion

        #region 成员字段属性

        /// <summary> FTP服务器IP </summary>
        public string FtpIP
        {
            get { return m_szFtpIP; }
            set { m_szFtpIP = value; }
        }
        /// <summary> FTP服务器端口 </summary>
        public int FtpPort
        {
            get { return m_nFtpPort; }
            set { m_nFtpPort = value; }
        }
        /// <summary> FTP用户名 </summary>
        public string FtpUser
        {
            get { return m_szFtpUser; }
            set { m_szFtpUser = value; }
        }
        /// <summary> FTP密码 </summary>
        public string FtpPwd
        {
            get { return m_szFtpPwd; }
            set { m_szFtpPwd = value; }
        }
        /// <summary> FTP传输模式 </summary>
        public FtpMode FtpMode
        {
            get { return m_eFtpMode; }
            set { m_eFtpMode = value; }
        }

        #endregion
    }
}
