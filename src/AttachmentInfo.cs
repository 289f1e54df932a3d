/*
 * Holds the details of one file attached to a host record: its ID, host ID, title, type, creation
 * time, author, remarks, server path, raw bytes and local path. Each property reads and writes its
 * own private field with no checks, so values are kept exactly as assigned. Initialize puts every
 * field into a known empty state, and ToString lets the object show up by its title.
 */
using System;

namespace GarroZo
{
    /// <summary>
    /// No field is marked NonSerialized, so serializing an instance includes FileData's bytes along
    /// with the text fields.
    /// </summary>
    [Serializable]
    public class AttachmentInfo:DbTypeBase
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            // Text fields become empty strings rather than null, so they can be compared or
            // concatenated straight after Initialize.
            m_szFileID = string.Empty;
            m_szHostID = string.Empty;
            m_szFileType = string.Empty;
            m_szFileTitle = string.Empty ;
            // CreateTime starts at the DefaultTime value inherited from DbTypeBase, not at
            // DateTime's own default.
            m_dtCreateTime = DefaultTime;
            m_szAuthorID = string.Empty;
            m_szAuthorName = string.Empty;
            m_szRemarks = "";
            m_szFtpPath = "";
            // FileData is the only reference field reset to null, so callers must check it before
            // reading its length or contents.
            m_bFileData = null;
            m_szLocalPath = "";
        }
        /// <summary>
        /// 关联文件ID
        /// </summary>
        public string FileID
        {
            get { return m_szFileID; }
            set { m_szFileID = value; }

        }
        /// <summary>
        /// 附件宿主 目前只用到病历ID
        /// </summary>
        public string HostID
        {
            get { return m_szHostID; }
            set { m_szHostID = value; }
        }
        /// <summary>
        /// 文件标题
        /// </summary>
        public string FileTitle
        {
            get { return m_szFileTitle; }
            set { m_szFileTitle = value; }
        }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType
        {
            get { return m_szFileType; }
            set { m_szFileType = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return m_dtCreateTime; }
            set { m_dtCreateTime = value; }
        }
        /// <summary>
        /// 创建人工号
        /// </summary>
        public string AuthorID
        {
            get { return m_szAuthorID; }
            set { m_szAuthorID = value; }
        }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string AuthorName
        {
            get { return m_szAuthorName; }
            set { m_szAuthorName = value; }
        }
        /// <summary>
        /// 备注说明
        /// </summary>
        public string Remarks
        {
            get { return m_szRemarks; }
            set { m_szRemarks = value; }
        }
        /// <summary>
        /// FTP文件服务器路径
        /// </summary>
        public string FtpPath
        {
            get { return m_szFtpPath; }
            set { m_szFtpPath = value; }
        }
        /// <summary>
        /// 文件数据
        /// </summary>
        public byte[] FileData
        {
            // The getter returns the stored array itself, so changing its elements changes this
            // object's data too.
            get { return m_bFileData; }
            // The setter keeps the reference it is given, so later changes to the caller's array
            // also show up here.
            set { m_bFileData = value; }
        }
        /// <summary>
        /// 本地文件路径
        /// </summary>
        public string LocalPath
        {
            get { return m_szLocalPath; }
            set { m_szLocalPath = value; }
        }

        #region "重载过程"
        /// <summary>
        /// 打印
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Lists and combo boxes that display this object show its title; this is null if
            // neither Initialize nor FileTitle has set it.
            return m_szFileTitle;
        }
        #endregion

        #region "私有成员变量"
        /// <summary>
        /// 文件ID
        /// </summary>
        private string m_szFileID;
        /// <summary>
        /// 附件宿主
        /// </summary>
        private string m_szHostID;
        /// <summary>
        /// 文件标题
        /// </summary>
        private string m_szFileTitle;
        /// <summary>
        /// 文件类型
        /// </summary>
        private string m_szFileType;
        /// <summary>
        /// 创建时间
        /// </summary>
        private DateTime m_dtCreateTime;
        /// <summary>
        /// 创建人编号
        /// </summary>
        private string m_szAuthorID;
        /// <summary>
        /// 创建人姓名
        /// </summary>
        private string m_szAuthorName;
        /// <summary>
        /// 备注信息
        /// </summary>
        private string m_szRemarks;
        /// <summary>
        /// FTP服务器路径
        /// </summary>
        private string m_szFtpPath;
        /// <summary>
        /// 文件数据
        /// </summary>
        private byte[] m_bFileData;
        /// <summary>
        /// 本地文件路径
        /// </summary>
        private string m_szLocalPath;

        #endregion
    }
}
