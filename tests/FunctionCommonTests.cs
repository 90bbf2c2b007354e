/*
 * Tests for FunctionCommon's text formatting: ids zero-padded to eight digits, dates as
 * day-month-year joined by dashes without the time, and digits grouped in threes with dots.
 */
using System;
using Communication.Commons.Defines;
using Xunit;

namespace Communication.Tests
{
    public class FunctionCommonTests
    {
        [Fact]
        public void IdAndDateAsText()
        {
            Assert.Equal("00000042", FunctionCommon.IntIdToString(42));
            Assert.Equal("05-03-2026", FunctionCommon.DateTimeToString(new DateTime(2026, 3, 5, 23, 59, 0)));
        }

        [Theory]
        [InlineData("123456", "123.456")]
        [InlineData("1234567", "1.234.567")]
        [InlineData("12345678", "12.345.678")]
        [InlineData("", "")]
        public void ModifyNumberGroupsThousands(string input, string expected)
        {
            string output;
            FunctionCommon.ModifyNumber(input, out output);
            Assert.Equal(expected, output);
        }
    }
}
