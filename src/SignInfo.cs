/*
 * Carries a user's sign-in ID and password plus bed-doctor and on-duty status strings, and can
 * make a separate copy of itself through ICloneable. Clone builds a new instance and copies all
 * four fields into it, so reassigning a field on the copy leaves the original unchanged.
 */
using System;

namespace GarroZo
{
    /// <summary>
    /// 签名数据结构
    /// </summary>
    public class SignInfo : ICloneable
    {
        /// <summary>
        /// UserID and UserPwd start as empty strings, while Houseman and OnDutyFlag stay null until
        /// they are set.
        /// </summary>
        public SignInfo()
        {
        }

        #region 成员变量定义

        /// <summary> 用户ID </summary>
        private String m_szUserID = String.Empty;
        /// <summary> 用户密码 </summary>
        private String m_szUserPwd = String.Empty;
        /// <summary> 管床医生状态 </summary>
        private String m_szHouseman;
        /// <summary> 当班医师状态 </summary>
        private String m_szOnDutyFlag;

        #endregion

        #region 成员字段属性

        /// <summary> 用户ID </summary>
        public String UserID
        {
            get { return m_szUserID; }
            set { m_szUserID = value; }
        }
        /// <summary> 用户密码 </summary>
        public String UserPwd
        {
            get { return m_szUserPwd; }
            set { m_szUserPwd = value; }
        }
        /// <summary> 管床医生状态 </summary>
        public String Houseman
        {
            get { return m_szHouseman; }
            set { m_szHouseman = value; }
        }
        /// <summary> 当班医师状态 </summary>
        public String OnDutyFlag
        {
            get { return m_szOnDutyFlag; }
            set { m_szOnDutyFlag = value; }
        } 

        #endregion

        /// <summary>
        /// 克隆
        /// </summary>
        public object Clone()
        {
            // The interface types the copy as object, so callers cast the result back to SignInfo
            // before using it.
            SignInfo tmpInfo = new SignInfo();
            tmpInfo.UserID = m_szUserID;
            tmpInfo.UserPwd = m_szUserPwd;
            tmpInfo.Houseman = m_szHouseman;
            tmpInfo.m_szOnDutyFlag = m_szOnDutyFlag;

            return tmpInfo;
        }

    }
}
