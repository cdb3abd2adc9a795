/*
 * Describes how one attribute value is typed and reformatted for display. ParseType sets Type from
 * a text name, and ParseValue then turns a raw string into display text using InputFormat and
 * OutputFormat. Date and time values are reparsed with the input pattern and written with the
 * output pattern. Numbers go through AttrsConverter and then GetNumberOutput, and anything else
 * passes through unchanged. Type, InputFormat and OutputFormat must be set before ParseValue is
 * called.
 */
using System;

namespace Interfaces
{
    public enum AttrType
    {
        String,
        Number,
        DateTime,
        Date,
        Time
    }

    public class AttrOptions
    {
        public int Index { get; set; }

        public string Caption { get; set; }

        public string InputFormat { get; set; }

        public string OutputFormat { get; set; }

        public AttrType Type { get; set; }

        public void ParseType(string inputString)
        {
            // Trimming and lowercasing makes " Number " and "NUMBER" match. A null argument throws
            // here, and any unrecognised name falls to String.
            inputString = inputString.Trim().ToLower();
            switch (inputString)
            {
                case "number":
                    Type = AttrType.Number;
                    break;
                case "datetime":
                    Type = AttrType.DateTime;
                    break;
                case "date":
                    Type = AttrType.Date;
                    break;
                case "time":
                    Type = AttrType.Time;
                    break;
                default:
                    Type = AttrType.String;
                    break;
            }
        }

        public string ParseValue(string inputString)
        {
            try
            {
                switch (Type)
                {
                    case AttrType.DateTime:
                    case AttrType.Date:
                    case AttrType.Time:
                        // An exact parse with a null provider uses the current culture. A value
                        // that does not match InputFormat throws FormatException, which is logged
                        // below.
                        return DateTime.ParseExact(inputString, InputFormat, null).ToString(OutputFormat);
                    case AttrType.Number:
                        var number = AttrsConverter.GetSizeByAttr(inputString);
                        return GetNumberOutput(number);
                    default:
                        return inputString;
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the input and type attached, then rethrown so callers
                // still see the original exception.
                Common.Log.Exception(new Exception(
                    string.Format("Input='{0}' Type='{1}'", inputString, Type), ex), false);
                throw;
            }
        }

        /// <summary>
        /// OutputFormat is a numeric code here. Codes 8 and 16 are special cases, 32 to 38 scale to
        /// KB, 64 to 70 to MB and 128 to 134 to GB, and the offset above each base gives the number
        /// of decimal places.
        /// </summary>
        private string GetNumberOutput(float number)
        {
            var koef = 1.0;
            // A non-numeric OutputFormat throws here, and the exception surfaces through the catch
            // in ParseValue.
            var outputFormat = int.Parse(OutputFormat);
            
            if (outputFormat == 8)
                return AttrsConverter.GetSizeMessage((long)number);

            if (outputFormat == 16)
                return string.Format("{0:N0} B", number);
            var suffix = "";
            var suffixName = "";
            var index = 32;
            if (index <= outputFormat && outputFormat < index + 7)
            {
                koef = 1.0 / 1024;
                suffixName = "KB";
                // For example, code 34 gives suffix "00" and the format "{0:0.00} KB", so 1536
                // becomes "1.50 KB".
                suffix = suffix.PadRight(outputFormat - index, '0');
            }
            index = 64;
            if (index <= outputFormat && outputFormat < index + 7)
            {
                koef = 1.0 / 1024 / 1024;
                suffixName = "MB";
                suffix = suffix.PadRight(outputFormat - index, '0');
            }
            index = 128;
            if (index <= outputFormat && outputFormat < index + 7)
            {
                koef = 1.0 / 1024 / 1024 / 1024;
                suffixName = "GB";
                suffix = suffix.PadRight(outputFormat - index, '0');
            }
            // When no range matched, suffix and suffixName stay empty, so the value is printed
            // unscaled with no fractional digits, followed by a space.
            return string.Format("{0:0." + suffix + "} {1}", number * koef, suffixName);
        }
    }
}
