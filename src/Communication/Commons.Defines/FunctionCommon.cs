/*
 * Static text helpers that zero-pad an integer id to eight characters, format dates with
 * Constants.DateFormat, and put dot separators between groups of three digits.
 */
using System;

namespace Communication.Commons.Defines
{
    public static class FunctionCommon
    {
        /// <summary>
        /// Prepends as many zeros as the id's text is short of eight, e.g. 42 gives "00000042";
        /// text longer than eight characters makes the Substring length negative and throws.
        /// </summary>
        public static string IntIdToString(int id)
        {
            string s = "00000000";
            string temp = id.ToString();
            return s.Substring(0, s.Length - temp.Length) + temp;
        }
        public static string DateTimeToString(DateTime date)
        {
            return date.ToString(Constants.DateFormat);
        }
        /// <summary>
        /// Builds the result from the right in groups of three: "1234567" gives ".567", then
        /// ".234.567", then "1.234.567"; for "123456" the leftover length is 0, so the leading dot
        /// is cut to give "123.456".
        /// </summary>
        public static void ModifyNumber(string inPut, out string outPut)
        {
            outPut = "";
            try
            {
                // Empty input returns with outPut still empty; a null input throws inside the try,
                // and the empty catch also leaves outPut empty.
                if (inPut == "")
                {
                    inPut = "0";
                    return;
                }
                int length = inPut.Length;
                while (length >= 3)
                {
                    outPut = "." + inPut.Substring(length - 3, 3) + outPut;
                    length -= 3;
                }
                if (length < 3)
                {
                    if (length == 2)
                    {
                        outPut = inPut.Substring(0, 2) + outPut;
                    }
                    else if (length == 1)
                    {
                        outPut = inPut.Substring(0, 1) + outPut;
                    }
                    else
                    {
                        outPut = outPut.Substring(1, outPut.Length - 1);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
