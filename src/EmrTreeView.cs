using System;

namespace GarroZo
{
    /// <summary>
    /// Emr树形数据结构
    /// </summary>
    public class EmrTreeView : DbTypeBase
    {
        public EmrTreeView()
        {
        }

        #region 成员变量定义

        /// <summary> 内容 </summary>
        private String m_szLabel;
        /// <summary> 备注内容 </summary>
        private String m_szInfo;
        /// <summary> 父节点ID </summary>
        private int m_nParentHandle;
        /// <summary> 节点ID </summary>
        private int m_nHandle;
        /// <summary> EMR自身编码、用来辨别类型 </summary>
        private int m_nID;
        /// <summary> 节点位置顺序 </summary>
        private int m_nIndex;

        #endregion

        #region 成员字段属性

        /// <summary> 内容 </summary>
        public String Label
        {
            get { return m_szLabel; }
            set { m_szLabel = value; }
        }
        /// <summary> 备注内容 </summary>
        public String Info
        {
            get { return m_szInfo; }
            set { m_szInfo = value; }
        }
        /// <summary> 父节点ID </summary>
        public int ParentHandle
        {
            get { return m_nParentHandle; }
            set { m_nParentHandle = value; }
        }
        /// <summary> 节点ID </summary>
        public int Handle
        {
            get { return m_nHandle; }
            set { m_nHandle = value; }
        }
        /// <summary> EMR自身编码、用来辨别类型 </summary>
        public int ID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }
        /// <summary> 节点位置顺序 </summary>
        public int Index
        {
            get { return m_nIndex; }
            set { m_nIndex = value; }
        }

        #endregion
    }
}
