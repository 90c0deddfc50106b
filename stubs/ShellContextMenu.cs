// Stand-in for Peter.ShellContextMenu, outside code that shows the Windows shell's context
// menu for files and folders. There is no Windows shell here, so this plain menu offers only
// "Open", which hands each item to the desktop's opener (xdg-open).
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Peter {
	public class ShellContextMenu {
		#region ShowContextMenu
		/// <summary>
		/// Shows the menu at a screen point for FileInfo, DirectoryInfo and DriveInfo items;
		/// null items are skipped.
		/// </summary>
		public void ShowContextMenu(object[] items, Point screen) {
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add("Open", null, delegate {
				foreach (object item in items) {
					string path = (item is DriveInfo) ? ((DriveInfo)item).RootDirectory.FullName : (item is FileSystemInfo) ? ((FileSystemInfo)item).FullName : null;
					if (path != null) Process.Start(new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false });
				}
			});
			menu.Show(screen);
		}
		#endregion
	}
}
