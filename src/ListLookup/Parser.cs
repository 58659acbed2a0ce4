using System;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Windows.Forms;
using Act.Shared.Collections;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ListLookup
{
    public class Parser
    {

        /// <summary>
        /// Get DBNull.Value if valueIn is null.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>DBNull.Value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetDBNull(object valueIn)
        {
            // DBNull.Value stands in for null when the value goes to the data layer; any other
            // value is passed back unchanged.
            if (valueIn == null) return DBNull.Value;
            return valueIn;
        }

        /// <summary>
        /// Removes the matched characters from a string dataSource type. Trims the string dataSource as well.
        /// </summary>
        /// <param name="strIn"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CollapseWhitespace(object strIn)
        {
            if ((strIn as string) == "") return "";
            // Every digit and hyphen is removed anywhere in the text, for example "A-1 B2 "
            // becomes "A B", and then the outer whitespace is trimmed.
            return Regex.Replace(strIn.ToString(), @"[\d-]", string.Empty).Trim();
        }
        /// <summary>
        /// Converts a string dataSource type to a string.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <param name="defaultValue"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringValue(object valueIn, string defaultValue)
        {
            // Only the "when" guards decide the branch; the constant being switched on is never
            // compared.
            switch (3)
            {
                // Null and DBNull are tested first; a value that is no string never equals "", so
                // it goes on to be trimmed as text.
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return defaultValue;
                default:
                    return valueIn.ToString().Trim();
            }
        }
        /// <summary>
        /// Converts a string into title case.
        /// </summary>
        /// <param name="str"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToTitleCase(string str)
        {
            // Lower-casing first is needed because ToTitleCase leaves words that are all upper
            // case unchanged; for example "JOHN SMITH" becomes "John Smith".
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(str.ToLower());
        }
        /// <summary>
        /// Strips all punctuation, special characters and spaces from a string dataSource type. Trims the string dataSource as well.
        /// </summary>
        /// <param name="strIn"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CleanInput(object strIn)
        {
            if (strIn == null) return "";

            // Spaces and all non-ASCII letters are removed too, so the Trim has nothing left to
            // remove.
            return Regex.Replace(strIn.ToString(), @"[^0-9a-zA-Z]+", string.Empty).Trim();
        }
        /// <summary>
        /// Determines if a string is in a numeric format.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>System.Boolean</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNumeric(string value)
        {
            // Null becomes an empty string so the result is false instead of an exception.
            if (value == null) value = "";

            // NumberStyles.Currency accepts the culture's currency symbol, thousands separators
            // and parentheses for negatives, so "($1,234.50)" counts as numeric.
            return double.TryParse(value, NumberStyles.Currency, CultureInfo.CurrentCulture, out double _);
        }
        /// <summary>
        /// Converts a dataSource dataSource to a double.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>System.Double</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetDouble(object valueIn)
        {
            switch (0)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return 0;
                default:
                    try
                    {
                        // The current culture decides the decimal separator, so "1.5" may parse as
                        // 1.5 or fail and return 0, depending on the machine.
                        return double.Parse(valueIn.ToString());
                    }
                    catch
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to a decimal.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>System.Decimal</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal GetDecimal(object valueIn)
        {
            switch (1)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return 0;
                default:
                    try
                    {
                        // Only the "$" sign is stripped; thousands separators and other currency
                        // symbols go to decimal.Parse under the current culture, and any failure
                        // gives 0.
                        return decimal.Parse(valueIn.ToString().Replace("$", ""));
                    }
                    catch
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Converts a System.Guid dataSource type to a string. Strips the leading and trailing {} chars also, making it a cleaner returned dataSource.
        /// </summary>
        /// <param name="guidIn"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringFromGUID(Guid guidIn)
        {
           // Guid.ToString() with no format argument gives the "D" form, so the braces are
           // normally absent already.
           return guidIn.ToString().Replace("{", "").Replace("}", ""); 
        }
        /// <summary>
        /// Converts a string to a generic guid type. Exceptions are caught, and System.Guid.Empty is returned.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>System.Guid</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Guid GetGuid(string valueIn)
        {
            // An empty string short-cuts to Guid.Empty; null goes to Guid.Parse, which throws, and
            // the catch then returns Guid.Empty.
            if (valueIn == "") return Guid.Empty;

            try
            {
                return Guid.Parse(valueIn);
            }
            catch
            {
                return Guid.Empty;
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to a generic guid.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>System.Guid</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Guid GetGuid(object valueIn)
        {
            switch (1)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return Guid.Empty;
                default:
                    try
                    {
                        return Guid.Parse(valueIn.ToString());
                    }
                    catch
                    {
                        return Guid.Empty;
                    }
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to a trimmed string.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(object valueIn)
        {
            switch (1)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return string.Empty;
                default:
                    return valueIn.ToString().Trim();
            }
        }
        /// <summary>
        /// Converts a string dataSource type to a string.
        /// Also NOTE - does a CHECK to see if it is longer than charLength. If so, truncates it to that charLength.
        /// *NOTE - can set to 0 to have no check.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <param name="charLength"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCorrectedString(object valueIn, int charLength)
        {
            switch (0)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return string.Empty;
                default:
                    string tmpStr = valueIn.ToString();

                    // A charLength of 0 or less turns off truncation.
                    if (charLength > 0)
                    {
                        if (tmpStr.Length > charLength)
                        {
                            // Truncation happens before trimming, so leading spaces use up part of
                            // the allowed length and the result can be shorter than charLength;
                            // for example "  abcdef" with a length of 5 gives "abc".
                            tmpStr = tmpStr.Substring(0, charLength);
                        }
                    }

                    // Trimming comes after the cut, so trailing spaces brought in by the cut are
                    // removed as well.
                    return tmpStr.Trim();
            }            
        }


        /// <summary>
        /// Based on the appropriate type, uses specific Parser routine to return the correct value. Returns null if valueIn is null or DBNull.Value.
        /// Unknown types return the value as a string.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <param name="dataTypeIn"></param>
        /// <param name="charLength"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object SetRecordValue(object valueIn, string dataTypeIn, int charLength)
        {
            // Both null and DBNull give null here, so callers see one missing-value marker, unlike
            // the typed helpers below, which fall back to 0, empty or false.
            if (valueIn == null || valueIn == DBNull.Value) return null;

            switch (dataTypeIn)
            {
                case var _ when dataTypeIn == GetResourceString(2256):
                case var _ when dataTypeIn == GetResourceString(2278):
                    return GetCorrectedString(valueIn, charLength);
                case var _ when dataTypeIn == GetResourceString(2300):
                    return GetDecimal(valueIn);
                // Case guards are tried in order, so a type name matching both a literal and a
                // resource string goes to whichever case comes first.
                case "DATETIME":
                case var _ when dataTypeIn == GetResourceString(2340):
                case "DATE":
                    return GetDateValueExact(valueIn);
                case var _ when dataTypeIn == GetResourceString(2380):
                    return GetCorrectedString(valueIn.ToString(), charLength);
                case var _ when dataTypeIn == GetResourceString(2392):
                    return GetDecimal(valueIn);
                case "TINYINT":
                    return GetTinyIntValue(valueIn);
                case var _ when dataTypeIn == GetResourceString(2428):
                    return valueIn.ToString();
                case var _ when dataTypeIn == GetResourceString(2442):
                case var _ when dataTypeIn == GetResourceString(2456):
                    return valueIn;
                case var _ when dataTypeIn == GetResourceString(2470):
                    return GetIntValue(valueIn);
                case var _ when dataTypeIn == GetResourceString(2486):
                    return GetBoolValue(valueIn);
                case var _ when dataTypeIn == GetResourceString(2502):
                    return valueIn.ToString();
                default:
                    return valueIn.ToString();
            }
        }

        /// <summary>
        /// Converts a dataSource dataSource to a bool.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>System.Boolean</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetBoolValue(object valueIn)
        {
            if (valueIn == null || valueIn == DBNull.Value) return false;

            // Matching is done on upper-cased text, so "yes"-style inputs such as "y" or "t" are
            // recognised whatever their case.
            string temp = valueIn.ToString().ToUpper();

            switch (temp)
            {
                case "FALSE":
                case var _ when temp == GetResourceString(2542):
                case "F":
                case "N":
                case "0":
                    return false;
                case "TRUE":
                case var _ when temp == GetResourceString(2562):
                case "T":
                case "Y":
                case "1":
                    return true;
                // Anything that is not recognised counts as false, the same as an explicit false
                // value.
                default:
                    return false;
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to a DateWithValidity object.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>DateTimeReturn</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValue(object valueIn)
        {
            var tmpReturn = new DateTimeReturn();
            // Callers should check IsValidDateTime rather than the value, since 1980-01-01 is also
            // the fallback on failure.
            tmpReturn.DateTimeValue = new DateTime(1980, 1, 1);
            tmpReturn.IsValidDateTime = false;

            switch (valueIn)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return tmpReturn;
                default:
                    try
                    {
                        // This parse uses the current culture and accepts a time part, so the same
                        // text can give a different date on machines with other regional settings.
                        tmpReturn.DateTimeValue = DateTime.Parse(valueIn.ToString());
                        tmpReturn.IsValidDateTime = true;
                        return tmpReturn;
                    }
                    catch 
                    {
                        return tmpReturn;
                    }
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to a DateWithValidity object. Makes use of the "EXACT" type - if dataSource is not in the right format, it will mark IsValidDateTime false.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>DateTimeReturn</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValueExact(object valueIn)
        {
            var tmpReturn = new DateTimeReturn();
            tmpReturn.DateTimeValue = new DateTime(1980, 1, 1);
            tmpReturn.IsValidDateTime = false;

            switch (valueIn)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return tmpReturn;
                default:
                    try
                    {
                        // The "d" short-date pattern under en-US means month/day/year, for example
                        // "3/7/2021" gives March 7; text with a time part, or in day-first order,
                        // fails and leaves the 1980-01-01 fallback.
                        tmpReturn.DateTimeValue = DateTime.ParseExact(valueIn.ToString(), "d", CultureInfo.GetCultureInfo("en-US"));
                        tmpReturn.IsValidDateTime = true;
                        return tmpReturn;
                    }
                    catch
                    {
                        return tmpReturn;
                    }
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to a DateWithValidity object. Sets the year manually, and makes the month and day January 1st.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>DateTimeReturn</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValueYear(object valueIn)
        {
            var tmpReturn = new DateTimeReturn();
            int tmpYear = Parser.GetIntValue(valueIn);

            // A year of 0 covers both an empty value and unparsable text, because GetIntValue
            // returns 0 for either.
            if (tmpYear == 0)
            {
                // DateTimeValue is left at its default here, not 1980-01-01 as in the other date
                // helpers.
                tmpReturn.IsValidDateTime = false;
                return tmpReturn;
            }

            try
            {
                // Years outside 1 to 9999 throw here and return with IsValidDateTime still false.
                tmpReturn.DateTimeValue = new DateTime(tmpYear, 1, 1);
                tmpReturn.IsValidDateTime = true;
                return tmpReturn;
            }
            catch (Exception)
            {
                return tmpReturn;
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to a DateWithValidity object. Sets the month manually, and makes the year 1980 and the day the 1st.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>DateTimeReturn</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValueMonth(object valueIn)
        {
            var tmpReturn = new DateTimeReturn();
            int tmpMonth = Parser.GetIntValue(valueIn);

            if (tmpMonth == 0)
            {
                tmpReturn.IsValidDateTime = false;
                return tmpReturn;
            }

            try
            {
                // Months outside 1 to 12 throw and come back as invalid.
                tmpReturn.DateTimeValue = new DateTime(1980, tmpMonth, 1);
                tmpReturn.IsValidDateTime = true;
                return tmpReturn;
            }
            catch (Exception)
            {
                return tmpReturn;
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to a DateWithValidity object. Sets the day manually, and makes the year 1980 and the month January.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>DateTimeReturn</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValueDay(object valueIn)
        {
            var tmpReturn = new DateTimeReturn();
            int tmpDay = Parser.GetIntValue(valueIn);

            if (tmpDay == 0)
            {
                tmpReturn.IsValidDateTime = false;
                return tmpReturn;
            }

            try
            {
                // January has 31 days, so only 1 to 31 give a valid result; 32 throws and comes
                // back as invalid.
                tmpReturn.DateTimeValue = new DateTime(1980, 1, tmpDay);
                tmpReturn.IsValidDateTime = true;
                return tmpReturn;
            }
            catch (Exception)
            {
                return tmpReturn;
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to a DateWithValidity object. Marks IsValidDateTime false if dataSource is empty or cannot be parsed.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>DateTimeReturn</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetTimeValueExact(object valueIn)
        {
            var tmpReturn = new DateTimeReturn();
            tmpReturn.DateTimeValue = new DateTime(1980, 1, 1);
            tmpReturn.IsValidDateTime = false;
    
            switch (valueIn)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return tmpReturn;
                default:
                    try
                    {
                        // Upper-casing lets lower-case "am"/"pm" suffixes parse the same as
                        // "AM"/"PM".
                        DateTime tmpDateTime = DateTime.Parse(valueIn.ToString().ToUpper());
                        tmpReturn.DateTimeValue = tmpDateTime;
                        tmpReturn.IsValidDateTime = true;

                        return tmpReturn;
                    }
                    catch
                    {
                        return tmpReturn;
                    }
            }
        }
        /// <summary>
        /// Converts a dataSource dataSource to an int.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>System.Int32</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetIntValue(object valueIn)
        {
            return GetIntValue(valueIn, 0);
        }
        /// <summary>
        /// Converts a dataSource dataSource to an int.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <param name="intDefaultValue"></param>
        /// <returns>System.Int32</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetIntValue(object valueIn, int intDefaultValue)
        {
            switch (0)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return intDefaultValue;
                default:
                    try
                    {
                        // Decimal text such as "3.0" fails int.Parse and gives the default rather
                        // than a rounded number.
                        return int.Parse(valueIn.ToString());
                    }
                    catch
                    {

                        return intDefaultValue;
                    }
            }
        }

        /// <summary>
        /// Converts a dataSource dataSource to a short.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>System.Int16</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short GetTinyIntValue(object valueIn)
        {
            switch (0)
            {
                case var _ when valueIn == null:
                case var _ when valueIn == DBNull.Value:
                case var _ when (valueIn as string) == "":
                    return 0;
                default:
                    try
                    {
                        // A value outside the Int16 range, for example "40000", throws and gives
                        // 0.
                        return short.Parse(valueIn.ToString());
                    }
                    catch
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Converts a string of phone numbers into a string of numbers - removes all parens, dashes, etc.
        /// </summary>
        /// <param name="valueIn"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRawPhoneNumber(string valueIn)
        {
            var tmpValue = valueIn;
            var sbReturn = new StringBuilder();

            // Only characters that char.IsDigit accepts are kept, for example "(555) 123-4567 x8"
            // becomes "55512345678", so extension digits are kept too.
            for (int i = 0; i < tmpValue.Length; i++)
            {
                char c = tmpValue[i];
                if (char.IsDigit(c))
                    sbReturn.Append(c);
            }

            return sbReturn.ToString();
        }

        /// <summary>
        /// Encodes a string dataSource into its base 64 equivalent.
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Base64Encode(string plainText)
        {
            // UTF-8 is used on both sides, so Base64Decode only reverses this encoding for UTF-8
            // text.
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }
        /// <summary>
        /// Decodes a base 64 encoded dataSource to a string type.
        /// </summary>
        /// <param name="base64EncodedData"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Base64Decode(string base64EncodedData)
        {
            // Text that is not valid Base64 makes FromBase64String throw a FormatException to the
            // caller.
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Gets a string from the program's string table.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>System.String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString(int id)
        {
            // The id is looked up in the program's localized string table, so the type and flag
            // names compared against above come from there.
            return (string)StringTable.LocalizedStrings.RUik9c6kSm(id);
        }
    }
}
