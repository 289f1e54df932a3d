/*
 * Tests the SystemParam singleton and ConfigAccess. It covers database settings read from the
 * config file, FTP and export settings read per group from SYSTEM_CONFIG_T, the storage mode, and
 * the FTP path built for a document. The test that swaps SystemConfig.ConfigFile restores it in
 * finally, because later calls go through the same singleton and file.
 */
using System;
using System.IO;
using GarroZo.DbAccess;
using MedDocSys.Common;
using MedDocSys.Common.GlobalMethods;
using Xunit;

namespace GarroZo.Tests
{
    public class SystemParamTests
    {
        /// <summary>
        /// The test expects this value for both the document and the XML database once the config
        /// file's values are decrypted.
        /// </summary>
        private const string CONN_STRING = "Driver={PostgreSQL Unicode};Server=localhost;Port=5432;Database=meddocsys;Uid=meddoc;Pwd=meddoc;";

        [Fact]
        public void DatabasesFromConfigFile()
        {
            DbAccessUtil docDbAccess = SystemParam.Instance.GetDocDbAccess();
            Assert.Equal(CONN_STRING, docDbAccess.ConnectionString);
            Assert.Equal(DatabaseType.SqlServer, docDbAccess.DatabaseType);
            Assert.Equal(DataProvider.ODBC, docDbAccess.DataProvider);

            // a value that doesn't decrypt
            string szGoodFile = SystemConfig.ConfigFile;
            string szBadFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            // Putting an x in front of the stored XmlDbConnString value gives a value that fails
            // to decrypt, while every other key stays intact.
            File.WriteAllText(szBadFile, File.ReadAllText(szGoodFile).Replace("XmlDbConnString=", "XmlDbConnString=x"));
            try
            {
                SystemConfig.ConfigFile = szBadFile;
                // For such a value GetXmlDbAccess returns null instead of throwing, and it logs
                // the config path with the error.
                Assert.Null(SystemParam.Instance.GetXmlDbAccess());
                Assert.Contains("[SystemParam.GetDbAccess] ConfigFile=" + szBadFile + " 数据库配置参数中包含非法的值!",
                    TestDb.ReadLog());
            }
            finally
            {
                SystemConfig.ConfigFile = szGoodFile;
                File.Delete(szBadFile);
            }

            // After the good file is restored, the same call succeeds, so the earlier failure is
            // not kept.
            DbAccessUtil xmlDbAccess = SystemParam.Instance.GetXmlDbAccess();
            Assert.Equal(CONN_STRING, xmlDbAccess.ConnectionString);
            Assert.Equal(DataProvider.ODBC, xmlDbAccess.DataProvider);
            // This string is the XML connection string with an ApplicationName appended.
            Assert.Equal(CONN_STRING + "ApplicationName=Vellevik;", SystemParam.Instance.GetVellevikConnectionString());
        }

        [Fact]
        public void FtpParametersOfEachGroup()
        {
            // With all three groups removed, GetExFtpAccess returns null rather than an object
            // filled with defaults.
            TestDb.Execute("DELETE FROM SYSTEM_CONFIG_T WHERE CONFIG_GROUP IN ('DOC_FTP','DOC_EX','XML_DB')");
            Assert.Null(SystemParam.Instance.GetExFtpAccess());

            // Each group gets a different set of keys. DOC_EX has no user or password, and XML_DB
            // has no port or mode.
            TestDb.Execute("INSERT INTO SYSTEM_CONFIG_T(CONFIG_GROUP,CONFIG_NAME,CONFIG_VALUE) VALUES"
                + "('DOC_FTP','FTP_IP','ftp-doc'),('DOC_FTP','FTP_PORT','2121'),('DOC_FTP','FTP_USER','docuser'),"
                + "('DOC_FTP','FTP_PWD','docpwd'),('DOC_FTP','FTP_MODE','ACTIVE'),"
                + "('DOC_EX','FTP_IP','ftp-ex'),('DOC_EX','FTP_PORT','2122'),('DOC_EX','FTP_MODE','PASSIVE'),"
                + "('DOC_EX','SAVE_AS_PDF','1'),('DOC_EX','SAVE_AS_HTML','0'),"
                + "('XML_DB','FTP_IP','ftp-xml'),('XML_DB','FTP_USER','xmluser'),('XML_DB','FTP_PWD','xmlpwd')");

            FtpAccess docFtp = SystemParam.Instance.GetDocFtpAccess();
            Assert.Equal("ftp-doc", docFtp.FtpIP);
            Assert.Equal(2121, docFtp.FtpPort);
            Assert.Equal("docuser", docFtp.UserName);
            Assert.Equal("docpwd", docFtp.Password);
            // The FTP_MODE text ACTIVE maps to FtpMode.Active, and PASSIVE in DOC_EX maps to
            // FtpMode.Passive.
            Assert.Equal(FtpMode.Active, docFtp.FtpMode);

            FtpAccess exFtp = SystemParam.Instance.GetExFtpAccess();
            Assert.Equal("ftp-ex", exFtp.FtpIP);
            Assert.Equal(2122, exFtp.FtpPort);
            Assert.Equal(FtpMode.Passive, exFtp.FtpMode);

            FtpAccess xmlFtp = SystemParam.Instance.GetXDBFtpAccess();
            Assert.Equal("ftp-xml", xmlFtp.FtpIP);
            Assert.Equal("xmluser", xmlFtp.UserName);
            Assert.Equal("xmlpwd", xmlFtp.Password);

            DocExConfig docExConfig = null;
            Assert.Equal(0, new ConfigAccess().GetDocExConfig(ref docExConfig));
            // SAVE_AS_PDF '1' reads as true and SAVE_AS_HTML '0' reads as false.
            Assert.True(docExConfig.SaveAsPdf);
            Assert.False(docExConfig.SaveAsHtml);
        }

        [Fact]
        public void StorageMode()
        {
            ConfigAccess configAccess = new ConfigAccess();
            TestDb.Execute("DELETE FROM SYSTEM_CONFIG_T WHERE CONFIG_GROUP='STORAGE'");
            // With no STORAGE rows the mode is Unknown.
            Assert.Equal(GarroZo.StorageMode.Unknown, configAccess.GetStorageMode());

            TestDb.Execute("INSERT INTO SYSTEM_CONFIG_T VALUES('STORAGE','STORAGE_MODE','FTP')");
            // SystemParam and ConfigAccess read the same setting, and the UPDATE below switches it
            // to DB.
            Assert.Equal(GarroZo.StorageMode.FTP, SystemParam.Instance.GetStorageMode());

            TestDb.Execute("UPDATE SYSTEM_CONFIG_T SET CONFIG_VALUE='DB' WHERE CONFIG_GROUP='STORAGE'");
            Assert.Equal(GarroZo.StorageMode.DB, configAccess.GetStorageMode());
        }

        [Fact]
        public void FtpPathOfDocument()
        {
            MedDocInfo docInfo = new MedDocInfo();
            docInfo.PatientID = "123456";
            docInfo.VisitID = "2";
            docInfo.DocID = "D1";
            docInfo.VisitType = "OP";
            docInfo.VisitTime = new DateTime(2026, 3, 4, 5, 6, 7);
            // The patient ID 123456 is left-padded to ten digits, 0000123456, and cut into five
            // two-digit folders. An outpatient visit folder is OP_, then the visit time as
            // yyyyMMddHHmmss, an underscore and the visit ID. The file name is the document ID
            // with the given extension.
            Assert.Equal("/MEDDOC/00/00/12/34/56/OP_20260304050607_2/D1.xml",
                SystemParam.Instance.GetFtpDocPath(docInfo, "xml"));

            docInfo.VisitType = "IP";
            // An inpatient folder leaves out the visit time and is only IP_ followed by the visit
            // ID.
            Assert.Equal("/MEDDOC/00/00/12/34/56/IP_2/D1.pdf", SystemParam.Instance.GetFtpDocPath(docInfo, "pdf"));

            // A document with no IDs set yields only the root folder.
            Assert.Equal("/MEDDOC", SystemParam.Instance.GetFtpDocPath(new MedDocInfo(), "xml"));
        }
    }
}
