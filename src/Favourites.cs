using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DiskUsageAnalyser {
	/// <summary>
	/// The favourite folders, kept one a line in a text file in the user's application data
	/// folder.
	/// </summary>
	public class Favourites {
		readonly string fileName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DiskUsageAnalyser"), "favourites.txt");
		readonly List<string> folders = new List<string>();

		public Favourites() {
			if (File.Exists(fileName)) folders.AddRange(File.ReadAllLines(fileName));
		}

		#region Add
		/// <summary>
		/// Keeps a folder, once, and saves the list.
		/// </summary>
		public void Add(string path) {
			if (folders.Contains(path)) return;
			folders.Add(path);
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			File.WriteAllLines(fileName, folders.ToArray());
		}
		#endregion
		#region InitMenu
		/// <summary>
		/// Puts the favourites above the menu's separator, each with its path in ToolTipText,
		/// in place of those above it before; clicking one calls handler.
		/// </summary>
		public void InitMenu(ToolStrip menu, EventHandler handler) {
			ToolStripItem separator = FileFilters.Separator(menu);
			while (menu.Items.IndexOf(separator) > 0) menu.Items.RemoveAt(0);
			for (int i = 0; i < folders.Count; i++) {
				menu.Items.Insert(i, new ToolStripMenuItem(folders[i], null, handler) { ToolTipText = folders[i] });
			}
		}
		#endregion
	}
}
