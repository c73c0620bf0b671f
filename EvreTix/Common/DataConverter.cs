/*
 * Lenient conversions from any object through its string form, with a fixed fallback on null or
 * unparsable input.
 */
using System;

namespace EvreTix.Common
{
    public class DataConverter
    {
        /// <summary>
        /// 转为整数，不是整数时为 0
        /// </summary>
        public static int CLng(object input)
        {
            int result;
            // "12" gives 12; "12.5", "abc" and null give 0.
            return input != null && int.TryParse(input.ToString(), out result) ? result : 0;
        }
        /// <summary>
        /// 转为数字，不是数字时为 0
        /// </summary>
        public static double CDouble(object input)
        {
            double result;
            // Parses with the current culture, so the decimal separator depends on it.
            return input != null && double.TryParse(input.ToString(), out result) ? result : 0;
        }
        /// <summary>
        /// 转为日期，不是日期时为当前时间
        /// </summary>
        public static DateTime CDate(object input)
        {
            DateTime result;
            // A failed parse gives the current time, so two failures rarely return the same value.
            return input != null && DateTime.TryParse(input.ToString(), out result) ? result : DateTime.Now;
        }
    }
}
