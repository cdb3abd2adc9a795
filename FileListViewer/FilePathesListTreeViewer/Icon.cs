/*
 * Supplies shell icons for file-list entries, keyed by extension or by the fixed key "&folder" for
 * folders. GetIconIndex returns a cached index when it has already seen the key. Otherwise it asks
 * SHGetFileInfo for the small icon and appends it to m_SmallImageList, then asks for the large one
 * and appends it to m_LargeImageList, so one index is used for both lists. The shared shinfo field
 * receives each result, and each native icon handle is destroyed once its image has been added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FilePathesListTreeViewer
{
	public class Icon
	{
		public ImageList m_SmallImageList;
		public ImageList m_LargeImageList;
		
		#region Structures

	    private class Win32
        {
        	public const uint SHGFI_ICON = 0x100;
            public const uint SHGFI_LARGEICON = 0x0;    // 'Large icon
            public const uint SHGFI_SMALLICON = 0x1;    // 'Small icon
            public const uint SHGFI_USEFILEATTRIBUTES = 0x10;
            public const uint SHGFI_TYPENAME = 0x400;
            public const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;

            [DllImport("shell32.dll")]
            public static extern IntPtr SHGetFileInfo(
                string pszPath,
                uint dwFileAttributes,
                ref SHFILEINFO psfi,
                uint cbSizeFileInfo,
                uint uFlags);

            [DllImport("user32.dll")]
            public static extern bool DestroyIcon(IntPtr hIcon);
        }

		public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };
        #endregion
        
       	private SHFILEINFO shinfo = new SHFILEINFO();
		/// <summary>
		/// Maps a key to its index in m_SmallImageList. A key is added only once, so each extension
		/// costs one pair of shell lookups.
		/// </summary>
		private Dictionary<string, int> m_ExtAndIcons = new Dictionary<string, int>();

		public Icon()
		{
			CreateImageList();
		}
		
		private void CreateImageList()
		{
			// The small list keeps the ImageList default size of 16 by 16; only the large list
			// sets 32 by 32.
			m_SmallImageList = new ImageList();
			m_SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
			
			m_LargeImageList = new ImageList();
			m_LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
			m_LargeImageList.ImageSize = new Size(32, 32);
		}
		
		public int GetIconIndex(string fileName, bool folder)
		{
			string extension;
			if (folder)
				extension = "&folder";
			else
				extension = Common.Files.FileUtils.GetExtension(fileName);
			
			if (m_ExtAndIcons.ContainsKey(extension)) return m_ExtAndIcons[extension];
			
			if (extension == "&folder")
			{
				// SHGFI_USEFILEATTRIBUTES makes the shell choose the icon from the name and the
				// attributes passed, so "folder" need not exist on disk; the directory attribute
				// gives the folder icon.
				Win32.SHGetFileInfo("folder", Win32.FILE_ATTRIBUTE_DIRECTORY, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON |
				                    Win32.SHGFI_SMALLICON | Win32.SHGFI_USEFILEATTRIBUTES);
			}
			else
			{
				Win32.SHGetFileInfo("*" + extension, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON |
				                    Win32.SHGFI_SMALLICON | Win32.SHGFI_USEFILEATTRIBUTES);
			}
			
			System.Drawing.Icon icon = null;
			try 
			{
				icon = System.Drawing.Icon.FromHandle(shinfo.hIcon);
				// The index is recorded before the add, so it equals the position the icon takes:
				// with 3 images already in the list, the key maps to 3.
				m_ExtAndIcons.Add(extension, m_SmallImageList.Images.Count);
				m_SmallImageList.Images.Add(icon);
				// The image lists keep their own copies, so the shell's handles are destroyed.
				Win32.DestroyIcon(shinfo.hIcon);
				
				if (extension == "&folder")
				{
					Win32.SHGetFileInfo("folder", Win32.FILE_ATTRIBUTE_DIRECTORY, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON |
					                    Win32.SHGFI_LARGEICON | Win32.SHGFI_USEFILEATTRIBUTES);
				}
				else
				{
					Win32.SHGetFileInfo("*" + extension, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON |
					                    Win32.SHGFI_LARGEICON | Win32.SHGFI_USEFILEATTRIBUTES);
				}
				
				icon = System.Drawing.Icon.FromHandle(shinfo.hIcon);
				m_LargeImageList.Images.Add(icon);
				Win32.DestroyIcon(shinfo.hIcon);
			}
			catch
			{
				// -1 tells the caller that no icon is available.
				return -1;
			}

			return m_SmallImageList.Images.Count - 1;
		}
	}
}
