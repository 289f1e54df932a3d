using System;

namespace GarroZo
{
    /// <summary>
    /// 病访问号实体类
    /// </summary>
    public class PatVisitInfo : DbTypeBase
    {
        public PatVisitInfo()
        {
        }

        #region 成员变量定义

        /// <summary> 婚姻现状 </summary>
        private String m_szMaritalStatus;
        /// <summary> 职业 </summary>
        private String m_szOccupation;
        /// <summary> 入院时间 </summary>
        private DateTime m_dtAdmissionDateTime;
        /// <summary> 通讯地址 </summary>
        private String m_szMailingAddress;
        /// <summary> 医疗付费方式 </summary>
        private String m_szChargeType;
        /// <summary> 医疗付费单位 </summary>
        private String m_szServiceAgency;
        /// <summary> 病人来院方式 </summary>
        private String m_szPatAdmCondition;
        /// <summary> 初入原因 </summary>
        private String m_szAdmissionCause;
        /// <summary> 病人身份 </summary>
        private String m_szIdentity;


        #endregion

        #region 成员字段属性

        /// <summary> 婚姻现状 </summary>
        public String MaritalStatus
        {
            get { return m_szMaritalStatus; }
            set { m_szMaritalStatus = value; }
        }
        /// <summary> 职业 </summary>
        public String Occupation
        {
            get { return m_szOccupation; }
            set { m_szOccupation = value; }
        }
        /// <summary> 入院时间 </summary>
        public DateTime AdmissionDateTime
        {
            get { return m_dtAdmissionDateTime; }
            set { m_dtAdmissionDateTime = value; }
        }
        /// <summary> 通讯地址 </summary>
        public String MailingAddress
        {
            get { return m_szMailingAddress; }
            set { m_szMailingAddress = value; }
        }
        /// <summary> 医疗付费方式 </summary>
        public String ChargeType
        {
            get { return m_szChargeType; }
            set { m_szChargeType = value; }
        }
        /// <summary> 医疗付费单位名称 </summary>
        public String ServiceAgency
        {
            get { return m_szServiceAgency; }
            set { m_szServiceAgency = value; }
        }
        /// <summary> 病人来院方式 </summary>
        public String PatAdmCondition
        {
            get { return m_szPatAdmCondition; }
            set { m_szPatAdmCondition = value; }
        }
        /// <summary> 初入原因 </summary>
        public String AdmissionCause
        {
            get { return m_szAdmissionCause; }
            set { m_szAdmissionCause = value; }
        }
        /// <summary> 病人身份 </summary>
        public String Identity
        {
            get { return m_szIdentity; }
            set { m_szIdentity = value; }
        } 

        #endregion

    }

}
