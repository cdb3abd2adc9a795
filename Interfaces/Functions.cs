/*
 * Static helpers for wildcard search, reading the first non-empty lines of a text file, guessing
 * its encoding, and handling backslash-separated paths as plain strings without touching the file
 * system. The path helpers split only on '\' and trim with PathCombineChars. Folder builds and
 * splits its full names with them.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Interfaces
{
	public class Functions
	{
		public static string GetWildCardSearchString(string searchText)
		{
			searchText = Regex.Escape(searchText);
			// Escaping first leaves only the three wildcards with special meaning, and the
			// surrounding ".*" lets the pattern match anywhere in the text. For example, "a?b"
			// becomes ".*a.b.*".
			searchText = ".*" + searchText.Replace(@"\?", ".").Replace(@"\*", ".*").Replace(@"\#", "[0-9]") + ".*";
			return searchText;
		}

		public static bool IsTextInPattern(string text, string pattern, RegexOptions options)
		{
			// RegexOptions.Compiled is always added to the caller's options.
			return Regex.IsMatch(text, pattern, options|RegexOptions.Compiled);
		}

		public static string GetSearchHelp()
		{
			var res =
				"?" + " - Any single character" + Environment.NewLine +
				"#" + " - Any single digit" + Environment.NewLine +
				"*" + " - One or more characters";
			return res;
		}

		public static string[] GetCheckStrings(string filePath, int strsCount, Encoding encoding)
		{
			var res = new string[strsCount];
			using (TextReader tr = new StreamReader(filePath, encoding))
			{
				int n = 0;
				string s = "";
				// Reading stops after strsCount non-empty lines or at the end of the file. Empty
				// lines are skipped, and any slots left unfilled stay null.
				while (n < strsCount && s != null)
				{
					s = tr.ReadLine();
					if (!string.IsNullOrEmpty(s))
					{
						res[n] = s;
						n++;
					}
				}
			}
			return res;
		}

		public static Encoding GetEncoding(string filePath, params char[] symbols)
		{
			var enc = Encoding.GetEncoding(866);
			// Only the first non-empty line, read as code page 866, is checked. That encoding is
			// returned when the line's first non-space character is one of symbols. An empty file
			// or no match gives Encoding.Default.
			var strs = GetCheckStrings(filePath, 1, enc);
			if (strs[0] == null || strs[0].Trim() == "") return Encoding.Default;
			strs[0] = strs[0].Trim();
			foreach (var ch in symbols)
			{
				if (ch == strs[0][0]) return enc;
			}
			return Encoding.Default;
		}

		public static string PathCombine(string s1, string s2)
		{
			if (s1 == "") return s2;
			if (s2 == "") return s1;
			// Backslashes between the parts are collapsed into a single separator, and trailing ones
			// of the second part are dropped. An empty part returns the other one unchanged.
			var res = s1.TrimEnd(PathCombineChars) + "\\" + s2.Trim(PathCombineChars);
			return res;
		}

		public static string PathGetDirectoryName(string s1)
		{
			if (s1 == "") return s1;
			// Returns the text before the last backslash, or "" when there is none. For example,
			// "a\b\c" gives "a\b".
			var index = s1.LastIndexOf('\\');
			if (index == -1) return "";
			return s1.Substring(0, index);
		}

		public static string PathGetDirectoryName(string fullPath, int indexfromEnd)
		{

			fullPath = fullPath.TrimEnd(PathCombineChars);

			int i = 0;
			// Each pass drops one trailing segment, so ("a\b\c\", 1) gives "a\b". Once no
			// backslash remains, further passes change nothing.
			while (i != indexfromEnd)
			{
				int index = fullPath.LastIndexOf('\\');
				if (index != -1)
					fullPath = fullPath.Remove(index, fullPath.Length - index).Trim(PathCombineChars);
				i++;
			}
			return fullPath;
		}

		public static string PathGetParentFolderName(string fullPath)
		{
			fullPath = fullPath.Trim(PathCombineChars);
			// Returns the first segment after outer backslashes are trimmed. For example, "\a\b\"
			// gives "a".
			var index = fullPath.IndexOf('\\');
			if (index == -1) return fullPath;
			return fullPath.Substring(0, index);
		}

		public static readonly char[] PathCombineChars = new char[] { '\\' };
	}
}
