/*
 * Sorts files into categories by extension and maps each category to its extension list and a
 * Russian display name. Each category list is a semicolon-separated string of upper-case
 * extensions. GetFileType wraps the file's extension in semicolons, upper-cases it and tests the
 * lists from Video to Archives, falling back to Others. GetTypesString and GetFileTypeName switch
 * over the same six FileType values and throw ArgumentException for any other value.
 */
using System;

namespace Common.Files
{
    public class FileTypesUtils
    {
        /// <summary>
        /// Entries are upper-case, without dots and separated by semicolons; the lookup compares an
        /// upper-cased extension, so a lower-case entry here would never match.
        /// </summary>
        public static string Video = "AVI;ASF;WMV;AVS;FLV;MKV;MOV;3GP;MP4;MPG;MPEG;DAT;OGM;VOB;RM;RMVB;TS;TP;IFO;NSV";
        public static string Audio = "MP3;AAC;WAV;WMA;CDA;FLAC;M4A;MID;MKA;MP2;MPA;MPC;APE;OFR;OGG;RA;WV;TTA;AC3;DTS";
        public static string Graphics = "BMP;GIF;JPEG;JPG;PNG;TIFF";
        public static string Images = "BIN;IMG;ISO;MDS;NRG";
        public static string Archives = "RAR;ZIP;7Z";
        /// <summary>
        /// Others has no extensions of its own: it is every type that the lists above do not name.
        /// </summary>
        public static string Others = "";

        public static FileType GetFileType(string filePath)
        {
            // For "clip.mp4" this gives ";MP4;"; a name with no extension gives ";;", which no
            // list contains, so it becomes Others.
            string ext = string.Format(";{0};", System.IO.Path.GetExtension(filePath).Trim('.')).ToUpper();
            if(IsThisExt(Video,ext))
                return FileType.Video;
            if(IsThisExt(Audio,ext))
                return FileType.Audio;
            if(IsThisExt(Graphics,ext))
                return FileType.Graphics;
            if(IsThisExt(Images,ext))
                return FileType.Images;
            if(IsThisExt(Archives,ext))
                return FileType.Archives;
            return FileType.Others;
        }

        private static bool IsThisExt(string typesString, string ext)
        {
            // Wrapping the list in semicolons lets its first and last entries match too, and the
            // delimiters keep ";MP;" from matching inside ";MP3;".
            return (string.Format(";{0};", typesString).Contains(ext));
        }
        
        public static string GetTypesString(FileType fileType)
        {
            switch (fileType)
            {
                case FileType.Archives:
                    return Archives;
                case FileType.Audio:
                    return Audio;
                case FileType.Graphics:
                    return Graphics;
                case FileType.Images:
                    return Images;
                case FileType.Video:
                    return Video;
                case FileType.Others:
                    return Others;
                default:
                    throw new ArgumentException("Не сопоставлены типы файлов для " + fileType);
            }
        }

        public static string GetFileTypeName(FileType fileType)
        {
            switch (fileType)
            {
                case FileType.Archives:
                    return "Архивы";
                case FileType.Audio:
                    return "Аудио";
                case FileType.Graphics:
                    return "Графика";
                case FileType.Images:
                    return "Образы";
                case FileType.Video:
                    return "Видео";
                case FileType.Others:
                    return "Другие";
                default:
                    throw new ArgumentException("Не сопоставлены типы файлов для " + fileType);
            }
        }
    }
}
