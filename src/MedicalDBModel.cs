/*
 * Holds the serializable data objects a medical-record client passes around: a common base that
 * supplies a fixed placeholder time, plain property bags for loader, editor and authentication
 * settings, a user-defined document type that can copy itself, the logged-in user's details, and a
 * list of document records with its own ordering. Apart from DefaultTime, each property simply
 * reads or writes a backing field, and each field starts as an empty string, false or -1, so a new
 * instance returns no null until a caller assigns one. MedDocList ties into the base class by
 * comparing each record's RecordTime with DefaultTime to spot a time that was never filled in.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarroZo
{
    /// <summary>
    /// 病历数据模型基类
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(MedDocInfo))]
    [XmlInclude(typeof(ElementDocInfo))]
    [XmlInclude(typeof(ElementDataQuery))]
    [XmlInclude(typeof(BasicSearchCondition))]
    [XmlInclude(typeof(ComplexSearchCondition))]
    [XmlInclude(typeof(FullTextSearchCondition))]
    public class DbTypeBase
    {
        /// <summary>
        /// 病历数据模型基类构造函数
        /// </summary>
        public DbTypeBase()
        {
        }

        /// <summary>
        /// 查询数据时，所需的时间值初始化
        /// </summary>
        public DateTime DefaultTime
        {
            // Builds a new DateTime on every read by parsing the literal with the current culture;
            // callers compare stored times against it to treat them as unset, so changing the
            // literal changes which stored times count as missing.
            get { return DateTime.Parse("1900-1-1"); }
            // The setter discards its value so the property stays read/write, which XmlSerializer
            // needs in order to write it out, while the getter keeps returning the same fixed
            // time.
            set { }
        }
    }

  

    /// <summary>
    /// 报点信息设定类
    /// </summary>
    [Serializable]
    public class VellevikConfig : DbTypeBase
    {
        /// <summary>
        /// 查询权限连接-检索认证服务器IP
        /// </summary>
        public string AuthenSrvIP
        {
            get
            {
                return m_szAuthenSrvIP;
            }
            set
            {
                m_szAuthenSrvIP = value;
            }
        }

        /// <summary>
        /// 查询权限连接-检索认证服务器Port
        /// </summary>
        public int AuthenSrvPort
        {
            get
            {
                return m_nAuthenSrvPort;
            }
            set
            {
                m_nAuthenSrvPort = value;
            }
        }

        /// <summary>
        /// 查询权限连接-检索认证网络方式：1－TCP 2－UDP 3－HTTP 其他－无需检索认证
        /// </summary>
        public int AuthenSrvMode
        {
            get
            {
                return m_nAuthenSrvMode;
            }
            set
            {
                m_nAuthenSrvMode = value;
            }
        }

        
        /// <summary>
        /// 编辑器的注册命令字符串
        /// </summary>
        public string RegCommand
        {
            get
            {
                // Each config class declares its own RegCommand backed by its own field and
                // DbTypeBase has none, so a value set on one class is not seen by another.
                return m_szRegCommand;
            }
            set
            {
                m_szRegCommand = value;
            }
        }

        private string m_szAuthenSrvIP = string.Empty;
        /// <summary>
        /// -1 marks the port as not configured; the setter keeps any int it is given, even one
        /// outside the 0–65535 port range.
        /// </summary>
        private int m_nAuthenSrvPort = -1;
        /// <summary>
        /// -1 is none of the 1, 2 and 3 codes listed on AuthenSrvMode, so by that list a freshly
        /// built config means no authentication lookup.
        /// </summary>
        private int m_nAuthenSrvMode = -1;
        
        private string m_szRegCommand = string.Empty;
    }


    /// <summary>
    /// WinWord加载器密码验证设定信息
    /// </summary>
    [Serializable]
    public class WinWordConfig : DbTypeBase
    {
        /// <summary>
        /// WinWord加载器的远程服务器地址
        /// </summary>
        public string IP
        {
            // The WinWordConfig values are stored exactly as given; nothing here checks that IP
            // holds an address or that RootPath names a real directory.
            get
            {
                return m_szIP;
            }
            set
            {
                m_szIP = value;
            }
        }

        /// <summary>
        /// WinWord加载器模板的根目录路径
        /// </summary>
        public string RootPath
        {
            get
            {
                return m_szRootPath;
            }
            set
            {
                m_szRootPath = value;
            }
        }
        /// <summary>
        /// WinWord加载器的注册命令字符串
        /// </summary>
        public string RegCommand
        {
            get
            {
                return m_szRegCommand;
            }
            set
            {
                m_szRegCommand = value;
            }
        }


        /// <summary>
        /// WinWord加载器的远程服务器地址
        /// </summary>
        private string m_szIP = string.Empty;

        /// <summary>
        /// WinWord加载器模板的根目录路径
        /// </summary>
        private string m_szRootPath = string.Empty;

        /// <summary>
        /// WinWord加载器的注册命令字符串
        /// </summary>
        private string m_szRegCommand = string.Empty;
    }

    /// <summary>
    /// EPRPad加载器密码验证设定信息
    /// </summary>
    [Serializable]
    public class EPRPad2Config : DbTypeBase
    {
        /// <summary>
        /// EPRPad加载器CA医院授权验证码
        /// </summary>
        public string RegCode
        {
            get
            {
                // Returns the stored string unchanged; EPRPad2Config and EMRPad3Config expose the
                // same five members but keep separate fields, so setting one class's values leaves
                // the other's alone.
                return m_szRegCode;
            }
            set
            {
                m_szRegCode = value;
            }
        }


        /// <summary>
        /// EPRPad加载器键密钥
        /// </summary>
        public string OcxTag1
        {
            get
            {
                return m_szOcxTag1;
            }
            set
            {
                m_szOcxTag1 = value;
            }
        }

        /// <summary>
        /// EPRPad加载器密文密钥
        /// </summary>
        public string OcxTag2
        {
            get
            {
                return m_szOcxTag2;
            }
            set
            {
                m_szOcxTag2 = value;
            }
        }

        /// <summary>
        /// EPRPad加载器远程服务器使用的登录用户号
        /// </summary>
        public string UserCode
        {
            get
            {
                return m_szUserCode;
            }
            set
            {
                m_szUserCode = value;
            }
        }

        /// <summary>
        /// EPRPad加载器的注册命令字符串
        /// </summary>
        public string RegCommand
        {
            get
            {
                return m_szRegCommand;
            }
            set
            {
                m_szRegCommand = value;
            }
        }

        /// <summary>
        /// EPRPad加载器CA医院授权验证码
        /// </summary>
        private string m_szRegCode = string.Empty;

        /// <summary>
        /// EPRPad加载器键密钥
        /// </summary>
        private string m_szOcxTag1 = string.Empty;

        /// <summary>
        /// EPRPad加载器密文密钥
        /// </summary>
        private string m_szOcxTag2 = string.Empty;

        /// <summary>
        /// EPRPad加载器远程服务器使用的登录用户号
        /// </summary>
        private string m_szUserCode = string.Empty;

        /// <summary>
        /// EPRPad加载器的注册命令字符串
        /// </summary>
        private string m_szRegCommand = string.Empty;
    }

    /// <summary>
    /// EMRPad加载器密码验证设定信息
    /// </summary>
    [Serializable]
    public class EMRPad3Config : DbTypeBase
    {
        /// <summary>
        /// EPRPad加载器CA医院授权验证码
        /// </summary>
        public string RegCode
        {
            get
            {
                return m_szRegCode;
            }
            set
            {
                m_szRegCode = value;
            }
        }


        /// <summary>
        /// EPRPad加载器键密钥
        /// </summary>
        public string OcxTag1
        {
            get
            {
                return m_szOcxTag1;
            }
            set
            {
                m_szOcxTag1 = value;
            }
        }

        /// <summary>
        /// EPRPad加载器密文密钥
        /// </summary>
        public string OcxTag2
        {
            get
            {
                return m_szOcxTag2;
            }
            set
            {
                m_szOcxTag2 = value;
            }
        }

        /// <summary>
        /// EPRPad加载器远程服务器使用的登录用户号
        /// </summary>
        public string UserCode
        {
            get
            {
                return m_szUserCode;
            }
            set
            {
                m_szUserCode = value;
            }
        }

        /// <summary>
        /// EPRPad加载器的注册命令字符串
        /// </summary>
        public string RegCommand
        {
            get
            {
                return m_szRegCommand;
            }
            set
            {
                m_szRegCommand = value;
            }
        }

        /// <summary>
        /// EPRPad加载器CA医院授权验证码
        /// </summary>
        private string m_szRegCode = string.Empty;

        /// <summary>
        /// EPRPad加载器键密钥
        /// </summary>
        private string m_szOcxTag1 = string.Empty;

        /// <summary>
        /// EPRPad加载器密文密钥
        /// </summary>
        private string m_szOcxTag2 = string.Empty;

        /// <summary>
        /// EPRPad加载器远程服务器使用的登录用户号
        /// </summary>
        private string m_szUserCode = string.Empty;

        /// <summary>
        /// EPRPad加载器的注册命令字符串
        /// </summary>
        private string m_szRegCommand = string.Empty;
    }

    /// <summary>
    /// CHEN PAD加载器密码验证设定信息
    /// </summary>
    [Serializable]
    public class ChenPadConfig : DbTypeBase
    {
        /// <summary>
        /// CHEN PAD加载器的注册命令字符串
        /// </summary>
        public string RegCommand
        {
            get
            {
                return m_szRegCommand;
            }
            set
            {
                m_szRegCommand = value;
            }
        }

        /// <summary>
        /// CHEN PAD加载器的注册命令字符串
        /// </summary>
        private string m_szRegCommand = string.Empty;
    }

    /// <summary>
    /// XML打印机器数据配置信息
    /// </summary>
    [Serializable]
    public class XmlDBConfig : FtpConfig
    {
    }

    /// <summary>
    /// 自动转换器自动存储的配置信息
    /// </summary>
    [Serializable]
    public class DocExConfig : FtpConfig
    {
        /// <summary>
        /// 存储为PDF文档选项
        /// </summary>
        public bool SaveAsPdf
        {
            get
            {
                // Both flags start false, so a new DocExConfig asks for neither PDF nor HTML
                // output until a setter turns one on.
                return m_bSaveAsPdf;
            }
            set
            {
                m_bSaveAsPdf = value;
            }
        }
        
        /// <summary>
        /// 存储为HTML文档选项
        /// </summary>
        public bool SaveAsHtml
        {
            get
            {
                return m_bSaveAsHtml;
            }
            set
            {
                m_bSaveAsHtml = value;
            }
        }

        /// <summary>
        /// 存储为PDF文档选项值
        /// </summary>
        private bool m_bSaveAsPdf = false;

        /// <summary>
        /// 存储为HTML文档选项值
        /// </summary>
        private bool m_bSaveAsHtml = false;

    }

    /// <summary>
    /// 用户定义病历文书类型信息
    /// </summary>
    [Serializable]
    public class UserDocType : DbTypeBase , ICloneable
    {
        /// <summary>
        /// 定义病历文书类型编码
        /// </summary>
        public string DocTypeID
        {
            get
            {
                return m_szDocTypeID;
            }
            set
            {
                m_szDocTypeID = value;
            }
        }

        /// <summary>
        /// 定义病历文书类型名称
        /// </summary>
        public string DocTypeName
        {
            get
            {
                return m_szDocTypeName;
            }
            set
            {
                m_szDocTypeName = value;
            }
        }

        /// <summary>
        /// 用户登录帐号
        /// </summary>
        public string UserID
        {
            get
            {
                return m_szUserID;
            }
            set
            {
                m_szUserID = value;
            }
        }

        /// <summary>
        /// 用户登录姓名
        /// </summary>
        public string UserName
        {
            get
            {
                return m_szUserName;
            }
            set
            {
                m_szUserName = value;
            }
        }

        #region ICloneable 成员

        public object Clone()
        {
            // Creates a fresh UserDocType and copies the four string fields; strings are
            // immutable, so this field-by-field copy is enough for the clone to be independent of
            // this instance.
            UserDocType UDType = new UserDocType();
            UDType.UserID = m_szUserID;
            UDType.UserName = m_szUserName;
            UDType.DocTypeID = m_szDocTypeID;
            UDType.DocTypeName = m_szDocTypeName;
            // Returned as object to satisfy ICloneable, so callers cast it back to UserDocType.
            return UDType;
        }

        #endregion

        /// <summary>
        /// 定义病历文书类型编码
        /// </summary>
        private string m_szDocTypeID = string.Empty;

        /// <summary>
        /// 定义病历文书类型名称
        /// </summary>
        private string m_szDocTypeName = string.Empty;

        /// <summary>
        /// 用户登录帐号
        /// </summary>
        private string m_szUserID = string.Empty;

        /// <summary>
        /// 用户登录姓名
        /// </summary>
        private string m_szUserName = string.Empty;
    }

    /// <summary>
    /// 病历文书列表信息
    /// </summary>
    [Serializable]
    public class MedDocList : List<MedDocInfo>
    {
        /// <summary>
        /// 对病历列表进行排序
        /// </summary>
        public void Sort()
        {
            // Hides the parameterless List<T>.Sort and routes to the Comparison overload with
            // Compare below; List<T>.Sort is not stable, so records that compare as 0 may swap
            // places. A call made through a List<MedDocInfo> reference skips this method and uses
            // List<T>'s default comparer instead.
            Sort(new Comparison<MedDocInfo>(Compare));
        }

        /// <summary>
        /// 判断病历对象信息的排序
        /// </summary>
        /// <param name="docInfo1">病历对象</param>
        /// <param name="docInfo2">病历对象</param>
        public int Compare(MedDocInfo docInfo1, MedDocInfo docInfo2)
        {
            // Null records sort before non-null ones; comparing null with a record returns -1, so
            // nulls gather at the front of the list.
            if (docInfo1 == null && docInfo2 != null)
            {
                return -1;
            }

            if (docInfo1 != null && docInfo2 == null)
            {
                return 1;
            }

            // Two nulls compare equal; past this point both arguments are non-null.
            if (docInfo1 == null && docInfo2 == null)
            {
                return 0;
            }

            // A RecordTime equal to DefaultTime is treated as never recorded and replaced with
            // DocTime; these effective times are only used by the final comparison when neither
            // record has an order value.
            DateTime time1 = docInfo1.RecordTime;
            DateTime time2 = docInfo2.RecordTime;

            if (time1 == docInfo1.DefaultTime)
            {
                time1 = docInfo1.DocTime;
            }

            if (time2 == docInfo2.DefaultTime)
            {
                time2 = docInfo2.DocTime;
            }

            // A non-negative OrderValue counts as an explicit position. When both records have
            // one, the difference decides: OrderValue 3 against 5 gives -2, so the first record
            // goes earlier, and equal values give 0.
            if (docInfo1.OrderValue >= 0 && docInfo2.OrderValue >= 0)
            {
                return (docInfo1.OrderValue - docInfo2.OrderValue);
            }
            //有排序值的病历排在没有排序值的病历之前
            if (docInfo1.OrderValue >= 0 || docInfo2.OrderValue >= 0)
            {
                // Exactly one record has an order value here; OrderValue 2 against -1 returns -1,
                // so the first record goes before the unordered one, and the reverse pair returns
                // 1.
                return docInfo1.OrderValue >= 0 ? -1 : 1;
            }
            // Neither record has an order value, so the effective times decide, earliest first.
            return time1.CompareTo(time2);
        }
    }

    /// <summary>
    /// 病历客户端用户登录信息
    /// </summary>
    [Serializable]
    public class UserInfo : DbTypeBase
    {
        /// <summary>
        /// 用户登录帐号
        /// </summary>
        public string ID
        {
            get
            {
                return m_szID;
            }
            set
            {
                m_szID = value;
            }
        }

        /// <summary>
        /// 用户登录姓名
        /// </summary>
        public string Name
        {
            get
            {
                return m_szName;
            }
            set
            {
                m_szName = value;
            }
        }

        /// <summary>
        /// 用户科室编码
        /// </summary>
        public string DeptCode
        {
            get
            {
                return m_szDeptCode;
            }
            set
            {
                m_szDeptCode = value;
            }
        }

        /// <summary>
        /// 用户科室名称
        /// </summary>
        public string DeptName
        {
            get
            {
                return m_szDeptName;
            }
            set
            {
                m_szDeptName = value;
            }
        }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password
        {
            get
            {
                return m_szPwd;
            }
            set
            {
                m_szPwd = value;
            }
        }

        /// <summary>
        /// 用户登录帐号
        /// </summary>
        protected string m_szID = string.Empty;

        /// <summary>
        /// 用户登录姓名
        /// </summary>
        protected string m_szName = string.Empty;

        /// <summary>
        /// 用户科室编码
        /// </summary>
        protected string m_szDeptCode = string.Empty;

        /// <summary>
        /// 用户科室名称
        /// </summary>
        protected string m_szDeptName = string.Empty;

        /// <summary>
        /// 用户密码
        /// </summary>
        protected string m_szPwd = string.Empty;

        /// <summary>
        /// 构造病历客户端用户登录信息对象
        /// </summary>
        public UserInfo()
        {
            // The field initializers already hold empty strings, so calling Initialize here leaves
            // the same state; the method matters when an existing object is reset later.
            Initialize();
        }

        /// <summary>
        /// 初始化病历客户端用户登录信息
        /// </summary>
        public void Initialize()
        {
            // Clears all five fields, password included, back to empty strings, so a reused
            // UserInfo keeps nothing from a previous login.
            m_szID = string.Empty;
            m_szName = string.Empty;
            m_szPwd = string.Empty;
            m_szDeptCode = string.Empty;
            m_szDeptName = string.Empty;
        }

        /// <summary>
        /// 打印用户登录姓名
        /// </summary>
        public override string ToString()
        {
            // Returns only the name, so anything that formats the object as text shows the user's
            // name, or an empty string when none has been set.
            return m_szName;
        }
    }
}
