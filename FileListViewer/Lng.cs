/*
 * Supplies the localized "AllFiles" text, with "All files" as its default.
 */
using Common;

namespace FileListViewer
{
    public static class Lng
    {
        public static string AllFiles { get { return LanguageManager.GetValue("AllFiles", "All files"); } }
    }
}
