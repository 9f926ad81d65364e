/*
 * Provides DES encryption and decryption of strings and files, an MD5 hash helper, a compact
 * timestamp formatter, random numeric or alphanumeric code generators and a byte-width style
 * length count. The public DES methods pass the shared static EncryptKey to private overloads that
 * build a DES transform from the first eight key characters and a fixed IV, so text only decrypts
 * with the same key and IV it was encrypted with. Encrypted strings travel as Base64, and
 * decrypted bytes are read back as UTF-8. Both code generators draw every random value from
 * NextSecureInt, which fills four bytes from a new cryptographic generator on each call.
 */
using System;
using System.Text;

namespace DataDAL.Utilities
{
	using System;
	using System.IO; 
	using System.Security.Cryptography;

	public class StringHelper
	{
        /// <summary>
        /// Created on the first read of Instance and returned unchanged on every later read.
        /// </summary>
        private static StringHelper instance;
        public static StringHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new StringHelper();
                }
                return instance;
            }
        }

		#region 验证串

	    /// <summary>
	    /// DES加密
	    /// </summary>
	    private static string EncryptKey = "CHANGEME"; // 加密密钥
	    /// <summary>
	    /// DES加密
	    /// </summary>
	    /// <param name="strInputString">需要加密的字符串</param>
	    /// <returns>返回加密的字符串</returns>
	    public string DesEncrypt(string strInputString)
	    {
	        // Output from this method can only be turned back into text by DesDecrypt, which reads
	        // the same static key.
	        return DesEncrypt(strInputString, EncryptKey);
	    }

	    /// <summary>
	    /// DES加密字符串
	    /// </summary>
	    /// <param name="strInputString">要加密的字符串</param>
	    /// <param name="strEncryptKey">加密的密钥</param>
	    /// <returns>返回加密的字符串</returns>
	    private string DesEncrypt(string strInputString, string strEncryptKey)
	    {
	        // Only the first eight key characters are used: Substring throws if the key is
	        // shorter, and their UTF-8 bytes must come to exactly 8 for CreateEncryptor to accept
	        // them, so non-ASCII characters there make the call fail.
	        byte[] bKey = null; // 密钥，要求为8个字节
	        // These IV bytes are repeated in every DES method of the class; changing them in one
	        // place stops data from being decrypted by the others.
	        byte[] bIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF }; // 初始化向量，要求为8个字节
	        System.Security.Cryptography.DESCryptoServiceProvider cspDes = null; // DES加密服务对象
	        MemoryStream msDesEncrypt = null; // 内存流对象
	        CryptoStream csDesEncrypt = null; // 加密流对象
	        // Any failure reaches the caller as a plain Exception carrying only the original
	        // message, not the original exception type.
	        try
	        {
	            // 设置本次加密用的密钥（字符串Key的长度必须大于8）
	            bKey = System.Text.Encoding.UTF8.GetBytes(strEncryptKey.Substring(0, 8));
	            // 把字符串放入byte数组
	            byte[] bInput = System.Text.Encoding.UTF8.GetBytes(strInputString);

	            cspDes = new DESCryptoServiceProvider(); // 实例化加密服务对象
	            msDesEncrypt = new MemoryStream(); // 实例化内存对象

	            // 实例化加密流对象 
	            // 参数为：1.加密后要输出的内存流对象， 2.DES加密的转换方法， 3.加密流的输出类型
	            csDesEncrypt = new CryptoStream(msDesEncrypt, cspDes.CreateEncryptor(bKey, bIV), CryptoStreamMode.Write);
	            // 加密出来的结果写入
	            csDesEncrypt.Write(bInput, 0, bInput.Length);
	            // 输出加密信息
	            csDesEncrypt.FlushFinalBlock();

	            // ToArray is read after FlushFinalBlock so that the padded last block is included;
	            // for example, 5 input bytes become one 8-byte block, which encodes to 12 Base64
	            // characters.
	            return Convert.ToBase64String(msDesEncrypt.ToArray()); // 返回加密的字符串
	        }
	        catch (Exception ex)
	        {
	            throw new Exception(ex.Message);
	        }
	        finally
	        {
	            // The provider and both streams are disposed whether encryption succeeded or
	            // threw.
	            bKey = null;
	            bIV = null;
	            if (cspDes != null)
	                cspDes.Dispose();
	            if (msDesEncrypt != null)
	                msDesEncrypt.Dispose();
	            if (csDesEncrypt != null)
	                csDesEncrypt.Dispose();
	        }
	    }

	    /// <summary>
	    /// DES解密
	    /// </summary>
	    /// <param name="strInputString">需要解密的字符串</param>
	    /// <returns>返回解密的字符串</returns>
	    public string DesDecrypt(string strInputString)
	    {
	        // Uses the same static key as DesEncrypt, which is required for the round trip to
	        // succeed.
	        return DesDecrypt(strInputString, EncryptKey);
	    }

	    /// <summary>
	    /// DES解密
	    /// </summary>
	    /// <param name="strInputString">需要解密的字符串</param>
	    /// <param name="strDecryptKey">解密的密钥</param>
	    /// <returns>返回解密的字符串</returns>
	    private string DesDecrypt(string strInputString, string strDecryptKey)
	    {
	        byte[] bKey = null; // 密钥，要求为8个字节
	        byte[] bIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF }; // 初始化向量，要求为8个字节
	        byte[] bInput = new byte[strInputString.Length];
	        System.Security.Cryptography.DESCryptoServiceProvider cspDes = null; //  DES解密服务
	        MemoryStream msDesDecrypt = null; //  内存流对象
	        CryptoStream csDesDecrypt = null; //  解密流对象

	        // Input that is not valid Base64, or that was encrypted with another key or IV, throws
	        // here and comes back as a plain Exception with that message.
	        try
	        {
	            // 设置本次解密用的密钥（字符串的长度必须大于8）
	            bKey = System.Text.Encoding.UTF8.GetBytes(strDecryptKey.Substring(0, 8));

	            cspDes = new DESCryptoServiceProvider();  // 实例化解密服务对象
	            // 把需要解密的字符串转换为byte数组
	            bInput = Convert.FromBase64String(strInputString);
	            msDesDecrypt = new MemoryStream();  // 实例化内存流对象
	            // 实例化解密流对象 
	            // 第1个参数，为解密后输出的内存流对象
	            // 第2个参数，为DES解密的转换方法
	            // 第3个参数，表示对写入流的数据进行解密
	            csDesDecrypt = new CryptoStream(msDesDecrypt, cspDes.CreateDecryptor(bKey, bIV), CryptoStreamMode.Write);
	            // 把解密的byte数组，解密结果写入 
	            csDesDecrypt.Write(bInput, 0, bInput.Length);
	            // 输出解密结果
	            csDesDecrypt.FlushFinalBlock();

	            // Decodes as UTF-8, mirroring the encoding DesEncrypt used on the plain text.
	            return new System.Text.UTF8Encoding().GetString(msDesDecrypt.ToArray()); //返回解密的字符串
	        }
	        catch (Exception ex)
	        {
	            throw new Exception(ex.Message);
	        }
	        finally
	        {
	            bKey = null;
	            bIV = null;
	            bInput = null;
	            if (cspDes != null)
	                cspDes.Dispose();
	            if (msDesDecrypt != null)
	                msDesDecrypt.Dispose();
	            if (csDesDecrypt != null)
	                csDesDecrypt.Dispose();
	        }
	    }

        /// <summary>
        /// Encrypts the file at the first path into the file at strOutFilePath with the given key
        /// and the same fixed IV as the string methods.
        /// </summary>
        private void FileDesEncrypt(string strInputString, string strEncryptKey, string strOutFilePath)
        {
            byte[] bKey = null; // 密钥，要求为8个字节
            byte[] bIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF }; // 初始化向量，要求为8个字节
            FileStream fileIn = null; // 输入文件
            FileStream fileOut = null; // 输出文件
            CryptoStream csDesEncrypt = null; // 加密流对象

            try
            {
                // 设置本次加密用的密钥（字符串Key的长度必须大于8）
                bKey = System.Text.Encoding.UTF8.GetBytes(strEncryptKey.Substring(0, 8));

                fileIn = new FileStream(strInputString, System.IO.FileMode.Open, System.IO.FileAccess.Read); // 设置输入文件属性
                fileOut = new FileStream(strOutFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write); // 设置输出文件属性
                // OpenOrCreate does not truncate an existing file, so without this an older,
                // longer file would keep stale bytes after the new output.
                fileOut.SetLength(0); // 清空输出文件内容
                byte[] bBuffer = new byte[100]; // 读取缓存区
                long lSize = 0; // 已读取文件大小，初始为 0
                long lFileSize = fileIn.Length; // 读取文件大小

                System.Security.Cryptography.DES cspDes = new DESCryptoServiceProvider(); // DES加密服务
                csDesEncrypt =
                    new CryptoStream(fileOut, cspDes.CreateEncryptor(bKey, bIV), CryptoStreamMode.Write); // 实例化加密流对象 

                // The loop stops once the bytes read reach the length taken at the start; Read may
                // return fewer than 100, so a 250-byte file is written as 100, 100 and 50.
                while (lSize < lFileSize)
                {
                    int iSize = fileIn.Read(bBuffer, 0, 100); // 每次读取并加密 100 个字节
                    csDesEncrypt.Write(bBuffer, 0, iSize);
                    lSize = lSize + iSize;
                }
                // The crypto stream is closed before fileOut so its final padded block is written
                // into the file while the file is still open.
                csDesEncrypt.Close();
                fileOut.Close();
                fileIn.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                bKey = null;
                bIV = null;
                if (csDesEncrypt != null)
                    csDesEncrypt.Dispose();
                if (fileOut != null)
                    fileOut.Dispose();
                if (fileIn != null)
                    fileIn.Dispose();
            }
        }

        /// <summary>
        /// Reverses FileDesEncrypt; the input must have been produced with the same key and IV,
        /// otherwise the padding check fails when the crypto stream is closed.
        /// </summary>
        private void FileDesDecrypt(string strInputString, string strEncryptKey, string strOutFilePath)
        {
            byte[] bKey = null; // 密钥，要求为8个字节
            byte[] bIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };  // 初始化向量，要求为8个字节
            FileStream fileIn = null; // 输入文件
            FileStream fileOut = null;  // 输出文件
            CryptoStream csDesEncrypt = null; // 解密流对象

            try
            {
                // 设置本次解密用的密钥（字符串Key的长度必须大于8）
                bKey = System.Text.Encoding.UTF8.GetBytes(strEncryptKey.Substring(0, 8));

                fileIn = new FileStream(strInputString, System.IO.FileMode.Open, System.IO.FileAccess.Read); // 设置输入文件属性
                fileOut = new FileStream(strOutFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write); // 设置输出文件属性
                fileOut.SetLength(0); // 清空输出文件内容

                byte[] bBuffer = new byte[100]; // 读取缓存区
                long lSize = 0; // 已读取文件大小，初始为 0
                long lFileSize = fileIn.Length; // 读取文件大小

                System.Security.Cryptography.DES cspDes = new DESCryptoServiceProvider(); // DES解密服务
                csDesEncrypt =
                    new CryptoStream(fileOut, cspDes.CreateDecryptor(bKey, bIV), CryptoStreamMode.Write); // 实例化解密流对象 

                while (lSize < lFileSize)
                {
                    int iSize = fileIn.Read(bBuffer, 0, 100); // 每次读取并解密 100 个字节
                    csDesEncrypt.Write(bBuffer, 0, iSize);
                    lSize = lSize + iSize;
                }
                // Closing here validates and strips the padding and writes the last plain block,
                // so this must come before the output file is closed.
                csDesEncrypt.Close();
                fileOut.Close();
                fileIn.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                bKey = null;
                bIV = null;
                if (csDesEncrypt != null)
                    csDesEncrypt.Dispose();
                if (fileOut != null)
                    fileOut.Dispose();
                if (fileIn != null)
                    fileIn.Dispose();
            }
        }

	    /// <summary>
	    /// MD5加密
	    /// </summary>
	    /// <param name="strInputString">需要加密的字符串</param>
	    /// <returns>返回加密的字符串</returns>
	    private string MD5Encrypt(string strInputString)
	    {
	        // Hashes the text's Encoding.Default bytes and returns the 16 hash bytes decoded back
	        // through Encoding.Default, so the result is raw characters rather than hexadecimal
	        // digits.
	        MD5 md5 = null; // MD5对象
	        try
	        {
	            md5 = new MD5CryptoServiceProvider();
	            byte[] bdata = md5.ComputeHash(Encoding.Default.GetBytes(strInputString)); // 加密
	            return Encoding.Default.GetString(bdata); // 返回加密后string类型的结果
	        }
	        catch (Exception ex)
	        {
	            throw new Exception(ex.Message);
	        }
	        finally
	        {
	            if (md5 != null)
	                md5.Dispose();
	        }
	    }
		#endregion

		#region 时间日期转string

	    /// <summary>
	    /// Produces yyyyMMddHHmmss followed by three millisecond digits, giving a 17-character
	    /// string.
	    /// </summary>
	    public string GetDateTimeString(DateTime datetime)
	    {
	        int i;
	        string strDate = "";
	        string strMsec = "";

	        strDate = datetime.ToString("yyyyMMddHHmmss");
	        strMsec = datetime.Millisecond.ToString();
	        // Left-pads the milliseconds with zeros to three digits: 7 becomes "007" and 45
	        // becomes "045".
	        for (i = strMsec.Length; i < 3; i++)
	        {
	            strMsec = "0" + strMsec;
	        }
	        strDate += strMsec;
	        return strDate;
	    }
		#endregion

		#region 生成验证码

	    /// <summary>
	    /// Returns a non-negative int from four cryptographically random bytes, creating and
	    /// disposing a new generator on each call.
	    /// </summary>
	    private static int NextSecureInt()
	    {
	        byte[] buffer = new byte[4];
	        using (RandomNumberGenerator rng = new RNGCryptoServiceProvider())
	        {
	            rng.GetBytes(buffer);
	        }
	        // Masking with int.MaxValue clears the sign bit, so the modulo operations in the
	        // callers never produce negative offsets.
	        return BitConverter.ToInt32(buffer, 0) & int.MaxValue;
	    }

	    /// <summary>
	    /// Returns codeCount random digits; a count of zero or less returns an empty string.
	    /// </summary>
	    public string GenerateCheckCodeNum(int codeCount)
	    {
	        string str = string.Empty;
	        for (int i = 0; i < codeCount; i++)
	        {
	            int num = NextSecureInt();
	            // num % 10 lies in 0..9, so adding 0x30 gives the ASCII digits '0' through '9'.
	            char ch = (char)(0x30 + (num % 10));
	            str = str + ch.ToString();
	        }
	        return str;
	    }

	    public string GenerateCheckCode(int codeCount)
	    {
	        string str = string.Empty;
	        for (int i = 0; i < codeCount; i++)
	        {
	            char ch;
	            int num = NextSecureInt();
	            // A second, independent random value decides whether this position is a digit or a
	            // letter, each with about even chance.
	            if ((NextSecureInt() % 2) == 0)
	            {
	                ch = (char)(0x30 + (num % 10));
	            }
	            else
	            {
	                // num % 26 added to 0x41 gives an uppercase ASCII letter, for example num 27
	                // gives offset 1, which is 'B'.
	                ch = (char)(0x41 + (num % 0x1a));
	            }
	            str = str + ch.ToString();
	        }
	        return str;
	    }

		#endregion

		#region 判断一个字符串中汉字和字符的个数.

	    /// <summary>
	    /// Counts each char above 127 as 2 and every other char as 1, so "ab汉" gives 4; an empty
	    /// string returns 0, and a null string throws when Length is read.
	    /// </summary>
	    public static int GetLength(string str)
	    {
	        if (str.Length == 0)
	            return 0;

	        int tempLen = 0;
	        foreach (char b in str)
	        {
	            if (b > 127)
	            {
	                tempLen += 2;
	            }
	            else
	            {
	                tempLen += 1;
	            }
	        }

	        return tempLen;
	    }  
		#endregion
	}
}
