/*
 * Loads translated UI strings from "*.lng" files in a "Language" folder under the application's
 * startup directory and tracks the current language. GetLanguages scans that folder and rebuilds
 * the shared list of Language objects. SetCurrentLanguageByName and GetLanguageValue build the
 * list on first use, and GetValue looks keys up in the current language. Each Language reads its
 * file on its first lookup, parsing name="value" lines into a dictionary with lowercase keys.
 * Assigning CurrentLanguage raises CurrentLanguageChanged so that listeners can refresh their
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    public static class LanguageManager
    {
        /// <summary>
        /// Null until GetLanguages first runs; each later scan clears and refills the same list.
        /// </summary>
        private static List<Language> s_Languages;
        /// <summary>
        /// Null until a language is assigned, and while it is null GetValue returns the caller's
        /// default.
        /// </summary>
        private static Language s_CurrentLanguage;

        public static event EventHandler CurrentLanguageChanged;

        public static Language CurrentLanguage
        {
            get
            {
                // With no language set, the getter builds a new English Language with an empty
                // file name on each call and does not store it, so s_CurrentLanguage stays null.
                return null != s_CurrentLanguage
                           ? s_CurrentLanguage
                           : new Language("English", string.Empty);
            }
            set
            {
                s_CurrentLanguage = value;
                // The event is raised on every assignment, even when the same language is assigned
                // again.
                DoCurrentLanguageChanged();
            }
        }

        private static void DoCurrentLanguageChanged()
        {
            // The event is static, so the sender passed is null.
            if (null != CurrentLanguageChanged)
                CurrentLanguageChanged(null, EventArgs.Empty);
        }

        public static void SetCurrentLanguageByName(string name)
        {
            if (null == s_Languages)
                GetLanguages();
            // Names are compared case-sensitively. If no name matches, the current language stays
            // as it was and no event is raised.
            foreach (Language language in s_Languages)
                if (language.Name == name)
                    CurrentLanguage = language;
        }

        public static ICollection<string> GetLanguages()
        {
            if (null == s_Languages)
                s_Languages = new List<Language>();
            // Clearing means a rescan replaces entries rather than appending. The current language
            // keeps its own object, even though that object is no longer in the list.
            s_Languages.Clear();
            string pDir = Path.Combine(Application.StartupPath, "Language");
            var result = new List<string>();
            // A missing folder leaves the list empty and returns no names.
            if (!Directory.Exists(pDir))
                return result;
            string[] files = Directory.GetFiles(pDir, "*.lng");
            foreach (string pFilePath in files)
            {
                // The language name is the file name without its extension, so "German.lng"
                // becomes "German".
                string name = Path.GetFileNameWithoutExtension(pFilePath);
                s_Languages.Add(new Language(name, pFilePath));
                result.Add(name);
            }
            return result;
        }

        public static string GetValue(string pName, string defaultValue)
        {  
            if (null == s_CurrentLanguage)
                return defaultValue;
            // "%s" is turned into "{0}" so the text can go to string.Format; for example, "Found
            // %s files" becomes "Found {0} files". The default value goes through the same
            // replacement when the key is absent.
            return s_CurrentLanguage.GetValue(pName, defaultValue).Replace("%s", "{0}");
        }


        public static string GetLanguageValue(string languageName, string pName, string defaultValue)
        {
            if (null == s_Languages)
                GetLanguages();
            foreach (Language language in s_Languages)
                if (language.Name == languageName)
                {
                    if (!language.Loaded)
                        language.Load();
                    // Unlike GetValue, this returns the stored text without the "%s" conversion.
                    return language.GetValue(pName, defaultValue);
                }

            return defaultValue;
        }
    }

    public class Language
    {
        /// <summary>
        /// Keys are stored lowercase, and lookups lowercase the requested name, so keys match
        /// regardless of case.
        /// </summary>
        private readonly Dictionary<string, string> m_Values;

        public string Name { get; set; }
        public string CodePage { get; set; }
        public string FileName { get; set; }
        public bool Loaded { get; set; }

        public Language(string name, string fileName)
            : this(name, string.Empty, fileName)
        {
        }

        public Language(string name, string codePage, string fileName)
        {
            Name = name;
            CodePage = codePage;
            FileName = fileName;
            m_Values = new Dictionary<string, string>();
        }

        public string GetValue(string pName, string defaultValue)
        {
            // The file is read on the first lookup, not when the Language is built.
            if (!Loaded)
                Load();
            // pName must not be null, because it is lowercased before the lookup.
            return !m_Values.ContainsKey(pName.ToLower())
                       ? defaultValue
                       : m_Values[pName.ToLower()];
        }

        public void Load()
        {
            using (TextReader reader = new StreamReader(FileName, System.Text.Encoding.Default))
            {
                string pLine = reader.ReadLine();
                while (null != pLine)
                {
                    // The name is the text before ="; the value runs to the last quote on the
                    // line. Nothing is trimmed, so Title="Open" gives "title" and "Open". Lines
                    // that do not match are skipped.
                    var regex = new System.Text.RegularExpressions.Regex(@"(?<name>.*)=""(?<value>.*)""");
                    if (regex.Matches(pLine).Count > 0)
                    {
                        System.Text.RegularExpressions.Match match = regex.Matches(pLine)[0];
                        string pName = match.Groups["name"].Value.ToLower();
                        string pValue = match.Groups["value"].Value;
                        // The first occurrence of a key wins, and later duplicates are ignored, so
                        // calling Load again adds nothing new.
                        if (!m_Values.ContainsKey(pName))
                            m_Values.Add(pName, pValue.Replace("\\n", "\n"));
                    }
                    pLine = reader.ReadLine();
                }
            }
            // This is set only after the whole file is read. If opening the file throws, Loaded
            // stays false and the next lookup tries again.
            Loaded = true;
        }
    }
}
