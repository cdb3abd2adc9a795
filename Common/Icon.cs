/*
 * Gets file and folder icons from the Windows shell through SHGetFileInfo, either as standalone
 * Icon copies or as entries in two image lists. The static methods ask by wildcard name with
 * USEFILEATTRIBUTES, so the file need not exist, then clone the icon and destroy the shell handle.
 * An instance caches one index per extension: GetIconIndex fetches the small and then the large
 * icon, adds them at the same position in the small and large lists, and stores that position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// Summary description for Icon.
	/// </summary>
	public class Icon
	{
        /// <summary>
        /// SHGFI_ICON requests an icon handle, SMALLICON picks the small size (large is flag 0),
        /// and USEFILEATTRIBUTES makes the shell judge by name and given attributes instead of the
        /// file on disk.
        /// </summary>
        struct Win32
        {
            public const uint SHGFI_ICON = 0x100;
        	public const uint SHGFI_LARGEICON = 0x0; // 'Large icon
        	public const uint SHGFI_USEFILEATTRIBUTES = 0x10;
            public const uint SHGFI_TYPENAME = 0x400;
            public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
            public const uint SHGFI_SMALLICON = 0x1;

            [DllImport("shell32.dll")]
            public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

            [DllImport("user32.dll")]
            public static extern bool DestroyIcon(IntPtr hIcon);
        }
       
       
        public struct SHFILEINFO
        {
            public IntPtr HIcon;
            public IntPtr IIcon;
            public uint DwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string SzDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string SzTypeName;
        };

        public ImageList MSmallImageList;
        public ImageList MLargeImageList;
        /// <summary>
        /// Maps the extension from Path.GetExtension, compared case-sensitively, or the
        /// "&amp;folder" marker, to one index valid in both image lists.
        /// </summary>
        readonly Dictionary<string, int> m_ExtAndIcons = new Dictionary<string,int>();

        private SHFILEINFO m_Shinfo;
        public Icon()
        {
            CreateImageList();
        }
        void CreateImageList()
    	    {
            MSmallImageList = new ImageList {ColorDepth = ColorDepth.Depth32Bit};
            MLargeImageList = new ImageList {ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(32,32)};
	    }

        /// <summary>
        /// Возвращает иконку для файла по его имени
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <returns>Иконка для файла</returns>
        public static System.Drawing.Icon GetFileIcon(string fileName)
        {
            string ext = System.IO.Path.GetExtension(fileName);
            return GetExtIcon(ext);
        }
        /// <summary>
        /// Возвращает иконку для файла по его расширению
        /// </summary>
        /// <param name="ext">Расширение файла</param>
        /// <returns>Иконка для файла</returns>
        public static System.Drawing.Icon GetExtIcon(string ext)
        {
            var shinfo = new SHFILEINFO();
            Win32.SHGetFileInfo("*" + ext, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_USEFILEATTRIBUTES | Win32.SHGFI_SMALLICON | Win32.SHGFI_ICON);
            // The returned copy owns its own handle, so the shell's handle is destroyed here.
            var icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(shinfo.HIcon).Clone();
            Win32.DestroyIcon(shinfo.HIcon);
            return icon;
        }

        /// <summary>
        /// Возвращает иконку папки
        /// </summary>
        /// <returns>Иконка папки</returns>
        public static System.Drawing.Icon GetFolderIcon()
        {
            SHFILEINFO shinfo = new SHFILEINFO();
            Win32.SHGetFileInfo("folder", Win32.FILE_ATTRIBUTE_DIRECTORY, ref shinfo, (uint)Marshal.SizeOf(shinfo),
                Win32.SHGFI_ICON | Win32.SHGFI_USEFILEATTRIBUTES | Win32.SHGFI_SMALLICON);
            var icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(shinfo.HIcon).Clone();
            Win32.DestroyIcon(shinfo.HIcon);
            return icon;
        }

        /// <summary>
        /// Возвращает номер иконки для файла
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <returns>Номер иконки для файла</returns>
        public int GetIconIndex(string fileName, bool folder)
        {
            string ext = System.IO.Path.GetExtension(fileName);
            // Extensions are empty or begin with a dot, so the "&folder" key can never collide
            // with one.
            if (folder) ext = "&folder";
            if (m_ExtAndIcons.ContainsKey(ext)) return m_ExtAndIcons[ext];

            if (ext == "&folder")
                Win32.SHGetFileInfo("folder", Win32.FILE_ATTRIBUTE_DIRECTORY, ref m_Shinfo, (uint) Marshal.SizeOf(m_Shinfo),
                               Win32.SHGFI_USEFILEATTRIBUTES | Win32.SHGFI_SMALLICON | Win32.SHGFI_ICON);
            else
                Win32.SHGetFileInfo("*" + ext, 0, ref m_Shinfo, (uint) Marshal.SizeOf(m_Shinfo), Win32.SHGFI_USEFILEATTRIBUTES | Win32.SHGFI_SMALLICON | Win32.SHGFI_ICON);
            try
            {
                System.Drawing.Icon smallicon = System.Drawing.Icon.FromHandle(m_Shinfo.HIcon);
                
                // The index is the count before adding, which is where the small icon lands; the
                // first icon gets 0.
                m_ExtAndIcons.Add(ext, MSmallImageList.Images.Count);
                MSmallImageList.Images.Add(smallicon);
                // The image list keeps its own copy, so the shell's handle is destroyed.
                Win32.DestroyIcon(m_Shinfo.HIcon);
                // This second query omits SMALLICON, so the large icon goes into the 32×32 list at
                // the same position as the small one.
                if (ext == "&folder")
                    Win32.SHGetFileInfo("folder", Win32.FILE_ATTRIBUTE_DIRECTORY, ref m_Shinfo, (uint)Marshal.SizeOf(m_Shinfo),
                                   Win32.SHGFI_USEFILEATTRIBUTES |Win32.SHGFI_ICON);
                else
                    Win32.SHGetFileInfo("*" + ext, 0, ref m_Shinfo, (uint)Marshal.SizeOf(m_Shinfo), Win32.SHGFI_USEFILEATTRIBUTES | Win32.SHGFI_ICON);
                System.Drawing.Icon largeicon = System.Drawing.Icon.FromHandle(m_Shinfo.HIcon);
                MLargeImageList.Images.Add(largeicon);
                Win32.DestroyIcon(m_Shinfo.HIcon);
            }
            catch (Exception)
            {
                // Any exception while building or adding the icons gives -1 instead of an index.
                return -1;
            }
            return MSmallImageList.Images.Count - 1;
        }
    }
}
