/*
 * Helpers for checking input against numbered rules or character sets, building uppercase
 * first-letter codes from Chinese text through GB2312 byte ranges, formatting times as digit
 * strings and generating random codes. Both code generators draw from NextSecureInt, which takes
 * four bytes from a cryptographic generator per value; the instance methods are reached through
 * the shared Instance.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace ClassLibrary.Utilities
{
    /// <summary>
    /// 字符串工具：输入校验、拼音简码、流水号用的时间串与随机码
    /// （随机码与时间串同 DataDAL.Utilities.StringHelper 的同名方法）
    /// </summary>
    public class PublicStringHelper
    {
        private static readonly PublicStringHelper instance = new PublicStringHelper();

        public static PublicStringHelper Instance
        {
            get { return instance; }
        }

        #region 字符集（StringCheckChar 的第二个参数也可以是允许的字符集）
        /// <summary>
        /// Passing one of these sets, or a concatenation such as ZFArrTel + ZFArrDot, as the rule
        /// accepts only text whose every character is in the set; a set string equal to a rule code
        /// such as "1" is taken as that rule instead.
        /// </summary>
        public const string ZFArrTel = "0123456789";
        public const string ZFArrFormula = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        public const string ZFArrSpace = " ";
        public const string ZFArrDot = ".";
        #endregion

        #region 输入校验

        /// <summary>
        /// 校验输入。rule：
        /// "0" 字母或汉字（拼音码、商品名），"1" 数字，"3" 字母和数字（编码），"5" 一般文本（非空，不含引号、反斜杠、尖括号和控制字符），
        /// "13" 非负小数，"14" 小数（可为负），"15" 时间 yyyy-MM-dd HH:mm:ss，"16" 快捷键文本（如 Ctrl+Alt+F1），
        /// "17" 密码（8-20位，含大小写字母和数字）；其他值为允许的字符集，每个字符都须在其中
        /// </summary>
        public static bool StringCheckChar(string text, string rule)
        {
            // Null fails; empty text fails every numbered rule but passes any character-set rule,
            // since the loop has nothing to reject.
            if (text == null)
            {
                return false;
            }
            switch (rule)
            {
                case "0":
                    return Regex.IsMatch(text, @"^[A-Za-z\u4e00-\u9fa5]+$");
                case "1":
                    return Regex.IsMatch(text, @"^[0-9]+$");
                case "3":
                    return Regex.IsMatch(text, @"^[A-Za-z0-9]+$");
                case "5":
                    return Regex.IsMatch(text, @"^[^'""\\<>\x00-\x1f]+$");
                case "13":
                    return Regex.IsMatch(text, @"^[0-9]+(\.[0-9]+)?$");
                case "14":
                    return Regex.IsMatch(text, @"^-?[0-9]+(\.[0-9]+)?$");
                case "15":
                    DateTime time;
                    return DateTime.TryParseExact(text, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out time);
                case "16":
                    // Zero or more modifiers each followed by +, then one letter-digit key name,
                    // matched case-sensitively: Ctrl+Alt+F1 passes, ctrl+F1 and Ctrl+ fail.
                    return Regex.IsMatch(text, @"^((Ctrl|Shift|Alt)\+)*[A-Za-z0-9]+$");
                case "17":
                    // The three lookaheads each require a lowercase letter, an uppercase letter
                    // and a digit somewhere; then 8 to 20 non-space characters must fill the whole
                    // text, so Abc12345 passes and abc12345 fails.
                    return Regex.IsMatch(text, @"^(?=.*[a-z])(?=.*[A-Z])(?=.*[0-9])\S{8,20}$");
                default:
                    foreach (char c in text)
                    {
                        if (rule.IndexOf(c) < 0)
                        {
                            return false;
                        }
                    }
                    return true;
            }
        }

        #endregion

        #region 拼音简码

        /// <summary>
        /// GB2312 一级汉字各拼音首字母的起始区位码
        /// </summary>
        private static readonly int[] spellAreaCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        /// <summary>
        /// Twenty-three letters for twenty-four bounds: letter i covers codes from
        /// spellAreaCodes[i] up to but not including spellAreaCodes[i + 1]; I, U and V have no
        /// entry.
        /// </summary>
        private const string spellLetters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 取汉字的拼音首字母（大写）；字母和数字原样（字母大写），其他字符略去
        /// </summary>
        public static string GetSpellCode(string text)
        {
            StringBuilder sb = new StringBuilder();
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            foreach (char c in text)
            {
                if (c < 0x80)
                {
                    if (char.IsLetterOrDigit(c))
                    {
                        sb.Append(char.ToUpper(c));
                    }
                    continue;
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length < 2)
                {
                    continue;
                }
                // The two bytes form one number, first byte high; e.g. a code of 45300 lies
                // between 45253 and 45761, so i is 1 and B is appended. Codes outside all ranges
                // add nothing.
                int code = bytes[0] * 256 + bytes[1];
                for (int i = 0; i < spellLetters.Length; i++)
                {
                    if (code >= spellAreaCodes[i] && code < spellAreaCodes[i + 1])
                    {
                        sb.Append(spellLetters[i]);
                        break;
                    }
                }
            }
            return sb.ToString();
        }

        #endregion

        #region 数字

        /// <summary>
        /// 取小数部分，保留 digits 位小数（如 2.5 得 0.5）
        /// </summary>
        public static double getDoubleDecimalPart(double value, int digits)
        {
            // Subtracting the truncated value keeps the sign, so -2.5 gives -0.5; rounding also
            // clears binary leftovers, e.g. 1.1 - 1 is 0.10000000000000009 and rounds to 0.1 with
            // digits 2.
            return Math.Round(value - Math.Truncate(value), digits);
        }

        #endregion

        #region 时间日期转string

        /// <summary>
        /// yyyyMMddHHmmss 加三位毫秒
        /// </summary>
        public string GetDateTimeString(DateTime datetime)
        {
            // Fourteen characters of date and time followed by milliseconds padded to three
            // digits, so 7 ms adds 007.
            return datetime.ToString("yyyyMMddHHmmss") + datetime.Millisecond.ToString("000");
        }

        #endregion

        #region 生成验证码

        private static int NextSecureInt(int seed)
        {
            byte[] buffer = new byte[4];
            using (RandomNumberGenerator rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(buffer);
            }
            // The seed is added to the random int and the sign bit is then masked off, giving 0 to
            // int.MaxValue, so the % used by callers never yields a negative offset.
            return (BitConverter.ToInt32(buffer, 0) + seed) & int.MaxValue;
        }

        /// <summary>
        /// codeCount 位随机数字
        /// </summary>
        public string GenerateCheckCodeNum(int codeCount, int seed = 0)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < codeCount; i++)
            {
                sb.Append((char)('0' + NextSecureInt(seed) % 10));
            }
            return sb.ToString();
        }

        /// <summary>
        /// codeCount 位随机数字或大写字母
        /// </summary>
        public string GenerateCheckCode(int codeCount, int seed = 0)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < codeCount; i++)
            {
                int num = NextSecureInt(seed);
                // Two draws per character: the second picks digit or letter by parity, the first
                // gives the value, e.g. num 37 yields 7 as a digit or L as a letter (37 % 26 is
                // 11).
                sb.Append(NextSecureInt(seed) % 2 == 0 ? (char)('0' + num % 10) : (char)('A' + num % 26));
            }
            return sb.ToString();
        }

        #endregion
    }
}
