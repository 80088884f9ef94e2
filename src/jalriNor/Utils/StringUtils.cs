/*
 * Static string helpers for validating, extracting and formatting text for display. They filter
 * letters and digits, test for integers and booleans, build minute, second and countdown text, and
 * turn comma-separated r,g,b text into a Color. They also format percentages, byte sizes and
 * thousands separators. Formatting calls use the current culture.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

namespace jalriNor.Utils
{
    public class StringUtils
    {
        public static String OnlyLetter(String str)
        {
            // Keeps only ASCII letters, e.g. "a1-B" becomes "aB".
            return Regex.Replace(str, @"[^a-zA-Z]", "");
        }

        public static int OnlyInteger(String str)
        {
            // Joins every digit, e.g. "lv12x3" gives 123; any minus sign is dropped, and text with
            // no digits leaves nothing for int.Parse, which then throws.
            return int.Parse(Regex.Replace(str, @"[^0-9]", ""));
        }

        public static Boolean IsInteger(String str)
        {
            foreach (Char c in str)
            {
                // A '-' is accepted only when the last '-' in the string is at index 0, so "-12"
                // passes while "1-2" and "--1" fail; any other non-digit fails.
                if (c < '0' || c > '9')
                {
                    if (c != '-' || str.LastIndexOf('-') > 0)
                    {
                        return false;
                    }
                }
            }
            // Rejects empty input or input made only of minus signs, e.g. "-".
            return str.Trim('-').Length > 0;
        }

        public static Boolean IsBool(String str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            // Case-insensitive, so "True" and "FALSE" both pass.
            return str.ToLower().Equals("true") || str.ToLower().Equals("false");
        }

        public static Boolean ContainsLetter(String str)
        {
            foreach (Char c in str)
            {
                // Any character other than a digit, '.' or '-' counts, so "1.5e3" and "1 2" both
                // return true.
                if (c < '0' || c > '9')
                {
                    if (c != '.' && c != '-')
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static String FloatStrToIntStr(String str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            // Cuts at the first dot without rounding, e.g. "3.99" gives "3".
            int dotIndex = str.IndexOf(".");
            if (dotIndex < 0)
            {
                return str;
            }
            return str.Substring(0, dotIndex);
        }

        public static String Name(String str)
        {
            // Removes one non-alphanumeric character followed by whitespace at the end, then
            // trims, e.g. "Tom! " gives "Tom".
            return Regex.Replace(str, @"[^a-zA-Z0-9]\s$", "").Trim();
        }

        public static Boolean IsChinese(String str)
        {
            // Matches any character in the range U+4E00 to U+9FA5, so one such character anywhere
            // is enough.
            String s = "[\u4e00-\u9fa5]";
            Regex regex = new Regex(s);
            return regex.IsMatch(str);
        }

        public static String ToMinutes(float time)
        {
            // Convert.ToInt32 rounds to the nearest value and halves to even, so 59.5 seconds
            // becomes 60 and shows 01:00.
            return ToMinutes(Convert.ToInt32(time));
        }

        public static String ToMinutesCountDown(float totalTime, float time)
        {
            // Shows the remaining time, e.g. 90 and 30 give 60 seconds, which is "01:00".
            return ToMinutes(Convert.ToInt32(totalTime - time));
        }

        public static String ToSecondsCountDown(float totalTime, float time)
        {
            // e.g. 10 and 3 give 7, which is "07".
            return ToSeconds(Convert.ToInt32(totalTime - time));
        }

        public static String ToMinutes(int time)
        {
            TimeSpan ts = new TimeSpan(0, 0, time);

            // Below ten minutes, the Minutes part gets a leading zero; from ten on, the whole
            // TotalMinutes is used, so hours fold into minutes, e.g. 3725 seconds gives 62:05.
            String minutes = ts.TotalMinutes >= 10 ? (int)ts.TotalMinutes + "" : "0" + ts.Minutes;
            String seconds = ts.Seconds >= 10 ? ts.Seconds + "" : "0" + ts.Seconds;
            return minutes + ":" + seconds;

        }

        public static String ToSeconds(int time)
        {
            // Pads a single digit to two, e.g. 7 gives "07" and 42 stays "42".
            return time >= 10 ? time + "" : "0" + time;
        }

        public static String ToCountDown(Int64 endTime, Int64 now)
        {//剩余时间
            // Both values are in milliseconds; once now reaches endTime the result is all zeros.
            if (now >= endTime)
            {//当前时间大于结束时间, 切换下一天
                return "00:00:00";
            }
            else
            {
                TimeSpan timeSpan = TimeSpan.FromMilliseconds(endTime - now);
                // A day or more shows only days and hours, e.g. 90000000 ms gives 1d 1h.
                if ((int)timeSpan.TotalDays > 0)
                {
                    return string.Format("{0}d {1}h", timeSpan.Days, timeSpan.Hours);
                }

                // Rebuilding from hours, minutes and seconds drops the milliseconds, so ToString
                // gives hh:mm:ss, e.g. 3723500 ms gives 01:02:03.
                timeSpan = new TimeSpan(timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);

                return timeSpan.ToString();
            }
        }
        // 转化为百分比
        public static String ToPercent(float percent)
        {
            // P1 multiplies by 100 and keeps one decimal, e.g. 0.256 gives 25.6 with the current
            // culture's percent sign and spacing.
            return String.Format("{0:P1}", percent);
        }

        // 转化为颜色
        // 20,20,20
        public static Color ToColor(String colorStr)
        {
            try
            {
                // Expects exactly three comma-separated numbers on a 0 to 255 scale, e.g.
                // "20,20,20" sets each channel to 20/255 with full alpha; any other count or a
                // parse error returns white.
                String[] colors = colorStr.Split(new char[] { ',' });
                if (colors.Length == 3)
                {
                    Color color = new Color();
                    color.r = Convert.ToSingle(colors[0]) / 255;
                    color.g = Convert.ToSingle(colors[1]) / 255;
                    color.b = Convert.ToSingle(colors[2]) / 255;
                    color.a = 1;
                    return color;
                }

            }
            catch (Exception)
            {//忽略异常
                return Color.white;
            }
            return Color.white;
        }
        /// <summary>
        /// 时间(h:mm)
        /// </summary>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public static string ToHours(double minutes)
        {
            // Whole hours, then the remaining minutes padded to two digits, e.g. 125.7 gives 2:05.
            return ((int)(minutes / 60)) + ":" + ((int)minutes % 60).ToString("00");
        }

        /// <summary>
        /// 转换成KB
        /// </summary>
        public static string ToKB(long byteCount)
        {
            // One decimal place, e.g. 1536 bytes gives 1.5KB.
            return ((float)byteCount / 1024).ToString("0.0") + "KB";
        }

        /// <summary>
        /// 转换成MB
        /// </summary>
        public static string ToMB(long byteCount)
        {
            return ((float)byteCount / (1024 * 1024)).ToString("0.0") + "MB";
        }

        /// <summary>
        /// 转换成KB或MB
        /// </summary>
        public static string ToSize(long byteCount)
        {
            // 1048576 is 1024*1024, so sizes of one MB and up switch units; 1048575 bytes still
            // shows as 1024.0KB.
            if (byteCount >= 1048576)
            {//MB
                return ToMB(byteCount);
            }
            return ToKB(byteCount);
        }

        /// <summary>
        /// 分割位 1,000,000
        /// </summary>
        public static String AddComma(int value)
        {
            // Goes through decimal to format with group separators, e.g. 1234567 gives 1,234,567
            // in cultures that group with commas.
            return decimal.Parse(value.ToString()).ToString("#,##0");
        }
    }
}
