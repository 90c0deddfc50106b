/*
 * Checks the helper classes without the main window: file owners, type descriptions from the
 * registry, the workgroup caption, the account menu and the stored favourites. Tests that change
 * the registry or XDG_CONFIG_HOME put them back in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Mono.Unix;
using Xunit;

namespace DiskUsageAnalyser.Tests {
	/// <summary>
	/// Owners, types, the workgroup, the user menu and favourites.
	/// </summary>
	public class ToolsTests {
		[Fact]
		public void OwnerIsTheAccountOfFileOrFolder() {
			using (TestFolder folder = new TestFolder()) {
				// The file is given to daemon, while the folder keeps the account running the
				// test.
				UnixFileSystemInfo.GetFileSystemEntry(folder.File("theirs.txt", 1)).SetOwner("daemon");
				Assert.Equal("daemon", Tools.GetFileOwner(Path.Combine(folder.Root, "theirs.txt")));
				Assert.Equal(UnixUserInfo.GetRealUser().UserName, Tools.GetFileOwner(folder.Root));
			}
		}

		[Fact]
		public void ContentTypeComesFromRegistryElseExtension() {
			Assert.Equal("TXT File", ContentType.GetContentType(".txt"));
			// Extensions match without regard to case, and with no extension the description is
			// plain File.
			Assert.Equal("TXT File", ContentType.GetContentType(".Txt"));
			Assert.Equal("File", ContentType.GetContentType(""));
			// A random extension avoids clashing with real keys; the extension key names a class
			// key whose default value is the description.
			string extension = ".dua" + Guid.NewGuid().ToString("N").Substring(0, 8);
			try {
				Registry.ClassesRoot.CreateSubKey(extension).SetValue("", extension + "file");
				Registry.ClassesRoot.CreateSubKey(extension + "file").SetValue("", "Test Document");
				Assert.Equal("Test Document", ContentType.GetContentType(extension));
			} finally {
				// Passing false lets cleanup go on even when a key was never made.
				Registry.ClassesRoot.DeleteSubKeyTree(extension, false);
				Registry.ClassesRoot.DeleteSubKeyTree(extension + "file", false);
			}
		}

		[Fact]
		public void WorkgroupCaptionWhenDomainIsThisMachine() {
			string name;
			Assert.Equal("Workgroup", Tools.GetWorkgroup(out name));
			// The returned name is compared with the machine name, ignoring case.
			Assert.Equal(Environment.MachineName, name, StringComparer.OrdinalIgnoreCase);
		}

		[Fact]
		public void UserMenuListsAccountsAboveSeparator() {
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add(new ToolStripSeparator());
			int clicks = 0;
			UserFilters.InitMenu(menu, delegate { clicks++; });
			ToolStripItem[] users = menu.Items.Cast<ToolStripItem>().TakeWhile(item => !(item is ToolStripSeparator)).ToArray();
			// Every item before the separator is an account and the separator is the only other
			// item, so the accounts are inserted above it.
			Assert.Equal(menu.Items.Count - 1, users.Length);
			Assert.Contains(users, item => item.ToolTipText == "root" && item.Text == "root");
			Assert.Contains(users, item => item.ToolTipText == "daemon");
			// An account item calls the given handler once when clicked.
			users[0].PerformClick();
			Assert.Equal(1, clicks);
		}

		[Fact]
		public void FavouriteAddedTwiceIsKeptOnceAndOutlivesTheProgram() {
			string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			using (TestFolder data = new TestFolder()) {
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", data.Root);
				try {
					Favourites favourites = new Favourites();
					favourites.Add("/one");
					favourites.Add("/two");
					// Adding /one again does not make a second entry.
					favourites.Add("/one");
					ContextMenuStrip menu = new ContextMenuStrip();
					menu.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), new ToolStripMenuItem("Add") });
					// Fresh Favourites instances read what was stored, and filling the same menu
					// twice still leaves each favourite once, above the separator and Add.
					new Favourites().InitMenu(menu, null);
					new Favourites().InitMenu(menu, null);
					Assert.Equal(new[] { "/one", "/two", null, "Add" }, menu.Items.Cast<ToolStripItem>().Select(item => item.ToolTipText ?? (item is ToolStripSeparator ? null : item.Text)));
				} finally {
					Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
				}
			}
		}
	}
}
