/*
 * Starts the Windows Forms application with visual styles and GDI+ text rendering turned off by
 * default. It passes the raw command-line arguments to FileListViewer.MainForm, which runs as the
 * main window.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace FilePathesListTreeViewer
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new FileListViewer.MainForm(args));
        }

        /// <summary>
        /// Joins the arguments with single spaces, trims the ends and strips any surrounding double
        /// quotes. Null gives an empty string, and the arguments "\"C:\\My" and "Files\"" become
        /// C:\My Files.
        /// </summary>
        private static string GetParam(IEnumerable<string> args)
        {
            if (args == null) return "";

            StringBuilder sb = new StringBuilder();
            foreach (string s in args)
                sb.Append(s + " ");
            string ss = sb.ToString().Trim();
            return ss.Trim('"');
        }

    }
}
