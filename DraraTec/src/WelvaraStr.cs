/*
 * Provides reversible string encoding, an uppercase MD5 hex digest and pinyin initials. Encryption
 * and Decryption share CheckNumber: the four-digit prefix that Encryption writes is recomputed by
 * Decryption over the decoded bytes before it accepts the text.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using DraraTec.String;

namespace DraraTec
{
    /// <summary>
    /// 字符串处理：加密/解密、MD5、拼音首字母
    /// </summary>
    public class WelvaraStr
    {
        /// <summary>
        /// 加密：四位校验数字(1001-9999) + Base64 文本，Decryption 可还原
        /// </summary>
        public static string Encryption(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            // The prefix always has exactly four digits, because CheckNumber returns values from
            // 1001 to 9999.
            return CheckNumber(bytes) + Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// 解密 Encryption 的结果；校验不符时返回"加密串不正确"
        /// </summary>
        public static string Decryption(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            try
            {
                // Text shorter than four characters, or with invalid Base64, throws here and ends
                // in the error message.
                byte[] bytes = Convert.FromBase64String(str.Substring(4));
                if (str.Substring(0, 4) == CheckNumber(bytes))
                    return Encoding.UTF8.GetString(bytes);
            }
            catch (Exception) { }
            return "加密串不正确";
        }

        private static string CheckNumber(byte[] bytes)
        {
            int sum = 0;
            foreach (byte b in bytes)
                sum += b;
            // Example: the bytes of "ab" sum to 97+98=195, and 1001+195%8999 gives "1196".
            return (1001 + sum % 8999).ToString();
        }

        /// <summary>
        /// MD5（32位十六进制）
        /// </summary>
        public static string StrToMD5(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder result = new StringBuilder();
                // A null input hashes like the empty string, and "X2" writes each byte as two
                // uppercase hex digits.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? "")))
                    result.Append(b.ToString("X2"));
                return result.ToString();
            }
        }

        /// <summary>
        /// 拼音首字母（大写），非汉字原样保留
        /// </summary>
        public static string GetPym(string str)
        {
            if (string.IsNullOrEmpty(str))
                return "";
            StringBuilder result = new StringBuilder();
            Pydzb pydzb = new Pydzb();
            foreach (char c in str)
                result.Append(pydzb.GetFirstLetter(c));
            // The whole result is upper-cased, so Latin letters passed through unchanged also come
            // out upper-case.
            return result.ToString().ToUpper();
        }
    }
}
