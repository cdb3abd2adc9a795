/*
 * Keeps a list of paths, most recent first, capped at maxPathsCount and stored one per line in a
 * file in the program's start folder. The constructor loads the file and skips empty lines.
 * AddPath moves or inserts a path at the front, drops the oldest entry past the cap, and rewrites
 * the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
 
namespace Common
{
	public class PathsHistory
	{
		private readonly string m_Path;
		private readonly int m_MaxPathsCount;
		private List<string> m_Paths;

		public List<string> Paths
		{
			get
			{
				return m_Paths;
			}
		}

		public PathsHistory(string fileName, int maxPathsCount)
		{
			m_Path = Path.Combine(Application.StartupPath, fileName);
			m_MaxPathsCount = maxPathsCount;

			LoadPathsHistory();
		}

		public void AddPath(string path)
		{
			if (string.IsNullOrEmpty(path))
				return;

			// Matching is exact and case-sensitive, so paths that differ only in case are kept as
			// separate entries.
			int i = m_Paths.IndexOf(path);

			if (i != -1)
				m_Paths.RemoveAt(i);

			m_Paths.Insert(0, path);

			if (m_Paths.Count > m_MaxPathsCount)
				m_Paths.RemoveAt(m_Paths.Count - 1);

			SavePathsHistory();
		}

		private void LoadPathsHistory()
		{
			m_Paths = new List<string>();
			if (!File.Exists(m_Path))
				return;

			foreach (string path in File.ReadAllLines(m_Path))
			{
				if (string.IsNullOrEmpty(path))
					continue;

				m_Paths.Add(path);
				if (m_Paths.Count >= m_MaxPathsCount)
					return;
			}
		}

		private void SavePathsHistory()
		{
			File.WriteAllLines(m_Path, m_Paths.ToArray());
		}
	}
}
