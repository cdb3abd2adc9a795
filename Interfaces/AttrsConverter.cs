/*
 * Turns attribute strings of tree items into numbers and times. Sizes with an optional unit word
 * become byte counts, and time or date text becomes DateTime values. A folder's size total
 * recurses over its files and subfolders, and each file adds the value parsed from its attribute
 * at the given index. Attribute lookups cast the collection to a string array. They return 0 or
 * false when the collection is null or the index is past its end. Number and date parsing follows
 * the current culture's settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Interfaces.Structure;

namespace Interfaces
{
	public class AttrsConverter
	{
		#region Size

		public static string GetSizeMessage(long size)
		{
			string res = string.Format(NumberFormatInfo.CurrentInfo, "{0:N0} B", size);
			// Thresholds are decimal while the divisors are powers of 1024, and the exact count
			// stays in parentheses. For example, 1,500,000,000 bytes is above the GB threshold and
			// is shown as 1.40 GB, since 1.5e9 / 1073741824 ≈ 1.397.
			if (size > 1000 * 1000 * 1000) return string.Format(NumberFormatInfo.CurrentInfo, "{0:0.00} GB ({1})", (size / 1024.0) / 1024.0 / 1024.0, res);
			else if (size > 1000 * 1000) return string.Format("{0:0.00} MB ({1})", (size / 1024.0) / 1024.0, res);
			else if (size > 1000) return string.Format("{0:0.00} KB ({1})", (size / 1024.0), res);
			else return res;
		}

		/// <summary>
		/// Рассчитывает размер всех файлов, находящихся в указанной папке
		/// </summary>
		/// <param name="attrIndex">Индекс атрибута</param>
		public static Int64 CalcSize(Folder folder, Int32 attrIndex)
		{
			Int64 size = 0;
			// The sum recurses, so nested folders contribute all their files at any depth.
			foreach (var file in folder.Files) size += CalcSize(file, attrIndex);
			foreach (var subFolder in folder.Folders) size += CalcSize(subFolder, attrIndex);
			return size;
		}

		public static Int64 CalcSize(IStructObject structObject, Int32 attrIndex)
		{
			// Any object that is not an XFile is treated as a Folder.
			if (structObject is XFile) return CalcSize((XFile)structObject, attrIndex);
			else return CalcSize((Folder)structObject, attrIndex);
		}

		/// <summary>
		/// Рассчитывает размер указанного файла
		/// </summary>
		/// <param name="attrIndex">Индекс атрибута</param>
		public static Int64 CalcSize(XFile file, Int32 attrIndex)
		{
			return GetSizeByAttrs(file.Attributes, attrIndex);
		}
		/// <param name="attrIndex">Индекс атрибута</param>
		public static Int64 GetSizeByAttrs(ICollection<String> attrs, Int32 attrIndex)
		{
			if (attrs == null) return 0;
			// An index past the end counts as size 0. The cast below requires the collection to
			// actually be a string array.
			if (attrs.Count <= attrIndex) return 0;
			String s = ((String[])attrs)[attrIndex];
			return GetSizeByAttr(s);
		}
		/// <summary>
		/// Ищет в строке float числа и кейворды
		/// </summary>
		public static Single TryGetFloat(IEnumerable<char> attr)
		{
			// f collects the leading run of numeric characters. From the first other character on,
			// everything, including later digits, goes to k as the unit word. For example, "1,5
			// MB" gives f = "1,5" and k = " MB".
			String f = "";
			String k = "";
			Boolean nStringStarted = false;
			foreach (char ch in attr)
			{
				if ((Char.IsNumber(ch) || ch == ',' || ch == '-' || ch == '.' || NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.Contains(ch.ToString()) || NumberFormatInfo.CurrentInfo.NumberGroupSeparator.Contains(ch.ToString())) && !nStringStarted) f += ch;
				else
				{
					nStringStarted = true;
					k += ch;
				}
			}
			if (f == "") return 0;
			// Both '.' and ',' become the culture's decimal separator, so either is accepted as a
			// decimal mark.
			f = f.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			f = f.Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			// If more than one separator remains, they are all taken as group marks and removed,
			// so "1.234.567" parses as 1234567.
			if (f.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) != f.LastIndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)) f = f.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, "");
			// Single.Parse throws when f is not a valid number, such as a lone "-". Worked
			// example: "1,5 MB" gives 1.5 * 1048576 = 1572864.
			return KoefByString(k) * Single.Parse(f);
		}

		public static Int64 GetSizeByAttr(IEnumerable<char> attr)
		{
			// The cast drops any fractional part of the scaled value.
			return (Int64)TryGetFloat(attr);
		}
		private static Int64 KoefByString(String koef)
		{
			// Surrounding spaces, commas and periods are removed and case is ignored, so " MB."
			// matches "mb". An unknown or empty word multiplies by 1, the same as bytes.
			koef = koef.Trim().Trim(',', '.').Trim().ToLower();
			switch (koef)
			{
				case "гб":
				case "gb":
					return 1073741824L;
				case "мб":
				case "mb":
					return 1048576L;
				case "кб":
				case "kb":
					return 1024L;
				case "байт":
				case "bytes":
					return 1L;
				default:
					return 1L;
			}
		}
		#endregion
		#region Time

		public static bool TryGetTime(IStructObject structObject, Int32 attrIndex, out DateTime result)
		{
			result = DateTime.MinValue;
			// Same guards as the size lookup: a null collection or an index past the end gives
			// false.
			if (structObject.Attributes == null) return false;
			if (structObject.Attributes.Count <= attrIndex) return false;
			String s = ((String[])structObject.Attributes)[attrIndex];
			return TryGetTime(s, out result);
		}
		public static bool TryGetTime(String timeString, out DateTime result)
		{
			result = DateTime.MinValue;

			DateTime d = DateTime.MinValue;
			// The culture's long and short time patterns are tried first, then two fixed patterns.
			// General parsing is used only if all four fail.
			var formats = new[]
			              	{
			              		DateTimeFormatInfo.CurrentInfo.LongTimePattern,
			              		DateTimeFormatInfo.CurrentInfo.ShortTimePattern,
			              		"HH:mm.ss",
			              		"H:m.ss",
			              	};
			var parsed = false;
			foreach (var format in formats)
				if (DateTime.TryParseExact(timeString, format, null, DateTimeStyles.None, out d))
				{
					parsed = true;
					break;
				}
			if (!parsed && !DateTime.TryParse(timeString, out d)) return false;
			// Only the time of day is kept, placed on DateTime.MinValue's date, so values from
			// different strings compare by time alone.
			result = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, d.Hour, d.Minute, d.Second, d.Millisecond);
			return true;
		}

		public static bool TryGetDate(IStructObject structObject, Int32 attrIndex, out DateTime result)
		{
			result = DateTime.MinValue;
			if (structObject.Attributes == null) return false;
			if (structObject.Attributes.Count <= attrIndex) return false;
			String s = ((String[])structObject.Attributes)[attrIndex];
			return TryGetDate(s, out result);
		}
		public static Boolean TryGetDate(String dateString, out DateTime result)
		{
			result = DateTime.MinValue;
			DateTime d;

			// The culture's short date pattern is tried first, then general parsing. Unlike
			// TryGetTime, the full parsed value, including any time part, is returned.
			if (!DateTime.TryParseExact(dateString, DateTimeFormatInfo.CurrentInfo.ShortDatePattern, null, DateTimeStyles.None, out d))
				if (!DateTime.TryParse(dateString, out d))
					return false;

			result = d;
			return true;
		}

		#endregion
	}
}
