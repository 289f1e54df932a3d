using System;

namespace GarroZo
{
    #region MrFileInfo
    /// <summary>
    /// 文件类型
    /// </summary>
    [Serializable]
    public class MrFileInfo : DbTypeBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MrFileInfo()
        {
        }

        #region 成员变量定义

        /// <summary> 就医号 </summary>
        private int m_nVisitID;
        /// <summary> 病人身份ID </summary>
        private String m_szPatientID;
        /// <summary> 文件序号 </summary>
        private String m_szFileNO;
        /// <summary> 文件名称 </summary>
        private String m_szFileName;
        /// <summary> 文件主题 </summary>
        private String m_szTopic;
        /// <summary> 创建医生ID </summary>
        private String m_szCreatorID;
        /// <summary> 创建医生姓名 </summary>
        private String m_szCreatorName;
        /// <summary> 创建时间 </summary>
        private DateTime m_dtCeateDateTime = DateTime.Now;
        /// <summary> 最后修改时间 </summary>
        private DateTime m_dtLastModifyDate = DateTime.Now;
        /// <summary> 病历类型，编码格式 两位父类型_2两位 子类型 </summary>
        private String m_szMrClass;
        /// <summary> 上级医师操作修改时间 </summary>
        private DateTime m_dtParentModifyDate = DateTime.Now;
        /// <summary> 上上级医生ID </summary>
        private String m_szSupperID;
        /// <summary> 上上级医生姓名 </summary>
        private String m_szSupperName;
        /// <summary> 上上级医师操作修改时间 </summary>
        private DateTime m_dtSupperModifyDate = DateTime.Now;
        /// <summary> 签署时间 </summary>
        private DateTime m_dtCaptionDateTime = DateTime.Now;
        /// <summary> 负责医生ID </summary>
        private String m_szHouseMan;
        /// <summary> 是否是值班状态，1 是、0 否 </summary>
        private int m_nOnDutyFlag;
        /// <summary> 病历录入版本号，用于兼容不同版本的文件录入 </summary>
        private int m_szXmlSchemaVer;
        /// <summary> 上级医师ID  </summary>
        private String m_szParentID;
        /// <summary> 上级医师名称 字符 </summary>
        private String m_szParentName;
        /// <summary> /*病历编码 四位父类型_4两位 子类型*/ </summary>
        private String m_szMrCode;
        /// <summary> 文件类型 XA，OA，AD0，AD1花括为AD0，AD1是正常模式 </summary>
        private String m_szFileFlag;
        /// <summary> 打印标志 </summary>
        private int m_nPrintFlag;
        /// <summary> 文档媒体类型 字符 </summary>
        private String m_szMediaCode;
        /// <summary> 文档存储类型 字符 </summary>
        private String m_szFileType = "EMRPADX";

        #endregion

        #region 成员变量属性定义

        /// <summary> 就医号 </summary>
        public int VisitID 
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary> 病人身份ID </summary>
        public String PatientID
        {
            get { return m_szPatientID; }
            set { m_szPatientID = value; }
        }
        /// <summary> 文件序号 </summary>
        public String FileNO
        {
            get { return m_szFileNO; }
            set { m_szFileNO = value; }
        }
        /// <summary> 文件名称 </summary>
        public String FileName
        {
            get { return m_szFileName; }
            set { m_szFileName = value; }
        }
        /// <summary> 文件主题 </summary>
        public String Topic
        {
            get { return m_szTopic; }
            set { m_szTopic = value; }
        }
        /// <summary> 创建医生ID </summary>
        public String CreatorID
        {
            get { return m_szCreatorID; }
            set { m_szCreatorID = value; }
        }
        /// <summary> 创建医生姓名 </summary>
        public String CreatorName
        {
            get { return m_szCreatorName; }
            set { m_szCreatorName = value; }
        }
        /// <summary> 创建时间 </summary>
        public DateTime CeateDateTime
        {
            get { return m_dtCeateDateTime; }
            set { m_dtCeateDateTime = value; }
        }
        /// <summary> 最后修改时间 </summary>
        public DateTime LastModifyDate
        {
            get { return m_dtLastModifyDate; }
            set { m_dtLastModifyDate = value; }
        }
        /// <summary> 病历类型，编码格式 两位父类型_2两位 子类型 </summary>
        public String MrClass
        {
            get { return m_szMrClass; }
            set { m_szMrClass = value; }
        }
        /// <summary> 上级医师操作修改时间 </summary>
        public DateTime ParentModifyDate
        {
            get { return m_dtParentModifyDate; }
            set { m_dtParentModifyDate = value; }
        }
        /// <summary> 上上级医生ID </summary>
        public String SupperID
        {
            get { return m_szSupperID; }
            set { m_szSupperID = value; }
        }
        /// <summary> 上上级医生姓名 </summary>
        public String SupperName
        {
            get { return m_szSupperName; }
            set { m_szSupperName = value; }
        }
        /// <summary> 上上级医师操作修改时间 </summary>
        public DateTime SupperModifyDate
        {
            get { return m_dtSupperModifyDate; }
            set { m_dtSupperModifyDate = value; }
        }
        /// <summary> 签署时间 </summary>
        public DateTime CaptionDateTime
        {
            get { return m_dtCaptionDateTime; }
            set { m_dtCaptionDateTime = value; }
        }
        /// <summary> 负责医生ID </summary>
        public String HouseMan
        {
            get { return m_szHouseMan; }
            set { m_szHouseMan = value; }
        }
        /// <summary> 是否是值班状态，1 是、0 否 </summary>
        public int OnDutyFlag
        {
            get { return m_nOnDutyFlag; }
            set { m_nOnDutyFlag = value; }
        }
        /// <summary> 病历录入版本号，用于兼容不同版本的文件录入 </summary>
        public int XmlSchemaVer
        {
            get { return m_szXmlSchemaVer; }
            set { m_szXmlSchemaVer = value; }
        }
        /// <summary> 上级医师ID  </summary>
        public String ParentID
        {
            get { return m_szParentID; }
            set { m_szParentID = value; }
        }
        /// <summary> 上级医师名称 字符 </summary>
        public String ParentName
        {
            get { return m_szParentName; }
            set { m_szParentName = value; }
        }
        /// <summary> /*病历编码 四位父类型_4两位 子类型*/ </summary>
        public String MrCode
        {
            get { return m_szMrCode; }
            set { m_szMrCode = value; }
        }
        /// <summary> 文件类型 XA，OA，AD0，AD1花括为AD0，AD1是正常模式 </summary>
        public String FileFlag
        {
            get { return m_szFileFlag; }
            set { m_szFileFlag = value; }
        }
        /// <summary> 打印标志 </summary>
        public int PrintFlag
        {
            get { return m_nPrintFlag; }
            set { m_nPrintFlag = value; }
        }
        /// <summary> 文档媒体类型 字符 </summary>
        public String MediaCode
        {
            get { return m_szMediaCode; }
            set { m_szMediaCode = value; }
        }
        /// <summary> 文档存储类型 字符 </summary>
        public String FileType
        {
            get { return m_szFileType; }
            set { m_szFileType = value; }
        }

        #endregion
    }

    #endregion

    #region MrWorkPath
    /// <summary>
    /// 门诊病历本地工作目录类型
    /// </summary>
    [Serializable]
    public class MrWorkPath : DbTypeBase
    {
        public MrWorkPath()
        {
        }

        #region 成员变量定义

        /// <summary> 门诊病历库目录地址,带上pds文件 </summary>
        private String m_szMrPath;
        /// <summary> 门诊模板库目录地址，带上pds文件 </summary>
        private String m_szTempletPath;
        /// <summary> 有写权限共享用户 </summary>
        private String m_szFileUser;
        /// <summary> 共享用户密码 </summary>
        private String m_szFilePwd;
        /// <summary> EMR服务器IP地址 </summary>
        private String m_szIpAddr;

        #endregion

        #region 成员字段属性

        /// <summary> 门诊病历库目录地址,带上pds文件 </summary>
        public String MrPath
        {
            get { return m_szMrPath; }
            set { m_szMrPath = value; }
        }
        /// <summary> 门诊模板库目录地址，带上pds文件 </summary>
        public String TempletPath
        {
            get { return m_szTempletPath; }
            set { m_szTempletPath = value; }
        }
        /// <summary> 有写权限共享用户 </summary>
        public String FileUser
        {
            get { return m_szFileUser; }
            set { m_szFileUser = value; }
        }
        /// <summary> 共享用户密码 </summary>
        public String FilePwd
        {
            get { return m_szFilePwd; }
            set { m_szFilePwd = value; }
        }
        /// <summary> EMR服务器IP地址 </summary>
        public String IpAddr
        {
            get { return m_szIpAddr; }
            set { m_szIpAddr = value; }
        }

        #endregion
    }

    #endregion

    #region MrTempletInfo
    /// <summary>
    /// 模板（历程）文件信息类型
    /// </summary>
    [Serializable]
    public class MrTempletInfo : DbTypeBase
    {
        public MrTempletInfo()
        {
        }

        #region 成员变量定义

        /// <summary> 模板ID </summary>
        private String m_szTempletID;
        /// <summary> 创建者 </summary>
        private String m_szCreator;
        /// <summary> 路径 </summary>
        private String m_szPath;
        /// <summary> 名称 </summary>
        private String m_szTempletName;
        /// <summary> 主题 </summary>
        private String m_szTopic;
        /// <summary> 权限ID </summary>
        private String m_szPermission;
        /// <summary> 两级文件名称 </summary>
        private String m_szMrClass;
        /// <summary> 模板编码 如XA0001 </summary>
        private String m_szMrCode;
        /// <summary> 文件名 </summary>
        private String m_szMrName;
        /// <summary> 科室编码 </summary>
        private String m_szDeptCode;
        /// <summary> 可视，1 可见、0 不可见 </summary>
        private int m_nVisibled;
        /// <summary> 文件类型 </summary>
        private String m_szMrAttr;
        /// <summary> 质控编码 </summary>
        private String m_szMonitorCode = String.Empty;
        /// <summary> 创建时间 </summary>
        private DateTime m_CreateDateTime;
        /// <summary> 是否换页标志 </summary>
        private int m_iNewPageFlag;

        #endregion

        #region 成员字段属性

        /// <summary> 模板ID </summary>
        public String TempletID
        {
            get { return m_szTempletID; }
            set { m_szTempletID = value; }
        }
        /// <summary> 创建者 </summary>
        public String Creator
        {
            get { return m_szCreator; }
            set { m_szCreator = value; }
        }
        /// <summary> 路径 </summary>
        public String Path
        {
            get { return m_szPath; }
            set { m_szPath = value; }
        }
        /// <summary> 名称 </summary>
        public String TempletName
        {
            get { return m_szTempletName; }
            set { m_szTempletName = value; }
        }
        /// <summary> 主题 </summary>
        public String Topic
        {
            get { return m_szTopic; }
            set { m_szTopic = value; }
        }
        /// <summary> 权限ID </summary>
        public String Permission
        {
            get { return m_szPermission; }
            set { m_szPermission = value; }
        }
        /// <summary> 两级文件名称 </summary>
        public String MrClass
        {
            get { return m_szMrClass; }
            set { m_szMrClass = value; }
        }
        /// <summary> 模板编码 如XA0001 </summary>
        public String MrCode
        {
            get { return m_szMrCode; }
            set { m_szMrCode = value; }
        }
        /// <summary> 文件名 </summary>
        public String MrName
        {
            get { return m_szMrName; }
            set { m_szMrName = value; }
        }
        /// <summary> 质控编码 </summary>
        public String MonitorCode
        {
            get { return m_szMonitorCode; }
            set { m_szMonitorCode = value; }
        }
        /// <summary> 科室编码 </summary>
        public String DeptCode
        {
            get { return m_szDeptCode; }
            set { m_szDeptCode = value; }
        }
        /// <summary> 可视，1 可见、0 不可见 </summary>
        public int Visibled
        {
            get { return m_nVisibled; }
            set { m_nVisibled = value; }
        }
        /// <summary> 文件类型 </summary>
        public String MrAttr
        {
            get { return m_szMrAttr; }
            set { m_szMrAttr = value; }
        }
        /// <summary> 创建时间 </summary>
        public DateTime CreateDateTime
        {
            get { return m_CreateDateTime; }
            set { m_CreateDateTime = value; }
        }
        /// <summary> 是否换页标志 </summary>
        public int NewPageFlag
        {
            get { return m_iNewPageFlag; }
            set { m_iNewPageFlag = value; }
        }

        #endregion
    }

    #endregion

    #region MrItemInfo
    /// <summary>
    /// 项目文件类型
    /// </summary>
    [Serializable]
    public class MrItemInfo : DbTypeBase
    {
        public MrItemInfo()
        {
        }

        #region 成员变量定义

        /// <summary> 病历文件项目编码类型 </summary>
        private String m_szItemCode;
        /// <summary> 病历文件项目名称 如：主诉、现病史 </summary>
        private String m_szItemName;
        /// <summary> 病历存储目录 </summary>
        private String m_szAccessPath;
        /// <summary> 病历文件名称 </summary>
        private String m_szFileName;
        /// <summary> /*文件类型 */ </summary>
        private String m_szItemAttr;

        #endregion

        #region 成员字段属性

        /// <summary> 病历文件代码编码类型 </summary>
        public String ItemCode
        {
            get { return m_szItemCode; }
            set { m_szItemCode = value; }
        }
        /// <summary> 病历文件项目名称 如：主诉、现病史 </summary>
        public String ItemName
        {
            get { return m_szItemName; }
            set { m_szItemName = value; }
        }
        /// <summary> 病历存储目录 </summary>
        public String AccessPath
        {
            get { return m_szAccessPath; }
            set { m_szAccessPath = value; }
        }
        /// <summary> 病历文件名称 </summary>
        public String FileName
        {
            get { return m_szFileName; }
            set { m_szFileName = value; }
        }
        /// <summary> 文件类型 </summary>
        public String ItemAttr
        {
            get { return m_szItemAttr; }
            set { m_szItemAttr = value; }
        }

        #endregion
    }

    #endregion

    #region MrOnLineInfo

    /// <summary>
    /// 门诊病历在线评阅记录类型
    /// </summary>
    [Serializable]
    public class MrOnLineInfo : DbTypeBase
    {
        public MrOnLineInfo()
        {
        }

        #region 成员变量定义

        /// <summary> 门诊号 </summary>
        private String m_szPatientID = String.Empty;
        /// <summary> 就医号 </summary>
        private int m_iVisitID;
        /// <summary> 记录状态 </summary>
        private String m_szStatus = String.Empty;
        /// <summary> 请求医师ID </summary>
        private String m_szRequestDoctorID = String.Empty;
        /// <summary> 请求医师时间 </summary>
        private DateTime m_szRequestDateTime = DateTime.Now;
        /// <summary> 上级医师ID </summary>
        private String m_szParentDoctorID = String.Empty;
        /// <summary> 上上级医师ID </summary>
        private String m_szSupperDoctorID = String.Empty;

        #endregion

        #region 成员字段属性

        /// <summary> 门诊号 </summary>
        public String PatientID
        {
            get { return m_szPatientID; }
            set { m_szPatientID = value; }
        }
        /// <summary> 就医号 </summary>
        public int VisitID
        {
            get { return m_iVisitID; }
            set { m_iVisitID = value; }
        }
        /// <summary> 记录状态 </summary>
        public String Status
        {
            get { return m_szStatus; }
            set { m_szStatus = value; }
        }
        /// <summary> 请求医师ID </summary>
        public String RequestDoctorID
        {
            get { return m_szRequestDoctorID; }
            set { m_szRequestDoctorID = value; }
        }
        /// <summary> 请求医师时间 </summary>
        public DateTime RequestDateTime
        {
            get { return m_szRequestDateTime; }
            set { m_szRequestDateTime = value; }
        }
        /// <summary> 上级医师ID </summary>
        public String ParentDoctorID
        {
            get { return m_szParentDoctorID; }
            set { m_szParentDoctorID = value; }
        }
        /// <summary> 上上级医师ID </summary>
        public String SupperDoctorID
        {
            get { return m_szSupperDoctorID; }
            set { m_szSupperDoctorID = value; }
        }

        #endregion
    }

    #endregion

    #region MrFileOpen
    /// <summary>
    /// 在线评阅记录类型
    /// </summary>
    [Serializable]
    public class MrFileOpen : DbTypeBase
    {
        public MrFileOpen()
        {
        }

        #region 成员变量定义

        /// <summary> 门诊号 </summary>
        private String m_szPatientID;
        /// <summary> 就医号 </summary>
        private int m_nVisitID;
        /// <summary> 打开的文件序号 </summary>
        private int m_nFileNO;
        /// <summary> 操作人姓名 </summary>
        private String m_szUserName;
        /// <summary> 操作人计算机名 </summary>
        private String m_szComputerName;
        /// <summary> 操作人工号 </summary>
        private String m_szUserID;
        /// <summary> 操作时间 </summary>
        private DateTime m_dtOpenTime;
        /// <summary> 操作人科室 </summary>
        private String m_szDeptName;
        /// <summary> 文件必须的操作类型 0 修改权限、 1 只读权限、 2 签名权限 </summary>
        private int m_nOpenType;
        /// <summary> 打开的文件名 </summary>
        private String m_szFileName;

        #endregion

        #region 成员变量属性定义

        /// <summary> 门诊号 </summary>
        public String PatientID
        {
            get { return m_szPatientID; }
            set { m_szPatientID = value; }
        }
        /// <summary> 就医号 </summary>
        public int VisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary> 打开的文件序号 </summary>
        public int FileNO
        {
            get { return m_nFileNO; }
            set { m_nFileNO = value; }
        }
        /// <summary> 操作人姓名 </summary>
        public String UserName
        {
            get { return m_szUserName; }
            set { m_szUserName = value; }
        }
        /// <summary> 操作人计算机名 </summary>
        public String ComputerName
        {
            get { return m_szComputerName; }
            set { m_szComputerName = value; }
        }
        /// <summary> 操作人工号 </summary>
        public String UserID
        {
            get { return m_szUserID; }
            set { m_szUserID = value; }
        }
        /// <summary> 操作时间 </summary>
        public DateTime OpenTime
        {
            get { return m_dtOpenTime; }
            set { m_dtOpenTime = value; }
        }
        /// <summary> 操作人科室 </summary>
        public String DeptName
        {
            get { return m_szDeptName; }
            set { m_szDeptName = value; }
        }
        /// <summary> 文件必须的操作类型 0 修改权限、 1 只读权限、 2 签名权限 </summary>
        public int OpenType
        {
            get { return m_nOpenType; }
            set { m_nOpenType = value; }
        }
        /// <summary> 打开的文件名 </summary>
        public String FileName
        {
            get { return m_szFileName; }
            set { m_szFileName = value; }
        } 

        #endregion
    }
    #endregion
}
