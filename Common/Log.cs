/*
 * Appends exceptions to Errors.log in the program's start folder and shows errors and warnings in
 * message boxes. The overloads without an owner pass null, and the one-argument Exception always
 * shows the message.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
 
namespace Common
{
	public class Log
	{
		public static void Exception(IWin32Window owner, Exception ex, bool showMessage)
		{
			// A failed write is swallowed, so the message box still appears when one is asked for.
			try
			{
				using (StreamWriter sw = new StreamWriter(Path.Combine(Application.StartupPath, "Errors.log"), true, Encoding.Default))
				{
					sw.WriteLine("{0}: {1}", DateTime.Now, ex);
				}
			}
			catch (Exception)
			{
			}

			if (showMessage)
				MessageBox.Show(owner, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void Exception(Exception ex, bool showMessage)
		{
			Exception(null, ex, showMessage);
		}

		public static void Exception(Exception ex)
		{
			Exception(null, ex, true);
		}

		public static void Warning(IWin32Window owner, string text, string caption)
		{
			MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void Warning(string text, string caption)
		{
			MessageBox.Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
