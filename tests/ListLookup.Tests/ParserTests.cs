/*
 * Pins Parser's static conversions of text and boxed values into decimals, ints, shorts, dates,
 * times, Guids, bools and strings. It also covers the defaults each method falls back to when text
 * can't be read. The date cases fix an exact month/day/year form, and the SetRecordValue cases fix
 * its switch on type names. Dates come back as DateTimeReturn, whose IsValidDateTime says whether
 * the text was read and whose DateTimeValue holds the result. The tests share no state and only
 * assert return values.
 */
using System;
using Xunit;

namespace ListLookup.Tests
{
    public class ParserTests
    {
        [Fact]
        public void ConvertsNumbersDatesTimesGuidsStringsAndBase64()
        {
            // The dollar sign is accepted and dropped: "$12.50" gives 12.5.
            Assert.Equal(12.5m, Parser.GetDecimal("$12.50"));
            Assert.Equal(42, Parser.GetIntValue("42"));
            Assert.Equal(new DateTime(2021, 3, 7), Parser.GetDateValueExact("3/7/2021").DateTimeValue);
            // Only the time of day is checked; the date part of the result is left unasserted.
            Assert.Equal(new TimeSpan(14, 30, 0), Parser.GetTimeValueExact("2:30 PM").DateTimeValue.TimeOfDay);
            Guid guid = Guid.NewGuid();
            Assert.Equal(guid, Parser.GetGuid(Parser.GetStringFromGUID(guid)));
            // Both ends are trimmed while the inner space stays.
            Assert.Equal("a b", Parser.GetString("  a b "));
            // The round trip through Base64 must carry ü and ß back unchanged.
            Assert.Equal("Grüße", Parser.Base64Decode(Parser.Base64Encode("Grüße")));
            // With "TINYINT" the result is a boxed short, so it is compared with (short)7, not the
            // int 7.
            Assert.Equal((short)7, Parser.SetRecordValue("7", "TINYINT", 0));
        }

        [Fact]
        public void BoxedValuesAreReadAsTheirText()
        {
            Guid guid = Guid.NewGuid();
            Assert.Equal(guid, Parser.GetGuid((object)guid));
            Assert.Equal(2.5, Parser.GetDouble(2.5));
            Assert.Equal(12.5m, Parser.GetDecimal(12.5m));
            Assert.Equal(42, Parser.GetIntValue(42));
            Assert.Equal((short)7, Parser.SetRecordValue((short)7, "TINYINT", 0));
            Assert.Equal("42", Parser.GetString(42));
            Assert.Equal("7", Parser.GetStringValue(7, "d"));
            // The number's text "12345" is cut to its first three characters.
            Assert.Equal("123", Parser.GetCorrectedString(12345, 3));
            Assert.True(Parser.GetDateValue(new DateTime(2021, 3, 7)).IsValidDateTime);
            Assert.False(((DateTimeReturn)Parser.SetRecordValue(new DateTime(2021, 3, 7), "DATE", 0)).IsValidDateTime);
            Assert.True(Parser.GetTimeValueExact(new DateTime(2021, 3, 7, 9, 30, 0)).IsValidDateTime);
        }

        [Fact]
        public void NumbersFallBackToTheirDefaults()
        {
            // A thousands value without a separator still reads: 1234.50.
            Assert.Equal(1234.5m, Parser.GetDecimal("$1234.50"));
            Assert.Equal(0m, Parser.GetDecimal("twelve"));
            // "3.0" is not an integer, so the default 0 comes back rather than 3.
            Assert.Equal(0, Parser.GetIntValue("3.0"));
            // The second argument is the fallback for unreadable text, and also for empty text.
            Assert.Equal(5, Parser.GetIntValue("x", 5));
            Assert.Equal(5, Parser.GetIntValue("", 5));
            Assert.Equal((short)12, Parser.GetTinyIntValue("12"));
            // 40000 is above short's maximum of 32767, so it falls back to 0.
            Assert.Equal((short)0, Parser.GetTinyIntValue("40000"));
            Assert.Equal((short)0, Parser.GetTinyIntValue("abc"));
        }

        [Fact]
        public void ExactDateTakesOnlyMonthDayYear()
        {
            Assert.True(Parser.GetDateValueExact("12/31/1999").IsValidDateTime);
            DateTimeReturn dayFirst = Parser.GetDateValueExact("31/12/1999");
            Assert.False(dayFirst.IsValidDateTime);
            // A failed date still carries 1 January 1980 as its value, not DateTime.MinValue.
            Assert.Equal(new DateTime(1980, 1, 1), dayFirst.DateTimeValue);
            // The year-first form and a trailing time are both refused, so only bare
            // month/day/year passes.
            Assert.False(Parser.GetDateValueExact("2021-03-07").IsValidDateTime);
            Assert.False(Parser.GetDateValueExact("3/7/2021 10:00").IsValidDateTime);
        }

        [Fact]
        public void MonthDayAndYearKeepToTheirRanges()
        {
            Assert.Equal(12, Parser.GetDateValueMonth("12").DateTimeValue.Month);
            // Months outside 1 to 12 are invalid, whether 13 or 0.
            Assert.False(Parser.GetDateValueMonth("13").IsValidDateTime);
            Assert.False(Parser.GetDateValueMonth("0").IsValidDateTime);
            Assert.Equal(31, Parser.GetDateValueDay("31").DateTimeValue.Day);
            Assert.False(Parser.GetDateValueDay("32").IsValidDateTime);
            Assert.Equal(9999, Parser.GetDateValueYear("9999").DateTimeValue.Year);
            // 9999 is DateTime's largest year, so 10000 is refused.
            Assert.False(Parser.GetDateValueYear("10000").IsValidDateTime);
            Assert.False(Parser.GetDateValueYear("soon").IsValidDateTime);
        }

        [Fact]
        public void TimesTakeLowerCaseAmPm()
        {
            Assert.Equal(new TimeSpan(21, 5, 0), Parser.GetTimeValueExact("9:05 pm").DateTimeValue.TimeOfDay);
            // "12:15 am" is a quarter past midnight, 00:15, not 12:15.
            Assert.Equal(new TimeSpan(0, 15, 0), Parser.GetTimeValueExact("12:15 am").DateTimeValue.TimeOfDay);
            Assert.False(Parser.GetTimeValueExact("teatime").IsValidDateTime);
            Assert.False(Parser.GetTimeValueExact("").IsValidDateTime);
        }

        [Fact]
        public void BoolValueKnowsItsWordsInAnyCase()
        {
            Assert.True(Parser.GetBoolValue("y"));
            Assert.True(Parser.GetBoolValue("True"));
            Assert.True(Parser.GetBoolValue(1));
            // A word that only starts with t is not read as true.
            Assert.False(Parser.GetBoolValue("t-rex"));
            Assert.False(Parser.GetBoolValue("N"));
            // DBNull reads as false rather than failing.
            Assert.False(Parser.GetBoolValue(DBNull.Value));
        }

        [Fact]
        public void SetRecordValueConvertsByItsLiteralTypeNames()
        {
            // "DATE" returns a boxed DateTimeReturn, hence the cast.
            DateTimeReturn date = (DateTimeReturn)Parser.SetRecordValue("3/7/2021", "DATE", 0);
            Assert.Equal(new DateTime(2021, 3, 7), date.DateTimeValue);
            Assert.True(((DateTimeReturn)Parser.SetRecordValue("3/7/2021", "DATETIME", 0)).IsValidDateTime);
            // An out-of-range TINYINT falls back to 0, as GetTinyIntValue does.
            Assert.Equal((short)0, Parser.SetRecordValue("99999", "TINYINT", 0));
            // A type name that is not listed gives the value's text: 12 becomes "12".
            Assert.Equal("12", Parser.SetRecordValue(12, "OTHER", 0));
            // DBNull gives null whatever the type name.
            Assert.Null(Parser.SetRecordValue(DBNull.Value, "DATE", 0));
        }

        [Fact]
        public void CorrectedStringCutsThenTrims()
        {
            // "  abcdef" is cut to five characters, "  abc", and then trimmed to "abc"; trimming
            // first would give "abcde".
            Assert.Equal("abc", Parser.GetCorrectedString("  abcdef", 5));
            // The cut to four characters gives "ab  ", which trims to "ab".
            Assert.Equal("ab", Parser.GetCorrectedString("ab   cd", 4));
            // A length of 0 cuts nothing, so only the trim applies.
            Assert.Equal("abcdef", Parser.GetCorrectedString(" abcdef ", 0));
        }
    }
}
