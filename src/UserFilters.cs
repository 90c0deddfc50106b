using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mono.Unix;

namespace DiskUsageAnalyser {
	/// <summary>
	/// The user accounts of the owner filter menu.
	/// </summary>
	public static class UserFilters {
		#region InitMenu
		/// <summary>
		/// Puts one item per user account above the menu's separator, with the name as
		/// Tools.GetFileOwner gives it in ToolTipText; clicking it calls handler.
		/// </summary>
		public static void InitMenu(ToolStrip menu, EventHandler handler) {
			List<string> names = new List<string>();
			if (Environment.OSVersion.Platform == PlatformID.Unix) {
				foreach (UnixUserInfo user in UnixUserInfo.GetLocalUsers()) names.Add(user.UserName);
			} else {
				names.Add(Environment.UserDomainName + @"\" + Environment.UserName);
			}
			names.Sort(StringComparer.OrdinalIgnoreCase);
			int index = menu.Items.IndexOf(FileFilters.Separator(menu));
			foreach (string name in names) {
				menu.Items.Insert(index++, new ToolStripMenuItem(name, null, handler) { ToolTipText = name });
			}
		}
		#endregion
	}
}
