using System;

namespace GarroZo
{
    /// <summary>
    /// 用户权限信息
    /// </summary>
    [Serializable]
    public class UserRight
    {
        #region 成员变量定义

        /// <summary> 用户ID </summary>
        private string m_szUserID = string.Empty;
        /// <summary> 权限描述 </summary>
        private string m_szRightDesc = string.Empty;
        /// <summary> 权限编码 </summary>
        private string m_szRightCode = string.Empty;

        #endregion

        #region 成员字段属性

        /// <summary> 用户ID </summary>
        public string UserID
        {
            get { return m_szUserID; }
            set { m_szUserID = value; }
        }
        /// <summary> 权限描述 </summary>
        public string RightDesc
        {
            get { return m_szRightDesc; }
            set { m_szRightDesc = value; }
        }

        #endregion

        /// <summary>
        /// 设置权限编码(RIGHT_CODE字段值)
        /// </summary>
        /// <param name="szRightCode">权限编码</param>
        public void SetRightCode(string szRightCode)
        {
            m_szRightCode = szRightCode;
        }

        /// <summary>
        /// 获取权限编码(RIGHT_CODE字段值)
        /// </summary>
        /// <returns>权限编码</returns>
        public string GetRightCode()
        {
            return m_szRightCode;
        }
    }
}
