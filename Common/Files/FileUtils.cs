/*
 * Static helpers for file sizes, unique names, sorting by write time, copying folders, listing
 * files, and splitting and joining paths by backslash. Two lazily built dictionaries link special
 * folders to tokens such as %appdata% and those tokens to English descriptions.
 * ReplaceSpecialFolders expands tokens into real paths, and ReplaceToSpecialFolders goes the other
 * way for one token by expanding it first to learn how many leading characters to replace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Common.Files
{
    public class FileUtils
    {
        /// <summary>
        /// Filled on the first read of SpecialFolders; ReplaceSpecialFolders reads this field
        /// directly only after iterating that property has created it.
        /// </summary>
        static Dictionary<Environment.SpecialFolder, string> s_SpecialFolders;
        static Dictionary<string, string> s_SpecialFoldersConsts;

        #region
        /// <summary>
        /// Uses the largest unit the length strictly exceeds, dividing by powers of 1024 with two
        /// decimals in the current culture: 1024 stays "1024 B", while 1536 gives "1.50 KB".
        /// </summary>
        public static string GetFileLengthText(long length)
        {
            if (length > 1024 * 1024 * 1024) return string.Format("{0} GB", (length/(float)(1024 * 1024 * 1024)).ToString("0.00"));
            if (length > 1024 * 1024) return string.Format("{0} MB", (length / (float)(1024 * 1024)).ToString("0.00"));
            if (length > 1024) return string.Format("{0} KB", (length / (float)1024).ToString("0.00"));
            return string.Format("{0} B", length);
            
        }

        /// <summary>
        /// Inserts a counter in parentheses before the extension, starting at (0), and returns the
        /// first name no existing file has: for "c:\d\a.txt" it tries "c:\d\a(0).txt", then
        /// "c:\d\a(1).txt". The plain name is never returned, and only files, not folders, are
        /// checked.
        /// </summary>
        public static string GenerateUniqueName(string path)
        {
            string fileName = System.IO.Path.GetFileNameWithoutExtension(path);
            string fileExt = System.IO.Path.GetExtension(path);
            string filedir = System.IO.Path.GetDirectoryName(path);
            string uniqueName = string.Format("{0}(0){1}", System.IO.Path.Combine(filedir,fileName), fileExt);
            int i = 1;
            while (System.IO.File.Exists(uniqueName))
            {
                uniqueName = string.Format("{0}({1}){2}", System.IO.Path.Combine(filedir, fileName), i++, fileExt);
            }
            return uniqueName;
        }
        /// <summary>
        /// Возвращает массив файлов, отсортированных в порядке возрастания или убывания.
        /// </summary>
        public static string[] GetSortedFilesByLastWriteTime(string[] files, bool desc)
        {
            // Bubble sort in place on the caller's array, which is also returned; each comparison
            // reads two write times from disk, so n files cost about 2·n² reads.
            for (int x = 0; x < files.Length; ++x)
            {
                for (int y = 1; y < files.Length; ++y)
                {
                    if (desc)
                    {
                        // desc puts the newest first; equal times are never swapped, so such files
                        // keep their input order.
                        if (System.IO.File.GetLastWriteTime(files[y]) > System.IO.File.GetLastWriteTime(files[y - 1]))
                        {
                            string temp = files[y];
                            files[y] = files[y - 1];
                            files[y - 1] = temp;
                        }
                    }
                    else
                    {
                        if (System.IO.File.GetLastWriteTime(files[y]) < System.IO.File.GetLastWriteTime(files[y - 1]))
                        {
                            string temp = files[y];
                            files[y] = files[y - 1];
                            files[y - 1] = temp;
                        }
                    }
                }
            }
            return files;
        }
        #endregion
        #region Операции с папками
        /// <summary>
        /// Специальные папки, для замены на их константы
        /// </summary>
        public static Dictionary<Environment.SpecialFolder, string> SpecialFolders
        {
            get
            {
                if(s_SpecialFolders==null)
                {
                    Dictionary<Environment.SpecialFolder, string> sfl = new Dictionary<Environment.SpecialFolder, string>();
                    sfl.Add(Environment.SpecialFolder.ApplicationData, "%appdata%");
                    sfl.Add(Environment.SpecialFolder.ProgramFiles, "%programfiles%");
                    // %temp% is paired with the Templates folder, which matches its description in
                    // SpecialFoldersConsts.
                    sfl.Add(Environment.SpecialFolder.Templates, "%temp%");
                    sfl.Add(Environment.SpecialFolder.StartMenu, "%startmenu%");
                    sfl.Add(Environment.SpecialFolder.Personal, "%personal%");
                    sfl.Add(Environment.SpecialFolder.Desktop, "%desktop%");
                    s_SpecialFolders = sfl;
                }
                return s_SpecialFolders;
            }
        }
        /// <summary>
        /// Константы для специальных папок
        /// </summary>
        public static Dictionary<string, string> SpecialFoldersConsts
        {
            get
            {
                // Holds every token ReplaceSpecialFolders understands, including %rootpath% and
                // %windir%, which have no SpecialFolder entry and are expanded separately.
                if (s_SpecialFoldersConsts==null)
                {
                    Dictionary<string, string> sconsts = new Dictionary<string, string>();
                    sconsts.Add("%appdata%", "The directory that serves as a common repository for application-specific data for the current roaming user.");
                    sconsts.Add("%programfiles%", "The program files directory.");
                    sconsts.Add("%temp%", "The directory that serves as a common repository for document templates.");
                    sconsts.Add("%startmenu%", "The directory that contains the Start menu items.");
                    sconsts.Add("%personal%", "The directory that serves as a common repository for documents.");
                    sconsts.Add("%desktop%", "The logical Desktop rather than the physical file system location.");
                    sconsts.Add("%rootpath%", "The root part of path where application started");
                    sconsts.Add("%windir%", "The windows directory.");

                    s_SpecialFoldersConsts = sconsts;
                }
                return s_SpecialFoldersConsts;
            }
        }

        /// <summary>
        /// Plain, case-sensitive string replacement, so "%AppData%" is left as is; a token may
        /// appear anywhere in the string and every occurrence is replaced.
        /// </summary>
        public static string ReplaceSpecialFolders(string path)
        {
            foreach (Environment.SpecialFolder sfolder in SpecialFolders.Keys)
            {
                path = path.Replace(s_SpecialFolders[sfolder], Environment.GetFolderPath(sfolder));
            }
            // The root of the start folder: a program started from "C:\Apps\Tool" turns %rootpath%
            // into "C:\".
            path = path.Replace("%rootpath%", Path.GetPathRoot(Application.StartupPath));
            // %windir% becomes the parent of the System folder, for example "C:\Windows" from
            // "C:\Windows\system32".
            if (path.Contains("%windir%"))
                path = path.Replace("%windir%", Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.System)));
            return path;
        }

        public static string ReplaceToSpecialFolders(string path, string specialFolderConst)
        {
            string realFolderPath = ReplaceSpecialFolders(specialFolderConst);
            return specialFolderConst + path.Remove(0, realFolderPath.Length);
        }

        /// <summary>
        /// Копирует содержимое директории 
        /// </summary>
        public static void CopyDirectory(string sourcePath, string destPath)
        {
            // A missing source does nothing and raises no error; CreateDirectory also makes any
            // missing parents of destPath.
            if (Directory.Exists(sourcePath))
            {
                if (Directory.Exists(destPath) == false)
                    Directory.CreateDirectory(destPath);

                string[] directories = Directory.GetDirectories(sourcePath);
                foreach (string folder in directories)
                {
                    string name = Path.GetFileName(folder);
                    // Subfolders are copied depth-first into same-named folders under destPath
                    // before this level's files, which overwrite existing targets.
                    CopyDirectory(folder, Path.Combine(destPath, name));
                }

                string[] files = Directory.GetFiles(sourcePath);
                foreach (string file in files)
                {
                    string name = Path.GetFileName(file);
                    File.Copy(file, Path.Combine(destPath, name), true);
                }
            }
        }
        #endregion
        #region Общие операции
        /// <summary>
        /// Получает список всех файлов из индифицируемых списком путей.
        /// Путь может включать полный путь, путь к папке или файлу.
        /// </summary>
        public static string[] GetFiles(string[] pathes)
        {
            // A file entry is added as is and a folder contributes its files at every depth;
            // entries that are neither are skipped, and a file named twice appears twice.
            List<string> files = new List<string>();
            foreach (string path in pathes)
            {
                if (File.Exists(path)) files.Add(path);
                else if (Directory.Exists(path)) files.AddRange(Directory.GetFiles(path, "*.*", SearchOption.AllDirectories));
            }
            return files.ToArray();
        }

        /// <summary>
        /// Заменяет недопустимые символы в строке на пробел
        /// </summary>
        public static string ReplaceInvalidFileNameChars(string fileName)
        {
            return ReplaceInvalidFileNameChars(fileName, ' ');
        }
        /// <summary>
        /// Заменяет недопустимые символ в строке на символ
        /// </summary>
        public static string ReplaceInvalidFileNameChars(string fileName,char newValue)
        {
            char[] invalidChars = Path.GetInvalidFileNameChars();
            foreach (char invalidChar in invalidChars)
                fileName = fileName.Replace(invalidChar, newValue);
            return fileName;
        }
        /// <summary>
        /// Возвращает имя файла по указанному пути
        /// </summary>
        /// <param name="path"></param>
        /// <returns>Имя файла</returns>
        public static string GetFileName(string path)
        {
            // Splits only on backslash, so forward slashes stay in the name: "c:\d\a.txt" gives
            // "a.txt", a trailing backslash gives an empty string, and null or empty input is
            // returned unchanged.
            if (string.IsNullOrEmpty(path)) return path;

            int lastslashindex = path.LastIndexOf('\\');
            if (lastslashindex == -1)
                return path;
            if (lastslashindex == path.Length - 1)
                return string.Empty;

            return path.Substring(lastslashindex + 1, path.Length - lastslashindex - 1);
        }

        /// <summary>
        /// Возвращает расширение файла
        /// </summary>
        public static string GetExtension(string path)
        {
            // The result keeps the dot, so "c:\d\a.tar.gz" gives ".gz"; a path without a dot gives
            // an empty string.
            if (string.IsNullOrEmpty(path)) return string.Empty;
            // Only a dot after the last backslash counts, so "c:\a.d\file" has no extension.
            int lastpointindex = path.LastIndexOf(".");
            if (lastpointindex > path.LastIndexOf('\\'))
            {
                return path.Substring(lastpointindex, path.Length - lastpointindex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Возвращает имя папки в которой находится файл или папка
        /// </summary>
        public static string GetDirectoryName(string path)
        {
            if (string.IsNullOrEmpty(path)) return string.Empty;
            // Everything before the last backslash: "c:\d\a.txt" gives "c:\d" and "c:\" gives
            // "c:"; input with no backslash gives an empty string.
            int lastslashindex = path.LastIndexOf("\\");
            if (lastslashindex != -1)
            {
                return path.Substring(0, lastslashindex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Объединяет пути
        /// </summary>
        public static string Combine(string path1, string path2)
        {
            // Trims all trailing backslashes of path1 and all leading ones of path2 and joins with
            // exactly one; null counts as empty, so Combine("c:\d\", "\a") is "c:\d\a" and
            // Combine(null, "a") is "\a".
            if (!string.IsNullOrEmpty(path1))
                path1 = path1.TrimEnd('\\');
            if (!string.IsNullOrEmpty(path2))
                path2 = path2.TrimStart('\\');
            return path1 + @"\" + path2;
        }
        #endregion
    }
}
