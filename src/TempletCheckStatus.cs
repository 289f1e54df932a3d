using System;

namespace GarroZo
{
    /// <summary>
    /// <para>目标的模板监测状态</para>
    /// 
    /// <para>审批状态的ID，用于保留到数据库</para>
    /// 
    /// <para>这些值是固定的，请勿修改</para>
    /// </summary>
    [Serializable]
    public enum TempletCheckStatus
    {
        /// <summary>
        /// 没有定义
        /// </summary>
        None = 0,

        /// <summary>
        /// 有错，等待修改
        /// </summary>
        HasBug = 1,

        /// <summary>
        /// 已经确认现阶段不修改
        /// </summary>
        Affirm = 2,

        /// <summary>
        /// 符合要求，通过
        /// </summary>
        Passed = 3,
    }
}
