/*
 * Holds medical record file entries and sorts them by last modification time, oldest first, with
 * null entries placed ahead of all others. Sort passes Compare to the base list sort, so the list
 * is reordered in place.
 */
using System;
using System.Collections.Generic;

namespace GarroZo
{
    /// <summary>
    /// 病历文件信息List，获取文件信息及排序
    /// </summary>
    [Serializable]
    public class MrFileInfoList : List<MrFileInfo>
    {
        /// <summary>
        /// 文件排序
        /// </summary>
        public void Sort()
        {
            base.Sort(Compare);
        }

        /// <summary>
        /// 比较方法：根据LastModifyDate 最后修改时间，排序
        /// </summary>
        public int Compare(MrFileInfo docInfo1, MrFileInfo docInfo2)
        {
            // A null entry compares as smaller, so nulls gather at the front of the sorted list;
            // two nulls compare equal.
            if (docInfo1 == null && docInfo2 != null)
            {
                return -1;
            }
            else if (docInfo1 != null && docInfo2 == null)
            {
                return 1;
            }
            else if (docInfo1 == null && docInfo2 == null)
            {
                return 0;
            }

            DateTime dtValue1 = docInfo1.LastModifyDate;
            DateTime dtValue2 = docInfo2.LastModifyDate;
            if (dtValue1 == docInfo1.DefaultTime)
            {
                dtValue1 = docInfo1.DefaultTime;
            }

            if (dtValue2 == docInfo2.DefaultTime)
            {
                dtValue2 = docInfo2.DefaultTime;
            }

            return dtValue1.CompareTo(dtValue2);
        }
    }
}
