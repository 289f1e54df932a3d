/*
 * Runs a console demo. It saves a permission for user demo, sets the password and tries a right
 * and a wrong one, then builds a document's FTP path, printing each call's return value.
 */
using System;
using GarroZo;
using GarroZo.DbAccess;

namespace GarroZo.Example
{
    /// <summary>
    /// GarroZo示例: 保存用户权限, 设置密码, 登录, 生成文档的FTP路径
    /// 数据库参数来自运行目录下加密的MedDocSys.ini
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            RightAccess rightAccess = new RightAccess();

            UserRight userRight = new UserRight();
            userRight.UserID = "demo";
            userRight.RightDesc = "病历浏览";
            // The right code is set through this method because UserRight exposes it only through
            // SetRightCode and GetRightCode, not as a property.
            userRight.SetRightCode("1100");
            Console.WriteLine("保存用户权限: {0}", rightAccess.SaveUserRight(userRight));

            //新用户没有密码, 以空的旧密码设置密码; 已设置过时返回1
            Console.WriteLine("设置密码: {0}", rightAccess.ModifyUserPwd("demo", string.Empty, "demo123"));
            Console.WriteLine("正确密码登录: {0}", rightAccess.VerifyUser("demo", "demo123"));
            Console.WriteLine("错误密码登录: {0}", rightAccess.VerifyUser("demo", "wrong"));

            MedDocInfo docInfo = new MedDocInfo();
            docInfo.PatientID = "123456";
            docInfo.VisitType = "IP";
            docInfo.VisitID = "1";
            docInfo.DocID = "DOC0001";
            Console.WriteLine("文档FTP路径: {0}", SystemParam.Instance.GetFtpDocPath(docInfo, "xml"));
        }
    }
}
