using System;
using System.Windows.Forms;

namespace DiskUsageAnalyser {
	/// <summary>
	/// The preset file filters of the filter menu.
	/// </summary>
	public static class FileFilters {
		static readonly string[,] presets = new string[,] {
			{ "Documents", "*.txt;*.doc;*.docx;*.odt;*.rtf;*.pdf;*.xls;*.xlsx;*.ods" },
			{ "Images", "*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.tif;*.tiff;*.ico;*.svg" },
			{ "Music", "*.mp3;*.wav;*.wma;*.ogg;*.flac;*.m4a" },
			{ "Video", "*.avi;*.mp4;*.mkv;*.mpg;*.mpeg;*.wmv;*.mov" },
			{ "Archives", "*.zip;*.rar;*.7z;*.tar;*.gz;*.bz2;*.xz" },
			{ "Programs", "*.exe;*.dll;*.msi;*.bat;*.cmd;*.sh" }
		};

		#region InitMenu
		/// <summary>
		/// Puts the presets above the menu's separator. Each item keeps its mask in ToolTipText
		/// and calls handler when clicked.
		/// </summary>
		public static void InitMenu(ToolStrip menu, EventHandler handler) {
			int index = menu.Items.IndexOf(Separator(menu));
			for (int i = 0; i < presets.GetLength(0); i++) {
				ToolStripMenuItem item = new ToolStripMenuItem(presets[i, 0], null, handler) { ToolTipText = presets[i, 1] };
				menu.Items.Insert(index++, item);
			}
		}
		#endregion
		#region Separator
		/// <summary>
		/// The first separator of a menu, above which its own items go.
		/// </summary>
		internal static ToolStripItem Separator(ToolStrip menu) {
			foreach (ToolStripItem item in menu.Items) {
				if (item is ToolStripSeparator) return item;
			}
			return null;
		}
		#endregion
	}
}
