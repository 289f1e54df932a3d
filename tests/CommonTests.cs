/*
 * Checks that a config lookup falls back to the caller's default when the name or the file is
 * missing, and that logging to a missing folder creates no file. Both static paths are swapped and
 * then restored in finally.
 */
using System;
using System.IO;
using MedDocSys.Common.GlobalMethods;
using Xunit;

namespace GarroZo.Tests
{
    public class CommonTests
    {
        [Fact]
        public void MissingConfigAndUnwritableLogFallBack()
        {
            Assert.Equal("dflt", SystemConfig.GetConfigData("NoSuchName", "dflt"));

            string szGoodFile = SystemConfig.ConfigFile;
            string szLogFile = LogManager.Instance.LogFilePath;
            try
            {
                // The folder is a new GUID that is never created, so this path cannot exist.
                SystemConfig.ConfigFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "none.ini");
                Assert.Equal("dflt", SystemConfig.GetConfigData("MdsDbType", "dflt"));

                LogManager.Instance.LogFilePath = SystemConfig.ConfigFile;
                LogManager.Instance.WriteLog("CommonTests", "not written");
                Assert.False(File.Exists(SystemConfig.ConfigFile));
            }
            finally
            {
                SystemConfig.ConfigFile = szGoodFile;
                LogManager.Instance.LogFilePath = szLogFile;
            }
        }
    }
}
