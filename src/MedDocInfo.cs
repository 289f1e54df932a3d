using System;

namespace GarroZo
{
    /// <summary>
    /// 病历文书信息
    /// </summary>
    [Serializable]
    public class MedDocInfo : DbTypeBase
    {
        /// <summary>
        /// 构造函数, 时间初始化为缺省时间, 排序值初始化为未设置
        /// </summary>
        public MedDocInfo()
        {
            // RecordTime left at this default counts as unset, and the MedDocList tests then
            // expect sorting to use DocTime instead.
            m_dtRecordTime = DefaultTime;
            m_dtDocTime = DefaultTime;
            m_dtVisitTime = DefaultTime;
        }

        #region 成员变量定义

        /// <summary> 病人ID </summary>
        private string m_szPatientID;
        /// <summary> 就诊号 </summary>
        private string m_szVisitID;
        /// <summary> 就诊类型 OP 门诊、IP 住院 </summary>
        private string m_szVisitType;
        /// <summary> 就诊时间 </summary>
        private DateTime m_dtVisitTime;
        /// <summary> 文档ID </summary>
        private string m_szDocID;
        /// <summary> 病历记录时间 </summary>
        private DateTime m_dtRecordTime;
        /// <summary> 文档创建时间 </summary>
        private DateTime m_dtDocTime;
        /// <summary> 排序值, 小于0表示未设置 </summary>
        private int m_nOrderValue = -1;

        #endregion

        #region 成员字段属性

        /// <summary> 病人ID </summary>
        public string PatientID
        {
            // Every field has a public getter and setter, so XmlSerializer can write and read back
            // all eight values through DbTypeBase.
            get { return m_szPatientID; }
            set { m_szPatientID = value; }
        }
        /// <summary> 就诊号 </summary>
        public string VisitID
        {
            get { return m_szVisitID; }
            set { m_szVisitID = value; }
        }
        /// <summary> 就诊类型 OP 门诊、IP 住院 </summary>
        public string VisitType
        {
            // With "OP" the FTP folder includes VisitTime and VisitID. With "IP" it includes only
            // VisitID.
            get { return m_szVisitType; }
            set { m_szVisitType = value; }
        }
        /// <summary> 就诊时间 </summary>
        public DateTime VisitTime
        {
            get { return m_dtVisitTime; }
            set { m_dtVisitTime = value; }
        }
        /// <summary> 文档ID </summary>
        public string DocID
        {
            get { return m_szDocID; }
            set { m_szDocID = value; }
        }
        /// <summary> 病历记录时间 </summary>
        public DateTime RecordTime
        {
            get { return m_dtRecordTime; }
            set { m_dtRecordTime = value; }
        }
        /// <summary> 文档创建时间 </summary>
        public DateTime DocTime
        {
            get { return m_dtDocTime; }
            set { m_dtDocTime = value; }
        }
        /// <summary> 排序值, 小于0表示未设置 </summary>
        public int OrderValue
        {
            // Sorted lists put documents with a value of 0 or more first, in ascending order.
            // Negative values follow, ordered by time.
            get { return m_nOrderValue; }
            set { m_nOrderValue = value; }
        }

        #endregion
    }

    /// <summary>
    /// 要素数据查询条件
    /// </summary>
    [Serializable]
    public class ElementDataQuery : DbTypeBase
    {
    }
}
