/*
 * An exception that carries one of the numeric result codes declared below. The constructor turns
 * the code into a Chinese message through getMessage and passes it to the base Exception. getCode
 * returns the raw code so callers can branch on it. DigstXMLParse throws it with ParseXmlError and
 * puts OK into its result array as a success marker.
 */
using System;

namespace ClassLibrary.SynevexSign
{
    public class AesException:Exception
    {
        public const int OK = 0;
        public const int ValidateSignatureError = -40001;
        public const int ParseXmlError = -40002;
        public const int ComputeSignatureError = -40003;
        public const int IllegalAesKey = -40004;
        public const int ValidateCorpidError = -40005;
        public const int EncryptAESError = -40006;
        public const int DecryptAESError = -40007;
        public const int IllegalBuffer = -40008;
        public const int IllegalKey = -40009;

        private int code;

        /// <summary>
        /// getMessage must be static because it runs as the base-constructor argument, before
        /// this.code is assigned.
        /// </summary>
        public AesException(int code) : base(getMessage(code))
        {
            this.code = code;

        }

        private static string getMessage(int code)
        {
            switch (code)
            {
                case ValidateSignatureError:
                    return "签名验证错误";
                case ParseXmlError:
                    return "xml解析失败";
                case ComputeSignatureError:
                    return "sha加密生成签名失败";
                case IllegalAesKey:
                    return "SymmetricKey非法";
                case ValidateCorpidError:
                    return "corpid校验失败";
                case EncryptAESError:
                    return "aes加密失败";
                case DecryptAESError:
                    return "aes解密失败";
                case IllegalBuffer:
                    return "解密后得到的buffer非法";
                case IllegalKey:
                    return "非法长度的解密密钥长度必须是43未或者44位";
                // Unknown codes, OK included, yield null, and Exception then reports its own
                // default message.
                default:
                    return null; //cannot be
            }
        }

        public  int getCode()
        {
            return code;
        }
    }
    
}
