/*
 * Provides a SHA-256 hex digest for text such as passwords, and decrypts configuration strings in
 * the salted, PBKDF2-derived AES-256-CBC format of openssl enc. Decryption reports every failure
 * as an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MedDocSys.Common.GlobalMethods
{
    /// <summary>
    /// 安全相关方法: 密码摘要与配置数据解密
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// 加密数据头,与openssl enc的加盐格式一致
        /// </summary>
        private const string SALTED_HEADER = "Salted__";

        /// <summary>
        /// 由密钥派生加密键值时的迭代次数
        /// </summary>
        private const int PBKDF2_ITERATIONS = 10000;

        /// <summary>
        /// 获取文本(如用户密码)的单向摘要
        /// </summary>
        /// <param name="szText">原文</param>
        /// <returns>SHA-256摘要的十六进制字符串</returns>
        public static string GetSummary(string szText)
        {
            // A null input hashes the same as an empty string, and the result is 64 uppercase
            // hexadecimal characters.
            byte[] arrHash = SHA256.HashData(Encoding.UTF8.GetBytes(szText ?? string.Empty));
            return Convert.ToHexString(arrHash);
        }

        /// <summary>
        /// 解密配置数据
        /// 密文为Base64编码的AES-256-CBC加盐数据, 可由如下命令生成:
        /// openssl enc -aes-256-cbc -pbkdf2 -iter 10000 -md sha256 -pass pass:密钥 -base64 -A
        /// </summary>
        /// <param name="szText">密文</param>
        /// <param name="szKey">密钥</param>
        /// <returns>解密后的原文; 无法解密时返回空字符串</returns>
        public static string DecryptText(string szText, string szKey)
        {
            if (AppMisc.IsEmptyString(szText) || szKey == null)
                return string.Empty;

            try
            {
                byte[] arrData = Convert.FromBase64String(szText.Trim());
                // The layout is an 8-byte header, an 8-byte salt, then the ciphertext. The 32-byte
                // minimum is that 16-byte prefix plus one AES block.
                if (arrData.Length < 32 || Encoding.ASCII.GetString(arrData, 0, 8) != SALTED_HEADER)
                    return string.Empty;

                // The 48 derived bytes are split the way openssl splits them: bytes 0 to 31 become
                // the AES key and bytes 32 to 47 the IV.
                byte[] arrKeyIV = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(szKey),
                    arrData.AsSpan(8, 8), PBKDF2_ITERATIONS, HashAlgorithmName.SHA256, 48);
                using (Aes aes = Aes.Create())
                {
                    aes.Key = arrKeyIV.AsSpan(0, 32).ToArray();
                    // A wrong key usually shows up here as invalid PKCS7 padding, which the catch
                    // turns into an empty string.
                    byte[] arrPlain = aes.DecryptCbc(arrData.AsSpan(16), arrKeyIV.AsSpan(32, 16),
                        PaddingMode.PKCS7);
                    return Encoding.UTF8.GetString(arrPlain);
                }
            }
            catch (Exception)
            {
                //非Base64或密钥不符,视为无法解密
                return string.Empty;
            }
        }
    }
}
