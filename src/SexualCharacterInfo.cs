using System;

namespace GarroZo
{
    /// <summary>
    /// 性征字典类
    /// </summary>
    public class SexualCharacterInfo: DbTypeBase
    {
        public SexualCharacterInfo()
        {
        }

        #region 成员变量定义
        /// <summary> 性别名称 </summary>
        private String m_szSexName;
        /// <summary> 关系语言 </summary>
        private String m_szSexualCharacter;

        #endregion

        #region 成员变量属性定义

        /// <summary> 性别名称 </summary>
        public String SexName
        {
            get { return m_szSexName; }
            set { m_szSexName = value; }
        }
        /// <summary> 关系语言 </summary>
        public String SexualCharacter
        {
            get { return m_szSexualCharacter; }
            set { m_szSexualCharacter = value; }
        }

        #endregion
    }
}
