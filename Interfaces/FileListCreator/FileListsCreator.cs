using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Interfaces.Structure;

namespace FileListCreator
{
	/// <summary>
	/// Writes a loaded list as a Csv file in the layout that the Csv parser reads with its default
	/// settings: the column titles, then one line an item with its full name first (a folder's
	/// ending in a backslash) and its attributes after it, all ';'-separated.
	/// </summary>
	public class FileListsCreator
	{
		public void Export(FileSystem fileSystem)
		{
			using (var saveFileDialog = new SaveFileDialog { Filter = "Csv file (*.csv)|*.csv|All files (*.*)|*.*", DefaultExt = "csv" })
			{
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
					return;
				var lines = new List<string> { string.Join(";", fileSystem.GlobalAttributes) };
				AddLines(lines, fileSystem);
				File.WriteAllLines(saveFileDialog.FileName, lines.ToArray(), Encoding.Default);
			}
		}

		private static void AddLines(List<string> lines, Folder folder)
		{
			foreach (Folder subFolder in folder.Folders)
			{
				lines.Add(GetLine(subFolder));
				AddLines(lines, subFolder);
			}
			foreach (XFile file in folder.Files)
				lines.Add(GetLine(file));
		}

		private static string GetLine(StructObjectBase item)
		{
			var columns = new List<string> { item.FullName };
			columns.AddRange(item.Attributes);
			return string.Join(";", columns.ToArray());
		}
	}
}
