/*
 * Reads attachment rows from the DOC_ATTACHMENT_T table into AttachmentInfo objects through the
 * inherited DataAccess object. The column list and filter depend on which identifier is given: a
 * file id filters on FILE_ID and also reads FILE_DATA, a document id filters on HOST_ID without
 * it, and with neither id every row is read. Results are ordered by FILE_TITLE. The method returns
 * 0 on success, 1 without a DataAccess, 4 when no open reader comes back and 3 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MedDocSys.Common;
using MedDocSys.Common.GlobalMethods;


namespace GarroZo.DbAccess
{
    /// <summary>
    /// 文档附件Access
    /// </summary>
    public class AttachmentAccess:DBAccessBase
    {
        /// <summary>
        /// 获取指定数据
        /// </summary>
        /// <param name="szFileID">文件文件ID</param>
        /// <param name="szDocID">文档唯一编号</param>
        /// <param name="lstAttachmentInfos"></param>
        /// <returns></returns>
        public Int16 GetAttachmentData(string szFileID, string szDocID,
            ref List<AttachmentInfo> lstAttachmentInfos)
        {
            if (DataAccess == null)
            {
                return 1;
            }
            string szMapping = null;
            string szCondition = null;
            if (!AppMisc.IsEmptyString(szFileID))
            {
                //获取附件数据
                szMapping = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                    "FILE_ID", "FILE_TITLE", "FILE_TYPE",
                    "AUTHOR_NAME", "CREATE_TIME", "REMARKS", "FILE_DATA", "HOST_ID");
                // Single quotes are doubled so the value stays inside the SQL literal, e.g. a'b
                // becomes 'a''b'.
                szCondition = string.Format("{0}='{1}'", "FILE_ID", szFileID.Replace("'", "''"));
            }
            // When both ids are given, this block overwrites the file-id mapping and condition, so
            // the document id wins and FILE_DATA is not read.
            if (!AppMisc.IsEmptyString(szDocID))
            {
                szMapping = string.Format("{0},{1},{2},{3},{4},{5},{6}",
                    "FILE_ID", "FILE_TITLE", "FILE_TYPE",
                    "AUTHOR_NAME", "CREATE_TIME", "REMARKS", "HOST_ID");
                szCondition = string.Format("{0}='{1}'", "HOST_ID", szDocID.Replace("'", "''"));
            }
            string szSql = null;
            // Each id block sets the condition and mapping together, so an empty condition means
            // neither id was given and the query has no WHERE clause.
            if (string.IsNullOrEmpty(szCondition))
            {
                //文档号为空时，取所有附件
                if (szMapping == null)
                {
                    szMapping = string.Format("{0},{1},{2},{3},{4},{5},{6}",
                        "FILE_ID", "FILE_TITLE", "FILE_TYPE",
                        "AUTHOR_NAME", "CREATE_TIME", "REMARKS", "HOST_ID");
                }
                szSql = string.Format("SELECT {0} FROM {1} ORDER BY {2} ASC",
                    szMapping, "DOC_ATTACHMENT_T", "FILE_TITLE");
            }
            else
            {
                szSql = string.Format("SELECT {0} FROM {1} WHERE {2} ORDER BY {3} ASC",
                    szMapping, "DOC_ATTACHMENT_T", szCondition, "FILE_TITLE");
            }
            IDataReader objReader = null;
            try
            {
                objReader = DataAccess.ExecuteReader(szSql, CommandType.Text);
                if (objReader == null || objReader.IsClosed == true)
                {
                    return 4;
                }
                // A null list is created here; an existing list is appended to, not cleared, so
                // rows from repeated calls accumulate.
                if (lstAttachmentInfos == null)
                {
                    lstAttachmentInfos = new List<AttachmentInfo>();
                }
                while (objReader.Read())
                {
                    // HOST_ID is last in every column list, so it is read from FieldCount - 1.
                    // FILE_DATA sits at index 6 only in the 8-column file-id list, where
                    // FieldCount is 8 > 7; the 7-column lists leave FileData unset.
                    AttachmentInfo objAttachmentInfo = new AttachmentInfo();
                    //附件ID
                    objAttachmentInfo.FileID = objReader.GetString(0);
                    //附件标题
                    objAttachmentInfo.FileTitle = objReader.GetString(1);
                    //附件类型
                    objAttachmentInfo.FileType = objReader.GetString(2);
                    //作者姓名
                    objAttachmentInfo.AuthorName = objReader.GetString(3);
                    //创建时间
                    objAttachmentInfo.CreateTime = objReader.GetDateTime(4);
                    //备注
                    objAttachmentInfo.Remarks = objReader.GetValue(5).ToString();
                    //附件宿主(末列)
                    objAttachmentInfo.HostID = objReader.GetValue(objReader.FieldCount - 1).ToString();
                    //附件数据(按文件ID查询时的第7列)
                    if (objReader.FieldCount > 7)
                        objAttachmentInfo.FileData = objReader.GetValue(6) as byte[];
                    //加入映射链表
                    lstAttachmentInfos.Add(objAttachmentInfo);
                }
                return 0;// 数据库操作成功
            }
            catch (Exception ex)
            {
                // The document id is logged under the szFileName label, together with the SQL
                // text.
                LogManager.Instance.WriteLog("ConfigAccess.GetAttachmentData",
                    new string[] { "szFileName", "SQL" }, new object[] { szDocID ,szSql},
                    "没有查询到记录!", ex);
                return 3;
            }
            finally
            {
                if (objReader != null)
                {
                    objReader.Close();
                    objReader.Dispose();
                    objReader = null;
                }
                // This runs after every query that reached the try block, whether it succeeded or
                // threw, but not after the early return of 1.
                this.DataAccess.CloseConnnection(false);
            }
        }
   }
}
