/*
 * Holds the flags for a text search and keeps the mode flags consistent: regexp, wildcards and
 * all-words exclude one another, and all-words and any-words exclude one another. Each setter
 * ignores an assignment that changes nothing, clears any conflicting flags by writing their
 * backing fields directly, and then raises OptionsChanged a single time. LoadOptions and
 * SaveOptions move every flag to and from an Options object, using each property's name as its
 * key.
 */
using System;
using Common.UI;

namespace FileListViewer
{
    /// <summary>
    /// Search flags. Each setter raises OptionsChanged only when the value actually changes.
    /// </summary>
    public class SearchOptions
    {
        #region Options

        /// <summary>
        /// Raised only for the property that was assigned. A flag cleared as a side effect raises
        /// no event of its own, so a subscriber should read all the flags again on each event.
        /// </summary>
        public event EventHandler OptionsChanged;

        private bool m_FindAllWords;
        private bool m_FindAnyWords;
        private bool m_UseRegexp;
        private bool m_UseWildCards;
        private bool m_IgnoreCase;
        private bool m_WholeWordsOnly;
        /// <summary>
        /// The three scope flags start true, so a new instance searches folder names, file names
        /// and attributes; every mode flag starts false.
        /// </summary>
        private bool m_SearchInFolderNames = true;
        private bool m_SearchInFileNames = true;
        private bool m_SearchInAttributes = true;

        public bool UseRegexp
        {
            get { return m_UseRegexp; }
            set
            {
                if (m_UseRegexp == value) return;
                m_UseRegexp = value;
                // Regexp, wildcards and all-words mode exclude one another: turning this on clears
                // the other two.
                if (value) m_FindAllWords = m_UseWildCards = false;
                if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Mirrors UseRegexp: switching wildcards on clears regexp and all-words, while switching
        /// it off leaves the other flags unchanged.
        /// </summary>
        public bool UseWildCards
        {
            get { return m_UseWildCards; }
            set
            {
                if (m_UseWildCards == value) return;
                m_UseWildCards = value;
                if (value) m_FindAllWords = m_UseRegexp = false;
                if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
            }
        }
        public bool FindAllWords
        {
            get { return m_FindAllWords; }
            set
            {
                if (m_FindAllWords == value) return;
                m_FindAllWords = value;
                // All-words and any-words are exclusive only when one is switched on; both can be
                // false.
                if (value) m_FindAnyWords = false;
                if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// The counterpart of FindAllWords. Switching any-words on clears only all-words and leaves
        /// regexp and wildcards as they are.
        /// </summary>
        public bool FindAnyWords
        {
            get { return m_FindAnyWords; }
            set
            {
                if (m_FindAnyWords == value) return;
                m_FindAnyWords = value;
                if (value) m_FindAllWords = false;
                if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// This flag and the three scope flags below are independent: their setters touch no other
        /// field.
        /// </summary>
        public bool WholeWordsOnly
        {
            get { return m_WholeWordsOnly; }
            set
            {
                if (m_WholeWordsOnly == value) return;
                m_WholeWordsOnly = value;
                if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
            }
        }
        public bool SearchInFolderNames
        {
            get { return m_SearchInFolderNames; }
            set
            {
                if (m_SearchInFolderNames == value) return;
                m_SearchInFolderNames = value;
                if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
            }
        }
        public bool SearchInFileNames
        {
            get { return m_SearchInFileNames; }
            set
            {
                if (m_SearchInFileNames == value) return;
                m_SearchInFileNames = value;
                if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
            }
        }
        public bool SearchInAttributes
        {
            get { return m_SearchInAttributes; }
            set
            {
                if (m_SearchInAttributes == value) return;
                m_SearchInAttributes = value;
                if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
            }
        }
        public bool IgnoreCase
        {
            get { return m_IgnoreCase; }
            set
            {
                if (m_IgnoreCase == value) return;
                m_IgnoreCase = value;
                if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
            }
        }

        #endregion Options

        public void LoadOptions(Options opt)
        {
            // Order matters: each setter can overwrite earlier ones. Loading UseRegexp last means
            // its saved value wins over wildcards and all-words. Each changed property raises its
            // own event.
            IgnoreCase = opt.GetAdvSearch("IgnoreCase");
            SearchInAttributes = opt.GetAdvSearch("SearchInAttributes");
            SearchInFileNames = opt.GetAdvSearch("SearchInFileNames");
            SearchInFolderNames = opt.GetAdvSearch("SearchInFolderNames");
            WholeWordsOnly = opt.GetAdvSearch("WholeWordsOnly");
            // Any-words is loaded before all-words. If both were saved as true, setting
            // FindAllWords clears any-words, and all-words ends up on.
            FindAnyWords = opt.GetAdvSearch("FindAnyWords");
            FindAllWords = opt.GetAdvSearch("FindAllWords");
            // Example: with FindAllWords and UseRegexp saved as true and UseWildCards as false,
            // all-words is set on, wildcards stays off, and then UseRegexp clears all-words, so
            // only regexp is on after loading.
            UseWildCards = opt.GetAdvSearch("UseWildCards");
            UseRegexp = opt.GetAdvSearch("UseRegexp");
        }

        /// <summary>
        /// Writes under the same keys LoadOptions reads. Saving and then loading restores the same
        /// flags as long as the current set already obeys the exclusions; otherwise the load order
        /// decides which flag survives.
        /// </summary>
        public void SaveOptions(Options opt)
        {
            opt.SetAdvSearch("IgnoreCase", IgnoreCase);
            opt.SetAdvSearch("SearchInAttributes", SearchInAttributes);
            opt.SetAdvSearch("SearchInFileNames", SearchInFileNames);
            opt.SetAdvSearch("SearchInFolderNames", SearchInFolderNames);
            opt.SetAdvSearch("WholeWordsOnly", WholeWordsOnly);
            opt.SetAdvSearch("FindAnyWords", FindAnyWords);
            opt.SetAdvSearch("FindAllWords", FindAllWords);
            opt.SetAdvSearch("UseWildCards", UseWildCards);
            opt.SetAdvSearch("UseRegexp", UseRegexp);
        }
    }
}
