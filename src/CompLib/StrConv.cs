using System.Text;

namespace CompLib
{
    public class StrConv
    {
        /// <summary>
        /// The ledger file's string encoding: every character is XORed with
        /// TabCST.ENCODE_STR_CHAR, so applying it twice gives the text back.
        /// </summary>
        public static string encryptionXor(string str)
        {
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                sb.Append((char)(c ^ ElnoZo.TabCST.ENCODE_STR_CHAR));
            }
            return sb.ToString();
        }

        /// <summary>
        /// "1234567" gives "1,234,567" and "-1200" gives "-1,200"; text that is not a number
        /// comes back unchanged.
        /// </summary>
        public static string toCommaMoney(string str)
        {
            string plain = str.Replace(",", "");
            decimal value;
            if (!StrCheck.isMoney(plain) || !decimal.TryParse(plain, out value))
            {
                return str;
            }
            return value.ToString("#,0");
        }
    }
}
