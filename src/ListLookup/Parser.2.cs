/*
 * Converts loosely typed values, such as those read from data records, into strings, numbers,
 * booleans, GUIDs and dates, mostly without throwing on bad input. Most converters follow one
 * pattern: null, DBNull.Value and the empty string short-circuit to a default, and anything else
 * is turned into a string with ToString() and parsed inside a try/catch that also falls back to
 * that default. SetRecordValue sits on top of them and picks one converter from a type name,
 * comparing some of the names against strings fetched through LookupString. The date helpers
 * return a DateTimeReturn that pairs the parsed value with an IsValidDateTime flag instead of
 * throwing. Every member is static and no state is kept between calls.
 */
using System;
using System.Linq;
using System.Text;

using System.Globalization;
using System.Text.RegularExpressions;

namespace ListLookup
{
    /// <summary>
    /// Stateless helper class; every method is marked NoInlining, so each call keeps its own stack
    /// frame.
    /// </summary>
    public class Parser
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetDBNull(object valueIn)
        {
            // Only a real null is mapped to DBNull.Value; any other value, including an empty
            // string, is passed back unchanged.
            if (valueIn == null)
            {
                return DBNull.Value;
            }
            else
            {
                return valueIn;
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static String TrimRegexMatches(object c)
        {
            // The "as string" test is true only for an actual empty string, so non-string values
            // go on to ToString().
            if ((c as string) == "")
            {
                return "";
            }
            String o;
            // Collapses each run of whitespace (spaces, tabs, newlines) into one space before
            // trimming, e.g. "  a \t\n b " becomes "a b".
            o = Regex.Replace(c.ToString(), @"\s+", " ");
            return o.Trim();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetStringValue(object valueIn, string defaultValue)
        {
            // The default is returned only for null, DBNull and the exact empty string; a
            // whitespace-only string such as "   " is not caught here and comes back as "" after
            // Trim.
            if (valueIn == null)
            {
                return defaultValue;
            }
            if (valueIn == DBNull.Value)
            {
                return defaultValue;
            }
            if ((valueIn as string) == "")
            {
                return defaultValue;
            }
            else
            {
                return valueIn.ToString().Trim();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToTitleCase(string str)
        {
            // Uses the current culture, so casing rules can differ between machines.
            CultureInfo cu = System.Globalization.CultureInfo.CurrentCulture;
            TextInfo textInfo = cu.TextInfo;

            // Lowering first is needed because TextInfo.ToTitleCase leaves words that are entirely
            // uppercase unchanged; with it, "JOHN SMITH" becomes "John Smith".
            return textInfo.ToTitleCase(str.ToLower());
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String CleanInput(object strIn)
        {
            String valueOut;
            // Null yields "" rather than throwing; otherwise this works like TrimRegexMatches,
            // collapsing whitespace runs to one space and trimming.
            if (strIn == null)
            {
                return "";
            }
            valueOut = Regex.Replace(strIn.ToString(), @"\s+", " ");
            // Return the filtered string.
            return valueOut.Trim();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsNumeric(string value)
        {
            // Null is treated as the empty string, which TryParse rejects, so null gives false.
            if (value == null)
            {
                value = "";
            }
            // NumberStyles.Currency accepts a currency symbol, thousands separators, a decimal
            // point and parentheses for negatives, so in a culture whose symbol is "$" the string
            // "$1,234.50" counts as numeric even though GetDouble, which parses with default
            // styles, returns 0 for it.
            return double.TryParse(value, NumberStyles.Currency, CultureInfo.CurrentCulture, out double result);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetDouble(object valueIn)
        {
            // Null, DBNull and the empty string all yield 0; unparsable text also falls through to
            // 0, so callers cannot tell a real zero from a failed parse.
            if (valueIn == null)
            {
                return 00;
            }
            if (valueIn == DBNull.Value)
            {
                return 00;
            }
            if ((valueIn as string) == "")
            {
                return 00;
            }
            else
            {
                try
                {
                    // TryParse uses the current culture and default float/thousands styles, e.g.
                    // "1,234.5" gives 1234.5 where the group separator is a comma.
                    if (double.TryParse(valueIn.ToString(), out double result))
                    {
                        return result;
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static decimal GetDecimal(object valueIn)
        {
            // Same short-circuits as GetDouble, gathered into one condition.
            if (valueIn == null || valueIn == DBNull.Value || (valueIn as string) == "")
            {
                return 0m;
            }
            else
            {
                try
                {
                    // Dollar signs are stripped before parsing so "$1,234.50" becomes "1,234.50"
                    // and parses to 1234.50 under the current culture; any other text that
                    // decimal.Parse rejects or that overflows is caught and gives 0m.
                    return decimal.Parse(valueIn.ToString().Replace("$", ""));
                }
                catch
                {
                    return 0m;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetStringFromGUID(Guid guidIn)
        {
            // Produces the hyphenated 32-digit form, e.g. "0f8fad5b-d9cb-469f-a165-70867728950e"
            // in lowercase.
            return guidIn.ToString().Replace("{", "").Replace("}", "");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Guid GetGuid(string valueIn)
        {
            // Only the exact empty string is caught here; a null argument reaches Guid.Parse,
            // throws there and is caught, so it also ends as Guid.Empty.
            if (valueIn == "")
            {
                return Guid.Empty;
            }
            else
            {
                try
                {
                    // Guid.Parse accepts several layouts, with or without braces or hyphens;
                    // anything malformed throws and falls back to Guid.Empty.
                    return Guid.Parse(valueIn);
                }
                catch
                {
                    return Guid.Empty;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Guid GetGuid(object valueIn)
        {
            // Overload for untyped values: a Guid passed in is round-tripped through its string
            // form, and any other object is parsed from its ToString() text.
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return Guid.Empty;
            }
            if ((valueIn as string) == "")
            {
                return Guid.Empty;
            }
            else
            {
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String GetString(object valueIn)
        {
            // Returns String.Empty rather than null for missing values, so callers can use the
            // result without a null check.
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return String.Empty;
            }
            if ((valueIn as string) == "")
            {
                return String.Empty;
            }
            return valueIn.ToString().Trim();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetCorrectedString(object valueIn, int charLength)
        {
            string workingString;
            // Missing values and the empty string give String.Empty before any truncation is
            // considered.
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return String.Empty;
            }
            if ((valueIn as string) == "")
            {
                return String.Empty;
            }
            else
            {
                workingString = valueIn.ToString();
            }
            // A charLength of zero or less means no limit; otherwise the text is cut to that many
            // characters.
            if (charLength > 0 && workingString.Length > charLength)
            {
                workingString = workingString.Substring(0, charLength);
            }
            // Trimming happens after the cut, so the result can be shorter than charLength: "
            // abcdef" with a limit of 4 becomes "  ab" and then "ab".
            return workingString.Trim();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object SetRecordValue(object valueIn, string dataTypeIn, int charLength)
        {
            // Missing values come back as a plain null, not DBNull.Value; GetDBNull can convert
            // the result when a DBNull is required.
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return null;
            }

            // The branches are tested in order and the first match wins; some names are literal
            // strings and others are fetched through LookupString, so a type name matching no
            // branch falls through to ToString() at the end.
            if (dataTypeIn == LookupString(2256) || dataTypeIn == LookupString(2278))
            {
                return GetCorrectedString(valueIn, charLength);
            }
            else if (dataTypeIn == "Currency" || dataTypeIn == LookupString(2392))
            {
                return GetDecimal(valueIn);
            }
            else if (dataTypeIn == "Date" || dataTypeIn == LookupString(2320) || dataTypeIn == LookupString(2340))
            {
                // Returns the DateTimeReturn wrapper itself, so this branch hands back that
                // object, not a bare DateTime, and requires the exact MM/dd/yyyy layout.
                return GetDateValueExact(valueIn);
            }
            else if (dataTypeIn == "Memo")
            {
                // Converts to a string first and then truncates and trims in the same way as the
                // string branch.
                return GetCorrectedString(valueIn.ToString(), charLength);
            }
            else if (dataTypeIn == "Error")
            {
                return valueIn.ToString();
            }
            else if (dataTypeIn == LookupString(2442) || dataTypeIn == LookupString(2456))
            {
                // These types are returned as is, with no conversion or trimming.
                return valueIn;
            }
            else if (dataTypeIn == LookupString(2470))
            {
                // Unparsable or out-of-range text becomes 0 through GetIntValue.
                return GetIntValue(valueIn);
            }
            else if (dataTypeIn == "Yes-No")
            {
                return GetBoolValue(valueIn);
            }
            else if (dataTypeIn == LookupString(2410))
            {
                return GetTinyIntValue(valueIn);
            }
            else if (dataTypeIn == "PhoneNumber")
            {
                return valueIn.ToString();
            }
            return valueIn.ToString();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool GetBoolValue(object valueIn)
        {
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return false;
            }
            // Matching is case-insensitive because the text is uppercased first; the length switch
            // then lets each case compare against a single expected word.
            string upperString = valueIn.ToString().ToUpper();
            int stringLength = upperString.Length;
            char firstChar;
            switch (stringLength)
            {
                case 1:
                    {
                        firstChar = upperString[0];
                        // Splitting at 'F' keeps each inner switch small: '0', '1' and 'F' lie at
                        // or below it, 'N', 'T' and 'Y' above it.
                        if (firstChar <= 'F')
                        {
                            switch (firstChar)
                            {
                                case '0':
                                    {
                                        return false;
                                    }

                                case '1':
                                    {
                                        return true;
                                    }

                                case 'F':
                                    {
                                        return false;
                                    }
                            }
                        }
                        else
                        {
                            switch (firstChar)
                            {
                                case 'N':
                                    {
                                        return false;
                                    }

                                case 'T':
                                    {
                                        return true;
                                    }

                                case 'Y':
                                    {
                                        return true;
                                    }
                            }
                        }

                        break;
                    }

                case 2:
                    {
                        if ((upperString == "NO"))
                        {
                            return false;
                        }

                        break;
                    }

                case 3:
                    {
                        if ((upperString == "YES"))
                        {
                            return true;
                        }

                        break;
                    }

                case 4:
                    {
                        if ((upperString == "TRUE"))
                        {
                            return true;
                        }

                        break;
                    }

                case 5:
                    {
                        if ((upperString == "FALSE"))
                        {
                            return false;
                        }

                        break;
                    }
            }
            // Everything not recognised, such as "2", "on" or "maybe", ends here as false; true
            // comes only from "1", "T", "Y", "YES" or "TRUE" in any case.
            return false;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValue(object valueIn)
        {
            DateTimeReturn returnDateTime;
            returnDateTime = new DateTimeReturn();
            // The 1980-01-01 value with IsValidDateTime false is what callers get for every
            // failure, so they should check the flag rather than the date.
            returnDateTime.DateTimeValue = new DateTime(1980, 1, 1);
            returnDateTime.IsValidDateTime = false;
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return returnDateTime;
            }
            if ((valueIn as string) == "")
            {
                return returnDateTime;
            }
            try
            {
                // DateTime.Parse uses the current culture, so "03/04/2020" can mean March 4 or
                // April 3 depending on the machine.
                returnDateTime.DateTimeValue = DateTime.Parse(valueIn.ToString());
            }
            catch
            {
                return returnDateTime;
            }
            // The flag is set only after parsing has succeeded, since the catch returns before
            // reaching here.
            returnDateTime.IsValidDateTime = true;
            return returnDateTime;
        }



        /// <summary>Get Date Value in an exact format: 01/13/1980</summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValueExact(object valueIn)
        {
            // Unlike GetDateValue, the layout is fixed and does not depend on the machine's
            // culture.
            DateTimeReturn returnDateTime;
            returnDateTime = new DateTimeReturn();
            returnDateTime.DateTimeValue = new DateTime(1980, 1, 1);
            returnDateTime.IsValidDateTime = false;
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return returnDateTime;
            }
            if ((valueIn as string) == "")
            {
                return returnDateTime;
            }
            try
            {
                // ParseExact with "MM/dd/yyyy" needs two-digit month and day, so "01/13/1980"
                // parses to January 13, 1980 while "1/13/1980" throws and leaves the 1980-01-01
                // default; the "/" in the format stands for the date separator of the culture
                // fetched through LookupString.
                returnDateTime.DateTimeValue = DateTime.ParseExact(valueIn.ToString(), "MM/dd/yyyy", CultureInfo.GetCultureInfo(LookupString(2592)));
            }
            catch
            {
                return returnDateTime;
            }
            returnDateTime.IsValidDateTime = true;
            return returnDateTime;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValueYear(object valueIn)
        {
            DateTimeReturn returnDateTime;
            int intValue;
            returnDateTime = new DateTimeReturn();
            // Non-numeric, missing or overflowing input all become 0 here, which the next check
            // treats as invalid.
            intValue = GetIntValue(valueIn);
            if (intValue == 0)
            {
                returnDateTime.IsValidDateTime = false;
                return returnDateTime;
            }
            try
            {
                // The DateTime constructor throws for years outside 1 to 9999, e.g. 10000; the
                // catch then returns the wrapper without setting either of its fields, unlike the
                // 1980-01-01 default used by GetDateValue.
                returnDateTime.DateTimeValue = new DateTime(intValue, 1, 1);
            }
            catch (Exception)
            {
                return returnDateTime;
            }
            returnDateTime.IsValidDateTime = true;
            return returnDateTime;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValueMonth(object valueIn)
        {
            DateTimeReturn returnDateTime;
            int intValue;
            returnDateTime = new DateTimeReturn();
            intValue = GetIntValue(valueIn);
            if (intValue == 0)
            {
                returnDateTime.IsValidDateTime = false;
                return returnDateTime;
            }
            try
            {
                // The month is placed in the fixed year 1980, so 7 gives 1980-07-01, and 13 throws
                // and is caught.
                returnDateTime.DateTimeValue = new DateTime(1980, intValue, 1);
            }
            catch (Exception)
            {
                return returnDateTime;
            }
            returnDateTime.IsValidDateTime = true;
            return returnDateTime;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetDateValueDay(object valueIn)
        {
            DateTimeReturn returnDateTime;
            int intValue;
            returnDateTime = new DateTimeReturn();
            intValue = GetIntValue(valueIn);
            if (intValue == 0)
            {
                returnDateTime.IsValidDateTime = false;
                return returnDateTime;
            }
            try
            {
                // The day is placed in January 1980, so 1 to 31 succeed and 32 throws and is
                // caught.
                returnDateTime.DateTimeValue = new DateTime(1980, 1, intValue);
            }
            catch (Exception)
            {
                return returnDateTime;
            }
            returnDateTime.IsValidDateTime = true;
            return returnDateTime;
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTimeReturn GetTimeValueExact(object valueIn)
        {
            DateTimeReturn returnDateTime;
            returnDateTime = new DateTimeReturn();
            returnDateTime.DateTimeValue = new DateTime(1980, 1, 1);
            returnDateTime.IsValidDateTime = false;
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return returnDateTime;
            }
            if ((valueIn as string) == "")
            {
                return returnDateTime;
            }

            try
            {
                // Uppercasing lets lowercase markers such as "2:30 pm" parse; a time-only string
                // gets today's date from DateTime.Parse, so only the time part of the result is
                // meaningful.
                var getTime = DateTime.Parse(valueIn.ToString().ToUpper());
                returnDateTime.DateTimeValue = getTime;
                returnDateTime.IsValidDateTime = true;
                return returnDateTime;
            }
            catch
            {
                return returnDateTime;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetIntValue(object valueIn)
        {
            // Convenience overload that fixes the fallback at 0.
            return GetIntValue(valueIn, 0); //* zero is the default;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetIntValue(object valueIn, int intDefaultValue)
        {
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return intDefaultValue;
            }
            if ((valueIn as string) == "")
            {
                return intDefaultValue;
            }
            else
            {
                try
                {
                    // int.Parse with the current culture allows surrounding whitespace and a sign
                    // but no decimal point, so "12.0" fails; overflow such as "3000000000" is also
                    // caught and gives the default.
                    return int.Parse(valueIn.ToString());
                }
                catch
                {
                    return intDefaultValue;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static short GetTinyIntValue(object valueIn)
        {
            if (valueIn == null || valueIn == DBNull.Value)
            {
                return 0;
            }
            if ((valueIn as string) == "")
            {
                return 0;
            }
            else
            {
                try
                {
                    short returnShortValue;
                    // short.Parse covers only -32768 to 32767, so "40000" overflows and is caught,
                    // returning 0.
                    returnShortValue = short.Parse(valueIn.ToString());
                    return returnShortValue;
                }
                catch
                {
                    return 0;
                }
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetRawPhoneNumber(string valueIn)
        {
            var sb = new StringBuilder();

            // Keeps only the digit characters, e.g. "(555) 123-4567" becomes "5551234567";
            // char.IsDigit also accepts decimal digits from other Unicode scripts.
            for (int i = 0; i < valueIn.Length; i++)
            {
                if (char.IsDigit(valueIn[i]))
                {
                    sb.Append(valueIn[i]);
                }
            }
            return sb.ToString();

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Base64Encode(string plainText)
        {
            // Encodes the text as UTF-8 before Base64, so "hi" becomes "aGk=".
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Base64Decode(string base64EncodedData)
        {
            // Convert.FromBase64String throws a FormatException on text that is not valid Base64;
            // this method does not catch it.
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string LookupString(int key)
        {
            // Fetches the text stored under the numeric key from ResourceProvider.KeyTable and
            // casts it to string; the results serve as type names in SetRecordValue and as a
            // culture name in GetDateValueExact.
            return (string)ResourceProvider.KeyTable.YKQEsu4FIv(key);
        }
    }
}
