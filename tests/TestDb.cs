using System.Data;
using System.IO;
using GarroZo;
using Xunit;

// the tests share one database and the SystemParam singleton
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarroZo.Tests
{
    /// <summary>
    /// Test data written through the library's own database access.
    /// </summary>
    internal static class TestDb
    {
        public static void Execute(string szSQL)
        {
            // Test data goes through the library's own document database connection, so it uses
            // the same config as the code under test.
            SystemParam.Instance.GetDocDbAccess().ExecuteNonQuery(szSQL, CommandType.Text);
        }

        public static string ReadLog()
        {
            string szPath = SystemParam.Instance.LogFilePath;
            // The log file may not exist yet, in which case an empty string is returned.
            return File.Exists(szPath) ? File.ReadAllText(szPath) : string.Empty;
        }
    }
}
