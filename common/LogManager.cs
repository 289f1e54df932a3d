/*
 * Formats one log entry per call and appends it to a text file through a single process-wide
 * instance. Every WriteLog overload forwards to the five-argument form. That form builds the line
 * from a timestamp, the bracketed source, name=value pairs, the message and the exception's type
 * and message. Appends are serialized by a lock, and failures while writing the file are
 * swallowed.
 */
using System;
using System.IO;
using System.Text;

namespace MedDocSys.Common.GlobalMethods
{
    /// <summary>
    /// 日志管理类
    /// 将运行时错误信息追加写入日志文件
    /// </summary>
    public class LogManager
    {
        /// <summary>
        /// 保存LogManager单例的静态引用
        /// </summary>
        private static readonly LogManager m_Instance = new LogManager();

        /// <summary>
        /// LogManager类单例对象
        /// </summary>
        public static LogManager Instance
        {
            // The instance is created once by the static initializer, and the private constructor
            // prevents further instances.
            get { return m_Instance; }
        }

        /// <summary>
        /// 写日志文件时使用的同步锁
        /// </summary>
        private readonly object m_LockObject = new object();

        /// <summary>
        /// 日志文件路径,缺省位于运行程序所在目录
        /// </summary>
        private string m_szLogFilePath = Path.Combine(AppContext.BaseDirectory, "MedDocSys.log");

        /// <summary>
        /// LogManager构造函数
        /// </summary>
        private LogManager()
        {
        }

        #region 成员属性

        /// <summary>
        /// 日志文件路径
        /// </summary>
        public string LogFilePath
        {
            get { return m_szLogFilePath; }
            // The path is read on each write, so a change takes effect from the next entry.
            set { m_szLogFilePath = value; }
        }

        #endregion

        #region 写日志

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="szSource">日志来源</param>
        /// <param name="szMessage">日志信息</param>
        public void WriteLog(string szSource, string szMessage)
        {
            WriteLog(szSource, null, null, szMessage, null);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="szSource">日志来源</param>
        /// <param name="arrNames">参数名称列表</param>
        /// <param name="arrValues">参数值列表</param>
        /// <param name="ex">异常对象</param>
        public void WriteLog(string szSource, string[] arrNames, object[] arrValues, Exception ex)
        {
            WriteLog(szSource, arrNames, arrValues, null, ex);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="szSource">日志来源</param>
        /// <param name="arrNames">参数名称列表</param>
        /// <param name="arrValues">参数值列表</param>
        /// <param name="szMessage">日志信息</param>
        public void WriteLog(string szSource, string[] arrNames, object[] arrValues, string szMessage)
        {
            WriteLog(szSource, arrNames, arrValues, szMessage, null);
        }

        /// <summary>
        /// 写日志,写入失败时不影响调用方
        /// </summary>
        /// <param name="szSource">日志来源</param>
        /// <param name="arrNames">参数名称列表</param>
        /// <param name="arrValues">参数值列表</param>
        /// <param name="szMessage">日志信息</param>
        /// <param name="ex">异常对象</param>
        public void WriteLog(string szSource, string[] arrNames, object[] arrValues,
            string szMessage, Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append(" [").Append(szSource).Append("]");
            if (arrNames != null)
            {
                for (int index = 0; index < arrNames.Length; index++)
                {
                    // Names drive the loop. A name without a matching value is written with an
                    // empty value, and extra values are ignored, so names {"A","B"} with values
                    // {1} give " A=1 B=".
                    object objValue = (arrValues != null && index < arrValues.Length)
                        ? arrValues[index] : null;
                    sb.AppendFormat(" {0}={1}", arrNames[index], objValue);
                }
            }
            if (szMessage != null)
                sb.Append(" ").Append(szMessage);
            if (ex != null)
                sb.AppendFormat(" {0}: {1}", ex.GetType().FullName, ex.Message);

            try
            {
                // The lock serializes appends from threads of this process only; it does not
                // coordinate with other processes writing the same file.
                lock (m_LockObject)
                {
                    // Carriage returns and line feeds become spaces, so each entry, including a
                    // multi-line message or exception text, occupies exactly one line of the file.
                    File.AppendAllText(m_szLogFilePath,
                        sb.Replace('\r', ' ').Replace('\n', ' ').ToString() + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                //日志写入失败不影响调用方
            }
        }

        #endregion
    }
}
