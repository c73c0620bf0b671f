/*
 * Spells an integer in Chinese numerals digit by digit, adding each digit's place unit.
 */
namespace EvreTix.Common
{
    /// <summary>
    /// 整数（至 9999）转为汉字：type 为 "1" 时用一二三，否则用壹贰叁
    /// </summary>
    public class GetChineseNum
    {
        private string num;
        private string type;

        public GetChineseNum(string num, string type)
        {
            this.num = num;
            this.type = type;
        }
        public string GetChinNum()
        {
            string digits = type == "1" ? "零一二三四五六七八九" : "零壹贰叁肆伍陆柒捌玖";
            string units = type == "1" ? " 十百千" : " 拾佰仟";
            // Parsing and reprinting drops leading zeros and turns bad input into "0", which ends
            // up as an empty string.
            string n = DataConverter.CLng(num).ToString();
            string result = "";
            for (int i = 0; i < n.Length; i++)
            {
                int d = n[i] - '0';
                // u is the place: 0 ones (blank unit), 1 tens, 2 hundreds, 3 thousands.
                int u = n.Length - 1 - i;
                if (d > 0)
                {
                    result += digits[d] + (u > 0 ? units[u].ToString() : "");
                }
                else if (!result.EndsWith("零"))
                {
                    // Runs of zeros collapse to one 零: 105 builds 一百, then 一百零, then 一百零五.
                    result += "零";
                }
            }
            result = result.TrimEnd('零');
            // For type "1", 10 becomes 一十 and then 十.
            return type == "1" && result.StartsWith("一十") ? result.Substring(1) : result;
        }
    }
}
