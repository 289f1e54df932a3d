using System;

namespace MedDocSys.Common.GlobalMethods
{
    /// <summary>
    /// 应用程序常用杂项方法
    /// </summary>
    public static class AppMisc
    {
        /// <summary>
        /// 判断字符串是否为空(null或只含空白字符)
        /// </summary>
        /// <param name="szText">字符串</param>
        /// <returns>为空返回true</returns>
        public static bool IsEmptyString(string szText)
        {
            return string.IsNullOrWhiteSpace(szText);
        }
    }
}
