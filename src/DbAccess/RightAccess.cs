/*
 * Checks user passwords and reads and writes rows of the USER_RIGHT_T table through the inherited
 * DataAccess object, reporting each outcome as a small Int16 code instead of throwing. The codes
 * used are 0 for success, 1 for a wrong password or missing input, 2 when a write touched no row,
 * 3 for a database exception, and 4 when the user row is absent. SQL is built as text, and every
 * user-supplied value passes through EscapeSqlValue before it is placed between single quotes.
 * Each reader-based query closes its reader and then calls CloseConnnection(false) in a finally
 * block. SaveUserRight relies on ExistRightInfo and UpdateUserRight to choose between an insert
 * and an update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MedDocSys.Common.GlobalMethods;
using MedDocSys.Common;

namespace GarroZo.DbAccess
{
    public class RightAccess : DBAccessBase
    {
	    /// <summary>
	    /// 验证用户
	    /// </summary>
	    /// <param name="szUserID">用户ID</param>
	    /// <param name="szUserPwd">用户密码</param>
	    /// <returns>用户ID不存在返回4    用户密码不正确返回1  验证成功返回0</returns>
	    public Int16 VerifyUser(string szUserID,string szUserPwd)
	    {
		    // An empty ID is reported as 4, the same code as an unknown user, so callers cannot
		    // tell the two apart.
		    if (AppMisc.IsEmptyString(szUserID))
		    {
			    LogManager.Instance.WriteLog("EMRDBAccess.VerifyUser","用户ID不能为空!");
			    return 4;
		    }

            // A null DataAccess gives 3 here, whereas most other methods in this class return 1
            // for the same case.
            if (this.DataAccess == null)
            {
                return 3;
            }

		    string szUserPwdName = "USER_PWD";
		    string szWhere = string.Format("{0}='{1}'","USER_ID",EscapeSqlValue(szUserID));
		    string szSQL = string.Format("SELECT {0} FROM {1} WHERE {2}",szUserPwdName,"USER_RIGHT_T",szWhere);
            string strUserPwd = null;
            IDataReader dataReader = null;
		    try 
		    {
                // Only the first row is read, so if USER_ID matched several rows, the password on
                // the first one decides the result.
                dataReader = this.DataAccess.ExecuteReader(szSQL, CommandType.Text);
                if (dataReader == null || dataReader.IsClosed)
                {
                    return 4;
                }

                if (!dataReader.Read())
                {
                    return 4;
                }

                // A NULL password column leaves strUserPwd null, which the empty-password branch
                // below handles.
                if (!dataReader.IsDBNull(0))
                {
                    strUserPwd  =  dataReader.GetString(0).Trim();
                }
		    }
		    catch (Exception  ex)
		    {
			    LogManager.Instance.WriteLog("EMRDBAccess.VerifyUser", new string[]{"szSQL"},new Object[]{szSQL},ex);
                return 3;
		    }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                    dataReader = null;
                }
                // This also runs on the early returns of 4 inside the try block, so the connection
                // is released on every path after the query starts.
                this.DataAccess.CloseConnnection(false);
            }

		    // An account with no stored password accepts only an empty typed password; any other
		    // input returns 1.
		    if (AppMisc.IsEmptyString(strUserPwd))
		    {
                if (AppMisc.IsEmptyString(szUserPwd))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
		    }

		    // The stored column holds the Security.GetSummary form of the password, so the typed
		    // value is converted the same way before the comparison, which is case-sensitive.
		    string szRightPwd = Security.GetSummary(szUserPwd);
		    if (szRightPwd!=strUserPwd)
		    {
			    return 1;
		    }

		    return 0;
	    }
	    
	    /// <summary>
	    ///  修改用户密码
	    /// </summary>
	    /// <param name="szUserID">用户ID</param>
	    /// <param name="szOldPwd">旧密码 </param>
	    /// <param name="szNewPwd">新密码</param>
	    /// <returns>用户ID不存在返回4   旧密码不正确返回1   修改密码成功返回0</returns>
	    public Int16 ModifyUserPwd(string szUserID,string szOldPwd,string szNewPwd)
	    {
		    // A whitespace-only old password is treated as empty, so it matches an account whose
		    // stored password is empty.
		    if (szOldPwd == null || szOldPwd.Trim() == string.Empty)
			    szOldPwd = string.Empty;

		    // Any non-zero verification code (1, 3 or 4) is passed straight back, and nothing is
		    // written.
		    Int16 nVerify = VerifyUser(szUserID,szOldPwd);
		    if (nVerify!=0)
			    return nVerify;

		    if (szNewPwd == null || szNewPwd.Trim() == string.Empty)
			    szNewPwd = string.Empty;

		    //新老密码相同不改
		    if (szOldPwd.Trim() == szNewPwd.Trim())
			    return 0;

		    if (this.DataAccess == null)
			    return 3;

		    // An empty new password is stored as an empty string rather than converted, which lets
		    // VerifyUser's empty-password branch accept an empty login later.
		    if (szNewPwd!=string.Empty)
			    szNewPwd = Security.GetSummary(szNewPwd);

		    string szTableName = "USER_RIGHT_T";
		    string szSetValue = string.Format("{0}='{1}'","USER_PWD",EscapeSqlValue(szNewPwd));
		    string szWhere = string.Format("{0}='{1}'","USER_ID",EscapeSqlValue(szUserID));
		    string szSQL = string.Format("UPDATE {0} SET {1} WHERE {2}",szTableName,szSetValue,szWhere);
		    // This copy of the statement hides the new password value with *** so that it does not
		    // reach the log.
		    string szLogSQL = string.Format("UPDATE {0} SET {1}='***' WHERE {2}",szTableName,"USER_PWD",szWhere);
		    Int32 nRowCount = 0;

		    try 
		    {
			    nRowCount =  this.DataAccess.ExecuteNonQuery(szSQL,CommandType.Text);
		    }		
		    catch(Exception ex)
		    {
			    LogManager.Instance.WriteLog("EMRDBAccess.VerifyUser", new string[]{"szSQL"},new Object[]{szLogSQL},ex);
			    return 3;
		    }
            // Zero affected rows means the user row disappeared after verification, and this is
            // reported as 2.
            if (nRowCount <= 0)
            {
                return 2;
            }
		    return 0;
        }

	    /// <summary>
	    /// 查询用户权限信息记录数
	    /// </summary>
	    /// <param name="szUserID">用户ID</param>
	    /// <param name="nCount">记录数</param>
	    /// <returns>查询成功返回0  用户ID为空返回1 数据库访问错误返回3</returns>
	    private Int16 ExistRightInfo(string szUserID, ref int nCount)
	    {
            if (AppMisc.IsEmptyString(szUserID))
            {
                return 1;
            }
            
            if (this.DataAccess == null)
            {
                return 1;
            }

            string szWhere = string.Format("{0}='{1}'","USER_ID",EscapeSqlValue(szUserID));
            string szSql = string.Format("SELECT {0} FROM {1} WHERE {2}","COUNT(*)","USER_RIGHT_T",szWhere);

            // nCount is reset before the query so that a caller never sees a stale value if the
            // query throws.
            nCount = 0;

            try
            {
                object objRet = this.DataAccess.ExecuteScalar(szSql, CommandType.Text);

                if (objRet == null || objRet == System.DBNull.Value)
                {
                    nCount = 0;
                }

                // The scalar is parsed through its string form. For example, a COUNT(*) of 1 gives
                // "1", which sets nCount to 1, and an unparsable text leaves nCount at 0.
                if (Int32.TryParse(objRet.ToString(), out nCount) == false)
                {
                    nCount = 0;
                }
            }
            catch(Exception ex)
            {
                LogManager.Instance.WriteLog("RightAccess.ExistRightInfo", new string[] { "SQL" }, new Object[] { szSql }, "SQL执行失败!", ex);
                return 3;
            }
            
            return 0;
	    }
	    
	    /// <summary>
	    /// 取用户权限列表
	    /// </summary>
	    /// <param name="lstUserRight">用户权限列表</param>
	    public Int16 GetUserRight(ref List<UserRight> lstUserRight)
	    {
            // Returns 0 when the list was filled, 4 when the table has no rows, and 1 or 3 for the
            // failure cases handled below.
            if (this.DataAccess == null)
            {
                return 1;
            }

		    string szRetColNames = string.Format("{0},{1},{2}","USER_ID","RIGHT_CODE","RIGHT_DESC");
		    string szSQL = string.Format("SELECT {0} FROM {1}",szRetColNames,"USER_RIGHT_T");
            IDataReader dataReader = null;
		    try 
		    {
                dataReader = this.DataAccess.ExecuteReader(szSQL, CommandType.Text);

                if (dataReader == null || dataReader.IsClosed)
                {
                    return 4;
                }

                // If the table is empty, the method returns before clearing, so the caller's list
                // is left as it was.
                if (!dataReader.Read())
                {
                    return 4;
                }
				
				if (lstUserRight == null)
				{
					lstUserRight = new List<UserRight>();
				}

                lstUserRight.Clear();

                UserRight userRight;
                // A do-while loop is used because the first Read above has already moved onto row
                // one; a plain while loop would skip that row.
                do
                {
                    userRight = new UserRight();
                    // Column indexes follow szRetColNames: 0 is USER_ID, 1 is RIGHT_CODE and 2 is
                    // RIGHT_DESC. USER_ID is trimmed, while RIGHT_DESC is kept as stored.
                    userRight.UserID = dataReader.GetString(0).Trim(); ;
                    if (!dataReader.IsDBNull(2))
                    {
                        userRight.RightDesc = dataReader.GetString(2);
                    }

                    if (!dataReader.IsDBNull(1))
                    {
                        // RIGHT_CODE is handed to UserRight.SetRightCode rather than assigned
                        // directly, and a NULL code leaves the new object's default in place.
                        userRight.SetRightCode(dataReader.GetString(1));
                    }

                    lstUserRight.Add(userRight);
                }
                while (dataReader.Read());
			    return 0;
		    }
		    catch(Exception ex)
		    {
			    LogManager.Instance.WriteLog("RightAccess.GetUserRight", new string[]{"szSQL"},new Object[]{szSQL},ex);
			    return 3;
		    }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                    dataReader = null;
                }
                this.DataAccess.CloseConnnection(false);
            }
	    }

	    /// <summary>
	    /// 根据指定用户ID取用户权限信息
	    /// </summary>
	    /// <param name="szUserID">用户ID</param>
	    /// <param name="userRight">用户权限</param>
	    public Int16 GetUserRight(string szUserID,ref UserRight userRight)
	    {
            if (this.DataAccess == null)
            {
                return 1;
            }

		    string szRetColNames = string.Format("{0},{1},{2}","USER_ID","RIGHT_CODE","RIGHT_DESC");
		    string szWhere = string.Format("{0}='{1}'","USER_ID",EscapeSqlValue(szUserID));
		    string szSQL = string.Format("SELECT {0} FROM {1} WHERE {2}",szRetColNames,"USER_RIGHT_T",szWhere);
            IDataReader dataReader = null;
		    try 
		    {
                dataReader = this.DataAccess.ExecuteReader(szSQL, CommandType.Text);
                if (dataReader == null || dataReader.IsClosed)
                {
                    return 4;
                }

                // When no row matches, the method returns 4 and leaves userRight untouched; only a
                // found row replaces it with a new instance.
                if (!dataReader.Read())
                {
                    return 4;
                }

                // Only the first matching row is used.
                userRight = new UserRight();
                userRight.UserID = dataReader.GetString(0).Trim(); ;
                if (!dataReader.IsDBNull(2))
                {
                    userRight.RightDesc = dataReader.GetString(2);
                }

                if (!dataReader.IsDBNull(1))
                {
                    userRight.SetRightCode(dataReader.GetString(1));
                }

                return 0;
		    }
		    catch(Exception ex)
		    {
			    LogManager.Instance.WriteLog("RightAccess.GetUserRight", new string[]{"szSQL"},new Object[]{szSQL},ex);
			    return 3;
		    }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                    dataReader = null;
                }
                this.DataAccess.CloseConnnection(false);
            }
	    }

	    /// <summary>
	    /// 保存用户权限,不存在则增加,存在则修改
	    /// </summary>
	    /// <param name="userRight">用户权限</param>
	    /// <returns>用户ID为空返回1  数据库访问错误返回3  用户权限为空返回1  插入失败返回2  成功返回0</returns>
        public Int16 SaveUserRight(UserRight userRight)
        {
            if (userRight == null || AppMisc.IsEmptyString(userRight.UserID))
            {
                return 1;
            }
            Int32 nCount = 0;
            // Codes 1 and 3 from ExistRightInfo are passed straight back to the caller of
            // SaveUserRight.
            Int16 nRet = ExistRightInfo(userRight.UserID, ref nCount);
            if (nRet != 0)
            {
                return nRet;
            }
            // An existing row sends the call to UpdateUserRight, so its return codes, including 4,
            // can also come back from SaveUserRight.
            if (nCount > 0)
            {
                return UpdateUserRight(userRight);
            }

            if (this.DataAccess == null)
            {
                return 1;
            }

            string szColNames = string.Format("{0},{1},{2}", "USER_ID",
                "RIGHT_CODE",
                "RIGHT_DESC");
            // All three values are quoted the same way. If RightDesc or GetRightCode() is null,
            // EscapeSqlValue returns null, and string.Format writes it as an empty string, giving
            // ''.
            string szValues = string.Format("'{0}','{1}','{2}'", EscapeSqlValue(userRight.UserID),EscapeSqlValue(userRight.GetRightCode()),EscapeSqlValue(userRight.RightDesc));
            string szTableName = "USER_RIGHT_T";
            string szSQL = string.Format("INSERT INTO {0}({1}) VALUES({2})", szTableName, szColNames, szValues);
            nCount = 0;
            try
            {
                nCount = this.DataAccess.ExecuteNonQuery(szSQL, CommandType.Text);
            }		
            catch(Exception ex)
            {
                LogManager.Instance.WriteLog("RightAccess.SaveUserRight", new string[]{"szSQL"},new Object[]{szSQL},ex);
                return 3;
            }
            
            // An insert that reports zero rows gives 2.
            if (nCount <= 0)
                return 2;
            
            return 0;
	    }

	    /// <summary>
	    /// 修改用户权限信息
	    /// </summary>
	    /// <param name="userRight">用户权限</param>
	    /// <returns>用户ID不存在返回1  数据库访问错误返回3  用户记录不存在返回4  剩余情况均返回0</returns>
        public Int16 UpdateUserRight(UserRight userRight)
	    {
            if (userRight == null || AppMisc.IsEmptyString(userRight.UserID))
            {
                return 1;
            }

            if (this.DataAccess == null)
            {
                return 1;
            }

            // Both columns are overwritten on every update, even if only one of them changed.
            string szSetValue = string.Format("{0}='{1}',{2}='{3}'", "RIGHT_CODE", EscapeSqlValue(userRight.GetRightCode()), "RIGHT_DESC", EscapeSqlValue(userRight.RightDesc));
            string szWhere = string.Format("{0}='{1}'", "USER_ID",EscapeSqlValue(userRight.UserID));
            string szTableName = "USER_RIGHT_T";
            string szSQL = string.Format("UPDATE {0} SET {1} WHERE {2}", szTableName, szSetValue, szWhere);

            Int32 nCount = 0;
            try
            {
                nCount = this.DataAccess.ExecuteNonQuery(szSQL, CommandType.Text);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteLog("RightAccess.UpdateUserRight", new string[] { "szSQL" }, new Object[] { szSQL }, ex);
                return 3;
            }
            // Zero affected rows means no row has this USER_ID, which is reported as 4.
            if (nCount <= 0)
                return 4;

            return 0;
	    }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal around it,
        /// for example O'Neil becomes O''Neil; null is passed through as null.
        /// </summary>
        private static string EscapeSqlValue(string szValue)
        {
            return szValue == null ? null : szValue.Replace("'", "''");
        }
    }
}
