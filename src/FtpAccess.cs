using System;

namespace GarroZo
{
    /// <summary>
    /// FTP传输模式
    /// </summary>
    [Serializable]
    public enum FtpMode
    {
        /// <summary> 被动模式 </summary>
        Passive = 0,
        /// <summary> 主动模式 </summary>
        Active = 1
    }

    /// <summary>
    /// FTP访问参数
    /// </summary>
    public class FtpAccess
    {
        #region 成员变量定义

        /// <summary> FTP服务器IP </summary>
        private string m_szFtpIP = string.Empty;
        /// <summary> FTP服务器端口 </summary>
        private int m_nFtpPort = 21;
        /// <summary> FTP用户名 </summary>
        private string m_szUserName = string.Empty;
        /// <summary> FTP密码 </summary>
        private string m_szPassword = string.Empty;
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
        public string UserName
        {
            get { return m_szUserName; }
            set { m_szUserName = value; }
        }
        /// <summary> FTP密码 </summary>
        public string Password
        {
            get { return m_szPassword; }
            set { m_szPassword = value; }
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
