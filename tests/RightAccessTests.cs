/*
 * Tests user rights and login against the USER_RIGHT_T table, using the return codes seen here: 0
 * for success, 1 for a wrong password or a save without a user ID, 3 for a database error, and 4
 * for an unknown or blank user. NewUser deletes any leftover row before saving, so each test
 * starts from a known user.
 */
using System.Collections.Generic;
using GarroZo.DbAccess;
using Xunit;

namespace GarroZo.Tests
{
    public class RightAccessTests
    {
        private readonly RightAccess m_RightAccess = new RightAccess();

        private UserRight NewUser(string szUserID, string szRightCode)
        {
            // Apostrophes are doubled so that an ID such as t_o'k still forms a valid SQL string
            // literal.
            TestDb.Execute(string.Format("DELETE FROM USER_RIGHT_T WHERE USER_ID='{0}'", szUserID.Replace("'", "''")));
            UserRight userRight = new UserRight();
            userRight.UserID = szUserID;
            userRight.RightDesc = "医生";
            userRight.SetRightCode(szRightCode);
            Assert.Equal(0, m_RightAccess.SaveUserRight(userRight));
            return userRight;
        }

        [Fact]
        public void LogIn()
        {
            NewUser("t_login", "1");
            // no password yet: only the empty password logs in
            Assert.Equal(0, m_RightAccess.VerifyUser("t_login", ""));
            Assert.Equal(1, m_RightAccess.VerifyUser("t_login", "pw"));

            Assert.Equal(0, m_RightAccess.ModifyUserPwd("t_login", "", "pw"));
            Assert.Equal(0, m_RightAccess.VerifyUser("t_login", "pw"));
            // The password comparison is case-sensitive: PW fails against the stored pw.
            Assert.Equal(1, m_RightAccess.VerifyUser("t_login", "PW"));
            Assert.Equal(1, m_RightAccess.VerifyUser("t_login", ""));
            Assert.Equal(4, m_RightAccess.VerifyUser("t_nobody", "pw"));

            // A blank user ID returns 4, the same as an unknown user, and also writes its message
            // to the log.
            Assert.Equal(4, m_RightAccess.VerifyUser(" ", "pw"));
            Assert.Contains("[EMRDBAccess.VerifyUser] 用户ID不能为空!", TestDb.ReadLog());
        }

        [Fact]
        public void ChangePassword()
        {
            NewUser("t_pwd", "1");
            // While no password is set, a null old password is accepted, so this call sets the
            // first password.
            Assert.Equal(0, m_RightAccess.ModifyUserPwd("t_pwd", null, "old"));

            // A wrong old password returns 1 and leaves the stored password unchanged, as the
            // following login with old shows.
            Assert.Equal(1, m_RightAccess.ModifyUserPwd("t_pwd", "bad", "new"));
            Assert.Equal(0, m_RightAccess.VerifyUser("t_pwd", "old"));

            Assert.Equal(0, m_RightAccess.ModifyUserPwd("t_pwd", "old", "new"));
            Assert.Equal(0, m_RightAccess.VerifyUser("t_pwd", "new"));
            Assert.Equal(1, m_RightAccess.VerifyUser("t_pwd", "old"));
            Assert.Equal(4, m_RightAccess.ModifyUserPwd("t_nobody", "", "new"));
        }

        [Fact]
        public void KeepUserRights()
        {
            // The apostrophe in the ID and the spaces around the code check that both are stored
            // and read back exactly, without trimming.
            UserRight userRight = NewUser("t_o'k", " 1010 ");

            UserRight readRight = null;
            Assert.Equal(0, m_RightAccess.GetUserRight("t_o'k", ref readRight));
            Assert.Equal("t_o'k", readRight.UserID);
            Assert.Equal(" 1010 ", readRight.GetRightCode());
            Assert.Equal("医生", readRight.RightDesc);

            // saving an existing user updates its code
            userRight.SetRightCode("0101");
            Assert.Equal(0, m_RightAccess.SaveUserRight(userRight));
            Assert.Equal(0, m_RightAccess.GetUserRight("t_o'k", ref readRight));
            Assert.Equal("0101", readRight.GetRightCode());

            NewUser("t_other", "1");
            List<UserRight> lstUserRight = null;
            Assert.Equal(0, m_RightAccess.GetUserRight(ref lstUserRight));
            Assert.Contains(lstUserRight, r => r.UserID == "t_o'k" && r.GetRightCode() == "0101");
            Assert.Contains(lstUserRight, r => r.UserID == "t_other");

            UserRight unknown = new UserRight();
            unknown.UserID = "t_nobody";
            Assert.Equal(4, m_RightAccess.GetUserRight("t_nobody", ref readRight));
            // UpdateUserRight returns 4 for a user with no row and does not insert one. Saving a
            // new user with SaveUserRight does insert.
            Assert.Equal(4, m_RightAccess.UpdateUserRight(unknown));
            Assert.Equal(1, m_RightAccess.SaveUserRight(new UserRight()));
        }

        [Fact]
        public void DatabaseErrorIsLoggedAndTheConnectionRecovers()
        {
            UserRight tooLong = new UserRight();
            // A thirty-character ID is expected to exceed the column width, so the INSERT fails.
            // The method returns 3 and logs the SQL it ran.
            tooLong.UserID = new string('x', 30);
            Assert.Equal(3, m_RightAccess.SaveUserRight(tooLong));
            Assert.Contains("[RightAccess.SaveUserRight] szSQL=INSERT INTO USER_RIGHT_T", TestDb.ReadLog());

            // A save and a login that succeed after the failure show that the shared connection is
            // still usable.
            NewUser("t_after", "1");
            Assert.Equal(0, m_RightAccess.VerifyUser("t_after", ""));
        }
    }
}
