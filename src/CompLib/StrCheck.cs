using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CompLib
{
    public class StrCheck
    {
        /// <summary>
        /// Half-width digits with an optional leading minus, with or without thousands commas.
        /// </summary>
        public static bool isMoney(string str)
        {
            return Regex.IsMatch(str, @"^-?([0-9]+|[0-9]{1,3}(,[0-9]{3})+)$");
        }

        /// <summary>
        /// Eight half-width digits yyyymmdd that make a real calendar date.
        /// </summary>
        public static bool isDate(string str)
        {
            DateTime date;
            return Regex.IsMatch(str, "^[0-9]{8}$")
                && DateTime.TryParseExact(str, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }
}
