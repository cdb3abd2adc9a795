/*
 * Parses an INI-style file once in the constructor, then answers lookups from memory. Trimmed
 * lines shorter than three characters are skipped. A line starting with "[" opens a section, and
 * name=value lines that come before any section are dropped. Section names match without regard to
 * case and keys are stored in lower case, so lookups ignore case for both.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
 
namespace Common
{
	public class SimpleIniReader
	{
		private readonly string m_File;
		private readonly Encoding m_Encoding;
		private readonly List<SimpleIniSection> m_SimpleIniSections = new List<SimpleIniSection>();

		public SimpleIniReader(string file, Encoding encoding)
		{
			m_File = file;
			m_Encoding = encoding;
			string[] lines = File.ReadAllLines(file, m_Encoding);
			SimpleIniSection section = null;

			for (int i = 0; i < lines.Length; i++)
			{
				string s = lines[i].Trim();
				if (s.Length < 3)
					continue;

				if (s[0] == '[')
				{
					// Strips every trailing "]" and leading "[", so "[Main]" gives "Main", and
					// "[Main" also opens a section.
					section = new SimpleIniSection(s.TrimEnd(new[] { ']' }).TrimStart(new[] { '[' }));
					m_SimpleIniSections.Add(section);
				}
				else
				{
					if (section == null) continue;
					// The greedy groups split at the last "=", so "a=b=c" gives the name "a=b".
					// Nothing is trimmed, so "Key = 1" stores the name "key " with the value " 1".
					var re = new Regex(@"(?<name>.*)=(?<value>.*)");
					if (re.Matches(s).Count <= 0) continue;
					var m = re.Matches(s)[0];
					string name = m.Groups["name"].Value.ToLower();
					string value = m.Groups["value"].Value;
					// A key repeated within one section makes Add throw, which aborts
					// construction.
					section.Values.Add(name, value);
				}
			}
		}

		/// <summary>
		/// Получить список имён секций
		/// </summary>
		public string[] GetSectionNames()
		{
			var sections = new string[m_SimpleIniSections.Count];
			int i = 0;
			foreach (SimpleIniSection v in m_SimpleIniSections)
				sections[i++] = v.Name;

			return sections;
		}

		/// <summary>
		/// Чтения строки
		/// </summary>
		/// <param name="sectionName">Имя секции</param>
		/// <param name="keyName">Имя ключа</param>
		public string ReadString(string sectionName, string keyName)
		{
			foreach (SimpleIniSection s in m_SimpleIniSections)
			{
				// Only the first section with a matching name is searched. A key missing there
				// returns empty even if a later section with the same name has it.
				if (string.Compare(s.Name, sectionName, true) != 0)
					continue;

				if (s.Values.ContainsKey(keyName.ToLower()))
					return s.Values[keyName.ToLower()];
				return string.Empty;
			}
			return string.Empty;
		}

		/// <summary>
		/// Чтения целого числа
		/// </summary>
		/// <param name="sectionName">Имя секции</param>
		/// <param name="keyName">Имя ключа</param>
		public int ReadInteger(string sectionName, string keyName)
		{
			string s = ReadString(sectionName, keyName);
			// A missing key or section gives 0; any other text that is not a number makes
			// int.Parse throw.
			if (s == string.Empty)
				return 0;
			return int.Parse(s);
		}
	}

	public class SimpleIniSection
	{
		public Dictionary<string, string> Values = new Dictionary<string, string>();

		public SimpleIniSection(string name)
		{
			Name = name;
		}

		public string Name { get; set; }
	}
}
