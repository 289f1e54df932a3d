/*
 * Tests attachment queries against the shared database, the sort order of document and file lists,
 * XML round trips through the common base type, and Clone on two record types. The attachment test
 * seeds its own rows. NewDoc builds documents for both the sorting and the serialization tests.
 * RoundTrip sends each object through a serializer built for the base type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using GarroZo.DbAccess;
using Xunit;

namespace GarroZo.Tests
{
    public class MedDocTests
    {
        [Fact]
        public void Attachments()
        {
            // Clearing the table first keeps the counts and order independent of earlier runs. The
            // three rows put two attachments on one host and one on another, with a NULL remark,
            // an empty remark and one NULL blob.
            TestDb.Execute("DELETE FROM DOC_ATTACHMENT_T");
            TestDb.Execute("INSERT INTO DOC_ATTACHMENT_T VALUES"
                + "('F1','DOC1','b-scan','jpg','Li','2026-01-02 03:04:05','left hand',decode('0102ff','hex')),"
                + "('F2','DOC1','a-report','pdf','Wang','2026-01-03 00:00:00',NULL,decode('00','hex')),"
                + "('F3','DOC2','c-note','txt','Li','2026-01-04 00:00:00','',NULL)");
            AttachmentAccess attachmentAccess = new AttachmentAccess();

            List<AttachmentInfo> lstByFile = null;
            // A query by file ID returns 0 and the single matching row, with its blob loaded.
            Assert.Equal(0, attachmentAccess.GetAttachmentData("F1", null, ref lstByFile));
            AttachmentInfo info = Assert.Single(lstByFile);
            Assert.Equal("F1", info.FileID);
            Assert.Equal("DOC1", info.HostID);
            Assert.Equal("b-scan", info.FileTitle);
            Assert.Equal("jpg", info.FileType);
            Assert.Equal("b-scan", info.ToString());
            Assert.Equal("Li", info.AuthorName);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), info.CreateTime);
            Assert.Equal("left hand", info.Remarks);
            Assert.Equal(new byte[] { 1, 2, 255 }, info.FileData);

            List<AttachmentInfo> lstByDoc = null;
            // A query by host ID returns both DOC1 rows without blob data. F2 comes before F1,
            // which matches the titles' alphabetical order and not their creation times.
            Assert.Equal(0, attachmentAccess.GetAttachmentData(null, "DOC1", ref lstByDoc));
            Assert.Equal(new[] { "F2", "F1" }, lstByDoc.ConvertAll(a => a.FileID));
            Assert.All(lstByDoc, a => Assert.Equal("DOC1", a.HostID));
            Assert.All(lstByDoc, a => Assert.Null(a.FileData));

            List<AttachmentInfo> lstAll = null;
            // With neither key set, every row comes back, and F3 of the other host comes after
            // both DOC1 rows.
            Assert.Equal(0, attachmentAccess.GetAttachmentData(null, null, ref lstAll));
            Assert.Equal(new[] { "F2", "F1", "F3" }, lstAll.ConvertAll(a => a.FileID));
            Assert.Equal("DOC2", lstAll[2].HostID);
        }

        /// <summary>
        /// Passing DateTime.MinValue leaves RecordTime at the default time set by the MedDocInfo
        /// constructor, which is how the sort tests build an unset record time.
        /// </summary>
        private static MedDocInfo NewDoc(string szDocID, int nOrderValue, DateTime dtRecordTime, DateTime dtDocTime)
        {
            MedDocInfo docInfo = new MedDocInfo();
            docInfo.DocID = szDocID;
            docInfo.OrderValue = nOrderValue;
            if (dtRecordTime != DateTime.MinValue)
                docInfo.RecordTime = dtRecordTime;
            docInfo.DocTime = dtDocTime;
            return docInfo;
        }

        [Fact]
        public void Sorting()
        {
            DateTime dtDay = new DateTime(2026, 1, 1);
            MedDocList lstOrdered = new MedDocList();
            lstOrdered.Add(NewDoc("A", 2, dtDay, dtDay));
            lstOrdered.Add(NewDoc("B", 1, dtDay.AddDays(1), dtDay));
            // Both documents have order values, so B, with value 1, comes before A, with value 2,
            // even though B's record time is a day later.
            lstOrdered.Sort();
            Assert.Equal(new[] { "B", "A" }, lstOrdered.ConvertAll(d => d.DocID));

            // no order value: record time, or the document time where the record time is unset
            MedDocList lstByTime = new MedDocList();
            lstByTime.Add(NewDoc("A", -1, dtDay.AddDays(2), dtDay));
            // B has no record time, so its document time, day 1, is used. A sorts on day 2 and C
            // on its record time, day 3, ignoring its day 9 document time. The result is B, A, C.
            lstByTime.Add(NewDoc("B", -1, DateTime.MinValue, dtDay.AddDays(1)));
            lstByTime.Add(NewDoc("C", -1, dtDay.AddDays(3), dtDay.AddDays(9)));
            lstByTime.Sort();
            Assert.Equal(new[] { "B", "A", "C" }, lstByTime.ConvertAll(d => d.DocID));

            // documents with an order value come first, those without follow by time
            MedDocList lstMixed = new MedDocList();
            lstMixed.Add(NewDoc("A", 2, dtDay.AddDays(1), dtDay));
            lstMixed.Add(NewDoc("B", 1, dtDay.AddDays(3), dtDay));
            // C's record time (day 2) is earlier than B's (day 3), yet C still follows both
            // documents that have an order value.
            lstMixed.Add(NewDoc("C", -1, dtDay.AddDays(2), dtDay));
            lstMixed.Sort();
            Assert.Equal(new[] { "B", "A", "C" }, lstMixed.ConvertAll(d => d.DocID));

            // The file list sorts ascending by LastModifyDate: files added for days 3, 1, 2 come
            // out as 1, 2, 3.
            MrFileInfoList lstFiles = new MrFileInfoList();
            foreach (int nDay in new[] { 3, 1, 2 })
            {
                MrFileInfo fileInfo = new MrFileInfo();
                fileInfo.FileNO = nDay.ToString();
                fileInfo.LastModifyDate = dtDay.AddDays(nDay);
                lstFiles.Add(fileInfo);
            }
            lstFiles.Sort();
            Assert.Equal(new[] { "1", "2", "3" }, lstFiles.ConvertAll(f => f.FileNO));
        }

        /// <summary>
        /// The serializer is built for DbTypeBase rather than T, so XmlSerializer must already know
        /// the derived type. IsType then checks that the concrete type came back and not just the
        /// base.
        /// </summary>
        private static T RoundTrip<T>(T value) where T : DbTypeBase
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DbTypeBase));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);
            return Assert.IsType<T>(serializer.Deserialize(new StringReader(writer.ToString())));
        }

        [Fact]
        public void XmlRoundTrip()
        {
            MedDocInfo docInfo = NewDoc("D9", 3, new DateTime(2026, 2, 3, 4, 5, 6), new DateTime(2026, 2, 1));
            docInfo.PatientID = "P1";
            docInfo.VisitID = "4";
            docInfo.VisitType = "IP";
            docInfo.VisitTime = new DateTime(2026, 1, 31);
            MedDocInfo readDoc = RoundTrip(docInfo);
            // All eight MedDocInfo properties, including the three DateTime values and the order
            // value, must come back unchanged.
            Assert.Equal(new object[] { "P1", "4", "IP", docInfo.VisitTime, "D9", docInfo.RecordTime, docInfo.DocTime, 3 },
                new object[] { readDoc.PatientID, readDoc.VisitID, readDoc.VisitType, readDoc.VisitTime,
                    readDoc.DocID, readDoc.RecordTime, readDoc.DocTime, readDoc.OrderValue });

            // The search condition checks that an enum value, a float and a non-ASCII string
            // survive the same round trip.
            BasicSearchCondition condition = new BasicSearchCondition();
            condition.BasicElementName = "体温";
            condition.ElementType = BasicElementType.NumType;
            condition.LowerLimit = 36.5F;
            BasicSearchCondition readCondition = RoundTrip(condition);
            Assert.Equal("体温", readCondition.BasicElementName);
            Assert.Equal(BasicElementType.NumType, readCondition.ElementType);
            Assert.Equal(36.5F, readCondition.LowerLimit);
        }

        [Fact]
        public void Clones()
        {
            SignInfo signInfo = new SignInfo();
            signInfo.UserID = "u";
            signInfo.UserPwd = "p";
            signInfo.Houseman = "h";
            signInfo.OnDutyFlag = "1";
            // Clone must return a new instance that carries every field set above, including the
            // password.
            SignInfo signCopy = (SignInfo)signInfo.Clone();
            Assert.Equal(new[] { "u", "p", "h", "1" },
                new[] { signCopy.UserID, signCopy.UserPwd, signCopy.Houseman, signCopy.OnDutyFlag });

            UserDocType docType = new UserDocType();
            docType.UserID = "u";
            docType.UserName = "n";
            docType.DocTypeID = "t";
            docType.DocTypeName = "病程";
            // The copy must keep the non-ASCII type name as well as the IDs and the user name.
            UserDocType typeCopy = (UserDocType)docType.Clone();
            Assert.Equal(new[] { "u", "n", "t", "病程" },
                new[] { typeCopy.UserID, typeCopy.UserName, typeCopy.DocTypeID, typeCopy.DocTypeName });
        }
    }
}
