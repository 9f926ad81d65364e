/*
 * Encrypts text with DES under a password and returns Base64; Decrypt reverses it. Both methods
 * derive the 8-byte key and the IV in the same way. As a result, any password that shares the
 * first eight characters gives the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace ClassLibrary.SynevexSign
{
   
    public class EncryptHandler
    {
        
        public static string Encrypt(string password, string cleartext)
        {
            //对称算法的工作原理很简单：加密时，使用算法和“密码”将“明文”转化成“密文”；
            //解密时，使用和加密相同的算法和“密码”将“密文”转化成“明文”。
            //密码既是指8个字符的String，也是指byte[8]
            //为了便于使用密码，同时加密解密算法良好工作，我们应该确保：1）密码是8个
            //字符的字符串。
            //在此，密码截取前8个字符作为密钥，固定字符串作为初始化向量。
            string rg_iv = "Misaka";
            // The key is the first eight password characters, and shorter passwords leave '\0' in
            // the remaining slots. For example, "abcde" becomes abcde plus three zero characters,
            // and "abcdefghij" is cut to "abcdefgh". A null password throws here, before the
            // cleartext check.
            char[] key = new char[8];
            if (password.Length > 8)
            {
                password = password.Remove(8);
            }
            password.CopyTo(0, key, 0, password.Length);
            //将初始量转为Char[]类型。
            char[] civ = new char[8];
            // The IV string fills civ from the start, and any slots it leaves unfilled stay '\0'.
            if (rg_iv.Length > 8)
            {
                rg_iv = rg_iv.Remove(8);
            }
            rg_iv.CopyTo(0, civ, 0, rg_iv.Length);
            // A null cleartext gives String.Empty rather than ciphertext.
            if (cleartext == null)
            {
                return String.Empty;
            }
            // DESCryptoServiceProvider defaults to CBC mode with PKCS7 padding. Encoding.ASCII
            // turns each char into one byte, so Key and IV get the 8 bytes DES needs; non-ASCII
            // characters become '?'.
            SymmetricAlgorithm sa = new DESCryptoServiceProvider();
            //密钥
            sa.Key = Encoding.ASCII.GetBytes(key);
            //矢量
            sa.IV = Encoding.ASCII.GetBytes(civ);

            //流
            MemoryStream msOne = new MemoryStream();
            //定义加密流
            CryptoStream csOne = new CryptoStream(msOne, sa.CreateEncryptor(),
                CryptoStreamMode.Write);

            // StreamWriter encodes the text as UTF-8. Disposing it flushes the writer and closes
            // the CryptoStream, which writes the final padded block, so it must happen before
            // msOne is read.
            StreamWriter sw = new StreamWriter(csOne);

            //传入要加密的参数
            sw.Write(cleartext);
            //销毁
            sw.Dispose();
            csOne.Dispose();

            //赋予厂变量
            byte[] cipherBytes = msOne.ToArray();
            msOne.Dispose();

            //清除缓存
            sa.Clear();
            return Convert.ToBase64String(cipherBytes);
        }
        
        public static string Decrypt(string password, string ciphertext)
        {
            //将私密变量转为char[]
            string rg_iv = "Misaka";
            string cleartext = String.Empty;

            try
            {
                char[] key = new char[8];
                if (password.Length > 8)
                {
                    password = password.Remove(8);
                }
                password.CopyTo(0, key, 0, password.Length);

                //将初始量转为Char[]类型。
                char[] civ = new char[8];
                if (rg_iv.Length > 8)
                {
                    rg_iv = rg_iv.Remove(8);
                }
                rg_iv.CopyTo(0, civ, 0, rg_iv.Length);
                // A null ciphertext returns the empty string without decrypting.
                if (ciphertext == null)
                {
                    return cleartext;
                }
                SymmetricAlgorithm sa = new DESCryptoServiceProvider();
                sa.Key = Encoding.ASCII.GetBytes(key);
                sa.IV = Encoding.ASCII.GetBytes(civ);

                MemoryStream msOne = new MemoryStream(Convert.FromBase64String(ciphertext));
                CryptoStream csOne = new CryptoStream(msOne, sa.CreateDecryptor(),
                    CryptoStreamMode.Read);

                StreamReader sr = new StreamReader(csOne);
                cleartext = sr.ReadToEnd();
                //销毁流
                sr.Dispose();
                csOne.Dispose();
                msOne.Dispose();
                //清除缓存
                sa.Clear();

            }
            catch (Exception e)
            {

                // Any failure here, such as a null password, invalid Base64 or bad padding from a
                // wrong key, surfaces as SystemException with the inner message appended.
                throw new SystemException("密钥错误,数据包解密失败." + e.Message);

            }
            return cleartext;

        }
    }
}
