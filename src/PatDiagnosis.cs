using System;

namespace GarroZo
{
    /// <summary>
    /// 病人诊断记录实体
    /// </summary>
    public class PatDiagnosis : DbTypeBase
    {
        /// <summary>
        /// The constructor assigns nothing. Until set, every string property is null, DiagnosisNo
        /// and SubDiagnosisNo are 0, and the three time properties are DateTime.MinValue.
        /// </summary>
        public PatDiagnosis()
        {
        }

        #region 成员变量定义

        /// <summary> 门诊号 </summary>
        private String m_szPatientID;
        /// <summary> 访问号 </summary>
        private String m_szVisitID;
        /// <summary> 诊断类型 </summary>
        private String m_szDiagnosisType;
        /// <summary> 诊断类型名称 </summary>
        private String m_szDiagnosisTypeName;
        /*诊断序号， 相同类型诊断顺序号，即诊断号*/
        private int m_nDiagnosisNo;
        /*亚诊断序号，用于辅助诊断，非主要诊断*/
        private int m_nSubDiagnosisNo;
        /*病人诊断*/
        private String m_szDiagnosis;
        /// <summary> 录入医生ID </summary>
        private String m_szCreatorID;
        /// <summary> 录入医生姓名 </summary>
        private String m_szCreatorName;
        /// <summary> 诊断时间 </summary>
        private DateTime m_dtDiagnosisDate;
        /// <summary> 修改医生工号 </summary>
        private String m_szModifierID;
        /// <summary> 修改医生工号姓名 </summary>
        private String m_szModifierName;
        /// <summary> 修改时间 </summary>
        private DateTime m_dtModifyTime;
        /// <summary> 上级医生工号 </summary>
        private String m_szSuperID;
        /// <summary> 上级医生姓名 </summary>
        private String m_szSuperName;
        /// <summary> 医生签署时间 </summary>
        private DateTime m_dtSuperSignTime;
        /*3-删除 ，值班医生删除诊断，0-等待科室主任确认修改诊断,1-等待 医务科 确认修改诊断，2-有效 诊断 */
        private String m_szDiagnosisStatus;
        /*诊断代码*/
        private String m_szDiagnosisCode;
        /*诊断大类型，用于显示*/
        private String m_szDiagnosisClass;
        /*主管医生工号*/
        private String m_szHouseMan;

        #endregion

        #region 成员字段属性

        /// <summary> 门诊号 </summary>
        public String PatientID
        {
            // None of the setters check or trim their value; whatever is assigned, including null
            // or an empty string, is stored unchanged.
            get { return m_szPatientID; }
            set { m_szPatientID = value; }
        }
        /// <summary> 访问号 </summary>
        public String VisitID
        {
            get { return m_szVisitID; }
            set { m_szVisitID = value; }
        }
        /// <summary> 诊断类型 </summary>
        public String DiagnosisType
        {
            get { return m_szDiagnosisType; }
            set { m_szDiagnosisType = value; }
        }
        /// <summary> 诊断类型名称 </summary>
        public String DiagnosisTypeName
        {
            get { return m_szDiagnosisTypeName; }
            set { m_szDiagnosisTypeName = value; }
        }
        /// <summary> 诊断序号， 相同类型诊断顺序号，即诊断号 </summary>
        public int DiagnosisNo
        {
            get { return m_nDiagnosisNo; }
            set { m_nDiagnosisNo = value; }
        }
        /// <summary>  亚诊断序号，用于辅助诊断，非主要诊断</summary>
        public int SubDiagnosisNo
        {
            // Reads 0 until assigned, so 0 cannot be told apart from an unset sub number.
            get { return m_nSubDiagnosisNo; }
            set { m_nSubDiagnosisNo = value; }
        }
        /// <summary> 病人诊断 </summary>
        public String Diagnosis
        {
            get { return m_szDiagnosis; }
            set { m_szDiagnosis = value; }
        }
        /// <summary> 录入医生ID </summary>
        public String CreatorID
        {
            get { return m_szCreatorID; }
            set { m_szCreatorID = value; }
        }
        /// <summary> 录入医生姓名 </summary>
        public String CreatorName
        {
            get { return m_szCreatorName; }
            set { m_szCreatorName = value; }
        }
        /// <summary> 诊断时间 </summary>
        public DateTime DiagnosisDate
        {
            // Reads DateTime.MinValue until assigned, the same as ModifyTime and SuperSignTime.
            get { return m_dtDiagnosisDate; }
            set { m_dtDiagnosisDate = value; }
        }
        /// <summary> 修改医生工号 </summary>
        public String ModifierID
        {
            get { return m_szModifierID; }
            set { m_szModifierID = value; }
        }
        /// <summary> 修改医生工号姓名 </summary>
        public String ModifierName
        {
            get { return m_szModifierName; }
            set { m_szModifierName = value; }
        }
        /// <summary> 修改时间 </summary>
        public DateTime ModifyTime
        {
            get { return m_dtModifyTime; }
            set { m_dtModifyTime = value; }
        }
        /// <summary> 上级医生工号 </summary>
        public String SuperID
        {
            get { return m_szSuperID; }
            set { m_szSuperID = value; }
        }
        /// <summary> 上级医生姓名 </summary>
        public String SuperName
        {
            get { return m_szSuperName; }
            set { m_szSuperName = value; }
        }
        /// <summary> 医生签署时间 </summary>
        public DateTime SuperSignTime
        {
            // DateTime cannot be null, so until a sign time is assigned this reads
            // DateTime.MinValue; callers must treat that value as "not set" rather than as a real
            // time.
            get { return m_dtSuperSignTime; }
            set { m_dtSuperSignTime = value; }
        }
        /// <summary> 3-删除 ，值班医生删除诊断，0-等待科室主任确认修改诊断,1-等待 医务科 确认修改诊断，2-有效 诊断 </summary>
        public String DiagnosisStatus
        {
            // The status is kept as text, so code that checks it must compare against the string
            // codes listed above, not integers. The setter accepts any string, including null or a
            // code outside that list.
            get { return m_szDiagnosisStatus; }
            set { m_szDiagnosisStatus = value; }
        }
        /// <summary> 诊断代码 </summary>
        public String DiagnosisCode
        {
            get { return m_szDiagnosisCode; }
            set { m_szDiagnosisCode = value; }
        }
        /// <summary> 诊断大类型，用于显示 </summary>
        public String DiagnosisClass
        {
            get { return m_szDiagnosisClass; }
            set { m_szDiagnosisClass = value; }
        }
        /// <summary> 主管医生工号 </summary>
        public String HouseMan
        {
            get { return m_szHouseMan; }
            set { m_szHouseMan = value; }
        }

        #endregion

    }
}
